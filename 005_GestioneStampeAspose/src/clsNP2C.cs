/*
 * Fills the NP2C PDF form template from docTemplate with the vehicle, party, documentation,
 * request and payment data held in this object, then prints the result. Callers set data through
 * the public properties. Each getter fills any X or Y still at 0 with a fixed layout value and
 * forces font settings, so reading a property can change it. printDocument binds a template for
 * each page entry, fills every form field by name from those properties, and keeps the chosen
 * pages. It passes them to mainPDFL.createPDF_A and then printDirectly, and returns 1 on failure
 * with the message in Errore.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GestioneStampeAspose;
using Aspose.Pdf;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Holds one instance of every data block written onto the form, plus a mainPDFL helper that
    /// does the file creation and printing. The intended order is: construct, assign or edit
    /// properties, call printDocument, then read Errore if the result signals failure. State stays
    /// on the instance between calls, so a second printDocument call prints the same data again
    /// unless the caller changes it.
    /// </summary>
    public class clsNP2C : intDefMethod
    {
        #region VARIABILI
        /// <summary>
        /// Set by the constructors: false with the one-argument constructor, otherwise the caller's
        /// flag. printDocument takes its model-or-blank choice from each
        /// OpzioniPagina.StampaModello instead.
        /// </summary>
        private Boolean m_blnModello;
        /// <summary>
        /// Cleared to "" at the start of every printDocument call and set only on the two failure
        /// paths, so after a call it is either empty or the message of that call's failure.
        /// </summary>
        private string m_strErrore = "";
        /// <summary>
        /// Starts as the constructor's folder joined to temp.pdf with a backslash. printDocument
        /// overwrites it with the path createPDF_A returned before printing, so after a successful
        /// print it names that file instead.
        /// </summary>
        private string m_strPathTemp = "";
        /// <summary>
        /// Single positioned values of the form. Each getter below treats an X or Y equal to 0 as
        /// unset and fills the layout value on first read.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strTargaFronte = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTargaRetro = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNumeroPratica = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceAgenzia = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTimbro = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFormalita = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strLuogoData = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Party blocks for seller, buyer and an additional named subject, all of the same type.
        /// Each getter applies its own coordinate set, so the same type lands on different rows of
        /// the page.
        /// </summary>
        private mainPDFL.clsDatiAnagrafici m_objVenditore = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objAcquirente = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objAggiuntivo = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiVeicolo m_objVeicolo = new mainPDFL.clsDatiVeicolo();
        private mainPDFL.clsDocumentazione m_objDocumentazione = new mainPDFL.clsDocumentazione();
        private mainPDFL.clsIstanzaAcquirente m_objIstanzaAcquirente = new mainPDFL.clsIstanzaAcquirente();
        private mainPDFL.clsAtto m_objAtto = new mainPDFL.clsAtto();
        private mainPDFL.clsImportiPratica m_objDatiImporti = new mainPDFL.clsImportiPratica();
        /// <summary>
        /// Shared helper used only by printDocument. initClass runs once for every page entry, then
        /// createPDF_A and printDirectly run once at the end of a call.
        /// </summary>
        private mainPDFL m_mainPDFL = new mainPDFL();
        #endregion

        #region Constructor
        /// <summary>
        /// Uses the default flag of false. The temp path is built by plain string concatenation, so
        /// the folder is expected without a trailing separator.
        /// </summary>
        public clsNP2C(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }
        /// <summary>
        /// Same as the one-argument constructor, but stores the caller's flag in m_blnModello.
        /// </summary>
        public clsNP2C(string v_strPathTemp, Boolean v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";

        }
        #endregion

        #region descrizioni pubbliche
        /// <summary>
        /// Message of the last failed printDocument call, or "" if the last call got past its start
        /// without failure.
        /// </summary>
        public string Errore
        {
            get { return m_strErrore; }
        }

        /// <summary>
        /// The getter writes into the stored object before returning it. A zero X becomes 1900 and
        /// a zero Y becomes 400, while non-zero values are kept. The font size is reset to 11 on
        /// every read. Example: after a caller sets X=0, Y=500, FontSize=8, a read returns X=1900,
        /// Y=500, FontSize=11. A coordinate of exactly 0 can never survive a read.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceFormalita
        {
            get
            {
                if (m_strCodiceFormalita.X == 0)
                {
                    m_strCodiceFormalita.X = 1900;
                }
                if (m_strCodiceFormalita.Y == 0)
                {
                    m_strCodiceFormalita.Y = 400;
                }
                m_strCodiceFormalita.FontSize = 11;
                return m_strCodiceFormalita;
            }
            // Replaces the whole object. The next get fills any zero coordinates of the new object
            // and overwrites its font size.
            set { m_strCodiceFormalita = value; }
        }

        /// <summary>
        /// Two payment columns share the same six rows: Y 1950, 2040, 2120, 2200, 2290 and 2370 for
        /// tax, penalties, interest, fees, stamp duty and total. The first presentation defaults to
        /// X 1740 and the second to X 1980. Only zero coordinates are filled, but alignment, font
        /// type and size are forced on every read.
        /// </summary>
        public mainPDFL.clsImportiPratica DatiImportiPratica
        {
            get
            {
                if (m_objDatiImporti.PrimaPresentazione.IPT.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.IPT.X = 1740;
                }
                if (m_objDatiImporti.PrimaPresentazione.IPT.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.IPT.Y = 1950;
                }
                // Forced on every read, so any alignment, font or size the caller set on these
                // amount fields is replaced with Right, CourierNew and 10.
                m_objDatiImporti.PrimaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.IPT.FontSize = 10;
                if (m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X = 1740;
                }
                if (m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y = 2040;
                }
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontSize = 10;
                if (m_objDatiImporti.PrimaPresentazione.Interessi.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Interessi.X = 1740;
                }
                if (m_objDatiImporti.PrimaPresentazione.Interessi.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Interessi.Y = 2120;
                }
                m_objDatiImporti.PrimaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Interessi.FontSize = 10;
                if (m_objDatiImporti.PrimaPresentazione.Emolumenti.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Emolumenti.X = 1740;
                }
                if (m_objDatiImporti.PrimaPresentazione.Emolumenti.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Emolumenti.Y = 2200;
                }
                m_objDatiImporti.PrimaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.FontSize = 10;
                if (m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X = 1740;
                }
                if (m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y = 2290;
                }
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontSize = 10;
                if (m_objDatiImporti.PrimaPresentazione.Totale.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Totale.X = 1740;
                }
                if (m_objDatiImporti.PrimaPresentazione.Totale.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Totale.Y = 2370;
                }
                m_objDatiImporti.PrimaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Totale.FontSize = 10;
                // The amount-in-words line keeps its own alignment and font type because only the
                // size is forced here, to 8. It sits at X 1260 for both presentations.
                if (m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X = 1260;
                }
                if (m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y = 2530;
                }
                m_objDatiImporti.PrimaPresentazione.TotaleInLettere.FontSize = 8;

                // Second column: the same row Ys as the first presentation, moved right to X 1980
                // instead of 1740.
                if (m_objDatiImporti.SecondaPresentazione.IPT.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.IPT.X = 1980;
                }
                if (m_objDatiImporti.SecondaPresentazione.IPT.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.IPT.Y = 1950;
                }
                m_objDatiImporti.SecondaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.IPT.FontSize = 10;
                if (m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X = 1980;
                }
                if (m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y = 2040;
                }
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontSize = 10;
                if (m_objDatiImporti.SecondaPresentazione.Interessi.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Interessi.X = 1980;
                }
                if (m_objDatiImporti.SecondaPresentazione.Interessi.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Interessi.Y = 2120;
                }
                m_objDatiImporti.SecondaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Interessi.FontSize = 10;
                if (m_objDatiImporti.SecondaPresentazione.Emolumenti.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Emolumenti.X = 1980;
                }
                if (m_objDatiImporti.SecondaPresentazione.Emolumenti.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Emolumenti.Y = 2200;
                }
                m_objDatiImporti.SecondaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.FontSize = 10;
                if (m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X = 1980;
                }
                if (m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y = 2290;
                }
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontSize = 10;
                if (m_objDatiImporti.SecondaPresentazione.Totale.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Totale.X = 1980;
                }
                if (m_objDatiImporti.SecondaPresentazione.Totale.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Totale.Y = 2370;
                }
                m_objDatiImporti.SecondaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Totale.FontSize = 10;
                if (m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X = 1260;
                }
                // The second amount-in-words line defaults to Y 2610, one line below the first at
                // Y 2530, because both share X 1260.
                if (m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y = 2610;
                }
                m_objDatiImporti.SecondaPresentazione.TotaleInLettere.FontSize = 8;

                // Returns the same stored object it just changed, so a caller's later edits to it
                // are seen by the next read.
                return m_objDatiImporti;
            }
            set { m_objDatiImporti = value; }
        }

        /// <summary>
        /// Plain accessor with no default filling, unlike the neighbouring properties.
        /// </summary>
        public mainPDFL.clsAtto DatiAtto
        {
            get { return m_objAtto; }
            set { m_objAtto = value; }
        }

        /// <summary>
        /// Defaults to X 480, Y 210, the same row as NumeroPratica at X 1000. printDocument writes
        /// its Valore into the form field named UfficioProvinciale, which is a different field from
        /// UfficioProvincialePRA filled from DatiIstanzaAcquirente.
        /// </summary>
        public mainPDFL.CampoCoordinate UfficioOpertivo
        {
            get
            {
                if (m_strUfficioOperativo.X == 0)
                {
                    m_strUfficioOperativo.X = 480;
                }
                if (m_strUfficioOperativo.Y == 0)
                {
                    m_strUfficioOperativo.Y = 210;
                }
                m_strUfficioOperativo.FontSize = 11;
                return m_strUfficioOperativo;
            }
            set { m_strUfficioOperativo = value; }
        }
        /// <summary>
        /// Same row as UfficioOpertivo (Y 210) but further right (X 1000). The font size is forced
        /// to 11 on each read.
        /// </summary>
        public mainPDFL.CampoCoordinate NumeroPratica
        {
            get
            {
                if (m_strNumeroPratica.X == 0)
                {
                    m_strNumeroPratica.X = 1000;
                }
                if (m_strNumeroPratica.Y == 0)
                {
                    m_strNumeroPratica.Y = 210;
                }
                m_strNumeroPratica.FontSize = 11;
                return m_strNumeroPratica;
            }
            set { m_strNumeroPratica = value; }
        }

        /// <summary>
        /// Defaults to X 350, Y 2780, just above Timbro at Y 2800, both at size 6. printDocument
        /// does not use them as separate fields: it joins CodiceAgenzia and Timbro with a newline
        /// into the single form field Timbro.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceAgenzia
        {
            get
            {
                if (m_strCodiceAgenzia.X == 0)
                {
                    m_strCodiceAgenzia.X = 350;
                }
                if (m_strCodiceAgenzia.Y == 0)
                {
                    m_strCodiceAgenzia.Y = 2780;
                }
                m_strCodiceAgenzia.FontSize = 6;
                return m_strCodiceAgenzia;
            }
            set { m_strCodiceAgenzia = value; }
        }
        /// <summary>
        /// Same zero-means-unset rule. X 240, Y 2800, font 6 forced.
        /// </summary>
        public mainPDFL.CampoCoordinate Timbro
        {
            get
            {
                if (m_strTimbro.X == 0)
                {
                    m_strTimbro.X = 240;
                }
                if (m_strTimbro.Y == 0)
                {
                    m_strTimbro.Y = 2800;
                }
                m_strTimbro.FontSize = 6;
                return m_strTimbro;
            }
            set { m_strTimbro = value; }
        }

        /// <summary>
        /// Fills layout values for the documentation block. The deed row sits at Y 1790 (date X
        /// 240, form X 420, price X 650) and the registration-certificate dates at Y 1870. The
        /// theft/lien amount and date and the leasing expiry sit near Y 1955 to 1960. The check
        /// flags in this object are not touched here.
        /// </summary>
        public mainPDFL.clsDocumentazione DatiDocumentazione
        {
            get
            {
                if (m_objDocumentazione.Atto.Data.X == 0)
                {
                    m_objDocumentazione.Atto.Data.X = 240;
                }
                if (m_objDocumentazione.Atto.Data.Y == 0)
                {
                    m_objDocumentazione.Atto.Data.Y = 1790;
                }
                m_objDocumentazione.Atto.Data.FontSize = 9;
                if (m_objDocumentazione.Atto.Forma.X == 0)
                {
                    m_objDocumentazione.Atto.Forma.X = 420;
                }
                if (m_objDocumentazione.Atto.Forma.Y == 0)
                {
                    m_objDocumentazione.Atto.Forma.Y = 1790;
                }
                m_objDocumentazione.Atto.Forma.FontSize = 9;
                if (m_objDocumentazione.Atto.PrezzoVeicolo.X == 0)
                {
                    m_objDocumentazione.Atto.PrezzoVeicolo.X = 650;
                }
                if (m_objDocumentazione.Atto.PrezzoVeicolo.Y == 0)
                {
                    m_objDocumentazione.Atto.PrezzoVeicolo.Y = 1790;
                }
                m_objDocumentazione.Atto.PrezzoVeicolo.FontSize = 9;
                // Free text block at X 210, Y 2180. Both its size (7) and font type (CourierNew)
                // are forced on every read.
                if (m_objDocumentazione.AltriDati.X == 0)
                {
                    m_objDocumentazione.AltriDati.X = 210;
                }
                if (m_objDocumentazione.AltriDati.Y == 0)
                {
                    m_objDocumentazione.AltriDati.Y = 2180;
                }
                m_objDocumentazione.AltriDati.FontSize = 7;
                m_objDocumentazione.AltriDati.FontType = mainPDFL.TipoFont.CourierNew;
                // On the Y 1960 row the amount default (X 710) lies left of the date default (X
                // 1050).
                if (m_objDocumentazione.FurtoVincoli.Data.X == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Data.X = 1050;
                }
                if (m_objDocumentazione.FurtoVincoli.Data.Y == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Data.Y = 1960;
                }
                m_objDocumentazione.FurtoVincoli.Data.FontSize = 9;
                if (m_objDocumentazione.FurtoVincoli.Importo.X == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Importo.X = 710;
                }
                if (m_objDocumentazione.FurtoVincoli.Importo.Y == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Importo.Y = 1960;
                }
                m_objDocumentazione.FurtoVincoli.Importo.FontSize = 9;
                // Four certificate dates share Y 1870 at X 240, 520, 780 and 1020, each forced to
                // size 9.
                if (m_objDocumentazione.CartaCircolazione.DataImmatricolazione.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataImmatricolazione.X = 240;
                }
                if (m_objDocumentazione.CartaCircolazione.DataImmatricolazione.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataImmatricolazione.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataImmatricolazione.FontSize = 9;

                if (m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.X = 520;
                }
                if (m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.FontSize = 9;

                if (m_objDocumentazione.CartaCircolazione.DataConformita.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataConformita.X = 780;
                }
                if (m_objDocumentazione.CartaCircolazione.DataConformita.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataConformita.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataConformita.FontSize = 9;

                if (m_objDocumentazione.CartaCircolazione.DataEstera.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEstera.X = 1020;
                }
                if (m_objDocumentazione.CartaCircolazione.DataEstera.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEstera.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataEstera.FontSize = 9;

                // Defaults to X 1030, Y 1955, a few units above the FurtoVincoli row at 1960.
                if (m_objDocumentazione.DataScadenzaLeasing.X == 0)
                {
                    m_objDocumentazione.DataScadenzaLeasing.X = 1030;
                }
                if (m_objDocumentazione.DataScadenzaLeasing.Y == 0)
                {
                    m_objDocumentazione.DataScadenzaLeasing.Y = 1955;
                }
                m_objDocumentazione.DataScadenzaLeasing.FontSize = 9;

                return m_objDocumentazione;
            }
            set { m_objDocumentazione = value; }
        }

        /// <summary>
        /// For each of seven buyer-request flags that equals ConfermaCheck.Si, it fills zero
        /// coordinates of the matching check field, sets its Valore to "X" and its size to 11. A
        /// flag with any other value leaves that check field exactly as it was, including a
        /// previous "X".
        /// </summary>
        private void recheckAllChecks2()
        {
            // Three role checks share X 200 and stack at Y 1365, 1410 and 1450.
            if (m_objIstanzaAcquirente.isLegaleRappresentante == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckRappresentante.X == 0)
                {
                    m_objIstanzaAcquirente.CheckRappresentante.X = 200;
                }
                if (m_objIstanzaAcquirente.CheckRappresentante.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckRappresentante.Y = 1365;
                }
                // Written every time the flag is Si, so a caller's own Valore on this check field
                // is replaced.
                m_objIstanzaAcquirente.CheckRappresentante.Valore = "X";
                m_objIstanzaAcquirente.CheckRappresentante.FontSize = 11;
            }

            if (m_objIstanzaAcquirente.isProcuratoreMandatario == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckProcuratore.X == 0)
                {
                    m_objIstanzaAcquirente.CheckProcuratore.X = 200;
                }
                if (m_objIstanzaAcquirente.CheckProcuratore.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckProcuratore.Y = 1410;
                }
                m_objIstanzaAcquirente.CheckProcuratore.Valore = "X";
                m_objIstanzaAcquirente.CheckProcuratore.FontSize = 11;
            }

            if (m_objIstanzaAcquirente.isLocatarioDitta == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckLocatarioDitta.X == 0)
                {
                    m_objIstanzaAcquirente.CheckLocatarioDitta.X = 200;
                }
                if (m_objIstanzaAcquirente.CheckLocatarioDitta.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckLocatarioDitta.Y = 1450;
                }
                m_objIstanzaAcquirente.CheckLocatarioDitta.Valore = "X";
                m_objIstanzaAcquirente.CheckLocatarioDitta.FontSize = 11;
            }

            // The two VAT checks share row Y 1780: with VAT at X 200, without VAT at X 610.
            // Nothing here prevents both from being marked when both flags are Si.
            if (m_objIstanzaAcquirente.isAttoIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckAttoIVA.X == 0)
                {
                    m_objIstanzaAcquirente.CheckAttoIVA.X = 200;
                }
                if (m_objIstanzaAcquirente.CheckAttoIVA.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckAttoIVA.Y = 1780;
                }
                m_objIstanzaAcquirente.CheckAttoIVA.Valore = "X";
                m_objIstanzaAcquirente.CheckAttoIVA.FontSize = 11;
            }

            if (m_objIstanzaAcquirente.isAttoNonIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckAttoNonIVA.X == 0)
                {
                    m_objIstanzaAcquirente.CheckAttoNonIVA.X = 610;
                }
                if (m_objIstanzaAcquirente.CheckAttoNonIVA.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckAttoNonIVA.Y = 1780;
                }
                m_objIstanzaAcquirente.CheckAttoNonIVA.Valore = "X";
                m_objIstanzaAcquirente.CheckAttoNonIVA.FontSize = 11;
            }

            // Seller-side role checks at X 200, Y 2115 and 2160, lower on the page than the
            // buyer-side ones.
            if (m_objIstanzaAcquirente.isVenditoreLegaleRappresentante == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckVenditoreRappresentante.X == 0)
                {
                    m_objIstanzaAcquirente.CheckVenditoreRappresentante.X = 200;
                }
                if (m_objIstanzaAcquirente.CheckVenditoreRappresentante.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckVenditoreRappresentante.Y = 2115;
                }
                m_objIstanzaAcquirente.CheckVenditoreRappresentante.Valore = "X";
                m_objIstanzaAcquirente.CheckVenditoreRappresentante.FontSize = 11;
            }

            if (m_objIstanzaAcquirente.isVenditoreProcuratoreMandatario == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objIstanzaAcquirente.CheckVenditoreProcuratore.X == 0)
                {
                    m_objIstanzaAcquirente.CheckVenditoreProcuratore.X = 200;
                }
                if (m_objIstanzaAcquirente.CheckVenditoreProcuratore.Y == 0)
                {
                    m_objIstanzaAcquirente.CheckVenditoreProcuratore.Y = 2160;
                }
                m_objIstanzaAcquirente.CheckVenditoreProcuratore.Valore = "X";
                m_objIstanzaAcquirente.CheckVenditoreProcuratore.FontSize = 11;
            }
        }

        /// <summary>
        /// Same rule as recheckAllChecks2, applied to the five documentation flags: leasing and
        /// retained-title pact on Y 1950 (X 280 and 560), and taxable deed, cumulative title and
        /// voluntary correction on Y 2040 (X 360, 630 and 1160).
        /// </summary>
        private void recheckAllChecks()
        {
            if (m_objDocumentazione.isLeasing == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckLeasing.X == 0)
                {
                    m_objDocumentazione.CheckLeasing.X = 280;
                }
                if (m_objDocumentazione.CheckLeasing.Y == 0)
                {
                    m_objDocumentazione.CheckLeasing.Y = 1950;
                }
                m_objDocumentazione.CheckLeasing.Valore = "X";
                m_objDocumentazione.CheckLeasing.FontSize = 11;
            }
            if (m_objDocumentazione.isPattoRiservatoDominio == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckPattoRiservatoDominio.X == 0)
                {
                    m_objDocumentazione.CheckPattoRiservatoDominio.X = 560;
                }
                if (m_objDocumentazione.CheckPattoRiservatoDominio.Y == 0)
                {
                    m_objDocumentazione.CheckPattoRiservatoDominio.Y = 1950;
                }
                m_objDocumentazione.CheckPattoRiservatoDominio.Valore = "X";
                m_objDocumentazione.CheckPattoRiservatoDominio.FontSize = 11;
            }
            if (m_objDocumentazione.isRavvedimentoOperoso == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckRavvedimentoOperoso.X == 0)
                {
                    m_objDocumentazione.CheckRavvedimentoOperoso.X = 1160;
                }
                if (m_objDocumentazione.CheckRavvedimentoOperoso.Y == 0)
                {
                    m_objDocumentazione.CheckRavvedimentoOperoso.Y = 2040;
                }
                m_objDocumentazione.CheckRavvedimentoOperoso.Valore = "X";
                m_objDocumentazione.CheckRavvedimentoOperoso.FontSize = 11;
            }
            if (m_objDocumentazione.isTitoloCumulativo == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckTitoloCumulativo.X == 0)
                {
                    m_objDocumentazione.CheckTitoloCumulativo.X = 630;
                }
                if (m_objDocumentazione.CheckTitoloCumulativo.Y == 0)
                {
                    m_objDocumentazione.CheckTitoloCumulativo.Y = 2040;
                }
                m_objDocumentazione.CheckTitoloCumulativo.Valore = "X";
                m_objDocumentazione.CheckTitoloCumulativo.FontSize = 11;
            }
            if (m_objDocumentazione.isAttoSoggettoIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckAttoSoggettoIVA.X == 0)
                {
                    m_objDocumentazione.CheckAttoSoggettoIVA.X = 360;
                }
                if (m_objDocumentazione.CheckAttoSoggettoIVA.Y == 0)
                {
                    m_objDocumentazione.CheckAttoSoggettoIVA.Y = 2040;
                }
                m_objDocumentazione.CheckAttoSoggettoIVA.Valore = "X";
                m_objDocumentazione.CheckAttoSoggettoIVA.FontSize = 11;
            }
        }

        /// <summary>
        /// Seller block layout. Surname at Y 940 and name at Y 1030, both at X 180, with company
        /// type and sex in the right column at X 1790 on those rows. Tax code and birth data share
        /// Y 1115, the street and house number Y 1190, and postcode, town, hamlet, province and
        /// count Y 1280. The buyer and additional-subject getters reuse these X columns with the
        /// rows shifted.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiVenditore
        {
            get
            {
                if (m_objVenditore.Cognome.X == 0)
                {
                    m_objVenditore.Cognome.X = 180;
                }
                if (m_objVenditore.Cognome.Y == 0)
                {
                    m_objVenditore.Cognome.Y = 940;
                }
                m_objVenditore.Cognome.FontSize = 11;
                if (m_objVenditore.Nome.X == 0)
                {
                    m_objVenditore.Nome.X = 180;
                }
                if (m_objVenditore.Nome.Y == 0)
                {
                    m_objVenditore.Nome.Y = 1030;
                }
                m_objVenditore.Nome.FontSize = 11;

                if (m_objVenditore.TipoSocieta.X == 0)
                {
                    m_objVenditore.TipoSocieta.X = 1790;
                }
                if (m_objVenditore.TipoSocieta.Y == 0)
                {
                    m_objVenditore.TipoSocieta.Y = 940;
                }
                m_objVenditore.TipoSocieta.FontSize = 11;
                if (m_objVenditore.Sesso.X == 0)
                {
                    m_objVenditore.Sesso.X = 1790;
                }
                if (m_objVenditore.Sesso.Y == 0)
                {
                    m_objVenditore.Sesso.Y = 1030;
                }
                m_objVenditore.Sesso.FontSize = 11;

                if (m_objVenditore.CodiceFiscale.X == 0)
                {
                    m_objVenditore.CodiceFiscale.X = 180;
                }
                if (m_objVenditore.CodiceFiscale.Y == 0)
                {
                    m_objVenditore.CodiceFiscale.Y = 1115;
                }
                m_objVenditore.CodiceFiscale.FontSize = 11;

                // Birth place, province and date sit on the tax-code row (Y 1115) at X 780, 1660
                // and 1790.
                if (m_objVenditore.DatiNascita.Luogo.X == 0)
                {
                    m_objVenditore.DatiNascita.Luogo.X = 780;
                }
                if (m_objVenditore.DatiNascita.Luogo.Y == 0)
                {
                    m_objVenditore.DatiNascita.Luogo.Y = 1115;
                }
                m_objVenditore.DatiNascita.Luogo.FontSize = 11;

                if (m_objVenditore.DatiNascita.Provincia.X == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.X = 1660;
                }
                if (m_objVenditore.DatiNascita.Provincia.Y == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.Y = 1115;
                }
                m_objVenditore.DatiNascita.Provincia.FontSize = 11;

                if (m_objVenditore.DatiNascita.Provincia.X == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.X = 1660;
                }
                if (m_objVenditore.DatiNascita.Provincia.Y == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.Y = 1115;
                }
                m_objVenditore.DatiNascita.Provincia.FontSize = 11;

                if (m_objVenditore.DatiNascita.DataNascita.X == 0)
                {
                    m_objVenditore.DatiNascita.DataNascita.X = 1790;
                }
                if (m_objVenditore.DatiNascita.DataNascita.Y == 0)
                {
                    m_objVenditore.DatiNascita.DataNascita.Y = 1115;
                }
                m_objVenditore.DatiNascita.DataNascita.FontSize = 11;

                // Unlike the other fields, these three X values are set to -200 on every read, not
                // only when zero. A caller value for them never survives a get, while their Y
                // values are left alone.
                m_objVenditore.DatiNascita.NascitaAA.X = -200;
                m_objVenditore.DatiNascita.NascitaGG.X = -200;
                m_objVenditore.DatiNascita.NascitaMM.X = -200;


                if (m_objVenditore.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objVenditore.DatiResidenza.Indirizzo.X = 180;
                }
                if (m_objVenditore.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Indirizzo.Y = 1190;
                }
                m_objVenditore.DatiResidenza.Indirizzo.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Civico.X == 0)
                {
                    m_objVenditore.DatiResidenza.Civico.X = 1490;
                }
                if (m_objVenditore.DatiResidenza.Civico.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Civico.Y = 1190;
                }
                m_objVenditore.DatiResidenza.Civico.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Cap.X == 0)
                {
                    m_objVenditore.DatiResidenza.Cap.X = 180;
                }
                if (m_objVenditore.DatiResidenza.Cap.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Cap.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Cap.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Comune.X == 0)
                {
                    m_objVenditore.DatiResidenza.Comune.X = 430;
                }
                if (m_objVenditore.DatiResidenza.Comune.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Comune.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Comune.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Frazione.X == 0)
                {
                    m_objVenditore.DatiResidenza.Frazione.X = 1100;
                }
                if (m_objVenditore.DatiResidenza.Frazione.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Frazione.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Frazione.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Provincia.X == 0)
                {
                    m_objVenditore.DatiResidenza.Provincia.X = 1680;
                }
                if (m_objVenditore.DatiResidenza.Provincia.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Provincia.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Provincia.FontSize = 11;

                // Count field at X 1900 on the Y 1280 address row. printDocument writes it to
                // NumeroSoggettiVenditore.
                if (m_objVenditore.Numero.X == 0)
                {
                    m_objVenditore.Numero.X = 1900;
                }
                if (m_objVenditore.Numero.Y == 0)
                {
                    m_objVenditore.Numero.Y = 1280;
                }
                m_objVenditore.Numero.FontSize = 11;

                return m_objVenditore;
            }
            set { m_objVenditore = value; }
        }

        /// <summary>
        /// Layout for the buyer-request section, mostly at font 9. Office at Y 800, request text at
        /// Y 910, buyer document row at Y 1500, price at Y 1780. The nested seller data runs from Y
        /// 1950 to 2075, the seller document number sits at Y 2250, and the place-and-date lines
        /// sit at Y 1680 and 2320.
        /// </summary>
        public mainPDFL.clsIstanzaAcquirente DatiIstanzaAcquirente
        {
            get
            {
                if (m_objIstanzaAcquirente.UfficioProvinciale.X == 0)
                {
                    m_objIstanzaAcquirente.UfficioProvinciale.X = 780;
                }
                if (m_objIstanzaAcquirente.UfficioProvinciale.Y == 0)
                {
                    m_objIstanzaAcquirente.UfficioProvinciale.Y = 800;
                }
                m_objIstanzaAcquirente.UfficioProvinciale.FontSize = 11;

                if (m_objIstanzaAcquirente.TestoIstanza.X == 0)
                {
                    m_objIstanzaAcquirente.TestoIstanza.X = 210;
                }
                if (m_objIstanzaAcquirente.TestoIstanza.Y == 0)
                {
                    m_objIstanzaAcquirente.TestoIstanza.Y = 910;
                }
                m_objIstanzaAcquirente.TestoIstanza.FontSize = 9;

                if (m_objIstanzaAcquirente.DocumentoAcquirente.Tipologia.X == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.Tipologia.X = 770;
                }
                if (m_objIstanzaAcquirente.DocumentoAcquirente.Tipologia.Y == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.Tipologia.Y = 1500;
                }
                m_objIstanzaAcquirente.DocumentoAcquirente.Tipologia.FontSize = 9;

                if (m_objIstanzaAcquirente.DocumentoAcquirente.DataRilascio.X == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.DataRilascio.X = 1840;
                }
                if (m_objIstanzaAcquirente.DocumentoAcquirente.DataRilascio.Y == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.DataRilascio.Y = 1500;
                }
                m_objIstanzaAcquirente.DocumentoAcquirente.DataRilascio.FontSize = 9;

                // The issuing authority is the one document field off the common row: Y 1480
                // instead of 1500, and font 6 instead of 9.
                if (m_objIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.X == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.X = 1540;
                }
                if (m_objIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.Y == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.Y = 1480;
                }
                m_objIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.FontSize = 6;

                if (m_objIstanzaAcquirente.DocumentoAcquirente.Numero.X == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.Numero.X = 1150;
                }
                if (m_objIstanzaAcquirente.DocumentoAcquirente.Numero.Y == 0)
                {
                    m_objIstanzaAcquirente.DocumentoAcquirente.Numero.Y = 1500;
                }
                m_objIstanzaAcquirente.DocumentoAcquirente.Numero.FontSize = 9;

                // Only the number of the seller document gets defaults. Other members of
                // DocumentoVenditore keep whatever the caller set.
                if (m_objIstanzaAcquirente.DocumentoVenditore.Numero.X == 0)
                {
                    m_objIstanzaAcquirente.DocumentoVenditore.Numero.X = 220;
                }
                if (m_objIstanzaAcquirente.DocumentoVenditore.Numero.Y == 0)
                {
                    m_objIstanzaAcquirente.DocumentoVenditore.Numero.Y = 2250;
                }
                m_objIstanzaAcquirente.DocumentoVenditore.Numero.FontSize = 9;



                if (m_objIstanzaAcquirente.PrezzoVeicolo.X == 0)
                {
                    m_objIstanzaAcquirente.PrezzoVeicolo.X = 1200;
                }
                if (m_objIstanzaAcquirente.PrezzoVeicolo.Y == 0)
                {
                    m_objIstanzaAcquirente.PrezzoVeicolo.Y = 1780;
                }
                m_objIstanzaAcquirente.PrezzoVeicolo.FontSize = 9;

                // The nested seller's surname and name share Y 1950 at X 300 and 920. These
                // coordinates are separate from the main seller block in DatiVenditore.
                if (m_objIstanzaAcquirente.DatiVenditore.Cognome.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.Cognome.X = 300;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.Cognome.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.Cognome.Y = 1950;
                }
                m_objIstanzaAcquirente.DatiVenditore.Cognome.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.Nome.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.Nome.X = 920;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.Nome.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.Nome.Y = 1950;
                }
                m_objIstanzaAcquirente.DatiVenditore.Nome.FontSize = 9;

                // Sex and company type get -200 for X and Y only when zero, so, unlike the
                // birth-part fields below, a non-zero caller value is kept.
                if (m_objIstanzaAcquirente.DatiVenditore.Sesso.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.Sesso.X = -200;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.Sesso.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.Sesso.Y = -200;
                }
                m_objIstanzaAcquirente.DatiVenditore.Sesso.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.TipoSocieta.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.TipoSocieta.X = -200;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.TipoSocieta.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.TipoSocieta.Y = -200;
                }
                m_objIstanzaAcquirente.DatiVenditore.TipoSocieta.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.CodiceFiscale.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.CodiceFiscale.X = 240;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.CodiceFiscale.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.CodiceFiscale.Y = 2035;
                }
                m_objIstanzaAcquirente.DatiVenditore.CodiceFiscale.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.X = 270;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.Y = 1995;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.X = 1480;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.Y = 1995;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.X = 1600;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.Y = 1995;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.FontSize = 9;

                // Forced to -200 on every read, the same as in DatiVenditore.
                m_objIstanzaAcquirente.DatiVenditore.DatiNascita.NascitaAA.X = -200;
                m_objIstanzaAcquirente.DatiVenditore.DatiNascita.NascitaGG.X = -200;
                m_objIstanzaAcquirente.DatiVenditore.DatiNascita.NascitaMM.X = -200;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.X = 230;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.Y = 2075;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.X = 1410;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.Y = 2075;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.X = 1760;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.Y = 2075;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.FontSize = 9;

                // Province and hamlet follow the zero-only rule with -200 for both coordinates.
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Provincia.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Provincia.X = -200;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Provincia.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Provincia.Y = -200;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Provincia.FontSize = 9;

                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Frazione.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Frazione.X = -200;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Frazione.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Frazione.Y = -200;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Frazione.FontSize = 9;

                // The town of residence defaults to Y 2035, the tax-code row, not the Y 2075
                // address row. So it shares a line with the tax code at X 240.
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.X == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.X = 1070;
                }
                if (m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.Y == 0)
                {
                    m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.Y = 2035;
                }
                m_objIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.FontSize = 9;


                // The buyer and seller place-and-date lines share X 330 and font 7, at Y 1680 and
                // 2320.
                if (m_objIstanzaAcquirente.LuogoDataAcquirente.X == 0)
                {
                    m_objIstanzaAcquirente.LuogoDataAcquirente.X = 330;
                }
                if (m_objIstanzaAcquirente.LuogoDataAcquirente.Y == 0)
                {
                    m_objIstanzaAcquirente.LuogoDataAcquirente.Y = 1680;
                }
                m_objIstanzaAcquirente.LuogoDataAcquirente.FontSize = 7;


                if (m_objIstanzaAcquirente.LuogoDataVenditore.X == 0)
                {
                    m_objIstanzaAcquirente.LuogoDataVenditore.X = 330;
                }
                if (m_objIstanzaAcquirente.LuogoDataVenditore.Y == 0)
                {
                    m_objIstanzaAcquirente.LuogoDataVenditore.Y = 2320;
                }
                m_objIstanzaAcquirente.LuogoDataVenditore.FontSize = 7;

                return m_objIstanzaAcquirente;
            }
            set { m_objIstanzaAcquirente = value; }
        }

        /// <summary>
        /// Same X columns as DatiVenditore, with every row 580 higher up the page. Surname 940
        /// becomes 360, name 1030 becomes 450, tax code 1115 becomes 535, street 1190 becomes 610,
        /// and postcode 1280 becomes 700. This block has no Numero default. Its role field
        /// QualficaSoggetto takes X 1860 on the Y 700 row instead.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiNominativoAggiuntivo
        {
            get
            {
                if (m_objAggiuntivo.Cognome.X == 0)
                {
                    m_objAggiuntivo.Cognome.X = 180;
                }
                if (m_objAggiuntivo.Cognome.Y == 0)
                {
                    m_objAggiuntivo.Cognome.Y = 360;
                }
                m_objAggiuntivo.Cognome.FontSize = 11;
                if (m_objAggiuntivo.Nome.X == 0)
                {
                    m_objAggiuntivo.Nome.X = 180;
                }
                if (m_objAggiuntivo.Nome.Y == 0)
                {
                    m_objAggiuntivo.Nome.Y = 450;
                }
                m_objAggiuntivo.Nome.FontSize = 11;

                if (m_objAggiuntivo.TipoSocieta.X == 0)
                {
                    m_objAggiuntivo.TipoSocieta.X = 1790;
                }
                if (m_objAggiuntivo.TipoSocieta.Y == 0)
                {
                    m_objAggiuntivo.TipoSocieta.Y = 360;
                }
                m_objAggiuntivo.TipoSocieta.FontSize = 11;
                if (m_objAggiuntivo.Sesso.X == 0)
                {
                    m_objAggiuntivo.Sesso.X = 1790;
                }
                if (m_objAggiuntivo.Sesso.Y == 0)
                {
                    m_objAggiuntivo.Sesso.Y = 450;
                }
                m_objAggiuntivo.Sesso.FontSize = 11;

                if (m_objAggiuntivo.CodiceFiscale.X == 0)
                {
                    m_objAggiuntivo.CodiceFiscale.X = 180;
                }
                if (m_objAggiuntivo.CodiceFiscale.Y == 0)
                {
                    m_objAggiuntivo.CodiceFiscale.Y = 535;
                }
                m_objAggiuntivo.CodiceFiscale.FontSize = 11;

                if (m_objAggiuntivo.DatiNascita.Luogo.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.Luogo.X = 780;
                }
                if (m_objAggiuntivo.DatiNascita.Luogo.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.Luogo.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.Luogo.FontSize = 11;

                if (m_objAggiuntivo.DatiNascita.Provincia.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.X = 1660;
                }
                if (m_objAggiuntivo.DatiNascita.Provincia.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.Provincia.FontSize = 11;

                if (m_objAggiuntivo.DatiNascita.Provincia.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.X = 1660;
                }
                if (m_objAggiuntivo.DatiNascita.Provincia.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.Provincia.FontSize = 11;

                if (m_objAggiuntivo.DatiNascita.DataNascita.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.DataNascita.X = 1790;
                }
                if (m_objAggiuntivo.DatiNascita.DataNascita.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.DataNascita.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.DataNascita.FontSize = 11;

                m_objAggiuntivo.DatiNascita.NascitaAA.X = -200;
                m_objAggiuntivo.DatiNascita.NascitaGG.X = -200;
                m_objAggiuntivo.DatiNascita.NascitaMM.X = -200;


                if (m_objAggiuntivo.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Indirizzo.X = 180;
                }
                if (m_objAggiuntivo.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Indirizzo.Y = 610;
                }
                m_objAggiuntivo.DatiResidenza.Indirizzo.FontSize = 11;

                if (m_objAggiuntivo.DatiResidenza.Civico.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Civico.X = 1490;
                }
                if (m_objAggiuntivo.DatiResidenza.Civico.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Civico.Y = 610;
                }
                m_objAggiuntivo.DatiResidenza.Civico.FontSize = 11;

                if (m_objAggiuntivo.DatiResidenza.Cap.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Cap.X = 180;
                }
                if (m_objAggiuntivo.DatiResidenza.Cap.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Cap.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Cap.FontSize = 11;

                // The property is spelled QualficaSoggetto. printDocument writes it to the form
                // field QualificaAggiuntivo.
                if (m_objAggiuntivo.QualficaSoggetto.X == 0)
                {
                    m_objAggiuntivo.QualficaSoggetto.X = 1860;
                }
                if (m_objAggiuntivo.QualficaSoggetto.Y == 0)
                {
                    m_objAggiuntivo.QualficaSoggetto.Y = 700;
                }
                m_objAggiuntivo.QualficaSoggetto.FontSize = 11;

                if (m_objAggiuntivo.DatiResidenza.Comune.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Comune.X = 430;
                }
                if (m_objAggiuntivo.DatiResidenza.Comune.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Comune.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Comune.FontSize = 11;

                if (m_objAggiuntivo.DatiResidenza.Frazione.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Frazione.X = 1100;
                }
                if (m_objAggiuntivo.DatiResidenza.Frazione.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Frazione.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Frazione.FontSize = 11;

                if (m_objAggiuntivo.DatiResidenza.Provincia.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Provincia.X = 1680;
                }
                if (m_objAggiuntivo.DatiResidenza.Provincia.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Provincia.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Provincia.FontSize = 11;

                return m_objAggiuntivo;
            }
            set { m_objAggiuntivo = value; }
        }

        /// <summary>
        /// Same X columns as DatiVenditore, with every row 410 lower. Surname 940 becomes 1350,
        /// name 1030 becomes 1440, tax code 1115 becomes 1525, street 1190 becomes 1600, and
        /// postcode 1280 becomes 1690.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiAcquirente
        {
            get
            {
                if (m_objAcquirente.Cognome.X == 0)
                {
                    m_objAcquirente.Cognome.X = 180;
                }
                if (m_objAcquirente.Cognome.Y == 0)
                {
                    m_objAcquirente.Cognome.Y = 1350;
                }
                m_objAcquirente.Cognome.FontSize = 11;
                if (m_objAcquirente.Nome.X == 0)
                {
                    m_objAcquirente.Nome.X = 180;
                }
                if (m_objAcquirente.Nome.Y == 0)
                {
                    m_objAcquirente.Nome.Y = 1440;
                }
                m_objAcquirente.Nome.FontSize = 11;

                if (m_objAcquirente.TipoSocieta.X == 0)
                {
                    m_objAcquirente.TipoSocieta.X = 1790;
                }
                if (m_objAcquirente.TipoSocieta.Y == 0)
                {
                    m_objAcquirente.TipoSocieta.Y = 1350;
                }
                m_objAcquirente.TipoSocieta.FontSize = 11;
                if (m_objAcquirente.Sesso.X == 0)
                {
                    m_objAcquirente.Sesso.X = 1790;
                }
                if (m_objAcquirente.Sesso.Y == 0)
                {
                    m_objAcquirente.Sesso.Y = 1440;
                }
                m_objAcquirente.Sesso.FontSize = 11;

                if (m_objAcquirente.CodiceFiscale.X == 0)
                {
                    m_objAcquirente.CodiceFiscale.X = 180;
                }
                if (m_objAcquirente.CodiceFiscale.Y == 0)
                {
                    m_objAcquirente.CodiceFiscale.Y = 1525;
                }
                m_objAcquirente.CodiceFiscale.FontSize = 11;

                if (m_objAcquirente.DatiNascita.Luogo.X == 0)
                {
                    m_objAcquirente.DatiNascita.Luogo.X = 780;
                }
                if (m_objAcquirente.DatiNascita.Luogo.Y == 0)
                {
                    m_objAcquirente.DatiNascita.Luogo.Y = 1525;
                }
                m_objAcquirente.DatiNascita.Luogo.FontSize = 11;

                if (m_objAcquirente.DatiNascita.Provincia.X == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.X = 1660;
                }
                if (m_objAcquirente.DatiNascita.Provincia.Y == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.Y = 1525;
                }
                m_objAcquirente.DatiNascita.Provincia.FontSize = 11;

                if (m_objAcquirente.DatiNascita.Provincia.X == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.X = 1660;
                }
                if (m_objAcquirente.DatiNascita.Provincia.Y == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.Y = 1525;
                }
                m_objAcquirente.DatiNascita.Provincia.FontSize = 11;

                if (m_objAcquirente.DatiNascita.DataNascita.X == 0)
                {
                    m_objAcquirente.DatiNascita.DataNascita.X = 1790;
                }
                if (m_objAcquirente.DatiNascita.DataNascita.Y == 0)
                {
                    m_objAcquirente.DatiNascita.DataNascita.Y = 1525;
                }
                m_objAcquirente.DatiNascita.DataNascita.FontSize = 11;

                m_objAcquirente.DatiNascita.NascitaAA.X = -200;
                m_objAcquirente.DatiNascita.NascitaGG.X = -200;
                m_objAcquirente.DatiNascita.NascitaMM.X = -200;

                if (m_objAcquirente.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Indirizzo.X = 180;
                }
                if (m_objAcquirente.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Indirizzo.Y = 1600;
                }
                m_objAcquirente.DatiResidenza.Indirizzo.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Civico.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Civico.X = 1490;
                }
                if (m_objAcquirente.DatiResidenza.Civico.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Civico.Y = 1600;
                }
                m_objAcquirente.DatiResidenza.Civico.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Cap.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Cap.X = 180;
                }
                if (m_objAcquirente.DatiResidenza.Cap.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Cap.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Cap.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Comune.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Comune.X = 430;
                }
                if (m_objAcquirente.DatiResidenza.Comune.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Comune.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Comune.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Frazione.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Frazione.X = 1100;
                }
                if (m_objAcquirente.DatiResidenza.Frazione.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Frazione.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Frazione.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Provincia.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Provincia.X = 1680;
                }
                if (m_objAcquirente.DatiResidenza.Provincia.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Provincia.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Provincia.FontSize = 11;

                // Buyer count at X 1900, Y 1690. printDocument writes it to
                // NumeroSoggettiAcquirente.
                if (m_objAcquirente.Numero.X == 0)
                {
                    m_objAcquirente.Numero.X = 1900;
                }
                if (m_objAcquirente.Numero.Y == 0)
                {
                    m_objAcquirente.Numero.Y = 1690;
                }
                m_objAcquirente.Numero.FontSize = 11;

                return m_objAcquirente;
            }
            set { m_objAcquirente = value; }
        }

        /// <summary>
        /// Front plate at X 110, Y 390, with font 14 forced.
        /// </summary>
        public mainPDFL.CampoCoordinate TargaFronte
        {
            get
            {
                if (m_strTargaFronte.X == 0)
                {
                    m_strTargaFronte.X = 110;
                }
                if (m_strTargaFronte.Y == 0)
                {
                    m_strTargaFronte.Y = 390;
                }
                m_strTargaFronte.FontSize = 14;
                return m_strTargaFronte;
            }
            set { m_strTargaFronte = value; }
        }

        /// <summary>
        /// Back plate shares X 110 but defaults to Y 220, and also uses font 14.
        /// </summary>
        public mainPDFL.CampoCoordinate TargaRetro
        {
            get
            {
                if (m_strTargaRetro.X == 0)
                {
                    m_strTargaRetro.X = 110;
                }
                if (m_strTargaRetro.Y == 0)
                {
                    m_strTargaRetro.Y = 220;
                }
                m_strTargaRetro.FontSize = 14;
                return m_strTargaRetro;
            }
            set { m_strTargaRetro = value; }
        }

        /// <summary>
        /// Vehicle block in five rows. Class and use at Y 520. Approval, maker and type at Y 610.
        /// Frame number, first registration, previous plate and nationality at Y 690. Body,
        /// destination and fit-out at Y 770. Fuel through gross mass at Y 860. All get font 11.
        /// </summary>
        public mainPDFL.clsDatiVeicolo DatiVeicolo
        {
            get
            {
                if (m_objVeicolo.Classe.X == 0)
                {
                    m_objVeicolo.Classe.X = 190;
                }
                if (m_objVeicolo.Classe.Y == 0)
                {
                    m_objVeicolo.Classe.Y = 520;
                }
                m_objVeicolo.Classe.FontSize = 11;
                if (m_objVeicolo.CodiceClasse.X == 0)
                {
                    m_objVeicolo.CodiceClasse.X = 890;
                }
                if (m_objVeicolo.CodiceClasse.Y == 0)
                {
                    m_objVeicolo.CodiceClasse.Y = 520;
                }
                m_objVeicolo.CodiceClasse.FontSize = 11;
                if (m_objVeicolo.Uso.X == 0)
                {
                    m_objVeicolo.Uso.X = 980;
                }
                if (m_objVeicolo.Uso.Y == 0)
                {
                    m_objVeicolo.Uso.Y = 520;
                }
                m_objVeicolo.Uso.FontSize = 11;
                if (m_objVeicolo.CodiceUso.X == 0)
                {
                    m_objVeicolo.CodiceUso.X = 1940;
                }
                if (m_objVeicolo.CodiceUso.Y == 0)
                {
                    m_objVeicolo.CodiceUso.Y = 520;
                }
                m_objVeicolo.CodiceUso.FontSize = 11;

                if (m_objVeicolo.Omologazione.X == 0)
                {
                    m_objVeicolo.Omologazione.X = 190;
                }
                if (m_objVeicolo.Omologazione.Y == 0)
                {
                    m_objVeicolo.Omologazione.Y = 610;
                }
                m_objVeicolo.Omologazione.FontSize = 11;
                if (m_objVeicolo.FabbricaTipo.X == 0)
                {
                    m_objVeicolo.FabbricaTipo.X = 780;
                }
                if (m_objVeicolo.FabbricaTipo.Y == 0)
                {
                    m_objVeicolo.FabbricaTipo.Y = 610;
                }
                m_objVeicolo.FabbricaTipo.FontSize = 11;
                if (m_objVeicolo.Tipo.X == 0)
                {
                    m_objVeicolo.Tipo.X = 1400;
                }
                if (m_objVeicolo.Tipo.Y == 0)
                {
                    m_objVeicolo.Tipo.Y = 610;
                }
                m_objVeicolo.Tipo.FontSize = 11;
                if (m_objVeicolo.DataPrimaImmatricolazione.X == 0)
                {
                    m_objVeicolo.DataPrimaImmatricolazione.X = 1160;
                }
                if (m_objVeicolo.DataPrimaImmatricolazione.Y == 0)
                {
                    m_objVeicolo.DataPrimaImmatricolazione.Y = 690;
                }
                m_objVeicolo.DataPrimaImmatricolazione.FontSize = 11;
                if (m_objVeicolo.TargaPrecedente.X == 0)
                {
                    m_objVeicolo.TargaPrecedente.X = 1440;
                }
                if (m_objVeicolo.TargaPrecedente.Y == 0)
                {
                    m_objVeicolo.TargaPrecedente.Y = 690;
                }
                m_objVeicolo.TargaPrecedente.FontSize = 11;
                if (m_objVeicolo.NazionalitaFabbricazione.X == 0)
                {
                    m_objVeicolo.NazionalitaFabbricazione.X = 1710;
                }
                if (m_objVeicolo.NazionalitaFabbricazione.Y == 0)
                {
                    m_objVeicolo.NazionalitaFabbricazione.Y = 690;
                }
                m_objVeicolo.NazionalitaFabbricazione.FontSize = 11;
                // The frame number starts the Y 690 row at X 190, left of the first-registration
                // date at X 1160.
                if (m_objVeicolo.NumeroTelaio.X == 0)
                {
                    m_objVeicolo.NumeroTelaio.X = 190;
                }
                if (m_objVeicolo.NumeroTelaio.Y == 0)
                {
                    m_objVeicolo.NumeroTelaio.Y = 690;
                }
                m_objVeicolo.NumeroTelaio.FontSize = 11;
                if (m_objVeicolo.Carrozzeria.X == 0)
                {
                    m_objVeicolo.Carrozzeria.X = 190;
                }
                if (m_objVeicolo.Carrozzeria.Y == 0)
                {
                    m_objVeicolo.Carrozzeria.Y = 770;
                }
                m_objVeicolo.Carrozzeria.FontSize = 11;
                if (m_objVeicolo.CodiceCarrozzeria.X == 0)
                {
                    m_objVeicolo.CodiceCarrozzeria.X = 640;
                }
                if (m_objVeicolo.CodiceCarrozzeria.Y == 0)
                {
                    m_objVeicolo.CodiceCarrozzeria.Y = 770;
                }
                m_objVeicolo.CodiceCarrozzeria.FontSize = 11;
                if (m_objVeicolo.Destinazione.X == 0)
                {
                    m_objVeicolo.Destinazione.X = 730;
                }
                if (m_objVeicolo.Destinazione.Y == 0)
                {
                    m_objVeicolo.Destinazione.Y = 770;
                }
                m_objVeicolo.Destinazione.FontSize = 11;
                if (m_objVeicolo.CodiceDestinazione.X == 0)
                {
                    m_objVeicolo.CodiceDestinazione.X = 1300;
                }
                if (m_objVeicolo.CodiceDestinazione.Y == 0)
                {
                    m_objVeicolo.CodiceDestinazione.Y = 770;
                }
                m_objVeicolo.CodiceDestinazione.FontSize = 11;
                if (m_objVeicolo.Allestimento.X == 0)
                {
                    m_objVeicolo.Allestimento.X = 1400;
                }
                if (m_objVeicolo.Allestimento.Y == 0)
                {
                    m_objVeicolo.Allestimento.Y = 770;
                }
                m_objVeicolo.Allestimento.FontSize = 11;
                if (m_objVeicolo.Alimentazione.X == 0)
                {
                    m_objVeicolo.Alimentazione.X = 180;
                }
                if (m_objVeicolo.Alimentazione.Y == 0)
                {
                    m_objVeicolo.Alimentazione.Y = 860;
                }
                m_objVeicolo.Alimentazione.FontSize = 11;
                if (m_objVeicolo.Cilindrata.X == 0)
                {
                    m_objVeicolo.Cilindrata.X = 460;
                }
                if (m_objVeicolo.Cilindrata.Y == 0)
                {
                    m_objVeicolo.Cilindrata.Y = 860;
                }
                m_objVeicolo.Cilindrata.FontSize = 11;
                if (m_objVeicolo.PotenzaFiscale.X == 0)
                {
                    m_objVeicolo.PotenzaFiscale.X = 700;
                }
                if (m_objVeicolo.PotenzaFiscale.Y == 0)
                {
                    m_objVeicolo.PotenzaFiscale.Y = 860;
                }
                m_objVeicolo.PotenzaFiscale.FontSize = 11;
                if (m_objVeicolo.NumeroAssi.X == 0)
                {
                    m_objVeicolo.NumeroAssi.X = 920;
                }
                if (m_objVeicolo.NumeroAssi.Y == 0)
                {
                    m_objVeicolo.NumeroAssi.Y = 860;
                }
                m_objVeicolo.NumeroAssi.FontSize = 11;
                if (m_objVeicolo.NumeroPostiTotali.X == 0)
                {
                    m_objVeicolo.NumeroPostiTotali.X = 1160;
                }
                if (m_objVeicolo.NumeroPostiTotali.Y == 0)
                {
                    m_objVeicolo.NumeroPostiTotali.Y = 860;
                }
                m_objVeicolo.NumeroPostiTotali.FontSize = 11;
                if (m_objVeicolo.Tara.X == 0)
                {
                    m_objVeicolo.Tara.X = 1380;
                }
                if (m_objVeicolo.Tara.Y == 0)
                {
                    m_objVeicolo.Tara.Y = 860;
                }
                m_objVeicolo.Tara.FontSize = 11;
                if (m_objVeicolo.Portata.X == 0)
                {
                    m_objVeicolo.Portata.X = 1610;
                }
                if (m_objVeicolo.Portata.Y == 0)
                {
                    m_objVeicolo.Portata.Y = 860;
                }
                m_objVeicolo.Portata.FontSize = 11;
                if (m_objVeicolo.MassaComplessiva.X == 0)
                {
                    m_objVeicolo.MassaComplessiva.X = 1830;
                }
                if (m_objVeicolo.MassaComplessiva.Y == 0)
                {
                    m_objVeicolo.MassaComplessiva.Y = 860;
                }
                m_objVeicolo.MassaComplessiva.FontSize = 11;
                return m_objVeicolo;
            }
            set { m_objVeicolo = value; }
        }
        #endregion

        /// <summary>
        /// Builds and prints the filled form. v_lstPageDefinition decides which template pages are
        /// kept and whether each uses the model or the blank template. leftOffset and topOffset
        /// reach the helper only through initClass, and the printer name and preview flag go to
        /// printDirectly. It returns 1 when PDF creation fails or any exception is caught.
        /// Otherwise it returns whatever printDirectly returns.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", Boolean m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            // Cleared first so Errore never shows a message left from an earlier call.
            m_strErrore = "";
            try
            {
                // Created once per call. objForm is rebound to a fresh template for each page
                // entry, and objDoc collects one page per entry when there is more than one.
                Aspose.Pdf.Facades.Form objForm = new Aspose.Pdf.Facades.Form();
                Aspose.Pdf.Document objDoc = new Aspose.Pdf.Document();

                Aspose.Pdf.Facades.PdfFileEditor objEditorPDF = new Aspose.Pdf.Facades.PdfFileEditor();


                String pathCompleto = "";
                MemoryStream pdfTemplateModel = null;
                MemoryStream pdfWriterModel = null;

                // Path.GetTempFileName creates an empty file and returns its path. The path is
                // then passed by ref to createPDF_A, which may change it. The final value becomes
                // m_strPathTemp.
                pathCompleto = Path.GetTempFileName();
                String pathModello = Path.GetTempFileName();

                // The list has to be non-null. The default null makes this loop throw, which goes
                // to the catch block and returns 1. An empty list skips the loop, so
                // pdfWriterModel is still null when Extract runs.
                foreach (mainPDFL.OpzioniPagina item in v_lstPageDefinition)
                {
                    // Called again for each entry with the same offsets, before any field is
                    // filled.
                    m_mainPDFL.initClass(leftOffset, topOffset);
                    // Template choice. An entry with NumeroPagina above 0 uses NP2C when
                    // StampaModello is true and NP2C_BLANK otherwise. A null entry, or one with
                    // NumeroPagina 0 or less, always uses NP2C. Example: {NumeroPagina=2,
                    // StampaModello=false} binds the blank template, while {NumeroPagina=0,
                    // StampaModello=false} still binds NP2C.
                    if (item != null && item.NumeroPagina > 0)
                    {
                        if (item.StampaModello == true)
                        {
                            pdfTemplateModel = new MemoryStream(docTemplate.NP2C);
                        }
                        else
                        {
                            pdfTemplateModel = new MemoryStream(docTemplate.NP2C_BLANK);
                        }
                    }
                    else
                    {
                        pdfTemplateModel = new MemoryStream(docTemplate.NP2C);
                    }
                    // Rebinding replaces the previous entry's filled document, so each entry
                    // starts from an unfilled template. Every field below is then filled again
                    // with the same data, whichever page the entry keeps.
                    objForm.BindPdf(pdfTemplateModel);
                    
                    //targa fronte
                    objForm.FillField("TargaFronte", this.TargaFronte.Valore);

                    //ufficio operativo
                    objForm.FillField("UfficioProvinciale", this.UfficioOpertivo.Valore);

                    //pratica
                    objForm.FillField("NumeroPratica", this.NumeroPratica.Valore);

                    //codice formalita
                    objForm.FillField("CodiceFormalita", this.CodiceFormalita.Valore);

                    //dati veicolo
                    objForm.FillField("CodiceClasse", this.DatiVeicolo.CodiceClasse.Valore);
                    // Each field is matched by its name in the template. A name that differs from
                    // the template, even in letter case, no longer lines up with that template
                    // field. Only the Valore of each property is passed.
                    objForm.FillField("Classe", this.DatiVeicolo.Classe.Valore);
                    objForm.FillField("Uso", this.DatiVeicolo.Uso.Valore);
                    objForm.FillField("CodiceUso", this.DatiVeicolo.CodiceUso.Valore);
                    objForm.FillField("Omologazione", this.DatiVeicolo.Omologazione.Valore);
                    // Template names differ in style: FABBRICA is upper case and tipo is lower
                    // case. Both must stay exactly as written here.
                    objForm.FillField("FABBRICA", this.DatiVeicolo.FabbricaTipo.Valore);
                    objForm.FillField("tipo", this.DatiVeicolo.Tipo.Valore);
                    objForm.FillField("NumeroTelaio", this.DatiVeicolo.NumeroTelaio.Valore);
                    objForm.FillField("DataPrimaImmatricolazione", this.DatiVeicolo.DataPrimaImmatricolazione.Valore);
                    objForm.FillField("TargaPrecedente", this.DatiVeicolo.TargaPrecedente.Valore);
                    objForm.FillField("NazionalitaFabbricazione", this.DatiVeicolo.NazionalitaFabbricazione.Valore);
                    objForm.FillField("Carrozzeria", this.DatiVeicolo.Carrozzeria.Valore);
                    objForm.FillField("CodiceDestinazione", this.DatiVeicolo.CodiceDestinazione.Valore);

                    objForm.FillField("Destinazione", this.DatiVeicolo.Destinazione.Valore);
                    objForm.FillField("Allestimento", this.DatiVeicolo.Allestimento.Valore);
                    objForm.FillField("Alimentazione", this.DatiVeicolo.Alimentazione.Valore);
                    objForm.FillField("Cilindrata", this.DatiVeicolo.Cilindrata.Valore);
                    // The template field is called Potenza but receives PotenzaFiscale.
                    objForm.FillField("Potenza", this.DatiVeicolo.PotenzaFiscale.Valore);
                    objForm.FillField("NumeroAssi", this.DatiVeicolo.NumeroAssi.Valore);
                    objForm.FillField("NumeroPostiTotali", this.DatiVeicolo.NumeroPostiTotali.Valore);
                    objForm.FillField("Tara", this.DatiVeicolo.Tara.Valore);
                    objForm.FillField("Portata", this.DatiVeicolo.Portata.Valore);
                    objForm.FillField("MassaComplessiva", this.DatiVeicolo.MassaComplessiva.Valore);

                    
                    //dati venditore
                    objForm.FillField("CognomeVenditore", this.DatiVenditore.Cognome.Valore);
                    // Every this.DatiVenditore access runs the getter again. Its zero-only
                    // defaults and forced sizes give the same result each time, so repeated reads
                    // do not drift.
                    objForm.FillField("TipoSocietaVenditore", this.DatiVenditore.TipoSocieta.Valore);
                    objForm.FillField("NomeVenditore", this.DatiVenditore.Nome.Valore);
                    objForm.FillField("SessoVenditore", this.DatiVenditore.Sesso.Valore);
                    objForm.FillField("CodiceFiscaleVenditore", this.DatiVenditore.CodiceFiscale.Valore);
                    objForm.FillField("ComuneNascitaVenditore", this.DatiVenditore.DatiNascita.Luogo.Valore);
                    objForm.FillField("ProvinciaNascitaVenditore", this.DatiVenditore.DatiNascita.Provincia.Valore);
                    objForm.FillField("DataNascitaVenditore", this.DatiVenditore.DatiNascita.DataNascita.Valore);
                    objForm.FillField("IndirizzoVenditore", this.DatiVenditore.DatiResidenza.Indirizzo.Valore);
                    objForm.FillField("CivicoVenditore", this.DatiVenditore.DatiResidenza.Civico.Valore);
                    objForm.FillField("CapVenditore", this.DatiVenditore.DatiResidenza.Cap.Valore);
                    objForm.FillField("ComuneResidenzaVenditore", this.DatiVenditore.DatiResidenza.Comune.Valore);
                    objForm.FillField("FrazioneResidenzaVenditore", this.DatiVenditore.DatiResidenza.Frazione.Valore);
                    objForm.FillField("ProvinciaResidenzaVenditore", this.DatiVenditore.DatiResidenza.Provincia.Valore);
                    // Receives the Numero value positioned at X 1900 on the address row.
                    objForm.FillField("NumeroSoggettiVenditore", this.DatiVenditore.Numero.Valore);

                    //dati acquirente
                    objForm.FillField("CognomeAcquirente", this.DatiAcquirente.Cognome.Valore);
                    objForm.FillField("TipoSocietaAcquirente", this.DatiAcquirente.TipoSocieta.Valore);
                    objForm.FillField("NomeAcquirente", this.DatiAcquirente.Nome.Valore);
                    objForm.FillField("SessoAcquirente", this.DatiAcquirente.Sesso.Valore);
                    objForm.FillField("CodiceFiscaleAcquirente", this.DatiAcquirente.CodiceFiscale.Valore);
                    objForm.FillField("ComuneNascitaAcquirente", this.DatiAcquirente.DatiNascita.Luogo.Valore);
                    objForm.FillField("ProvinciaNascitaAcquirente", this.DatiAcquirente.DatiNascita.Provincia.Valore);
                    objForm.FillField("DataNascitaAcquirente", this.DatiAcquirente.DatiNascita.DataNascita.Valore);
                    objForm.FillField("IndirizzoAcquirente", this.DatiAcquirente.DatiResidenza.Indirizzo.Valore);
                    objForm.FillField("CivicoAcquirente", this.DatiAcquirente.DatiResidenza.Civico.Valore);
                    objForm.FillField("CapAcquirente", this.DatiAcquirente.DatiResidenza.Cap.Valore);
                    objForm.FillField("ComuneResidenzaAcquirente", this.DatiAcquirente.DatiResidenza.Comune.Valore);
                    objForm.FillField("FrazioneResidenzaAcquirente", this.DatiAcquirente.DatiResidenza.Frazione.Valore);
                    objForm.FillField("ProvinciaResidenzaAcquirente", this.DatiAcquirente.DatiResidenza.Provincia.Valore);
                    objForm.FillField("NumeroSoggettiAcquirente", this.DatiAcquirente.Numero.Valore);

                    //documentazione
                    objForm.FillField("DataAtto", this.DatiDocumentazione.Atto.Data.Valore);
                    // The deed form and price come from DatiDocumentazione.Atto. They are separate
                    // from DatiIstanzaAcquirente.PrezzoVeicolo, which fills prezzo_veicolo_euro
                    // further down.
                    objForm.FillField("Forma", this.DatiDocumentazione.Atto.Forma.Valore);
                    objForm.FillField("Prezzo", this.DatiDocumentazione.Atto.PrezzoVeicolo.Valore);

                    objForm.FillField("DataImmatricolazioneCC", this.DatiDocumentazione.CartaCircolazione.DataImmatricolazione.Valore);
                    objForm.FillField("DataEffettivoRilascioCC", this.DatiDocumentazione.CartaCircolazione.DataEffettivoRilascio.Valore);
                    // The field name contains an accented letter and must match the template's
                    // name exactly, character for character.
                    objForm.FillField("DataConformitàCC", this.DatiDocumentazione.CartaCircolazione.DataConformita.Valore);
                    objForm.FillField("DataEsteraCC", this.DatiDocumentazione.CartaCircolazione.DataEstera.Valore);
                    // Checkboxes are set only when the flag is Si (S is the same value). Any other
                    // value leaves the template's own state.
                    if (this.DatiDocumentazione.isLeasing == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("chkLeasing", true);
                    }
                    // Filled whatever the leasing flag is, so an expiry date prints even when
                    // chkLeasing is left unticked.
                    objForm.FillField("DataScadenzaLeasing", this.DatiDocumentazione.DataScadenzaLeasing.Valore);
                    if (this.DatiDocumentazione.isPattoRiservatoDominio == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("chkPattoRiservatoDominio", true);
                    }

                    // ImportoConcorrenza gets no defaults in the DatiDocumentazione getter. Its
                    // Valore is passed exactly as the caller left it.
                    objForm.FillField("ImportoConcorrenza", this.DatiDocumentazione.ImportoConcorrenza.Valore);
                    if (this.DatiDocumentazione.isAttoSoggettoIVA == mainPDFL.ConfermaCheck.Si)
                    {
                        // These three checkbox fields have no chk prefix, unlike chkLeasing and
                        // chkPattoRiservatoDominio.
                        objForm.FillField("AttoSoggettoIVA", true);
                    }
                    if (this.DatiDocumentazione.isTitoloCumulativo == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("TitoloCumulativo", true);
                    }
                    if (this.DatiDocumentazione.isRavvedimentoOperoso == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("RavvedimentoOperoso", true);
                    }

                    // Free-form text for the box the getter places at X 210, Y 2180 in Courier
                    // New.
                    objForm.FillField("AltriDati", this.DatiDocumentazione.AltriDati.Valore);
                    // Filled here, after the documentation fields, although TargaFronte was filled
                    // first. Field order does not affect placement because each value goes to its
                    // named field.
                    objForm.FillField("TargaRetro", this.TargaRetro.Valore);

                    // Two values share one form field, split by a newline. Example: CodiceAgenzia
                    // "A12" and Timbro "OFFICE" give "A12\nOFFICE". String concatenation treats a
                    // null side as empty, so a null CodiceAgenzia gives "\nOFFICE".
                    objForm.FillField("Timbro", this.CodiceAgenzia.Valore + "\n" + this.Timbro.Valore);

                    //pagamenti
                    objForm.FillField("1aPRESENTAZIONEIMPOSTA", this.DatiImportiPratica.PrimaPresentazione.IPT.Valore);
                    // Each payment line has a first-presentation and a second-presentation field,
                    // filled as pairs from the two columns of DatiImportiPratica.
                    objForm.FillField("2aPRESENTAZIONEIMPOSTA", this.DatiImportiPratica.SecondaPresentazione.IPT.Valore);

                    objForm.FillField("1aPRESENTAZIONESANZIONI", this.DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore);
                    objForm.FillField("2aPRESENTAZIONESANZIONI", this.DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore);

                    objForm.FillField("1aPRESENTAZIONEINTERESSI", this.DatiImportiPratica.PrimaPresentazione.Interessi.Valore);
                    objForm.FillField("2aPRESENTAZIONEINTERESSI", this.DatiImportiPratica.SecondaPresentazione.Interessi.Valore);

                    objForm.FillField("1aPRESENTAZIONEEMOLUMENTI", this.DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore);
                    objForm.FillField("2aPRESENTAZIONEEMOLUMENTI", this.DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore);

                    objForm.FillField("1aPRESENTAZIONEIMPOSTABOLLO", this.DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore);
                    objForm.FillField("2aPRESENTAZIONEIMPOSTABOLLO", this.DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore);

                    // The totals are written exactly as given in Totale.Valore. Nothing here adds
                    // up the lines above, so the caller must keep them consistent.
                    objForm.FillField("TOTALE1", this.DatiImportiPratica.PrimaPresentazione.Totale.Valore);
                    objForm.FillField("TOTALE2", this.DatiImportiPratica.SecondaPresentazione.Totale.Valore);

                    // The amounts in words for both presentations also come straight from the
                    // caller.
                    objForm.FillField("TotaleLetterePresentazione1", this.DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore);
                    objForm.FillField("TotaleLetterePresentazione2", this.DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore);


                    //nominativo aggiuntivo
                    objForm.FillField("CognomeAggiuntivo", this.DatiNominativoAggiuntivo.Cognome.Valore);
                    // The additional-subject fields follow the same order as the seller and buyer
                    // blocks, with the Aggiuntivo suffix.
                    objForm.FillField("TipoSocietaAggiuntivo", this.DatiNominativoAggiuntivo.TipoSocieta.Valore);
                    objForm.FillField("NomeAggiuntivo", this.DatiNominativoAggiuntivo.Nome.Valore);
                    objForm.FillField("SessoAggiuntivo", this.DatiNominativoAggiuntivo.Sesso.Valore);
                    objForm.FillField("CodiceFiscaleAggiuntivo", this.DatiNominativoAggiuntivo.CodiceFiscale.Valore);
                    objForm.FillField("ComuneNascitaAggiuntivo", this.DatiNominativoAggiuntivo.DatiNascita.Luogo.Valore);
                    objForm.FillField("ProvinciaNascitaAggiuntivo", this.DatiNominativoAggiuntivo.DatiNascita.Provincia.Valore);
                    objForm.FillField("DataNascitaAggiuntivo", this.DatiNominativoAggiuntivo.DatiNascita.DataNascita.Valore);
                    objForm.FillField("IndirizzoAggiuntivo", this.DatiNominativoAggiuntivo.DatiResidenza.Indirizzo.Valore);
                    objForm.FillField("CivicoAggiuntivo", this.DatiNominativoAggiuntivo.DatiResidenza.Civico.Valore);
                    objForm.FillField("CapAggiuntivo", this.DatiNominativoAggiuntivo.DatiResidenza.Cap.Valore);
                    objForm.FillField("ComuneResidenzaAggiuntivo", this.DatiNominativoAggiuntivo.DatiResidenza.Comune.Valore);
                    objForm.FillField("FrazioneResidenzaAggiuntivo", this.DatiNominativoAggiuntivo.DatiResidenza.Frazione.Valore);
                    objForm.FillField("ProvinciaResidenzaAggiuntivo", this.DatiNominativoAggiuntivo.DatiResidenza.Provincia.Valore);
                    // Comes from the property spelled QualficaSoggetto.
                    objForm.FillField("QualificaAggiuntivo", this.DatiNominativoAggiuntivo.QualficaSoggetto.Valore);


                    //istanza acquirente
                    objForm.FillField("UfficioProvincialePRA", this.DatiIstanzaAcquirente.UfficioProvinciale.Valore);
                    // UfficioProvincialePRA is filled from the request section, separately from
                    // the UfficioProvinciale field filled earlier from UfficioOpertivo.
                    objForm.FillField("IstanzaAcquirenteTesto", this.DatiIstanzaAcquirente.TestoIstanza.Valore);

                    // The role checkboxes are only ever set to true. A flag other than Si leaves
                    // the template's default for that box.
                    if (this.DatiIstanzaAcquirente.isLegaleRappresentante == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckLegale", true);
                    }
                    if (this.DatiIstanzaAcquirente.isProcuratoreMandatario == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckProcuratore", true);
                    }
                    if (this.DatiIstanzaAcquirente.isLocatarioDitta == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckLocatario", true);
                    }

                    // The buyer's document fields. The issuing authority is positioned slightly
                    // above and smaller than the others by the getter.
                    objForm.FillField("TipoDocumentoAcquirente", this.DatiIstanzaAcquirente.DocumentoAcquirente.Tipologia.Valore);
                    objForm.FillField("NumeroDocumentoAcquirente", this.DatiIstanzaAcquirente.DocumentoAcquirente.Numero.Valore);
                    objForm.FillField("EnteRilascioDocumentoAcquirente", this.DatiIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.Valore);
                    objForm.FillField("DataRilascioDocumentoAcquirente", this.DatiIstanzaAcquirente.DocumentoAcquirente.DataRilascio.Valore);
                    objForm.FillField("LuogoDataAcquirente", this.DatiIstanzaAcquirente.LuogoDataAcquirente.Valore);


                    // Both VAT checkboxes are set when both flags are Si. Nothing here makes them
                    // exclusive.
                    if (this.DatiIstanzaAcquirente.isAttoNonIVA == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckIVANO", true);
                    }
                    if (this.DatiIstanzaAcquirente.isAttoIVA == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckIVASI", true);
                    }
                    // Takes the request-section price, not DatiDocumentazione.Atto.PrezzoVeicolo,
                    // which fills the Prezzo field.
                    objForm.FillField("prezzo_veicolo_euro", this.DatiIstanzaAcquirente.PrezzoVeicolo.Valore);

                    //DATI VENDITORE
                    objForm.FillField("CognomeIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.Cognome.Valore);
                    objForm.FillField("NomeIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.Nome.Valore);
                    objForm.FillField("LuogoNascitaIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.Valore);
                    objForm.FillField("ProvinciaNascitaIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.Valore);
                    objForm.FillField("DataNascitaIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.Valore);
                    // Despite the field name, this receives the seller's tax code, not a birth
                    // value.
                    objForm.FillField("CodiceFiscaleNascitaIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.CodiceFiscale.Valore);
                    // The residence-place field receives the town (Comune). The nested seller's
                    // province and hamlet are not written anywhere in this method.
                    objForm.FillField("LuogoResidenzaIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.Valore);
                    objForm.FillField("IndirizzoIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.Valore);
                    objForm.FillField("NumeroCivicoIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.Valore);
                    objForm.FillField("CAPIstanzaVenditore", this.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.Valore);
                    // The seller-side role checkboxes use the same set-only-when-Si rule as the
                    // buyer-side ones.
                    if (this.DatiIstanzaAcquirente.isVenditoreProcuratoreMandatario == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckProcuratoreVend", true);
                    }
                    
                    if (this.DatiIstanzaAcquirente.isVenditoreLegaleRappresentante == mainPDFL.ConfermaCheck.Si)
                    {
                        objForm.FillField("CheckLegaleVend", true);
                    }
                    // Only the number is written from DocumentoVenditore.
                    objForm.FillField("NumDocVend", this.DatiIstanzaAcquirente.DocumentoVenditore.Numero.Valore);
                    // With more than one entry, only the entry's page is kept. With exactly one
                    // entry, the whole filled form is kept and the page is chosen later by
                    // Extract.
                    if (v_lstPageDefinition.Count != 1)
                    {
                        // Aspose page collections are numbered from 1, so NumeroPagina 1 is the
                        // first template page. A null entry throws here, because its NumeroPagina
                        // is read, and ends in the catch block.
                        objDoc.Pages.Add(objForm.Document.Pages[item.NumeroPagina]);
                        pdfWriterModel = new MemoryStream();
                        // Saves every page collected so far into a new stream, so only the stream
                        // from the last iteration holds all pages. Example: for three entries,
                        // objDoc has 1, 2 and 3 pages after each pass, and the final stream has 3.
                        objDoc.Save(pdfWriterModel);
                    }
                    else
                    {
                        // The entire filled template is saved, so the page number still refers to
                        // the template's own numbering.
                        pdfWriterModel = new MemoryStream();
                        objForm.Save(pdfWriterModel);
                    }
                }
                // Page numbers to keep from pdfWriterModel, built in list order.
                List<int> PageList = new List<int>();

                foreach (mainPDFL.OpzioniPagina item in v_lstPageDefinition)
                {
                    // With more than one entry, pdfWriterModel holds only the collected pages,
                    // numbered 1..n in list order, so the entry's position is added whatever its
                    // template number. With one entry, the whole filled form was saved, so the
                    // template number is used unchanged. The caller's OpzioniPagina objects are
                    // left as they are.
                    PageList.Add(v_lstPageDefinition.Count != 1 ? PageList.Count + 1 : item.NumeroPagina);
                }
                // Receives only the extracted pages and is the input to createPDF_A.
                MemoryStream outpdfTemplateModel = new MemoryStream();
                // Extract copies the listed page numbers from pdfWriterModel into a new stream.
                // Every number in PageList must exist in that stream.
                objEditorPDF.Extract(pdfWriterModel, PageList.ToArray(), outpdfTemplateModel);

                //crea file temporaneo
                if (m_mainPDFL.createPDF_A(outpdfTemplateModel, ref pathCompleto) == false)
                {
                    // The same value 1 as the catch path. Callers tell the two apart only by this
                    // message in Errore.
                    m_strErrore = "Errore creazione file: \nProvare a  chiudere tutti i PDF in visualizzazione";
                    return 1;
                }
                // From here on, the Errore-free state and m_strPathTemp both describe the file
                // about to be printed.
                m_strPathTemp = pathCompleto;
                // The offsets were already given to initClass, so zeros are passed here. Success
                // or failure from this point is whatever printDirectly reports.
                int retValue = m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, 0, 0);
                return retValue;
            }
            catch (Exception ex)
            {
                // Any exception from binding, filling, saving, extracting or a null list shows a
                // message box titled Catch. The code then records the message for Errore and
                // returns 1.
                MessageBox.Show(ex.Message, "Catch");
                m_strErrore = ex.Message;
                return 1;
            }
        }
    }
}
