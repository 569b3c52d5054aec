/*
 * Builds filled-in PDF forms with Aspose.Pdf. Text values that carry their own page coordinates
 * are written onto pages of a blank or template-based document, and the result is saved,
 * optionally converted to PDF/A, and then printed or opened. The nested cls… groups bundle
 * CampoCoordinate fields, and each field's X and Y getters add the offsets that initClass stores
 * in the static clsOffset, so every instance shares them. The usual order is: construct (licence
 * and shift), initClass, createDocument and/or createDocument2WithModel (which create the font
 * cache that font lookup needs), addPage or setPage to choose the current page,
 * addText/addText1/drawRectangle, then saveDoc and printDirectly. Most methods report failure by
 * returning 1 and leaving the message in Errore; setTextWrap prepares "[br]"-separated text for
 * addText's wrapping mode, and CifreLettere spells amounts in Italian words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aspose.Pdf;
using Aspose.Pdf.Text;
using System.IO;
using Aspose.Pdf.Facades;
using System.Reflection;
using System.Drawing.Printing;
using System.Diagnostics;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Holds one working document, an optional template document and the current page of each. The
    /// methods below read and replace these fields, so every call acts on whichever document and
    /// page the last create, addPage or setPage call left selected.
    /// </summary>
    public class mainPDFL
    {
        /// <summary>
        /// Static, so the offsets set by initClass apply to every CampoCoordinate in the process,
        /// across all mainPDFL instances. A later initClass call on any instance changes the
        /// positions read by all of them, including fields built earlier.
        /// </summary>
        public static class clsOffset
        {
            /// <summary>
            /// Added to a field's X only when that field's stored X is above zero; already
            /// multiplied by 10 by initClass.
            /// </summary>
            public static long leftOffset;
            public static long topOffset;
        }
        /// <summary>
        /// When true, addText places text with Y - 200 instead of Y + shift - 30, so shift plays no
        /// part for that text. addText1 and drawRectangle never read this flag.
        /// </summary>
        public bool ParticolareAgenzia_=false;
        /// <summary>
        /// Added to every Y in addText before the conversion to page points, in the same units as
        /// Y. The constructor reads it once from NP1B.ini, and it is 0 when that file is missing or
        /// unreadable. Example: Y=1000 with shift=20 places text as if Y were 1020.
        /// </summary>
        public double shift=0;
        /// <summary>
        /// Licenses Aspose.Pdf from the byte array docTemplate.Aspose_Pdf before any document is
        /// built, then loads shift. No document exists yet, so a create method must run before
        /// pages, fonts or text are used.
        /// </summary>
        public mainPDFL()
        {
            Aspose.Pdf.License lic = new License();
            lic.SetLicense(new MemoryStream(docTemplate.Aspose_Pdf));

            shift = file_shift();

        }
        /// <summary>
        /// Like the other cls… groups below, it only bundles CampoCoordinate fields, each created
        /// with an empty value and X and Y at 0. A field whose X and Y both stay 0 is blanked by
        /// addText and so prints nothing.
        /// </summary>
        public class clsEnteMedico
        {
            public clsEnteMedico()
            {

            }
            #region " Proprietà"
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

            private CampoCoordinate m_strDenominazione = new CampoCoordinate();
            private CampoCoordinate m_strComuneSede = new CampoCoordinate();
            private CampoCoordinate m_strIndirizzo = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strCap = new CampoCoordinate();
            private CampoCoordinate m_strTelefono = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Identity-document fields. clsIstanzaAcquirente and clsAutenticaDiFirma each create their
        /// own instances of this group.
        /// </summary>
        public class clsDatiDocumento
        {
            public clsDatiDocumento()
            {

            }
            #region " Proprietà"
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

            private CampoCoordinate m_strNumero = new CampoCoordinate();
            private CampoCoordinate m_strTipoDocumento = new CampoCoordinate();
            private CampoCoordinate m_strDataRilascio = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenza = new CampoCoordinate();
            private CampoCoordinate m_strLuogoRilascio = new CampoCoordinate();
            private CampoCoordinate m_strEnteRilascio = new CampoCoordinate();
            #endregion

        }
        /// <summary>
        /// Driving-licence fields; plain storage with no derived values.
        /// </summary>
        public class clsDatiPatente
        {
            public clsDatiPatente()
            {

            }
            #region " Proprietà"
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

            private CampoCoordinate m_strNumeroPatente = new CampoCoordinate();
            private CampoCoordinate m_strCategoria = new CampoCoordinate();
            private CampoCoordinate m_strDataRilascio = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenza = new CampoCoordinate();
            private CampoCoordinate m_strLuogoRilascio = new CampoCoordinate();
            private CampoCoordinate m_strEnteRilascio = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Birth data. The day, month and year fields are derived from DataNascita every time they
        /// are read, so setting them directly is overwritten whenever DataNascita is not empty.
        /// </summary>
        public class clsDatiNascita
        {
            public clsDatiNascita()
            {

            }
            #region " Proprietà"

            /// <summary>
            /// Reading this parses DataNascita.Valore with Convert.ToDateTime under the current
            /// culture and overwrites the stored value with the day. With an empty DataNascita it
            /// returns whatever was stored before. An unparseable date throws FormatException out
            /// of the getter. Example: under an Italian culture "05/03/1980" gives "5", with no
            /// leading zero.
            /// </summary>
            public CampoCoordinate NascitaGG
            {
                get
                {
                    if (m_strDataNascita.Valore.Length > 0)
                        m_strNascitaGG.Valore = Convert.ToDateTime(m_strDataNascita.Valore).Day.ToString();
                    return m_strNascitaGG;
                }
                set { m_strNascitaGG = value; }
            }
            /// <summary>
            /// Same as NascitaGG but with the month: "05/03/1980" under an Italian culture gives
            /// "3".
            /// </summary>
            public CampoCoordinate NascitaMM
            {
                get
                {
                    if (m_strDataNascita.Valore.Length > 0)
                        m_strNascitaMM.Valore = Convert.ToDateTime(m_strDataNascita.Valore).Month.ToString();
                    return m_strNascitaMM;
                }
                set { m_strNascitaMM = value; }
            }
            /// <summary>
            /// Same as NascitaGG but with the year: "05/03/1980" gives "1980".
            /// </summary>
            public CampoCoordinate NascitaAA
            {
                get
                {
                    if (m_strDataNascita.Valore.Length > 0)
                        m_strNascitaAA.Valore = Convert.ToDateTime(m_strDataNascita.Valore).Year.ToString();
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
            /// <summary>
            /// Source for the three derived fields above. Its value must stay empty or parseable as
            /// a date while they are read.
            /// </summary>
            public CampoCoordinate DataNascita
            {
                get { return m_strDataNascita; }
                set { m_strDataNascita = value; }
            }


            private CampoCoordinate m_strLuogo = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strStato = new CampoCoordinate();
            private CampoCoordinate m_strDataNascita = new CampoCoordinate();
            private CampoCoordinate m_strCittadinanza = new CampoCoordinate();

            private CampoCoordinate m_strNascitaGG = new CampoCoordinate();
            private CampoCoordinate m_strNascitaMM = new CampoCoordinate();
            private CampoCoordinate m_strNascitaAA = new CampoCoordinate();
            #endregion

        }
        /// <summary>
        /// Residence fields; plain storage. clsDatiAnagrafici fills some of them through its long
        /// constructor.
        /// </summary>
        public class clsDatiResidenza
        {
            public clsDatiResidenza()
            {

            }
            #region " Proprietà"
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
            public CampoCoordinate Cap
            {
                get { return m_strCap; }
                set { m_strCap = value; }
            }
            public CampoCoordinate Stato
            {
                get { return m_strStato; }
                set { m_strStato = value; }
            }

            private CampoCoordinate m_strComune = new CampoCoordinate();
            private CampoCoordinate m_strFrazione = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strIndirizzo = new CampoCoordinate();
            private CampoCoordinate m_strCivico = new CampoCoordinate();
            private CampoCoordinate m_strStato = new CampoCoordinate();
            private CampoCoordinate m_strCap = new CampoCoordinate();
            #endregion
        }

        /// <summary>
        /// One entry of the page list given to saveDoc. NumeroPagina is passed unchanged to the
        /// Pages indexer of the chosen document. StampaModello picks myDocWithModel when true and
        /// myDoc when false.
        /// </summary>
        public class OpzioniPagina
        {
            /// <summary>
            /// Leaves NumeroPagina at 0 and StampaModello true, from the field initialisers.
            /// </summary>
            public OpzioniPagina()
            {

            }
            /// <summary>
            /// A call with no arguments binds to the parameterless constructor above rather than
            /// this one; both end with the same defaults.
            /// </summary>
            public OpzioniPagina(int v_intPagina = 0, bool v_blnModello = true)
            {
                m_intPagina = v_intPagina;
                m_blnModello = v_blnModello;
            }
            private int m_intPagina;
            private bool m_blnModello = true;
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
        /// Page count of the template document. myDocWithModel is set only by
        /// createDocument2WithModel, so calling this earlier throws NullReferenceException.
        /// </summary>
        public int NumeroPagineModello()
        {
            return myDocWithModel.Pages.Count;
        }
        /// <summary>
        /// One printable value with its font, size and position. X and Y are stored raw and shifted
        /// by the static clsOffset values only when they are read.
        /// </summary>
        public class CampoCoordinate
        {
            public CampoCoordinate()
            {

            }
            private long m_dblX;
            private long m_dblY;
            private TipoFont m_typFont;
            private AlignType m_typAlign;
            public TipoFont FontType
            {
                set { m_typFont = value; }
                get { return m_typFont; }
            }
            /// <summary>
            /// Maps the enum to the PostScript-style names that GetRepresentableFont and
            /// FontRepository look up. Any value other than CourierNew, including the default
            /// Arial, yields ArialMT.
            /// </summary>
            public string FontName
            {
                get
                {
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
                set { m_typAlign = value; }
                get { return m_typAlign; }
            }
            public string Valore
            {
                set { m_strValore = value; }
                get { return m_strValore; }
            }
            /// <summary>
            /// Point size used by addText and addText1, and also the line step in their wrapping
            /// mode; it starts at 16.
            /// </summary>
            public int FontSize
            {
                set { m_sizeFont = value; }
                get { return m_sizeFont; }
            }
            /// <summary>
            /// A stored value of 0 or less is returned unchanged, so 0 keeps meaning "not placed"
            /// and the X == 0 &amp;&amp; Y == 0 test in addText still works after initClass.
            /// Example: with leftOffset 30, a stored 500 reads as 530, and a stored 0 reads as 0.
            /// </summary>
            public long X
            {
                set { m_dblX = value; }
                get {

                    long v = m_dblX;
                    if (m_dblX > 0) { v = m_dblX + clsOffset.leftOffset; }
                    return v; }
            }
            /// <summary>
            /// Same rule as X, using topOffset. Example: with topOffset 20, a stored 800 reads as
            /// 820.
            /// </summary>
            public long Y
            {
                set { m_dblY = value; }
                get {
                    long v = m_dblY;
                    if (m_dblY > 0) { v = m_dblY + clsOffset.topOffset; }
                    return v; }

            }
            private string m_strValore = "";
            private int m_sizeFont = 16;
        }
        # region " Proprietà"

        /// <summary>
        /// Last error message. Most public methods clear it on entry and set it in their catch
        /// block; addText and addText1 only set it.
        /// </summary>
        private string m_strErrore = "";
        /// <summary>
        /// Path given to the last saveDoc call that reached the save step. It is set before Save
        /// runs, so it keeps that path even if saving then fails.
        /// </summary>
        private string m_SavedPath = "";
        /// <summary>
        /// Offsets as passed to initClass, multiplied by 10; the same values are copied into
        /// clsOffset.
        /// </summary>
        private long m_lngLeftOffset = 0;
        private long m_lngTopOffset = 0;

        public string Errore { get { return m_strErrore; } }
        public long LeftOffset { get { return m_lngLeftOffset; } }
        public long TopOffset { get { return m_lngTopOffset; } }


        #endregion


        #region " Metodi"

        /// <summary>
        /// Multiplies both offsets by 10 and publishes them in clsOffset for every CampoCoordinate.
        /// Example: initClass(3, 2) gives leftOffset 30 and topOffset 20, so a field stored at
        /// X=500, Y=800 is read as 530, 820. Because the offset is applied when a field is read, a
        /// later call also moves fields that were filled before it.
        /// </summary>
        public int initClass(long v_lngLeftOffset = 0, long v_lngTopOffset = 0)
        {
            m_strErrore = "";
            try
            {
                m_lngLeftOffset = v_lngLeftOffset;
                m_lngTopOffset = v_lngTopOffset;
                m_lngLeftOffset = m_lngLeftOffset * 10;
                m_lngTopOffset = m_lngTopOffset * 10;
                clsOffset.leftOffset = m_lngLeftOffset;
                clsOffset.topOffset = m_lngTopOffset;
                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }

        /// <summary>
        /// Only clears Errore and returns 0; the documents, pages and fonts held in fields are left
        /// as they are.
        /// </summary>
        public int destroyClass()
        {
            m_strErrore = "";
            try
            {
                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }

        public double file_shift()
        {
            string exePath;

            double shift = 0;
            string linea = "";

            exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (System.IO.File.Exists(exePath + "\\NP1B.ini") == true)
            {
                using (StreamReader sr = new StreamReader(exePath + "\\NP1B.ini"))
                {
                    linea = sr.ReadLine();
                }
                try
                {
                    // Spaces anywhere in the line are dropped, not only at the ends. Example: " 1
                    // 2,5" under an Italian culture becomes "12,5", which gives 12.5.
                    shift = Convert.ToDouble(linea.Trim().Replace(" ", ""));
                }
                catch
                {
                    shift = 0;
                }
            }
            return shift;
        }

        /// <summary>
        /// Aggiunge il testo alla pagina del modello
        /// </summary>
        public int addText(CampoCoordinate v_objText, bool wordsToWrap = false)
        {
            // Writes to myPdfPage when it is set, otherwise to myPdfPageWithModel. With neither,
            // textBuilder stays null and the first AppendText throws, which the catch turns into a
            // return of 1. Errore is not cleared on entry, so it only describes this call after a
            // 1.
            try
            {
                // Kept as the vertical step between lines in the wrapping branch.
                var myFontSize = v_objText.FontSize;
                Aspose.Pdf.Text.TextBuilder textBuilder = null;
                if (myPdfPage != null)
                {
                    textBuilder = new Aspose.Pdf.Text.TextBuilder(myPdfPage);
                }
                else if (myPdfPageWithModel != null)
                    textBuilder = new Aspose.Pdf.Text.TextBuilder(myPdfPageWithModel);
                // Both coordinates at 0 means the field was never placed. Its Valore is set to
                // empty on the caller's object itself, so the field prints nothing now and stays
                // empty for later calls. X and Y here include the offsets, but a stored 0 is never
                // offset.
                if ((v_objText.X == 0) && (v_objText.Y == 0))
                {
                    v_objText.Valore = "";
                }
                // Each "[br]"-separated piece goes on its own line at the same X, each line lower
                // by FontSize points. Only lowercase "[br]" splits here. setTextWrap writes that
                // form and ends its output with "[br]", so the last piece is an empty string and
                // an empty fragment is appended for it.
                if (wordsToWrap)
                {
                    var split = new string[] { "[br]" };
                    string tmpTextToSplit = "";
                    // Turns Y into a height measured from the bottom of the page: (Y + shift - 30)
                    // is scaled by 72/254 and subtracted from 827.72, so a larger Y goes further
                    // down. shift makes this double arithmetic. Example: Y=1000 and shift=0 give
                    // 827.72 - 970*72/254 = 827.72 - 274.96 = 552.76.
                    double tmpDoubleOfInt = 827.72 - (v_objText.Y + shift - 30) * 72 / 254;
                    if (ParticolareAgenzia_)
                    {
                        // Same conversion with Y - 200 and no shift. Here every term is integral,
                        // so the division truncates: Y=1000 gives 800*72/254 = 226 and a height of
                        // 827.72 - 226 = 601.72.
                        tmpDoubleOfInt = 827.72 - (v_objText.Y - 200) * 72 / 254;
                    }
                    int tmpInt;
                    // Takes the font from FontName, which gives the same names as the FontType
                    // switch in the single-line branch.
                    myFont = GetRepresentableFont(v_objText.FontName);
                    // Valore is split again on every pass and for every index read. A null Valore
                    // throws here and ends in the catch with 1.
                    for (tmpInt = 0; tmpInt < v_objText.Valore.Split(split, StringSplitOptions.None).Length; tmpInt++)
                    {
                        var fragment = new Aspose.Pdf.Text.TextFragment();
                        Aspose.Pdf.Text.TextFragmentState fragmentState = new TextFragmentState(fragment);
                        fragmentState.Font = myFont;
                        // Bold only when the class-wide Stile_ is exactly "S"; the single-line
                        // branch below always uses the regular style.
                        if (Stile_ == "S") { fragmentState.FontStyle = FontStyles.Bold; }
                        else { fragmentState.FontStyle = FontStyles.Regular; }
                        fragmentState.FontSize = v_objText.FontSize;
                        tmpTextToSplit = v_objText.Valore.Split(split, StringSplitOptions.None)[tmpInt];
                        fragment.Text = tmpTextToSplit;
                        // X is a long, so X * 72 / 254 is integer arithmetic and the fraction is
                        // dropped before it becomes a double: X=1000 gives 283, not 283.46. Y is
                        // not truncated here, because its expression is already a double.
                        fragment.Position = new Position(v_objText.X * 72/254 , tmpDoubleOfInt);
                        textBuilder.AppendText(fragment); ;
                        // Example: with FontSize 16 and a start of 552.76, the pieces sit at
                        // 552.76, 536.76, 520.76 and so on.
                        tmpDoubleOfInt = tmpDoubleOfInt - myFontSize;
                    }
                }
                else
                {
                    var fragment = new Aspose.Pdf.Text.TextFragment();
                    Aspose.Pdf.Text.TextFragmentState fragmentState = new TextFragmentState(fragment);
                    // A null value stops here with 1 and leaves no message in Errore.
                    if (v_objText.Valore == null) { return 1; }
                    
                    
                        // Same mapping as CampoCoordinate.FontName: only CourierNew selects
                        // CourierNewPSMT, and every other value selects ArialMT.
                        switch (v_objText.FontType)
                        {
                            case TipoFont.Arial:
                                myFont = GetRepresentableFont("ArialMT");
                                fragmentState.Font = myFont; 
                                break;
                            case TipoFont.CourierNew:
                                myFont = GetRepresentableFont("CourierNewPSMT");
                                fragmentState.Font = myFont; 

                            break;
                            default:
                            myFont = GetRepresentableFont("ArialMT");
                            fragmentState.Font = myFont; 
                            break;
                        }
                        fragmentState.FontStyle = FontStyles.Regular;
                        fragmentState.FontSize = v_objText.FontSize;
                           
                        fragment.Text =  v_objText.Valore;
                        // Same conversion as the wrapping branch. Example: X=1000, Y=1000 and
                        // shift=0 give Position(283, 552.76).
                        fragment.Position = new Position(v_objText.X * 72/254 , 827.72 - (v_objText.Y + shift - 30) * 72 / 254);
                        // Overwrites the position just set. Only the height changes, computed from
                        // Y - 200 in integer arithmetic without shift: Y=1000 gives 827.72 - 226 =
                        // 601.72.
                        if (ParticolareAgenzia_)
                        {
                            fragment.Position = new Position(v_objText.X * 72 / 254, 827.72 - (v_objText.Y - 200) * 72 / 254);
                        }

                        textBuilder.AppendText(fragment);
                    
                    
                }

                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }

        }
        /// <summary>
        /// Aggiunge il testo al documento completo
        /// </summary>
        public int addText1(CampoCoordinate v_objText, bool wordsToWrap = false,
            Aspose.Pdf.Page myPdfPage = null, Aspose.Pdf.Page myPdfPageWithModel = null)
        {
            // Unlike addText, the target pages come from the parameters, which hide the fields
            // with the same names. The current page set by setPage is therefore used only if the
            // caller passes it in, and with both parameters null the call returns 1. shift,
            // ParticolareAgenzia_ and Stile_ play no part here.
            try
            {
                var myFontSize = v_objText.FontSize;
                Aspose.Pdf.Text.TextBuilder textBuilder = null;
                if (myPdfPage != null)
                {
                    textBuilder = new Aspose.Pdf.Text.TextBuilder(myPdfPage);
                }
                else if (myPdfPageWithModel != null)
                    textBuilder = new Aspose.Pdf.Text.TextBuilder(myPdfPageWithModel);
                // Same blanking rule as in addText: an unplaced field is emptied on the caller's
                // object.
                if ((v_objText.X == 0) && (v_objText.Y == 0))
                {
                    v_objText.Valore = "";
                }
                if (wordsToWrap)
                {
                    var split = new string[] { "[br]" };
                    string tmpTextToSplit = "";
                    // Height without shift, in integer arithmetic because Y and 30 are both
                    // integral. Example: Y=1000 gives 827.72 - 69840/254 = 827.72 - 274 = 553.72,
                    // just under one point above where addText puts the same field with shift 0.
                    double tmpDoubleOfInt = 827.72 - (v_objText.Y - 30) * 72 / 254;
                    int tmpInt;
                    myFont = GetRepresentableFont(v_objText.FontName);
                    for (tmpInt = 0; tmpInt < v_objText.Valore.Split(split, StringSplitOptions.None).Length; tmpInt++)
                    {
                        var fragment = new Aspose.Pdf.Text.TextFragment();
                        Aspose.Pdf.Text.TextFragmentState fragmentState = new TextFragmentState(fragment);
                        fragmentState.Font = myFont;
                        fragmentState.FontSize = v_objText.FontSize;
                        tmpTextToSplit = v_objText.Valore.Split(split, StringSplitOptions.None)[tmpInt];
                       
                        fragment.Text = tmpTextToSplit;
                        fragment.Position = new Position(v_objText.X * 72 / 254, tmpDoubleOfInt);
                        textBuilder.AppendText(fragment); ;
                        // Each following piece is lower by the font size in points, as in addText.
                        tmpDoubleOfInt = tmpDoubleOfInt - myFontSize;
                    }
                }
                else
                {
                    var fragment = new Aspose.Pdf.Text.TextFragment();
                    Aspose.Pdf.Text.TextFragmentState fragmentState = new TextFragmentState(fragment);
                    // A null value returns 1 with no message in Errore.
                    if (v_objText.Valore == null) { return 1; }


                    // FontName yields ArialMT for every FontType except CourierNew.
                    myFont = GetRepresentableFont(v_objText.FontName);
                    fragmentState.Font = myFont;
                    fragmentState.FontStyle = FontStyles.Regular;
                    fragmentState.FontSize = v_objText.FontSize;

                    fragment.Text = v_objText.Valore;
                    // Integer arithmetic truncates both coordinates: X=1000, Y=1000 give
                    // Position(283, 553.72).
                    fragment.Position = new Position(v_objText.X * 72 / 254, 827.72 - (v_objText.Y - 30) * 72 / 254);

                    textBuilder.AppendText(fragment);


                }

                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }

        }
        /// <summary>
        /// Creo il nuovo documento formato A4 con il documento di modello
        /// </summary>
        /// <returns>0 se non ci sono errori, 1 in caso di errori</returns>
        public int createDocument2WithModel(string v_strFontName = "Courier New", MemoryStream v_streamDocTemplate = null, int v_intNumPages = 1)
        {
            m_strErrore = "";
            try
            {
                // The font cache must exist before any lookup, because GetRepresentableFont walks
                // myListFont. While the list is being filled it is still empty, so both entries
                // come straight from FontRepository.FindFont.
                myListFont = new List<Aspose.Pdf.Text.Font>();
                myListFont.Add(GetRepresentableFont("Arial"));
                myListFont.Add(GetRepresentableFont("Courier New"));
                // Loads the template into myDocWithModel and leaves myDoc untouched. addPage still
                // needs myDoc from createDocument, and it adds each new page to the template
                // document only if this method has already run.
                myDocWithModel = new Aspose.Pdf.Document(v_streamDocTemplate);
                // Only a default; every addText and addText1 path sets myFont again before using
                // it.
                myFont = GetRepresentableFont("ArialMT");
                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }
        /// <summary>
        /// //Creo il nuovo documento formato A4 senza modello 
        /// </summary>
        /// <param name="v_strFontName">Font d'inserimento</param>
        /// <param name="v_streamDocTemplate">stream del documento di modello</param>
        /// <param name="v_intNumPages">numero di pagine da creare. Non è moltiplicato per il numero di pagine di 
        /// v_streamDocTemplate</param>
        /// <returns>0 se non ci sono problemi, 1 in caso di errori</returns>
        public int createDocument(string v_strFontName = "CourierNew", MemoryStream v_streamDocTemplate = null, int v_intNumPages = 1)
        {
            m_strErrore = "";
            try
            {
                // Same font-cache set-up as createDocument2WithModel, here asking for the name
                // "CourierNew".
                myListFont = new List<Aspose.Pdf.Text.Font>();
                myListFont.Add(GetRepresentableFont("Arial"));
                myListFont.Add(GetRepresentableFont("CourierNew"));
                // Without a template, starts an empty document and adds v_intNumPages pages
                // through addPage, which leaves the last one current. A count of zero or less adds
                // no page, so no page becomes current.
                if (v_streamDocTemplate == null)
                {
                    myDoc = new Aspose.Pdf.Document();
                    for (int tmpInt = 0; tmpInt < v_intNumPages; tmpInt++)
                    {
                        addPage();
                    }
                }
                else
                {
                    myDoc = new Aspose.Pdf.Document(v_streamDocTemplate);
                    // Only a one-page template is repeated: addPage swaps each extra copy in for a
                    // blank page, giving v_intNumPages copies in total. A template with more pages
                    // is kept as loaded and the count is ignored. With a template and a count of
                    // 1, no page is made current here; addText then falls back to
                    // myPdfPageWithModel if it is set.
                    if (myDoc.Pages.Count == 1)
                    {
                        for (int tmpInt = 1; tmpInt < v_intNumPages; tmpInt++)
                        {
                            // Each copy is a separate Document built from the stream, and its
                            // pages are appended by addPage.
                            addPage(595.27, 841.89, new Aspose.Pdf.Document(v_streamDocTemplate));
                        }
                    }
                }
                myFont = GetRepresentableFont("ArialMT");
                return 0;

            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }
        /// <summary>
        /// Per aggiungere una pagina al documento. Se è passato un documento modello, le sue pagine
        /// prendono il posto della pagina aggiunta
        /// </summary>
        public int addPage(double v_width = 595.27, double v_height = 841.89, Aspose.Pdf.Document myNewDocPages = null)
        {
            m_strErrore = "";
            try
            {
                // Appends a page of the given size (A4 by default) and makes it current. When a
                // template document is passed, the new page is replaced by the template's pages,
                // and the last page is made current again.
                Aspose.Pdf.Rectangle poly = new Rectangle(0, 0, v_width, v_height);
                // Inserting at Count + 1 appends, because Aspose.Pdf numbers pages from 1.
                myPdfPage = myDoc.Pages.Insert(myDoc.Pages.Count + 1);
                // Sets the page size in points; the default 595.27 by 841.89 is the A4 size named
                // in the class comments.
                myPdfPage.Rect = poly;
                // When a template document exists, the new page is added to it as well, and the
                // page that Pages.Add returns becomes the template-side current page.
                if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages.Add(myPdfPage);
                // Selects the new last page: setPage hands Count straight to the one-based Pages
                // indexer.
                setPage(myDoc.Pages.Count);
                // The swap happens only when a replacement document is given and myDoc already had
                // a page before this call; on an empty document the blank page stays and the
                // replacement is ignored. Example from createDocument with a one-page template and
                // 3 pages: each call inserts a blank page, deletes it and appends a fresh template
                // copy, so the count goes 1, 2, 3.
                if ((myNewDocPages != null) && myDoc.Pages.Count > 1)
                {
                    // Removes the blank page inserted above, which is the last one.
                    myDoc.Pages.Delete(myDoc.Pages.Count);
                    // Appends every page of the replacement document at the end.
                    myDoc.Pages.Insert(myDoc.Pages.Count+1, myNewDocPages.Pages);
                    // Makes the last appended page current; with a multi-page replacement that is
                    // its final page.
                    setPage(myDoc.Pages.Count);
                }
                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }
        /// <summary>
        /// Imposta la pagina in cui andare a scrivere del documento. 
        /// </summary>
        /// <param name="v_numPage">va da 0 a n-1. </param>
        public int setPage(int v_numPage)
        {
            m_strErrore = "";
            try
            {
                // A positive number goes to Pages[] unchanged, and the same number is applied to
                // myDocWithModel when it exists, so the template needs that page too or the call
                // returns 1. Zero or less is replaced by 1, and then Pages[v_numPage - 1] is read.
                // addPage calls this with Pages.Count to select the page it has just added.
                if (v_numPage <= 0) { v_numPage = 1; myPdfPage = myDoc.Pages[v_numPage - 1];if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages[v_numPage - 1]; }
                else { myPdfPage = myDoc.Pages[v_numPage]; if (myDocWithModel != null) myPdfPageWithModel = myDocWithModel.Pages[v_numPage]; }
                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }
        public Aspose.Pdf.Page SetPage(int v_numPage)
        {
            m_strErrore = "";
            try
            {
                // Like setPage, this passes a positive number straight to Pages[], and it returns
                // the selected page. On error it returns the previously selected page and puts the
                // message in Errore, so the return value alone does not show a failure.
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
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return myPdfPage;
            }
        }
        public int drawRectangle(int v_intWidth, int v_intHeight, int v_intMarginTop, int v_intMarginLeft)
        {
            m_strErrore = "";
            try
            {
                // The editor is bound to all of myDoc and draws on the page number of myPdfPage,
                // so a page must be current. The shape goes into myDoc only, never into the
                // template document.
                PdfContentEditor editor = new PdfContentEditor();
                editor.BindPdf(myDoc);
                // Sizes use float arithmetic, so unlike addText no fraction is lost: a width of
                // 1000 becomes 283.46 points.
                float width = (v_intWidth * 72f) / 254;
                float height = (v_intHeight * 72f) / 254;
                float marginLeft = (v_intMarginLeft * 72f) / 254;
                // The top uses the same form as addText1, without shift: a margin top of 1000
                // gives 827.72 - 970*72/254 = 552.76.
                float marginTop = 827.72f - (v_intMarginTop - 30) * 72f / 254;
                System.Drawing.Rectangle Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
                LineInfo Line = new LineInfo();
                // Four corners as x,y pairs, starting at (marginLeft, marginTop). Adding height
                // raises y, so in PDF coordinates the shape extends upward from the converted top
                // line: a height of 100 reaches 552.76 + 28.35 = 581.11.
                Line.VerticeCoordinate = new float[] { marginLeft, marginTop, marginLeft + width, marginTop, marginLeft + width, marginTop + height, marginLeft, marginTop + height};
                // The zero-size Rect and the empty string fill the annotation-rectangle and
                // contents arguments of CreatePolygon.
                editor.CreatePolygon(Line,myPdfPage.Number, Rect, string.Empty );
                return 0;

            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }
        /// <summary>
        /// Returns a cached font whose FontName compares equal to the request under
        /// string.CompareTo, which is case-sensitive; otherwise it asks FontRepository.FindFont. A
        /// font found that way is not added to the cache. myListFont must exist, so one of the
        /// create methods has to run first.
        /// </summary>
        private Aspose.Pdf.Text.Font GetRepresentableFont(string v_strStringa)
        {
            foreach(Aspose.Pdf.Text.Font myFont in myListFont)
            {
                if (myFont.FontName.CompareTo(v_strStringa) == 0)
                {
                    return myFont;
                }
            }
            return FontRepository.FindFont(v_strStringa);
        }
        /// <param name="v_blnAnteprima">Anteprima mostra economica altrimenti stampa diretta</param>
        /// <param name="v_strFilePath">Percorso del file PDF riempito</param>
        /// <returns>0 se stampa riuscita</returns>
        public int printDirectly(string v_strPrinterName, bool v_blnAnteprima, string v_strFilePath,long v_objLeftOffset=0, long v_objTopOffset=0)
        {
            m_strErrore = "";
            // Waits while another process holds the file open, checking once a second for at most
            // 10 tries, then goes on whether or not the file was freed. IsFileLocked runs outside
            // the try, so any exception it does not catch itself leaves this method instead of
            // becoming a return of 1.
            Int16 tmpInt = 0;
            while (IsFileLocked(v_strFilePath))
            {
                System.Threading.Thread.Sleep(1000);
                tmpInt++;
                if (tmpInt == 10) { break; }
            }
            try
            {
                // Direct printing binds the saved file to PdfViewer and sends it to the named
                // printer with no dialog.
                if (!v_blnAnteprima)
                {
                    PdfViewer Viewer = new PdfViewer();
                    Viewer.BindPdf(v_strFilePath);
                    
                    // Lets the viewer rotate pages to fit the paper and start printing without
                    // asking the user.
                    Viewer.AutoRotate = true;
                    Viewer.PrintPageDialog = false;
                    PrinterSettings myPrinterSettings = new PrinterSettings();
                    System.Drawing.Printing.PageSettings myPageSettings = new System.Drawing.Printing.PageSettings();
                    myPrinterSettings.PrinterName = v_strPrinterName;

                    System.Drawing.Printing.PaperSize paper = new PaperSize();
                    //Standard A4
                    paper.RawKind = 9;
                    // The A4 paper size goes onto the printer's default page settings, which
                    // PrintDocumentWithSettings receives together with the printer name.
                    myPageSettings.PaperSize = paper;
                    myPrinterSettings.DefaultPageSettings.PaperSize = paper;
                    myPageSettings.Margins = new System.Drawing.Printing.Margins((int)v_objLeftOffset, (int)v_objTopOffset, 0, 0);
                    Viewer.PrintDocumentWithSettings(myPrinterSettings);
                    Viewer.Close();
                }
                else
                {
                    // UseShellExecute is what lets a document path, rather than an executable, be
                    // started. Mono on Unix cannot start a document that way, so there the shell's
                    // handler (xdg-open) is started by name with the path, its separators made '/'.
                    ProcessStartInfo pInfo = Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + v_strFilePath.Replace('\\', '/') + "\"") : new ProcessStartInfo(v_strFilePath);
                    pInfo.UseShellExecute = true;
                    Process.Start(pInfo);
                }
                return 0;
            }
            catch (Exception tmpEx)
            {
                // On failure it shows a Windows Forms message box, which waits for the user before
                // the method returns 1.
                System.Windows.Forms.MessageBox.Show(tmpEx.Message, "Stampa file in PrintDirectly");
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }

        ///<summary>
        /// Divido con la funzione Split la stringa con il tag [br]
        /// Itero quindi le righe ottenute e verifico le loro singole lunghezze. 
        /// Se maggiore alla LineLength l'itero ed aggiungo il tag [br]. 
        ///</summary>
        public string setTextWrap(string v_strBody, int LineLength)
        {
            // There is no try here: a null body throws at once, and a LineLength of 0 throws
            // DivideByZeroException on the first piece that reaches the loop. Every exception
            // reaches the caller.
            int tmpInt = v_strBody.Length;
            int cursor = 0;
            string returnbody = "";
            // All four case forms of the tag split the input, but every break in the output is
            // written as lowercase "[br]", the only form addText's wrapping mode recognises.
            var split = new string[] { "[br]", "[BR]", "[Br]", "[bR]" };
            // Only "\r\n" pairs are removed, with nothing in their place, so the words on either
            // side join; a lone "\n" stays in the text.
            v_strBody = v_strBody.Replace("\r\n", String.Empty);
            foreach (var obj in v_strBody.Split(split, StringSplitOptions.None))
            {
                cursor = 0;
                tmpInt = obj.Length;
                // Pieces shorter than LineLength pass through whole. A piece of exactly LineLength
                // characters goes through the loop and comes out as a single line.
                if (tmpInt < LineLength)
                {
                    returnbody = returnbody + obj + "[br]";
                }
                else
                {
                    // Runs while at least LineLength characters remain after the cursor. Example
                    // with LineLength 5 and "abc defgh ij": the window "abc d" is cut at 3, giving
                    // "abc", and the cursor moves to 4; the window "defgh" is taken whole and the
                    // cursor moves to 9; three characters remain, so the tail " ij" is added with
                    // its leading space. Result: "abc[br]defgh[br] ij[br]".
                    while ((tmpInt - cursor) / LineLength >= 1)
                    {
                        // Looks at the next LineLength characters from the cursor; LastIndexOf
                        // gives -1 when there is no space in them.
                        int lastSpace = obj.Substring(cursor, LineLength).LastIndexOf(" ");
                        // Without a space in the window, the window is cut hard at LineLength
                        // characters, and no character is skipped after it.
                        if (lastSpace < 0) { lastSpace = LineLength; }
                        // A window that starts with a space gives lastSpace 0: an empty line is
                        // written and the cursor moves one place.
                        string str = obj.Substring(cursor, lastSpace);
                        returnbody = returnbody + str + "[br]";
                        // When the cut was at a space (lastSpace below LineLength), that space is
                        // skipped as well, so the next line does not start with it.
                        cursor += lastSpace + (lastSpace < LineLength ? 1 : 0);
                    }
                    // Fewer than LineLength characters remain; they form the last line of this
                    // piece, kept even if they start with a space.
                    if (cursor < tmpInt)
                    {
                        returnbody = returnbody + obj.Substring(cursor, tmpInt - cursor) + "[br]";
                    }
                }
            }
            // With a positive LineLength every piece ends with "[br]", so an empty body returns
            // just "[br]".
            return returnbody;
        }
        /// <summary>
        /// Assembles the pages to save from the option list, or takes myDoc whole when the list is
        /// null, creates the target folder if needed and saves as PDF.
        /// </summary>
        public int saveDoc(string v_strPathFilePdf, List<OpzioniPagina> v_lstPageDefinition)
        {
            m_strErrore = "";
            try
            {
                // The new document gets the current time as its creation and modification date.
                Aspose.Pdf.Document newdoc = new Document();
                Aspose.Pdf.DocumentInfo info = new DocumentInfo(newdoc);
                info.CreationDate = DateTime.Now;
                info.ModDate = DateTime.Now;
                if (v_lstPageDefinition != null)
                {
                    int tmpInt = 0;
                    bool blnModello = false;
                    foreach (OpzioniPagina tmpObj in v_lstPageDefinition)
                    {
                        // Each entry adds one page taken from the chosen document by NumeroPagina,
                        // which goes straight to the one-based Pages indexer. Entries may repeat
                        // or reorder pages.
                        if (tmpObj.StampaModello)
                        {
                            newdoc.Pages.Add(myDocWithModel.Pages[tmpObj.NumeroPagina]);
                            blnModello = true;
                        }
                        else
                        {
                            newdoc.Pages.Add(myDoc.Pages[tmpObj.NumeroPagina]);
                            blnModello = false;
                        }
                        tmpInt++;
                    }
                    // Only the last entry decides here: if it took a template page, the assembled
                    // document is set aside and myDoc is saved whole instead. Example: entries (1,
                    // not model), (2, not model) save those two pages; entries (1, not model), (1,
                    // model) save all of myDoc.
                    if (blnModello)
                    {
                        newdoc = myDoc;
                    }
                }
                else newdoc = myDoc;
                // Creates the parent folder when it is missing, so Save can write the file.
                if (!System.IO.Directory.Exists(System.IO.Directory.GetParent(v_strPathFilePdf).FullName))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Directory.GetParent(v_strPathFilePdf).FullName);
                }
                if (v_strPathFilePdf.Length == 0) throw new Exception("Percorso file PDF non valido");
                m_SavedPath = v_strPathFilePdf;
                newdoc.Save(v_strPathFilePdf,SaveFormat.Pdf);
                return 0;
            }
            catch (Exception tmpEx)
            {
                m_strErrore = tmpEx.Message;
                return 1;
            }
        }
        #endregion
        #region " Altre funzioni"
        /// <summary>
        /// Tries to open the file with FileMode.Open, which uses read-write access and no sharing.
        /// An IOException whose HRESULT has 32 (sharing violation) or 33 (lock violation) in its
        /// low 16 bits means another handle holds the file. Any other IOException, including
        /// FileNotFoundException for a missing path, returns false. Other exception types propagate
        /// to the caller.
        /// </summary>
        public bool IsFileLocked(string filePath)
        {
            try
            {
                using (System.IO.File.Open(filePath, System.IO.FileMode.Open)) { }
            }
            catch (System.IO.IOException e)
            {
                // Example: a sharing violation's HRESULT 0x80070020 masked with 0xFFFF leaves
                // 0x20, which is 32.
                var errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(e) & ((1 << 16) - 1);
                return errorCode == 32 || errorCode == 33;
            }
            return false;
        }
        /// <summary>
        /// Page count of myDoc, read live each time; throws NullReferenceException before
        /// createDocument has run.
        /// </summary>
        public long TotalePages
        {
            get { return myDoc.Pages.Count; }
        }
        /// <summary>
        /// Parses obj.ToString() with DateTime.TryParse under the current culture. A failed parse
        /// leaves MinValue, which reads as false, and so does text that parses to exactly MinValue
        /// or MaxValue. A null obj throws NullReferenceException before the try.
        /// </summary>
        public static bool IsDate(object obj)
        {
            string strDate = obj.ToString();
            try
            {
                DateTime dt;
                DateTime.TryParse(strDate, out dt);
                if (dt != DateTime.MinValue && dt != DateTime.MaxValue)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the PDF from the stream, converts it to PDF/A-3A and saves it at m_FileOutNew.
        /// That file is then moved to the same name with a .pdf extension, after deleting any file
        /// already at the new name, and the new path goes back through the ref parameter. Any
        /// exception gives false, and the ref value changes only after every file step has
        /// succeeded.
        /// </summary>
        public bool createPDF_A(MemoryStream v_objInputPDF, ref string m_FileOutNew)
        {
            try
            {
                string newPath = "";
                Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(v_objInputPDF);
                // The conversion log is written to a new MemoryStream that is not kept, so its
                // messages are discarded; ConvertErrorAction.None is the error action passed in.
                pdfDoc.Convert(new MemoryStream(), PdfFormat.PDF_A_3A, ConvertErrorAction.None);
                pdfDoc.Save(m_FileOutNew);
                newPath = System.IO.Path.ChangeExtension(m_FileOutNew, ".pdf");
                // Clears the target name first, because File.Move does not replace an existing
                // file.
                System.IO.File.Delete(newPath);
                System.IO.File.Move(m_FileOutNew, newPath);
                // After the Move the old name no longer exists, and File.Delete does nothing for a
                // file that is not there.
                System.IO.File.Delete(m_FileOutNew);
                m_FileOutNew = newPath;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Phone prefix and number as two separately placed fields.
        /// </summary>
        public class clsDatiTelefono
        {
            public clsDatiTelefono()
            {

            }
            #region " Proprietà"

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

            private CampoCoordinate m_strPrefisso = new CampoCoordinate();
            private CampoCoordinate m_strNumero = new CampoCoordinate();

            #endregion
        }
        #endregion

        
        
        
        /// <summary>
        /// Company data. Titolarita nests a clsTitolarita that is created with each instance, so it
        /// is never null unless it is replaced.
        /// </summary>
        public class clsDatiDitta
        {
            public clsDatiDitta()
            {

            }
            #region " Proprietà"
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
            public clsTitolarita Titolarita = new clsTitolarita();

            private CampoCoordinate m_strDenominazione = new CampoCoordinate();
            private CampoCoordinate m_strDenominazione2 = new CampoCoordinate();
            private CampoCoordinate m_strTipoAzienda = new CampoCoordinate();
            private CampoCoordinate m_strComune = new CampoCoordinate();
            private CampoCoordinate m_strProvincia = new CampoCoordinate();
            private CampoCoordinate m_strIndirizzo = new CampoCoordinate();
            private CampoCoordinate m_strCivico = new CampoCoordinate();
            private CampoCoordinate m_strCap = new CampoCoordinate();
            #endregion
        }
        public class clsDatiNoleggio
        {

            public clsDatiNoleggio()
            {

            }
            #region " Proprietà"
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
            private CampoCoordinate m_strNumeroLicenza = new CampoCoordinate();
            private CampoCoordinate m_strDataRilascio = new CampoCoordinate();
            private CampoCoordinate m_strEnteConcedente = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// The first member has value 0, so a new clsTitolarita reports that member until
        /// TipologiaUMA is set.
        /// </summary>
        public enum TipoUMA
        {
            RilasciataPrimaDel31_03_1979,
            NessunRilascio,
            UMA
        }
        public class clsTitolarita
        {
            public clsTitolarita()
            {

            }
            #region " Proprietà"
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
            private TipoUMA m_strTipoUma;
            public TipoUMA TipologiaUMA
            {
                get { return m_strTipoUma; }
                set { m_strTipoUma = value; }
            }
            /// <summary>
            /// Placement of the mark for TipologiaUMA; the enum holds the choice, and this field
            /// holds where and how it is printed.
            /// </summary>
            public CampoCoordinate CheckUMA
            {
                get { return m_strCheckUma; }
                set { m_strCheckUma = value; }
            }
            private CampoCoordinate m_strNumero = new CampoCoordinate();
            private CampoCoordinate m_strDataTitolarita = new CampoCoordinate();
            private CampoCoordinate m_strCheckUma = new CampoCoordinate();
            #endregion
        }
        
        /// <summary>
        /// Personal data of one party, with birth and residence groups nested inside.
        /// </summary>
        public class clsDatiAnagrafici
        {
            public clsDatiAnagrafici()
            {

            }
            /// <summary>
            /// Copies each string into the Valore of the matching field only. Coordinates, font and
            /// size keep their defaults (X and Y 0, size 16), so these fields print nothing until
            /// positions are set. Stato and Cittadinanza of the birth group, Stato of the residence
            /// group, Numero and QualficaSoggetto get no value here.
            /// </summary>
            public clsDatiAnagrafici(string v_strNome, string v_strCognome, string v_strTipoSocieta,
                string v_strSesso, string v_strCodiceFiscale,
                string v_strLuogoNascita, string v_strProvinciaNascita, string v_strDataNascita,
                string v_strIndirizzoResidenza, string v_strCivicoResidenza, string v_strCapResidenza,
                string v_strComuneResidenza, string v_strFrazioneResidenza, string v_strProvinciaResidenza)
            {
                this.Nome.Valore = v_strNome;
                this.Cognome.Valore = v_strCognome;
                this.TipoSocieta.Valore = v_strTipoSocieta;
                this.Sesso.Valore = v_strSesso;
                this.CodiceFiscale.Valore = v_strCodiceFiscale;
                this.DatiNascita.Luogo.Valore = v_strLuogoNascita;
                this.DatiNascita.Provincia.Valore = v_strProvinciaNascita;
                this.DatiNascita.DataNascita.Valore = v_strDataNascita;
                this.DatiResidenza.Indirizzo.Valore = v_strIndirizzoResidenza;
                this.DatiResidenza.Comune.Valore = v_strComuneResidenza;
                this.DatiResidenza.Civico.Valore = v_strCivicoResidenza;
                this.DatiResidenza.Provincia.Valore = v_strProvinciaResidenza;
                this.DatiResidenza.Cap.Valore = v_strCapResidenza;
                this.DatiResidenza.Frazione.Valore = v_strFrazioneResidenza;
            }
            #region " Proprietà"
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
            /// <summary>
            /// Both nested groups are created with the instance, so they are never null unless
            /// replaced.
            /// </summary>
            public clsDatiNascita DatiNascita = new clsDatiNascita();
            public clsDatiResidenza DatiResidenza = new clsDatiResidenza();

            private CampoCoordinate m_strNome = new CampoCoordinate();
            private CampoCoordinate m_strCognome = new CampoCoordinate();
            private CampoCoordinate m_strSesso = new CampoCoordinate();
            private CampoCoordinate m_strCodiceFiscale = new CampoCoordinate();
            private CampoCoordinate m_strTipoSocieta = new CampoCoordinate();
            private CampoCoordinate m_strQualfica = new CampoCoordinate();
            private CampoCoordinate m_strNumero = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// No is 0, so every flag in the form classes reads as No until it is set. S is Si.
        /// </summary>
        public enum ConfermaCheck
        {
            Si=1,
            /// <summary>
            /// S is an alias with the same value 1, so comparing with Si or with S gives the same
            /// result; Enum.ToString on the value 1 may return either name.
            /// </summary>
            S=Si,
            No=0
        }
        public enum FontStile
        {
            Bold,
            Regular
        }
        
        
        /// <summary>
        /// Vehicle data. Some properties use backing fields with other names, for example
        /// Alimentazione uses m_strCombustibile and Tipo uses m_strTipoMotore, while
        /// DataPrimaImmatricolazione and AnnoPrimaImmatricolazione are separate fields.
        /// </summary>
        public class clsDatiVeicolo
        {
            public clsDatiVeicolo()
            {

            }
            #region " Proprietà"
            public CampoCoordinate Alimentazione
            {
                get { return m_strCombustibile; }
                set { m_strCombustibile = value; }
            }
            public CampoCoordinate Cilindrata
            {
                get { return m_strCilindrata; }
                set { m_strCilindrata = value; }
            }
            public CampoCoordinate Portata
            {
                get { return m_strPortata; }
                set { m_strPortata = value; }
            }
            public CampoCoordinate Allestimento
            {
                get { return m_strAllestimento; }
                set { m_strAllestimento = value; }
            }

            
            public CampoCoordinate Destinazione
            {
                get { return m_strDestinazione; }
                set { m_strDestinazione = value; }
            }
            public CampoCoordinate Carrozzeria
            {
                get { return m_strCarrozzeria; }
                set { m_strCarrozzeria = value; }
            }
            public CampoCoordinate Classe
            {
                get { return m_strClasse; }
                set { m_strClasse = value; }
            }
            public CampoCoordinate DataPrimaImmatricolazione
            {
                get { return m_strDataPrimaImmatricolazione; }
                set { m_strDataPrimaImmatricolazione = value; }
            }
            public CampoCoordinate CodiceClasse
            {
                get { return m_strCodiceClasse; }
                set { m_strCodiceClasse = value; }
            }
            public CampoCoordinate NazionalitaFabbricazione
            {
                get { return m_strNazionalitaFabbricazione; }
                set { m_strNazionalitaFabbricazione = value; }
            }
            public CampoCoordinate CodiceDestinazione
            {
                get { return m_strCodiceDestinazione; }
                set { m_strCodiceDestinazione = value; }
            }
            public CampoCoordinate Tipo
            {
                get { return m_strTipoMotore; }
                set { m_strTipoMotore = value; }
            }
            public CampoCoordinate Uso
            {
                get { return m_strUso; }
                set { m_strUso = value; }
            }
            public CampoCoordinate AnnoPrimaImmatricolazione
            {
                get { return m_strPrimaImmatricolazione; }
                set { m_strPrimaImmatricolazione = value; }
            }
            public CampoCoordinate MarcaOperativaPrecedente
            {
                get { return m_strMarcaOperativaPrecedente; }
                set { m_strMarcaOperativaPrecedente = value; }
            }
            public CampoCoordinate RapportoPotenzaTara
            {
                get { return m_strRapportoPotenzaTara; }
                set { m_strRapportoPotenzaTara = value; }
            }
            public CampoCoordinate VelocitaMassima
            {
                get { return m_strVelocitaMassima; }
                set { m_strVelocitaMassima = value; }
            }
            public CampoCoordinate MassaPotenzialeComplessiva
            {
                get { return m_strMassaPotenzialeComplessiva; }
                set { m_strMassaPotenzialeComplessiva = value; }
            }
            public CampoCoordinate PortataPotenziale
            {
                get { return m_strPortataPotenziale; }
                set { m_strPortataPotenziale = value; }
            }
            public CampoCoordinate Interasse1
            {
                get { return m_strInterasse1; }
                set { m_strInterasse1 = value; }
            }
            public CampoCoordinate Interasse2
            {
                get { return m_strInterasse2; }
                set { m_strInterasse2 = value; }
            }
            public CampoCoordinate Interasse3
            {
                get { return m_strInterasse3; }
                set { m_strInterasse3 = value; }
            }
            public CampoCoordinate Interasse4
            {
                get { return m_strInterasse4; }
                set { m_strInterasse4 = value; }
            }
            public CampoCoordinate NumeroAssi
            {
                get { return m_strNumeroAssi; }
                set { m_strNumeroAssi = value; }
            }
            public CampoCoordinate AvanzamentoRalla
            {
                get { return m_strAvanzamentoRalla; }
                set { m_strAvanzamentoRalla = value; }
            }
            public CampoCoordinate RapportoPonte
            {
                get { return m_strRapportoPonte; }
                set { m_strRapportoPonte = value; }
            }
            public CampoCoordinate MassaRimorchiabile
            {
                get { return m_strMassaRimorchiabile; }
                set { m_strMassaRimorchiabile = value; }
            }
            public CampoCoordinate MassaComplessiva
            {
                get { return m_strMassaComplessiva; }
                set { m_strMassaComplessiva = value; }
            }
            public CampoCoordinate Tara
            {
                get { return m_strTara; }
                set { m_strTara = value; }
            }
            public CampoCoordinate SbalzoPosteriore
            {
                get { return m_strSbalzoPosteriore; }
                set { m_strSbalzoPosteriore = value; }
            }
            public CampoCoordinate Larghezza
            {
                get { return m_strLarghezza; }
                set { m_strLarghezza = value; }
            }
            public CampoCoordinate Lunghezza
            {
                get { return m_strLunghezza; }
                set { m_strLunghezza = value; }
            }

            public CampoCoordinate NumeroPostiTotali
            {
                get { return m_strNumeroPostiTotali; }
                set { m_strNumeroPostiTotali = value; }
            }
            public CampoCoordinate NumeroPostiAnteriori
            {
                get { return m_strNumeroPostiAnteriori; }
                set { m_strNumeroPostiAnteriori = value; }
            }
            public CampoCoordinate CodiceCarrozzeria
            {
                get { return m_strCodiceCarrozzeria; }
                set { m_strCodiceCarrozzeria = value; }
            }
            public CampoCoordinate CodicePres
            {
                get { return m_strCodicePres; }
                set { m_strCodicePres = value; }
            }
            public CampoCoordinate Potenza
            {
                get { return m_strPotenza; }
                set { m_strPotenza = value; }
            }
            public CampoCoordinate PotenzaFiscale
            {
                get { return m_strPotenzaFiscale; }
                set { m_strPotenzaFiscale = value; }
            }
            public CampoCoordinate TargaPrecedente
            {
                get { return m_strTargaPrecedente; }
                set { m_strTargaPrecedente = value; }
            }
            public CampoCoordinate NazionePrecedente
            {
                get { return m_strNazionePrecedente; }
                set { m_strNazionePrecedente = value; }
            }
            public CampoCoordinate CognomeProprietarioPrecedente
            {
                get { return m_strCognomePrecedente; }
                set { m_strCognomePrecedente = value; }
            }
            public CampoCoordinate Classificazione
            {
                get { return m_strClassificazione; }
                set { m_strClassificazione = value; }
            }
            public CampoCoordinate CategoriaMacchinaAgricola
            {
                get { return m_strCategoriaMacchinaAgricola; }
                set { m_strCategoriaMacchinaAgricola = value; }
            }
            public CampoCoordinate NumeroComproprietari
            {
                get { return m_strNumeroCompr; }
                set { m_strNumeroCompr = value; }
            }
            public CampoCoordinate TipoVeicolo
            {
                get { return m_strTipoVeicolo; }
                set { m_strTipoVeicolo = value; }
            }
            public CampoCoordinate DataInizioCircolazione
            {
                get { return m_strDataInizioCircolazione; }
                set { m_strDataInizioCircolazione = value; }
            }
            public CampoCoordinate FabbricaTipo
            {
                get { return m_strFabbricaTipo; }
                set { m_strFabbricaTipo = value; }
            }
            public CampoCoordinate IntegrazioneFabbricaTipo
            {
                get { return m_strIntegrazioneFabbricaTipo; }
                set { m_strIntegrazioneFabbricaTipo = value; }
            }
            public CampoCoordinate Circolante
            {
                get { return m_strCircolante; }
                set { m_strCircolante = value; }
            }
            public CampoCoordinate NumeroTelaio
            {
                get { return m_strNumeroTelaio; }
                set { m_strNumeroTelaio = value; }
            }
            public CampoCoordinate Omologazione
            {
                get { return m_strOmologazione; }
                set { m_strOmologazione = value; }
            }
            public CampoCoordinate CodiceCIC
            {
                get { return m_strCodiceCIC; }
                set { m_strCodiceCIC = value; }
            }
            public CampoCoordinate CodiceUso
            {
                get { return m_strCodiceUso; }
                set { m_strCodiceUso = value; }
            }
            public CampoCoordinate CodiceAntifalsificazione
            {
                get { return m_strCodiceAntifalsificazione; }
                set { m_strCodiceAntifalsificazione = value; }
            }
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
            private CampoCoordinate m_strClassificazione = new CampoCoordinate();
            private CampoCoordinate m_strCategoriaMacchinaAgricola = new CampoCoordinate();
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
            #endregion
        }
        
        /// <summary>
        /// Pairs ConfermaCheck flags with CampoCoordinate check fields: each flag holds the choice,
        /// which is No until set, and the matching Check field holds where and how its mark is
        /// printed. Nothing in this class links a flag to its field.
        /// </summary>
        public class clsIstanzaAcquirente
        {
            #region " Proprietà"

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
            /// The seller-side flags use the backing fields with the suffix 2; the flags without
            /// "Venditore" use the plain fields.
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
            /// <summary>
            /// The seller's personal data and both identity documents are created with the
            /// instance.
            /// </summary>
            public clsDatiAnagrafici DatiVenditore = new clsDatiAnagrafici();
            public clsDatiDocumento DocumentoAcquirente = new clsDatiDocumento();
            public clsDatiDocumento DocumentoVenditore = new clsDatiDocumento();

            private CampoCoordinate m_strTestoIstanza = new CampoCoordinate();
            private CampoCoordinate m_strUfficioProvinciale = new CampoCoordinate();
            private CampoCoordinate m_strLuogoDataAcquirente = new CampoCoordinate();
            private CampoCoordinate m_strLuogoDataVenditore = new CampoCoordinate();
            private ConfermaCheck m_enuLegaleRappresentante;
            private ConfermaCheck m_enuLegaleRappresentante2;
            private ConfermaCheck m_enuProcuratoreMandatario;
            private ConfermaCheck m_enuProcuratoreMandatario2;
            private ConfermaCheck m_enuLocatarioDitta;
            private ConfermaCheck m_enuAttoIVA;
            private ConfermaCheck m_enuAttoNonIVA;
            private CampoCoordinate m_strCheckRappresentanteLegale = new CampoCoordinate();
            private CampoCoordinate m_strCheckProcuratore = new CampoCoordinate();
            private CampoCoordinate m_strCheckLocatarioDitta = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoNonIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckVenditoreRappresentante = new CampoCoordinate();
            private CampoCoordinate m_strCheckVenditoreProcuratore = new CampoCoordinate();
            private CampoCoordinate m_strPrezzoVeicolo = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Signature-authentication data, with the seller's document and personal data nested and
        /// created with the instance.
        /// </summary>
        public class clsAutenticaDiFirma
        {
            #region " Proprietà"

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
            public clsDatiDocumento DocumentoVenditore = new clsDatiDocumento();
            public clsDatiAnagrafici DatiVenditore = new clsDatiAnagrafici();
            private CampoCoordinate m_strNome = new CampoCoordinate();
            private CampoCoordinate m_strCognome = new CampoCoordinate();
            private CampoCoordinate m_strNumeroRepertorio = new CampoCoordinate();
            private CampoCoordinate m_strQualifica = new CampoCoordinate();
            private CampoCoordinate m_strVenditore = new CampoCoordinate();
            private CampoCoordinate m_strLuogoData = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// StileFont is a CampoCoordinate like the other fields. addText takes its bold choice from
        /// the class-wide Stile_ string, not from this field.
        /// </summary>
        public class clsDichiarazioneVendita
        {
            #region " Proprietà"

            public CampoCoordinate StileFont
            {
                get { return m_StileFont; }
                set { m_StileFont = value; }
            }
            public CampoCoordinate PrezzoVeicolo
            {
                get { return m_strPrezzoVeicolo; }
                set { m_strPrezzoVeicolo = value; }
            }
            public CampoCoordinate TestoVendita
            {
                get { return m_strTestoVendita; }
                set { m_strTestoVendita = value; }
            }
            public CampoCoordinate OmologazioneDicVend
            {
                get { return m_strOmologazioneDicVend; }
                set { m_strOmologazioneDicVend = value; }
            }
            public CampoCoordinate DataDichiarazioneVendita
            {
                get { return m_strDataDichiarazione; }
                set { m_strDataDichiarazione = value; }
            }
            public clsAutenticaDiFirma AutenticaFirma = new clsAutenticaDiFirma();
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

            private CampoCoordinate m_StileFont = new CampoCoordinate();
            private CampoCoordinate m_strPrezzoVeicolo = new CampoCoordinate();
            private CampoCoordinate m_strTestoVendita = new CampoCoordinate();
            private CampoCoordinate m_strDataDichiarazione = new CampoCoordinate();
            private CampoCoordinate m_strOmologazioneDicVend = new CampoCoordinate();
            private ConfermaCheck m_enuAttoIVA;
            private ConfermaCheck m_enuAttoNonIVA;
            private CampoCoordinate m_strCheckAttoIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoNonIVA = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Two flag-and-mark pairs plus a free-text reason; both flags start as No.
        /// </summary>
        public class clsCessazioneCircolazione
        {
            private ConfermaCheck m_chkAllegaCdc;
           
            private ConfermaCheck m_chkAllegaTarghe;

            #region " Proprietà"
            public CampoCoordinate Causale
            {
                get
                {
                    return m_strCausale;
                }
                set
                {
                    m_strCausale = value;
                }
            }
            public ConfermaCheck isAllegaCDC
            {
                get
                {
                    return m_chkAllegaCdc;
                }
                set
                {
                    m_chkAllegaCdc = value;
                }
            }
            public ConfermaCheck isAllegaTarghe
            {
                get
                {
                    return m_chkAllegaTarghe;
                }
                set
                {
                    m_chkAllegaTarghe = value;
                }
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

            private CampoCoordinate m_strCausale = new CampoCoordinate();
            private CampoCoordinate m_strCheckAllegaCdc = new CampoCoordinate();
            private CampoCoordinate m_strCheckAllegaTarghe = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Amounts in words and in figures are separate fields. Nothing here converts between them;
        /// CifreLettere is used only by clsPresentazione.TotaleInLettere.
        /// </summary>
        public class clsIpoteca
        {
            #region " Proprietà"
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
            private CampoCoordinate m_strCausale = new CampoCoordinate();
            private CampoCoordinate m_strImportoLettere = new CampoCoordinate();
            private CampoCoordinate m_strImportoCifre = new CampoCoordinate();
            private CampoCoordinate m_strNumeroEffetti = new CampoCoordinate();
            private CampoCoordinate m_strImportoEffetti = new CampoCoordinate();
            private CampoCoordinate m_strAmmontareCapitale = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenzaCredito = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Paperwork section. Each isX flag has a matching CheckX placement field, and the five
        /// nested groups are created with the instance.
        /// </summary>
        public class clsDocumentazione
        {
            #region " Proprietà"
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
                get
                {
                    return m_enuTitoloCumulativoInAtti;
                }
                set
                {
                    m_enuTitoloCumulativoInAtti = value;
                }
            }
            public CampoCoordinate CheckTitoloCumulativo
            {
                get { return m_strCheckTitolocumulativo; }
                set { m_strCheckTitolocumulativo = value; }
            }
            public CampoCoordinate CheckTitoloCumulativoInAtti
            {
                get
                {
                    return m_strCheckTitolocumulativoInAtti;
                }
                set
                {
                    m_strCheckTitolocumulativoInAtti = value;
                }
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
            public clsCartaDiCircolazione CartaCircolazione = new clsCartaDiCircolazione();
            public clsAtto Atto = new clsAtto();
            public clsCessazioneCircolazione CessazioneCircolazione = new clsCessazioneCircolazione();
            public clsIpoteca Ipoteca = new clsIpoteca();
            public clsFurtoVincoli FurtoVincoli = new clsFurtoVincoli();
            
            private ConfermaCheck m_enuLeasing;
            private ConfermaCheck m_enuPattoRiservatoDominio;
            private ConfermaCheck m_enuTitoloCumulativo;
            private ConfermaCheck m_enuTitoloCumulativoInAtti;
            private ConfermaCheck m_enuExArticolo2688;
            private ConfermaCheck m_enuAttoInterpellanza;
            private ConfermaCheck m_enuRipristinoContinuita;
            private ConfermaCheck m_enuRavvedimentoOperoso;
            private ConfermaCheck m_enuSoggettoIva;

            private CampoCoordinate m_strAltriDati= new CampoCoordinate();
            private CampoCoordinate m_strCheckLeasing= new CampoCoordinate();
            private CampoCoordinate m_strImportoConcorrenza= new CampoCoordinate();
            private CampoCoordinate m_strCheckPattoRiservatoDominio= new CampoCoordinate();
            private CampoCoordinate m_strCheckTitolocumulativo= new CampoCoordinate();
            private CampoCoordinate m_strCheckTitolocumulativoInAtti= new CampoCoordinate();
            private CampoCoordinate m_strCheckExArticolo2688= new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoInterpellanza= new CampoCoordinate();
            private CampoCoordinate m_strCheckRipristinoContinuita= new CampoCoordinate();
            private CampoCoordinate m_strCheckAttoSoggettoIVA = new CampoCoordinate();
            private CampoCoordinate m_strCheckRavvedimentoOperoso = new CampoCoordinate();
            private CampoCoordinate m_strDataScadenzaLeasing = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Amount and date as two plain fields.
        /// </summary>
        public class clsFurtoVincoli
        {
            #region " Proprietà"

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

            private CampoCoordinate m_strImporto = new CampoCoordinate();
            private CampoCoordinate m_strData = new CampoCoordinate();
            #endregion
        }
        public class clsAtto //Rappresenta l'atto di vendita
        {
            #region " Proprietà"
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
            /// <summary>
            /// Placement only; the matching flag is isAttoSoggettoIVA in clsDocumentazione.
            /// </summary>
            public CampoCoordinate CheckSoggettoIva
            {
                get { return m_strCheckSoggettoIva; }
                set { m_strCheckSoggettoIva = value; }
            }
            private CampoCoordinate m_strData = new CampoCoordinate();
            private CampoCoordinate m_strForma = new CampoCoordinate();
            private CampoCoordinate m_strCheckSoggettoIva = new CampoCoordinate();
            private CampoCoordinate m_strPrezzo = new CampoCoordinate();
            #endregion
        }
        
        public class clsCartaDiCircolazione //Rappresenta la pagina della carta di circolazione
        {
            #region " Proprietà"

            /// <summary>
            /// All six members of this group are dates held as text in Valore; none is parsed here.
            /// </summary>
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
            
            private CampoCoordinate m_strDataImmatricolazione = new CampoCoordinate();
            private CampoCoordinate m_strDataEffettivoRilascio = new CampoCoordinate();
            private CampoCoordinate m_strDataConformita = new CampoCoordinate();
            private CampoCoordinate m_strDataCartaCircolazioneEstera = new CampoCoordinate();
            private CampoCoordinate m_strDataAggiornamento = new CampoCoordinate();
            private CampoCoordinate m_strDataNuovoRilascio = new CampoCoordinate();
            #endregion
        }
        /// <summary>
        /// Two independent sets of amounts, both created with the instance.
        /// </summary>
        public class clsImportiPratica
        {
            #region " Proprietà"
            public clsPresentazione PrimaPresentazione = new clsPresentazione();
            public clsPresentazione SecondaPresentazione = new clsPresentazione();
            #endregion
        }
        /// <summary>
        /// Amounts are text and nothing here adds them up, so Totale must be set by the caller;
        /// TotaleInLettere follows it.
        /// </summary>
        public class clsPresentazione
        {
            #region " Proprietà"

            public CampoCoordinate IPT
            {
                get { return m_IPT;}
                set { m_IPT= value; }
            }
            public CampoCoordinate SanzioniIPT
            {
                get { return m_SanzioniIPT; }
                set { m_SanzioniIPT = value; }
            }
            public CampoCoordinate Interessi
            {
                get { return m_Interessi;}
                set { m_Interessi = value; }
            }
            public CampoCoordinate Emolumenti
            {
                get { return m_Emolumenti; }
                set { m_Emolumenti= value; }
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
            /// <summary>
            /// Each read converts Totale.Valore with Convert.ToDecimal under the current culture
            /// and stores the words from CifreLettere. An empty total returns the last stored
            /// value, and text that is not a number throws FormatException from the getter.
            /// Example: Totale "1234,56" under an Italian culture gives
            /// "milleduecentotrentaquattro/56".
            /// </summary>
            public CampoCoordinate TotaleInLettere
            {
                get
                {
                    CifreLettere converter = new CifreLettere();
                    if (m_Totale.Valore.Length > 0)
                        m_strTotaleLettere.Valore = converter.CalcolaLettere(Convert.ToDecimal(m_Totale.Valore.ToString())).ToString();
                    return m_strTotaleLettere;
                }
                set { m_strTotaleLettere = value; }
            }
            private CampoCoordinate m_IPT = new CampoCoordinate();
            private CampoCoordinate m_SanzioniIPT = new CampoCoordinate();
            private CampoCoordinate m_Interessi = new CampoCoordinate();
            private CampoCoordinate m_Emolumenti = new CampoCoordinate();
            private CampoCoordinate m_ImpostaDiBollo = new CampoCoordinate();
            private CampoCoordinate m_Totale = new CampoCoordinate();
            private CampoCoordinate m_strTotaleLettere = new CampoCoordinate();

            #endregion
        }
        public class CifreLettere //Serve a convertire il numero in lettere per tutto quello che serve
        {
            public CifreLettere()
            { }

            /// <summary>
            /// Words for 0 to 19, with 0 as empty text so that zero digits add nothing; outside
            /// that range it returns empty text.
            /// </summary>
            private string Unita(int k)
            {
                string[] unita = { "", "uno", "due", "tre", "quattro", "cinque", "sei", "sette", "otto", "nove", "dieci", "undici", "dodici", "tredici", "quattordici", "quindici", "sedici", "diciassette", "diciotto", "diciannove" };
                if (k < 0 || k > unita.Length - 1)
                {
                    return "";
                }
                else
                {
                    return unita[k];
                }
            }

            /// <summary>
            /// CalcolaLettere calls this only with tens digits 2 to 9, because values below 20 go
            /// to Unita.
            /// </summary>
            private string Decine(int k)
            {
                string[] decine = { "", "dieci", "venti", "trenta", "quaranta", "cinquanta", "sessanta", "settanta", "ottanta", "novanta" };
                if (k < 0 || k > decine.Length - 1)
                { return ""; }
                else
                { return decine[k]; }


            }

            /// <summary>
            /// A group equal to exactly 1 at position k uses index k, and any other non-zero group
            /// uses k + 4. Examples: 1000 gives "mille", 2000 gives "due" + "mila", 1000000 gives
            /// "unmilione".
            /// </summary>
            private string Migliaia(int k)
            {
                string[] migliaia = { "", "mille", "unmilione", "unmiliardo", "millemiliardi", "mila", "milioni", "miliardi", "milamiliardi", "milamiliardi", "migliaiadimiliardi" };
                if (k < 0 || k > migliaia.Length - 1)
                { return ""; }
                else
                { return migliaia[k]; }

            }

            /// <summary>
            /// Converte un numero in lettere nel formato 214124,21
            /// </summary>
            public string CalcolaLettere(decimal importo)
            {
                string s = "";
                // Formats to exactly two decimals and then slices by length: the last two
                // characters become "/dd", and the last three (separator plus decimals) are cut
                // from the integer part, so the current culture's separator character does not
                // matter. Example: 1234.56 gives "/56" and "1234".
                string strImportoInSingolaStringa = importo.ToString("0.00");
                string numericaDecimali = "/" + strImportoInSingolaStringa.Substring(strImportoInSingolaStringa.Length - 2);
                strImportoInSingolaStringa = strImportoInSingolaStringa.Substring(0, strImportoInSingolaStringa.Length - 3);
                if (strImportoInSingolaStringa.StartsWith("-"))
                    strImportoInSingolaStringa = strImportoInSingolaStringa.Substring(1);
                // Zero returns early. An amount that formats as zero but is not zero, such as
                // 0.004, passes this test, every group is empty, and the result is just "/00".
                if (importo == 0) return "zero/00";

                int k = -1;
                // Left-pads with zeros to a multiple of three digits so that the loop can take
                // groups of three from the right: "1234" becomes "001234".
                int mod = strImportoInSingolaStringa.Length % 3;
                if (mod != 0)
                    strImportoInSingolaStringa = strImportoInSingolaStringa.PadLeft(strImportoInSingolaStringa.Length + 3 - mod, '0');
                // k counts groups from the right: 0 for units, 1 for thousands, 2 for millions and
                // so on. Each group's words are put in front of what has been built so far.
                while (strImportoInSingolaStringa != "")
                {
                    k += 1;
                    string testoAggiuntivo = "";
                    string stringaContenenteLeTreCifreCorrenti = strImportoInSingolaStringa.Substring(strImportoInSingolaStringa.Length - 3);
                    string w = "";
                    strImportoInSingolaStringa = strImportoInSingolaStringa.Substring(0, strImportoInSingolaStringa.Length - 3);
                    int intTreCifreCorrenti = int.Parse(stringaContenenteLeTreCifreCorrenti);
                    int stringaContenenteLeDueCifreCentro = intTreCifreCorrenti % 100;
                    // Hundreds: "cento" alone for 1, otherwise the unit word in front, so 2 gives
                    // "duecento".
                    int centinaia = (intTreCifreCorrenti - stringaContenenteLeDueCifreCentro) / 100;
                    if (centinaia != 0)
                    {
                        testoAggiuntivo = "cento";
                        if (centinaia > 1)
                        {
                            testoAggiuntivo = Unita(centinaia) + testoAggiuntivo;
                        }
                    }
                    if (stringaContenenteLeDueCifreCentro < 20)
                        testoAggiuntivo += Unita(stringaContenenteLeDueCifreCentro);
                    else
                    {
                        int c = stringaContenenteLeDueCifreCentro % 10;
                        int d = (stringaContenenteLeDueCifreCentro - c) / 10;
                        testoAggiuntivo += Decine(d);
                        w = Unita(c);
                        // Elision before "uno" and "otto": the tens word loses its last vowel, so
                        // 21 becomes "ventuno" and 38 "trentotto".
                        if (w.StartsWith("u") || w.StartsWith("o"))
                        {
                            if (d != 0)
                                testoAggiuntivo = testoAggiuntivo.Substring(0, testoAggiuntivo.Length - 1);
                        }

                        testoAggiuntivo += w;
                    }

                    w = Migliaia(k);
                    // For k above 0 and a non-empty group: a group of exactly one takes the
                    // singular word alone (1000 gives "mille"), and others take the plural at k +
                    // 4 (3000 gives "tremila"). A group ending in "uno" drops its final "o" before
                    // the suffix, so 21000 becomes "ventunmila". An all-zero group adds nothing.
                    if (k > 0 && testoAggiuntivo != "")
                    {
                        mod = k;
                        if (testoAggiuntivo != "uno")
                        {
                            mod = mod + 4;
                            w = Migliaia(mod);
                        }
                        else testoAggiuntivo = "";
                        if (testoAggiuntivo.EndsWith("uno"))
                            testoAggiuntivo = testoAggiuntivo.Substring(0, testoAggiuntivo.Length - 1);
                        testoAggiuntivo += w;
                    }
                    s = testoAggiuntivo + s;
                }
                // The minus sign was removed from the digits above and is put back here as a
                // prefix: -5 gives "menocinque/00".
                if (importo < 0)
                    s = "meno" + s;
                // Example: 1234.56 becomes "duecentotrentaquattro" for the first group and "mille"
                // for the second, giving "milleduecentotrentaquattro/56".
                return s + numericaDecimali;
            }
        }
        # region " Proprietà Private di classe"

        /// <summary>
        /// The working document that addPage, setPage, drawRectangle and saveDoc act on; null until
        /// createDocument runs.
        /// </summary>
        private Aspose.Pdf.Document myDoc;
        /// <summary>
        /// Template document loaded by createDocument2WithModel. addPage and setPage keep its
        /// current page in step with myDoc's when it is set.
        /// </summary>
        private Aspose.Pdf.Document myDocWithModel;
        /// <summary>
        /// Current page of myDoc; addText writes here first when it is set.
        /// </summary>
        private Aspose.Pdf.Page myPdfPage;
        /// <summary>
        /// Current template page; addText writes here only when myPdfPage is null.
        /// </summary>
        private Aspose.Pdf.Page myPdfPageWithModel;
        /// <summary>
        /// Font cache searched by GetRepresentableFont; rebuilt by each create method.
        /// </summary>
        private List<Aspose.Pdf.Text.Font> myListFont;
        /// <summary>
        /// Last font chosen by an addText or addText1 call.
        /// </summary>
        private Aspose.Pdf.Text.Font myFont;
        /// <summary>
        /// "S" makes addText's wrapping branch use bold; any other value, including the empty
        /// default, gives the regular style.
        /// </summary>
        public string Stile_="";
        #endregion
        /// <summary>
        /// Only CourierNew selects a font other than Arial, both in FontName and in addText's
        /// switch.
        /// </summary>
        public enum TipoFont
        {
            Arial,
            CourierNew,
        }
        public enum AlignType
        {
            Left,
            Center,
            Right
        }



    }
}
