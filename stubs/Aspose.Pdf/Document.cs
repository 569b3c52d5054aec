// Stand-in for the Aspose.Pdf library (paid, not served): Document, Page, PageCollection,
// Rectangle, DocumentInfo, License and the enums the print jobs call, doing the work with PDFsharp.
// Unlicensed, as the product ships no licence: every page saved gets "Evaluation Only." at its top.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf
{
    public enum SaveFormat { Pdf }
    public enum PdfFormat { PDF_A_2U, PDF_A_3A }
    public enum ConvertErrorAction { None, Delete }

    /// <summary>Never accepts a licence: the library stays in evaluation mode.</summary>
    public class License
    {
        // No licence is ever accepted: the library stays in evaluation mode.
        public void SetLicense(Stream licenseStream) { }
    }

    public class Rectangle
    {
        public Rectangle(double llx, double lly, double urx, double ury) { LLX = llx; LLY = lly; URX = urx; URY = ury; }
        public double LLX { get; }
        public double LLY { get; }
        public double URX { get; }
        public double URY { get; }
    }

    public class Document
    {
        internal PdfDocument Pdf;
        /// <summary>The page wrappers in page order, kept in step with Pdf.Pages.</summary>
        internal readonly List<Page> Pagine = new List<Page>();
        private PdfFormat? m_formatoPdfA;

        static Document()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }
        public Document() { Pdf = new PdfDocument(); }
        public Document(Stream input)
        {
            Pdf = PdfReader.Open(LeggiTutto(input), PdfDocumentOpenMode.Modify);
            foreach (PdfPage tmpPage in Pdf.Pages) Pagine.Add(new Page(this, tmpPage));
        }

        public PageCollection Pages { get { return new PageCollection(this); } }

        public bool Convert(Stream outputLog, PdfFormat format, ConvertErrorAction action)
        {
            m_formatoPdfA = format;
            return true;
        }
        public void Save(string outputFileName, SaveFormat format) { Save(outputFileName); }
        public void Save(string outputFileName)
        {
            using (var tmpFile = File.Create(outputFileName)) Save(tmpFile);
        }
        public void Save(Stream output)
        {
            ScriviValutazione();
            if (m_formatoPdfA != null) Pdf.SetPdfA();
            SalvaERiapri().WriteTo(output);
        }

        /// <summary>
        /// Saves to memory and reopens, since a PDFsharp document can be saved only once; the page
        /// wrappers are moved onto the reopened pages, so they stay usable.
        /// </summary>
        private MemoryStream SalvaERiapri()
        {
            var tmpStream = new MemoryStream();
            Pdf.Save(tmpStream, false);
            Pdf = PdfReader.Open(new MemoryStream(tmpStream.ToArray()), PdfDocumentOpenMode.Modify);
            for (int tmpInt = 0; tmpInt < Pagine.Count; tmpInt++) Pagine[tmpInt].Pdf = Pdf.Pages[tmpInt];
            return tmpStream;
        }

        /// <summary>Writes the evaluation notice at the top of every page not yet marked.</summary>
        private void ScriviValutazione()
        {
            foreach (PdfPage tmpPage in Pdf.Pages)
            {
                if (tmpPage.Elements.ContainsKey("/EvaluationMark")) continue;
                using (XGraphics gfx = XGraphics.FromPdfPage(tmpPage, XGraphicsPdfPageOptions.Append))
                    gfx.DrawString("Evaluation Only.", new XFont("Arial", 10), XBrushes.Red, 10, 14);
                tmpPage.Elements.SetBoolean("/EvaluationMark", true);
            }
        }

        /// <summary>A copy of this document opened for page import (PDFsharp imports only from such documents).</summary>
        internal PdfDocument CopiaPerImport()
        {
            return PdfReader.Open(new MemoryStream(SalvaERiapri().ToArray()), PdfDocumentOpenMode.Import);
        }

        internal static MemoryStream LeggiTutto(Stream input)
        {
            if (input.CanSeek) input.Position = 0;
            var tmpStream = new MemoryStream();
            input.CopyTo(tmpStream);
            tmpStream.Position = 0;
            return tmpStream;
        }
    }

    public class DocumentInfo
    {
        private readonly Document m_doc;
        public DocumentInfo(Document document) { m_doc = document; }
        public DateTime CreationDate { get { return m_doc.Pdf.Info.CreationDate; } set { m_doc.Pdf.Info.CreationDate = value; } }
        public DateTime ModDate { get { return m_doc.Pdf.Info.ModificationDate; } set { m_doc.Pdf.Info.ModificationDate = value; } }
    }

    public class Page
    {
        internal readonly Document Owner;
        internal PdfPage Pdf;
        internal Page(Document owner, PdfPage page) { Owner = owner; Pdf = page; }

        /// <summary>1-based position of the page in its document.</summary>
        public int Number { get { return Owner.Pagine.IndexOf(this) + 1; } }
        public Rectangle Rect
        {
            get { var tmpBox = Pdf.MediaBox; return new Rectangle(tmpBox.X1, tmpBox.Y1, tmpBox.X2, tmpBox.Y2); }
            set { Pdf.MediaBox = new PdfRectangle(new XPoint(value.LLX, value.LLY), new XPoint(value.URX, value.URY)); }
        }
    }

    /// <summary>The pages of a document, numbered from 1.</summary>
    public class PageCollection
    {
        private readonly Document m_doc;
        internal PageCollection(Document doc) { m_doc = doc; }

        public int Count { get { return m_doc.Pdf.PageCount; } }
        public Page this[int index]
        {
            get
            {
                if (index < 1 || index > Count) throw new IndexOutOfRangeException("Page index " + index + " out of range 1.." + Count);
                return m_doc.Pagine[index - 1];
            }
        }
        /// <summary>Inserts a new blank page at the 1-based position and returns it.</summary>
        public Page Insert(int pageNumber)
        {
            return Metti(pageNumber - 1, m_doc.Pdf.InsertPage(pageNumber - 1));
        }
        /// <summary>Inserts copies of all the given pages at the 1-based position.</summary>
        public void Insert(int pageNumber, PageCollection pages)
        {
            PdfDocument tmpSource = pages.m_doc.CopiaPerImport();
            for (int tmpInt = 0; tmpInt < tmpSource.PageCount; tmpInt++)
                Metti(pageNumber - 1 + tmpInt, m_doc.Pdf.InsertPage(pageNumber - 1 + tmpInt, tmpSource.Pages[tmpInt]));
        }
        /// <summary>Appends a copy of the page (which may come from another document) and returns it.</summary>
        public Page Add(Page page)
        {
            int tmpIndex = page.Number - 1;
            PdfDocument tmpSource = page.Owner.CopiaPerImport();
            return Metti(Count, m_doc.Pdf.AddPage(tmpSource.Pages[tmpIndex]));
        }
        public void Delete(int index)
        {
            m_doc.Pagine.Remove(this[index]);
            m_doc.Pdf.Pages.RemoveAt(index - 1);
        }
        private Page Metti(int index, PdfPage pdfPage)
        {
            var tmpPage = new Page(m_doc, pdfPage);
            m_doc.Pagine.Insert(index, tmpPage);
            return tmpPage;
        }
    }
}
