/*
 * Fills page 1 of the TT2120 form by writing text fields at page coordinates through a mainPDFL
 * instance, then saves the result to a temporary PDF and prints it. Callers set owner, birth,
 * residence, company, agency and vehicle values through the properties, whose getters put default
 * positions and font sizes on coordinates still at zero. printDocument builds the document either
 * on the embedded template or on a blank page. It then merges address parts into single fields,
 * writes the fields, and restores the merged values in a finally block. Errors are caught, kept in
 * Errore and signalled by a return value of 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using GestioneStampeAspose;
using System.Windows.Forms;
using Aspose.Pdf;
using System.Reflection;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Each instance owns its drawing engine and field objects, so values set by a caller persist
    /// across printDocument calls on the same instance.
    /// </summary>
    public class clsTT2120 : intDefMethod
    {
        /// <summary>
        /// A TipoQualifica field starts at Proprietario, the first member, so the owner box is
        /// marked unless QualificaProprietario is set otherwise.
        /// </summary>
        public enum TipoQualifica
        {
            Proprietario,
            LegaleRappresentante
        }

        #region Attributi Privati
        /// <summary>
        /// Drawing engine reused by every printDocument call; each call runs initClass on it before
        /// anything else.
        /// </summary>
        private mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// When true and no page list is given, printDocument draws on the embedded TT2120 template
        /// instead of a blank page.
        /// </summary>
        private bool m_blnModello = false;
        /// <summary>
        /// Full path of the PDF that saveDoc writes and printDirectly prints; every call overwrites
        /// the same file.
        /// </summary>
        private string m_strPathTemp = "";
        /// <summary>
        /// Message of the last caught exception, reset to empty at the start of each printDocument
        /// call.
        /// </summary>
        private string m_strErrore = "";
        private mainPDFL.CampoCoordinate m_strTarga = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strFormalita = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strLuogoData = new mainPDFL.CampoCoordinate();
        private mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();
        private mainPDFL.clsDatiNascita m_objDatiNascita = new mainPDFL.clsDatiNascita();
        private mainPDFL.clsDatiVeicolo m_objDatiVeicolo = new mainPDFL.clsDatiVeicolo();
        private mainPDFL.clsDatiDitta m_objDatiDitta = new mainPDFL.clsDatiDitta();
        private mainPDFL.clsDatiDitta m_objAgenzia = new mainPDFL.clsDatiDitta();
        private TipoQualifica m_typQualifica;
        /// <summary>
        /// Reused by CheckProprietario, which rewrites its Valore and X on every read.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCheckQualifica = new mainPDFL.CampoCoordinate();
        #endregion

        #region Constructors
        public clsTT2120(string v_strPathTemp)
        {
            m_blnModello = false;
            // The fixed file name is appended after a backslash, so a folder Tmp becomes
            // Tmp\temp.pdf.
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        public clsTT2120(string v_strPathTemp, bool v_flagModello)
        {
            // The flag only matters when printDocument receives no page list.
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }
        #endregion

        #region Gestione Variabili
        public string Errore
        {
            get { return m_strErrore; }
        }

        public mainPDFL.CampoCoordinate Cognome
        {
            get
            {
                // Zero counts as unset: a coordinate left at 0 gets the default 600, 750, so no
                // field can be placed at X or Y 0. The font size is forced to 12 on every read,
                // whatever the caller set.
                if (m_strCognome.X == 0)
                    m_strCognome.X = 600;
                if (m_strCognome.Y == 0)
                    m_strCognome.Y = 750;
                m_strCognome.FontSize = 12;
                return m_strCognome;
            }
            set { m_strCognome = value; }
        }

        public mainPDFL.CampoCoordinate Nome
        {
            get
            {
                if (m_strNome.X == 0)
                    m_strNome.X = 1480;
                if (m_strNome.Y == 0)
                    m_strNome.Y = 750;
                m_strNome.FontSize = 12;
                return m_strNome;
            }
            set { m_strNome = value; }
        }

        public mainPDFL.CampoCoordinate UfficioOperativo
        {
            get
            {
                if (m_strUfficioOperativo.X == 0)
                    m_strUfficioOperativo.X = 1240;
                if (m_strUfficioOperativo.Y == 0)
                    m_strUfficioOperativo.Y = 550;
                // This field prints at 16 points, larger than the 12 used elsewhere.
                m_strUfficioOperativo.FontSize = 16;
                return m_strUfficioOperativo;
            }
            set { m_strUfficioOperativo = value; }
        }

        public TipoQualifica QualificaProprietario
        {
            get { return m_typQualifica; }
            set { m_typQualifica = value; }
        }

        /// <summary>
        /// Places an X at 560 for Proprietario or 920 for LegaleRappresentante, on row 1050. X is
        /// set on every read, so the mark follows the current QualificaProprietario.
        /// </summary>
        private mainPDFL.CampoCoordinate CheckProprietario
        {
            get
            {
                int posizione = 0;
                // Valore is cleared first, so a value outside the two members prints nothing, and
                // in that case X keeps whatever it held before.
                m_strCheckQualifica.Valore = "";
                if (m_typQualifica == TipoQualifica.Proprietario)
                {
                    posizione = 560;
                    m_strCheckQualifica.Valore = "X";
                }
                if (m_typQualifica == TipoQualifica.LegaleRappresentante)
                {
                    posizione = 920;
                    m_strCheckQualifica.Valore = "X";
                }
                if (posizione != 0)
                    m_strCheckQualifica.X = posizione;
                if (m_strCheckQualifica.Y == 0)
                    m_strCheckQualifica.Y = 1050;

                m_strCheckQualifica.FontSize = 12;
                return m_strCheckQualifica;
            }
            set { m_strCheckQualifica = value; }
        }

        public mainPDFL.CampoCoordinate Formalita
        {
            get
            {
                if (m_strFormalita.X == 0)
                    m_strFormalita.X = 1090;
                if (m_strFormalita.Y == 0)
                    m_strFormalita.Y = 2100;
                m_strFormalita.FontSize = 12;
                return m_strFormalita;
            }
            set { m_strFormalita = value; }
        }

        public mainPDFL.CampoCoordinate LuogoData
        {
            get
            {
                if (m_strLuogoData.X == 0)
                    m_strLuogoData.X = 250;
                if (m_strLuogoData.Y == 0)
                    m_strLuogoData.Y = 2440;
                m_strLuogoData.FontSize = 12;
                return m_strLuogoData;
            }
            set { m_strLuogoData = value; }
        }

        public mainPDFL.clsDatiDitta DatiDitta
        {
            set { m_objDatiDitta = value; }
            get
            {
                // Only Denominazione, Indirizzo and Cap get default positions here. printDocument
                // reads the company field directly, not through this getter, so these defaults
                // reach the page only if the getter ran earlier, for example when the caller
                // filled the values through it.
                if (m_objDatiDitta.Denominazione.X == 0)
                    m_objDatiDitta.Denominazione.X = 460;
                if (m_objDatiDitta.Denominazione.Y == 0)
                    m_objDatiDitta.Denominazione.Y = 1100;
                m_objDatiDitta.Denominazione.FontSize = 12;
                if (m_objDatiDitta.Indirizzo.X == 0)
                    m_objDatiDitta.Indirizzo.X = 500;
                if (m_objDatiDitta.Indirizzo.Y == 0)
                    m_objDatiDitta.Indirizzo.Y = 1230;
                m_objDatiDitta.Indirizzo.FontSize = 12;
                if (m_objDatiDitta.Cap.X == 0)
                    m_objDatiDitta.Cap.X = 500;
                if (m_objDatiDitta.Cap.Y == 0)
                    m_objDatiDitta.Cap.Y = 1300;
                m_objDatiDitta.Cap.FontSize = 12;
                return m_objDatiDitta;
            }
        }

        public mainPDFL.clsDatiNascita DatiNascita
        {
            set { m_objDatiNascita = value; }
            get
            {
                // printDocument reads these two fields through this getter, so their defaults
                // apply even if the caller never read the property.
                if (m_objDatiNascita.DataNascita.X == 0)
                    m_objDatiNascita.DataNascita.X = 290;
                if (m_objDatiNascita.DataNascita.Y == 0)
                    m_objDatiNascita.DataNascita.Y = 880;
                m_objDatiNascita.DataNascita.FontSize = 12;
                if (m_objDatiNascita.Cittadinanza.X == 0)
                    m_objDatiNascita.Cittadinanza.X = 520;
                if (m_objDatiNascita.Cittadinanza.Y == 0)
                    m_objDatiNascita.Cittadinanza.Y = 960;
                m_objDatiNascita.Cittadinanza.FontSize = 12;
                return m_objDatiNascita;
            }
        }

        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            set { m_objDatiResidenza = value; }
            get
            {
                // Indirizzo is the only residence field given a position here; printDocument
                // writes the whole merged address into it, so the residence prints on one line
                // starting at 950, 880.
                if (m_objDatiResidenza.Indirizzo.X == 0)
                    m_objDatiResidenza.Indirizzo.X = 950;
                if (m_objDatiResidenza.Indirizzo.Y == 0)
                    m_objDatiResidenza.Indirizzo.Y = 880;
                m_objDatiResidenza.Indirizzo.FontSize = 12;
                return m_objDatiResidenza;
            }
        }

        public mainPDFL.clsDatiDitta DatiAgenzia
        {
            set { m_objAgenzia = value; }
            get
            {
                // Only the agency name is printed, read through this getter.
                if (m_objAgenzia.Denominazione.X == 0)
                    m_objAgenzia.Denominazione.X = 240;
                if (m_objAgenzia.Denominazione.Y == 0)
                    m_objAgenzia.Denominazione.Y = 1970;
                m_objAgenzia.Denominazione.FontSize = 12;
                return m_objAgenzia;
            }
        }

        public mainPDFL.clsDatiVeicolo DatiVeicolo
        {
            get
            {
                // Make and frame number share row 1410; destination and use share row 1520 with
                // Targa at 1480. As with DatiDitta, printDocument reads the field directly, so
                // these positions apply only after this getter has run.
                if (m_objDatiVeicolo.FabbricaTipo.X == 0)
                    m_objDatiVeicolo.FabbricaTipo.X = 460;
                if (m_objDatiVeicolo.FabbricaTipo.Y == 0)
                    m_objDatiVeicolo.FabbricaTipo.Y = 1410;
                m_objDatiVeicolo.FabbricaTipo.FontSize = 12;
                if (m_objDatiVeicolo.NumeroTelaio.X == 0)
                    m_objDatiVeicolo.NumeroTelaio.X = 1270;
                if (m_objDatiVeicolo.NumeroTelaio.Y == 0)
                    m_objDatiVeicolo.NumeroTelaio.Y = 1410;
                m_objDatiVeicolo.NumeroTelaio.FontSize = 12;
                if (m_objDatiVeicolo.Destinazione.X == 0)
                    m_objDatiVeicolo.Destinazione.X = 460;
                if (m_objDatiVeicolo.Destinazione.Y == 0)
                    m_objDatiVeicolo.Destinazione.Y = 1520;
                m_objDatiVeicolo.Destinazione.FontSize = 12;
                if (m_objDatiVeicolo.Uso.X == 0)
                    m_objDatiVeicolo.Uso.X = 950;
                if (m_objDatiVeicolo.Uso.Y == 0)
                    m_objDatiVeicolo.Uso.Y = 1520;
                m_objDatiVeicolo.Uso.FontSize = 12;
                return m_objDatiVeicolo;
            }
            set { m_objDatiVeicolo = value; }
        }

        public mainPDFL.CampoCoordinate Targa
        {
            get
            {
                if (m_strTarga.X == 0)
                    m_strTarga.X = 1480;
                if (m_strTarga.Y == 0)
                    m_strTarga.Y = 1520;
                m_strTarga.FontSize = 12;
                return m_strTarga;
            }
            set { m_strTarga = value; }
        }

        #endregion

        #region Get Method
        /// <summary>
        /// Returns 0 on success or 1 after any exception, with the message in Errore. The offsets
        /// go to initClass. A page list makes the method load the template through
        /// createDocument2WithModel and is passed on to saveDoc. The printer name and preview flag
        /// go unchanged to printDirectly.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            m_strErrore = "";
            int oReturn = 0;
            string[] strDitta = null;
            string[] strResidenza = null;
            try
            {
                //Variabile modifica offset a zero di absoluteX e absoluteY
                m_mainPDFL.initClass(leftOffset, topOffset);
                // Template case: the embedded TT2120 bytes are the base of a one-page document.
                if (m_blnModello == true && v_lstPageDefinition == null)
                {
                    //createDocument con generazione documento da template
                    m_mainPDFL.createDocument("CourierNew", new System.IO.MemoryStream(docTemplate.TT2120), 1);
                }
                else
                {
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    // With a page list, the template is loaded as a model and a document with as
                    // many pages as the model is created over the blank one.
                    if (v_lstPageDefinition != null)
                    {
                        m_mainPDFL.createDocument2WithModel("Courier New", new System.IO.MemoryStream(docTemplate.TT2120), 1);
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());
                    }
                }
                //pagina 1
                m_mainPDFL.setPage(1);
                //Targa
                m_mainPDFL.addText(this.Targa, false);

                //Dati Ditta
                //Indirizzo
                strDitta = new string[] { this.m_objDatiDitta.Indirizzo.Valore, this.m_objDatiDitta.Civico.Valore,
                    this.m_objDatiDitta.Cap.Valore, this.m_objDatiDitta.Comune.Valore, this.m_objDatiDitta.Provincia.Valore };
                // The array above holds the caller's five values for the finally block. The civic
                // number goes first, so Civico "12" and Indirizzo "Via Roma" give "12, Via Roma".
                // Civico is then emptied because the scan below prints every company field, and
                // the number would otherwise appear twice.
                this.m_objDatiDitta.Indirizzo.Valore = this.m_objDatiDitta.Civico.Valore + ", " +
                    this.m_objDatiDitta.Indirizzo.Valore;
                this.m_objDatiDitta.Civico.Valore = "";
                // The Cap field becomes, for example, "00100 - Roma(RM)", and Comune and Provincia
                // are emptied for the same reason. These merges rewrite the caller's objects until
                // the call ends, when the original values are put back.
                this.m_objDatiDitta.Cap.Valore = this.m_objDatiDitta.Cap.Valore + " - " +
                    this.m_objDatiDitta.Comune.Valore + "(" + this.m_objDatiDitta.Provincia.Valore + ")";
                this.m_objDatiDitta.Comune.Valore = "";
                this.m_objDatiDitta.Provincia.Valore = "";

                //Indirizzo
                strResidenza = new string[] { this.m_objDatiResidenza.Indirizzo.Valore, this.m_objDatiResidenza.Civico.Valore,
                    this.m_objDatiResidenza.Comune.Valore, this.m_objDatiResidenza.Provincia.Valore };
                // The residence collapses into Indirizzo, for example "12, Via Roma - Roma(RM)".
                // The three source fields are emptied, so Comune and Provincia below carry empty
                // text at their positions.
                this.m_objDatiResidenza.Indirizzo.Valore = this.m_objDatiResidenza.Civico.Valore + ", " +
                    this.m_objDatiResidenza.Indirizzo.Valore + " - "
                     + this.m_objDatiResidenza.Comune.Valore + "(" +
                    this.m_objDatiResidenza.Provincia.Valore + ")";
                this.m_objDatiResidenza.Civico.Valore = "";
                this.m_objDatiResidenza.Comune.Valore = "";
                this.m_objDatiResidenza.Provincia.Valore = "";

                //Dati Proprietario
                m_mainPDFL.addText(this.Nome, false);
                // Fields with defaults are read through their properties, so their default
                // positions apply. Birth Luogo, Provincia and Stato have no defaults in this class.
                m_mainPDFL.addText(this.Cognome, false);
                m_mainPDFL.addText(this.DatiNascita.DataNascita, false);
                m_mainPDFL.addText(this.DatiNascita.Cittadinanza, false);
                m_mainPDFL.addText(this.m_objDatiNascita.Luogo, false);
                m_mainPDFL.addText(this.m_objDatiNascita.Provincia, false);
                m_mainPDFL.addText(this.m_objDatiNascita.Stato, false);

                m_mainPDFL.addText(this.m_objDatiResidenza.Comune, false);
                m_mainPDFL.addText(this.m_objDatiResidenza.Provincia, false);
                m_mainPDFL.addText(this.DatiResidenza.Indirizzo, false);
                m_mainPDFL.addText(this.UfficioOperativo, false);
                // Read through the property so the X mark and its position follow
                // QualificaProprietario at print time.
                m_mainPDFL.addText(this.CheckProprietario, false);
                m_mainPDFL.addText(this.DatiAgenzia.Denominazione, false);
                m_mainPDFL.addText(this.Formalita, false);
                m_mainPDFL.addText(this.LuogoData, false);

                //Dati Ditta
                foreach (PropertyInfo item in this.m_objDatiDitta.GetType().GetProperties())
                {
                    // Properties are matched by the name of their type, so every CampoCoordinate
                    // of the company is printed and other properties are skipped. Civico, Comune
                    // and Provincia are empty at this point after the merge above.
                    if (item.PropertyType.ToString().Contains("CampoCoordinate"))
                    {
                        m_mainPDFL.addText((mainPDFL.CampoCoordinate)item.GetValue(this.m_objDatiDitta, null), false);
                    }
                }

                //Dati Veicolo
                foreach (PropertyInfo item in this.m_objDatiVeicolo.GetType().GetProperties())
                {
                    // The same name-based scan runs over the vehicle's properties.
                    if (item.PropertyType.ToString().Contains("CampoCoordinate"))
                    {
                        m_mainPDFL.addText((mainPDFL.CampoCoordinate)item.GetValue(this.m_objDatiVeicolo, null), false);
                    }
                }
                // The page list reaches saveDoc whether null or not, and the saved file is then
                // printed from disk.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp);
                m_mainPDFL.destroyClass();
            }
            catch (Exception ex)
            {
                // A failure while building, saving or printing ends here, and the caller sees only
                // the message and the return code.
                m_strErrore = ex.Message;
                oReturn = 1;
            }
            finally
            {
                // The snapshot exists only if execution reached the merge, so a failure earlier,
                // in initClass or createDocument, leaves the caller's objects as they were instead
                // of overwriting them with nulls.
                if (strDitta != null)
                {
                    this.m_objDatiDitta.Indirizzo.Valore = strDitta[0];
                    this.m_objDatiDitta.Civico.Valore = strDitta[1];
                    this.m_objDatiDitta.Cap.Valore = strDitta[2];
                    this.m_objDatiDitta.Comune.Valore = strDitta[3];
                    this.m_objDatiDitta.Provincia.Valore = strDitta[4];
                }
                if (strResidenza != null)
                {
                    this.m_objDatiResidenza.Indirizzo.Valore = strResidenza[0];
                    this.m_objDatiResidenza.Civico.Valore = strResidenza[1];
                    this.m_objDatiResidenza.Comune.Valore = strResidenza[2];
                    this.m_objDatiResidenza.Provincia.Valore = strResidenza[3];
                }
            }
            return oReturn;
        }
        #endregion

    }
}
