/*
 * Fills in and prints the TT2118 form. Callers set field values through the properties, whose
 * getters write default page coordinates and font sizes into the stored objects. printDocument
 * then writes the fields onto one or more pages through a mainPDFL instance. The pages come either
 * from the embedded TT2118 template (pages 4 to 7, or the ones among them named in the page
 * definitions) or from a blank one-page document. Two markers are derived rather than set: CheckCP
 * from the fiscal code or VAT number, and Circolante from the circulation start date. Failures are
 * reported as a 0/1 return code plus the Errore property.
 */
namespace GestioneStampeAspose
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;

    /// <summary>
    /// Classe che gestisce la stampa per il modulo TT2118
    /// </summary>
    public class clsTT2118 : intDefMethod
    {
        //Inizio Variabili private
        #region Variabili private

        //Flag per indicare se stampare attraverso il modello dell'aspose
        private bool m_blnModello = false;

        //Variabile di istanza della class contentente le varie funzioni di stampa
        private mainPDFL m_mainPDFL = new mainPDFL();

        //Path del file temporaneo
        private string m_strPathTemp = "";

        //Variabile popolata con il messaggio di errore in caso di eccezione nell'esecuzione della stampa
        private string m_strErrore = "";

        /// <summary>
        /// Each form field is a CampoCoordinate carrying its value, X/Y position and font size.
        /// printDocument passes these same instances to addText, and the properties below hand out
        /// and fill in these very objects, so a caller who edits a returned reference changes what
        /// is printed.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strTarga = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTipoSocieta = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFiscale = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strPartitaIva = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strMarcaOperativa = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCausaleA = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCausaelB = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCausaleC = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCausaleD = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Never set by a caller: setCheckCP writes its value and position each time the
        /// CodiceFiscale or PartitaIVA getter runs.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCheckCP = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Rebuilt from scratch on every read of Circolante; there is no setter.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCheckCirc = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTariffa = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Grouped fields whose sub-fields get their default positions in the DatiVeicolo,
        /// DatiNascita, DatiResidenza and DatiNoleggio getters.
        /// </summary>
        private mainPDFL.clsDatiVeicolo m_objDatiVeicolo = new mainPDFL.clsDatiVeicolo();
        private mainPDFL.clsDatiNascita m_objDatiNascita = new mainPDFL.clsDatiNascita();
        private mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();
        private mainPDFL.clsDatiNoleggio m_objDatiNoleggio = new mainPDFL.clsDatiNoleggio();



        #endregion
        //Fine Variabili Private

        //Inizio Costruttori
        #region Costruttori

        /// <summary>
        /// Costruttore di default
        /// </summary>
        /// <param name="v_strPathTemp">Path dove salvare il file temporaneo, il file verrà salvato denominandolo TEMP.PDF</param>
        public clsTT2118(string v_strPathTemp)
        {
            // With the flag false, a printDocument call without page definitions writes onto a
            // blank one-page document instead of the template.
            this.m_blnModello = false;
            // Every print of this instance writes to the same file name, for example "C:\tmp"
            // becomes "C:\tmp\temp.pdf".
            this.m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }


        /// <summary>
        /// Costruttore con flag per stampa da modello
        /// </summary>
        /// <param name="v_strPathTemp">Path dove salvare il file temporaneo, il file verrà salvato denominandolo TEMP.PDF</param>
        /// <param name="v_flagModello">flag per stampa o meno da modello</param>
        public clsTT2118(string v_strPathTemp, bool v_flagModello)
        {
            this.m_blnModello = v_flagModello;
            this.m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        #endregion
        //Fine costruttori

        //Inizio Property pubbliche
        #region Property pubbliche

        /// <summary>
        /// Property per ottenere il messaggio di errore.
        /// </summary>
        public string Errore
        {
            get
            {
                // Empty after a successful printDocument, since each call clears it first; after a
                // call that returned 1 it holds the exception message.
                return this.m_strErrore;
            }
        }

        public mainPDFL.CampoCoordinate Nome
        {
            get
            {
                // A coordinate of 0 counts as unset and is replaced by its default, so a caller
                // can override one axis and keep the other. The font size is forced on every read,
                // so a size set by the caller is lost as soon as the getter runs. The same pattern
                // is used by every position property below.
                if (m_strNome.X == 0)
                {
                    m_strNome.X = 180;
                }
                if (m_strNome.Y == 0)
                {
                    m_strNome.Y = 840;
                }
                m_strNome.FontSize = 12;
                return m_strNome;
            }
            set
            {
                // Replaces the stored instance; the defaults are applied to the new object on its
                // next read.
                m_strNome = value;
            }
        }
        public mainPDFL.CampoCoordinate Targa
        {
            get
            {
                if (m_strTarga.X == 0)
                {
                    m_strTarga.X = 180;
                }
                if (m_strTarga.Y == 0)
                {
                    // Same row as CausaleC (1180) and NumeroComproprietari (660), all at Y 1410.
                    m_strTarga.Y = 1410;
                }
                m_strTarga.FontSize = 12;
                return m_strTarga;
            }
            set
            {
                m_strTarga = value;
            }
        }
        public mainPDFL.CampoCoordinate Cognome
        {
            get
            {
                if (m_strCognome.X == 0)
                {
                    m_strCognome.X = 180;
                }
                if (m_strCognome.Y == 0)
                {
                    // TipoSocieta shares this row, at X 1700.
                    m_strCognome.Y = 720;
                }
                m_strCognome.FontSize = 12;
                return m_strCognome;
            }
            set
            {
                m_strCognome = value;
            }
        }
        public mainPDFL.CampoCoordinate CodiceFiscale
        {
            get
            {
                if (m_strCodiceFiscale.X == 0)
                {
                    m_strCodiceFiscale.X = 315;
                }
                if (m_strCodiceFiscale.Y == 0)
                {
                    // PartitaIVA defaults to this same point, and CheckCP sits just left of it at
                    // 170,1300.
                    m_strCodiceFiscale.Y = 1300;
                }
                m_strCodiceFiscale.FontSize = 12;
                // Reading this property also refreshes CheckCP, which printDocument relies on
                // before printing that marker.
                setCheckCP();
                return m_strCodiceFiscale;
            }
            set
            {
                m_strCodiceFiscale = value;
            }
        }
        public mainPDFL.CampoCoordinate PartitaIVA
        {
            get
            {
                if (m_strPartitaIva.X == 0)
                {
                    m_strPartitaIva.X = 315;
                }
                if (m_strPartitaIva.Y == 0)
                {
                    m_strPartitaIva.Y = 1300;
                }
                m_strPartitaIva.FontSize = 12;
                setCheckCP();
                return m_strPartitaIva;
            }
            set
            {
                m_strPartitaIva = value;
            }
        }
        public mainPDFL.CampoCoordinate Tariffa
        {
            get
            {
                if (m_strTariffa.X == 0)
                {
                    m_strTariffa.X = 845;
                }
                if (m_strTariffa.Y == 0)
                {
                    // Top row with font 20, shared with MarcaOperativa (X 180), TipoVeicolo (X
                    // 1210) and the plate copy printed at X 1380.
                    m_strTariffa.Y = 210;
                }
                m_strTariffa.FontSize = 20;
                return m_strTariffa;
            }
            set
            {
                m_strTariffa = value;
            }
        }
        public mainPDFL.CampoCoordinate MarcaOperativa
        {
            get
            {
                if (m_strMarcaOperativa.X == 0)
                {
                    m_strMarcaOperativa.X = 180;
                }
                if (m_strMarcaOperativa.Y == 0)
                {
                    m_strMarcaOperativa.Y = 210;
                }
                m_strMarcaOperativa.FontSize = 20;
                return m_strMarcaOperativa;
            }
            set
            {
                m_strMarcaOperativa = value;
            }
        }
        public mainPDFL.CampoCoordinate TipoSocieta
        {
            get
            {
                if (m_strTipoSocieta.X == 0)
                {
                    m_strTipoSocieta.X = 1700;
                }
                if (m_strTipoSocieta.Y == 0)
                {
                    m_strTipoSocieta.Y = 720;
                }
                m_strTipoSocieta.FontSize = 12;
                return m_strTipoSocieta;
            }
            set
            {
                m_strTipoSocieta = value;
            }
        }

        private void setCheckCP()
        {
            // The fiscal code takes precedence: with fiscal code "" and VAT number "0123" the
            // marker becomes "V", and with both filled it becomes "F". If both are empty, the
            // previous Valore is left as it was.
            if (m_strCodiceFiscale.Valore.Length > 0)
            {
                m_strCheckCP.Valore = "F";
            }
            else if (m_strPartitaIva.Valore.Length > 0)
            {
                m_strCheckCP.Valore = "V";
            }
            m_strCheckCP.FontSize = 12;
            // The position and size are fixed here on every call, so values set from outside are
            // overwritten.
            m_strCheckCP.X = 170;
            m_strCheckCP.Y = 1300;
        }

        public mainPDFL.CampoCoordinate CausaleA
        {
            get
            {
                if (m_strCausaleA.X == 0)
                {
                    m_strCausaleA.X = 960;
                }
                if (m_strCausaleA.Y == 0)
                {
                    // CausaleB shares this row at X 1160, just right of CausaleA.
                    m_strCausaleA.Y = 480;
                }
                m_strCausaleA.FontSize = 12;
                return m_strCausaleA;
            }
            set
            {
                m_strCausaleA = value;
            }
        }
        public mainPDFL.CampoCoordinate CausaleC
        {
            get
            {
                if (m_strCausaleC.X == 0)
                {
                    m_strCausaleC.X = 1180;
                }
                if (m_strCausaleC.Y == 0)
                {
                    m_strCausaleC.Y = 1410;
                }
                m_strCausaleC.FontSize = 12;
                return m_strCausaleC;
            }
            set
            {
                m_strCausaleC = value;
            }
        }
        public mainPDFL.CampoCoordinate CausaleD
        {
            get
            {
                if (m_strCausaleD.X == 0)
                {
                    m_strCausaleD.X = 1370;
                }
                if (m_strCausaleD.Y == 0)
                {
                    // Same row as CodiceCIC, CodiceUso and CodiceAntifalsificazione at Y 2040.
                    m_strCausaleD.Y = 2040;
                }
                m_strCausaleD.FontSize = 12;
                return m_strCausaleD;
            }
            set
            {
                m_strCausaleD = value;
            }
        }
        public mainPDFL.CampoCoordinate CausaleB
        {
            get
            {
                if (m_strCausaelB.X == 0)
                {
                    m_strCausaelB.X = 1160;
                }
                if (m_strCausaelB.Y == 0)
                {
                    m_strCausaelB.Y = 480;
                }
                m_strCausaelB.FontSize = 12;
                return m_strCausaelB;
            }
            set
            {
                m_strCausaelB = value;
            }
        }

        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            get
            {
                // Comune and Provincia go on row 1060, Indirizzo and Cap on row 1180. Civico gets
                // no position here, because printDocument only appends it to Indirizzo.
                if (m_objDatiResidenza.Comune.X == 0)
                {
                    m_objDatiResidenza.Comune.X = 180;
                }
                if (m_objDatiResidenza.Comune.Y == 0)
                {
                    m_objDatiResidenza.Comune.Y = 1060;
                }
                m_objDatiResidenza.Comune.FontSize = 12;
                if (m_objDatiResidenza.Provincia.X == 0)
                {
                    m_objDatiResidenza.Provincia.X = 1170;
                }
                if (m_objDatiResidenza.Provincia.Y == 0)
                {
                    m_objDatiResidenza.Provincia.Y = 1060;
                }
                m_objDatiResidenza.Provincia.FontSize = 12;
                if (m_objDatiResidenza.Indirizzo.X == 0)
                {
                    m_objDatiResidenza.Indirizzo.X = 180;
                }
                if (m_objDatiResidenza.Indirizzo.Y == 0)
                {
                    m_objDatiResidenza.Indirizzo.Y = 1180;
                }
                m_objDatiResidenza.Indirizzo.FontSize = 12;
                if (m_objDatiResidenza.Cap.X == 0)
                {
                    m_objDatiResidenza.Cap.X = 1280;
                }
                if (m_objDatiResidenza.Cap.Y == 0)
                {
                    m_objDatiResidenza.Cap.Y = 1180;
                }
                m_objDatiResidenza.Cap.FontSize = 12;
     
                return m_objDatiResidenza;
            }
            set
            {
                m_objDatiResidenza = value;
            }
        }
        public mainPDFL.clsDatiNascita DatiNascita
        {
            get
            {
                // All four birth fields share row 950, going left to right as DataNascita 180,
                // Stato 470, Provincia 650, Luogo 780.
                if (m_objDatiNascita.DataNascita.X == 0)
                {
                    m_objDatiNascita.DataNascita.X = 180;
                }
                if (m_objDatiNascita.DataNascita.Y == 0)
                {
                    m_objDatiNascita.DataNascita.Y = 950;
                }
                m_objDatiNascita.DataNascita.FontSize = 12;
                if (m_objDatiNascita.Stato.X == 0)
                {
                    m_objDatiNascita.Stato.X = 470;
                }
                if (m_objDatiNascita.Stato.Y == 0)
                {
                    m_objDatiNascita.Stato.Y = 950;
                }
                m_objDatiNascita.Stato.FontSize = 12;
                if (m_objDatiNascita.Provincia.X == 0)
                {
                    m_objDatiNascita.Provincia.X = 650;
                }
                if (m_objDatiNascita.Provincia.Y == 0)
                {
                    m_objDatiNascita.Provincia.Y = 950;
                }
                m_objDatiNascita.Provincia.FontSize = 12;
                if (m_objDatiNascita.Luogo.X == 0)
                {
                    m_objDatiNascita.Luogo.X = 780;
                }
                if (m_objDatiNascita.Luogo.Y == 0)
                {
                    m_objDatiNascita.Luogo.Y = 950;
                }
                m_objDatiNascita.Luogo.FontSize = 12;
                return m_objDatiNascita;
            }
            set
            {
                m_objDatiNascita = value;
            }
        }
        public mainPDFL.clsDatiVeicolo DatiVeicolo
        {
            get
            {
                // TipoVeicolo uses font 20 on the top row. DataInizioCircolazione gets no position
                // here because it is only read by Circolante.
                if (m_objDatiVeicolo.TipoVeicolo.X == 0)
                {
                    m_objDatiVeicolo.TipoVeicolo.X = 1210;
                }
                if (m_objDatiVeicolo.TipoVeicolo.Y == 0)
                {
                    m_objDatiVeicolo.TipoVeicolo.Y = 210;
                }
                m_objDatiVeicolo.TipoVeicolo.FontSize = 20;
                if (m_objDatiVeicolo.NumeroComproprietari.X == 0)
                {
                    m_objDatiVeicolo.NumeroComproprietari.X = 660;
                }
                if (m_objDatiVeicolo.NumeroComproprietari.Y == 0)
                {
                    m_objDatiVeicolo.NumeroComproprietari.Y = 1410;
                }
                m_objDatiVeicolo.NumeroComproprietari.FontSize = 12;
                if (m_objDatiVeicolo.FabbricaTipo.X == 0)
                {
                    m_objDatiVeicolo.FabbricaTipo.X = 180;
                }
                if (m_objDatiVeicolo.FabbricaTipo.Y == 0)
                {
                    m_objDatiVeicolo.FabbricaTipo.Y = 1830;
                }
                m_objDatiVeicolo.FabbricaTipo.FontSize = 12;
                if (m_objDatiVeicolo.NumeroTelaio.X == 0)
                {
                    m_objDatiVeicolo.NumeroTelaio.X = 180;
                }
                if (m_objDatiVeicolo.NumeroTelaio.Y == 0)
                {
                    m_objDatiVeicolo.NumeroTelaio.Y = 1940;
                }
                m_objDatiVeicolo.NumeroTelaio.FontSize = 12;
                if (m_objDatiVeicolo.Omologazione.X == 0)
                {
                    m_objDatiVeicolo.Omologazione.X = 1080;
                }
                if (m_objDatiVeicolo.Omologazione.Y == 0)
                {
                    m_objDatiVeicolo.Omologazione.Y = 1940;
                }
                m_objDatiVeicolo.Omologazione.FontSize = 12;
                if (m_objDatiVeicolo.CodiceCIC.X == 0)
                {
                    m_objDatiVeicolo.CodiceCIC.X = 180;
                }
                if (m_objDatiVeicolo.CodiceCIC.Y == 0)
                {
                    m_objDatiVeicolo.CodiceCIC.Y = 2040;
                }
                m_objDatiVeicolo.CodiceCIC.FontSize = 12;
                if (m_objDatiVeicolo.CodiceUso.X == 0)
                {
                    m_objDatiVeicolo.CodiceUso.X = 610;
                }
                if (m_objDatiVeicolo.CodiceUso.Y == 0)
                {
                    m_objDatiVeicolo.CodiceUso.Y = 2040;
                }
                m_objDatiVeicolo.CodiceUso.FontSize = 12;
                if (m_objDatiVeicolo.CodiceAntifalsificazione.X == 0)
                {
                    m_objDatiVeicolo.CodiceAntifalsificazione.X = 800;
                }
                if (m_objDatiVeicolo.CodiceAntifalsificazione.Y == 0)
                {
                    m_objDatiVeicolo.CodiceAntifalsificazione.Y = 2040;
                }
                m_objDatiVeicolo.CodiceAntifalsificazione.FontSize = 12;
                return m_objDatiVeicolo;
            }
            set
            {
                m_objDatiVeicolo = value;
            }
        }
        public mainPDFL.CampoCoordinate Circolante
        {
            get
            {
                // The value is cleared first, so an "X" from an earlier read does not survive a
                // change of date; the position is fixed.
                m_strCheckCirc.Valore = "";
                m_strCheckCirc.X = 1860;
                m_strCheckCirc.Y = 1830;
                m_strCheckCirc.FontSize = 12;
                // A missing or unparseable date leaves the marker blank.
                if (!isDate(m_objDatiVeicolo.DataInizioCircolazione.Valore))
                {
                    return m_strCheckCirc;
                }
                DateTime v_strData1 = new DateTime(2006, 7, 14);
                DateTime v_strData2 = DateTime.Parse(m_objDatiVeicolo.DataInizioCircolazione.Valore);
                // TimeSpan.Days truncates toward zero, so a start date on the cutoff day itself,
                // even later that day, still gives 0 and is marked. A date ten days before the
                // cutoff gives 10 and yields "X", while a date after it gives a negative count and
                // stays blank.
                if (v_strData1.Subtract(v_strData2).Days >= 0)
                {
                    m_strCheckCirc.Valore = "X";
                }
                return m_strCheckCirc;
            }
        }

        private bool isDate(string v_strDate)
        {
            try
            {
                // The same current-culture DateTime.Parse that Circolante uses afterwards, so a
                // string accepted here parses there too. Any exception counts as not a date.
                DateTime.Parse(v_strDate);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }            
        }

        public mainPDFL.clsDatiNoleggio DatiNoleggio
        { 
            get
            {
                // All three rental fields share row 1630: NumeroLicenza 180, DataRilascio 650,
                // EnteConcedente 950.
                if (m_objDatiNoleggio.NumeroLicenza.X == 0)
                {
                    m_objDatiNoleggio.NumeroLicenza.X = 180;
                }
                if (m_objDatiNoleggio.NumeroLicenza.Y == 0)
                {
                    m_objDatiNoleggio.NumeroLicenza.Y = 1630;
                }
                m_objDatiNoleggio.NumeroLicenza.FontSize = 12;
                if (m_objDatiNoleggio.DataRilascio.X == 0)
                {
                    m_objDatiNoleggio.DataRilascio.X = 650;
                }
                if (m_objDatiNoleggio.DataRilascio.Y == 0)
                {
                    m_objDatiNoleggio.DataRilascio.Y = 1630;
                }
                m_objDatiNoleggio.DataRilascio.FontSize = 12;
                if (m_objDatiNoleggio.EnteConcedente.X == 0)
                {
                    m_objDatiNoleggio.EnteConcedente.X = 950;
                }
                if (m_objDatiNoleggio.EnteConcedente.Y == 0)
                {
                    m_objDatiNoleggio.EnteConcedente.Y = 1630;
                }
                m_objDatiNoleggio.EnteConcedente.FontSize = 12;

                return m_objDatiNoleggio;
            }
            set
            {
                m_objDatiNoleggio = value;
            }
        }
        #endregion
        //Fine proprety pubbliche

        //Inizio Funzioni Pubbliche
        #region Funzioni pubbliche

        /// <summary>
        /// Questa funzione serve per stampare il documento di pdf
        /// </summary>
        /// <param name="m_strNomeStampante">Nome della stampante, stringa vuota per default</param>
        /// <param name="m_blnAnteprima">Flag per indicare se stampare direttamente o vedere l'anteprima</param>
        /// <param name="v_lstPageDefinition">Lista di opzioni per ogni pagina</param>
        /// <param name="leftOffset">Offset sx in pixel rispetto al bordo di stampa</param>
        /// <param name="topOffset">Offset top in pixel rispetto al bordo di stampa</param>
        /// <returns>Ritorna 0 se è andata a buon fine, altrimenti 1.
        /// In questo caso sarà possibile leggere il messaggio accedendo alla property "Errore"</returns>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null,
            long leftOffset = 0, long topOffset = 0)
        {
            // Cleared up front, so Errore only ever describes the most recent call.
            m_strErrore = "";
            mainPDFL.CampoCoordinate v_strIndirizzo = null;
            string v_strValoreIndirizzo = null;
            try
            {
                // Receives the caller's offsets before any document is created.
                m_mainPDFL.initClass(leftOffset, topOffset);
                int[] m_intPageIndex;
                // Only a template-mode instance called without page definitions prints onto
                // template pages 4 to 7. Passing page definitions switches to the branch below
                // even when the flag is false.
                if (this.m_blnModello && v_lstPageDefinition == null)
                {
                    m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.TT2118), 1);
                    m_intPageIndex = new int[] { 4, 5, 6, 7 };
                }
                else
                {
                    // Blank single page; page 1 is the target unless page definitions replace it.
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    m_intPageIndex = new int[] { 1 };
                    if (v_lstPageDefinition != null)
                    {
                        int j = 0;
                        // Loads the template into a second document and then rebuilds the main
                        // document with as many pages as the template has, so the page numbers in
                        // the definitions can be addressed.
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.TT2118), 1);
                        m_mainPDFL.createDocument("CourierNew", null, this.m_mainPDFL.NumeroPagineModello());
                        foreach (mainPDFL.OpzioniPagina m_opzPag in v_lstPageDefinition)
                        {
                            // Only pages 4 to 7 are filled. Definitions for pages 2, 5 and 7 give
                            // j = 1 then 2, and the array becomes {5} then {5, 7}. If no page
                            // falls in 4 to 7 the array stays {1}.
                            if (m_opzPag.NumeroPagina == 4 || m_opzPag.NumeroPagina == 5 ||
                                m_opzPag.NumeroPagina == 6 || m_opzPag.NumeroPagina == 7)
                            {
                                j++;
                                // The first resize keeps length 1 and the assignment overwrites
                                // the initial 1; later resizes grow the array one slot at a time.
                                Array.Resize(ref m_intPageIndex, j);
                                m_intPageIndex[j - 1] = m_opzPag.NumeroPagina;
                            }
                        }
                    }
                }
                v_strIndirizzo = this.m_objDatiResidenza.Indirizzo;
                v_strValoreIndirizzo = v_strIndirizzo.Valore;
                // v_strIndirizzo is the same object as m_objDatiResidenza.Indirizzo, so the house
                // number is appended to the stored value for this call and the original value is
                // restored at the end: "Via Roma" and "12" give "Via Roma,12".
                // It runs once, before the page loop, so every page shows the same text. An empty
                // Civico leaves a trailing comma.
                v_strIndirizzo.Valore = v_strIndirizzo.Valore + "," + this.m_objDatiResidenza.Civico.Valore;
                // Each selected page receives the whole set of fields in the same order.
                foreach (int i in m_intPageIndex)
                {
                    m_mainPDFL.setPage(i);
                    //DatiPropietario
                    m_mainPDFL.addText(m_strNome, false);
                    m_mainPDFL.addText(m_strCognome, false);
                    m_mainPDFL.addText(m_objDatiNascita.DataNascita, false);
                    m_mainPDFL.addText(m_objDatiNascita.Luogo, false);
                    m_mainPDFL.addText(m_objDatiNascita.Provincia, false);
                    m_mainPDFL.addText(m_objDatiNascita.Stato, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Comune, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Provincia, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Cap, false);                    
                    m_mainPDFL.addText(m_objDatiResidenza.Indirizzo, false);
                    //Uff
                    m_mainPDFL.addText(m_strUfficioOperativo, false);
                    m_mainPDFL.addText(m_strCausaleA, false);
                    m_mainPDFL.addText(m_strCausaelB, false);
                    // Only CodiceFiscale, PartitaIVA, Targa and Circolante are read through their
                    // getters in this loop. The other fields are passed as stored, so they carry
                    // their default positions only if their property getters were read earlier.
                    m_mainPDFL.addText(CodiceFiscale, false);
                    m_mainPDFL.addText(m_strMarcaOperativa, false);
                    m_mainPDFL.addText(m_strTariffa, false);
                    m_mainPDFL.addText(PartitaIVA, false);
                    m_mainPDFL.addText(m_strTipoSocieta, false);
                    // Must come after the CodiceFiscale and PartitaIVA reads above, because those
                    // getters are what set this marker's value and position.
                    m_mainPDFL.addText(m_strCheckCP, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.NumeroComproprietari, false);
                    m_mainPDFL.addText(Targa, false);
                    // The plate is printed once at its form position and then again at 1380,210
                    // on the top row. Targa returns the m_strTarga object itself, so a copy of the
                    // plate stands in for it on the top row, and the stored field keeps its form
                    // position for the later pages of this loop and for later calls.
                    mainPDFL.CampoCoordinate v_objTarga = m_strTarga;
                    m_strTarga = new mainPDFL.CampoCoordinate { Valore = v_objTarga.Valore, FontType = v_objTarga.FontType, Align = v_objTarga.Align };
                    // These writes land on the fresh copy now in m_strTarga, not on the object
                    // held in v_objTarga. Because the copy starts at 0,0, the first read applies
                    // the getter's defaults before they are replaced.
                    this.Targa.X = 1380;
                    this.Targa.Y = 210;
                    this.Targa.FontSize = 22;
                    m_mainPDFL.addText(Targa, false);
                    m_strTarga = v_objTarga;
                    m_mainPDFL.addText(m_objDatiVeicolo.TipoVeicolo, false);
                    m_mainPDFL.addText(m_strCausaleC, false);
                    m_mainPDFL.addText(m_strCausaleD, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.FabbricaTipo, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.NumeroTelaio, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.Omologazione, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.CodiceCIC, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.CodiceUso, false);
                    m_mainPDFL.addText(m_objDatiVeicolo.CodiceAntifalsificazione, false);
                    m_mainPDFL.addText(m_objDatiNoleggio.NumeroLicenza, false);
                    m_mainPDFL.addText(m_objDatiNoleggio.EnteConcedente, false);
                    m_mainPDFL.addText(m_objDatiNoleggio.DataRilascio, false);
                    // Recomputed from DataInizioCircolazione on every page.
                    m_mainPDFL.addText(Circolante, false);
                }
                // Saved with the same page definitions, then printed or previewed according to the
                // preview flag.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, 0, 0);
                m_mainPDFL.destroyClass();
                return 0;
            }
            catch (Exception ex)
            {
                // Any failure from document creation, page setup, saving or printing ends up here.
                m_strErrore = ex.Message;
                return 1;
            }
            finally
            {
                // The finally block runs on success and on failure. The null check covers an
                // exception thrown before the address was saved, in which case there is nothing to
                // restore.
                if (v_strIndirizzo != null)
                {
                    v_strIndirizzo.Valore = v_strValoreIndirizzo;
                }
            }
        }

        #endregion
        //Fine funzioni pubbliche
    }
}
