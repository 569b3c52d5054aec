/*
 * Fills the NP2D PDF form from the vehicle, party, documentation, sale-declaration and fee data
 * held in this class, turns the result into a PDF/A temp file, and prints or previews it. Callers
 * assign the data objects through the public properties. Each getter writes a default page
 * position into any part whose X or Y is still zero, and sets its font settings, before returning
 * it. printDocument reads every property, binds a fresh template copy for each requested page and
 * fills the form fields from each Valore. It then collects the chosen pages and hands them to the
 * mainPDFL helper, and any failure sets Errore and returns 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Aspose.Pdf.Text;
using Aspose.Pdf.Facades;
using Aspose.Pdf;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Holds the data of one NP2D document and prints it through Aspose form filling. All state
    /// lives in the private instance fields below, which start as new objects. Data flows one way:
    /// callers set the records, the getters add default layout values, and printDocument reads them
    /// back by property. Nothing is static, so two instances keep separate data and separate error
    /// text.
    /// </summary>
    public class clsNP2D : intDefMethod
    {
        //
        // Descrittore modello/standard
        //
        private bool m_blnModello;
        /// <summary>
        /// Helper object used only at the end of printDocument. createPDF_A turns the extracted
        /// pages into the final file, and printDirectly sends that file to the printer or to
        /// preview. The object is created once per instance and reused by every print call on it.
        /// </summary>
        mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// Path of the file handed to the printer. The constructors set it to the folder argument
        /// plus a backslash and temp.pdf, so a folder F becomes F\temp.pdf. printDocument replaces
        /// it with the temp-file name that went through createPDF_A, so the constructor value is
        /// not the one printed once a conversion has succeeded.
        /// </summary>
        private string m_strPathTemp = "";

        /// <summary>
        /// Last error text, exposed through Errore. printDocument clears it on entry. It then sets
        /// it to a fixed message when the PDF/A conversion reports failure, or to the exception
        /// message when anything in the print path throws. A call that reaches printDirectly
        /// without an exception leaves it empty.
        /// </summary>
        private string m_strErrore = "";
        //Dichiarazione campi Targa
        private mainPDFL.CampoCoordinate m_strTargaFronte = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Back plate field, filled by printDocument in the Quadro2NP block from the TargaRetro
        /// property.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strTargaRetro = new mainPDFL.CampoCoordinate();
        //
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNumeroPratica = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceAgenzia = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Stamp text. printDocument does not give it a form field of its own: it is appended after
        /// the agency code in the single Timbro field.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strTimbro = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strFormalita = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFormalita = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// Records for the three parties on the form: seller, buyer and the additional party. All
        /// three share the clsDatiAnagrafici type, but their getters give them different default
        /// rows. The additional party sits near the top of the page, the seller below it and the
        /// buyer below the seller. Only the additional party receives a default for
        /// QualficaSoggetto.
        /// </summary>
        private mainPDFL.clsDatiAnagrafici m_objVenditore = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objAcquirente = new mainPDFL.clsDatiAnagrafici();
        private mainPDFL.clsDatiAnagrafici m_objAggiuntivo = new mainPDFL.clsDatiAnagrafici();
        /// <summary>
        /// Vehicle record. Its getter assigns default positions to every vehicle part printDocument
        /// reads, on five rows from Y 520 to Y 860.
        /// </summary>
        private mainPDFL.clsDatiVeicolo m_objVeicolo = new mainPDFL.clsDatiVeicolo();
        /// <summary>
        /// Documentation record. Its getter places the act data, the circulation card dates, the
        /// theft and liens data, the leasing expiry and the free text. Its check parts are handled
        /// by recheckAllChecks, which sets them only for flags equal to Si.
        /// </summary>
        private mainPDFL.clsDocumentazione m_objDocumentazione = new mainPDFL.clsDocumentazione();
        //
        private mainPDFL.clsDichiarazioneVendita m_objDichiarazioneVendita = new mainPDFL.clsDichiarazioneVendita();

        /// <summary>
        /// Deed record. Unlike the other records, its property getter returns it without filling
        /// any defaults.
        /// </summary>
        private mainPDFL.clsAtto m_objAtto = new mainPDFL.clsAtto();
        /// <summary>
        /// Fee amounts for the first and second presentation. The getter lays them out as two
        /// right-aligned Courier New columns.
        /// </summary>
        private mainPDFL.clsImportiPratica m_objDatiImporti = new mainPDFL.clsImportiPratica();
        

        /// <summary>
        /// Sets the model flag to false and derives m_strPathTemp from the folder argument. In
        /// printDocument the template is chosen for each page from OpzioniPagina.StampaModello, not
        /// from this flag.
        /// </summary>
        public clsNP2D(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        /// <summary>
        /// Same as the one-argument constructor, but stores the caller's model flag in
        /// m_blnModello.
        /// </summary>
        public clsNP2D(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        /// <summary>
        /// Read-only view of the last error. Read it after printDocument returns 1. It is empty
        /// when the 1 came from printDirectly's own return value, because the field is cleared on
        /// entry and only the failure paths assign it.
        /// </summary>
        public string Errore
        {
            get
            {
                return m_strErrore;
            }
        }
        /// <summary>
        /// Front plate with lazy defaults. Each read checks X and Y separately and replaces only
        /// the zero ones. Example: a caller sets X = 50 and leaves Y at 0, so the first read gives
        /// (50, 390), and those values stay in the field for later reads. Because zero means
        /// "unset", this property cannot place the plate at coordinate 0 on either axis.
        /// </summary>
        public mainPDFL.CampoCoordinate TargaFronte
        {
            get
            {
                // X
                if (m_strTargaFronte.X == 0)
                {
                    m_strTargaFronte.X = 110;
                }
                // Y
                if (m_strTargaFronte.Y == 0)
                {
                    m_strTargaFronte.Y = 390;
                }
                // The font size is assigned on every read, outside the zero checks, so 14 replaces
                // any size a caller set. Every FontSize, Align and FontType assignment in the
                // getters of this class follows the same rule.
                m_strTargaFronte.FontSize = 14;


                return m_strTargaFronte;


            }
            set
            {
                m_strTargaFronte = value;
            }
        }

        /// <summary>
        /// Back plate: same default rule and size 14 as TargaFronte, with the same X of 110 but a
        /// default Y of 220 instead of 390. Only a zero X or Y is replaced.
        /// </summary>
        public mainPDFL.CampoCoordinate TargaRetro
        {
            get
            {
                // X
                if (m_strTargaRetro.X == 0)
                {
                    m_strTargaRetro.X = 110;
                }
                // Y
                if (m_strTargaRetro.Y == 0)
                {
                    m_strTargaRetro.Y = 220;
                }
                m_strTargaRetro.FontSize = 14;


                return m_strTargaRetro;


            }
            set
            {
                m_strTargaRetro = value;
            }
        }

        /// <summary>
        /// Formality description. Its default (480, 400) is on row Y = 400, the same row as
        /// CodiceFormalita's default X of 1900, so the text and its code print on one line. Both
        /// are set to size 11 on every read.
        /// </summary>
        public mainPDFL.CampoCoordinate Formalita
        {
            get
            {
                // X
                if (m_strFormalita.X == 0)
                {
                    m_strFormalita.X = 480;
                }
                // Y
                if (m_strFormalita.Y == 0)
                {
                    m_strFormalita.Y = 400;
                }
                m_strFormalita.FontSize = 11;


                return m_strFormalita;


            }
            set
            {
                m_strFormalita = value;
            }
        }

        /// <summary>
        /// Formality code, used for the CodiceFormalita form field. Only zero coordinates are
        /// replaced, so a caller who moves the description must move the code too if the two should
        /// stay on one row.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceFormalita
        {
            get
            {
                // X
                if (m_strCodiceFormalita.X == 0)
                {
                    m_strCodiceFormalita.X = 1900;
                }
                // Y
                if (m_strCodiceFormalita.Y == 0)
                {
                    m_strCodiceFormalita.Y = 400;
                }
                m_strCodiceFormalita.FontSize = 11;


                return m_strCodiceFormalita;


            }
            set
            {
                m_strCodiceFormalita = value;
            }
        }

        /// <summary>
        /// Sale declaration with lazy defaults for each printable part, including the nested
        /// AutenticaFirma and its DocumentoVenditore. For each part, a zero X or Y gets a default
        /// and the font size is set. Sizes differ: 9 for the sale text, 6 for the qualification, 7
        /// for issuing body, place-and-date and seller text, and 11 for the rest.
        /// AutenticaFirma.Nome gets no default here, although printDocument joins it with Cognome
        /// in the Autenticatore field.
        /// </summary>
        public mainPDFL.clsDichiarazioneVendita DichiarazioneVendita
        {
            get
            {
                #region OmologazioneDicVend
                // X
                if (m_objDichiarazioneVendita.OmologazioneDicVend.X == 0)
                {
                    m_objDichiarazioneVendita.OmologazioneDicVend.X = 1000;
                }
                // Y
                if (m_objDichiarazioneVendita.OmologazioneDicVend.Y == 0)
                {
                    m_objDichiarazioneVendita.OmologazioneDicVend.Y = 820;
                }
                m_objDichiarazioneVendita.OmologazioneDicVend.FontSize = 11;
                #endregion

                #region TestoVendita
                // X
                if (m_objDichiarazioneVendita.TestoVendita.X == 0)
                {
                    m_objDichiarazioneVendita.TestoVendita.X = 210;
                }
                // Y
                if (m_objDichiarazioneVendita.TestoVendita.Y == 0)
                {
                    m_objDichiarazioneVendita.TestoVendita.Y = 1000;
                }
                // The sale text sits at (210, 1000). That is between the homologation line at Y
                // 820 and the declaration date at Y 1430, and its smaller size of 9 is set on
                // every read.
                m_objDichiarazioneVendita.TestoVendita.FontSize = 9;
                #endregion

                #region DataDichiarazioneVendita
                // X
                if (m_objDichiarazioneVendita.DataDichiarazioneVendita.X == 0)
                {
                    m_objDichiarazioneVendita.DataDichiarazioneVendita.X = 890;
                }
                // Y
                if (m_objDichiarazioneVendita.DataDichiarazioneVendita.Y == 0)
                {
                    m_objDichiarazioneVendita.DataDichiarazioneVendita.Y = 1430;
                }
                m_objDichiarazioneVendita.DataDichiarazioneVendita.FontSize = 11;
                #endregion
                #region CognomeNotaio
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.Cognome.X == 0)
                {
                    // The authenticator's surname defaults to X 420 on row 1570, the same row as
                    // the repertory number at X 1620, so both land on one line unless a caller
                    // moves one of them.
                    m_objDichiarazioneVendita.AutenticaFirma.Cognome.X = 420;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.Cognome.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.Cognome.Y = 1570;
                }
                m_objDichiarazioneVendita.AutenticaFirma.Cognome.FontSize = 11;
                #endregion
                #region NumeroRepertorioNotaio
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.X = 1620;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Y = 1570;
                }
                m_objDichiarazioneVendita.AutenticaFirma.NumeroRepertorio.FontSize = 11;
                #endregion
                #region QualificaNotaio
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.X = 400;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.Qualifica.Y = 1660;
                }
                // The qualification is the smallest text in the declaration, at size 6. Its
                // default (400, 1660) is 90 units below the surname row of 1570.
                m_objDichiarazioneVendita.AutenticaFirma.Qualifica.FontSize = 6;
                #endregion
                #region TipoDocumentoVenditore
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.X == 0)
                {
                    // The seller's document type starts the identity block at (580, 2060). The
                    // number and issue date follow on row 2180 and the issuing body on row 2160.
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.X = 580;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Y = 2060;
                }
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.FontSize = 11;
                #endregion
                #region NumeroDocumentoVenditore
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.X = 265;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Y = 2180;
                }
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.FontSize = 11;
                #endregion
                #region EnteRilascioDocumentoVenditore
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.X = 695;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Y = 2160;
                }
                // The issuing body drops to size 7. Its default row of 2160 is 20 units above the
                // number and issue date on 2180, and its X of 695 lies between theirs at 265 and
                // 1170.
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.FontSize = 7;
                #endregion
                #region DataRilascioDocumentoVenditore
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.X = 1170;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Y = 2180;
                }
                m_objDichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.FontSize = 11;
                #endregion
                #region LuogoDataAutentica
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.X = 380;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Y = 2300;
                }
                // Place and date of authentication sit at (380, 2300), below the whole document
                // block, at size 7.
                m_objDichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.FontSize = 7;
                #endregion
                #region VenditoreTesto
                // X
                if (m_objDichiarazioneVendita.AutenticaFirma.Venditore.X == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.Venditore.X = 260;
                }
                // Y
                if (m_objDichiarazioneVendita.AutenticaFirma.Venditore.Y == 0)
                {
                    m_objDichiarazioneVendita.AutenticaFirma.Venditore.Y = 1800;
                }
                m_objDichiarazioneVendita.AutenticaFirma.Venditore.FontSize = 7;
                #endregion

                // The record is returned only after every default is applied. Repeated reads, as
                // in printDocument, leave the values unchanged: non-zero coordinates are kept and
                // font sizes are reset to the same constants.
                return m_objDichiarazioneVendita;
            }
            set
            {
                m_objDichiarazioneVendita = value;
            }
        }

        /// <summary>
        /// Agency code, default (350, 2780), size 6. printDocument writes no field from it alone.
        /// It puts the code, a newline and Timbro's value into the single Timbro form field, so a
        /// code A1 and a stamp S print as two lines, A1 above S.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceAgenzia
        {
            get
            {
                // X
                if (m_strCodiceAgenzia.X == 0)
                {
                    m_strCodiceAgenzia.X = 350;
                }
                // Y
                if (m_strCodiceAgenzia.Y == 0)
                {
                    m_strCodiceAgenzia.Y = 2780;
                }
                m_strCodiceAgenzia.FontSize = 6;


                return m_strCodiceAgenzia;


            }
            set
            {
                m_strCodiceAgenzia = value;
            }
        }

        /// <summary>
        /// Stamp text, default (240, 2800) at size 6. That is 20 units below the agency code's
        /// default row of 2780, matching the two-line text built in printDocument.
        /// </summary>
        public mainPDFL.CampoCoordinate Timbro
        {
            get
            {
                // X
                if (m_strTimbro.X == 0)
                {
                    m_strTimbro.X = 240;
                }
                // Y
                if (m_strTimbro.Y == 0)
                {
                    m_strTimbro.Y = 2800;
                }
                m_strTimbro.FontSize = 6;


                return m_strTimbro;


            }
            set
            {
                m_strTimbro = value;
            }
        }

        /// <summary>
        /// Fee amounts for two presentations, laid out as two columns on shared rows. The first
        /// presentation is at X 1740 and the second at X 1980. Tax, penalties, interest, fees,
        /// stamp duty and total fall on rows 1950, 2040, 2120, 2200, 2290 and 2370. Each amount is
        /// set to right alignment, Courier New and size 10 on every read. The totals in words get
        /// only a position and size 8.
        /// </summary>
        public mainPDFL.clsImportiPratica DatiImportiPratica
        {
            get
            {
                #region -------------------------------- 1 Presentazione
                // IPT
                if (m_objDatiImporti.PrimaPresentazione.IPT.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.IPT.X = 1740;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.IPT.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.IPT.Y = 1950;
                }
                // These three settings are assigned on every read, unlike X and Y. Any alignment
                // or font a caller chose for an amount is replaced each time the property is read.
                m_objDatiImporti.PrimaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.IPT.FontSize = 10;
                //SanzioniIPT
                // X
                if (m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.SanzioniIPT.X = 1740;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Y = 2040;
                }
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.SanzioniIPT.FontSize = 10;
                //Interessi
                // X
                if (m_objDatiImporti.PrimaPresentazione.Interessi.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Interessi.X = 1740;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.Interessi.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Interessi.Y = 2120;
                }
                m_objDatiImporti.PrimaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Interessi.FontSize = 10;
                //Emolumenti
                // X
                if (m_objDatiImporti.PrimaPresentazione.Emolumenti.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Emolumenti.X = 1740;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.Emolumenti.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Emolumenti.Y = 2200;
                }
                m_objDatiImporti.PrimaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Emolumenti.FontSize = 10;
                //ImpostaBollo
                // X
                if (m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.ImpostaBollo.X = 1740;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Y = 2290;
                }
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.ImpostaBollo.FontSize = 10;
                //Totale
                // X
                if (m_objDatiImporti.PrimaPresentazione.Totale.X == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Totale.X = 1740;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.Totale.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.Totale.Y = 2370;
                }
                m_objDatiImporti.PrimaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.PrimaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.PrimaPresentazione.Totale.FontSize = 10;
                //TotaleInLettere
                // X
                if (m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X == 0)
                {
                    // The first total in words sits at X 1260, left of both amount columns, on row
                    // 2530 below the totals. The second uses the same X on row 2610, 80 units
                    // lower, instead of its own column.
                    m_objDatiImporti.PrimaPresentazione.TotaleInLettere.X = 1260;
                }
                // Y
                if (m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y == 0)
                {
                    m_objDatiImporti.PrimaPresentazione.TotaleInLettere.Y = 2530;
                }
                m_objDatiImporti.PrimaPresentazione.TotaleInLettere.FontSize = 8;
                #endregion
                #region -------------------------------- 2 Presentazione
                // 2aPresentazione
                //IPT
                if (m_objDatiImporti.SecondaPresentazione.IPT.X == 0)
                {
                    // Second presentation: the same six rows as the first, moved to X 1980, which
                    // is 240 units right of the first column at 1740.
                    m_objDatiImporti.SecondaPresentazione.IPT.X = 1980;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.IPT.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.IPT.Y = 1950;
                }
                m_objDatiImporti.SecondaPresentazione.IPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.IPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.IPT.FontSize = 10;
                //SanzioniIPT
                // X
                if (m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.SanzioniIPT.X = 1980;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Y = 2040;
                }
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.SanzioniIPT.FontSize = 10;
                //Interessi
                // X
                if (m_objDatiImporti.SecondaPresentazione.Interessi.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Interessi.X = 1980;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.Interessi.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Interessi.Y = 2120;
                }
                m_objDatiImporti.SecondaPresentazione.Interessi.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Interessi.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Interessi.FontSize = 10;
                //Emolumenti
                // X
                if (m_objDatiImporti.SecondaPresentazione.Emolumenti.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Emolumenti.X = 1980;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.Emolumenti.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Emolumenti.Y = 2200;
                }
                m_objDatiImporti.SecondaPresentazione.Emolumenti.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Emolumenti.FontSize = 10;
                //ImpostaBollo
                // X
                if (m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.ImpostaBollo.X = 1980;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Y = 2290;
                }
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.ImpostaBollo.FontSize = 10;
                //Totale
                // X
                if (m_objDatiImporti.SecondaPresentazione.Totale.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Totale.X = 1980;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.Totale.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.Totale.Y = 2370;
                }
                m_objDatiImporti.SecondaPresentazione.Totale.Align = mainPDFL.AlignType.Right;
                m_objDatiImporti.SecondaPresentazione.Totale.FontType = mainPDFL.TipoFont.CourierNew;
                m_objDatiImporti.SecondaPresentazione.Totale.FontSize = 10;
                //TotaleInLettere
                // X
                if (m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.TotaleInLettere.X = 1260;
                }
                // Y
                if (m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y == 0)
                {
                    m_objDatiImporti.SecondaPresentazione.TotaleInLettere.Y = 2610;
                }
                m_objDatiImporti.SecondaPresentazione.TotaleInLettere.FontSize = 8;
                #endregion

                return m_objDatiImporti;
            }
            set
            {
                m_objDatiImporti = value;
            }
        }

        /// <summary>
        /// The deed record is returned as stored. This getter assigns no default coordinates or
        /// fonts, so its positions are whatever the caller set.
        /// </summary>
        public mainPDFL.clsAtto DatiAtto
        {
            get
            {


                return m_objAtto;
            }
            set
            {
                m_objAtto = value;
            }
        }

        /// <summary>
        /// Provincial office field. Its default (480, 210) puts it on the same row as NumeroPratica
        /// at (1000, 210), and its size is set to 11 on every read.
        /// </summary>
        public mainPDFL.CampoCoordinate UfficioOpertivo
        {
            get
            {
                // X
                if (m_strUfficioOperativo.X == 0)
                {
                    m_strUfficioOperativo.X = 480;
                }
                // Y
                if (m_strUfficioOperativo.Y == 0)
                {
                    m_strUfficioOperativo.Y = 210;
                }
                m_strUfficioOperativo.FontSize = 11;


                return m_strUfficioOperativo;


            }
            set
            {
                m_strUfficioOperativo = value;
            }
        }

        /// <summary>
        /// Practice number, default X 1000 and Y 210, size 11 on every read. printDocument fills
        /// the NumeroPratica form field from its Valore.
        /// </summary>
        public mainPDFL.CampoCoordinate NumeroPratica
        {
            get
            {
                // X
                if (m_strNumeroPratica.X == 0)
                {
                    m_strNumeroPratica.X = 1000;
                }
                // Y
                if (m_strNumeroPratica.Y == 0)
                {
                    m_strNumeroPratica.Y = 210;
                }
                m_strNumeroPratica.FontSize = 11;


                return m_strNumeroPratica;


            }
            set
            {
                m_strNumeroPratica = value;
            }
        }

        /// <summary>
        /// Documentation record. The act's date, form and vehicle price default to row 1790 at X
        /// 240, 420 and 650. The circulation card's four dates default to row 1870 at X 240, 520,
        /// 780 and 1020. The theft and liens date and amount default to row 1950, the leasing
        /// expiry to (1030, 1955) and the free text AltriDati to (210, 2180). ImportoConcorrenza
        /// gets no default here, although printDocument fills a field from it.
        /// </summary>
        public mainPDFL.clsDocumentazione DatiDocumentazione
        {
            get
            {
                #region Atto
                #region Data
                // X
                if (m_objDocumentazione.Atto.Data.X == 0)
                {
                    m_objDocumentazione.Atto.Data.X = 240;
                }
                // Y
                if (m_objDocumentazione.Atto.Data.Y == 0)
                {
                    m_objDocumentazione.Atto.Data.Y = 1790;
                }
                m_objDocumentazione.Atto.Data.FontSize = 9;
                #endregion
                #region Forma
                // X
                if (m_objDocumentazione.Atto.Forma.X == 0)
                {
                    m_objDocumentazione.Atto.Forma.X = 420;
                }
                // Y
                if (m_objDocumentazione.Atto.Forma.Y == 0)
                {
                    m_objDocumentazione.Atto.Forma.Y = 1790;
                }
                m_objDocumentazione.Atto.Forma.FontSize = 9;
                #endregion
                #region PrezzoVeicolo
                // X
                if (m_objDocumentazione.Atto.PrezzoVeicolo.X == 0)
                {
                    m_objDocumentazione.Atto.PrezzoVeicolo.X = 650;
                }
                // Y
                if (m_objDocumentazione.Atto.PrezzoVeicolo.Y == 0)
                {
                    m_objDocumentazione.Atto.PrezzoVeicolo.Y = 1790;
                }
                m_objDocumentazione.Atto.PrezzoVeicolo.FontSize = 9;
                #endregion
                #endregion

                #region AltriDati
                // X
                if (m_objDocumentazione.AltriDati.X == 0)
                {
                    m_objDocumentazione.AltriDati.X = 210;
                }
                // Y
                if (m_objDocumentazione.AltriDati.Y == 0)
                {
                    m_objDocumentazione.AltriDati.Y = 2180;
                }
                // AltriDati is the only documentation part that also gets Courier New, at size 7,
                // so the further-business text prints in a fixed-width font. The font is set again
                // on every read.
                m_objDocumentazione.AltriDati.FontSize = 7;
                m_objDocumentazione.AltriDati.FontType = mainPDFL.TipoFont.CourierNew;
                #endregion
                #region DatiFurtoVincoli
                #region DataFurtoVincoli
                // X
                if (m_objDocumentazione.FurtoVincoli.Data.X == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Data.X = 1050;
                }
                // Y
                if (m_objDocumentazione.FurtoVincoli.Data.Y == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Data.Y = 1950;
                }
                // The theft and liens date is at X 1050, to the right of its amount at X 710, on
                // the same row 1950. Both are size 9.
                m_objDocumentazione.FurtoVincoli.Data.FontSize = 9;
                #endregion
                #region ImportoFurtoVincoli
                // X
                if (m_objDocumentazione.FurtoVincoli.Importo.X == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Importo.X = 710;
                }
                // Y
                if (m_objDocumentazione.FurtoVincoli.Importo.Y == 0)
                {
                    m_objDocumentazione.FurtoVincoli.Importo.Y = 1950;
                }
                m_objDocumentazione.FurtoVincoli.Importo.FontSize = 9;
                #endregion
                #endregion
                #region DatiDocumentiCircolazione
                #region DataImmatricolazioneCC
                // X
                if (m_objDocumentazione.CartaCircolazione.DataImmatricolazione.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataImmatricolazione.X = 240;
                }
                // Y
                if (m_objDocumentazione.CartaCircolazione.DataImmatricolazione.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataImmatricolazione.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataImmatricolazione.FontSize = 9;
                #endregion
                #region DataEffettivoRilascioCC
                // X
                if (m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.X = 520;
                }
                // Y
                if (m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataEffettivoRilascio.FontSize = 9;
                #endregion
                #region DataConformitàCC
                // X
                if (m_objDocumentazione.CartaCircolazione.DataConformita.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataConformita.X = 780;
                }
                // Y
                if (m_objDocumentazione.CartaCircolazione.DataConformita.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataConformita.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataConformita.FontSize = 9;
                #endregion
                #region DataEsteraCC
                // X
                if (m_objDocumentazione.CartaCircolazione.DataEstera.X == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEstera.X = 1020;
                }
                // Y
                if (m_objDocumentazione.CartaCircolazione.DataEstera.Y == 0)
                {
                    m_objDocumentazione.CartaCircolazione.DataEstera.Y = 1870;
                }
                m_objDocumentazione.CartaCircolazione.DataEstera.FontSize = 9;
                #endregion
                #endregion
                #region DataScadenzaLeasing
                // X
                if (m_objDocumentazione.DataScadenzaLeasing.X == 0)
                {
                    m_objDocumentazione.DataScadenzaLeasing.X = 1030;
                }
                // Y
                if (m_objDocumentazione.DataScadenzaLeasing.Y == 0)
                {
                    m_objDocumentazione.DataScadenzaLeasing.Y = 1955;
                }
                // The leasing expiry defaults to Y 1955, five units below the 1950 row used by the
                // theft and liens data, at size 9.
                m_objDocumentazione.DataScadenzaLeasing.FontSize = 9;
                #endregion

                return m_objDocumentazione;
            }
            set
            {
                m_objDocumentazione = value;
            }
        }
        /// <summary>
        /// Prepares the IVA check marks of the sale declaration. For each of isAttoIVA and
        /// isAttoNonIVA equal to Si, it fills zero coordinates with (520, 1390) or (520, 1440),
        /// sets the text to X and the size to 11. A flag with any other value leaves its part
        /// unchanged. Both flags may be Si together, which gives two marks on rows 50 units apart.
        /// </summary>
        private void recheckAllChecks2()
        {
            #region AttoIVA
            if (m_objDichiarazioneVendita.isAttoIVA == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDichiarazioneVendita.CheckAttoIVA.X == 0)
                {
                    m_objDichiarazioneVendita.CheckAttoIVA.X = 520;
                }
                // Y
                if (m_objDichiarazioneVendita.CheckAttoIVA.Y == 0)
                {
                    m_objDichiarazioneVendita.CheckAttoIVA.Y = 1390;
                }
                // The mark is the literal letter X stored as Valore. printDocument ticks the
                // CheckIVASI and CheckIVANO form fields with true instead of reading this value.
                m_objDichiarazioneVendita.CheckAttoIVA.Valore = "X";
                m_objDichiarazioneVendita.CheckAttoIVA.FontSize = 11;
            }
            #endregion
            #region AttoNONIVA
            if (m_objDichiarazioneVendita.isAttoNonIVA == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDichiarazioneVendita.CheckAttoNonIVA.X == 0)
                {
                    m_objDichiarazioneVendita.CheckAttoNonIVA.X = 520;
                }
                // Y
                if (m_objDichiarazioneVendita.CheckAttoNonIVA.Y == 0)
                {
                    m_objDichiarazioneVendita.CheckAttoNonIVA.Y = 1440;
                }
                m_objDichiarazioneVendita.CheckAttoNonIVA.Valore = "X";
                m_objDichiarazioneVendita.CheckAttoNonIVA.FontSize = 11;
            }
            #endregion

        }
        /// <summary>
        /// Same pattern for five documentation flags: leasing at (280, 1950), the
        /// reserved-ownership pact at (560, 1950), RavvedimentoOperoso at (1160, 2030),
        /// TitoloCumulativo at (630, 2030) and AttoSoggettoIVA at (360, 2030). Each flag equal to
        /// Si gets defaults for zero coordinates, Valore X and size 11. Flags with other values are
        /// skipped.
        /// </summary>
        private void recheckAllChecks()
        {
            #region Leasing
            if (m_objDocumentazione.isLeasing == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDocumentazione.CheckLeasing.X == 0)
                {
                    m_objDocumentazione.CheckLeasing.X = 280;
                }
                // Y
                if (m_objDocumentazione.CheckLeasing.Y == 0)
                {
                    m_objDocumentazione.CheckLeasing.Y = 1950;
                }
                m_objDocumentazione.CheckLeasing.Valore = "X";
                m_objDocumentazione.CheckLeasing.FontSize = 11;
            }
            #endregion
            #region PattoRiservatoDominio
            if (m_objDocumentazione.isPattoRiservatoDominio == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDocumentazione.CheckPattoRiservatoDominio.X == 0)
                {
                    m_objDocumentazione.CheckPattoRiservatoDominio.X = 560;
                }
                // Y
                if (m_objDocumentazione.CheckPattoRiservatoDominio.Y == 0)
                {
                    m_objDocumentazione.CheckPattoRiservatoDominio.Y = 1950;
                }
                m_objDocumentazione.CheckPattoRiservatoDominio.Valore = "X";
                m_objDocumentazione.CheckPattoRiservatoDominio.FontSize = 11;
            }
            #endregion
            #region RavvedimentoOperoso
            if (m_objDocumentazione.isRavvedimentoOperoso == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDocumentazione.CheckRavvedimentoOperoso.X == 0)
                {
                    m_objDocumentazione.CheckRavvedimentoOperoso.X = 1160;
                }
                // Y
                if (m_objDocumentazione.CheckRavvedimentoOperoso.Y == 0)
                {
                    m_objDocumentazione.CheckRavvedimentoOperoso.Y = 2030;
                }
                m_objDocumentazione.CheckRavvedimentoOperoso.Valore = "X";
                m_objDocumentazione.CheckRavvedimentoOperoso.FontSize = 11;
            }
            #endregion
            #region titoloCumulativo
            if (m_objDocumentazione.isTitoloCumulativo == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDocumentazione.CheckTitoloCumulativo.X == 0)
                {
                    m_objDocumentazione.CheckTitoloCumulativo.X = 630;
                }
                // Y
                if (m_objDocumentazione.CheckTitoloCumulativo.Y == 0)
                {
                    m_objDocumentazione.CheckTitoloCumulativo.Y = 2030;
                }
                m_objDocumentazione.CheckTitoloCumulativo.Valore = "X";
                m_objDocumentazione.CheckTitoloCumulativo.FontSize = 11;
            }
            #endregion
            #region AttoSoggettoIVA
            if (m_objDocumentazione.isAttoSoggettoIVA == mainPDFL.ConfermaCheck.Si)
            {
                // X
                if (m_objDocumentazione.CheckAttoSoggettoIVA.X == 0)
                {
                    m_objDocumentazione.CheckAttoSoggettoIVA.X = 360;
                }
                // Y
                if (m_objDocumentazione.CheckAttoSoggettoIVA.Y == 0)
                {
                    m_objDocumentazione.CheckAttoSoggettoIVA.Y = 2030;
                }
                m_objDocumentazione.CheckAttoSoggettoIVA.Valore = "X";
                m_objDocumentazione.CheckAttoSoggettoIVA.FontSize = 11;
            }
            #endregion
        }
        /// <summary>
        /// Seller record. Its defaults follow a grid: surname and company type on row 940, first
        /// name and sex on 1030, and tax code and birth data on 1115. Street and house number are
        /// on 1190, and postcode, municipality, hamlet, province and Numero on 1280. The left
        /// column is X 180 and the right column 1790, and every part is set to size 11.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiVenditore
        {
            get
            {
                // Cognome
                if (m_objVenditore.Cognome.X == 0)
                {
                    m_objVenditore.Cognome.X = 180;
                }
                // Y
                if (m_objVenditore.Cognome.Y == 0)
                {
                    m_objVenditore.Cognome.Y = 940;
                }
                m_objVenditore.Cognome.FontSize = 11;
                #region Nome

                // X
                if (m_objVenditore.Nome.X == 0)
                {
                    m_objVenditore.Nome.X = 180;
                }
                // Y
                if (m_objVenditore.Nome.Y == 0)
                {
                    m_objVenditore.Nome.Y = 1030;
                }
                m_objVenditore.Nome.FontSize = 11;
                #endregion
                #region TipoSocieta

                // X
                if (m_objVenditore.TipoSocieta.X == 0)
                {
                    m_objVenditore.TipoSocieta.X = 1790;
                }
                // Y
                if (m_objVenditore.TipoSocieta.Y == 0)
                {
                    m_objVenditore.TipoSocieta.Y = 940;
                }
                // Company type shares X 1790 with sex and birth date. The right column holds short
                // values on the surname, first-name and birth rows.
                m_objVenditore.TipoSocieta.FontSize = 11;
                #endregion
                #region Sesso

                // X
                if (m_objVenditore.Sesso.X == 0)
                {
                    m_objVenditore.Sesso.X = 1790;
                }
                // Y
                if (m_objVenditore.Sesso.Y == 0)
                {
                    m_objVenditore.Sesso.Y = 1030;
                }
                m_objVenditore.Sesso.FontSize = 11;
                #endregion
                #region CodiceFiscale
                // X
                if (m_objVenditore.CodiceFiscale.X == 0)
                {
                    m_objVenditore.CodiceFiscale.X = 180;
                }
                // Y
                if (m_objVenditore.CodiceFiscale.Y == 0)
                {
                    m_objVenditore.CodiceFiscale.Y = 1115;
                }
                m_objVenditore.CodiceFiscale.FontSize = 11;
                #endregion
                #region Luogo Nascita
                // X
                if (m_objVenditore.DatiNascita.Luogo.X == 0)
                {
                    m_objVenditore.DatiNascita.Luogo.X = 780;
                }
                // Y
                if (m_objVenditore.DatiNascita.Luogo.Y == 0)
                {
                    m_objVenditore.DatiNascita.Luogo.Y = 1115;
                }
                m_objVenditore.DatiNascita.Luogo.FontSize = 11;
                #endregion
                #region Provincia Nascita
                // X
                if (m_objVenditore.DatiNascita.Provincia.X == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.X = 1660;
                }
                // Y
                if (m_objVenditore.DatiNascita.Provincia.Y == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.Y = 1115;
                }
                m_objVenditore.DatiNascita.Provincia.FontSize = 11;
                #endregion
                #region Provincia Nascita
                // X
                if (m_objVenditore.DatiNascita.Provincia.X == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.X = 1660;
                }
                // Y
                if (m_objVenditore.DatiNascita.Provincia.Y == 0)
                {
                    m_objVenditore.DatiNascita.Provincia.Y = 1115;
                }
                m_objVenditore.DatiNascita.Provincia.FontSize = 11;
                #endregion
                #region Data Nascita
                // X
                if (m_objVenditore.DatiNascita.DataNascita.X == 0)
                {
                    m_objVenditore.DatiNascita.DataNascita.X = 1790;
                }
                // Y
                if (m_objVenditore.DatiNascita.DataNascita.Y == 0)
                {
                    m_objVenditore.DatiNascita.DataNascita.Y = 1115;
                }
                // The date of birth closes the 1115 row at X 1790, right of the birth province at
                // X 1660.
                m_objVenditore.DatiNascita.DataNascita.FontSize = 11;
                // Correttivi in uscita
                m_objVenditore.DatiNascita.NascitaAA.X = -200;
                // Together with NascitaAA on the line above, the day and month parts of the birth
                // date get X = -200 on every read. This happens outside any zero check, so a
                // caller's X for them is always replaced. printDocument fills only the combined
                // DataNascita field, not these three parts.
                m_objVenditore.DatiNascita.NascitaGG.X = -200;
                m_objVenditore.DatiNascita.NascitaMM.X = -200;
                #endregion
                #region Indirizzo
                // X
                if (m_objVenditore.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objVenditore.DatiResidenza.Indirizzo.X = 180;
                }
                // Y
                if (m_objVenditore.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Indirizzo.Y = 1190;
                }
                m_objVenditore.DatiResidenza.Indirizzo.FontSize = 11;
                #endregion
                #region Civico
                // X
                if (m_objVenditore.DatiResidenza.Civico.X == 0)
                {
                    m_objVenditore.DatiResidenza.Civico.X = 1490;
                }
                // Y
                if (m_objVenditore.DatiResidenza.Civico.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Civico.Y = 1190;
                }
                m_objVenditore.DatiResidenza.Civico.FontSize = 11;
                #endregion
                #region Cap
                // X
                if (m_objVenditore.DatiResidenza.Cap.X == 0)
                {
                    m_objVenditore.DatiResidenza.Cap.X = 180;
                }
                // Y
                if (m_objVenditore.DatiResidenza.Cap.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Cap.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Cap.FontSize = 11;
                #endregion
                #region Comune
                // X
                if (m_objVenditore.DatiResidenza.Comune.X == 0)
                {
                    m_objVenditore.DatiResidenza.Comune.X = 430;
                }
                // Y
                if (m_objVenditore.DatiResidenza.Comune.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Comune.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Comune.FontSize = 11;
                #endregion
                #region Frazione
                // X
                if (m_objVenditore.DatiResidenza.Frazione.X == 0)
                {
                    m_objVenditore.DatiResidenza.Frazione.X = 1100;
                }
                // Y
                if (m_objVenditore.DatiResidenza.Frazione.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Frazione.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Frazione.FontSize = 11;
                #endregion
                #region PR
                // X
                if (m_objVenditore.DatiResidenza.Provincia.X == 0)
                {
                    m_objVenditore.DatiResidenza.Provincia.X = 1680;
                }
                // Y
                if (m_objVenditore.DatiResidenza.Provincia.Y == 0)
                {
                    m_objVenditore.DatiResidenza.Provincia.Y = 1280;
                }
                m_objVenditore.DatiResidenza.Provincia.FontSize = 11;
                #endregion
                #region Num
                // X
                if (m_objVenditore.Numero.X == 0)
                {
                    // Numero is written by printDocument into NumeroSoggettiVenditore, the count
                    // of parties with the same role. Its default (1900, 1280) is at the right end
                    // of the postcode row.
                    m_objVenditore.Numero.X = 1900;
                }
                // Y
                if (m_objVenditore.Numero.Y == 0)
                {
                    m_objVenditore.Numero.Y = 1280;
                }
                m_objVenditore.Numero.FontSize = 11;
                #endregion
                return m_objVenditore;
            }
            set
            {
                m_objVenditore = value;
            }
        }

        /// <summary>
        /// Additional party, on the seller's grid moved up the page: surname and company type on
        /// row 360, first name and sex on 450, tax code and birth data on 535. Street and number
        /// are on 610, and postcode to province on 700. It is the only party whose QualficaSoggetto
        /// gets a default, and it gets no Numero default. printDocument fills QualificaAggiuntivo
        /// for it but no count field.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiNominativoAggiuntivo
        {
            get
            {
                #region Cognome
                // X
                if (m_objAggiuntivo.Cognome.X == 0)
                {
                    m_objAggiuntivo.Cognome.X = 180;
                }
                // Y
                if (m_objAggiuntivo.Cognome.Y == 0)
                {
                    m_objAggiuntivo.Cognome.Y = 360;
                }
                m_objAggiuntivo.Cognome.FontSize = 11;
                #endregion
                #region Nome

                // X
                if (m_objAggiuntivo.Nome.X == 0)
                {
                    m_objAggiuntivo.Nome.X = 180;
                }
                // Y
                if (m_objAggiuntivo.Nome.Y == 0)
                {
                    m_objAggiuntivo.Nome.Y = 450;
                }
                m_objAggiuntivo.Nome.FontSize = 11;
                #endregion
                #region TipoSocieta

                // X
                if (m_objAggiuntivo.TipoSocieta.X == 0)
                {
                    m_objAggiuntivo.TipoSocieta.X = 1790;
                }
                // Y
                if (m_objAggiuntivo.TipoSocieta.Y == 0)
                {
                    m_objAggiuntivo.TipoSocieta.Y = 360;
                }
                m_objAggiuntivo.TipoSocieta.FontSize = 11;
                #endregion
                #region Sesso

                // X
                if (m_objAggiuntivo.Sesso.X == 0)
                {
                    m_objAggiuntivo.Sesso.X = 1790;
                }
                // Y
                if (m_objAggiuntivo.Sesso.Y == 0)
                {
                    m_objAggiuntivo.Sesso.Y = 450;
                }
                m_objAggiuntivo.Sesso.FontSize = 11;
                #endregion
                #region CodiceFiscale
                // X
                if (m_objAggiuntivo.CodiceFiscale.X == 0)
                {
                    m_objAggiuntivo.CodiceFiscale.X = 180;
                }
                // Y
                if (m_objAggiuntivo.CodiceFiscale.Y == 0)
                {
                    m_objAggiuntivo.CodiceFiscale.Y = 535;
                }
                m_objAggiuntivo.CodiceFiscale.FontSize = 11;
                #endregion
                #region Luogo Nascita
                // X
                if (m_objAggiuntivo.DatiNascita.Luogo.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.Luogo.X = 780;
                }
                // Y
                if (m_objAggiuntivo.DatiNascita.Luogo.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.Luogo.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.Luogo.FontSize = 11;
                #endregion
                #region Provincia Nascita
                // X
                if (m_objAggiuntivo.DatiNascita.Provincia.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.X = 1660;
                }
                // Y
                if (m_objAggiuntivo.DatiNascita.Provincia.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.Provincia.FontSize = 11;
                #endregion
                #region Provincia Nascita
                // X
                if (m_objAggiuntivo.DatiNascita.Provincia.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.X = 1660;
                }
                // Y
                if (m_objAggiuntivo.DatiNascita.Provincia.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.Provincia.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.Provincia.FontSize = 11;
                #endregion
                #region Data Nascita
                // X
                if (m_objAggiuntivo.DatiNascita.DataNascita.X == 0)
                {
                    m_objAggiuntivo.DatiNascita.DataNascita.X = 1790;
                }
                // Y
                if (m_objAggiuntivo.DatiNascita.DataNascita.Y == 0)
                {
                    m_objAggiuntivo.DatiNascita.DataNascita.Y = 535;
                }
                m_objAggiuntivo.DatiNascita.DataNascita.FontSize = 11;
                #endregion
                #region Qualifica
                // X
                if (m_objAggiuntivo.QualficaSoggetto.X == 0)
                {
                    // The qualification defaults to (1860, 700), on the residence row, right of
                    // the province at X 1680.
                    m_objAggiuntivo.QualficaSoggetto.X = 1860;
                }
                // Y
                if (m_objAggiuntivo.QualficaSoggetto.Y == 0)
                {
                    m_objAggiuntivo.QualficaSoggetto.Y = 700;
                }
                m_objAggiuntivo.QualficaSoggetto.FontSize = 11;
                #endregion 
                // Correttivi in uscita
                m_objAggiuntivo.DatiNascita.NascitaAA.X = -200;
                // As in the seller getter, the three birth-date parts are set to X = -200 on every
                // read. Here this runs before the residence defaults, and the order does not
                // matter because the parts are independent.
                m_objAggiuntivo.DatiNascita.NascitaGG.X = -200;
                m_objAggiuntivo.DatiNascita.NascitaMM.X = -200;

                #region Indirizzo
                // X
                if (m_objAggiuntivo.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Indirizzo.X = 180;
                }
                // Y
                if (m_objAggiuntivo.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Indirizzo.Y = 610;
                }
                m_objAggiuntivo.DatiResidenza.Indirizzo.FontSize = 11;
                #endregion
                #region Civico
                // X
                if (m_objAggiuntivo.DatiResidenza.Civico.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Civico.X = 1490;
                }
                // Y
                if (m_objAggiuntivo.DatiResidenza.Civico.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Civico.Y = 610;
                }
                m_objAggiuntivo.DatiResidenza.Civico.FontSize = 11;
                #endregion
                #region Cap
                // X
                if (m_objAggiuntivo.DatiResidenza.Cap.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Cap.X = 180;
                }
                // Y
                if (m_objAggiuntivo.DatiResidenza.Cap.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Cap.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Cap.FontSize = 11;
                #endregion
                #region Comune
                // X
                if (m_objAggiuntivo.DatiResidenza.Comune.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Comune.X = 430;
                }
                // Y
                if (m_objAggiuntivo.DatiResidenza.Comune.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Comune.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Comune.FontSize = 11;
                #endregion
                #region Frazione
                // X
                if (m_objAggiuntivo.DatiResidenza.Frazione.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Frazione.X = 1100;
                }
                // Y
                if (m_objAggiuntivo.DatiResidenza.Frazione.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Frazione.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Frazione.FontSize = 11;
                #endregion
                #region PR
                // X
                if (m_objAggiuntivo.DatiResidenza.Provincia.X == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Provincia.X = 1680;
                }
                // Y
                if (m_objAggiuntivo.DatiResidenza.Provincia.Y == 0)
                {
                    m_objAggiuntivo.DatiResidenza.Provincia.Y = 700;
                }
                m_objAggiuntivo.DatiResidenza.Provincia.FontSize = 11;
                #endregion

                return m_objAggiuntivo;
            }
            set
            {
                m_objAggiuntivo = value;
            }
        }

        /// <summary>
        /// Buyer record, with the seller's layout shifted down: surname row 1350, first name 1440,
        /// tax code and birth data 1525, street 1600, and postcode to province 1690. Its X
        /// positions match the seller's and the additional party's, so a change to one party's
        /// columns needs the same change in the other two getters to keep the form aligned.
        /// </summary>
        public mainPDFL.clsDatiAnagrafici DatiAcquirente
        {
            get
            {
                #region Cognome
                // X
                if (m_objAcquirente.Cognome.X == 0)
                {
                    m_objAcquirente.Cognome.X = 180;
                }
                // Y
                if (m_objAcquirente.Cognome.Y == 0)
                {
                    m_objAcquirente.Cognome.Y = 1350;
                }
                m_objAcquirente.Cognome.FontSize = 11;
                #endregion
                #region Nome

                // X
                if (m_objAcquirente.Nome.X == 0)
                {
                    m_objAcquirente.Nome.X = 180;
                }
                // Y
                if (m_objAcquirente.Nome.Y == 0)
                {
                    m_objAcquirente.Nome.Y = 1440;
                }
                m_objAcquirente.Nome.FontSize = 11;
                #endregion
                #region TipoSocieta

                // X
                if (m_objAcquirente.TipoSocieta.X == 0)
                {
                    m_objAcquirente.TipoSocieta.X = 1790;
                }
                // Y
                if (m_objAcquirente.TipoSocieta.Y == 0)
                {
                    m_objAcquirente.TipoSocieta.Y = 1350;
                }
                m_objAcquirente.TipoSocieta.FontSize = 11;
                #endregion
                #region Sesso

                // X
                if (m_objAcquirente.Sesso.X == 0)
                {
                    m_objAcquirente.Sesso.X = 1790;
                }
                // Y
                if (m_objAcquirente.Sesso.Y == 0)
                {
                    m_objAcquirente.Sesso.Y = 1440;
                }
                m_objAcquirente.Sesso.FontSize = 11;
                #endregion
                #region CodiceFiscale
                // X
                if (m_objAcquirente.CodiceFiscale.X == 0)
                {
                    m_objAcquirente.CodiceFiscale.X = 180;
                }
                // Y
                if (m_objAcquirente.CodiceFiscale.Y == 0)
                {
                    m_objAcquirente.CodiceFiscale.Y = 1525;
                }
                m_objAcquirente.CodiceFiscale.FontSize = 11;
                #endregion
                #region Luogo Nascita
                // X
                if (m_objAcquirente.DatiNascita.Luogo.X == 0)
                {
                    m_objAcquirente.DatiNascita.Luogo.X = 780;
                }
                // Y
                if (m_objAcquirente.DatiNascita.Luogo.Y == 0)
                {
                    m_objAcquirente.DatiNascita.Luogo.Y = 1525;
                }
                m_objAcquirente.DatiNascita.Luogo.FontSize = 11;
                #endregion
                #region Provincia Nascita
                // X
                if (m_objAcquirente.DatiNascita.Provincia.X == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.X = 1660;
                }
                // Y
                if (m_objAcquirente.DatiNascita.Provincia.Y == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.Y = 1525;
                }
                m_objAcquirente.DatiNascita.Provincia.FontSize = 11;
                #endregion
                #region Provincia Nascita
                // X
                if (m_objAcquirente.DatiNascita.Provincia.X == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.X = 1660;
                }
                // Y
                if (m_objAcquirente.DatiNascita.Provincia.Y == 0)
                {
                    m_objAcquirente.DatiNascita.Provincia.Y = 1525;
                }
                m_objAcquirente.DatiNascita.Provincia.FontSize = 11;
                #endregion
                #region Data Nascita
                // X
                if (m_objAcquirente.DatiNascita.DataNascita.X == 0)
                {
                    m_objAcquirente.DatiNascita.DataNascita.X = 1790;
                }
                // Y
                if (m_objAcquirente.DatiNascita.DataNascita.Y == 0)
                {
                    m_objAcquirente.DatiNascita.DataNascita.Y = 1525;
                }
                m_objAcquirente.DatiNascita.DataNascita.FontSize = 11;
                // Correttivi in uscita
                m_objAcquirente.DatiNascita.NascitaAA.X = -200;
                m_objAcquirente.DatiNascita.NascitaGG.X = -200;
                m_objAcquirente.DatiNascita.NascitaMM.X = -200;
                #endregion
                #region Indirizzo
                // X
                if (m_objAcquirente.DatiResidenza.Indirizzo.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Indirizzo.X = 180;
                }
                // Y
                if (m_objAcquirente.DatiResidenza.Indirizzo.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Indirizzo.Y = 1600;
                }
                m_objAcquirente.DatiResidenza.Indirizzo.FontSize = 11;
                #endregion
                #region Civico
                // X
                if (m_objAcquirente.DatiResidenza.Civico.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Civico.X = 1490;
                }
                // Y
                if (m_objAcquirente.DatiResidenza.Civico.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Civico.Y = 1600;
                }
                m_objAcquirente.DatiResidenza.Civico.FontSize = 11;
                #endregion
                #region Cap
                // X
                if (m_objAcquirente.DatiResidenza.Cap.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Cap.X = 180;
                }
                // Y
                if (m_objAcquirente.DatiResidenza.Cap.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Cap.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Cap.FontSize = 11;
                #endregion
                #region Comune
                // X
                if (m_objAcquirente.DatiResidenza.Comune.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Comune.X = 430;
                }
                // Y
                if (m_objAcquirente.DatiResidenza.Comune.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Comune.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Comune.FontSize = 11;
                #endregion
                #region Frazione
                // X
                if (m_objAcquirente.DatiResidenza.Frazione.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Frazione.X = 1100;
                }
                // Y
                if (m_objAcquirente.DatiResidenza.Frazione.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Frazione.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Frazione.FontSize = 11;
                #endregion
                #region PR
                // X
                if (m_objAcquirente.DatiResidenza.Provincia.X == 0)
                {
                    m_objAcquirente.DatiResidenza.Provincia.X = 1680;
                }
                // Y
                if (m_objAcquirente.DatiResidenza.Provincia.Y == 0)
                {
                    m_objAcquirente.DatiResidenza.Provincia.Y = 1690;
                }
                m_objAcquirente.DatiResidenza.Provincia.FontSize = 11;
                #endregion
                #region Rappresentanza
                // X
                if (m_objAcquirente.Numero.X == 0)
                {
                    // The Rappresentanza region places the buyer's Numero, which printDocument
                    // writes into NumeroSoggettiAcquirente, at (1900, 1690) at the end of the
                    // postcode row.
                    m_objAcquirente.Numero.X = 1900;
                }
                // Y
                if (m_objAcquirente.Numero.Y == 0)
                {
                    m_objAcquirente.Numero.Y = 1690;
                }
                m_objAcquirente.Numero.FontSize = 11;
                #endregion
                return m_objAcquirente;
            }
            set
            {
                m_objAcquirente = value;
            }
        }

        /// <summary>
        /// Vehicle record. Class, class code, use and use code default to row 520, and
        /// homologation, factory-type and type to 610. Chassis number, first registration, previous
        /// plate and country of manufacture go on 690, and body, body code, destination,
        /// destination code and outfitting on 770. Fuel, displacement, fiscal power, axles, seats,
        /// tare, load and total mass go on 860, and every part is set to size 11.
        /// </summary>
        public mainPDFL.clsDatiVeicolo DatiVeicolo
        {
            get
            {
                #region Classe
                // X
                if (m_objVeicolo.Classe.X == 0)
                {
                    m_objVeicolo.Classe.X = 190;
                }
                // Y
                if (m_objVeicolo.Classe.Y == 0)
                {
                    m_objVeicolo.Classe.Y = 520;
                }
                m_objVeicolo.Classe.FontSize = 11;
                #endregion
                #region CodiceClasse
                // X
                if (m_objVeicolo.CodiceClasse.X == 0)
                {
                    m_objVeicolo.CodiceClasse.X = 890;
                }
                // Y
                if (m_objVeicolo.CodiceClasse.Y == 0)
                {
                    m_objVeicolo.CodiceClasse.Y = 520;
                }
                m_objVeicolo.CodiceClasse.FontSize = 11;
                #endregion
                #region Uso
                // X
                if (m_objVeicolo.Uso.X == 0)
                {
                    m_objVeicolo.Uso.X = 980;
                }
                // Y
                if (m_objVeicolo.Uso.Y == 0)
                {
                    m_objVeicolo.Uso.Y = 520;
                }
                m_objVeicolo.Uso.FontSize = 11;
                #endregion
                #region CodiceUso
                // X
                if (m_objVeicolo.CodiceUso.X == 0)
                {
                    m_objVeicolo.CodiceUso.X = 1940;
                }
                // Y
                if (m_objVeicolo.CodiceUso.Y == 0)
                {
                    m_objVeicolo.CodiceUso.Y = 520;
                }
                m_objVeicolo.CodiceUso.FontSize = 11;
                #endregion
                #region Omologazione
                // X
                if (m_objVeicolo.Omologazione.X == 0)
                {
                    m_objVeicolo.Omologazione.X = 190;
                }
                // Y
                if (m_objVeicolo.Omologazione.Y == 0)
                {
                    m_objVeicolo.Omologazione.Y = 610;
                }
                m_objVeicolo.Omologazione.FontSize = 11;
                #endregion
                #region FabbricaTipo
                // X
                if (m_objVeicolo.FabbricaTipo.X == 0)
                {
                    m_objVeicolo.FabbricaTipo.X = 780;
                }
                // Y
                if (m_objVeicolo.FabbricaTipo.Y == 0)
                {
                    m_objVeicolo.FabbricaTipo.Y = 610;
                }
                m_objVeicolo.FabbricaTipo.FontSize = 11;
                #endregion
                #region Tipo
                // X
                if (m_objVeicolo.Tipo.X == 0)
                {
                    m_objVeicolo.Tipo.X = 1400;
                }
                // Y
                if (m_objVeicolo.Tipo.Y == 0)
                {
                    m_objVeicolo.Tipo.Y = 610;
                }
                m_objVeicolo.Tipo.FontSize = 11;
                #endregion
                #region DataPrimaImmatricolazione
                // X
                if (m_objVeicolo.DataPrimaImmatricolazione.X == 0)
                {
                    m_objVeicolo.DataPrimaImmatricolazione.X = 1160;
                }
                // Y
                if (m_objVeicolo.DataPrimaImmatricolazione.Y == 0)
                {
                    m_objVeicolo.DataPrimaImmatricolazione.Y = 690;
                }
                m_objVeicolo.DataPrimaImmatricolazione.FontSize = 11;
                #endregion
                #region TargaPrecedente
                // X
                if (m_objVeicolo.TargaPrecedente.X == 0)
                {
                    m_objVeicolo.TargaPrecedente.X = 1440;
                }
                // Y
                if (m_objVeicolo.TargaPrecedente.Y == 0)
                {
                    m_objVeicolo.TargaPrecedente.Y = 690;
                }
                m_objVeicolo.TargaPrecedente.FontSize = 11;
                #endregion
                #region NazionalitaFabbricazione
                // X
                if (m_objVeicolo.NazionalitaFabbricazione.X == 0)
                {
                    m_objVeicolo.NazionalitaFabbricazione.X = 1710;
                }
                // Y
                if (m_objVeicolo.NazionalitaFabbricazione.Y == 0)
                {
                    m_objVeicolo.NazionalitaFabbricazione.Y = 690;
                }
                m_objVeicolo.NazionalitaFabbricazione.FontSize = 11;
                #endregion
                #region NumeroTelaio
                // X
                if (m_objVeicolo.NumeroTelaio.X == 0)
                {
                    m_objVeicolo.NumeroTelaio.X = 190;
                }
                // Y
                if (m_objVeicolo.NumeroTelaio.Y == 0)
                {
                    m_objVeicolo.NumeroTelaio.Y = 690;
                }
                m_objVeicolo.NumeroTelaio.FontSize = 11;
                #endregion
                #region Carrozzeria
                // X
                if (m_objVeicolo.Carrozzeria.X == 0)
                {
                    m_objVeicolo.Carrozzeria.X = 190;
                }
                // Y
                if (m_objVeicolo.Carrozzeria.Y == 0)
                {
                    m_objVeicolo.Carrozzeria.Y = 770;
                }
                m_objVeicolo.Carrozzeria.FontSize = 11;
                #endregion
                #region CodiceCarrozzeria
                // X
                if (m_objVeicolo.CodiceCarrozzeria.X == 0)
                {
                    m_objVeicolo.CodiceCarrozzeria.X = 640;
                }
                // Y
                if (m_objVeicolo.CodiceCarrozzeria.Y == 0)
                {
                    m_objVeicolo.CodiceCarrozzeria.Y = 770;
                }
                m_objVeicolo.CodiceCarrozzeria.FontSize = 11;
                #endregion
                #region Destinazione
                // X
                if (m_objVeicolo.Destinazione.X == 0)
                {
                    m_objVeicolo.Destinazione.X = 730;
                }
                // Y
                if (m_objVeicolo.Destinazione.Y == 0)
                {
                    m_objVeicolo.Destinazione.Y = 770;
                }
                m_objVeicolo.Destinazione.FontSize = 11;
                #endregion
                #region CodiceDestinazione
                // X
                if (m_objVeicolo.CodiceDestinazione.X == 0)
                {
                    m_objVeicolo.CodiceDestinazione.X = 1300;
                }
                // Y
                if (m_objVeicolo.CodiceDestinazione.Y == 0)
                {
                    m_objVeicolo.CodiceDestinazione.Y = 770;
                }
                m_objVeicolo.CodiceDestinazione.FontSize = 11;
                #endregion
                #region Allestimento
                // X
                if (m_objVeicolo.Allestimento.X == 0)
                {
                    m_objVeicolo.Allestimento.X = 1400;
                }
                // Y
                if (m_objVeicolo.Allestimento.Y == 0)
                {
                    m_objVeicolo.Allestimento.Y = 770;
                }
                m_objVeicolo.Allestimento.FontSize = 11;
                #endregion
                #region Alimentazione
                // X
                if (m_objVeicolo.Alimentazione.X == 0)
                {
                    m_objVeicolo.Alimentazione.X = 180;
                }
                // Y
                if (m_objVeicolo.Alimentazione.Y == 0)
                {
                    m_objVeicolo.Alimentazione.Y = 860;
                }
                m_objVeicolo.Alimentazione.FontSize = 11;
                #endregion
                #region Cilindrata
                // X
                if (m_objVeicolo.Cilindrata.X == 0)
                {
                    m_objVeicolo.Cilindrata.X = 460;
                }
                // Y
                if (m_objVeicolo.Cilindrata.Y == 0)
                {
                    m_objVeicolo.Cilindrata.Y = 860;
                }
                m_objVeicolo.Cilindrata.FontSize = 11;
                #endregion
                #region PotenzaFiscale
                // X
                if (m_objVeicolo.PotenzaFiscale.X == 0)
                {
                    m_objVeicolo.PotenzaFiscale.X = 700;
                }
                // Y
                if (m_objVeicolo.PotenzaFiscale.Y == 0)
                {
                    m_objVeicolo.PotenzaFiscale.Y = 860;
                }
                m_objVeicolo.PotenzaFiscale.FontSize = 11;
                #endregion
                #region NumeroAssi
                // X
                if (m_objVeicolo.NumeroAssi.X == 0)
                {
                    m_objVeicolo.NumeroAssi.X = 920;
                }
                // Y
                if (m_objVeicolo.NumeroAssi.Y == 0)
                {
                    m_objVeicolo.NumeroAssi.Y = 860;
                }
                m_objVeicolo.NumeroAssi.FontSize = 11;
                #endregion
                #region NumeroPostiTotali
                // X
                if (m_objVeicolo.NumeroPostiTotali.X == 0)
                {
                    m_objVeicolo.NumeroPostiTotali.X = 1160;
                }
                // Y
                if (m_objVeicolo.NumeroPostiTotali.Y == 0)
                {
                    m_objVeicolo.NumeroPostiTotali.Y = 860;
                }
                m_objVeicolo.NumeroPostiTotali.FontSize = 11;
                #endregion
                #region Tara
                // X
                if (m_objVeicolo.Tara.X == 0)
                {
                    m_objVeicolo.Tara.X = 1380;
                }
                // Y
                if (m_objVeicolo.Tara.Y == 0)
                {
                    m_objVeicolo.Tara.Y = 860;
                }
                m_objVeicolo.Tara.FontSize = 11;
                #endregion
                #region Portata
                // X
                if (m_objVeicolo.Portata.X == 0)
                {
                    m_objVeicolo.Portata.X = 1610;
                }
                // Y
                if (m_objVeicolo.Portata.Y == 0)
                {
                    m_objVeicolo.Portata.Y = 860;
                }
                m_objVeicolo.Portata.FontSize = 11;
                #endregion
                #region MassaComplessiva
                // X
                if (m_objVeicolo.MassaComplessiva.X == 0)
                {
                    m_objVeicolo.MassaComplessiva.X = 1830;
                }
                // Y
                if (m_objVeicolo.MassaComplessiva.Y == 0)
                {
                    m_objVeicolo.MassaComplessiva.Y = 860;
                }
                m_objVeicolo.MassaComplessiva.FontSize = 11;
                #endregion
                return m_objVeicolo;
            }
            set
            {
                m_objVeicolo = value;
            }
        }
        /// <summary>
        /// Effettua la stampa del documento, previa compilazione del documento
        /// 
        ///     Ritorna il valore restituito dalla stampa,
        ///     altrimenti 1 in caso di errore (vedi Errore)
        /// </summary>
        /// <param name="m_strNomeStampante"></param>
        /// <param name="m_blnAnteprima"></param>
        /// <param name="v_lstPageDefinition"></param>
        /// <param name="leftOffset"></param>
        /// <param name="topOffset"></param>
        /// <returns></returns>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true,
            List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            // Clears the previous error first, so Errore afterwards describes only this call.
            // v_lstPageDefinition must not be null. With its default of null, the foreach below
            // throws, and the catch returns 1 with the exception text in Errore.
            m_strErrore = "";
            //
            // START --- Stampa non modello
            //
            try
            {
                // The Aspose Form fills the fields of the bound template, outputDocument collects
                // pages when several are requested, and PdfFileEditor extracts the final set of
                // pages. The same Form object is rebound to a new template copy on each pass of
                // the loop.
                Aspose.Pdf.Facades.Form frmStampa = new Aspose.Pdf.Facades.Form();
                Document outputDocument = new Document();
                PdfFileEditor Editor = new PdfFileEditor();
                string strPdfFileNameTemp = "";

                // Three streams carry the document between stages: the template bytes, the filled
                // or assembled output, and the extracted pages passed to the PDF/A conversion.
                MemoryStream oFileTemplateStream = null;
                MemoryStream MyFileStreamOut = null;
                MemoryStream oFileInputStreamPreview = null;

                // Path.GetTempFileName creates an empty temp file and returns its name. That name
                // is later passed by ref to createPDF_A, which can write the converted output
                // there.
                strPdfFileNameTemp = Path.GetTempFileName();
                Path.GetTempFileName();

                // One pass per page definition. Each pass binds a new template copy, fills every
                // field with the same data, and keeps only that pass's page. Example: a request
                // for pages 1 and 2 fills the form twice, taking page 1 from the first copy and
                // page 2 from the second. An empty list skips this loop entirely.
                foreach (mainPDFL.OpzioniPagina oPage in v_lstPageDefinition)
                {
                    // A definition that is not null and has a page number above 0 chooses its own
                    // template. StampaModello true gives docTemplate.NP2D and false gives
                    // NP2D_BLANK. Mixing the two in one request gives a document whose pages come
                    // from different templates.
                    if (oPage != null && oPage.NumeroPagina > 0)
                    {
                        if (oPage.StampaModello)
                        {
                            oFileTemplateStream = new MemoryStream(docTemplate.NP2D);
                        }
                        else
                        {
                            oFileTemplateStream = new MemoryStream(docTemplate.NP2D_BLANK);
                        }
                       
                    }
                    else
                    {
                        // A null definition, or one with a page number of 0 or less, falls back to
                        // the NP2D template.
                        oFileTemplateStream = new MemoryStream(docTemplate.NP2D);
                    }

                    // Binding replaces the document the Form held from the previous pass. The
                    // FillField calls below write into this new copy only, so no value carries
                    // over between passes.
                    frmStampa.BindPdf(oFileTemplateStream);
                    
                        #region Quadro0NP
                        //001--> Targa Fronte
                        frmStampa.FillField("TargaFronte", TargaFronte.Valore);
                        //002--> Ufficio Provinciale
                        frmStampa.FillField("UfficioProvinciale", UfficioOpertivo.Valore);
                        //003--> Numero Pratica
                        frmStampa.FillField("NumeroPratica", NumeroPratica.Valore);
                        //004--> Codice formalità
                        frmStampa.FillField("CodiceFormalita", CodiceFormalita.Valore);
                        //005--> Descrizione formalità
                        frmStampa.FillField("DescrizioneFormalita", Formalita.Valore);
                        #endregion
                        #region Quadro1NP
                        #region Dati Veicolo
                        //006--> Codice CLasse
                        frmStampa.FillField("CodiceClasse", DatiVeicolo.CodiceClasse.Valore);
                        //009--> Classe
                        frmStampa.FillField("Classe", DatiVeicolo.Classe.Valore);
                        //013--> Uso
                        frmStampa.FillField("Uso", DatiVeicolo.Uso.Valore);
                        //014--> Codice Uso
                        frmStampa.FillField("CodiceUso", DatiVeicolo.CodiceUso.Valore);
                        //020--> Omologazione
                        frmStampa.FillField("Omologazione", DatiVeicolo.Omologazione.Valore);
                        //023--> Fabbrica
                        frmStampa.FillField("FABBRICA", DatiVeicolo.FabbricaTipo.Valore);

                        #region tipo
                        //024--Tipo

                        frmStampa.FillField("tipo", DatiVeicolo.Tipo.Valore);

                        #endregion
                        //026--> Numero Telaio
                        frmStampa.FillField("NumeroTelaio", DatiVeicolo.NumeroTelaio.Valore);
                        //030--> Data Prima Immatricolazione
                        frmStampa.FillField("DataPrimaImmatricolazione", DatiVeicolo.DataPrimaImmatricolazione.Valore);
                        //033--> Targa Precedente 
                        frmStampa.FillField("TargaPrecedente", DatiVeicolo.TargaPrecedente.Valore);
                        //039--> Nazionalità Fabbricazione
                        frmStampa.FillField("NazionalitaFabbricazione", DatiVeicolo.NazionalitaFabbricazione.Valore);
                        //057--> Codice Carrozzeria
                        frmStampa.FillField("CodiceCarrozzeria", DatiVeicolo.CodiceCarrozzeria.Valore);
                        //059--> Descrizione Carrozzeria
                        frmStampa.FillField("Carrozzeria", DatiVeicolo.Carrozzeria.Valore);
                        //060--> Codice Destinazione
                        frmStampa.FillField("CodiceDestinazione", DatiVeicolo.CodiceDestinazione.Valore);
                        //065--> Descrizione Destinazione
                        frmStampa.FillField("Destinazione", DatiVeicolo.Destinazione.Valore);
                        //091 + 092
                        frmStampa.FillField("Allestimento", DatiVeicolo.Allestimento.Valore);
                        //098--> Alimentazione
                        frmStampa.FillField("Alimentazione", DatiVeicolo.Alimentazione.Valore);
                        //100--> Cilindrata
                        frmStampa.FillField("Cilindrata", DatiVeicolo.Cilindrata.Valore);
                        //101--> Potenza Fiscale
                        frmStampa.FillField("Potenza", DatiVeicolo.PotenzaFiscale.Valore);
                        //102--> Numero Asse
                        frmStampa.FillField("NumeroAssi", DatiVeicolo.NumeroAssi.Valore);
                        //103--> Numero Posti Totali
                        frmStampa.FillField("NumeroPostiTotali", DatiVeicolo.NumeroPostiTotali.Valore);//Numero posti
                        //106--> Tara
                        frmStampa.FillField("Tara", DatiVeicolo.Tara.Valore);
                        //107--> Portata
                        frmStampa.FillField("Portata", DatiVeicolo.Portata.Valore);//Portata
                        //109--> Massa Compl
                        frmStampa.FillField("MassaComplessiva", DatiVeicolo.MassaComplessiva.Valore);
                        #endregion
                        #region Dati Venditore
                        //  2.04/2.05
                        // ref-> Dati Venditore
                        //Denominazione/Cognome Nome - Cognome
                        frmStampa.FillField("CognomeVenditore", DatiVenditore.Cognome.Valore);
                        //TipoSocieta
                        frmStampa.FillField("TipoSocietaVenditore", DatiVenditore.TipoSocieta.Valore);
                        //Nome
                        frmStampa.FillField("NomeVenditore", DatiVenditore.Nome.Valore);
                        //Sesso
                        frmStampa.FillField("SessoVenditore", DatiVenditore.Sesso.Valore);
                        //Codice Fiscale
                        frmStampa.FillField("CodiceFiscaleVenditore", DatiVenditore.CodiceFiscale.Valore);
                        //Dati Nascita
                        //Comune di Nascita/Sede (o altri dati individuazione società)
                        frmStampa.FillField("ComuneNascitaVenditore", DatiVenditore.DatiNascita.Luogo.Valore);
                        //Pr
                        frmStampa.FillField("ProvinciaNascitaVenditore", DatiVenditore.DatiNascita.Provincia.Valore);
                        //Data Nascita
                        frmStampa.FillField("DataNascitaVenditore", DatiVenditore.DatiNascita.DataNascita.Valore);
                        //Indirizzo-Sede
                        frmStampa.FillField("IndirizzoVenditore", DatiVenditore.DatiResidenza.Indirizzo.Valore);
                        //Civico
                        frmStampa.FillField("CivicoVenditore", DatiVenditore.DatiResidenza.Civico.Valore);
                        //Cap
                        frmStampa.FillField("CapVenditore", DatiVenditore.DatiResidenza.Cap.Valore);
                        //Comune Residenza/Sede
                        frmStampa.FillField("ComuneResidenzaVenditore", DatiVenditore.DatiResidenza.Comune.Valore);
                        //Frazione
                        frmStampa.FillField("FrazioneResidenzaVenditore", DatiVenditore.DatiResidenza.Frazione.Valore);
                        //Pr
                        frmStampa.FillField("ProvinciaResidenzaVenditore", DatiVenditore.DatiResidenza.Provincia.Valore);
                        //Rappresentanza
                        //Numero Soggetti dello stesso ruolo
                        frmStampa.FillField("NumeroSoggettiVenditore", DatiVenditore.Numero.Valore);

                        #endregion

                        #region Dati Acquirente
                        //  2.04/2.05
                        // ref-> Dati Acquirente
                        //Denominazione/Cognome Nome - Cognome
                        frmStampa.FillField("CognomeAcquirente", DatiAcquirente.Cognome.Valore);
                        //TipoSocieta
                        frmStampa.FillField("TipoSocietaAcquirente", DatiAcquirente.TipoSocieta.Valore);
                        //Nome
                        frmStampa.FillField("NomeAcquirente", DatiAcquirente.Nome.Valore);
                        //Sesso
                        frmStampa.FillField("SessoAcquirente", DatiAcquirente.Sesso.Valore);
                        //Codice Fiscale
                        frmStampa.FillField("CodiceFiscaleAcquirente", DatiAcquirente.CodiceFiscale.Valore);
                        //Dati Nascita
                        //Comune di Nascita/Sede (o altri dati individuazione società)
                        frmStampa.FillField("ComuneNascitaAcquirente", DatiAcquirente.DatiNascita.Luogo.Valore);
                        //Pr
                        frmStampa.FillField("ProvinciaNascitaAcquirente", DatiAcquirente.DatiNascita.Provincia.Valore);
                        //Data Nascita
                        frmStampa.FillField("DataNascitaAcquirente", DatiAcquirente.DatiNascita.DataNascita.Valore);
                        //Indirizzo-Sede
                        frmStampa.FillField("IndirizzoAcquirente", DatiAcquirente.DatiResidenza.Indirizzo.Valore);
                        //Civico
                        frmStampa.FillField("CivicoAcquirente", DatiAcquirente.DatiResidenza.Civico.Valore);
                        //Cap
                        frmStampa.FillField("CapAcquirente", DatiAcquirente.DatiResidenza.Cap.Valore);
                        //Comune Residenza/Sede
                        frmStampa.FillField("ComuneResidenzaAcquirente", DatiAcquirente.DatiResidenza.Comune.Valore);
                        //Frazione
                        frmStampa.FillField("FrazioneResidenzaAcquirente", DatiAcquirente.DatiResidenza.Frazione.Valore);
                        //Pr
                        frmStampa.FillField("ProvinciaResidenzaAcquirente", DatiAcquirente.DatiResidenza.Provincia.Valore);
                        //Rappresentanza
                        //Numero Soggetti dello stesso ruolo
                        frmStampa.FillField("NumeroSoggettiAcquirente", DatiAcquirente.Numero.Valore);
                        #endregion

                        #region Documentazione
                        //  2.01
                        //DataAtto
                        frmStampa.FillField("DataAtto", DatiDocumentazione.Atto.Data.Valore);
                        //Forma
                        frmStampa.FillField("Forma", DatiDocumentazione.Atto.Forma.Valore);
                        //Prezzo
                        frmStampa.FillField("Prezzo", DatiDocumentazione.Atto.PrezzoVeicolo.Valore);

                        #region CARTA DI CIRCOLAZIONE
                        // 8.4
                        //DataImmatricolazioneCC
                        frmStampa.FillField("DataImmatricolazioneCC", DatiDocumentazione.CartaCircolazione.DataImmatricolazione.Valore);
                        //DataEffettivoRilascioCC
                        frmStampa.FillField("DataEffettivoRilascioCC", DatiDocumentazione.CartaCircolazione.DataEffettivoRilascio.Valore);
                        //DataConformitàCC
                        frmStampa.FillField("DataConformitàCC", DatiDocumentazione.CartaCircolazione.DataConformita.Valore);
                        //DataEsteraCC
                        frmStampa.FillField("DataEsteraCC", DatiDocumentazione.CartaCircolazione.DataEstera.Valore);
                        #endregion

                        #region Documentazione Aggiuntiva
                        //CONTRATTO LEASING
                        if (DatiDocumentazione.isLeasing.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            // Check fields are set to true only when the flag's enum name equals
                            // that of ConfermaCheck.Si. Otherwise no call is made, and the box
                            // keeps the state stored in the newly bound template.
                            frmStampa.FillField("chkLeasing", true);
                        }

                        //Data Scadenza
                        frmStampa.FillField("DataScadenzaLeasing", DatiDocumentazione.DataScadenzaLeasing.Valore);

                        //PATTO RISERVATO DI DOMINIO
                        if (DatiDocumentazione.isPattoRiservatoDominio.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            frmStampa.FillField("chkPattoRiservatoDominio", true);
                        }
                        //IMPORTO IN CONCORRENZA
                        frmStampa.FillField("ImportoConcorrenza", DatiDocumentazione.ImportoConcorrenza.Valore);
                        #endregion

                        #region Ulteriori Affari
                        //IN CASO DI RAVVEDIMENTO OPERESO
                        //TITOLO CUMULATIVO
                        //ATTO SOGGETTO IVA
                        if (DatiDocumentazione.isAttoSoggettoIVA.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            // These three boxes follow the same rule, reading the is-flags
                            // directly. The positions that recheckAllChecks would give their check
                            // parts are not used by the form filling.
                            frmStampa.FillField("AttoSoggettoIVA", true);
                        }
                        if (DatiDocumentazione.isTitoloCumulativo.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            frmStampa.FillField("TitoloCumulativo", true);
                        }
                        if (DatiDocumentazione.isRavvedimentoOperoso.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            frmStampa.FillField("RavvedimentoOperoso", true);
                        }
                        //Ulteriori Affari
                        frmStampa.FillField("AltriDati", DatiDocumentazione.AltriDati.Valore);
                        #endregion
                        #endregion
                        #endregion
                        #region Quadro2NP
                        //2.32
                        frmStampa.FillField("TargaRetro", TargaRetro.Valore);
                        //2.33
                        frmStampa.FillField("Timbro", CodiceAgenzia.Valore + "\n" + Timbro.Valore);
                        #endregion
                        #region Quadro3NP
                        #region 3.01 Pagamento imposta
                        //1aPRESENTAZIONEIMPOSTA
                        frmStampa.FillField("1aPRESENTAZIONEIMPOSTA", DatiImportiPratica.PrimaPresentazione.IPT.Valore);
                        //2aPRESENTAZIONEIMPOSTA
                        frmStampa.FillField("2aPRESENTAZIONEIMPOSTA", DatiImportiPratica.SecondaPresentazione.IPT.Valore);
                        #endregion
                        #region 3.02
                        //1aPRESENTAZIONESANZIONI
                        frmStampa.FillField("1aPRESENTAZIONESANZIONI", DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore);
                        //2aPRESENTAZIONESANZIONI
                        frmStampa.FillField("2aPRESENTAZIONESANZIONI", DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore);
                        #endregion
                        #region 3.03
                        //1aPRESENTAZIONEINTERESSI
                        frmStampa.FillField("1aPRESENTAZIONEINTERESSI", DatiImportiPratica.PrimaPresentazione.Interessi.Valore);
                        //2aPRESENTAZIONEINTERESSI
                        frmStampa.FillField("2aPRESENTAZIONEINTERESSI", DatiImportiPratica.SecondaPresentazione.Interessi.Valore);
                        #endregion
                        #region 3.04
                        //1aPRESENTAZIONEEMOLUMENTI
                        frmStampa.FillField("1aPRESENTAZIONEEMOLUMENTI", DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore);
                        //2aPRESENTAZIONEEMOLUMENTI
                        frmStampa.FillField("2aPRESENTAZIONEEMOLUMENTI", DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore);
                        #endregion
                        #region 3.05
                        //1aPRESENTAZIONEIMPOSTABOLLO
                        frmStampa.FillField("1aPRESENTAZIONEIMPOSTABOLLO", DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore);
                        //2aPRESENTAZIONEIMPOSTABOLLO
                        frmStampa.FillField("2aPRESENTAZIONEIMPOSTABOLLO", DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore);
                        #endregion
                        #region Totale
                        //1aPRESENTAZIONETOTALE
                        frmStampa.FillField("TOTALE1", DatiImportiPratica.PrimaPresentazione.Totale.Valore);
                        //2aPRESENTAZIONETOTALE
                        frmStampa.FillField("TOTALE2", DatiImportiPratica.SecondaPresentazione.Totale.Valore);
                        // The totals in words for both presentations go into their own text
                        // fields, after the numeric totals TOTALE1 and TOTALE2.
                        frmStampa.FillField("TotaleLetterePresentazione1", DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore);
                        frmStampa.FillField("TotaleLetterePresentazione2", DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore);
                        #endregion
                        #endregion

                        #region Quadro4
                        // ref-> Dati Nominativo Aggiuntivo
                        //Denominazione/Cognome Nome - Cognome
                        frmStampa.FillField("CognomeAggiuntivo", DatiNominativoAggiuntivo.Cognome.Valore);
                        //TipoSocieta
                        frmStampa.FillField("TipoSocietaAggiuntivo", DatiNominativoAggiuntivo.TipoSocieta.Valore);
                        //Nome
                        frmStampa.FillField("NomeAggiuntivo", DatiNominativoAggiuntivo.Nome.Valore);
                        //Sesso
                        frmStampa.FillField("SessoAggiuntivo", DatiNominativoAggiuntivo.Sesso.Valore);
                        //Codice Fiscale
                        frmStampa.FillField("CodiceFiscaleAggiuntivo", DatiNominativoAggiuntivo.CodiceFiscale.Valore);
                        //Dati anagrafici
                        //Comune di Nascita/Sede (o altri dati individuazione società)
                        frmStampa.FillField("ComuneNascitaAggiuntivo", DatiNominativoAggiuntivo.DatiNascita.Luogo.Valore);
                        //Pr
                        frmStampa.FillField("ProvinciaNascitaAggiuntivo", DatiNominativoAggiuntivo.DatiNascita.Provincia.Valore);
                        //Data Nascita
                        frmStampa.FillField("DataNascitaAggiuntivo", DatiNominativoAggiuntivo.DatiNascita.DataNascita.Valore);
                        //Indirizzo-Sede
                        frmStampa.FillField("IndirizzoAggiuntivo", DatiNominativoAggiuntivo.DatiResidenza.Indirizzo.Valore);
                        //Civico
                        frmStampa.FillField("CivicoAggiuntivo", DatiNominativoAggiuntivo.DatiResidenza.Civico.Valore);
                        //Cap
                        frmStampa.FillField("CapAggiuntivo", DatiNominativoAggiuntivo.DatiResidenza.Cap.Valore);
                        //Comune Residenza/Sede
                        frmStampa.FillField("ComuneResidenzaAggiuntivo", DatiNominativoAggiuntivo.DatiResidenza.Comune.Valore);
                        //Frazione
                        frmStampa.FillField("FrazioneResidenzaAggiuntivo", DatiNominativoAggiuntivo.DatiResidenza.Frazione.Valore);
                        //Pr
                        frmStampa.FillField("ProvinciaResidenzaAggiuntivo", DatiNominativoAggiuntivo.DatiResidenza.Provincia.Valore);
                        //Qualifica
                        frmStampa.FillField("QualificaAggiuntivo", DatiNominativoAggiuntivo.QualficaSoggetto.Valore);
                        #endregion

                        #region Quadro5
                        // ref-> Dichiarazione Vendita
                        frmStampa.FillField("OmologazioneRiqG", DichiarazioneVendita.OmologazioneDicVend.Valore);
                        // The declaration date feeds two form fields, DataOmologazioneRiqG here
                        // and DataAcquirente further down, so both always show the same text.
                        frmStampa.FillField("DataOmologazioneRiqG", DichiarazioneVendita.DataDichiarazioneVendita.Valore);
                        // The sale price field reuses the documentation act's PrezzoVeicolo, the
                        // same value already written to Prezzo, and not a part of the declaration
                        // record.
                        frmStampa.FillField("PrezzoVendita", DatiDocumentazione.Atto.PrezzoVeicolo.Valore);
                        frmStampa.FillField("AcquirenteTesto", DichiarazioneVendita.TestoVendita.Valore);
                        // The IVA and non-IVA boxes are ticked independently. If both flags are
                        // Si, both CheckIVASI and CheckIVANO end up ticked.
                        if (DichiarazioneVendita.isAttoIVA.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            frmStampa.FillField("CheckIVASI", true);
                        }
                        if (DichiarazioneVendita.isAttoNonIVA.ToString() == mainPDFL.ConfermaCheck.Si.ToString())
                        {
                            frmStampa.FillField("CheckIVANO", true);
                        }
                        frmStampa.FillField("DataAcquirente", DichiarazioneVendita.DataDichiarazioneVendita.Valore);
                        frmStampa.FillField("AcquirenteTesto", DichiarazioneVendita.TestoVendita.Valore);
                        //Autentica firma
                        frmStampa.FillField("Autenticatore", DichiarazioneVendita.AutenticaFirma.Cognome.Valore + " " + DichiarazioneVendita.AutenticaFirma.Nome.Valore);
                        // The Autenticatore field on the line above joins surname and first name
                        // with one space. For example, a surname and an empty first name give the
                        // surname followed by a trailing space.
                        frmStampa.FillField("NumeroRepertorioAutentica", DichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Valore);
                        //Qualifica
                        frmStampa.FillField("QualificaAutenticatore", DichiarazioneVendita.AutenticaFirma.Qualifica.Valore);
                        // VenditoreTesto takes the free text held in AutenticaFirma.Venditore,
                        // which is separate from the seller record used for the Quadro1NP fields.
                        frmStampa.FillField("VenditoreTesto", DichiarazioneVendita.AutenticaFirma.Venditore.Valore);
                        //Documento venditore
                        frmStampa.FillField("TipoDocumentoVenditore", DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Valore);
                        // The seller's identity document is written as four separate fields: the
                        // type on the line above, then number, issuing body and issue date.
                        frmStampa.FillField("NumeroDocumentoVenditore", DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Valore);
                        frmStampa.FillField("EnteRilascioDocumentoVenditore", DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore);
                        frmStampa.FillField("DataRilascioDocumentoVenditore", DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Valore);
                        frmStampa.FillField("LuogoDataAutentica", DichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore);
                        #endregion

                    // With more than one definition, only the requested page of this filled copy
                    // is appended to outputDocument. Aspose page collections start at 1, so
                    // NumeroPagina is used as the template page. With exactly one definition, the
                    // whole filled template is saved and the page is chosen later by Extract.
                    if (v_lstPageDefinition.Count != 1)
                    {
                        //
                        // recupero l'oggetto del file eventualmente precedentemente generato
                        //
                        outputDocument.Pages.Add(frmStampa.Document.Pages[oPage.NumeroPagina]);

                        // The growing outputDocument is saved into a new stream on every pass,
                        // replacing the previous one, so only the save from the last pass reaches
                        // Extract. Example: pages 1 and 3 give a one-page save after the first
                        // pass and a two-page save after the second.
                        MyFileStreamOut = new MemoryStream();

                        outputDocument.Save(MyFileStreamOut);
                    }
                    else
                    {
                        // Single-definition case: the whole bound template with its filled fields
                        // is saved, so the stream keeps every page of the template.
                        MyFileStreamOut = new MemoryStream();
                        frmStampa.Save(MyFileStreamOut);
                    }
                }
                // Filled only after the fill loop.
                List<int> lstExportPags = new List<int>();

                // Builds the page list for Extract with one entry per definition, so its length
                // always equals the list's count.
                foreach (mainPDFL.OpzioniPagina oPage in v_lstPageDefinition)
                {
                    // ATTENZIONE EDGE CASE
                    if (v_lstPageDefinition.Count != 1)
                    {
                        // Pages copied into outputDocument are numbered from 1 in the order they
                        // were added, so template page numbers are turned into positions before
                        // the extraction. A request for pages 2 and 3 yields a two-page document,
                        // so 2,3 gives {1,2}. The caller's OpzioniPagina objects are not changed.
                        lstExportPags.Add(lstExportPags.Count + 1);
                    }
                    else
                    {
                        // With a single definition, the stream holds the whole template, so the
                        // template page number is used as it is. A definition asking for page 2
                        // extracts page 2.
                        lstExportPags.Add(oPage.NumeroPagina);
                    }

                    
                }
                // Dove la output stream diventa la define stream ...........
                oFileInputStreamPreview = new MemoryStream();
                // Copies the listed pages of MyFileStreamOut into oFileInputStreamPreview, the
                // stream handed to the PDF/A conversion. In the multi-page case the list is 1 to
                // n, which takes every page of the assembled document.
                Editor.Extract(MyFileStreamOut, lstExportPags.ToArray(), oFileInputStreamPreview);


                // createPDF_A receives the extracted pages and the reserved temp path by ref. A
                // false result stops the print with code 1 and an error message, and the path is
                // not stored.
                if (!m_mainPDFL.createPDF_A(oFileInputStreamPreview, ref strPdfFileNameTemp))
                {
                    m_strErrore = "Errore creazione file: \nProvare a  chiudere tutti i PDF in visualizzazione";
                    return 1;
                }

                // From here on, m_strPathTemp names the converted file, replacing the
                // constructor's folder-based path for this call and later ones.
                m_strPathTemp = strPdfFileNameTemp;

                // Printer name, preview flag and both offsets are passed on unchanged, including
                // an empty printer name. The helper's result becomes this method's result, so the
                // caller can tell a helper result of 1 from a failure only by checking Errore.
                int iRitorno = m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, leftOffset, topOffset);
                return iRitorno;




            }
            catch (Exception e)
            {
                // Any exception from binding, filling, page copying, extraction, conversion or
                // printing ends here. Its message becomes Errore and the method returns 1.
                m_strErrore = e.Message;

                return 1;
            }
            //
            // END --- Stampa non modello
            //
        }

    }
}
