// Stand-in for the Aspose.Pdf library's Aspose.Pdf.Facades namespace (paid, not served): form
// filling, page extraction, polygons and printing, done with PDFsharp and the CUPS `lp` command.
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;

namespace Aspose.Pdf.Facades
{
    public class Form
    {
        public Document Document { get; private set; }

        public void BindPdf(Stream srcStream) { Document = new Document(srcStream); }

        /// <summary>Sets a text field's value, or ticks a check box unless the value is "Off" or empty.</summary>
        public bool FillField(string fieldName, string fieldValue)
        {
            PdfAcroField tmpField = Campo(fieldName);
            if (tmpField == null) return false;
            var tmpCheck = tmpField as PdfCheckBoxField;
            if (tmpCheck != null)
            {
                tmpCheck.Checked = !string.IsNullOrEmpty(fieldValue) && fieldValue != "Off";
                return true;
            }
            if (!(tmpField is PdfTextField)) return false;
            tmpField.Elements.SetString("/V", fieldValue ?? "");
            ScriviAspetto(tmpField, fieldValue ?? "");
            return true;
        }
        public bool FillField(string fieldName, bool beChecked)
        {
            var tmpCheck = Campo(fieldName) as PdfCheckBoxField;
            if (tmpCheck == null) return false;
            tmpCheck.Checked = beChecked;
            return true;
        }

        public void Save(Stream destStream) { Document.Save(destStream); }

        /// <summary>
        /// Builds the field's /AP /N appearance from its /DA (font of the form's /DR, size, colour):
        /// one line centred in height, or for a multiline field one line per "\n" from the top.
        /// Size 0 (auto) fits the box.
        /// </summary>
        private void ScriviAspetto(PdfAcroField campo, string valore)
        {
            PdfDocument tmpPdf = Document.Pdf;
            PdfDictionary tmpAcro = tmpPdf.AcroForm;
            string tmpDA = campo.Elements.GetString("/DA");
            if (tmpDA.Length == 0) tmpDA = tmpAcro.Elements.GetString("/DA");
            Match tmpTf = Regex.Match(tmpDA, @"/(\S+)\s+([\d.]+)\s+Tf");
            string tmpNomeFont = tmpTf.Success ? tmpTf.Groups[1].Value : "Helv";
            double tmpSize = tmpTf.Success ? double.Parse(tmpTf.Groups[2].Value, CultureInfo.InvariantCulture) : 0;
            PdfRectangle tmpRect = campo.Elements.GetRectangle("/Rect");
            bool tmpMulti = (campo.Elements.GetInteger("/Ff") & (1 << 12)) != 0;
            string[] tmpRighe = tmpMulti ? valore.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
                : new[] { valore.Replace("\r", " ").Replace("\n", " ") };
            if (tmpSize == 0)
            {
                int tmpLung = 1;
                foreach (string tmpRiga in tmpRighe) tmpLung = Math.Max(tmpLung, tmpRiga.Length);
                tmpSize = Math.Min(12, Math.Min((tmpRect.Height - 4) / (tmpRighe.Length * 1.15), (tmpRect.Width - 4) / (tmpLung * 0.5)));
            }
            string tmpSizeTxt = tmpSize.ToString("0.##", CultureInfo.InvariantCulture);
            string tmpStato = tmpTf.Success ? tmpDA.Replace(tmpTf.Value, "/" + tmpNomeFont + " " + tmpSizeTxt + " Tf") : "/Helv " + tmpSizeTxt + " Tf 0 g";
            double tmpY = tmpMulti ? tmpRect.Height - 2 - tmpSize : (tmpRect.Height - tmpSize) / 2 + 0.22 * tmpSize;
            var tmpTesto = new StringBuilder("/Tx BMC q BT " + tmpStato + " 2 " + tmpY.ToString("0.##", CultureInfo.InvariantCulture)
                + " Td " + (tmpSize * 1.15).ToString("0.##", CultureInfo.InvariantCulture) + " TL");
            foreach (string tmpRiga in tmpRighe)
                tmpTesto.Append(" (" + tmpRiga.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*");
            tmpTesto.Append(" ET Q EMC");

            var tmpFonts = new PdfDictionary(tmpPdf);
            PdfDictionary tmpDR = tmpAcro.Elements.GetDictionary("/DR");
            PdfDictionary tmpDRFonts = tmpDR == null ? null : tmpDR.Elements.GetDictionary("/Font");
            if (tmpDRFonts != null && tmpDRFonts.Elements.ContainsKey("/" + tmpNomeFont))
                tmpFonts.Elements["/" + tmpNomeFont] = tmpDRFonts.Elements["/" + tmpNomeFont];
            else
            {
                var tmpHelv = new PdfDictionary(tmpPdf);
                tmpHelv.Elements.SetName("/Type", "/Font");
                tmpHelv.Elements.SetName("/Subtype", "/Type1");
                tmpHelv.Elements.SetName("/BaseFont", "/Helvetica");
                tmpHelv.Elements.SetName("/Encoding", "/WinAnsiEncoding");
                tmpFonts.Elements["/" + tmpNomeFont] = tmpHelv;
            }
            var tmpRisorse = new PdfDictionary(tmpPdf);
            tmpRisorse.Elements["/Font"] = tmpFonts;
            var tmpAspetto = new PdfDictionary(tmpPdf);
            tmpAspetto.Elements.SetName("/Type", "/XObject");
            tmpAspetto.Elements.SetName("/Subtype", "/Form");
            tmpAspetto.Elements["/BBox"] = new PdfRectangle(new XPoint(0, 0), new XPoint(tmpRect.Width, tmpRect.Height));
            tmpAspetto.Elements["/Resources"] = tmpRisorse;
            tmpAspetto.CreateStream(Encoding.GetEncoding(1252).GetBytes(tmpTesto.ToString()));
            tmpPdf.Internals.AddObject(tmpAspetto);
            var tmpAP = new PdfDictionary(tmpPdf);
            tmpAP.Elements["/N"] = tmpAspetto.Reference;
            campo.Elements["/AP"] = tmpAP;
        }

        private PdfAcroField Campo(string fieldName)
        {
            PdfAcroForm tmpForm = Document.Pdf.AcroForm;
            return tmpForm == null ? null : tmpForm.Fields[fieldName];
        }
    }

    public class PdfFileEditor
    {
        /// <summary>
        /// Copies the listed pages (1-based, in list order) of the input PDF into the output stream.
        /// Like the library's facades by default, a failure returns false instead of throwing.
        /// </summary>
        public bool Extract(Stream inputStream, int[] pageNumber, Stream outputStream)
        {
            try
            {
                var tmpSource = new Document(inputStream);
                var tmpOut = new Document();
                foreach (int tmpNum in pageNumber) tmpOut.Pages.Add(tmpSource.Pages[tmpNum]);
                tmpOut.Save(outputStream);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class LineInfo
    {
        /// <summary>Vertices as x1, y1, x2, y2, ... in PDF units from the page's bottom-left corner.</summary>
        public float[] VerticeCoordinate { get; set; }
    }

    public class PdfContentEditor
    {
        private Document m_doc;
        public void BindPdf(Document srcDoc) { m_doc = srcDoc; }

        /// <summary>Draws the closed polygon through the LineInfo's vertices on the 1-based page.</summary>
        public void CreatePolygon(LineInfo lineInfo, int page, System.Drawing.Rectangle annotRect, string annotContents)
        {
            PdfPage tmpPage = m_doc.Pages[page].Pdf;
            float[] tmpV = lineInfo.VerticeCoordinate;
            var tmpPoints = new XPoint[tmpV.Length / 2];
            for (int tmpInt = 0; tmpInt < tmpPoints.Length; tmpInt++)
                tmpPoints[tmpInt] = new XPoint(tmpV[2 * tmpInt] - tmpPage.MediaBox.X1, tmpPage.MediaBox.Y2 - tmpV[2 * tmpInt + 1]);
            using (XGraphics gfx = XGraphics.FromPdfPage(tmpPage, XGraphicsPdfPageOptions.Append))
                gfx.DrawPolygon(new XPen(XColors.Black, 1), tmpPoints);
        }
    }

    public class PdfViewer
    {
        private string m_strFile;
        public bool AutoRotate { get; set; }
        public bool PrintPageDialog { get; set; }

        public void BindPdf(string srcFile) { m_strFile = srcFile; }

        /// <summary>Hands the bound PDF to the CUPS queue named in the settings (`lp -d NAME -o media=A4 FILE`);
        /// lp is no Mono program, so the path's Windows separators are made '/'.</summary>
        public void PrintDocumentWithSettings(PrinterSettings printerSettings)
        {
            var tmpInfo = new ProcessStartInfo("lp", "-d \"" + printerSettings.PrinterName + "\" -o media=A4 \"" + m_strFile.Replace('\\', '/') + "\"")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (Process tmpProc = Process.Start(tmpInfo))
            {
                string tmpErr = tmpProc.StandardError.ReadToEnd();
                tmpProc.StandardOutput.ReadToEnd();
                tmpProc.WaitForExit();
                if (tmpProc.ExitCode != 0) throw new InvalidOperationException("lp: " + tmpErr.Trim());
            }
        }
        public void Close() { m_strFile = null; }
    }
}
