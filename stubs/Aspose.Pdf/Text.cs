// Stand-in for the Aspose.Pdf library's Aspose.Pdf.Text namespace (paid, not served): text fragments
// placed at a position on a page, drawn with PDFsharp.
using System;
using PdfSharp.Drawing;

namespace Aspose.Pdf.Text
{
    [Flags]
    public enum FontStyles { Regular = 0, Bold = 1, Italic = 2 }

    public class Font
    {
        internal Font(string fontName) { FontName = fontName; }
        public string FontName { get; }
    }

    public static class FontRepository
    {
        /// <summary>
        /// FindFont never fails in this stub and gives a Font for any name, unlike Aspose.Pdf,
        /// which throws FontNotFoundException for a font it cannot find.
        /// </summary>
        public static Font FindFont(string fontName) { return new Font(fontName); }
    }

    /// <summary>A point in PDF units, from the page's bottom-left corner.</summary>
    public class Position
    {
        public Position(double xIndent, double yIndent) { XIndent = xIndent; YIndent = yIndent; }
        public double XIndent { get; }
        public double YIndent { get; }
    }

    public class TextFragment
    {
        internal TextFragmentState State;
        public string Text { get; set; }
        public Position Position { get; set; }
    }

    public class TextFragmentState
    {
        public TextFragmentState(TextFragment fragment) { fragment.State = this; }
        public Font Font { get; set; }
        public FontStyles FontStyle { get; set; }
        public float FontSize { get; set; } = 12;
    }

    public class TextBuilder
    {
        private readonly Page m_page;
        public TextBuilder(Page page) { m_page = page; }

        public void AppendText(TextFragment textFragment)
        {
            // Nothing to draw; an empty drawing would leave PDFsharp an empty (broken) compressed content stream.
            if (string.IsNullOrEmpty(textFragment.Text)) return;
            TextFragmentState tmpState = textFragment.State ?? new TextFragmentState(textFragment);
            string tmpFamily = NomeFamiglia(tmpState.Font == null ? "Arial" : tmpState.Font.FontName);
            XFontStyleEx tmpStyle = (tmpState.FontStyle & FontStyles.Bold) != 0 ? XFontStyleEx.Bold : XFontStyleEx.Regular;
            if ((tmpState.FontStyle & FontStyles.Italic) != 0) tmpStyle |= XFontStyleEx.Italic;
            var tmpFont = new XFont(tmpFamily, tmpState.FontSize, tmpStyle);
            Position tmpPos = textFragment.Position ?? new Position(0, 0);
            var tmpBox = m_page.Pdf.MediaBox;
            using (XGraphics gfx = XGraphics.FromPdfPage(m_page.Pdf, XGraphicsPdfPageOptions.Append))
                gfx.DrawString(textFragment.Text, tmpFont, XBrushes.Black,
                    tmpPos.XIndent - tmpBox.X1, tmpBox.Y2 - tmpPos.YIndent, XStringFormats.BaseLineLeft);
        }

        /// <summary>
        /// Any name but one starting with Courier New (spaces and case ignored) is drawn as Arial
        /// in this stub, unlike Aspose.Pdf, which draws the font found for that name.
        /// </summary>
        private static string NomeFamiglia(string fontName)
        {
            return fontName.Replace(" ", "").StartsWith("CourierNew", StringComparison.OrdinalIgnoreCase) ? "Courier New" : "Arial";
        }
    }
}
