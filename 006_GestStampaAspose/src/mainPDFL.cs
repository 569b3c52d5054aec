/*
 * Builds PDF pages with Aspose.Pdf by placing text and rectangle outlines at coordinates carried
 * by CampoCoordinate objects, then saves, prints, previews or converts the result. A caller
 * creates a working document with createDocument, and optionally a model document with
 * createDocument2WithModel. It then selects a page with addPage or setPage, places text with
 * addText or addText1 and draws with drawRectangle, and finally calls saveDoc and printDirectly on
 * the saved path. The selected pages and the current font live in instance fields shared by these
 * methods. The offsets set by initClass live in the static clsOffset and are added whenever a
 * positive X or Y is read. Most document methods return 0 or 1 and keep the exception text in
 * Errore; the nested cls* classes only group CampoCoordinate fields, and CifreLettere spells
 * amounts in Italian words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Aspose.Pdf;
using Aspose.Pdf.Text;

namespace GestStampaAspose
{    
    /// <summary>
    /// Holds one working document (myDoc), an optional model document (myDocWithModel) and the page
    /// currently selected in each. Text and drawing calls act on those selected pages rather than
    /// taking a page argument, so a document must be created and a page selected before they are
    /// used. The nested classes below are data holders that callers fill and pass back in one
    /// CampoCoordinate at a time.
    /// </summary>
    public class mainPDFL
    {
        #region Private Variables

        /// <summary>
        /// Left offset as given to initClass multiplied by 10. The same value is copied into
        /// clsOffset.leftOffset, and that static copy is what CampoCoordinate.X actually adds.
        /// </summary>
        private long m_lngLeftOffset;
        /// <summary>
        /// Top offset as given to initClass multiplied by 10. It is mirrored into
        /// clsOffset.topOffset, which CampoCoordinate.Y adds to positive values.
        /// </summary>
        private long m_lngTopOffset;    
        /// <summary>
        /// Message of the last caught exception, exposed through Errore. Many public methods clear
        /// it on entry, but addText and addText1 do not, so after them it may still hold an older
        /// message.
        /// </summary>
        private string m_strErrore = "";
        /// <summary>
        /// Set by saveDoc to the target path just before the save is attempted, so it holds the
        /// path even when that save then fails.
        /// </summary>
        private string m_SavedPath = "";

        /// <summary>
        /// Amount added to every Y in addText unless ParticolareAgenzia_ is true. It is filled once
        /// by file_shift in the constructor and is public, so a caller can overwrite it afterwards.
        /// </summary>
        public double shift;
        /// <summary>
        /// When true, addText drops shift and subtracts 200 instead of 30 from Y. This moves text
        /// relative to the normal formula. addText1 and drawRectangle do not read this flag.
        /// </summary>
        public bool ParticolareAgenzia_ = false;        
        /// <summary>
        /// Only the exact value "S" is tested. In the wrapped branch of addText it makes every line
        /// bold; any other value, including the empty default, gives regular style. The single-line
        /// branch ignores it.
        /// </summary>
        public string Stile_ = "";      

        /// <summary>
        /// Working document built by createDocument. addPage, setPage, SetPage, drawRectangle,
        /// TotalePages and saveDoc all read it, so createDocument must run first or those calls
        /// fail with a null reference.
        /// </summary>
        private Document myDoc = null;
        /// <summary>
        /// Template loaded by createDocument2WithModel. While it is non-null, addPage also adds the
        /// new page here, setPage keeps a page with the same index selected, and saveDoc can copy
        /// pages from it.
        /// </summary>
        private Document myDocWithModel = null;
        /// <summary>
        /// Page of myDoc that addText writes to first and whose page number drawRectangle passes to
        /// the editor. addPage, setPage and SetPage change it.
        /// </summary>
        private Page myPdfPage = null;
        /// <summary>
        /// Page in the model document. addText writes to it only when myPdfPage is null.
        /// </summary>
        private Page myPdfPageWithModel = null;
        /// <summary>
        /// Fonts preloaded when a document is created. GetRepresentableFont searches this list by
        /// exact name before asking the font repository, so it must not be null when that lookup
        /// runs.
        /// </summary>
        private List<Aspose.Pdf.Text.Font> myListFont;
        /// <summary>
        /// Font last resolved by addText or addText1, or set as the default during document
        /// creation. It is shared across calls and overwritten by each text call.
        /// </summary>
        private Aspose.Pdf.Text.Font myFont;
        #endregion
     
        #region Class property

        /// <summary>
        /// Applies the Aspose license from the embedded docTemplate.Aspose_Pdf resource bytes
        /// before any document is built, then reads the vertical shift once through file_shift. An
        /// exception from the license call escapes the constructor, unlike the return-code style of
        /// the other methods.
        /// </summary>
        public mainPDFL()
        {
            Aspose.Pdf.License lic = new Aspose.Pdf.License();
            lic.SetLicense(new MemoryStream(GestStampaAspose.docTemplate.Aspose_Pdf));   
            // Read only here, so a later edit of NP1B.ini takes effect only for a new instance or
            // by assigning shift directly.
            shift = file_shift();
        }

        /// <summary>
        /// Get the last error value
        /// </summary>
        /// The last error value [strungth]
        public string Errore
        {
            // Empty after a successful call of a method that clears it; otherwise the Message of
            // the exception that method caught.
            get { return m_strErrore; }
        }

        /// <summary>
        /// Get the left border to use for print commands
        /// </summary>
        /// The left border to use for print commands [strungth]
        public long LeftOffset
        {
            // Value stored by initClass, already multiplied by 10, e.g. 50 after initClass(5).
            get { return m_lngLeftOffset; }
        }

        /// <summary>
        /// Get the top border to use for print commands
        /// </summary>
        /// The top border to use for print commands [strungth]
        public long TopOffset
        {
            // Value stored by initClass, already multiplied by 10, e.g. 30 after initClass(0, 3).
            get { return m_lngTopOffset; }
        }

        #endregion

        #region Class methods

        /// <summary>
        /// Page count of the model document. There is no try/catch here, so calling it before
        /// createDocument2WithModel has loaded a model throws NullReferenceException to the caller.
        /// </summary>
        public int NumeroPagineModello()
        {
            return myDocWithModel.Pages.Count;
        }

        /// <summary>
        /// Initializes the print offsets used by the <c>mainPDFL</c> class
        /// </summary>
        /// <param name="v_lngLeftOffset">Optional left border to use in print commands</param>
        /// <param name="v_lngTopOffset">Optional top border to use in print commands</param>
        /// <returns> If operation succeded return zero [int] otherwise non-zero
        /// </returns>
        public int initClass(long v_lngLeftOffset = 0, long v_lngTopOffset = 0)
        {
            // Cleared first so that Errore describes only this call.
            m_strErrore = "";
            try
            {
                m_lngLeftOffset = v_lngLeftOffset;
                m_lngTopOffset = v_lngTopOffset;

                // Both offsets are scaled by 10 before storing. Example: initClass(5, 3) stores 50
                // and 30, and CampoCoordinate then adds 50 to every positive X and 30 to every
                // positive Y.
                m_lngLeftOffset *= 10;
                m_lngTopOffset *= 10;
                // Written to the static clsOffset, so these offsets apply to every CampoCoordinate
                // in the process, not only to fields printed by this instance; the last initClass
                // call on any instance wins.
                clsOffset.leftOffset =  m_lngLeftOffset;
                clsOffset.topOffset  = m_lngTopOffset;
                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Destructor of class
        /// </summary>
        /// <returns>
        /// If operation succeded return zero [int] otherwise non-zero
        /// </returns>
        public int destroyClass()
        {
            // Only clears the error text and returns 0. No document, page or font field is
            // released or reset.
            m_strErrore = "";
            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        public double file_shift()
        {
            string strFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            double f_Shift = 0;
            string file_content = "";
            if (File.Exists(strFilePath + @"\NP1B.ini"))
            {
                using (var reader = new StreamReader(strFilePath + @"\NP1B.ini"))
                {
                    file_content = reader.ReadLine();
                }
                try
                {
                    f_Shift = Convert.ToDouble(file_content.Trim().Replace(" ",""));     
                }
                catch
                {
                    f_Shift = 0;
                }
            }
            return f_Shift;
        }

        /// <summary>
        /// Places v_objText.Valore on the selected page, preferring myPdfPage and falling back to
        /// the model page. With wordsToWrap the value is split on "[br]", the marker setTextWrap
        /// produces, and each part is written one line lower, stepping down by the font size.
        /// Returns 0 on success. It returns 1 when Valore is null in the single-line branch, or
        /// when any exception is caught; in that case the exception's message is stored in Errore.
        /// </summary>
        public int addText(CampoCoordinate v_objText, bool wordsToWrap = false)
        {
            //  Creazione del testo in dettaglio
            //  testo -> testo singolo che viene inserito nel PDF
            //  frammenti -> sono i testi che vengono inseriti nello spazio testo

            try
            {
                // Integer copy of the font size, used below as the vertical step between wrapped
                // lines.
                int fontSize = v_objText.FontSize;

                // With neither page selected the builder stays null, and the first AppendText
                // throws; the catch then turns that into return 1 with the message in Errore.
                TextBuilder textBuilder = null;
                if (myPdfPage != null) textBuilder = new TextBuilder(myPdfPage);
                else if (myPdfPageWithModel != null) textBuilder = new TextBuilder(myPdfPageWithModel);

                // A field read as X=0 and Y=0 gets its Valore blanked, so an unplaced field writes
                // an empty fragment instead of text at the corner. The blanking changes the
                // caller's CampoCoordinate object, not a copy.
                if (v_objText.X == 0 && v_objText.Y == 0)
                {
                    v_objText.Valore = "";
                }

                if (wordsToWrap)
                {
                    // Divisione del testo in righe per richiamare solo la stampa del testo singolo per ogni rgiga

                    string[] CR = { "[br]" };
                    string txtD = "";

                    // Turns the top-down Y into the PDF's bottom-up axis: y = 827.72 - ((Y + shift
                    // - 30) * 72 / 254). Example: Y=284 and shift=0 give 827.72 - 254*72/254 =
                    // 827.72 - 72 = 755.72. Because shift is a double the whole expression is
                    // evaluated in double, with no truncation.
                    double y = 827.72 - (((v_objText.Y + shift) - 30) * 72 / (254));
                    // With ParticolareAgenzia_ set, shift is dropped and 200 replaces 30. Example:
                    // Y=284 gives 827.72 - 84*72/254 ≈ 827.72 - 23.81 = 803.91.
                    if (ParticolareAgenzia_ == true) y = 827.72 - (((v_objText.Y) - 200) * 72 / (254));

                    // Resolved once for all lines. FontName comes from CampoCoordinate.FontType
                    // and is "ArialMT" or "CourierNewPSMT".
                    myFont = GetRepresentableFont(v_objText.FontName);

                    // The split is recomputed on every loop test and again for each line. Only
                    // lower-case "[br]" separates lines here. Empty parts between consecutive
                    // markers still take a line, and the trailing "[br]" that setTextWrap appends
                    // yields one final empty fragment.
                    for (int i1 = 0; i1 < v_objText.Valore.Split(CR, StringSplitOptions.None).Length; i1++)
                    {
                        TextFragment frammento = new TextFragment();
                        TextFragmentState textState = new TextFragmentState(frammento);

                        textState.Font = myFont;

                        if (Stile_ == "S") textState.FontStyle = FontStyles.Bold;
                        else textState.FontStyle = FontStyles.Regular;

                        textState.FontSize = v_objText.FontSize;

                        txtD = v_objText.Valore.Split(CR, StringSplitOptions.None)[i1].ToString();

                        frammento.Text = txtD;
                        // X and the integer constants are all integral, so this is integer
                        // division and the result is truncated. Example: X=500 gives 36000/254 =
                        // 141 rather than 141.73, while X=508 gives exactly 144.
                        frammento.Position = new Aspose.Pdf.Text.Position(v_objText.X * 72 / (254), y);

                        textBuilder.AppendText(frammento);

                        // Each following line is fontSize points lower. Example: size 16 starting
                        // at 755.72 puts the lines at 755.72, 739.72 and 723.72.
                        y = y - fontSize;
                    }
                }
                else
                {  // stampa il testo singolo

                    TextFragment frammento = new TextFragment();
                    TextFragmentState textState = new TextFragmentState(frammento);

                    // A null value returns 1 without writing Errore, so Errore can still hold an
                    // earlier message.
                    if (v_objText.Valore == null) return 1;

                    myFont = GetRepresentableFont(v_objText.FontName);

                    textState.Font = myFont;
                    // This branch always uses regular style; Stile_ is not consulted here.
                    textState.FontStyle = FontStyles.Regular;
                    textState.FontSize = v_objText.FontSize;

                    frammento.Text = v_objText.Valore;

                    // Same Y formula as the wrapped branch, with the same integer X. When
                    // ParticolareAgenzia_ is set, the next line replaces this position with the
                    // 200-based one.
                    frammento.Position = new Aspose.Pdf.Text.Position(v_objText.X * 72 / (254), 827.72 - (((v_objText.Y + shift) - 30) * 72 / (254)));
                    if (ParticolareAgenzia_ == true) frammento.Position = new Aspose.Pdf.Text.Position(v_objText.X * 72 / (254), 827.72 - (((v_objText.Y) - 200) * 72 / (254)));

                    textBuilder.AppendText(frammento);
                }
                return 0;
            }

            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Same placement as addText, but on pages passed in by the caller, so it does not depend
        /// on the selected page fields. shift and ParticolareAgenzia_ are ignored, and the wrapped
        /// branch sets no font style. Because X and Y are longs and no double enters before the
        /// subtraction from 827.72, both coordinates are computed with integer division. Return
        /// codes match addText: 0 on success, 1 for null text or any caught exception.
        /// </summary>
        public int addText1(CampoCoordinate v_objText, bool wordsToWrap = false, Page myPdfPage = null, Page myPdfPageWithModel = null)
        {
            //  Creazione del testo in dettaglio
            //  testo -> testo singolo che viene inserito nel PDF
            //  frammenti -> sono i testi che vengono inseriti nello spazio testo

            try
            {
                int fontSize = v_objText.FontSize;

                // These parameters hide the myPdfPage and myPdfPageWithModel fields of the same
                // names, so the instance's selected pages are not used. With both arguments null
                // the builder stays null and the first AppendText ends in return 1.
                TextBuilder textBuilder = null;
                if (myPdfPage != null) textBuilder = new TextBuilder(myPdfPage);
                else if (myPdfPageWithModel != null) textBuilder = new TextBuilder(myPdfPageWithModel);

                if (v_objText.X == 0 && v_objText.Y == 0)
                {
                    v_objText.Valore = "";
                }

                if (wordsToWrap)
                {
                    // Divisione del testo in righe per richiamare solo la stampa del testo singolo per ogni rgiga

                    string[] CR = { "[br]" };
                    string txtD = "";

                    // Integer arithmetic: Y=100 gives (70*72)/254 = 19 instead of 19.84, so y =
                    // 808.72, whereas addText with shift 0 gives about 807.88 for the same Y.
                    // Y=284 gives 755.72 in both methods.
                    double y = 827.72 - (((v_objText.Y) - 30) * 72 / (254));

                    myFont = GetRepresentableFont(v_objText.FontName);

                    for (int i1 = 0; i1 < v_objText.Valore.Split(CR, StringSplitOptions.None).Length; i1++)
                    {
                        TextFragment frammento = new TextFragment();
                        TextFragmentState textState = new TextFragmentState(frammento);

                        textState.Font = myFont;
                        textState.FontSize = v_objText.FontSize;

                        txtD = v_objText.Valore.Split(CR, StringSplitOptions.None)[i1].ToString();

                        frammento.Text = txtD;
                        frammento.Position = new Aspose.Pdf.Text.Position(v_objText.X * 72 / (254), y);

                        textBuilder.AppendText(frammento);

                        y = y - fontSize;
                    }
                }
                else
                {  // stampa il testo singolo

                    TextFragment frammento = new TextFragment();
                    TextFragmentState textState = new TextFragmentState(frammento);

                    // Returns 1 on null text without touching Errore, as addText does.
                    if (v_objText.Valore == null) return 1;

                    myFont = GetRepresentableFont(v_objText.FontName);

                    textState.Font = myFont;
                    textState.FontStyle = FontStyles.Regular;
                    textState.FontSize = v_objText.FontSize;

                    frammento.Text = v_objText.Valore;

                    // Same integer formulas as the wrapped branch, so a one-line field lands
                    // exactly where the first wrapped line would.
                    frammento.Position = new Aspose.Pdf.Text.Position(v_objText.X * 72 / (254), 827.72 - (((v_objText.Y) - 30) * 72 / (254)));

                    textBuilder.AppendText(frammento);
                }
                return 0;
            }

            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Load the template document used as model
        /// </summary>
        /// <param name="v_strFontName">Font name to use to create text</param>
        /// <param name="v_streamDocTemplate">Doc *.pdf used as a document template
        /// </param>
        /// <param name="v_intNumPages">Number of page in template document</param>
        /// <returns>
        /// If operation succeded return zero [int] otherwise non-zero
        /// </returns>
        public int createDocument2WithModel(string v_strFontName = "Courier New", MemoryStream v_streamDocTemplate = null, int v_intNumPages = 1)
        {
            // Cleared first so that Errore describes only this call. Only the template stream is
            // used to build the model; pages are then added to it by addPage, one for each working
            // page.
            m_strErrore = "";
            try
            {
                //Add all fonts
                myListFont = new List<Aspose.Pdf.Text.Font>();
                // The list is recreated just above so GetRepresentableFont can iterate it. Each
                // lookup made here falls through to FontRepository.FindFont, because the list does
                // not yet hold a font with the requested name.
                myListFont.Add(GetRepresentableFont("Arial"));
                myListFont.Add(GetRepresentableFont("Courier New"));

                // Loads the model from the caller's stream. Whatever the Document constructor
                // throws, including for a null stream, is caught and becomes return 1.
                myDocWithModel = new Document(v_streamDocTemplate);

                // Sets the shared current font, looked up first in the list and then in the
                // repository.
                myFont = GetRepresentableFont("ArialMT");

                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Create a blank GestStampaAspose document, used by all other method
        /// </summary>
        /// <param name="v_strFontName">Font name to use to create text</param>
        /// <param name="v_streamDocTemplate">Doc *.pdf used as a document template when it differs from the default GestStampaAspose document
        /// </param>
        /// <param name="v_intNumPages">Number of page in template document</param>
        /// <returns>
        /// If operation succeded return zero [int] otherwise non-zero
        /// </returns>
        public int createDocument(string v_strFontName = "CourierNew", MemoryStream v_streamDocTemplate = null, int v_intNumPages = 1)
        {
            // Cleared first so that Errore describes only this call.
            m_strErrore = "";
            try
            {
                //Add all fonts
                myListFont = new List<Aspose.Pdf.Text.Font>();
                myListFont.Add(GetRepresentableFont("Arial"));
                myListFont.Add(GetRepresentableFont("CourierNew"));

                // Without a template, a new Document receives v_intNumPages blank pages through
                // addPage. Each new page becomes the selected one, so the last is selected at the
                // end. With 0 or fewer pages requested none are added, and myPdfPage keeps
                // whatever it held before.
                if (v_streamDocTemplate == null)
                {
                    myDoc = new Document();
                    
                    for (int i = 0; i < v_intNumPages; i++)
                    {
                        this.addPage();
                    }
                }                 
                else
                {                        
                    myDoc = new Document(v_streamDocTemplate);

                    // Only a one-page template is multiplied. The loop runs v_intNumPages - 1
                    // times, each time passing addPage a new Document read from the same stream;
                    // e.g. 3 requested pages give the template page plus two appended copies. A
                    // template with several pages is used as loaded. No page is selected on this
                    // path unless the loop runs, so callers then need setPage.
                    if (myDoc.Pages.Count == 1)
                    {
                        for (int i = 1; i < v_intNumPages; i++)
                        {     
                            this.addPage(myNewDocPages: new Document(v_streamDocTemplate));                        
                        }
                    }
                }

                // Default current font, looked up in the preloaded list first and then in the
                // repository.
                myFont = GetRepresentableFont("ArialMT");

                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Add a page in doc *.pdf GestStampaAspose and set has actual page
        /// </summary>
        /// <param name="v_width">Width of page</param>
        /// <param name="v_height">Height of page</param> 
        /// <returns>
        /// If operation succeded return zero [int] otherwise non-zero
        /// </returns>
        public int addPage(double v_width = 595.27, double v_height = 841.89, Document myNewDocPages = null)
        {
            // Cleared first so that Errore describes only this call. The method appends a v_width
            // by v_height page at the end of myDoc, mirrors it into the model document when one
            // exists, and selects it through setPage.
            m_strErrore = "";
            try
            {
                // The defaults are 595.27 by 841.89. The rectangle is applied to the page after
                // insertion, replacing the size the page was inserted with.
                Aspose.Pdf.Rectangle resizedRect = new Aspose.Pdf.Rectangle(0, 0, v_width, v_height);
                
                // Inserting at Count + 1 appends after the last page, e.g. with 2 pages the new
                // one becomes page 3.
                myPdfPage = myDoc.Pages.Insert(myDoc.Pages.Count + 1);

                myPdfPage.Rect = resizedRect;

                if (myDocWithModel != null)
                {
                    // The new page is added to the model document too, and the page Add returns
                    // becomes myPdfPageWithModel, so the two documents grow in step.
                    myPdfPageWithModel = this.myDocWithModel.Pages.Add(this.myPdfPage);
                }

                // Selects the new last page by number. setPage reports its own errors in Errore,
                // but its return value is not checked, so this method can still return 0.
                this.setPage(myDoc.Pages.Count);

                // With myNewDocPages, the blank page appended above is replaced by the pages of
                // myNewDocPages, and the last page is selected again.
                if ((myNewDocPages != null) && myDoc.Pages.Count > 1)
                {
                    // myDoc può avere 1 pagina o 2 pagine quindi è meglio eliminare la pagina iniziale e 
                    // poi aggiungere le nuove pagine dal documento myNewDocPages
                    myDoc.Pages.Delete(myDoc.Pages.Count);                    
                    // Inserts every page of myNewDocPages after the current last page, then
                    // reselects the last page, i.e. the last page of the inserted document. This
                    // branch is skipped when myDoc holds only the page just added, and that blank
                    // page then stays.
                    myDoc.Pages.Insert(myDoc.Pages.Count + 1, myNewDocPages.Pages);
                    this.setPage(myDoc.Pages.Count);
                }

                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Set *.pdf page where method will add text, rectangular forms and tables
        /// </summary>
        /// <param name="v_numPage">Number of page where method will add text and rectangles</param> 
        /// <returns>If operation succeded return zero [int] otherwise non-zero</returns>
        public int setPage(int v_numPage)
        {
            // Cleared first so that Errore describes only this call.
            m_strErrore = "";
            try
            {
                // For zero or a negative number the index v_numPage - 1, which is 0, is used.
                // Otherwise v_numPage is used unchanged as the index into both documents. The
                // model page is reselected only when a model document exists, using the same
                // index.
                if (v_numPage <= 0)
                {
                    v_numPage = 1;

                    myPdfPage = myDoc.Pages[v_numPage - 1];
                    if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages[v_numPage - 1];
                }
                else
                {
                    myPdfPage = myDoc.Pages[v_numPage];
                    if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages[v_numPage];
                }

                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Same selection as setPage, but it returns the selected page instead of a status code. On
        /// an exception it stores the message and returns the current myPdfPage, which is still the
        /// earlier page if the lookup in myDoc failed, or null if none was ever selected; only
        /// Errore tells failure from success.
        /// </summary>
        public Page SetPage(int v_numPage)
        {
            m_strErrore = "";
            try
            {
                if (v_numPage <= 0)
                {
                    v_numPage = 1;

                    myPdfPage = myDoc.Pages[v_numPage - 1];
                    if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages[v_numPage - 1];
                }
                else
                {
                    myPdfPage = myDoc.Pages[v_numPage];
                    if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages[v_numPage];
                }

                return myPdfPage;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return myPdfPage;
            }
        }

        /// <summary>
        /// Draw a rectangle in a *.pdf page
        /// </summary>
        /// <param name="v_intWidth">Rectangle width</param> 
        /// <param name="v_intHeight">Rectangle height</param> 
        /// <param name="v_intMarginTop">Rectangle position on axis y</param> 
        /// <param name="v_intMarginLeft">Rectangle position on axis x</param> 
        /// <returns>If operation succeded return zero [int] otherwise non-zero</returns>
        public int drawRectangle(int v_intWidth, int v_intHeight, int v_intMarginTop, int v_intMarginLeft)
        {
            // Cleared first so that Errore describes only this call. The method draws a four-sided
            // polygon on the selected page through a PdfContentEditor bound to myDoc. Sizes use
            // the 72/254 factor and positions use the same 827.72 and 30 flip as addText1, without
            // shift and without clsOffset.
            m_strErrore = "";
            try
            {
                Aspose.Pdf.Facades.PdfContentEditor editor = new Aspose.Pdf.Facades.PdfContentEditor();
                editor.BindPdf(myDoc);

                // Float arithmetic, no truncation: width 254 becomes 72 and height 127 becomes 36.
                float rectWidth = (float)(v_intWidth * 72f) / 254;
                float rectHeight = (float)(v_intHeight * 72f) / 254;
                float X = v_intMarginLeft * 72f / 254;
                // Margin top 284 gives Y = 827.72 - 72 = 755.72. The height is added to Y below,
                // so the shape extends upward from that line in page coordinates, e.g. height 127
                // spans 755.72 to 791.72.
                float Y = (827.72f - ((v_intMarginTop - 30) * 72f / 254));

                System.Drawing.Rectangle rectRegion = new System.Drawing.Rectangle(0, 0, 0, 0);

                Aspose.Pdf.Facades.LineInfo info = new Aspose.Pdf.Facades.LineInfo();
                // Four corners as x,y pairs, listed counter-clockwise from (X, Y): (X+w, Y), (X+w,
                // Y+h), then (X, Y+h).
                info.VerticeCoordinate = new float[] { X,
                                                       Y,
                                                       X + rectWidth,
                                                       Y,
                                                       X + rectWidth,
                                                       Y + rectHeight,
                                                       X,
                                                       Y + rectHeight };

                // Uses the number of the selected page, so addPage or setPage must have run. A
                // null myPdfPage throws here, and the method then returns 1.
                editor.CreatePolygon(info, myPdfPage.Number, rectRegion, string.Empty);

                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Get font object from font list
        /// </summary>
        /// <param name="v_strStringa">string to find into font repository</param> 
        /// <returns>Returns Aspose.Pdf.Text.Font object</returns>
        Aspose.Pdf.Text.Font GetRepresentableFont(string v_strStringa)
        {
            // Returns the first preloaded font whose FontName matches exactly. CompareTo is
            // case-sensitive and uses the current culture, so "arialmt" does not match "ArialMT".
            // When nothing matches, FontRepository.FindFont resolves the name. myListFont must
            // already exist, which the two document-creation methods ensure.
            foreach (Aspose.Pdf.Text.Font f in myListFont)
            {
                if (f.FontName.CompareTo(v_strStringa) == 0)
                {
                    return f;
                }
            }
            return Aspose.Pdf.Text.FontRepository.FindFont(v_strStringa);
        }

        /// <summary>
        /// Print a *.pdf document
        /// </summary>
        /// <param name="v_strPrinterName">Printer name to use</param> 
        /// <returns>If operation succeded return zero [int] otherwise non-zero</returns>
        public int printDirectly(string v_strPrinterName, bool v_blnAnteprima, string v_strFilePath, long v_objLeftOffset = 0, long v_objTopOffset = 0)
        {
            m_strErrore = "";
            // Counts one-second waits for the file lock below.
            short wait_count = 0;

            // Polls once a second, at most 10 times, so the wait is about 10 seconds. After that
            // it continues even if the file is still locked. A missing file counts as not locked,
            // so there is no wait and the later open fails inside the try.
            while(IsFileLocked(v_strFilePath))
            {
                System.Threading.Thread.Sleep(1000);
                wait_count++;
                if (wait_count == 10) break;
            }
            

            try
            {
                // False prints straight to the named printer without a page dialog. True opens the
                // file with the platform's default handler for preview instead.
                if (v_blnAnteprima == false)
                {
                    Aspose.Pdf.Facades.PdfViewer newView = new Aspose.Pdf.Facades.PdfViewer();

                    newView.BindPdf(v_strFilePath);                    
                    newView.AutoRotate = true;
                    newView.PrintPageDialog = false;

                    System.Drawing.Printing.PrinterSettings _PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                    System.Drawing.Printing.PageSettings _PageSettings = new System.Drawing.Printing.PageSettings();

                    // The printer is chosen by name. The offsets passed to this method become the
                    // left and top margins of _PageSettings, truncated to int.
                    _PrinterSettings.PrinterName = v_strPrinterName;

                    System.Drawing.Printing.PaperSize PaperSize = new System.Drawing.Printing.PaperSize();
                    // Raw paper kind 9 is set both on the separate PageSettings and on the
                    // printer's default page settings.
                    PaperSize.RawKind = 9;

                    _PageSettings.PaperSize = PaperSize;
                    _PrinterSettings.DefaultPageSettings.PaperSize = PaperSize;
                    _PageSettings.Margins = new System.Drawing.Printing.Margins((int)v_objLeftOffset, (int)v_objTopOffset, 0, 0);

                    // Prints with the printer settings, then closes the viewer so it releases the
                    // bound file.
                    newView.PrintDocumentWithSettings(_PrinterSettings);
                    newView.Close();
                }
                else
                {
                    // Mono on Unix cannot start a document through the shell, so there the shell's
                    // handler (xdg-open) is started by name with the path, its separators made '/'.
                    System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + v_strFilePath.Replace('\\', '/') + "\"") : new System.Diagnostics.ProcessStartInfo(v_strFilePath) { UseShellExecute = true });
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Failures are also shown in a Windows Forms message box. The method therefore
                // blocks until the user closes the box, then stores the message and returns 1.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Stampa file in PrintDirectly");

                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Breaks v_strBody into lines of at most LineLength characters, each followed by "[br]",
        /// the marker addText splits on when wordsToWrap is true. Existing [br] markers in any
        /// letter case are kept as breaks. A long part is cut at the last space inside the next
        /// LineLength characters, and that space is dropped; with no space it is cut hard. The last
        /// line also ends in "[br]". LineLength must be positive, because 0 divides by zero in the
        /// loop test.
        /// </summary>
        public string setTextWrap(string v_strBody, int LineLength)
        {
            int textLength = v_strBody.Length;
            int startPos = 0;

            string edittxt = "";

            string[] CR = { "[br]", "[BR]", "[Br]", "[bR]"};

            // CR-LF pairs are removed entirely, so the text on either side is joined without a
            // space. A lone \n or \r is left in place.
            v_strBody = v_strBody.Replace("\r\n", "");

            foreach (string s in v_strBody.Split(CR, StringSplitOptions.None))
            {
                startPos = 0;
                textLength = s.Length;

                // Parts shorter than LineLength are copied whole. A part of exactly LineLength
                // characters still enters the cutting loop and may be split at its last space.
                if (textLength < LineLength)
                {
                    edittxt = edittxt + s.ToString() + "[br]";
                }
                else
                { 
                    // Loops while at least LineLength characters remain. Example with LineLength
                    // 10 and "aaaa bbbb cccc dd" (17 chars): the window "aaaa bbbb " has its last
                    // space at 9, so "aaaa bbbb" is emitted and startPos becomes 10. Only 7
                    // characters remain, so the loop ends and "cccc dd" is added below.
                    while ((((textLength - startPos) / LineLength) >= 1))
                    {
                        int stopPos = s.Substring(startPos, LineLength).LastIndexOf(" ");
                        int skip = 1;

                        // With no space in the window the cut is hard at LineLength, and skip 0
                        // keeps the next character. Example: "abcdefghijkl" with LineLength 5
                        // gives "abcde" and "fghij" here, then "kl" after the loop.
                        if (stopPos < 0) { stopPos = LineLength; skip = 0; }

                        edittxt = edittxt + s.Substring(startPos, stopPos) + "[br]";

                        // A space at the first position of the window gives stopPos 0, which emits
                        // an empty line and just steps past that space.
                        startPos = startPos + stopPos + skip;
                    }
                    if (startPos < textLength)
                    {
                        edittxt = edittxt + s.Substring(startPos, textLength - startPos) + "[br]";
                    }
                }

            }
            // An empty body yields "[br]", from its single empty part.
            return edittxt;
        }

        /// <summary>
        /// Save document with *.pdf extension on path specify in parameter v_strPathFilePdf
        /// </summary>
        /// <param name="v_strPathFilePdf">Pdf fullname used to create file</param> 
        /// <returns>If operation succeded return zero [int] otherwise non-zero</returns>
        public int saveDoc(string v_strPathFilePdf, List<OpzioniPagina> v_lstPageDefinition)
        {
            // Cleared first so that Errore describes only this call.
            m_strErrore = "";

            try
            {
                // A fresh document is stamped with the current time as creation and modification
                // date. It is kept only when a page list is given and its last entry has
                // StampaModello false; otherwise myDoc itself is saved. An empty list keeps the
                // fresh document with no pages.
                Aspose.Pdf.Document myPdfDocument = new Aspose.Pdf.Document();

                DocumentInfo info = new DocumentInfo(myPdfDocument);

                info.CreationDate = DateTime.Now;
                info.ModDate = DateTime.Now;

                if (v_lstPageDefinition != null)
                {
                    bool Stampa = false;
                    foreach (var item in v_lstPageDefinition)
                    {
                        // it stampa solo il modello
                        if (item.StampaModello)
                        {                            
                            // Model pages are taken from myDocWithModel by NumeroPagina. This
                            // needs a loaded model and a page number valid there, or the exception
                            // ends in return 1.
                            myPdfDocument.Pages.Add(myDocWithModel.Pages[item.NumeroPagina]);
                            Stampa = true;
                        }
                        else
                        {                            
                            // Working pages are taken from myDoc by the same numbering. The flag
                            // set below reflects only the latest entry.
                            myPdfDocument.Pages.Add(myDoc.Pages[item.NumeroPagina]);
                            Stampa = false;
                        }
                    }

                    if (Stampa) myPdfDocument = myDoc;
                }
                else myPdfDocument = myDoc;

                // Creates the parent folder of the target path when it does not exist yet.
                if (!System.IO.Directory.Exists(System.IO.Directory.GetParent(v_strPathFilePdf).FullName))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Directory.GetParent(v_strPathFilePdf).FullName);
                }


                if (v_strPathFilePdf.Length == 0) throw new Exception("Percorso file PDF non valido");



                // Recorded before saving, so it is set even if the save then fails.
                m_SavedPath = v_strPathFilePdf;

                myPdfDocument.Save(v_strPathFilePdf);

                return 0;
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Reports whether filePath is held by another process by trying to open it. File.Open with
        /// only a mode requests read/write access with no sharing. Only an IOException whose
        /// HRESULT has 32 or 33 in its low 16 bits counts as locked. Any other IOException, such as
        /// a missing file, returns false. Exceptions that are not IOException, such as access
        /// denied, propagate to the caller.
        /// </summary>
        public bool IsFileLocked(string filePath)
        {
            try
            {
                using (FileStream stream = File.Open(filePath, FileMode.Open))
                {

                }
            }
            catch (IOException e)
            {
                // Keeps the low 16 bits of the HRESULT, e.g. 0x80070020 becomes 0x20, which is 32.
                var errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(e) & ((1 << 16) - 1);

                return errorCode == 32 || errorCode == 33;
            }

            return false;
        }

        /// <summary>
        /// Page count of the working document, widened to long. It needs createDocument to have
        /// run, as there is no null check.
        /// </summary>
        public long TotalePages
        {
            get { return myDoc.Pages.Count; }
        }        

        /// <summary>
        /// Returns true when obj's string form parses as a date under the current culture. TryParse
        /// leaves MinValue on failure, which is why MinValue counts as not a date; MaxValue is
        /// rejected as well. A null obj throws from ToString before the try block.
        /// </summary>
        public static bool IsDate(object obj)
        {
            string strDate = obj.ToString();
            try
            {
                DateTime dt;
                DateTime.TryParse(strDate, out dt);
                if (dt != DateTime.MinValue && dt != DateTime.MaxValue)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the input PDF and runs the PDF/A-2u conversion with ConvertErrorAction.None, then
        /// saves the converted document to m_FileOutNew. That file is renamed to the same name with
        /// a .pdf extension, replacing any existing file there, and the new path is handed back
        /// through the ref parameter. Any exception returns false and leaves m_FileOutNew
        /// unchanged, since it is assigned only at the end.
        /// </summary>
        public bool createPDF_A(MemoryStream v_objInputPDF, ref string m_FileOutNew)
        {
            try
            {
                string m_FileTO = "";

                Aspose.Pdf.Document document = new Aspose.Pdf.Document(v_objInputPDF);
                System.IO.Stream memoryStream = new System.IO.MemoryStream();

                document.Convert(memoryStream, Aspose.Pdf.PdfFormat.PDF_A_2U, Aspose.Pdf.ConvertErrorAction.None);

                document.Save(m_FileOutNew);

                // ChangeExtension replaces whatever extension the saved name has, e.g. "out.tmp"
                // becomes "out.pdf".
                m_FileTO = Path.ChangeExtension(m_FileOutNew, "."+ "pdf");

                if (File.Exists(m_FileTO))
                    File.Delete(m_FileTO);

                File.Move(m_FileOutNew, m_FileTO);

                if (File.Exists(m_FileOutNew))
                    File.Delete(m_FileOutNew);

                m_FileOutNew = m_FileTO;                
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }        

        #endregion
      
        /// <summary>
        /// Classe strutturata per i dati dell'ente medico
        /// </summary>
        public class clsEnteMedico
        {
            /// <summary>
            /// Groups six positioned fields for a medical body: name, municipality, address,
            /// province, postal code and phone. Each starts as a new CampoCoordinate with empty
            /// text, so callers can set Valore and coordinates without null checks.
            /// </summary>
            private CampoCoordinate m_strDenominazione = new CampoCoordinate();
            private CampoCoordinate m_strComuneSede = new CampoCoordinate();
            private CampoCoordinate m_strIndirizzo = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strCap = new CampoCoordinate();
            private CampoCoordinate m_strTelefono = new CampoCoordinate();

            /// <summary>
            /// Setters here and in the other holder classes replace the whole CampoCoordinate
            /// object. A caller still holding the old instance no longer affects what this holder
            /// exposes.
            /// </summary>
            public CampoCoordinate Denominazione
            {
                get { return m_strDenominazione; }
                set { m_strDenominazione = value; }
            }

            public CampoCoordinate Comune
            {
                get { return m_strComuneSede; }
                set { m_strComuneSede = value; }
            }

            public CampoCoordinate Provincia
            {
                get { return m_strProvincia; }
                set { m_strProvincia = value; }
            }

            public CampoCoordinate Indirizzo
            {
                get { return m_strIndirizzo; }
                set { m_strIndirizzo = value; }
            }

            public CampoCoordinate Cap
            {
                get { return m_strCap; }
                set { m_strCap = value; }
            }

            public CampoCoordinate Telefono
            {
                get { return m_strTelefono; }
                set { m_strTelefono = value; }
            }
        }

        /// <summary>
        /// Classe strutturata per i dati del documento
        /// </summary>
        public class clsDatiDocumento
        {
            /// <summary>
            /// Positioned fields of an identity document: number, type, issue and expiry dates,
            /// place and issuing body. The Tipologia property exposes m_strTipoDocumento.
            /// </summary>
            private CampoCoordinate m_strNumero = new CampoCoordinate();
            private CampoCoordinate m_strTipoDocumento = new CampoCoordinate();
            private CampoCoordinate m_strDataRilascio = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenza = new CampoCoordinate();
            private CampoCoordinate m_strLuogoRilascio = new CampoCoordinate();
            private CampoCoordinate m_strEnteRilascio = new CampoCoordinate();

            public CampoCoordinate Numero
            {
                get { return m_strNumero; }
                set { m_strNumero = value; }
            }

            public CampoCoordinate Tipologia
            {
                get { return m_strTipoDocumento; }
                set { m_strTipoDocumento = value; }
            }

            public CampoCoordinate DataRilascio
            {
                get { return m_strDataRilascio; }
                set { m_strDataRilascio = value; }
            }

            public CampoCoordinate DataScadenza
            {
                get { return m_strDataScadenza; }
                set { m_strDataScadenza = value; }
            }

            public CampoCoordinate EnteRilascio
            {
                get { return m_strEnteRilascio; }
                set { m_strEnteRilascio = value; }
            }

            public CampoCoordinate LuogoRilascio
            {
                get { return m_strLuogoRilascio; }
                set { m_strLuogoRilascio = value; }
            }
        }

        /// <summary>
        /// Classe strutturata per i dati della patente
        /// </summary>
        public class clsDatiPatente
        {
            /// <summary>
            /// Positioned fields of a driving licence: number, category, issue and expiry dates,
            /// place and issuing body. All start empty.
            /// </summary>
            private CampoCoordinate m_strNumeroPatente = new CampoCoordinate();
            private CampoCoordinate m_strCategoria = new CampoCoordinate();
            private CampoCoordinate m_strDataRilascio = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenza = new CampoCoordinate();
            private CampoCoordinate m_strLuogoRilascio = new CampoCoordinate();
            private CampoCoordinate m_strEnteRilascio = new CampoCoordinate();

            public CampoCoordinate NumeroPatente
            {
                get { return m_strNumeroPatente; }
                set { m_strNumeroPatente = value; }
            }

            public CampoCoordinate Categoria
            {
                get { return m_strCategoria; }
                set { m_strCategoria = value; }
            }

            public CampoCoordinate DataRilascio
            {
                get { return m_strDataRilascio; }
                set { m_strDataRilascio = value; }
            }

            public CampoCoordinate DataScadenza
            {
                get { return m_strDataScadenza; }
                set { m_strDataScadenza = value; }
            }

            public CampoCoordinate EnteRilascio
            {
                get { return m_strEnteRilascio; }
                set { m_strEnteRilascio = value; }
            }

            public CampoCoordinate LuogoRilascio
            {
                get { return m_strLuogoRilascio; }
                set { m_strLuogoRilascio = value; }
            }
        }

        /// <summary>
        /// Classe strutturata per i dati della nascita
        /// </summary>
        public class clsDatiNascita
        {
            /// <summary>
            /// Birth data. The day, month and year fields are derived from DataNascita every time
            /// they are read, as long as it is non-empty.
            /// </summary>
            private CampoCoordinate m_strLuogo = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strStato = new CampoCoordinate();
            private CampoCoordinate m_strDataNascita = new CampoCoordinate();
            private CampoCoordinate m_strCittadinanza = new CampoCoordinate();
            private CampoCoordinate m_strNascitaGG = new CampoCoordinate();
            private CampoCoordinate m_strNascitaMM = new CampoCoordinate();
            private CampoCoordinate m_strNascitaAA = new CampoCoordinate();

            public CampoCoordinate NascitaGG
            {
                get
                {
                    // Parses DataNascita with DateTime.Parse under the current culture and
                    // overwrites the day field's Valore with the day number, without a leading
                    // zero; e.g. "05/03/1980" in a day-first culture gives "5". A non-empty date
                    // that does not parse throws from this getter. A value the caller set is
                    // replaced whenever DataNascita is filled.
                    if (m_strDataNascita.Valore.Length > 0) m_strNascitaGG.Valore = DateTime.Parse(m_strDataNascita.Valore).Day.ToString();
                    return m_strNascitaGG;
                }
                set { m_strNascitaGG = value; }
            }

            public CampoCoordinate NascitaMM
            {
                get
                {
                    // Same parsing for the month number, e.g. March gives "3".
                    if (m_strDataNascita.Valore.Length > 0) m_strNascitaMM.Valore = DateTime.Parse(m_strDataNascita.Valore).Month.ToString();
                    return m_strNascitaMM;
                }
                set { m_strNascitaMM = value; }
            }

            public CampoCoordinate NascitaAA
            {
                get
                {
                    // Same parsing for the year number, e.g. 1980 gives "1980".
                    if (m_strDataNascita.Valore.Length > 0) m_strNascitaAA.Valore = DateTime.Parse(m_strDataNascita.Valore).Year.ToString();
                    return m_strNascitaAA;
                }
                set { m_strNascitaAA = value; }
            }

            public CampoCoordinate Luogo
            {
                get { return m_strLuogo; }
                set { m_strLuogo = value; }
            }

            public CampoCoordinate Provincia
            {
                get { return m_strProvincia; }
                set { m_strProvincia = value; }
            }

            public CampoCoordinate Stato
            {
                get { return m_strStato; }
                set { m_strStato = value; }
            }

            public CampoCoordinate Cittadinanza
            {
                get { return m_strCittadinanza; }
                set { m_strCittadinanza = value; }
            }

            public CampoCoordinate DataNascita
            {
                get { return m_strDataNascita; }
                set { m_strDataNascita = value; }
            }
        }

        /// <summary>
        /// Classe strutturata per i dati residenza
        /// </summary>
        public class clsDatiResidenza
        {
            /// <summary>
            /// Residence fields: municipality, hamlet, province, street, house number, country and
            /// postal code. All start as empty CampoCoordinate objects.
            /// </summary>
            private CampoCoordinate m_strComune = new CampoCoordinate();
            private CampoCoordinate m_strFrazione = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strIndirizzo = new CampoCoordinate();
            private CampoCoordinate m_strCivico = new CampoCoordinate();
            private CampoCoordinate m_strStato = new CampoCoordinate();
            private CampoCoordinate m_strCap = new CampoCoordinate();

            public CampoCoordinate Comune
            {
                get { return m_strComune; }
                set { m_strComune = value; }
            }

            public CampoCoordinate Frazione
            {
                get { return m_strFrazione; }
                set { m_strFrazione = value; }
            }

            public CampoCoordinate Provincia
            {
                get { return m_strProvincia; }
                set { m_strProvincia = value; }
            }

            public CampoCoordinate Indirizzo
            {
                get { return m_strIndirizzo; }
                set { m_strIndirizzo = value; }
            }

            public CampoCoordinate Civico
            {
                get { return m_strCivico; }
                set { m_strCivico = value; }
            }

            public CampoCoordinate Stato
            {
                get { return m_strStato; }
                set { m_strStato = value; }
            }

            public CampoCoordinate Cap
            {
                get { return m_strCap; }
                set { m_strCap = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per la definizione delle pagine da stampare
        /// </summary>
        public class OpzioniPagina
        {
            /// <summary>
            /// Page number that saveDoc uses to index either myDoc or myDocWithModel.
            /// </summary>
            private int m_intPagina;
            /// <summary>
            /// Defaults to true, so an entry built without arguments is taken from the model
            /// document by saveDoc.
            /// </summary>
            private bool m_blnModello = true;

            public OpzioniPagina()
            {
            }

            public OpzioniPagina(
                    int v_intPagina = 0,
                    bool v_blnModello = true)
            {
                m_intPagina = v_intPagina;
                m_blnModello = v_blnModello;
            }

            public int NumeroPagina
            {
                get { return m_intPagina; }
                set { m_intPagina = value; }
            }

            public bool StampaModello
            {
                get { return m_blnModello; }
                set { m_blnModello = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per le coordinate di stampa
        /// e tipo di allineamento del valore testuale da stampare sulla maschera
        /// </summary>
        public class CampoCoordinate
        {
            /// <summary>
            /// Text to print. It defaults to the empty string rather than null, so length checks in
            /// the date and amount getters work on a fresh field.
            /// </summary>
            private string m_strValore = "";
            /// <summary>
            /// Raw horizontal coordinate as set by the caller. Reading X adds the global left
            /// offset to positive values.
            /// </summary>
            private long m_dblX;
            private long m_dblY;
            /// <summary>
            /// Default size 16, which addText uses both as the point size and as the step between
            /// wrapped lines.
            /// </summary>
            private int m_sizeFont = 16;
            /// <summary>
            /// Defaults to Arial, the enum's 0 value, which FontName maps to "ArialMT".
            /// </summary>
            private TipoFont m_typFont;
            private AlignType m_typAlign;

            public TipoFont FontType
            {
                get { return m_typFont; }
                set { m_typFont = value; }
            }

            public string FontName
            {
                get
                {
                    // Maps the font type to the name GetRepresentableFont looks up: Arial and any
                    // unlisted value give "ArialMT", and CourierNew gives "CourierNewPSMT".
                    switch (m_typFont)
                    {
                        case TipoFont.Arial:
                            return "ArialMT";
                        case TipoFont.CourierNew:
                            return "CourierNewPSMT";
                        default:
                            return "ArialMT";
                    }
                }
            }

            public AlignType Align
            {
                get { return m_typAlign; }
                set { m_typAlign = value; }
            }

            public string Valore
            {
                get { return m_strValore; }
                set { m_strValore = value; }
            }

            public int FontSize
            {
                set { m_sizeFont = value; }
                get { return m_sizeFont; }
            }

            public long X
            {
                get { 
                    long XX = m_dblX;
                    // The offset is added only to positive values. X=0 stays 0, which lets addText
                    // recognise an unplaced field, and negative values pass unchanged. Example:
                    // stored 500 with leftOffset 50 reads as 550.
                    if (m_dblX > 0)
                    {
                        XX = m_dblX + clsOffset.leftOffset; 
                    }
                    return XX;
                }
                // Stores the raw value while the getter adds the offset, so assigning one field's
                // X to another adds the offset twice once that copy is read.
                set { m_dblX = value; }
            }

            public long Y
            {
                get {
                    // Same rule for Y with the top offset. Example: stored 300 with topOffset 30
                    // reads as 330, and stored 0 stays 0.
                    long XX = m_dblY;
                    if (m_dblY > 0)
                    {
                        XX = m_dblY + clsOffset.topOffset;
                    }
                    return XX;
                }
                set { m_dblY = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati telefonici
        /// </summary>
        public class clsDatiTelefono
        {
            /// <summary>
            /// Phone number split into prefix and number, each with its own position and font.
            /// </summary>
            private CampoCoordinate m_strPrefisso = new CampoCoordinate();
            private CampoCoordinate m_strNumero = new CampoCoordinate();

            public CampoCoordinate Prefisso
            {
                get { return m_strPrefisso; }
                set { m_strPrefisso = value; }
            }

            public CampoCoordinate Numero
            {
                get { return m_strNumero; }
                set { m_strNumero = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati azienda
        /// </summary>
        public class clsDatiDitta
        {
            /// <summary>
            /// Company fields: name on two lines, company type, municipality, province, street,
            /// house number and postal code.
            /// </summary>
            private CampoCoordinate m_strDenominazione = new CampoCoordinate();
            private CampoCoordinate m_strDenominazione2 = new CampoCoordinate();
            private CampoCoordinate m_strTipoAzienda = new CampoCoordinate();
            private CampoCoordinate m_strComune = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strIndirizzo = new CampoCoordinate();
            private CampoCoordinate m_strCivico = new CampoCoordinate();
            private CampoCoordinate m_strCap = new CampoCoordinate();
            /// <summary>
            /// Public field created together with the company object, so the title fields can be
            /// set directly through it.
            /// </summary>
            public clsTitolarita Titolarita = new clsTitolarita();

            public CampoCoordinate Denominazione
            {
                get { return m_strDenominazione; }
                set { m_strDenominazione = value; }
            }

            public CampoCoordinate DenominazioneRiga2
            {
                get { return m_strDenominazione2; }
                set { m_strDenominazione2 = value; }
            }

            public CampoCoordinate TipoAzienda
            {
                get { return m_strTipoAzienda; }
                set { m_strTipoAzienda = value; }
            }

            public CampoCoordinate Comune
            {
                get { return m_strComune; }
                set { m_strComune = value; }
            }

            public CampoCoordinate Provincia
            {
                get { return m_strProvincia; }
                set { m_strProvincia = value; }
            }

            public CampoCoordinate Indirizzo
            {
                get { return m_strIndirizzo; }
                set { m_strIndirizzo = value; }
            }

            public CampoCoordinate Civico
            {
                get { return m_strCivico; }
                set { m_strCivico = value; }
            }

            public CampoCoordinate Cap
            {
                get { return m_strCap; }
                set { m_strCap = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati del noleggio
        /// </summary>
        public class clsDatiNoleggio
        {
            /// <summary>
            /// Rental licence fields: licence number, issue date and granting body.
            /// </summary>
            private CampoCoordinate m_strNumeroLicenza = new CampoCoordinate();
            private CampoCoordinate m_strDataRilascio = new CampoCoordinate();
            private CampoCoordinate m_strEnteConcedente = new CampoCoordinate();

            public CampoCoordinate NumeroLicenza
            {
                get { return m_strNumeroLicenza; }
                set { m_strNumeroLicenza = value; }
            }

            public CampoCoordinate DataRilascio
            {
                get { return m_strDataRilascio; }
                set { m_strDataRilascio = value; }
            }

            public CampoCoordinate EnteConcedente
            {
                get { return m_strEnteConcedente; }
                set { m_strEnteConcedente = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati titolarità
        /// </summary>
        public class clsTitolarita
        {
            /// <summary>
            /// Title data: number, date, a check position and the TipoUMA choice.
            /// </summary>
            private CampoCoordinate m_strNumero = new CampoCoordinate();
            private CampoCoordinate m_strDataTitolarita = new CampoCoordinate();
            /// <summary>
            /// Plain enum field. It defaults to the TipoUMA member with value 0 until it is set.
            /// </summary>
            private TipoUMA m_strTipoUma;
            private CampoCoordinate m_strCheckUma = new CampoCoordinate();

            public CampoCoordinate Numero
            {
                get { return m_strNumero; }
                set { m_strNumero = value; }
            }

            public CampoCoordinate DataTitolarita
            {
                get { return m_strDataTitolarita; }
                set { m_strDataTitolarita = value; }
            }

            public TipoUMA TipologiaUMA
            {
                get { return m_strTipoUma; }
                set { m_strTipoUma = value; }
            }

            public CampoCoordinate CheckUMA
            {
                get { return m_strCheckUma; }
                set { m_strCheckUma = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati anagrafici
        /// </summary>
        public class clsDatiAnagrafici
        {
            /// <summary>
            /// Personal data fields of a subject, plus nested birth, residence and document groups.
            /// </summary>
            private CampoCoordinate m_strNome = new CampoCoordinate();
            private CampoCoordinate m_strCognome = new CampoCoordinate();
            private CampoCoordinate m_strSesso = new CampoCoordinate();
            private CampoCoordinate m_strCodiceFiscale = new CampoCoordinate();
            private CampoCoordinate m_strTipoSocieta = new CampoCoordinate();
            private CampoCoordinate m_strQualfica = new CampoCoordinate();
            private CampoCoordinate m_strNumero = new CampoCoordinate();
            /// <summary>
            /// Nested groups are created eagerly so the constructor below can write into their
            /// fields.
            /// </summary>
            public clsDatiNascita DatiNascita = new clsDatiNascita();
            public clsDatiResidenza DatiResidenza = new clsDatiResidenza();
            public clsDatiDocumento DatiDocumento = new clsDatiDocumento();

            public clsDatiAnagrafici() { }

            /// <summary>
            /// Copies name, company type, sex, tax code, birth place, province and date, and the
            /// residence fields into the corresponding Valore properties. Numero, QualficaSoggetto
            /// and the document data stay empty. Because DataNascita is filled here, reading
            /// NascitaGG, NascitaMM or NascitaAA parses it, and an unparsable date then throws.
            /// </summary>
            public clsDatiAnagrafici(
                                string v_strNome, string v_strCognome, string v_strTipoSocieta,
                                string v_strSesso, string v_strCodiceFiscale, string v_strLuogoNascita,
                                string v_strProvinciaNascita, string v_strDataNascita, string v_strIndirizzoResidenza,
                                string v_strCivicoResidenza, string v_strCapResidenza, string v_strComuneResidenza,
                                string v_strFrazioneResidenza, string v_strProvinciaResidenza)
            {
                Nome.Valore = v_strNome;
                Cognome.Valore = v_strCognome;
                TipoSocieta.Valore = v_strTipoSocieta;
                Sesso.Valore = v_strSesso;
                CodiceFiscale.Valore = v_strCodiceFiscale;

                DatiNascita.Luogo.Valore = v_strLuogoNascita;
                DatiNascita.Provincia.Valore = v_strProvinciaNascita;
                DatiNascita.DataNascita.Valore = v_strDataNascita;

                DatiResidenza.Indirizzo.Valore = v_strIndirizzoResidenza;
                DatiResidenza.Comune.Valore = v_strComuneResidenza;
                DatiResidenza.Civico.Valore = v_strCivicoResidenza;
                DatiResidenza.Provincia.Valore = v_strProvinciaResidenza;
                DatiResidenza.Cap.Valore = v_strCapResidenza;
                DatiResidenza.Frazione.Valore = v_strFrazioneResidenza;
            }

            public CampoCoordinate Nome
            {
                get { return m_strNome; }
                set { m_strNome = value; }
            }

            public CampoCoordinate Numero
            {
                get { return m_strNumero; }
                set { m_strNumero = value; }
            }

            public CampoCoordinate Cognome
            {
                get { return m_strCognome; }
                set { m_strCognome = value; }
            }

            public CampoCoordinate Sesso
            {
                get { return m_strSesso; }
                set { m_strSesso = value; }
            }

            public CampoCoordinate QualficaSoggetto
            {
                get { return m_strQualfica; }
                set { m_strQualfica = value; }
            }

            public CampoCoordinate CodiceFiscale
            {
                get { return m_strCodiceFiscale; }
                set { m_strCodiceFiscale = value; }
            }

            public CampoCoordinate TipoSocieta
            {
                get { return m_strTipoSocieta; }
                set { m_strTipoSocieta = value; }
            }
        }

        /// <summary>
        /// Positioned fields for vehicle data, all starting as empty CampoCoordinate objects. Some
        /// properties expose differently named fields: Alimentazione returns m_strCombustibile,
        /// Tipo returns m_strTipoMotore, and AnnoPrimaImmatricolazione returns
        /// m_strPrimaImmatricolazione, which is separate from DataPrimaImmatricolazione.
        /// </summary>
        public class clsDatiVeicolo
        {
            private CampoCoordinate m_strTipoVeicolo = new CampoCoordinate();
            private CampoCoordinate m_strFabbricaTipo = new CampoCoordinate();
            private CampoCoordinate m_strIntegrazioneFabbricaTipo = new CampoCoordinate();
            private CampoCoordinate m_strCircolante = new CampoCoordinate();
            private CampoCoordinate m_strNumeroTelaio = new CampoCoordinate();
            private CampoCoordinate m_strPrimaImmatricolazione = new CampoCoordinate();
            private CampoCoordinate m_strOmologazione = new CampoCoordinate();
            private CampoCoordinate m_strCarrozzeria = new CampoCoordinate();
            private CampoCoordinate m_strCodiceDestinazione = new CampoCoordinate();
            private CampoCoordinate m_strClasse = new CampoCoordinate();
            private CampoCoordinate m_strCodiceClasse = new CampoCoordinate();
            private CampoCoordinate m_strCodiceCIC = new CampoCoordinate();
            private CampoCoordinate m_strCodiceUso = new CampoCoordinate();
            private CampoCoordinate m_strCodiceAntifalsificazione = new CampoCoordinate();
            private CampoCoordinate m_strNumeroCompr = new CampoCoordinate();
            private CampoCoordinate m_strDataInizioCircolazione = new CampoCoordinate();
            private CampoCoordinate m_strDataUltimaRevisione = new CampoCoordinate();
            private CampoCoordinate m_strEsitoRevisione = new CampoCoordinate();
            private CampoCoordinate m_strClassificazione = new CampoCoordinate();
            private CampoCoordinate m_strCategoriaMacchinaAgricola = new CampoCoordinate();
            private CampoCoordinate m_strTarga = new CampoCoordinate();
            private CampoCoordinate m_strTargaPrecedente = new CampoCoordinate();
            private CampoCoordinate m_strNazionePrecedente = new CampoCoordinate();
            private CampoCoordinate m_strCognomePrecedente = new CampoCoordinate();
            private CampoCoordinate m_strDestinazione = new CampoCoordinate();
            private CampoCoordinate m_strUso = new CampoCoordinate();
            private CampoCoordinate m_strPotenza = new CampoCoordinate();
            private CampoCoordinate m_strPotenzaFiscale = new CampoCoordinate();
            private CampoCoordinate m_strCodicePres = new CampoCoordinate();
            private CampoCoordinate m_strCodiceCarrozzeria = new CampoCoordinate();
            private CampoCoordinate m_strNumeroPostiAnteriori = new CampoCoordinate();
            private CampoCoordinate m_strNumeroPostiTotali = new CampoCoordinate();
            private CampoCoordinate m_strLunghezza = new CampoCoordinate();
            private CampoCoordinate m_strLarghezza = new CampoCoordinate();
            private CampoCoordinate m_strSbalzoPosteriore = new CampoCoordinate();
            private CampoCoordinate m_strTara = new CampoCoordinate();
            private CampoCoordinate m_strMassaComplessiva = new CampoCoordinate();
            private CampoCoordinate m_strRapportoPonte = new CampoCoordinate();
            private CampoCoordinate m_strMassaRimorchiabile = new CampoCoordinate();
            private CampoCoordinate m_strAvanzamentoRalla = new CampoCoordinate();
            private CampoCoordinate m_strNumeroAssi = new CampoCoordinate();
            private CampoCoordinate m_strInterasse1 = new CampoCoordinate();
            private CampoCoordinate m_strInterasse2 = new CampoCoordinate();
            private CampoCoordinate m_strInterasse3 = new CampoCoordinate();
            private CampoCoordinate m_strInterasse4 = new CampoCoordinate();
            private CampoCoordinate m_strPortataPotenziale = new CampoCoordinate();
            private CampoCoordinate m_strMassaPotenzialeComplessiva = new CampoCoordinate();
            private CampoCoordinate m_strVelocitaMassima = new CampoCoordinate();
            private CampoCoordinate m_strRapportoPotenzaTara = new CampoCoordinate();
            private CampoCoordinate m_strMarcaOperativaPrecedente = new CampoCoordinate();
            private CampoCoordinate m_strCombustibile = new CampoCoordinate();
            private CampoCoordinate m_strTipoMotore = new CampoCoordinate();
            private CampoCoordinate m_strDataPrimaImmatricolazione = new CampoCoordinate();
            private CampoCoordinate m_strNazionalitaFabbricazione = new CampoCoordinate();
            private CampoCoordinate m_strAllestimento = new CampoCoordinate();
            private CampoCoordinate m_strCilindrata = new CampoCoordinate();
            private CampoCoordinate m_strPortata = new CampoCoordinate();

            /// <summary>Il combustibile</summary>
            public CampoCoordinate Alimentazione
            {
                get { return m_strCombustibile; }
                set { m_strCombustibile = value; }
            }

            /// <summary>La cilindrata</summary>
            public CampoCoordinate Cilindrata
            {
                get { return m_strCilindrata; }
                set { m_strCilindrata = value; }
            }

            /// <summary>La portata</summary>
            public CampoCoordinate Portata
            {
                get { return m_strPortata; }
                set { m_strPortata = value; }
            }

            /// <summary>L'allestimento</summary>
            public CampoCoordinate Allestimento
            {
                get { return m_strAllestimento; }
                set { m_strAllestimento = value; }
            }

            /// <summary>La destinazione</summary>
            public CampoCoordinate Destinazione
            {
                get { return m_strDestinazione; }
                set { m_strDestinazione = value; }
            }

            /// <summary>Le carrozzeria</summary>
            public CampoCoordinate Carrozzeria
            {
                get { return m_strCarrozzeria; }
                set { m_strCarrozzeria = value; }
            }

            /// <summary>La classe</summary>
            public CampoCoordinate Classe
            {
                get { return m_strClasse; }
                set { m_strClasse = value; }
            }

            /// <summary>La data della Prima Immatricolazione</summary>
            public CampoCoordinate DataPrimaImmatricolazione
            {
                get { return m_strDataPrimaImmatricolazione; }
                set { m_strDataPrimaImmatricolazione = value; }
            }

            /// <summary>Il codice di classe</summary>
            public CampoCoordinate CodiceClasse
            {
                get { return m_strCodiceClasse; }
                set { m_strCodiceClasse = value; }
            }

            /// <summary>La nazionalità della fabbricazione</summary>
            public CampoCoordinate NazionalitaFabbricazione
            {
                get { return m_strNazionalitaFabbricazione; }
                set { m_strNazionalitaFabbricazione = value; }
            }

            /// <summary>Il codice di destinazione</summary>
            public CampoCoordinate CodiceDestinazione
            {
                get { return m_strCodiceDestinazione; }
                set { m_strCodiceDestinazione = value; }
            }

            /// <summary>Il tipo di motore</summary>
            public CampoCoordinate Tipo
            {
                get { return m_strTipoMotore; }
                set { m_strTipoMotore = value; }
            }

            /// <summary>L'uso del veicolo</summary>
            public CampoCoordinate Uso
            {
                get { return m_strUso; }
                set { m_strUso = value; }
            }

            /// <summary>L'anno della prima immatricolazione</summary>
            public CampoCoordinate AnnoPrimaImmatricolazione
            {
                get { return m_strPrimaImmatricolazione; }
                set { m_strPrimaImmatricolazione = value; }
            }

            /// <summary>La marca operativa precedente</summary>
            public CampoCoordinate MarcaOperativaPrecedente
            {
                get { return m_strMarcaOperativaPrecedente; }
                set { m_strMarcaOperativaPrecedente = value; }
            }

            /// <summary>Il rapporto potenza tara</summary>
            public CampoCoordinate RapportoPotenzaTara
            {
                get { return m_strRapportoPotenzaTara; }
                set { m_strRapportoPotenzaTara = value; }
            }

            /// <summary>La velocità massima</summary>
            public CampoCoordinate VelocitaMassima
            {
                get { return m_strVelocitaMassima; }
                set { m_strVelocitaMassima = value; }
            }

            /// <summary>La massa potenziale complessiva</summary>
            public CampoCoordinate MassaPotenzialeComplessiva
            {
                get { return m_strMassaPotenzialeComplessiva; }
                set { m_strMassaPotenzialeComplessiva = value; }
            }

            /// <summary>La portata potenziale</summary>
            public CampoCoordinate PortataPotenziale
            {
                get { return m_strPortataPotenziale; }
                set { m_strPortataPotenziale = value; }
            }

            /// <summary>L'interasse 1-2</summary>
            public CampoCoordinate Interasse1
            {
                get { return m_strInterasse1; }
                set { m_strInterasse1 = value; }
            }

            /// <summary>L'interasse 2-3</summary>
            public CampoCoordinate Interasse2
            {
                get { return m_strInterasse2; }
                set { m_strInterasse2 = value; }
            }

            /// <summary>L'interasse 3-4</summary>
            public CampoCoordinate Interasse3
            {
                get { return m_strInterasse3; }
                set { m_strInterasse3 = value; }
            }

            /// <summary>L'interasse 4-5</summary>
            public CampoCoordinate Interasse4
            {
                get { return m_strInterasse4; }
                set { m_strInterasse4 = value; }
            }

            /// <summary>Il numero degli assi</summary>
            public CampoCoordinate NumeroAssi
            {
                get { return m_strNumeroAssi; }
                set { m_strNumeroAssi = value; }
            }

            /// <summary>L'avanzamento della ralla</summary>
            public CampoCoordinate AvanzamentoRalla
            {
                get { return m_strAvanzamentoRalla; }
                set { m_strAvanzamentoRalla = value; }
            }

            /// <summary>Il rapporto del ponte in assenza di RPG</summary>
            public CampoCoordinate RapportoPonte
            {
                get { return m_strRapportoPonte; }
                set { m_strRapportoPonte = value; }
            }

            /// <summary>La massa rimorchiabile</summary>
            public CampoCoordinate MassaRimorchiabile
            {
                get { return m_strMassaRimorchiabile; }
                set { m_strMassaRimorchiabile = value; }
            }

            /// <summary>La massa complessiva a pieno carico</summary>
            public CampoCoordinate MassaComplessiva
            {
                get { return m_strMassaComplessiva; }
                set { m_strMassaComplessiva = value; }
            }

            /// <summary>La tara</summary>
            public CampoCoordinate Tara
            {
                get { return m_strTara; }
                set { m_strTara = value; }
            }

            /// <summary>Lo sbalzo posteriore</summary>
            public CampoCoordinate SbalzoPosteriore
            {
                get { return m_strSbalzoPosteriore; }
                set { m_strSbalzoPosteriore = value; }
            }

            /// <summary>La larghezza</summary>
            public CampoCoordinate Larghezza
            {
                get { return m_strLarghezza; }
                set { m_strLarghezza = value; }
            }

            /// <summary>La lunghezza</summary>
            public CampoCoordinate Lunghezza
            {
                get { return m_strLunghezza; }
                set { m_strLunghezza = value; }
            }

            /// <summary>Il numero dei posti totali</summary>
            public CampoCoordinate NumeroPostiTotali
            {
                get { return m_strNumeroPostiTotali; }
                set { m_strNumeroPostiTotali = value; }
            }

            /// <summary>Il numero dei posti anteriori</summary>
            public CampoCoordinate NumeroPostiAnteriori
            {
                get { return m_strNumeroPostiAnteriori; }
                set { m_strNumeroPostiAnteriori = value; }
            }

            /// <summary>Il codice della carrozzeria</summary>
            public CampoCoordinate CodiceCarrozzeria
            {
                get { return m_strCodiceCarrozzeria; }
                set { m_strCodiceCarrozzeria = value; }
            }

            /// <summary>Il codice PRES</summary>
            public CampoCoordinate CodicePres
            {
                get { return m_strCodicePres; }
                set { m_strCodicePres = value; }
            }

            /// <summary>La potenza</summary>
            public CampoCoordinate Potenza
            {
                get { return m_strPotenza; }
                set { m_strPotenza = value; }
            }

            /// <summary>La potenza fiscale</summary>
            public CampoCoordinate PotenzaFiscale
            {
                get { return m_strPotenzaFiscale; }
                set { m_strPotenzaFiscale = value; }
            }

            /// <summary>La targa</summary>
            public CampoCoordinate Targa
            {
                get { return m_strTarga; }
                set { m_strTarga = value; }
            }

            /// <summary>La targa del precedente</summary>
            public CampoCoordinate TargaPrecedente
            {
                get { return m_strTargaPrecedente; }
                set { m_strTargaPrecedente = value; }
            }

            /// <summary>La nazione del precendente</summary>
            public CampoCoordinate NazionePrecedente
            {
                get { return m_strNazionePrecedente; }
                set { m_strNazionePrecedente = value; }
            }

            /// <summary>Il cognome del precedente</summary>
            public CampoCoordinate CognomeProprietarioPrecedente
            {
                get { return m_strCognomePrecedente; }
                set { m_strCognomePrecedente = value; }
            }

            /// <summary>La classificazione</summary>
            public CampoCoordinate Classificazione
            {
                get { return m_strClassificazione; }
                set { m_strClassificazione = value; }
            }

            /// <summary>La categoria della macchina agricola</summary>
            public CampoCoordinate CategoriaMacchinaAgricola
            {
                get { return m_strCategoriaMacchinaAgricola; }
                set { m_strCategoriaMacchinaAgricola = value; }
            }

            /// <summary>Il numero dei comproprietari</summary>
            public CampoCoordinate NumeroComproprietari
            {
                get { return m_strNumeroCompr; }
                set { m_strNumeroCompr = value; }
            }

            /// <summary>Il tipo di veicolo - Categoria</summary>
            public CampoCoordinate TipoVeicolo
            {
                get { return m_strTipoVeicolo; }
                set { m_strTipoVeicolo = value; }
            }

            /// <summary>La data di inizio circolazione del veicolo</summary>
            public CampoCoordinate DataInizioCircolazione
            {
                get { return m_strDataInizioCircolazione; }
                set { m_strDataInizioCircolazione = value; }
            }

            /// <summary>La data dell' ultima revisione</summary>
            public CampoCoordinate DataUltimaRevisione
            {
                get { return m_strDataUltimaRevisione; }
                set { m_strDataUltimaRevisione = value; }
            }

            /// <summary>Esito Revisione</summary>
            public CampoCoordinate EsitoRevisione
            {
                get { return m_strEsitoRevisione; }
                set { m_strEsitoRevisione = value; }
            }

            /// <summary>Il costruttore</summary>
            public CampoCoordinate FabbricaTipo
            {
                get { return m_strFabbricaTipo; }
                set { m_strFabbricaTipo = value; }
            }

            /// <summary>L'integrazione di fabbrica e tipo</summary>
            public CampoCoordinate IntegrazioneFabbricaTipo
            {
                get { return m_strIntegrazioneFabbricaTipo; }
                set { m_strIntegrazioneFabbricaTipo = value; }
            }

            /// <summary>Il veicolo circolante</summary>
            public CampoCoordinate Circolante
            {
                get { return m_strCircolante; }
                set { m_strCircolante = value; }
            }

            /// <summary>Il numero del telaio</summary>
            public CampoCoordinate NumeroTelaio
            {
                get { return m_strNumeroTelaio; }
                set { m_strNumeroTelaio = value; }
            }

            /// <summary>L'omologazione</summary>
            public CampoCoordinate Omologazione
            {
                get { return m_strOmologazione; }
                set { m_strOmologazione = value; }
            }

            /// <summary>Il codice CIC</summary>
            public CampoCoordinate CodiceCIC
            {
                get { return m_strCodiceCIC; }
                set { m_strCodiceCIC = value; }
            }

            /// <summary>Il codice Uso</summary>
            public CampoCoordinate CodiceUso
            {
                get { return m_strCodiceUso; }
                set { m_strCodiceUso = value; }
            }

            /// <summary>Il codice Antifalsificazione</summary>
            public CampoCoordinate CodiceAntifalsificazione
            {
                get { return m_strCodiceAntifalsificazione; }
                set { m_strCodiceAntifalsificazione = value; }
            }
        }

        /// <summary>
        /// Fields of a buyer's application: free text, office, place and date lines, check-box
        /// positions with their ConfermaCheck states, and nested document and seller data. The
        /// ConfermaCheck fields start as No, the enum's 0 value.
        /// </summary>
        public class clsIstanzaAcquirente
        {
            private CampoCoordinate m_strTestoIstanza = new CampoCoordinate();
            private CampoCoordinate m_strUfficioProvinciale = new CampoCoordinate();
            private CampoCoordinate m_strLuogoDataAcquirente = new CampoCoordinate();
            private CampoCoordinate m_strLuogoDataVenditore = new CampoCoordinate();
            private CampoCoordinate m_strCheckRappresentanteLegale = new CampoCoordinate();
            private CampoCoordinate m_strCheckProcuratore = new CampoCoordinate();
            private CampoCoordinate m_strCheckLocatarioDitta = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoNonIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckVenditoreRappresentante = new CampoCoordinate();
            private CampoCoordinate m_strCheckVenditoreProcuratore = new CampoCoordinate();
            private CampoCoordinate m_strPrezzoVeicolo = new CampoCoordinate();
            private ConfermaCheck m_enuLegaleRappresentante;
            private ConfermaCheck m_enuLegaleRappresentante2;
            private ConfermaCheck m_enuProcuratoreMandatario;
            private ConfermaCheck m_enuProcuratoreMandatario2;
            private ConfermaCheck m_enuLocatarioDitta;
            private ConfermaCheck m_enuAttoIVA;
            private ConfermaCheck m_enuAttoNonIVA;
            public clsDatiDocumento DocumentoAcquirente = new clsDatiDocumento();
            public clsDatiDocumento DocumentoVenditore = new clsDatiDocumento();
            public clsDatiAnagrafici DatiVenditore = new clsDatiAnagrafici();

            public CampoCoordinate LuogoDataAcquirente
            {
                get { return m_strLuogoDataAcquirente; }
                set { m_strLuogoDataAcquirente = value; }
            }

            public CampoCoordinate LuogoDataVenditore
            {
                get { return m_strLuogoDataVenditore; }
                set { m_strLuogoDataVenditore = value; }
            }

            public CampoCoordinate UfficioProvinciale
            {
                get { return m_strUfficioProvinciale; }
                set { m_strUfficioProvinciale = value; }
            }

            public CampoCoordinate TestoIstanza
            {
                get { return m_strTestoIstanza; }
                set { m_strTestoIstanza = value; }
            }

            public ConfermaCheck isLegaleRappresentante
            {
                get { return m_enuLegaleRappresentante; }
                set { m_enuLegaleRappresentante = value; }
            }

            /// <summary>
            /// The isVenditore... properties map to the fields ending in 2, while
            /// isProcuratoreMandatario and isLegaleRappresentante map to the fields without that
            /// suffix.
            /// </summary>
            public ConfermaCheck isVenditoreProcuratoreMandatario
            {
                get { return m_enuProcuratoreMandatario2; }
                set { m_enuProcuratoreMandatario2 = value; }
            }

            public ConfermaCheck isVenditoreLegaleRappresentante
            {
                get { return m_enuLegaleRappresentante2; }
                set { m_enuLegaleRappresentante2 = value; }
            }

            public ConfermaCheck isProcuratoreMandatario
            {
                get { return m_enuProcuratoreMandatario; }
                set { m_enuProcuratoreMandatario = value; }
            }

            public ConfermaCheck isLocatarioDitta
            {
                get { return m_enuLocatarioDitta; }
                set { m_enuLocatarioDitta = value; }
            }

            public ConfermaCheck isAttoIVA
            {
                get { return m_enuAttoIVA; }
                set { m_enuAttoIVA = value; }
            }

            public ConfermaCheck isAttoNonIVA
            {
                get { return m_enuAttoNonIVA; }
                set { m_enuAttoNonIVA = value; }
            }

            public CampoCoordinate CheckRappresentante
            {
                get { return m_strCheckRappresentanteLegale; }
                set { m_strCheckRappresentanteLegale = value; }
            }

            public CampoCoordinate CheckProcuratore
            {
                get { return m_strCheckProcuratore; }
                set { m_strCheckProcuratore = value; }
            }

            public CampoCoordinate CheckLocatarioDitta
            {
                get { return m_strCheckLocatarioDitta; }
                set { m_strCheckLocatarioDitta = value; }
            }

            public CampoCoordinate CheckAttoIVA
            {
                get { return m_strCheckAttoIVA; }
                set { m_strCheckAttoIVA = value; }
            }

            public CampoCoordinate CheckAttoNonIVA
            {
                get { return m_strCheckAttoNonIVA; }
                set { m_strCheckAttoNonIVA = value; }
            }

            public CampoCoordinate CheckVenditoreRappresentante
            {
                get { return m_strCheckVenditoreRappresentante; }
                set { m_strCheckVenditoreRappresentante = value; }
            }

            public CampoCoordinate CheckVenditoreProcuratore
            {
                get { return m_strCheckVenditoreProcuratore; }
                set { m_strCheckVenditoreProcuratore = value; }
            }

            public CampoCoordinate PrezzoVeicolo
            {
                get { return m_strPrezzoVeicolo; }
                set { m_strPrezzoVeicolo = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati autenticati
        /// </summary>
        public class clsAutenticaDiFirma
        {
            /// <summary>
            /// Signature authentication fields: name, surname, register number, role, seller, and
            /// place and date, plus the seller's document and personal data.
            /// </summary>
            private CampoCoordinate m_strNome = new CampoCoordinate();
            private CampoCoordinate m_strCognome = new CampoCoordinate();
            private CampoCoordinate m_strNumeroRepertorio = new CampoCoordinate();
            private CampoCoordinate m_strQualifica = new CampoCoordinate();
            private CampoCoordinate m_strVenditore = new CampoCoordinate();
            private CampoCoordinate m_strLuogoData = new CampoCoordinate();
            public clsDatiDocumento DocumentoVenditore = new clsDatiDocumento();
            public clsDatiAnagrafici DatiVenditore = new clsDatiAnagrafici();

            public CampoCoordinate LuogoDataAutentica
            {
                get { return m_strLuogoData; }
                set { m_strLuogoData = value; }
            }

            public CampoCoordinate Nome
            {
                get { return m_strNome; }
                set { m_strNome = value; }
            }

            public CampoCoordinate Cognome
            {
                get { return m_strCognome; }
                set { m_strCognome = value; }
            }

            public CampoCoordinate NumeroRepertorio
            {
                get { return m_strNumeroRepertorio; }
                set { m_strNumeroRepertorio = value; }
            }

            public CampoCoordinate Qualifica
            {
                get { return m_strQualifica; }
                set { m_strQualifica = value; }
            }

            public CampoCoordinate Venditore
            {
                get { return m_strVenditore; }
                set { m_strVenditore = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati vendita
        /// </summary>
        public class clsDichiarazioneVendita
        {
            /// <summary>
            /// Sale declaration fields. The style field is a CampoCoordinate like the others, so it
            /// carries a position as well as a value.
            /// </summary>
            private CampoCoordinate m_StileFont = new CampoCoordinate();

            public CampoCoordinate StileFont
            {
                get { return m_StileFont; }
                set { m_StileFont = value; }
            }

            private CampoCoordinate m_strPrezzoVeicolo = new CampoCoordinate();
            private CampoCoordinate m_strTestoVendita = new CampoCoordinate();
            private CampoCoordinate m_strDataDichiarazione = new CampoCoordinate();
            private CampoCoordinate m_strOmologazioneDicVend = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoNonIVA = new CampoCoordinate();
            private ConfermaCheck m_enuAttoIVA;
            private ConfermaCheck m_enuAttoNonIVA;
            /// <summary>
            /// Created together with the declaration so its nested fields can be set directly.
            /// </summary>
            public clsAutenticaDiFirma AutenticaFirma = new clsAutenticaDiFirma();

            public CampoCoordinate PrezzoVeicolo
            {
                get { return m_strPrezzoVeicolo; }
                set { m_strPrezzoVeicolo = value; }
            }

            /// <summary>Il testo di vendita</summary>
            public CampoCoordinate TestoVendita
            {
                get { return m_strTestoVendita; }
                set { m_strTestoVendita = value; }
            }

            /// <summary>L'omologazione 2</summary>
            public CampoCoordinate OmologazioneDicVend
            {
                get { return m_strOmologazioneDicVend; }
                set { m_strOmologazioneDicVend = value; }
            }

            /// <summary>La data della dichiarazione di vendita</summary>
            public CampoCoordinate DataDichiarazioneVendita
            {
                get { return m_strDataDichiarazione; }
                set { m_strDataDichiarazione = value; }
            }

            /// <summary>Conferma Atto IVA</summary>
            public ConfermaCheck isAttoIVA
            {
                get { return m_enuAttoIVA; }
                set { m_enuAttoIVA = value; }
            }

            /// <summary>Conferma Atto non IVA</summary>
            public ConfermaCheck isAttoNonIVA
            {
                get { return m_enuAttoNonIVA; }
                set { m_enuAttoNonIVA = value; }
            }

            /// <summary>Check Atto IVA</summary>
            public CampoCoordinate CheckAttoIVA
            {
                get { return m_strCheckAttoIVA; }
                set { m_strCheckAttoIVA = value; }
            }

            /// <summary>Check Atto non IVA</summary>
            public CampoCoordinate CheckAttoNonIVA
            {
                get { return m_strCheckAttoNonIVA; }
                set { m_strCheckAttoNonIVA = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati della cessazione della circolazione
        /// </summary>
        public class clsCessazioneCircolazione
        {
            /// <summary>
            /// Fields for ending circulation: the reason, and two check positions with their
            /// ConfermaCheck states, which start as No.
            /// </summary>
            private CampoCoordinate m_strCausale = new CampoCoordinate();
            private CampoCoordinate m_strCheckAllegaCdc = new CampoCoordinate();
            private CampoCoordinate m_strCheckAllegaTarghe = new CampoCoordinate();
            private ConfermaCheck m_chkAllegaCdc;
            private ConfermaCheck m_chkAllegaTarghe;

            public CampoCoordinate Causale
            {
                get { return m_strCausale; }
                set { m_strCausale = value; }
            }

            public ConfermaCheck isAllegaCDC
            {
                get { return m_chkAllegaCdc; }
                set { m_chkAllegaCdc = value; }
            }

            public ConfermaCheck isAllegaTarghe
            {
                get { return m_chkAllegaTarghe; }
                set { m_chkAllegaTarghe = value; }
            }

            public CampoCoordinate CheckAllegaCDC
            {
                get { return m_strCheckAllegaCdc; }
                set { m_strCheckAllegaCdc = value; }
            }

            public CampoCoordinate CheckAllegaTarghe
            {
                get { return m_strCheckAllegaTarghe; }
                set { m_strCheckAllegaTarghe = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati dell Ipoteca
        /// </summary>
        public class clsIpoteca
        {
            /// <summary>
            /// Mortgage fields: reason, amount in words and in figures, number and amount of bills,
            /// capital and credit expiry date.
            /// </summary>
            private CampoCoordinate m_strCausale = new CampoCoordinate();
            private CampoCoordinate m_strImportoLettere = new CampoCoordinate();
            private CampoCoordinate m_strImportoCifre = new CampoCoordinate();
            private CampoCoordinate m_strNumeroEffetti = new CampoCoordinate();
            private CampoCoordinate m_strImportoEffetti = new CampoCoordinate();
            private CampoCoordinate m_strAmmontareCapitale = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenzaCredito = new CampoCoordinate();

            public CampoCoordinate Causale
            {
                get { return m_strCausale; }
                set { m_strCausale = value; }
            }

            public CampoCoordinate ImportoLettere
            {
                get { return m_strImportoLettere; }
                set { m_strImportoLettere = value; }
            }

            public CampoCoordinate ImportoCifre
            {
                get { return m_strImportoCifre; }
                set { m_strImportoCifre = value; }
            }

            public CampoCoordinate NumeroEffetti
            {
                get { return m_strNumeroEffetti; }
                set { m_strNumeroEffetti = value; }
            }

            public CampoCoordinate ImportoEffetti
            {
                get { return m_strImportoEffetti; }
                set { m_strImportoEffetti = value; }
            }

            public CampoCoordinate AmmontareCapitale
            {
                get { return m_strAmmontareCapitale; }
                set { m_strAmmontareCapitale = value; }
            }

            public CampoCoordinate DataScadenzaCredito
            {
                get { return m_strDataScadenzaCredito; }
                set { m_strDataScadenzaCredito = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati documento
        /// </summary>
        public class clsDocumentazione
        {
            /// <summary>
            /// Documentation flags and fields. Every ConfermaCheck starts as No, and the five
            /// nested groups below are created with the object.
            /// </summary>
            private ConfermaCheck m_enuLeasing;
            private CampoCoordinate m_strAltriDati = new CampoCoordinate();
            private CampoCoordinate m_strCheckLeasing = new CampoCoordinate();
            private CampoCoordinate m_strImportoConcorrenza = new CampoCoordinate();
            private CampoCoordinate m_strCheckPattoRiservatoDominio = new CampoCoordinate();
            private CampoCoordinate m_strCheckTitolocumulativo = new CampoCoordinate();
            private CampoCoordinate m_strCheckTitolocumulativoInAtti = new CampoCoordinate();
            private CampoCoordinate m_strCheckExArticolo2688 = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoInterpellanza = new CampoCoordinate();
            private CampoCoordinate m_strCheckRipristinoContinuita = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoSoggettoIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckRavvedimentoOperoso = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenzaLeasing = new CampoCoordinate();
            private ConfermaCheck m_enuPattoRiservatoDominio;
            private ConfermaCheck m_enuTitoloCumulativo;
            private ConfermaCheck m_enuTitoloCumulativoInAtti;
            private ConfermaCheck m_enuExArticolo2688;
            private ConfermaCheck m_enuAttoInterpellanza;
            private ConfermaCheck m_enuRipristinoContinuita;
            private ConfermaCheck m_enuRavvedimentoOperoso;
            private ConfermaCheck m_enuSoggettoIva;
            /// <summary>
            /// Nested groups created eagerly so callers can reach, for example, Atto.Data without
            /// creating the group first.
            /// </summary>
            public clsCartaDiCircolazione CartaCircolazione = new clsCartaDiCircolazione();
            public clsAtto Atto = new clsAtto();
            public clsCessazioneCircolazione CessazioneCircolazione = new clsCessazioneCircolazione();
            public clsIpoteca Ipoteca = new clsIpoteca();
            public clsFurtoVincoli FurtoVincoli = new clsFurtoVincoli();

            public CampoCoordinate AltriDati
            {
                get { return m_strAltriDati; }
                set { m_strAltriDati = value; }
            }

            public ConfermaCheck isLeasing
            {
                get { return m_enuLeasing; }
                set { m_enuLeasing = value; }
            }

            public CampoCoordinate CheckLeasing
            {
                get { return m_strCheckLeasing; }
                set { m_strCheckLeasing = value; }
            }

            public CampoCoordinate ImportoConcorrenza
            {
                get { return m_strImportoConcorrenza; }
                set { m_strImportoConcorrenza = value; }
            }

            public ConfermaCheck isPattoRiservatoDominio
            {
                get { return m_enuPattoRiservatoDominio; }
                set { m_enuPattoRiservatoDominio = value; }
            }

            public ConfermaCheck isExArticolo2688
            {
                get { return m_enuExArticolo2688; }
                set { m_enuExArticolo2688 = value; }
            }

            public ConfermaCheck isAttoSoggettoIVA
            {
                get { return m_enuSoggettoIva; }
                set { m_enuSoggettoIva = value; }
            }

            public ConfermaCheck isAttoInterpellanza
            {
                get { return m_enuAttoInterpellanza; }
                set { m_enuAttoInterpellanza = value; }
            }

            public ConfermaCheck isRipristinoContinuita
            {
                get { return m_enuRipristinoContinuita; }
                set { m_enuRipristinoContinuita = value; }
            }

            public CampoCoordinate CheckAttoSoggettoIVA
            {
                get { return m_strCheckAttoSoggettoIVA; }
                set { m_strCheckAttoSoggettoIVA = value; }
            }

            public CampoCoordinate CheckPattoRiservatoDominio
            {
                get { return m_strCheckPattoRiservatoDominio; }
                set { m_strCheckPattoRiservatoDominio = value; }
            }

            public CampoCoordinate CheckExArticolo2688
            {
                get { return m_strCheckExArticolo2688; }
                set { m_strCheckExArticolo2688 = value; }
            }

            public CampoCoordinate CheckAttoInterpellanza
            {
                get { return m_strCheckAttoInterpellanza; }
                set { m_strCheckAttoInterpellanza = value; }
            }

            public CampoCoordinate CheckRipristinoContinuita
            {
                get { return m_strCheckRipristinoContinuita; }
                set { m_strCheckRipristinoContinuita = value; }
            }

            public ConfermaCheck isTitoloCumulativo
            {
                get { return m_enuTitoloCumulativo; }
                set { m_enuTitoloCumulativo = value; }
            }

            public ConfermaCheck isTitoloCumulativoInAtti
            {
                get { return m_enuTitoloCumulativoInAtti; }
                set { m_enuTitoloCumulativoInAtti = value; }
            }

            public CampoCoordinate CheckTitoloCumulativo
            {
                get { return m_strCheckTitolocumulativo; }
                set { m_strCheckTitolocumulativo = value; }
            }

            public CampoCoordinate CheckTitoloCumulativoInAtti
            {
                get { return m_strCheckTitolocumulativoInAtti; }
                set { m_strCheckTitolocumulativoInAtti = value; }
            }

            public ConfermaCheck isRavvedimentoOperoso
            {
                get { return m_enuRavvedimentoOperoso; }
                set { m_enuRavvedimentoOperoso = value; }
            }

            public CampoCoordinate CheckRavvedimentoOperoso
            {
                get { return m_strCheckRavvedimentoOperoso; }
                set { m_strCheckRavvedimentoOperoso = value; }
            }

            public CampoCoordinate DataScadenzaLeasing
            {
                get { return m_strDataScadenzaLeasing; }
                set { m_strDataScadenzaLeasing = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati di furto e vincoli
        /// </summary>
        public class clsFurtoVincoli
        {
            /// <summary>
            /// Theft and encumbrance fields: amount and date.
            /// </summary>
            private CampoCoordinate m_strImporto = new CampoCoordinate();
            private CampoCoordinate m_strData = new CampoCoordinate();

            public CampoCoordinate Importo
            {
                get { return m_strImporto; }
                set { m_strImporto = value; }
            }

            public CampoCoordinate Data
            {
                get { return m_strData; }
                set { m_strData = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati dell'atto passato
        /// </summary>
        public class clsAtto
        {
            /// <summary>
            /// Fields of a previous deed: date, form, price and a check position. PrezzoVeicolo
            /// exposes m_strPrezzo.
            /// </summary>
            private CampoCoordinate m_strData = new CampoCoordinate();
            private CampoCoordinate m_strForma = new CampoCoordinate();
            private CampoCoordinate m_strCheckSoggettoIva = new CampoCoordinate();
            private CampoCoordinate m_strPrezzo = new CampoCoordinate();

            public CampoCoordinate Data
            {
                get { return m_strData; }
                set { m_strData = value; }
            }

            public CampoCoordinate Forma
            {
                get { return m_strForma; }
                set { m_strForma = value; }
            }

            public CampoCoordinate PrezzoVeicolo
            {
                get { return m_strPrezzo; }
                set { m_strPrezzo = value; }
            }

            public CampoCoordinate CheckSoggettoIva
            {
                get { return m_strCheckSoggettoIva; }
                set { m_strCheckSoggettoIva = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per le coordinate della carta circolazione
        /// </summary>
        public class clsCartaDiCircolazione
        {
            /// <summary>
            /// Circulation certificate dates. DataEstera exposes m_strDataCartaCircolazioneEstera.
            /// </summary>
            private CampoCoordinate m_strDataImmatricolazione = new CampoCoordinate();
            private CampoCoordinate m_strDataEffettivoRilascio = new CampoCoordinate();
            private CampoCoordinate m_strDataConformita = new CampoCoordinate();
            private CampoCoordinate m_strDataCartaCircolazioneEstera = new CampoCoordinate();
            private CampoCoordinate m_strDataAggiornamento = new CampoCoordinate();
            private CampoCoordinate m_strDataNuovoRilascio = new CampoCoordinate();

            public CampoCoordinate DataImmatricolazione
            {
                get { return m_strDataImmatricolazione; }
                set { m_strDataImmatricolazione = value; }
            }

            public CampoCoordinate DataAggiornamento
            {
                get { return m_strDataAggiornamento; }
                set { m_strDataAggiornamento = value; }
            }

            public CampoCoordinate DataNuovoRilascio
            {
                get { return m_strDataNuovoRilascio; }
                set { m_strDataNuovoRilascio = value; }
            }

            public CampoCoordinate DataEffettivoRilascio
            {
                get { return m_strDataEffettivoRilascio; }
                set { m_strDataEffettivoRilascio = value; }
            }

            public CampoCoordinate DataConformita
            {
                get { return m_strDataConformita; }
                set { m_strDataConformita = value; }
            }

            public CampoCoordinate DataEstera
            {
                get { return m_strDataCartaCircolazioneEstera; }
                set { m_strDataCartaCircolazioneEstera = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati relativi agli importi della pratica
        ///  relativa alla prima o seconda presentazione
        /// </summary>
        public class clsImportiPratica
        {
            /// <summary>
            /// Two independent sets of amounts, one for the first submission and one for the
            /// second.
            /// </summary>
            public clsPresentazione PrimaPresentazione = new clsPresentazione();
            public clsPresentazione SecondaPresentazione = new clsPresentazione();
        }

        /// <summary>
        /// Classe secondaria strutturata per i dati relativi agli importi della pratica
        ///  relativa alla prima o seconda presentazione
        /// </summary>
        public class clsPresentazione
        {
            /// <summary>
            /// Amounts of one submission. TotaleInLettere is derived from Totale.
            /// </summary>
            private CampoCoordinate m_IPT = new CampoCoordinate();
            private CampoCoordinate m_SanzioniIPT = new CampoCoordinate();
            private CampoCoordinate m_Interessi = new CampoCoordinate();
            private CampoCoordinate m_Emolumenti = new CampoCoordinate();
            private CampoCoordinate m_ImpostaDiBollo = new CampoCoordinate();
            private CampoCoordinate m_Totale = new CampoCoordinate();
            private CampoCoordinate m_strTotaleLettere = new CampoCoordinate();

            public CampoCoordinate IPT
            {
                get { return m_IPT; }
                set { m_IPT = value; }
            }

            public CampoCoordinate SanzioniIPT
            {
                get { return m_SanzioniIPT; }
                set { m_SanzioniIPT = value; }
            }

            public CampoCoordinate Interessi
            {
                get { return m_Interessi; }
                set { m_Interessi = value; }
            }

            public CampoCoordinate Emolumenti
            {
                get { return m_Emolumenti; }
                set { m_Emolumenti = value; }
            }

            public CampoCoordinate ImpostaBollo
            {
                get { return m_ImpostaDiBollo; }
                set { m_ImpostaDiBollo = value; }
            }

            public CampoCoordinate Totale
            {
                get { return m_Totale; }
                set { m_Totale = value; }
            }

            public CampoCoordinate TotaleInLettere
            {
                get
                {
                    CifreLettere lettera = new CifreLettere();
                    // Recomputed on every read from Totale. Convert.ToDecimal follows the current
                    // culture, so "1234,50" parses as intended only in a comma-decimal culture,
                    // and a non-numeric Totale throws from this getter. Example: Totale "21" gives
                    // "ventuno/00". An empty Totale leaves the last computed or assigned text.
                    if (m_Totale.Valore.Length > 0) m_strTotaleLettere.Valore = lettera.CalcolaLettere(Convert.ToDecimal(m_Totale.Valore.ToString())).ToString();
                    return m_strTotaleLettere;
                }
                set { m_strTotaleLettere = value; }
            }
        }

        /// <summary>
        /// Classe secondaria strutturata per le calcolare il totale di un importo
        ///  in lettere
        /// </summary>
        public class CifreLettere
        {
            public CifreLettere()
            {
            }

            /// <summary>
            /// Words for 0 to 19. Index 0 is empty, so a zero part adds nothing, and indices
            /// outside the table also give an empty string.
            /// </summary>
            private string Unita(int k)
            {
                string[] UnitaLettere =
                {"", "uno", "due", "tre", "quattro", "cinque", "sei", "sette", "otto", "nove", "dieci", "undici",
                "dodici", "tredici", "quattordici", "quindici", "sedici", "diciassette", "diciotto", "diciannove"};
                if ((k < 0 | k > (UnitaLettere.Length - 1))) return "";
                else return UnitaLettere[k];
            }

            /// <summary>
            /// Tens words indexed by the tens digit. CalcolaLettere calls this only for values of
            /// 20 or more, so the index is between 2 and 9 there.
            /// </summary>
            private string Decine(int k)
            {
                string[] UnitaLettere = {"", "dieci", "venti", "trenta", "quaranta", "cinquanta", "sessanta",
                "settanta", "ottanta", "novanta"};
                if ((k < 0 | k > (UnitaLettere.Length - 1))) return "";
                else return UnitaLettere[k];
            }

            /// <summary>
            /// Indices 0 to 4 hold the singular scale words used when a group equals one, such as
            /// "mille" and "unmilione". Indices 5 and up hold plural suffixes, chosen as block + 4;
            /// e.g. block 1 maps to index 5, "mila", and block 2 to index 6, "milioni".
            /// </summary>
            private string Migliaia(int k)
            {
                string[] BlocchiLettere = {"", "mille", "unmilione", "unmiliardo", "millemiliardi", "mila", "milioni", "miliardi", "milamiliardi", "milamiliardi", "migliaiadimiliardi"};
                if ((k < 0 | k > (BlocchiLettere.Length - 1))) return "";
                else return BlocchiLettere[k];
            }

            /// <summary>
            /// Spells the integer part in Italian by three-digit groups taken from the right, then
            /// appends "/" and the two cent digits. Example: 1234.5 gives
            /// "milleduecentotrentaquattro/50". Zero returns "zero/00", a negative amount gets a
            /// "meno" prefix, and an amount under 1 has an empty word part, e.g. 0.5 gives "/50".
            /// </summary>
            public string CalcolaLettere(decimal importo)
            {
                string lettere = "";
                string centesimi = importo.ToString("0.00");
                // The cents are the last two characters of the two-decimal text, which ToString
                // rounds, so the result does not depend on whether the culture's decimal separator
                // is a point or a comma.
                centesimi = "/" + centesimi.Substring(centesimi.Length - 2);
                string cifre = importo.ToString("0.00");
                cifre = cifre.Substring(0, cifre.Length - 3);

                // The sign is removed from the digits here and restored as "meno" after the loop.
                if (cifre.StartsWith("-")) cifre = cifre.Substring(1);
                if ((importo == 0)) return "zero/00";

                int blocco = -1;
                // Left-pads the digits to a multiple of three, e.g. "1234" becomes "001234", so
                // each loop pass can take exactly three digits from the right.
                int resto = cifre.Length % 3;
                if (resto != 0)
                {
                    cifre = cifre.PadLeft((cifre.Length + 3) - resto, '0');
                }
                while ((cifre != ""))
                {
                    int Coppia;
                    int Unit;
                    int Decin;

                    // Counts groups from the right: 0 for units, 1 for thousands, 2 for millions,
                    // 3 for billions.
                    blocco = blocco + 1;
                    string Riga = "";
                    string Tipologia;
                    // Takes the rightmost three digits and shortens cifre; the loop ends when
                    // cifre is empty.
                    string Parziale = cifre.Substring(cifre.Length - 3);

                    Tipologia = "";
                    cifre = cifre.Substring(0, cifre.Length - 3);
                    int Val = int.Parse(Parziale);
                    Coppia = Val % 100;

                    // Hundreds digit. A 1 gives plain "cento", while other digits prefix their
                    // word, e.g. 3 gives "trecento".
                    Decin = (int)((Val - Coppia) / 100);
                    if (!(Decin == 0))
                    {
                        Riga = "cento";
                        if (Decin > 1)
                            Riga = Unita(Decin) + Riga;
                    }
                    // Values under 20 come straight from Unita, so 0 adds nothing and 11 gives
                    // "undici".
                    if ((Coppia < 20)) Riga = Riga + Unita(Coppia);
                    else
                    {
                        Unit = Coppia % 10;
                        Decin = (int)((Coppia - Unit) / 10);
                        Riga = Riga + Decine(Decin);
                        Tipologia = Unita(Unit);
                        // Elision before "uno" or "otto": the tens word loses its last vowel, e.g.
                        // 38 gives "trent" + "otto" = "trentotto" and 21 gives "ventuno".
                        if (Tipologia.StartsWith("u") | Tipologia.StartsWith("o"))
                        {
                            if (!(Decin == 0)) Riga = Riga.Substring(0, Riga.Length - 1);
                        }
                        Riga = Riga + Tipologia;
                    }
                    Tipologia = Migliaia(blocco);
                    // Groups above the units that produced words get a scale word. A group of
                    // exactly one uses the singular form, e.g. 1000 gives "mille". Other groups
                    // use the plural, e.g. 2000 gives "due" + "mila" = "duemila". A group ending
                    // in "uno" drops its last letter, e.g. 21000 gives "ventun" + "mila".
                    if (!(((blocco <= 0) | (Riga == ""))))
                    {
                        resto = blocco;
                        switch (Riga)
                        {
                            case "uno":
                                Riga = "";
                                break;
                            default:
                                resto = resto + 4;
                                Tipologia = Migliaia(resto);
                                if (Riga.EndsWith("uno")) Riga = Riga.Substring(0, Riga.Length - 1);
                                break;
                        }
                        Riga = Riga + Tipologia;
                    }
                    lettere = Riga + lettere;
                }
                if ((importo < 0)) lettere = "meno" + lettere;
                return lettere + centesimi;
            }
        }

        #region Enums

        /// <summary>
        /// Enum used for cell horizontal alignment
        /// </summary>
        public enum AlignType
        {
            /// <summary>
            /// Alignment values 0 to 2. Left, being 0, is the default of CampoCoordinate.Align.
            /// </summary>
            Left = 0,
            Center = 1,
            Right = 2
        }

        /// <summary>
        /// Enum used for cell conferm like bool value
        /// </summary>
        public enum ConfermaCheck
        {
            /// <summary>
            /// No is 0, so every ConfermaCheck field starts as No until it is set.
            /// </summary>
            Si = 1,
            No = 0
        }

        /// <summary>
        /// Enum used for the font style
        /// </summary>
        public enum FontStile
        {
            Bold = 0,
            Regular
        }

        /// <summary>
        /// Enum used for the font type
        /// </summary>
        public enum TipoFont
        {
            /// <summary>
            /// Arial is 0 and therefore the default of CampoCoordinate.FontType; CourierNew is 1.
            /// </summary>
            Arial = 0,
            CourierNew
        }

        /// <summary>
        /// Enum used for set the UMA
        /// </summary>
        public enum TipoUMA
        {
            /// <summary>
            /// Value 0 is the default of clsTitolarita.TipologiaUMA.
            /// </summary>
            RilasciataPrimaDel31_03_1979 = 0,
            NessunRilascio
        }

        #endregion

        /// <summary>
        /// Process-wide offsets that CampoCoordinate.X and Y add to positive coordinates. initClass
        /// writes them, so the last initClass call on any mainPDFL instance affects the fields of
        /// all instances.
        /// </summary>
        public static class clsOffset
        {
            public static long leftOffset = 0;
            public static long topOffset = 0;
        }
    }
}
