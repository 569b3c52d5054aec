/*
 * Fills and prints the NP3C form with Aspose.Pdf. The class keeps one coordinate record for each
 * header field, plus grouped records for seller, buyer, vehicle, documentation and amounts. Each
 * record is exposed by a property whose getter writes default X/Y positions over zero values and
 * forces a font size before returning the stored object, so reading a property changes state.
 * Callers set values through these properties and then call printDocument with a list of page
 * definitions. printDocument loads the docTemplate bytes once per entry, fills the form fields by
 * name, copies one template page per entry into a new document, converts it to PDF/A through
 * mainPDFL and passes the file to printDirectly, reporting failures as 1 plus the Errore text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Pdf;
using Aspose.Pdf.Facades;

namespace GestioneStampeAspose {
    // Gestione della stampa del NP3C
    /* Note: le coordinate prevedono il passaggio dell'oggetto CampoCoordinate */

    public class clsNP3C : intDefMethod {

        /// <summary>
        /// Set from the second constructor's flag and false with the first one; printDocument
        /// chooses the template for each page from OpzioniPagina.StampaModello.
        /// </summary>
        private Boolean m_blnModello;
        /// <summary>
        /// Helper used at the end of printDocument: createPDF_A writes the extracted pages to the
        /// output file, and printDirectly receives that file together with the printer name,
        /// preview flag and offsets.
        /// </summary>
        private mainPDFL m_mainPDFL = new mainPDFL();

        /// <summary>
        /// Starts as the constructor's folder plus \temp.pdf and is overwritten with the temp file
        /// path after a successful PDF/A conversion in printDocument, so afterwards it names the
        /// last generated file.
        /// </summary>
        private String m_strPathTemp = "";
        /// <summary>
        /// Text of the last failure. printDocument clears it on entry and sets it when createPDF_A
        /// returns false or an exception is caught.
        /// </summary>
        private String m_strErrore = "";
        /// <summary>
        /// Single-value header fields. Each has a property whose getter replaces a zero X or Y with
        /// a default; the Valore of each is what printDocument writes into the matching form field.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strTarga = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTargaRetro = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNumeroPratica = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceAgenzia = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTimbro = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strFormalita = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFormalita = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// The seller and buyer records get per-field defaults from DatiVenditore and
        /// DatiAcquirente, which use the same X positions with Y values 420 apart.
        /// </summary>
        private mainPDFL.clsDatiAnagrafici m_objVenditore = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objAcquirente = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objAggiuntivo = new mainPDFL.clsDatiAnagrafici();
        /// <summary>
        /// The vehicle and documentation records get their defaults from DatiVeicolo and
        /// DatiDocumentazione when read; the check-box coordinates inside the documentation record
        /// are filled by recheckAllChecks.
        /// </summary>
        private mainPDFL.clsDatiVeicolo m_objVeicolo = new mainPDFL.clsDatiVeicolo();
        private mainPDFL.clsDocumentazione m_objDocumentazione = new mainPDFL.clsDocumentazione();
        private mainPDFL.clsDichiarazioneVendita m_objDichiarazioneVendita = new mainPDFL.clsDichiarazioneVendita();
        private mainPDFL.clsAtto m_objAtto = new mainPDFL.clsAtto();
        /// <summary>
        /// Amounts for a first and a second presentation, which DatiImportiPratica lays out as two
        /// columns at X = 1740 and X = 1980.
        /// </summary>
        private mainPDFL.clsImportiPratica m_objDatiImporti = new mainPDFL.clsImportiPratica();

        /// <summary>
        /// The temp path is built by plain concatenation, so "D:\tmp" gives "D:\tmp\temp.pdf", and
        /// a folder ending in a backslash yields a doubled separator. The flag stays false.
        /// </summary>
        public clsNP3C(String v_strPathTemp) {
           
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        /// <summary>
        /// Same path rule as the other constructor; the flag is stored as given.
        /// </summary>
        public clsNP3C(String v_strPathTemp, Boolean v_flagModello) {
           
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        /// <summary>
        /// Read-only view of the failure text. It is empty after a printDocument call that did not
        /// fail through its own checks or an exception.
        /// </summary>
        public String Errore {
            get {
                return m_strErrore;
            }
        }

       

        /// <summary>
        /// Lazy defaults: a coordinate left at 0 becomes 110 or 390, and FontSize is forced to 14
        /// on every read. Because of this, a caller cannot place the plate at coordinate 0 or
        /// change its size through this property. The setter stores the given record unchanged, and
        /// the defaults are applied the next time the getter runs, which printDocument does for
        /// every field it fills.
        /// </summary>
        public mainPDFL.CampoCoordinate Targa{
            
            get{

                // X and Y are checked independently. Example: a record with X = 0 and Y = 500
                // comes back as X = 110, Y = 500.
                if (m_strTarga.X == 0)
                    m_strTarga.X = 110;

                if (m_strTarga.Y == 0)
                    m_strTarga.Y = 390;

                // Assigned unconditionally, unlike X and Y, so any font size the caller set is
                // lost on each read.
                m_strTarga.FontSize = 14;

                return m_strTarga;
            }
            set{
                m_strTarga = value;
            }
        }

        /// <summary>
        /// Same lazy-default pattern as Targa, with (480, 400) and font 11. CodiceFormalita shares
        /// Y = 400, so both defaults land on one row.
        /// </summary>
        public mainPDFL.CampoCoordinate Formalita {

            get {

                if (m_strFormalita.X == 0)
                    m_strFormalita.X = 480;

                if (m_strFormalita.Y == 0)
                    m_strFormalita.Y = 400;

                m_strFormalita.FontSize = 11;

                return m_strFormalita;
            }
            set {
                m_strFormalita = value;
            }
        }


        /// <summary>
        /// Default X = 1900 puts the formality code to the right of Formalita on the same row. Font
        /// 11 is overwritten on every read.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceFormalita {

            get {

                if (m_strCodiceFormalita.X == 0)
                    m_strCodiceFormalita.X = 1900;

                if (m_strCodiceFormalita.Y == 0)
                    m_strCodiceFormalita.Y = 400;

                m_strCodiceFormalita.FontSize = 11;

                return m_strCodiceFormalita;
            }
            set {
                m_strCodiceFormalita = value;
            }
        }

        /// <summary>
        /// Defaults (350, 2420) at font 6. printDocument does not give this value its own field: it
        /// joins it with Timbro into the single "Timbro" form field.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceAgenzia {

            get {

                if (m_strCodiceAgenzia.X == 0)
                    m_strCodiceAgenzia.X = 350;

                if (m_strCodiceAgenzia.Y == 0)
                    m_strCodiceAgenzia.Y = 2420;

                m_strCodiceAgenzia.FontSize = 6;

                return m_strCodiceAgenzia;
            }
            set {
                m_strCodiceAgenzia = value;
            }
        }

        /// <summary>
        /// Defaults (240, 2450) at font 6, close to CodiceAgenzia. The stored value is written
        /// after the agency code and a newline.
        /// </summary>
        public mainPDFL.CampoCoordinate Timbro {

            get {

                if (m_strTimbro.X == 0)
                    m_strTimbro.X = 240;

                if (m_strTimbro.Y == 0)
                    m_strTimbro.Y = 2450;

                m_strTimbro.FontSize = 6;

                return m_strTimbro;
            }
            set {
                m_strTimbro = value;
            }
        }



        /// <summary>
        /// The getter applies defaults to every amount slot of both presentations before returning
        /// the record. The first column uses X = 1740 and the second X = 1980. Both share the row
        /// values Y = 1700 (IPT), 1790 (SanzioniIPT), 1870 (Interessi), 1950 (Emolumenti), 2040
        /// (ImpostaBollo) and 2120 (Totale).
        /// </summary>
        public mainPDFL.clsImportiPratica DatiImportiPratica{

            get{

                #region "Imposta "

                if (this.m_objDatiImporti.PrimaPresentazione.IPT.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.IPT.X = 1740;

                if (this.m_objDatiImporti.PrimaPresentazione.IPT.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.IPT.Y = 1700;

                // Align, FontType and FontSize are forced on each read, so an amount always leaves
                // this getter right-aligned in Courier New at size 10, whatever the caller set.
                // The same three assignments repeat for every numeric slot below.
                this.m_objDatiImporti.PrimaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.PrimaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.PrimaPresentazione.IPT.FontSize = 10;

                if (this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X = 1740;

                if (this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y = 1790;

                this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontSize = 10;

                if (this.m_objDatiImporti.PrimaPresentazione.Interessi.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.Interessi.X = 1740;

                if (this.m_objDatiImporti.PrimaPresentazione.Interessi.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.Interessi.Y = 1870;

                this.m_objDatiImporti.PrimaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.PrimaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.PrimaPresentazione.Interessi.FontSize = 10;

                if (this.m_objDatiImporti.PrimaPresentazione.Emolumenti.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.Emolumenti.X = 1740;

                if (this.m_objDatiImporti.PrimaPresentazione.Emolumenti.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.Emolumenti.Y = 1950;

                this.m_objDatiImporti.PrimaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.PrimaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.PrimaPresentazione.Emolumenti.FontSize = 10;

                if (this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X = 1740;

                if (this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y = 2040;

                this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontSize = 10;

                if (this.m_objDatiImporti.PrimaPresentazione.Totale.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.Totale.X = 1740;

                if (this.m_objDatiImporti.PrimaPresentazione.Totale.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.Totale.Y = 2120;

                this.m_objDatiImporti.PrimaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.PrimaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.PrimaPresentazione.Totale.FontSize = 10;

                // The amount in words sits away from the numeric column at X = 1260. Only its size
                // (8) is forced; alignment and font type keep whatever the record already holds.
                if (this.m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X == 0)
                    this.m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X = 1260;

                if (this.m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y == 0)
                    this.m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y = 2290;

                this.m_objDatiImporti.PrimaPresentazione.TotaleInLettere.FontSize = 8;


                // Second presentation: the same Y values as the first, with X = 1980. Moving a row
                // means changing the Y in both blocks to keep the two columns aligned.
                if (this.m_objDatiImporti.SecondaPresentazione.IPT.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.IPT.X = 1980;

                if (this.m_objDatiImporti.SecondaPresentazione.IPT.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.IPT.Y = 1700;

                this.m_objDatiImporti.SecondaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.SecondaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.SecondaPresentazione.IPT.FontSize = 10;

                if (this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X = 1980;

                if (this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y = 1790;

                this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontSize = 10;

                if (this.m_objDatiImporti.SecondaPresentazione.Interessi.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.Interessi.X = 1980;

                if (this.m_objDatiImporti.SecondaPresentazione.Interessi.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.Interessi.Y = 1870;

                this.m_objDatiImporti.SecondaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.SecondaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.SecondaPresentazione.Interessi.FontSize = 10;

                if (this.m_objDatiImporti.SecondaPresentazione.Emolumenti.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.Emolumenti.X = 1980;

                if (this.m_objDatiImporti.SecondaPresentazione.Emolumenti.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.Emolumenti.Y = 1950;

                this.m_objDatiImporti.SecondaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.SecondaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.SecondaPresentazione.Emolumenti.FontSize = 10;

                if (this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X = 1980;

                if (this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y = 2040;

                this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontSize = 10;

                if (this.m_objDatiImporti.SecondaPresentazione.Totale.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.Totale.X = 1980;

                if (this.m_objDatiImporti.SecondaPresentazione.Totale.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.Totale.Y = 2120;

                this.m_objDatiImporti.SecondaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                this.m_objDatiImporti.SecondaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                this.m_objDatiImporti.SecondaPresentazione.Totale.FontSize = 10;

                // The second amount in words shares X = 1260 with the first but uses Y = 2370
                // instead of 2290, so the two appear as separate lines.
                if (this.m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X == 0)
                    this.m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X = 1260;

                if (this.m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y == 0)
                    this.m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y = 2370;

                this.m_objDatiImporti.SecondaPresentazione.TotaleInLettere.FontSize = 8;

                #endregion

                return this.m_objDatiImporti;
            }
            // Replacing the record applies no defaults; they are filled the next time the getter
            // is read.
            set{
                m_objDatiImporti = value;
            }
        }

        /// <summary>
        /// Unlike the other record properties, this one returns and stores the deed record as is,
        /// with no default coordinates or font sizes.
        /// </summary>
        public mainPDFL.clsAtto DatiAtto
        {
            get
            {
                return this.m_objAtto;

            }

            set
            {
                this.m_objAtto = value;
            }
        }




        /// <summary>
        /// Header row shared with NumeroPratica at Y = 210. The office goes at X = 480 and the
        /// practice number at X = 1000, both with font 11 forced.
        /// </summary>
        public mainPDFL.CampoCoordinate UfficioOpertivo {

            get {

                if (m_strUfficioOperativo.X == 0)
                    m_strUfficioOperativo.X =480;

                if (m_strUfficioOperativo.Y == 0)
                    m_strUfficioOperativo.Y = 210;

                m_strUfficioOperativo.FontSize = 11;

                return m_strUfficioOperativo;
            }
            set {
                m_strUfficioOperativo = value;
            }
        }



        /// <summary>
        /// Same row as UfficioOpertivo. A zero X becomes 1000, so a caller-set X of 0 cannot be
        /// kept.
        /// </summary>
        public mainPDFL.CampoCoordinate NumeroPratica {

            get {

                if (m_strNumeroPratica.X == 0)
                    m_strNumeroPratica.X = 1000;

                if (m_strNumeroPratica.Y == 0)
                    m_strNumeroPratica.Y = 210;

                m_strNumeroPratica.FontSize = 11;

                return m_strNumeroPratica;
            }
            set {
                m_strNumeroPratica = value;
            }
        }
        


        /// <summary>
        /// The getter walks every text sub-record of the documentation and fills zero coordinates.
        /// Deed data sits on row Y = 1430. The cessation reason is at Y = 1590, the
        /// registration-card dates at Y = 1680, the two mortgage rows at Y = 1760 and 1850, and the
        /// theft/lien fields at X = 830. Check-box records are not touched here.
        /// </summary>
        public mainPDFL.clsDocumentazione DatiDocumentazione{

            get{
                // The Atto row uses X = 240, 420 and 650 on Y = 1430 for Data, Forma and
                // PrezzoVeicolo, each forced to font 8.
                if (m_objDocumentazione.Atto.Data.X == 0)
                    m_objDocumentazione.Atto.Data.X  = 240;

                if (m_objDocumentazione.Atto.Data.Y == 0)
                    m_objDocumentazione.Atto.Data.Y = 1430;

                m_objDocumentazione.Atto.Data.FontSize = 8;

                if (m_objDocumentazione.Atto.Forma.X == 0)
                    m_objDocumentazione.Atto.Forma.X  = 420;

                if (m_objDocumentazione.Atto.Forma.Y == 0)
                    m_objDocumentazione.Atto.Forma.Y = 1430;

                m_objDocumentazione.Atto.Forma .FontSize = 8;

                if (m_objDocumentazione.Atto.PrezzoVeicolo.X == 0)
                    m_objDocumentazione.Atto.PrezzoVeicolo.X  = 650;

                if (m_objDocumentazione.Atto.PrezzoVeicolo.Y == 0)
                    m_objDocumentazione.Atto.PrezzoVeicolo.Y = 1430;

                m_objDocumentazione.Atto.PrezzoVeicolo .FontSize = 8;

                // AltriDati is the only field in this getter given a font type: Courier New at
                // size 7, with default origin (190, 2100).
                if (this.m_objDocumentazione.AltriDati.X == 0)
                    this.m_objDocumentazione.AltriDati.X  = 190;

                if (this.m_objDocumentazione.AltriDati.Y == 0)
                    this.m_objDocumentazione.AltriDati.Y = 2100;

                this.m_objDocumentazione.AltriDati.FontSize = 7;
                this.m_objDocumentazione.AltriDati.FontType = mainPDFL.TipoFont.CourierNew;

                // The cessation reason uses font 9. Its Y = 1590 lies between the cessation check
                // boxes (Y = 1515) and the card dates (Y = 1680).
                if (m_objDocumentazione.CessazioneCircolazione.Causale.X == 0)
                    m_objDocumentazione.CessazioneCircolazione.Causale.X = 240;

                if (m_objDocumentazione.CessazioneCircolazione.Causale.Y == 0)
                    m_objDocumentazione.CessazioneCircolazione.Causale.Y  = 1590;

                m_objDocumentazione.CessazioneCircolazione.Causale.FontSize  = 9;

                // DataAggiornamento and DataNuovoRilascio share Y = 1680 at X = 240 and 520, both
                // at font 9.
                if (m_objDocumentazione.CartaCircolazione.DataAggiornamento.X == 0)
                    m_objDocumentazione.CartaCircolazione.DataAggiornamento.X = 240;

                if (m_objDocumentazione.CartaCircolazione.DataAggiornamento.Y == 0)
                    m_objDocumentazione.CartaCircolazione.DataAggiornamento.Y   = 1680;

                m_objDocumentazione.CartaCircolazione.DataAggiornamento.FontSize = 9;

                 if (m_objDocumentazione.CartaCircolazione.DataNuovoRilascio.X == 0)
                    m_objDocumentazione.CartaCircolazione.DataNuovoRilascio.X  = 520;

                if (m_objDocumentazione.CartaCircolazione.DataNuovoRilascio.Y == 0)
                    m_objDocumentazione.CartaCircolazione.DataNuovoRilascio.Y   = 1680;

                m_objDocumentazione.CartaCircolazione.DataNuovoRilascio.FontSize = 9;

                // First mortgage row at Y = 1760: Causale (240), ImportoLettere (430) and
                // ImportoCifre (1000), all at font 8.
                if (m_objDocumentazione.Ipoteca.Causale.X == 0)
                    m_objDocumentazione.Ipoteca.Causale.X  = 240;

                if (m_objDocumentazione.Ipoteca.Causale.Y == 0)
                    m_objDocumentazione.Ipoteca.Causale.Y = 1760;

                m_objDocumentazione.Ipoteca.Causale. FontSize = 8;

                 if (m_objDocumentazione.Ipoteca.ImportoLettere.X == 0)
                    m_objDocumentazione.Ipoteca.ImportoLettere.X  = 430;

                if (m_objDocumentazione.Ipoteca.ImportoLettere.Y == 0)
                    m_objDocumentazione.Ipoteca.ImportoLettere.Y = 1760;

                m_objDocumentazione.Ipoteca.ImportoLettere. FontSize = 8;

                 if (m_objDocumentazione.Ipoteca.ImportoCifre.X == 0)
                    m_objDocumentazione.Ipoteca.ImportoCifre.X  = 1000;

                if (m_objDocumentazione.Ipoteca.ImportoCifre.Y == 0)
                    m_objDocumentazione.Ipoteca.ImportoCifre.Y  = 1760;

                m_objDocumentazione.Ipoteca.ImportoCifre. FontSize = 8;

                // Second mortgage row at Y = 1850: NumeroEffetti, ImportoEffetti,
                // AmmontareCapitale and DataScadenzaCredito at X = 240, 440, 650 and 1030.
                if (m_objDocumentazione.Ipoteca.NumeroEffetti.X == 0)
                    m_objDocumentazione.Ipoteca.NumeroEffetti.X  = 240;

                if (m_objDocumentazione.Ipoteca.NumeroEffetti.Y == 0)
                    m_objDocumentazione.Ipoteca.NumeroEffetti.Y = 1850;

                m_objDocumentazione.Ipoteca.NumeroEffetti.FontSize = 8;

                if (m_objDocumentazione.Ipoteca.ImportoEffetti.X == 0)
                    m_objDocumentazione.Ipoteca.ImportoEffetti.X  = 440;

                if (m_objDocumentazione.Ipoteca.ImportoEffetti.Y == 0)
                    m_objDocumentazione.Ipoteca.ImportoEffetti.Y  = 1850;

                m_objDocumentazione.Ipoteca.ImportoEffetti.FontSize = 8;

                if (m_objDocumentazione.Ipoteca.AmmontareCapitale.X == 0)
                    m_objDocumentazione.Ipoteca.AmmontareCapitale.X = 650;

                if (m_objDocumentazione.Ipoteca.AmmontareCapitale.Y == 0)
                    m_objDocumentazione.Ipoteca.AmmontareCapitale.Y = 1850;

                m_objDocumentazione.Ipoteca.AmmontareCapitale.FontSize = 8;

                if (m_objDocumentazione.Ipoteca.DataScadenzaCredito.X == 0)
                    m_objDocumentazione.Ipoteca.DataScadenzaCredito.X = 1030;

                if (m_objDocumentazione.Ipoteca.DataScadenzaCredito.Y == 0)
                    m_objDocumentazione.Ipoteca.DataScadenzaCredito.Y = 1850;

                m_objDocumentazione.Ipoteca.DataScadenzaCredito.FontSize = 8;

                // The theft/lien date and amount share X = 830 and stack at Y = 1520 and 1600,
                // both at font 8.
                if (m_objDocumentazione.FurtoVincoli.Data.X == 0)
                    m_objDocumentazione.FurtoVincoli.Data.X  = 830;

                if (m_objDocumentazione.FurtoVincoli.Data.Y == 0)
                    m_objDocumentazione.FurtoVincoli.Data.Y = 1520;

                m_objDocumentazione.FurtoVincoli.Data.FontSize = 8;

                if (m_objDocumentazione.FurtoVincoli.Importo.X == 0)
                    m_objDocumentazione.FurtoVincoli.Importo.X  = 830;

                if (m_objDocumentazione.FurtoVincoli.Importo.Y == 0)
                    m_objDocumentazione.FurtoVincoli.Importo.Y = 1600;

                m_objDocumentazione.FurtoVincoli.Importo.FontSize = 8;


                return m_objDocumentazione;

            }
            set{
                m_objDocumentazione = value;
            }
        }

        /// <summary>
        /// For each yes/no flag of the documentation record that equals Si, this gives the matching
        /// check record default coordinates where they are zero, sets its Valore to "X" and forces
        /// font 11. A flag with any other value leaves its check record untouched, so an "X"
        /// written earlier stays. It writes straight to m_objDocumentazione, so the text-field
        /// defaults of DatiDocumentazione are not applied by this method.
        /// </summary>
        private void recheckAllChecks() {

            // The Leasing and PattoRiservatoDominio checks share row Y = 1670, at X = 910 and
            // 1140.
            if (this.m_objDocumentazione.isLeasing == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckLeasing.X == 0)
                    this.m_objDocumentazione.CheckLeasing.X = 910;

                if (this.m_objDocumentazione.CheckLeasing.Y == 0)
                    this.m_objDocumentazione.CheckLeasing.Y = 1670;

                this.m_objDocumentazione.CheckLeasing.Valore = "X";
                this.m_objDocumentazione.CheckLeasing.FontSize = 11;
            }

            if (this.m_objDocumentazione.isPattoRiservatoDominio == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckPattoRiservatoDominio.X == 0)
                    this.m_objDocumentazione.CheckPattoRiservatoDominio.X = 1140;

                if (this.m_objDocumentazione.CheckPattoRiservatoDominio.Y == 0)
                    this.m_objDocumentazione.CheckPattoRiservatoDominio.Y = 1670;

                this.m_objDocumentazione.CheckPattoRiservatoDominio.Valore = "X";
                this.m_objDocumentazione.CheckPattoRiservatoDominio.FontSize = 11;
            }

            // Several checks share rows. Y = 2005 holds TitoloCumulativoInAtti (460),
            // TitoloCumulativo (680), AttoInterpellanza (915) and RavvedimentoOperoso (1140). Y =
            // 1925 holds AttoSoggettoIVA (460), ExArticolo2688 (915) and RipristinoContinuita
            // (1140).
            if (this.m_objDocumentazione.isRavvedimentoOperoso == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckRavvedimentoOperoso.X == 0)
                    this.m_objDocumentazione.CheckRavvedimentoOperoso.X = 1140;

                if (this.m_objDocumentazione.CheckRavvedimentoOperoso.Y == 0)
                    this.m_objDocumentazione.CheckRavvedimentoOperoso.Y = 2005;

                this.m_objDocumentazione.CheckRavvedimentoOperoso.Valore = "X";
                this.m_objDocumentazione.CheckRavvedimentoOperoso.FontSize = 11;
            }
            
            if (this.m_objDocumentazione.isTitoloCumulativo == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckTitoloCumulativo.X == 0)
                    this.m_objDocumentazione.CheckTitoloCumulativo.X = 680;

                if (this.m_objDocumentazione.CheckTitoloCumulativo.Y == 0)
                    this.m_objDocumentazione.CheckTitoloCumulativo.Y = 2005;

                this.m_objDocumentazione.CheckTitoloCumulativo.Valore = "X";
                this.m_objDocumentazione.CheckTitoloCumulativo.FontSize = 11;
            }

            if (this.m_objDocumentazione.isTitoloCumulativoInAtti == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckTitoloCumulativoInAtti.X == 0)
                    this.m_objDocumentazione.CheckTitoloCumulativoInAtti.X = 460;

                if (this.m_objDocumentazione.CheckTitoloCumulativoInAtti.Y == 0)
                    this.m_objDocumentazione.CheckTitoloCumulativoInAtti.Y = 2005;

                this.m_objDocumentazione.CheckTitoloCumulativoInAtti.Valore = "X";
                this.m_objDocumentazione.CheckTitoloCumulativoInAtti.FontSize = 11;
            }
            
            if (this.m_objDocumentazione.isExArticolo2688 == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckExArticolo2688.X == 0)
                    this.m_objDocumentazione.CheckExArticolo2688.X = 915;

                if (this.m_objDocumentazione.CheckExArticolo2688.Y == 0)
                    this.m_objDocumentazione.CheckExArticolo2688.Y = 1925;

                this.m_objDocumentazione.CheckExArticolo2688.Valore = "X";
                this.m_objDocumentazione.CheckExArticolo2688.FontSize = 11;
            }

            if (this.m_objDocumentazione.isAttoInterpellanza == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckAttoInterpellanza.X == 0)
                    this.m_objDocumentazione.CheckAttoInterpellanza.X = 915;

                if (this.m_objDocumentazione.CheckAttoInterpellanza.Y == 0)
                    this.m_objDocumentazione.CheckAttoInterpellanza.Y = 2005;

                this.m_objDocumentazione.CheckAttoInterpellanza.Valore = "X";
                this.m_objDocumentazione.CheckAttoInterpellanza.FontSize = 11;
            }

            if (this.m_objDocumentazione.isRipristinoContinuita == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckRipristinoContinuita.X == 0)
                    this.m_objDocumentazione.CheckRipristinoContinuita.X = 1140;

                if (this.m_objDocumentazione.CheckRipristinoContinuita.Y == 0)
                    this.m_objDocumentazione.CheckRipristinoContinuita.Y = 1925;

                this.m_objDocumentazione.CheckRipristinoContinuita.Valore = "X";
                this.m_objDocumentazione.CheckRipristinoContinuita.FontSize = 11;
            }

            if (this.m_objDocumentazione.isAttoSoggettoIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CheckAttoSoggettoIVA.X == 0)
                    this.m_objDocumentazione.CheckAttoSoggettoIVA.X = 460;

                if (this.m_objDocumentazione.CheckAttoSoggettoIVA.Y == 0)
                    this.m_objDocumentazione.CheckAttoSoggettoIVA.Y = 1925;

                this.m_objDocumentazione.CheckAttoSoggettoIVA.Valore = "X";
                this.m_objDocumentazione.CheckAttoSoggettoIVA.FontSize = 11;
            }

            // The two cessation checks belong to the nested CessazioneCircolazione record, not the
            // top-level one. They share Y = 1515 at X = 420 and 650.
            if (this.m_objDocumentazione.CessazioneCircolazione.isAllegaCDC == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.X == 0)
                    this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.X = 420;

                if (this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.Y == 0)
                    this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.Y = 1515;

                this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.Valore = "X";
                this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.FontSize = 11;
            }

            if (this.m_objDocumentazione.CessazioneCircolazione.isAllegaTarghe == mainPDFL.ConfermaCheck.Si)
            {
                if (this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.X == 0)
                    this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.X = 650;

                if (this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.Y == 0)
                    this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.Y = 1515;

                this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.Valore = "X";
                this.m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.FontSize = 11;
            }

            


        }

        /// <summary>
        /// Seller block rows: Y = 600 (Cognome, TipoSocieta); 690 (Nome, Sesso); 775
        /// (CodiceFiscale, birth Luogo, Provincia, DataNascita); 850 (Indirizzo, Civico); 940 (Cap,
        /// Comune, Frazione, Provincia, Numero). Font 11 is forced on each field. The right-hand
        /// column uses X = 1790, except Numero at 1900.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiVenditore{
            get{

                if (m_objVenditore.Cognome.X == 0)
                    m_objVenditore.Cognome.X = 180;

                if (m_objVenditore.Cognome.Y == 0)
                    m_objVenditore.Cognome.Y = 600;

                m_objVenditore.Cognome.FontSize = 11;

                if (m_objVenditore.Nome.X ==0)
                    m_objVenditore.Nome.X  = 180;

                if (m_objVenditore.Nome.Y == 0)
                    m_objVenditore.Nome.Y = 690;

                m_objVenditore.Nome.FontSize = 11;

                if (m_objVenditore.TipoSocieta.X == 0)
                    m_objVenditore.TipoSocieta.X = 1790;

                if (m_objVenditore.TipoSocieta.Y == 0)
                    m_objVenditore.TipoSocieta.Y = 600;

                m_objVenditore.TipoSocieta.FontSize = 11;

                if (m_objVenditore.Sesso.X == 0)
                    m_objVenditore.Sesso.X  = 1790;

                if (m_objVenditore.Sesso.Y == 0)
                    m_objVenditore.Sesso.Y = 690;

                m_objVenditore.Sesso.FontSize = 11;

                if (m_objVenditore.CodiceFiscale.X == 0)
                    m_objVenditore.CodiceFiscale.X = 180;

                if (m_objVenditore.CodiceFiscale.Y == 0)
                    m_objVenditore.CodiceFiscale.Y = 775;

                m_objVenditore.CodiceFiscale.FontSize = 11;

                // Birth data shares the tax-code row Y = 775: Luogo at X = 780, Provincia at 1660
                // and DataNascita at 1790.
                if (m_objVenditore.DatiNascita.Luogo.X == 0)
                    m_objVenditore.DatiNascita.Luogo.X = 780;

                if (m_objVenditore.DatiNascita.Luogo.Y == 0)
                    m_objVenditore.DatiNascita.Luogo.Y = 775;

                m_objVenditore.DatiNascita.Luogo.FontSize = 11;
                
                if (m_objVenditore.DatiNascita.Provincia.X == 0)
                    m_objVenditore.DatiNascita.Provincia.X =1660;

                if (m_objVenditore.DatiNascita.Provincia.Y == 0)
                    m_objVenditore.DatiNascita.Provincia.Y = 775;

                m_objVenditore.DatiNascita.Provincia.FontSize = 11;

                if (m_objVenditore.DatiNascita.Provincia.X == 0)
                    m_objVenditore.DatiNascita.Provincia.X = 1660;

                if (m_objVenditore.DatiNascita.Provincia.Y == 0)
                    m_objVenditore.DatiNascita.Provincia.Y = 775;

                m_objVenditore.DatiNascita.Provincia.FontSize = 11;

                if (m_objVenditore.DatiNascita.DataNascita.X == 0)
                    m_objVenditore.DatiNascita.DataNascita.X = 1790;

                if (m_objVenditore.DatiNascita.DataNascita.Y == 0)
                    m_objVenditore.DatiNascita.DataNascita.Y = 775;

                m_objVenditore.DatiNascita.DataNascita.FontSize = 11;

                // The three date-part fields get X = -200 on every read, whatever the caller set,
                // and their Y is left as it is. Of the birth-date fields, only the single
                // DataNascita gets a placement at (1790, 775).
                m_objVenditore.DatiNascita.NascitaAA.X = -200;
                m_objVenditore.DatiNascita.NascitaGG.X = -200;
                m_objVenditore.DatiNascita.NascitaMM.X = -200;

                // Address row Y = 850: Indirizzo at X = 180 and Civico at X = 1490.
                if (m_objVenditore.DatiResidenza.Indirizzo.X == 0)
                    m_objVenditore.DatiResidenza.Indirizzo.X = 180;

                if (m_objVenditore.DatiResidenza.Indirizzo.Y == 0)
                    m_objVenditore.DatiResidenza.Indirizzo.Y = 850;

                m_objVenditore.DatiResidenza.Indirizzo.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Civico.X == 0)
                    m_objVenditore.DatiResidenza.Civico.X = 1490;

                if (m_objVenditore.DatiResidenza.Civico.Y == 0)
                    m_objVenditore.DatiResidenza.Civico.Y = 850; 

                m_objVenditore.DatiResidenza.Civico.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Cap.X == 0)
                    m_objVenditore.DatiResidenza.Cap.X = 180;
                
                if (m_objVenditore.DatiResidenza.Cap.Y == 0)
                    m_objVenditore.DatiResidenza.Cap.Y = 940;

                m_objVenditore.DatiResidenza.Cap.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Comune.X == 0)
                    m_objVenditore.DatiResidenza.Comune.X = 430;

                if (m_objVenditore.DatiResidenza.Comune.Y == 0)
                    m_objVenditore.DatiResidenza.Comune.Y = 940;

                m_objVenditore.DatiResidenza.Comune.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Frazione.X == 0)
                    m_objVenditore.DatiResidenza.Frazione.X = 1100;

                if (m_objVenditore.DatiResidenza.Frazione.Y == 0)
                    m_objVenditore.DatiResidenza.Frazione.Y = 940;

                m_objVenditore.DatiResidenza.Frazione.FontSize = 11;

                if (m_objVenditore.DatiResidenza.Provincia.X == 0)
                    m_objVenditore.DatiResidenza.Provincia.X = 1680;

                if (m_objVenditore.DatiResidenza.Provincia.Y == 0)
                    m_objVenditore.DatiResidenza.Provincia.Y = 940;

                m_objVenditore.DatiResidenza.Provincia.FontSize = 11;

                // Numero shares the postcode/town row Y = 940 at X = 1900, the rightmost position
                // in the block.
                if (m_objVenditore.Numero.X == 0)
                    m_objVenditore.Numero.X = 1900;

                if (m_objVenditore.Numero.Y == 0)
                    m_objVenditore.Numero.Y = 940;

                m_objVenditore.Numero.FontSize = 11;
             
                return m_objVenditore;
            }
            set
            {
                m_objVenditore = value;
            }
        }


        /// <summary>
        /// The buyer block uses the seller's X positions with every default Y shifted by 420.
        /// Cognome goes from 600 to 1020, CodiceFiscale from 775 to 1195 and Cap from 940 to 1360.
        /// Keeping that offset keeps the two blocks parallel when one of them is edited.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiAcquirente{

            get{

                if (m_objAcquirente.Cognome.X == 0)
                    m_objAcquirente.Cognome.X = 180;

                if (m_objAcquirente.Cognome.Y == 0)
                    m_objAcquirente.Cognome.Y = 1020;

                m_objAcquirente.Cognome.FontSize = 11;

                if (m_objAcquirente.Nome.X == 0)
                    m_objAcquirente.Nome.X = 180;

                if (m_objAcquirente.Nome.Y == 0)
                    m_objAcquirente.Nome.Y = 1110;

                m_objAcquirente.Nome.FontSize = 11;

                if (m_objAcquirente.TipoSocieta.X == 0)
                    m_objAcquirente.TipoSocieta.X = 1790;

                if (m_objAcquirente.TipoSocieta.Y == 0)
                    m_objAcquirente.TipoSocieta.Y = 1020;

                m_objAcquirente.TipoSocieta.FontSize = 11;

                if (m_objAcquirente.Sesso.X == 0)
                    m_objAcquirente.Sesso.X = 1790;

                if (m_objAcquirente.Sesso.Y == 0)
                    m_objAcquirente.Sesso.Y = 1110; 

                m_objAcquirente.Sesso.FontSize = 11;

                if (m_objAcquirente.CodiceFiscale.X == 0)
                    m_objAcquirente.CodiceFiscale.X = 180;
                
                if (m_objAcquirente.CodiceFiscale.Y == 0)
                    m_objAcquirente.CodiceFiscale.Y =  1195;

                m_objAcquirente.CodiceFiscale.FontSize = 11;

                if (m_objAcquirente.DatiNascita.Luogo.X == 0)
                    m_objAcquirente.DatiNascita.Luogo.X =780;

                if (m_objAcquirente.DatiNascita.Luogo.Y == 0)
                    m_objAcquirente.DatiNascita.Luogo.Y =  1195;

                m_objAcquirente.DatiNascita.Luogo.FontSize = 11;

                if (m_objAcquirente.DatiNascita.Provincia.X == 0)
                    m_objAcquirente.DatiNascita.Provincia.X = 1660;

                if (m_objAcquirente.DatiNascita.Provincia.Y == 0)
                    m_objAcquirente.DatiNascita.Provincia.Y = 1195;

                m_objAcquirente.DatiNascita.Provincia.FontSize = 11;

                if (m_objAcquirente.DatiNascita.Provincia.X == 0)
                    m_objAcquirente.DatiNascita.Provincia.X = 1660;

                if (m_objAcquirente.DatiNascita.Provincia.Y == 0)
                    m_objAcquirente.DatiNascita.Provincia.Y = 1195;

                m_objAcquirente.DatiNascita.Provincia.FontSize = 11;

                if (m_objAcquirente.DatiNascita.DataNascita.X == 0)
                    m_objAcquirente.DatiNascita.DataNascita.X = 1790;

                if (m_objAcquirente.DatiNascita.DataNascita.Y == 0)
                    m_objAcquirente.DatiNascita.DataNascita.Y = 1195;

                m_objAcquirente.DatiNascita.DataNascita.FontSize = 11;

                // As for the seller, the buyer's date parts are forced to X = -200 on each read.
                m_objAcquirente.DatiNascita.NascitaAA.X = -200;
                m_objAcquirente.DatiNascita.NascitaGG.X = -200;
                m_objAcquirente.DatiNascita.NascitaMM.X = -200;

                if (m_objAcquirente.DatiResidenza.Indirizzo.X == 0)
                    m_objAcquirente.DatiResidenza.Indirizzo.X = 180;

                if (m_objAcquirente.DatiResidenza.Indirizzo.Y == 0)
                    m_objAcquirente.DatiResidenza.Indirizzo.Y = 1270;

                m_objAcquirente.DatiResidenza.Indirizzo.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Civico.X == 0)
                    m_objAcquirente.DatiResidenza.Civico.X = 1490;

                if (m_objAcquirente.DatiResidenza.Civico.Y == 0)
                    m_objAcquirente.DatiResidenza.Civico.Y = 1270;

                m_objAcquirente.DatiResidenza.Civico.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Cap.X == 0)
                    m_objAcquirente.DatiResidenza.Cap.X = 180;

                if (m_objAcquirente.DatiResidenza.Cap.Y == 0)
                    m_objAcquirente.DatiResidenza.Cap.Y =  1360;

                m_objAcquirente.DatiResidenza.Cap.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Comune.X == 0)
                    m_objAcquirente.DatiResidenza.Comune.X = 430;

                if (m_objAcquirente.DatiResidenza.Comune.Y == 0)
                    m_objAcquirente.DatiResidenza.Comune.Y = 1360;

                m_objAcquirente.DatiResidenza.Comune.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Frazione.X == 0)
                    m_objAcquirente.DatiResidenza.Frazione.X = 1100;

                if (m_objAcquirente.DatiResidenza.Frazione.Y == 0)
                    m_objAcquirente.DatiResidenza.Frazione.Y = 1360;

                m_objAcquirente.DatiResidenza.Frazione.FontSize = 11;

                if (m_objAcquirente.DatiResidenza.Provincia.X == 0)
                 m_objAcquirente.DatiResidenza.Provincia.X = 1680;

                if (m_objAcquirente.DatiResidenza.Provincia.Y == 0)
                 m_objAcquirente.DatiResidenza.Provincia.Y = 1360;

                m_objAcquirente.DatiResidenza.Provincia.FontSize = 11;

                if (m_objAcquirente.Numero.X == 0)
                    m_objAcquirente.Numero.X = 1900;

                if (m_objAcquirente.Numero.Y == 0)
                    m_objAcquirente.Numero.Y = 1360;

                m_objAcquirente.Numero.FontSize = 11;
             
                return m_objAcquirente;
            }

            set{
                m_objAcquirente = value;
            }
        }

        /// <summary>
        /// In the vehicle record, only Classe (190), CodiceClasse (890), NumeroTelaio (980) and
        /// Potenza (1660) get positive defaults, all on row Y = 520. These are the four vehicle
        /// fields printDocument fills. Every other vehicle field left at 0 is moved to (-200,
        /// -200), with font 11 forced on all of them.
        /// </summary>
        public mainPDFL.clsDatiVeicolo DatiVeicolo{

            get{

              
                if (m_objVeicolo.Classe.X == 0)
                    m_objVeicolo.Classe.X = 190;

                if (m_objVeicolo.Classe.Y == 0)
                    m_objVeicolo.Classe.Y = 520;

                m_objVeicolo.Classe.FontSize = 11;

                if (m_objVeicolo.CodiceClasse.X == 0)
                    m_objVeicolo.CodiceClasse.X = 890;
                
                if (m_objVeicolo.CodiceClasse.Y == 0)
                    m_objVeicolo.CodiceClasse.Y = 520;

                m_objVeicolo.CodiceClasse.FontSize = 11;

                // Once set to -200 these coordinates are no longer zero, so later reads keep them.
                // A caller that wants one of these fields placed must set both X and Y to non-zero
                // values.
                if (m_objVeicolo.Uso.X == 0)
                    m_objVeicolo.Uso.X = -200;

                if (m_objVeicolo.Uso.Y == 0)
                    m_objVeicolo.Uso.Y = -200;

                m_objVeicolo.Uso.FontSize = 11;

                if (m_objVeicolo.CodiceUso.X == 0)
                    m_objVeicolo.CodiceUso.X = -200;

                if (m_objVeicolo.CodiceUso.Y == 0)
                    m_objVeicolo.CodiceUso.Y = -200;

                m_objVeicolo.CodiceUso.FontSize = 11;

                if (m_objVeicolo.Omologazione.X == 0)
                    m_objVeicolo.Omologazione.X = -200;

                if (m_objVeicolo.Omologazione.Y == 0)
                    m_objVeicolo.Omologazione.Y = -200;

                m_objVeicolo.Omologazione.FontSize = 11;

                if (m_objVeicolo.FabbricaTipo.X == 0)
                    m_objVeicolo.FabbricaTipo.X = -200;

                if (m_objVeicolo.FabbricaTipo.Y == 0)
                    m_objVeicolo.FabbricaTipo.Y = -200;

                m_objVeicolo.FabbricaTipo.FontSize = 11;

                if (m_objVeicolo.Tipo.X == 0)
                    m_objVeicolo.Tipo.X = -200;

                if (m_objVeicolo.Tipo.Y == 0)
                    m_objVeicolo.Tipo.Y = -200;

                m_objVeicolo.Tipo.FontSize = 11;

                if (m_objVeicolo.DataPrimaImmatricolazione.X == 0)
                    m_objVeicolo.DataPrimaImmatricolazione.X = -200;

                if (m_objVeicolo.DataPrimaImmatricolazione.Y == 0)
                    m_objVeicolo.DataPrimaImmatricolazione.Y = -200;

                m_objVeicolo.DataPrimaImmatricolazione.FontSize = 11;

                if (m_objVeicolo.TargaPrecedente.X == 0)
                    m_objVeicolo.TargaPrecedente.X = -200;

                if (m_objVeicolo.TargaPrecedente.Y == 0)
                    m_objVeicolo.TargaPrecedente.Y = -200;

                m_objVeicolo.TargaPrecedente.FontSize = 11;

                if (m_objVeicolo.NazionalitaFabbricazione.X == 0)
                    m_objVeicolo.NazionalitaFabbricazione.X = -200;

                if (m_objVeicolo.NazionalitaFabbricazione.Y == 0)
                    m_objVeicolo.NazionalitaFabbricazione.Y = -200;

                m_objVeicolo.NazionalitaFabbricazione.FontSize = 11;

                // The chassis number shares row Y = 520 with the class fields, after CodiceClasse
                // at X = 890.
                if (m_objVeicolo.NumeroTelaio.X == 0)
                    m_objVeicolo.NumeroTelaio.X = 980;

                if (m_objVeicolo.NumeroTelaio.Y == 0)
                    m_objVeicolo.NumeroTelaio.Y = 520;

                m_objVeicolo.NumeroTelaio.FontSize = 11;

                if (m_objVeicolo.Carrozzeria.X == 0)
                    m_objVeicolo.Carrozzeria.X = -200;

                if (m_objVeicolo.Carrozzeria.Y == 0)
                    m_objVeicolo.Carrozzeria.Y = -200;

                m_objVeicolo.Carrozzeria.FontSize = 11;

                if (m_objVeicolo.CodiceCarrozzeria.X == 0)
                    m_objVeicolo.CodiceCarrozzeria.X = -200;

                if (m_objVeicolo.CodiceCarrozzeria.Y == 0)
                    m_objVeicolo.CodiceCarrozzeria.Y = -200;

                m_objVeicolo.CodiceCarrozzeria.FontSize = 11;

                if (m_objVeicolo.Destinazione.X == 0)
                    m_objVeicolo.Destinazione.X = -200;

                if (m_objVeicolo.Destinazione.Y == 0)
                    m_objVeicolo.Destinazione.Y = -200;

                m_objVeicolo.Destinazione.FontSize = 11;

                if (m_objVeicolo.CodiceDestinazione.X == 0)
                    m_objVeicolo.CodiceDestinazione.X = -200;

                if (m_objVeicolo.CodiceDestinazione.Y == 0)
                    m_objVeicolo.CodiceDestinazione.Y = -200;

                m_objVeicolo.CodiceDestinazione.FontSize = 11;

                if (m_objVeicolo.Allestimento.X == 0)
                    m_objVeicolo.Allestimento.X = -200;

                if (m_objVeicolo.Allestimento.Y == 0)
                    m_objVeicolo.Allestimento.Y = -200;

                m_objVeicolo.Allestimento.FontSize = 11;

                if (m_objVeicolo.Alimentazione.X == 0)
                    m_objVeicolo.Alimentazione.X = -200;

                if (m_objVeicolo.Alimentazione.Y == 0)
                    m_objVeicolo.Alimentazione.Y = -200;

                m_objVeicolo.Alimentazione.FontSize = 11;

                if (m_objVeicolo.Cilindrata.X == 0)
                    m_objVeicolo.Cilindrata.X = -200;

                if (m_objVeicolo.Cilindrata.Y == 0)
                    m_objVeicolo.Cilindrata.Y = -200;

                m_objVeicolo.Cilindrata.FontSize = 11;

                if (m_objVeicolo.PotenzaFiscale.X == 0)
                    m_objVeicolo.PotenzaFiscale.X = -200;

                if (m_objVeicolo.PotenzaFiscale.Y == 0)
                    m_objVeicolo.PotenzaFiscale.Y = -200;

                m_objVeicolo.PotenzaFiscale.FontSize = 11;

                // Potenza is the rightmost vehicle field on Y = 520. printDocument trims its value
                // before writing it into "elementi fiscali".
                if (m_objVeicolo.Potenza.X == 0)
                    m_objVeicolo.Potenza.X = 1660;

                if (m_objVeicolo.Potenza.Y == 0)
                    m_objVeicolo.Potenza.Y = 520;

                m_objVeicolo.Potenza.FontSize = 11;

                if (m_objVeicolo.NumeroAssi.X == 0)
                    m_objVeicolo.NumeroAssi.X = -200;

                if (m_objVeicolo.NumeroAssi.Y == 0)
                    m_objVeicolo.NumeroAssi.Y = -200;

                m_objVeicolo.NumeroAssi.FontSize = 11;

                if (m_objVeicolo.NumeroPostiTotali.X == 0)
                    m_objVeicolo.NumeroPostiTotali.X = -200;

                if (m_objVeicolo.NumeroPostiTotali.Y == 0)
                    m_objVeicolo.NumeroPostiTotali.Y = -200;

                m_objVeicolo.NumeroPostiTotali.FontSize = 11;

                if (m_objVeicolo.Tara.X == 0)
                    m_objVeicolo.Tara.X = -200;

                if (m_objVeicolo.Tara.Y == 0)
                    m_objVeicolo.Tara.Y = -200;

                m_objVeicolo.Tara.FontSize = 11;

                if (m_objVeicolo.Portata.X == 0)
                    m_objVeicolo.Portata.X = -200;

                if (m_objVeicolo.Portata.Y == 0)
                    m_objVeicolo.Portata.Y = -200;

                m_objVeicolo.Portata.FontSize = 11;

                if (m_objVeicolo.MassaComplessiva.X == 0)
                    m_objVeicolo.MassaComplessiva.X = -200;

                if (m_objVeicolo.MassaComplessiva.Y == 0)
                    m_objVeicolo.MassaComplessiva.Y = -200;

                m_objVeicolo.MassaComplessiva.FontSize = 11;

                return m_objVeicolo;

            }
            set{

                m_objVeicolo = value;
            }
        }

        

        /// <summary>
        /// Builds and prints the NP3C document. Each entry in v_lstPageDefinition gives the
        /// template page to copy and whether to use NP3C or NP3C_BLANK. A null list makes the
        /// foreach throw, which the catch turns into Errore plus a return of 1. On success the
        /// method returns printDirectly's result; it returns 1 when the PDF/A conversion fails or
        /// any step throws.
        /// </summary>
        public int printDocument(
         String m_strNomeStampante = "",
                    Boolean m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null ,
                    long leftOffset = 0, long topOffset = 0) {

            // Stampa la maschera Aspose
            
            
            try {

                // Cleared first, so Errore reflects only this call.
                m_strErrore = "";

                // One Form facade serves every page. Each BindPdf call below attaches it to a
                // newly created template stream before the fields are filled.
                Aspose.Pdf.Facades.Form objForm = new Aspose.Pdf.Facades.Form();
                // Starts with no pages. Each loop iteration appends one page, so output page n
                // comes from the n-th list entry.
                Document objPdfDocument = new Document();
                PdfFileEditor pdfEditor = new PdfFileEditor();
                String outFile = "";
                
                System.IO.Stream objTemplate;

                // GetTempFileName creates an empty, uniquely named file in the user's temp folder
                // and returns its path. outFile is then passed by ref to createPDF_A, so the value
                // it holds after that call is what gets printed.
                outFile = System.IO.Path.GetTempFileName();
                System.IO.Path.GetTempFileName();

                // Entries are processed in list order. Every entry fills the same values, so pages
                // differ only in template choice and page number.
                foreach (mainPDFL.OpzioniPagina page in v_lstPageDefinition) {

                    if (page != null && page.NumeroPagina > 0) {

                        // A valid entry (not null, NumeroPagina > 0) uses docTemplate.NP3C when
                        // StampaModello is true and NP3C_BLANK otherwise. Any other entry falls
                        // back to NP3C.
                        if (page.StampaModello)
                            objTemplate = new System.IO.MemoryStream(docTemplate.NP3C);
                        else
                            objTemplate = new System.IO.MemoryStream(docTemplate.NP3C_BLANK);

                    } else {

                        objTemplate = new System.IO.MemoryStream(docTemplate.NP3C);
                    }

                    
                    // Binding must come before FillField. Each iteration binds a new MemoryStream
                    // over the template bytes, so every page is filled starting from the template.
                    objForm.BindPdf(objTemplate);

                    // Reading each property here runs its getter, so default coordinates and font
                    // sizes are written into the stored records as a side effect of printing. The
                    // string arguments are the template's field names and must match the names in
                    // the template, for example "PROVINCIALE DI" for the operating office.
                    objForm.FillField("TARGA", this.Targa.Valore);

                    objForm.FillField ("PROVINCIALE DI", this.UfficioOpertivo.Valore);
                    objForm.FillField ("NumeroPratica", this.NumeroPratica.Valore);
                    objForm.FillField("CodiceFormalita", this.CodiceFormalita.Valore);
                    objForm.FillField("FORMALITA", this.Formalita.Valore);

                    // Only four vehicle fields reach the form. Their values are read through
                    // DatiVeicolo, which also sets the off-page coordinates of the unused vehicle
                    // fields.
                    objForm.FillField ("CodiceClasse", this.DatiVeicolo.CodiceClasse.Valore);
                    objForm.FillField("Classe", this.DatiVeicolo.Classe.Valore);
                    objForm.FillField ("NumeroTelaio", this.DatiVeicolo.NumeroTelaio.Valore);
                    // Potenza is trimmed before writing; every other value goes in as stored.
                    objForm.FillField ("elementi fiscali", this.DatiVeicolo.Potenza.Valore.Trim());

                    // Seller fields use names ending in Venditore, with one exception: the tax
                    // code goes to the field named "codice fiscale", while the buyer's goes to
                    // "CodiceFiscaleAcquirente".
                    objForm.FillField ("CognomeVenditore", this.DatiVenditore.Cognome.Valore);
                    objForm.FillField("TipoSocietaVenditore", this.DatiVenditore.TipoSocieta.Valore);
                    objForm.FillField ("NomeVenditore", this.DatiVenditore.Nome.Valore);
                    objForm.FillField ("SessoVenditore", this.DatiVenditore.Sesso.Valore);
                    objForm.FillField ("codice fiscale", this.DatiVenditore.CodiceFiscale.Valore);
                    objForm.FillField ("ComuneNascitaVenditore", this.DatiVenditore.DatiNascita.Luogo.Valore);
                    objForm.FillField ("ProvinciaNascitaVenditore", this.DatiVenditore.DatiNascita.Provincia.Valore);
                    objForm.FillField ("DataNascitaVenditore", this.DatiVenditore.DatiNascita.DataNascita.Valore);
                    objForm.FillField ("IndirizzoVenditore", this.DatiVenditore.DatiResidenza.Indirizzo.Valore);
                    objForm.FillField ("CivicoVenditore", this.DatiVenditore.DatiResidenza.Civico.Valore);
                    objForm.FillField ("CapVenditore", this.DatiVenditore.DatiResidenza.Cap.Valore);
                    objForm.FillField ("ComuneResidenzaVenditore", this.DatiVenditore.DatiResidenza.Comune.Valore);
                    objForm.FillField ("FrazioneResidenzaVenditore", this.DatiVenditore.DatiResidenza.Frazione.Valore);
                    objForm.FillField ("ProvinciaResidenzaVenditore", this.DatiVenditore.DatiResidenza.Provincia.Valore);
                    objForm.FillField ("NumeroSoggettiVenditore", this.DatiVenditore.Numero.Valore);

                    // The buyer fields mirror the seller ones with the Acquirente suffix.
                    // DatiAcquirente runs its default logic on each of these reads.
                    objForm.FillField ("CognomeAcquirente", this.DatiAcquirente.Cognome.Valore);
                    objForm.FillField("TipoSocietaAcquirente", this.DatiAcquirente.TipoSocieta.Valore);
                    objForm.FillField ("NomeAcquirente", this.DatiAcquirente.Nome.Valore);
                    objForm.FillField ("SessoAcquirente", this.DatiAcquirente.Sesso.Valore);
                    objForm.FillField("CodiceFiscaleAcquirente", this.DatiAcquirente.CodiceFiscale.Valore);
                    objForm.FillField ("ComuneNascitaAcquirente", this.DatiAcquirente.DatiNascita.Luogo.Valore);
                    objForm.FillField ("ProvinciaNascitaAcquirente", this.DatiAcquirente.DatiNascita.Provincia.Valore);
                    objForm.FillField ("DataNascitaAcquirente", this.DatiAcquirente.DatiNascita.DataNascita.Valore);
                    objForm.FillField ("IndirizzoAcquirente", this.DatiAcquirente.DatiResidenza.Indirizzo.Valore);
                    objForm.FillField ("CivicoAcquirente", this.DatiAcquirente.DatiResidenza.Civico.Valore);
                    objForm.FillField ("CapAcquirente", this.DatiAcquirente.DatiResidenza.Cap.Valore);
                    objForm.FillField ("ComuneResidenzaAcquirente", this.DatiAcquirente.DatiResidenza.Comune.Valore);
                    objForm.FillField ("FrazioneResidenzaAcquirente", this.DatiAcquirente.DatiResidenza.Frazione.Valore);
                    objForm.FillField ("ProvinciaResidenzaAcquirente", this.DatiAcquirente.DatiResidenza.Provincia.Valore);
                    objForm.FillField ("NumeroSoggettiAcquirente", this.DatiAcquirente.Numero.Valore);

                    // Deed data comes from DatiDocumentazione.Atto, not from the DatiAtto
                    // property.
                    objForm.FillField ("DataAtto", this.DatiDocumentazione.Atto.Data.Valore);
                    objForm.FillField ("Forma", this.DatiDocumentazione.Atto.Forma.Valore);
                    objForm.FillField ("Prezzo", this.DatiDocumentazione.Atto.PrezzoVeicolo.Valore);

                    // Check boxes are set to true only when the flag is Si. Nothing is written
                    // otherwise, so the box keeps the state it has in the newly bound template.
                    if (this.DatiDocumentazione.CessazioneCircolazione.isAllegaCDC == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("AllegaCDC", true); 

                    if (this.DatiDocumentazione.CessazioneCircolazione.isAllegaTarghe == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("Allegatarghe", true); 

                    // Text fields from the cessation, theft/lien, card and mortgage sub-records
                    // are written unconditionally, including empty values.
                    objForm.FillField ("CausaleCessazione", this.DatiDocumentazione.CessazioneCircolazione.Causale.Valore);
                    objForm.FillField ("Datafurti", this.DatiDocumentazione.FurtoVincoli.Data.Valore);
                    objForm.FillField ("ImportoConcorrenza", this.DatiDocumentazione.FurtoVincoli.Importo.Valore);

                    // Form field names for the checks differ from the flag names, for example
                    // PattoRiservatoDominio goes to "PattoDominio" and ExArticolo2688 to
                    // "trascriz2688".
                    if (this.DatiDocumentazione.isLeasing == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("Leasing", true);

                    if (this.DatiDocumentazione.isPattoRiservatoDominio == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("PattoDominio", true); 

                    objForm.FillField ("DataAggiornamento", this.DatiDocumentazione.CartaCircolazione.DataAggiornamento.Valore);
                    objForm.FillField ("DataNuovoRilascio", this.DatiDocumentazione.CartaCircolazione.DataNuovoRilascio.Valore);

                    objForm.FillField ("CausaleIpoteca", this.DatiDocumentazione.Ipoteca.Causale.Valore);
                    objForm.FillField ("ImportoLettere", this.DatiDocumentazione.Ipoteca.ImportoLettere.Valore);
                    objForm.FillField ("ImportoCifre", this.DatiDocumentazione.Ipoteca.ImportoCifre.Valore);
                    objForm.FillField ("numeroeffetti", this.DatiDocumentazione.Ipoteca.NumeroEffetti.Valore);
                    objForm.FillField ("Importoeffetti", this.DatiDocumentazione.Ipoteca.ImportoEffetti.Valore);
                    objForm.FillField ("AmmontareCapitale", this.DatiDocumentazione.Ipoteca.AmmontareCapitale.Valore);
                    objForm.FillField ("DataScadenzaCredito", this.DatiDocumentazione.Ipoteca.DataScadenzaCredito.Valore);

                    if (this.DatiDocumentazione.isAttoSoggettoIVA == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("AttoSoggIVA", true);

                    if (this.DatiDocumentazione.isTitoloCumulativoInAtti == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("TitoloinAtti", true); 

                    if (this.DatiDocumentazione.isTitoloCumulativo == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("TitoloAllegato", true); 

                    if (this.DatiDocumentazione.isExArticolo2688 == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("trascriz2688", true);

                    if (this.DatiDocumentazione.isAttoInterpellanza == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("EsibitoAtto", true); 

                    if (this.DatiDocumentazione.isRipristinoContinuita == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("RipristinoContinuita", true);
                    
                    if (this.DatiDocumentazione.isRavvedimentoOperoso == mainPDFL.ConfermaCheck.Si)
                        objForm.FillField("RavvedimentoOperoso", true); 

                    // AltriDati is filled after all the check boxes, from the same documentation
                    // record.
                    objForm.FillField ("AltriDati", this.DatiDocumentazione.AltriDati.Valore);

                    // Amounts are written in pairs, first then second presentation, into fields
                    // with 1a/2a prefixes. TOTALE1/TOTALE2 and TotaleLetterePresentazione1/2
                    // follow the same split.
                    objForm.FillField ("1aPRESENTAZIONEIMPOSTA",  this.DatiImportiPratica.PrimaPresentazione.IPT.Valore);   
                    objForm.FillField ("2aPRESENTAZIONEIMPOSTA",  this.DatiImportiPratica.SecondaPresentazione.IPT.Valore);                        
                    objForm.FillField("1aPRESENTAZIONESANZIONI", this.DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore);  
                    objForm.FillField("2aPRESENTAZIONESANZIONI", this.DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore);  
                    objForm.FillField ("1aPRESENTAZIONEINTERESSI", this.DatiImportiPratica.PrimaPresentazione.Interessi.Valore);  
                    objForm.FillField ("2aPRESENTAZIONEINTERESSI", this.DatiImportiPratica.SecondaPresentazione.Interessi.Valore);  
                    objForm.FillField ("1aPRESENTAZIONEEMOLUMENTI", this.DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore);  
                    objForm.FillField ("2aPRESENTAZIONEEMOLUMENTI", this.DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore); 
                    objForm.FillField("1aPRESENTAZIONEIMPOSTABOLLO", this.DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore);  
                    objForm.FillField("2aPRESENTAZIONEIMPOSTABOLLO", this.DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore);  
                    objForm.FillField ("TOTALE1", this.DatiImportiPratica.PrimaPresentazione.Totale.Valore); 
                    objForm.FillField ("TOTALE2", this.DatiImportiPratica.SecondaPresentazione.Totale.Valore); 
                    objForm.FillField ("TotaleLetterePresentazione1", this.DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore); 
                    objForm.FillField ("TotaleLetterePresentazione2", this.DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore);                         
                    // The agency code and the stamp share one field, split by a newline: a
                    // CodiceAgenzia of "A1" and a Timbro of "B" give "A1\nB".
                    objForm.FillField ("Timbro", this.CodiceAgenzia.Valore + "\n" + this.Timbro.Valore);


                    // Aspose page collections are 1-based, so a NumeroPagina of 1 copies the first
                    // page of the filled template into the output document.
                    objPdfDocument.Pages.Add(objForm.Document.Pages[page.NumeroPagina]);
                }

                // The assembled document is saved to memory so PdfFileEditor can read it as a
                // stream.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                objPdfDocument.Save(ms);

                // Builds the page list 1..n with one number per list entry. Count is 0, 1, 2
                // before each Add for a three-entry list, giving {1, 2, 3}.
                List<int> PagesToExtract = new List<int>();
                foreach (mainPDFL.OpzioniPagina page in v_lstPageDefinition)
                {
                    PagesToExtract.Add(PagesToExtract.Count + 1);
                }

                System.IO.MemoryStream m2 = new System.IO.MemoryStream();
                // Extract copies those pages from ms into m2, which becomes the input to the PDF/A
                // conversion.
                pdfEditor.Extract(ms, PagesToExtract.ToArray(), m2);


                // On false the method stops with 1 and sets a message asking the user to close any
                // PDFs being viewed. printDirectly is not called in that case.
                if (!m_mainPDFL.createPDF_A(m2, ref outFile)) {

                    m_strErrore = "Errore creazione file: \nProvare a  chiudere tutti i PDF in visualizzazione";
                    return 1;
                }

                // Replaces the constructor's path, so after a successful conversion m_strPathTemp
                // points at the generated file.
                m_strPathTemp = outFile;

              
                
                // Printer name, preview flag, generated file and offsets are passed through
                // unchanged. The int that printDirectly returns becomes this method's result, so
                // the meaning of any non-zero value comes from mainPDFL.
                int result = m_mainPDFL.printDirectly(
                    m_strNomeStampante,
                    m_blnAnteprima, m_strPathTemp, leftOffset, topOffset);

                return result;
                
            } catch (Exception ex) {

                // Any exception from template loading, form filling, extraction or printing ends
                // here. The message is kept in Errore and 1 is returned, the same code used for a
                // failed conversion, so callers can tell the two apart only through Errore.
                m_strErrore = ex.Message;
                return 1;
            }

            
        }
    }
}
