/*
 * Lays out and prints a one-page vehicle form in which each printable value is a
 * mainPDFL.CampoCoordinate holding its text and layout. The public getters hand out the shared
 * field objects. On each read they replace a zero X or Y with a fixed default and force the font
 * settings. printDocument reads the backing fields, so those defaults reach the page only for
 * groups whose getter was read first. printDocument starts the mainPDFL helper, wraps or merges
 * some texts, passes the fields to addText directly and by reflection over nested groups, saves a
 * temp PDF and prints it. Rewritten texts are put back in finally, and errors come back through
 * the return code and Errore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GestioneStampeAspose;
using System.Reflection;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Keeps one object per field group for the form. The getters return these same objects, the
    /// caller fills them and printDocument reads them, so an instance can be printed again after
    /// its values change.
    /// </summary>
    public class clsNP1B : intDefMethod
    {

        /// <summary>
        /// Set only by the constructors: false from the one-argument form, the caller's flag from
        /// the two-argument form.
        /// </summary>
        private bool m_blnModello = false;
        /// <summary>
        /// When true, printDocument sets ParticolareAgenzia_ on the helper before the page is
        /// built. It sets it back to false once the page is done, just before saving.
        /// </summary>
        public Boolean Particolare_agenzia = false;

        /// <summary>
        /// One helper per instance, reused by every printDocument call. Each call starts it again
        /// with initClass and, on success, ends with destroyClass.
        /// </summary>
        private mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// Full path of the PDF that saveDoc writes and printDirectly receives. The constructors
        /// build it from the given folder plus \temp.pdf, so instances built with the same folder
        /// use the same file.
        /// </summary>
        private string m_strPathTemp = "";

        /// <summary>
        /// Only the value "S" has an effect. printDocument then sets Stile_ to "S" around the
        /// selling text, AltriDati and Qualifica, and back to "N" after each of them. With any
        /// other value Stile_ is not set to "S" at those points.
        /// </summary>
        public String stile = "";

        /// <summary>
        /// Cleared at the start of each printDocument call and set to the exception message when
        /// the call fails, so after a return of 0 it is empty.
        /// </summary>
        private string m_strErrore = "";

        /// <summary>
        /// Header fields. With the getter defaults, office and file number share Y 165, while
        /// Targa, Formalita and CodiceFormalita share Y 292.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strNumeroPratica = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTarga = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// Agency code and stamp sit low on the page, at Y 2585 and 2617 by default, both in font
        /// size 6.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCodiceAgenzia = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTimbro = new mainPDFL.CampoCoordinate();
        private mainPDFL.clsDatiVeicolo m_objDatiVeicolo = new mainPDFL.clsDatiVeicolo();

        private mainPDFL.CampoCoordinate m_strFormalita = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFormalita = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// Buyer and seller groups. Only the buyer gets default positions, through
        /// FavoreAcquirente.
        /// </summary>
        private mainPDFL.clsDatiAnagrafici m_objAcquirente = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objVenditore = new mainPDFL.clsDatiAnagrafici();

        /// <summary>
        /// These three groups are laid out by their getters and have their boxes ticked by the
        /// recheck methods before printDocument reads them.
        /// </summary>
        private mainPDFL.clsDichiarazioneVendita m_objDichiarazioneVendita = new mainPDFL.clsDichiarazioneVendita();
        private mainPDFL.clsDocumentazione m_objDocumentazione = new mainPDFL.clsDocumentazione();
        private mainPDFL.clsImportiPratica m_objDatiImporti = new mainPDFL.clsImportiPratica();

        #region Constructors

        /// <summary>
        /// Keeps the model flag false. v_strPathTemp is used as a folder, so "dir" gives
        /// "dir\temp.pdf"; a folder ending in a backslash gives two backslashes in a row.
        /// </summary>
        public clsNP1B(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        /// <summary>
        /// Same as the other constructor, but stores v_flagModello in m_blnModello.
        /// </summary>
        public clsNP1B(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        #endregion

        /// <summary>
        /// Read-only view of the last printDocument error; m_strErrore explains when it is cleared
        /// and filled.
        /// </summary>
        public string Errore
        {
            get { return m_strErrore; }
        }

        /// <summary>
        /// Every positioned getter in this class follows the same rule. An X or Y of 0 counts as
        /// not set and is replaced by the default, while a non-zero value set by the caller is
        /// kept. Font size, and font type or alignment where the getter sets them, is overwritten
        /// on every read, so a caller cannot change it this way. A coordinate of exactly 0 can
        /// therefore never be used.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceAgenzia
        {
            get
            {
                if (m_strCodiceAgenzia.X.Equals(0))
                    m_strCodiceAgenzia.X = 352;
                if (m_strCodiceAgenzia.Y.Equals(0))
                    m_strCodiceAgenzia.Y = 2585;
                m_strCodiceAgenzia.FontSize = 6;
                return m_strCodiceAgenzia;
            }
            set
            {
                // Stores the caller's object as is. The next read of the getter fills its zero
                // coordinates and resets its font size.
                m_strCodiceAgenzia = value;
            }
        }

        /// <summary>
        /// Stamp text. printDocument passes it through setTextWrap with 30 before printing, and the
        /// unwrapped value is put back after the call.
        /// </summary>
        public mainPDFL.CampoCoordinate Timbro
        {
            get
            {
                if (m_strTimbro.X.Equals(0))
                    m_strTimbro.X = 242;
                if (m_strTimbro.Y.Equals(0))
                    m_strTimbro.Y = 2617;
                m_strTimbro.FontSize = 6;
                return m_strTimbro;
            }
            set
            {
                m_strTimbro = value;
            }
        }

        /// <summary>
        /// Plate number on the header row at X 140, in font size 14, the largest size set in this
        /// class.
        /// </summary>
        public mainPDFL.CampoCoordinate Targa
        {
            get
            {
                if (m_strTarga.X.Equals(0))
                    m_strTarga.X = 140;
                if (m_strTarga.Y.Equals(0))
                    m_strTarga.Y = 292;
                m_strTarga.FontSize = 14;
                return m_strTarga;
            }
            set
            {
                m_strTarga = value;
            }
        }

        /// <summary>
        /// Plain pass-through. Unlike the other groups, this getter sets no default positions, so
        /// any layout must come from the caller.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiVenditore
        {
            get { return m_objVenditore; }
            set { m_objVenditore = value; }
        }

        /// <summary>
        /// One read lays out the whole sale declaration, including the nested AutenticaFirma and
        /// DocumentoVenditore groups. Only the two VAT boxes are left out; recheckAllChecks2 places
        /// those. For example, a PrezzoVeicolo at (0, 0) becomes (1350, 802) in size 9, while one
        /// at (1400, 0) becomes (1400, 802).
        /// </summary>
        public mainPDFL.clsDichiarazioneVendita DichiarazioneVendita
        {
            get
            {
                if (m_objDichiarazioneVendita.PrezzoVeicolo.X.Equals(0))
                    m_objDichiarazioneVendita.PrezzoVeicolo.X = 1350;
                if (m_objDichiarazioneVendita.PrezzoVeicolo.Y.Equals(0))
                    m_objDichiarazioneVendita.PrezzoVeicolo.Y = 802;
                m_objDichiarazioneVendita.PrezzoVeicolo.FontSize = 9;
                if (m_objDichiarazioneVendita.TestoVendita.X.Equals(0))
                    m_objDichiarazioneVendita.TestoVendita.X = 210;
                if (m_objDichiarazioneVendita.TestoVendita.Y.Equals(0))
                    m_objDichiarazioneVendita.TestoVendita.Y = 890;
                m_objDichiarazioneVendita.TestoVendita.FontSize = 7;
                // The free sale text is forced to Courier New size 7. printDocument wraps it with
                // 115, the largest wrap value in this class.
                m_objDichiarazioneVendita.TestoVendita.FontType = mainPDFL.TipoFont.CourierNew;

                if (m_objDichiarazioneVendita.DataDichiarazioneVendita.X.Equals(0))
                    m_objDichiarazioneVendita.DataDichiarazioneVendita.X = 800;
                if (m_objDichiarazioneVendita.DataDichiarazioneVendita.Y.Equals(0))
                    m_objDichiarazioneVendita.DataDichiarazioneVendita.Y = 1181;
                m_objDichiarazioneVendita.DataDichiarazioneVendita.FontSize = 10;

                // Nome gets no default here: printDocument appends it to Cognome and prints both
                // at Cognome's position. Cognome and NumeroRepertorio share Y 1258.
                if (m_objDichiarazioneVendita.AutenticaFirma.Cognome.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.Cognome.X = 440;
                if (m_objDichiarazioneVendita.AutenticaFirma.Cognome.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.Cognome.Y = 1258;
                m_objDichiarazioneVendita.AutenticaFirma.Cognome.FontSize = 9;

                if (m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.X = 1670;
                if (m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Y = 1258;
                m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.FontSize = 9;

                // The default Y 1314 holds only until printDocument, which resets Y when the
                // wrapped text has 2 to 4 lines. That Y is not restored afterwards, and being
                // non-zero, later reads of this getter keep it.
                if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.X = 390;
                if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y = 1314;
                m_objDichiarazioneVendita.AutenticaFirma.Qualifica.FontSize = 6;
                m_objDichiarazioneVendita.AutenticaFirma.Qualifica.FontType = mainPDFL.TipoFont.CourierNew;

                // Seller document data: type at Y 1560, then number, issuer and issue date on the
                // next row near Y 1603 to 1608.
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.X = 600;
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Y = 1560;
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.FontSize = 9;

                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.X = 290;
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Y = 1608;
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.FontSize = 9;

                // Defaults to Y 1603. printDocument moves it to 1605 when the text has 35
                // characters or fewer and keeps that Y afterwards; longer texts are wrapped
                // instead and keep their Y.
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.X = 705;
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Y = 1603;
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.FontSize = 6;

                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.X = 1180;
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Y = 1608;
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.FontSize = 9;

                if (m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.X = 420;
                if (m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Y = 1665;
                m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.FontSize = 7;

                // Seller line in the authentication block. printDocument wraps it with 90 when it
                // is not empty.
                if (m_objDichiarazioneVendita.AutenticaFirma.Venditore.X.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.Venditore.X = 260;
                if (m_objDichiarazioneVendita.AutenticaFirma.Venditore.Y.Equals(0))
                    m_objDichiarazioneVendita.AutenticaFirma.Venditore.Y = 1395;
                m_objDichiarazioneVendita.AutenticaFirma.Venditore.FontSize = 7;

                return m_objDichiarazioneVendita;
            }
            set { m_objDichiarazioneVendita = value; }
        }

        /// <summary>
        /// Buyer data in a grid. Column X 210 holds surname, name, fiscal code, street and
        /// postcode, on rows Y 405, 484, 574, 650 and 745. Birth place, province and date share the
        /// fiscal code row, and the residence details fill the last two rows.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici FavoreAcquirente
        {
            get
            {
                if (m_objAcquirente.Cognome.X.Equals(0))
                    m_objAcquirente.Cognome.X = 210;
                if (m_objAcquirente.Cognome.Y.Equals(0))
                    m_objAcquirente.Cognome.Y = 405;
                m_objAcquirente.Cognome.FontSize = 10;

                if (m_objAcquirente.Nome.X.Equals(0))
                    m_objAcquirente.Nome.X = 210;
                if (m_objAcquirente.Nome.Y.Equals(0))
                    m_objAcquirente.Nome.Y = 484;
                m_objAcquirente.Nome.FontSize = 10;

                // TipoSocieta and Sesso share column X 1840, on the surname and name rows.
                if (m_objAcquirente.TipoSocieta.X.Equals(0))
                    m_objAcquirente.TipoSocieta.X = 1840;
                if (m_objAcquirente.TipoSocieta.Y.Equals(0))
                    m_objAcquirente.TipoSocieta.Y = 405;
                m_objAcquirente.TipoSocieta.FontSize = 10;

                if (m_objAcquirente.Sesso.X.Equals(0))
                    m_objAcquirente.Sesso.X = 1840;
                if (m_objAcquirente.Sesso.Y.Equals(0))
                    m_objAcquirente.Sesso.Y = 484;
                m_objAcquirente.Sesso.FontSize = 10;

                if (m_objAcquirente.CodiceFiscale.X.Equals(0))
                    m_objAcquirente.CodiceFiscale.X = 210;
                if (m_objAcquirente.CodiceFiscale.Y.Equals(0))
                    m_objAcquirente.CodiceFiscale.Y = 574;
                m_objAcquirente.CodiceFiscale.FontSize = 10;

                if (m_objAcquirente.DatiNascita.Luogo.X.Equals(0))
                    m_objAcquirente.DatiNascita.Luogo.X = 810;
                if (m_objAcquirente.DatiNascita.Luogo.Y.Equals(0))
                    m_objAcquirente.DatiNascita.Luogo.Y = 574;
                m_objAcquirente.DatiNascita.Luogo.FontSize = 10;

                if (m_objAcquirente.DatiNascita.Provincia.X.Equals(0))
                    m_objAcquirente.DatiNascita.Provincia.X = 1720;
                if (m_objAcquirente.DatiNascita.Provincia.Y.Equals(0))
                    m_objAcquirente.DatiNascita.Provincia.Y = 574;
                m_objAcquirente.DatiNascita.Provincia.FontSize = 10;

                if (m_objAcquirente.DatiNascita.DataNascita.X.Equals(0))
                    m_objAcquirente.DatiNascita.DataNascita.X = 1850;
                if (m_objAcquirente.DatiNascita.DataNascita.Y.Equals(0))
                    m_objAcquirente.DatiNascita.DataNascita.Y = 574;
                m_objAcquirente.DatiNascita.DataNascita.FontSize = 10;

                if (m_objAcquirente.DatiResidenza.Indirizzo.X.Equals(0))
                    m_objAcquirente.DatiResidenza.Indirizzo.X = 210;
                if (m_objAcquirente.DatiResidenza.Indirizzo.Y.Equals(0))
                    m_objAcquirente.DatiResidenza.Indirizzo.Y = 650;
                m_objAcquirente.DatiResidenza.Indirizzo.FontSize = 10;

                if (m_objAcquirente.DatiResidenza.Civico.X.Equals(0))
                    m_objAcquirente.DatiResidenza.Civico.X = 1600;
                if (m_objAcquirente.DatiResidenza.Civico.Y.Equals(0))
                    m_objAcquirente.DatiResidenza.Civico.Y = 650;
                m_objAcquirente.DatiResidenza.Civico.FontSize = 10;

                if (m_objAcquirente.DatiResidenza.Cap.X.Equals(0))
                    m_objAcquirente.DatiResidenza.Cap.X = 210;
                if (m_objAcquirente.DatiResidenza.Cap.Y.Equals(0))
                    m_objAcquirente.DatiResidenza.Cap.Y = 745;
                m_objAcquirente.DatiResidenza.Cap.FontSize = 10;

                if (m_objAcquirente.DatiResidenza.Comune.X.Equals(0))
                    m_objAcquirente.DatiResidenza.Comune.X = 430;
                if (m_objAcquirente.DatiResidenza.Comune.Y.Equals(0))
                    m_objAcquirente.DatiResidenza.Comune.Y = 745;
                m_objAcquirente.DatiResidenza.Comune.FontSize = 10;

                if (m_objAcquirente.DatiResidenza.Frazione.X.Equals(0))
                    m_objAcquirente.DatiResidenza.Frazione.X = 1140;
                if (m_objAcquirente.DatiResidenza.Frazione.Y.Equals(0))
                    m_objAcquirente.DatiResidenza.Frazione.Y = 745;
                m_objAcquirente.DatiResidenza.Frazione.FontSize = 10;

                if (m_objAcquirente.DatiResidenza.Provincia.X.Equals(0))
                    m_objAcquirente.DatiResidenza.Provincia.X = 1740;
                if (m_objAcquirente.DatiResidenza.Provincia.Y.Equals(0))
                    m_objAcquirente.DatiResidenza.Provincia.Y = 745;
                m_objAcquirente.DatiResidenza.Provincia.FontSize = 10;

                // Numero shares the last row, Y 745, with the residence fields, in the far right
                // column X 1920.
                if (m_objAcquirente.Numero.X.Equals(0))
                    m_objAcquirente.Numero.X = 1920;
                if (m_objAcquirente.Numero.Y.Equals(0))
                    m_objAcquirente.Numero.Y = 745;
                m_objAcquirente.Numero.FontSize = 10;

                return m_objAcquirente;
            }
            set { m_objAcquirente = value; }
        }

        /// <summary>
        /// Two columns of amounts with the same row pattern. PrimaPresentazione sits near X 1480 to
        /// 1490 and SecondaPresentazione near X 1726 to 1730. Rows run from Y 1950 for IPT to 2276
        /// for Totale. Each amount is forced to right alignment in Courier New size 10 on every
        /// read.
        /// </summary>
        public mainPDFL.clsImportiPratica DatiImportiPratica
        {
            get
            {
                if (m_objDatiImporti.PrimaPresentazione.IPT.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.IPT.X = 1490;
                if (m_objDatiImporti.PrimaPresentazione.IPT.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.IPT.Y = 1950;
                m_objDatiImporti.PrimaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.IPT.FontSize = 10;

                if (m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X = 1480;
                if (m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y = 2025;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontSize = 10;

                if (m_objDatiImporti.PrimaPresentazione.Interessi.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.Interessi.X = 1480;
                if (m_objDatiImporti.PrimaPresentazione.Interessi.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.Interessi.Y = 2085;
                m_objDatiImporti.PrimaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Interessi.FontSize = 10;

                if (m_objDatiImporti.PrimaPresentazione.Emolumenti.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.Emolumenti.X = 1486;
                if (m_objDatiImporti.PrimaPresentazione.Emolumenti.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.Emolumenti.Y = 2153;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.FontSize = 10;

                if (m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X = 1486;
                if (m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y = 2214;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontSize = 10;

                if (m_objDatiImporti.PrimaPresentazione.Totale.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.Totale.X = 1486;
                if (m_objDatiImporti.PrimaPresentazione.Totale.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.Totale.Y = 2276;
                m_objDatiImporti.PrimaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Totale.FontSize = 10;

                // The total in words is not given right alignment and uses size 8. The two word
                // totals share X 1260 and are stacked at Y 2447 and 2525.
                if (m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X = 1260;
                if (m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y.Equals(0))
                    m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y = 2447;
                m_objDatiImporti.PrimaPresentazione.TotaleInLettere.FontSize = 8;



                // The second column repeats the first, except the SanzioniIPT and Interessi rows
                // sit at 2020 and 2082 instead of 2025 and 2085.
                if (m_objDatiImporti.SecondaPresentazione.IPT.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.IPT.X = 1730;
                if (m_objDatiImporti.SecondaPresentazione.IPT.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.IPT.Y = 1950;
                m_objDatiImporti.SecondaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.IPT.FontSize = 10;

                if (m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X = 1730;
                if (m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y = 2020;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontSize = 10;

                if (m_objDatiImporti.SecondaPresentazione.Interessi.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.Interessi.X = 1730;
                if (m_objDatiImporti.SecondaPresentazione.Interessi.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.Interessi.Y = 2082;
                m_objDatiImporti.SecondaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Interessi.FontSize = 10;

                if (m_objDatiImporti.SecondaPresentazione.Emolumenti.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.Emolumenti.X = 1726;
                if (m_objDatiImporti.SecondaPresentazione.Emolumenti.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.Emolumenti.Y = 2153;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.FontSize = 10;

                if (m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X = 1726;
                if (m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y = 2214;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontSize = 10;

                if (m_objDatiImporti.SecondaPresentazione.Totale.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.Totale.X = 1726;
                if (m_objDatiImporti.SecondaPresentazione.Totale.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.Totale.Y = 2276;
                m_objDatiImporti.SecondaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Totale.FontSize = 10;

                if (m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X = 1260;
                if (m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y.Equals(0))
                    m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y = 2525;
                m_objDatiImporti.SecondaPresentazione.TotaleInLettere.FontSize = 8;



                return m_objDatiImporti;
            }
            set { m_objDatiImporti = value; }
        }

        /// <summary>
        /// Lays out the documentation section. Act data sits on row Y 1748, theft and lien data at
        /// X 830, and the registration card dates on row Y 2010. The boxes of this section are
        /// placed by recheckAllChecks, not here.
        /// </summary>
        public mainPDFL.clsDocumentazione DatiDocumentazione
        {
            get
            {
                if (m_objDocumentazione.Atto.Data.X.Equals(0))
                    m_objDocumentazione.Atto.Data.X = 260;
                if (m_objDocumentazione.Atto.Data.Y.Equals(0))
                    m_objDocumentazione.Atto.Data.Y = 1748;
                m_objDocumentazione.Atto.Data.FontSize = 9;

                if (m_objDocumentazione.Atto.Forma.X.Equals(0))
                    m_objDocumentazione.Atto.Forma.X = 450;
                if (m_objDocumentazione.Atto.Forma.Y.Equals(0))
                    m_objDocumentazione.Atto.Forma.Y = 1748;
                m_objDocumentazione.Atto.Forma.FontSize = 9;

                if (m_objDocumentazione.Atto.PrezzoVeicolo.X.Equals(0))
                    m_objDocumentazione.Atto.PrezzoVeicolo.X = 650;
                if (m_objDocumentazione.Atto.PrezzoVeicolo.Y.Equals(0))
                    m_objDocumentazione.Atto.PrezzoVeicolo.Y = 1748;
                m_objDocumentazione.Atto.PrezzoVeicolo.FontSize = 9;

                if (m_objDocumentazione.CessazioneCircolazione.Causale.X.Equals(0))
                    m_objDocumentazione.CessazioneCircolazione.Causale.X = 250;
                if (m_objDocumentazione.CessazioneCircolazione.Causale.Y.Equals(0))
                    m_objDocumentazione.CessazioneCircolazione.Causale.Y = 1931;
                m_objDocumentazione.CessazioneCircolazione.Causale.FontSize = 9;

                // AltriDati is the only field set to Courier New in this group; printDocument
                // wraps it with 75.
                if (m_objDocumentazione.AltriDati.X.Equals(0))
                    m_objDocumentazione.AltriDati.X = 210;
                if (m_objDocumentazione.AltriDati.Y.Equals(0))
                    m_objDocumentazione.AltriDati.Y = 2184;
                m_objDocumentazione.AltriDati.FontSize = 6;
                m_objDocumentazione.AltriDati.FontType = mainPDFL.TipoFont.CourierNew;

                if (m_objDocumentazione.FurtoVincoli.Data.X.Equals(0))
                    m_objDocumentazione.FurtoVincoli.Data.X = 830;
                if (m_objDocumentazione.FurtoVincoli.Data.Y.Equals(0))
                    m_objDocumentazione.FurtoVincoli.Data.Y = 1843;
                m_objDocumentazione.FurtoVincoli.Data.FontSize = 9;

                if (m_objDocumentazione.FurtoVincoli.Importo.X.Equals(0))
                    m_objDocumentazione.FurtoVincoli.Importo.X = 830;
                if (m_objDocumentazione.FurtoVincoli.Importo.Y.Equals(0))
                    m_objDocumentazione.FurtoVincoli.Importo.Y = 1920;
                m_objDocumentazione.FurtoVincoli.Importo.FontSize = 9;

                if (m_objDocumentazione.CartaCircolazione.DataImmatricolazione.X.Equals(0))
                    m_objDocumentazione.CartaCircolazione.DataImmatricolazione.X = 250;
                if (m_objDocumentazione.CartaCircolazione.DataImmatricolazione.Y.Equals(0))
                    m_objDocumentazione.CartaCircolazione.DataImmatricolazione.Y = 2010;
                m_objDocumentazione.CartaCircolazione.DataImmatricolazione.FontSize = 9;

                if (m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.X.Equals(0))
                    m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.X = 520;
                if (m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.Y.Equals(0))
                    m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.Y = 2010;
                m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.FontSize = 9;

                // Every read empties DataConformita and DataEstera, so a value set on them before
                // the last read of this getter is lost.
                m_objDocumentazione.CartaCircolazione.DataConformita.Valore = "";
                m_objDocumentazione.CartaCircolazione.DataEstera.Valore = "";
                return m_objDocumentazione;
            }
            set { m_objDocumentazione = value; }
        }

        /// <summary>
        /// Ticks the two VAT boxes of the sale declaration. For each flag equal to ConfermaCheck.Si
        /// it fills a zero X or Y with the default, sets the text to "X" and the size to 10. With
        /// any other flag value the field is left as it is, and printDocument still passes it to
        /// addText.
        /// </summary>
        private void recheckAllChecks2()
        {
            if (m_objDichiarazioneVendita.isAttoIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDichiarazioneVendita.CheckAttoIVA.X.Equals(0))
                    m_objDichiarazioneVendita.CheckAttoIVA.X = 612;
                if (m_objDichiarazioneVendita.CheckAttoIVA.Y.Equals(0))
                    m_objDichiarazioneVendita.CheckAttoIVA.Y = 1159;
                m_objDichiarazioneVendita.CheckAttoIVA.Valore = "X";
                m_objDichiarazioneVendita.CheckAttoIVA.FontSize = 10;
            }
            if (m_objDichiarazioneVendita.isAttoNonIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDichiarazioneVendita.CheckAttoNonIVA.X.Equals(0))
                    m_objDichiarazioneVendita.CheckAttoNonIVA.X = 610;
                if (m_objDichiarazioneVendita.CheckAttoNonIVA.Y.Equals(0))
                    m_objDichiarazioneVendita.CheckAttoNonIVA.Y = 1194;
                m_objDichiarazioneVendita.CheckAttoNonIVA.Valore = "X";
                m_objDichiarazioneVendita.CheckAttoNonIVA.FontSize = 10;
            }
        }

        /// <summary>
        /// Works like recheckAllChecks2 for the six boxes of the documentation section, in size 13.
        /// Leasing and reserved-ownership boxes share Y 2014, and the CDC and plates boxes share Y
        /// 1849. It runs inside printDocument, so it sees the flags as the caller has set them by
        /// then.
        /// </summary>
        private void recheckAllChecks()
        {
            if (m_objDocumentazione.isLeasing == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckLeasing.X.Equals(0))
                    m_objDocumentazione.CheckLeasing.X = 982;
                if (m_objDocumentazione.CheckLeasing.Y.Equals(0))
                    m_objDocumentazione.CheckLeasing.Y = 2014;
                m_objDocumentazione.CheckLeasing.Valore = "X";
                m_objDocumentazione.CheckLeasing.FontSize = 13;
            }
            if (m_objDocumentazione.isPattoRiservatoDominio == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckPattoRiservatoDominio.X.Equals(0))
                    m_objDocumentazione.CheckPattoRiservatoDominio.X = 1202;
                if (m_objDocumentazione.CheckPattoRiservatoDominio.Y.Equals(0))
                    m_objDocumentazione.CheckPattoRiservatoDominio.Y = 2014;
                m_objDocumentazione.CheckPattoRiservatoDominio.Valore = "X";
                m_objDocumentazione.CheckPattoRiservatoDominio.FontSize = 13;
            }
            if (m_objDocumentazione.isRavvedimentoOperoso == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckRavvedimentoOperoso.X.Equals(0))
                    m_objDocumentazione.CheckRavvedimentoOperoso.X = 1180;
                if (m_objDocumentazione.CheckRavvedimentoOperoso.Y.Equals(0))
                    m_objDocumentazione.CheckRavvedimentoOperoso.Y = 2080;
                m_objDocumentazione.CheckRavvedimentoOperoso.Valore = "X";
                m_objDocumentazione.CheckRavvedimentoOperoso.FontSize = 13;
            }
            if (m_objDocumentazione.isAttoSoggettoIVA == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CheckAttoSoggettoIVA.X.Equals(0))
                    m_objDocumentazione.CheckAttoSoggettoIVA.X = 672;
                if (m_objDocumentazione.CheckAttoSoggettoIVA.Y.Equals(0))
                    m_objDocumentazione.CheckAttoSoggettoIVA.Y = 2084;
                m_objDocumentazione.CheckAttoSoggettoIVA.Valore = "X";
                m_objDocumentazione.CheckAttoSoggettoIVA.FontSize = 13;
            }

            if (m_objDocumentazione.CessazioneCircolazione.isAllegaCDC == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.X.Equals(0))
                    m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.X = 422;
                if (m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.Y.Equals(0))
                    m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.Y = 1849;
                m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.Valore = "X";
                m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC.FontSize = 13;
            }
            if (m_objDocumentazione.CessazioneCircolazione.isAllegaTarghe == mainPDFL.ConfermaCheck.Si)
            {
                if (m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.X.Equals(0))
                    m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.X = 682;
                if (m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.Y.Equals(0))
                    m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.Y = 1849;
                m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.Valore = "X";
                m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe.FontSize = 13;
            }
        }

        /// <summary>
        /// Formality code on the header row, in the far right column X 1950.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceFormalita
        {
            get
            {
                if (m_strCodiceFormalita.X.Equals(0))
                    m_strCodiceFormalita.X = 1950;
                if (m_strCodiceFormalita.Y.Equals(0))
                    m_strCodiceFormalita.Y = 292;
                m_strCodiceFormalita.FontSize = 10;
                return m_strCodiceFormalita;
            }
            set
            {
                m_strCodiceFormalita = value;
            }
        }

        /// <summary>
        /// Formality text on the same row as Targa and CodiceFormalita, in size 11.
        /// </summary>
        public mainPDFL.CampoCoordinate Formalita
        {
            get
            {
                if (m_strFormalita.X.Equals(0))
                    m_strFormalita.X = 500;
                if (m_strFormalita.Y.Equals(0))
                    m_strFormalita.Y = 292;
                m_strFormalita.FontSize = 11;
                return m_strFormalita;
            }
            set
            {
                m_strFormalita = value;
            }
        }

        /// <summary>
        /// Office name on the first header row, which it shares with NumeroPratica.
        /// </summary>
        public mainPDFL.CampoCoordinate UfficioOperativo
        {
            get
            {
                if (m_strUfficioOperativo.X.Equals(0))
                    m_strUfficioOperativo.X = 500;
                if (m_strUfficioOperativo.Y.Equals(0))
                    m_strUfficioOperativo.Y = 165;
                m_strUfficioOperativo.FontSize = 11;
                return m_strUfficioOperativo;
            }
            set
            {
                m_strUfficioOperativo = value;
            }
        }

        public mainPDFL.CampoCoordinate NumeroPratica
        {
            get
            {
                if (m_strNumeroPratica.X.Equals(0))
                    m_strNumeroPratica.X = 1600;
                if (m_strNumeroPratica.Y.Equals(0))
                    m_strNumeroPratica.Y = 165;
                m_strNumeroPratica.FontSize = 11;
                return m_strNumeroPratica;
            }
            set
            {
                m_strNumeroPratica = value;
            }
        }

        /// <summary>
        /// Builds one page, saves it to the temp file and sends it to the printer, with a preview
        /// when m_blnAnteprima is true. It returns 0 on success and 1 on any exception, with the
        /// message in Errore. leftOffset and topOffset go to both initClass and printDirectly.
        /// Several fields (Cognome, Nome, LuogoDataAutentica, the wrapped texts) are changed while
        /// printing and put back at the end, so a second call on the same instance gives the same
        /// page.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            // Cleared first, so Errore never shows a message from an earlier call.
            m_strErrore = "";
            int m_intReturn;
            // Both start as null so finally can tell whether the snapshot was taken. An exception
            // in initClass or createDocument leaves them null, and then nothing is restored.
            mainPDFL.CampoCoordinate[] v_arrCampi = null;
            string[] v_arrValori = null;
            try
            {
                // The offsets go to initClass here and again to printDirectly at the end.
                m_mainPDFL.initClass(leftOffset, topOffset);
                m_mainPDFL.createDocument("CourierNew", null, 1);
                // A single page, so the loop below runs once, with page 1.
                int[] m_lstPage = { 1 };  
                if (Particolare_agenzia)
                    m_mainPDFL.ParticolareAgenzia_ = true;

                // The values wrapped or joined below are kept here and put back at the end.
                v_arrCampi = new mainPDFL.CampoCoordinate[] { m_strTimbro, m_objDichiarazioneVendita.TestoVendita, m_objDocumentazione.AltriDati,
                    m_objDichiarazioneVendita.AutenticaFirma.Cognome, m_objDichiarazioneVendita.AutenticaFirma.Nome,
                    m_objDichiarazioneVendita.AutenticaFirma.Venditore, m_objDichiarazioneVendita.AutenticaFirma.Qualifica,
                    m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica, m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio };
                // Snapshot of the nine values that the page code rewrites, in the same order as
                // v_arrCampi, so finally can copy them back by index. It is taken before any
                // rewrite, so each call starts from the caller's values and not from text already
                // wrapped or merged.
                v_arrValori = v_arrCampi.Select(v_objCampo => v_objCampo.Valore).ToArray();

                foreach (int m_intPage in m_lstPage)
                {
                    m_mainPDFL.setPage(m_intPage);
                    // The wrapped stamp is added with the second addText argument set to true, as
                    // are the other wrapped or multi-line values below.
                    m_strTimbro.Valore = m_mainPDFL.setTextWrap(m_strTimbro.Valore, 30);

                    // Header fields are passed as the backing fields, not through the getters, so
                    // their defaults apply only if the getters were read before this call.
                    m_mainPDFL.addText(m_strTimbro, true);
                    m_mainPDFL.addText(m_strCodiceAgenzia);
                    m_mainPDFL.addText(m_strFormalita);
                    m_mainPDFL.addText(m_strCodiceFormalita);
                    m_mainPDFL.addText(m_strUfficioOperativo);
                    m_mainPDFL.addText(m_strNumeroPratica);
                    m_mainPDFL.addText(m_strTarga);

                    m_mainPDFL.addText(m_objDichiarazioneVendita.DataDichiarazioneVendita);
                    m_mainPDFL.addText(m_objDichiarazioneVendita.PrezzoVeicolo);
                    // TestoVendita is wrapped with 115 and printed with the optional style. Both
                    // its change to Valore and the style switch are undone before the call ends.
                    m_objDichiarazioneVendita.TestoVendita.Valore = m_mainPDFL.setTextWrap(m_objDichiarazioneVendita.TestoVendita.Valore, 115);
                    if (stile == "S")
                        m_mainPDFL.Stile_ = "S";
                    m_mainPDFL.addText(m_objDichiarazioneVendita.TestoVendita, true);
                    // The boxes are placed here, after the selling text, and printed just below
                    // whether their flag was set or not.
                    recheckAllChecks();
                    recheckAllChecks2();
                    // Style goes back to "N" before the boxes, even when stile is not "S".
                    m_mainPDFL.Stile_ = "N";
                    m_mainPDFL.addText(m_objDichiarazioneVendita.CheckAttoNonIVA);
                    m_mainPDFL.addText(m_objDichiarazioneVendita.CheckAttoIVA);
                    m_mainPDFL.addText(m_objDocumentazione.CheckAttoSoggettoIVA);
                    m_mainPDFL.addText(m_objDocumentazione.CheckRavvedimentoOperoso);
                    m_mainPDFL.addText(m_objDocumentazione.CheckLeasing);
                    m_mainPDFL.addText(m_objDocumentazione.CheckPattoRiservatoDominio);
                    m_mainPDFL.addText(m_objDocumentazione.CessazioneCircolazione.CheckAllegaCDC);
                    m_mainPDFL.addText(m_objDocumentazione.CessazioneCircolazione.CheckAllegaTarghe);
                    // Prints each property of the documentation group whose type name contains
                    // CampoCoordinate. Reflection returns properties in no fixed order, which only
                    // changes the order of the addText calls. Nested groups such as Atto and
                    // FurtoVincoli get their own loops below. AltriDati is the special case,
                    // wrapped with 75 and printed with the optional style.
                    foreach (System.Reflection.PropertyInfo attr in m_objDocumentazione.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                        {
                            if (attr.Name.CompareTo("AltriDati") == 0)
                            {
                                m_objDocumentazione.AltriDati.Valore = m_mainPDFL.setTextWrap(m_objDocumentazione.AltriDati.Valore, 75);
                                if (stile == "S")
                                    m_mainPDFL.Stile_ = "S";
                                m_mainPDFL.addText(m_objDocumentazione.AltriDati, true);
                                m_mainPDFL.Stile_ = "N";
                            }
                            else
                                m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDocumentazione, null));

                        }
                    // This merges the notary's first name into the surname field so both print at
                    // Cognome's position. Nome is then emptied, so the reflection loop below
                    // prints nothing of its own for it.
                    m_objDichiarazioneVendita.AutenticaFirma.Cognome.Valore += " " + m_objDichiarazioneVendita.AutenticaFirma.Nome.Valore;
                    m_objDichiarazioneVendita.AutenticaFirma.Nome.Valore = "";
                    // Prints the authentication fields, with special handling for Venditore,
                    // Qualifica and LuogoDataAutentica. Every other CampoCoordinate property goes
                    // straight to addText, including the merged Cognome and the emptied Nome.
                    foreach (System.Reflection.PropertyInfo attr in m_objDichiarazioneVendita.AutenticaFirma.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                        {
                            if (attr.Name.CompareTo("Venditore") == 0)
                            {
                                // Only non-empty text is wrapped. A null Valore throws here, and
                                // the catch turns that into a return of 1; the same holds for the
                                // other Length checks below.
                                if (m_objDichiarazioneVendita.AutenticaFirma.Venditore.Valore.Length > 0)
                                    m_objDichiarazioneVendita.AutenticaFirma.Venditore.Valore = m_mainPDFL.setTextWrap(m_objDichiarazioneVendita.AutenticaFirma.Venditore.Valore, 90);
                                m_mainPDFL.addText(m_objDichiarazioneVendita.AutenticaFirma.Venditore, true);
                            }
                            else if (attr.Name.CompareTo("Qualifica") == 0)
                            {
                                if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Length > 0)
                                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Valore = m_mainPDFL.setTextWrap(m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Valore, 82);
                                string[] a = { "[br]" };
                                
                                // Picks the starting Y from the number of pieces the text splits
                                // into at the [br] marker. For example, 3 pieces gives Y 1328. One
                                // piece, or five or more, keeps the current Y. Fewer lines start
                                // at a larger Y: 1342, 1328 and 1312 for 2, 3 and 4 lines.
                                if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Split(a, StringSplitOptions.None).Length == 2)
                                {
                                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y = 1342;
                                }
                                else if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Split(a, StringSplitOptions.None).Length == 3)
                                {
                                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y = 1328;
                                }
                                else if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Split(a, StringSplitOptions.None).Length == 4)
                                {
                                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y = 1312;
                                }
                                if (stile == "S")
                                    m_mainPDFL.Stile_ = "S";
                                m_mainPDFL.addText(m_objDichiarazioneVendita.AutenticaFirma.Qualifica, true);
                                m_mainPDFL.Stile_ = "N";
                            }
                            else if (attr.Name.CompareTo("LuogoDataAutentica") == 0)
                            {
                                // This puts a line break after the last space, so "Luogo
                                // gg/mm/aaaa" becomes "Luogo [br]gg/mm/aaaa" and the date prints
                                // on its own line. A last space at index 0 or 1 adds no break.
                                if (m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore.Length > 0 
                                    && m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore.LastIndexOf(" ") > 1)
                                    m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore = m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore.Insert(m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore.LastIndexOf(" ") + 1, "[br]");
                                m_mainPDFL.addText(m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica, true);
                            }
                            else
                                m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDichiarazioneVendita.AutenticaFirma, null));

                        }
                    // Seller identity fields, printed as they are, with no wrapping and no special
                    // positions.
                    foreach (System.Reflection.PropertyInfo attr in m_objDichiarazioneVendita.AutenticaFirma.DatiVenditore.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                        {
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDichiarazioneVendita.AutenticaFirma.DatiVenditore, null));
                        }
                    // Seller document fields. Only EnteRilascio is treated specially; the others
                    // go straight to addText.
                    foreach (System.Reflection.PropertyInfo attr in m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                        {
                            if (attr.Name.CompareTo("EnteRilascio") == 0)
                            {
                                // A text of up to 35 characters is moved to Y 1605 and printed
                                // unwrapped. A 40-character text is wrapped with 36 and keeps its
                                // Y.
                                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore.Length <= 35)
                                {
                                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Y = 1605;
                                }
                                else if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore.Length > 0)
                                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore = m_mainPDFL.setTextWrap(m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore, 36);
                                
                                m_mainPDFL.addText(m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio, true);
                            }
                            else
                                m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore, null));
                        }

                    // The remaining groups are printed field by field with no changes: theft and
                    // liens, cessation, registration card, both amount columns, act data, then the
                    // buyer.
                    foreach (System.Reflection.PropertyInfo attr in m_objDocumentazione.FurtoVincoli.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDocumentazione.FurtoVincoli, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objDocumentazione.CessazioneCircolazione.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDocumentazione.CessazioneCircolazione, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objDocumentazione.CartaCircolazione.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDocumentazione.CartaCircolazione, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objDatiImporti.PrimaPresentazione.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDatiImporti.PrimaPresentazione, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objDatiImporti.SecondaPresentazione.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDatiImporti.SecondaPresentazione, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objDocumentazione.Atto.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objDocumentazione.Atto, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objAcquirente.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objAcquirente, null));
                    // Birth data, leaving out NascitaAA, NascitaGG and NascitaMM by name.
                    foreach (System.Reflection.PropertyInfo attr in m_objAcquirente.DatiNascita.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate") && attr.Name.CompareTo("NascitaAA") != 0 && attr.Name.CompareTo("NascitaGG") != 0 &&attr.Name.CompareTo("NascitaMM") != 0)
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objAcquirente.DatiNascita, null));
                    foreach (System.Reflection.PropertyInfo attr in m_objAcquirente.DatiResidenza.GetType().GetProperties())
                        if (attr.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)attr.GetValue(m_objAcquirente.DatiResidenza, null));
                   
                }
                // Reset once the page is built, before saving, so later calls start with the flag
                // off unless Particolare_agenzia is still true.
                m_mainPDFL.ParticolareAgenzia_ = false;
                // The page definition list is passed through unchanged; it is null unless the
                // caller supplies it.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                // m_blnAnteprima decides between preview and direct printing. The file just saved
                // at m_strPathTemp is what gets printed.
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, leftOffset, topOffset);
                // Reached only on success. After a failure the next call starts the helper again
                // with initClass.
                m_mainPDFL.destroyClass();
                m_intReturn = 0;
            }
            catch (Exception ex)
            {
                // Any exception from layout, saving or printing ends up here: the message goes to
                // Errore and the caller gets 1.
                m_strErrore = ex.Message;
                m_intReturn = 1;
            }
            finally
            {
                // Runs on success and on failure. Only Valore is copied back, so X and Y changes
                // made during the call, such as those of Qualifica and EnteRilascio, stay on the
                // fields. The merged Cognome and emptied Nome get their original texts back, so a
                // second call merges them again from the start.
                if (v_arrCampi != null)
                    for (int i = 0; i < v_arrCampi.Length; i++) v_arrCampi[i].Valore = v_arrValori[i];
            }
            // 0 means the page was saved and handed to printDirectly; 1 means an exception, with
            // the message in Errore.
            return m_intReturn;
        }
    }
}
