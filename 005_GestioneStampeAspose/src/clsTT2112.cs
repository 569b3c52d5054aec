/*
 * Fills a licence-application print form. Callers set the coordinate fields and the application
 * type, then call printDocument. Getters write a default X and Y into the stored field while it is
 * zero. printDocument reads every field through these getters, so the defaults are applied at
 * print time and stay in the fields afterwards. The application type and the two licence-category
 * fields are linked: their setters call ReorderCheck, which places the check mark and the category
 * positions for that type. printDocument builds the PDF with mainPDFL from the TT2112 template or
 * a blank page, writes the fields onto the selected pages, saves to a temporary file and prints
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Pdf;

namespace GestioneStampeAspose
{
    public class clsTT2112 : intDefMethod
    {
        #region Enumerazioni

        /// <summary>
        /// Drives ReorderCheck. An unassigned TipoModulo is Conseguimento, yet ReorderCheck runs
        /// only once TipoModulo or a category has been assigned.
        /// </summary>
        public enum TipoTT2112 
        {
            Conseguimento,
            Rinnovo,
            Duplicato,
            Conversione,
            Riclassificazione
        }


         #endregion

        #region Variabili private

        /// <summary>
        /// Shared across calls. initClass prepares it for each print, and destroyClass runs on both
        /// the success and the failure path.
        /// </summary>
        private mainPDFL m_mainPDFL = new mainPDFL();
        private string m_strPathTemp = "";
        private string m_strErrore = "";
        private bool m_blnModello;
        private TipoTT2112 m_enuTipoModulo;
        /// <summary>
        /// Protocollo has no default position; its stored X and Y are used as given.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strProtocollo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strMarcaOperativa = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioProvinciale = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strSesso = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strPrescrizioniTecniche = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFiscale = new mainPDFL.CampoCoordinate();
        private mainPDFL.clsDatiNascita m_objNascita = new mainPDFL.clsDatiNascita();
        private mainPDFL.clsDatiResidenza m_objResidenza = new mainPDFL.clsDatiResidenza();
        /// <summary>
        /// The category fields are positioned by ReorderCheck, not by their getters.
        /// </summary>
        mainPDFL.CampoCoordinate m_strCategoriaPatenteRichiesta = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCategoriaPatentePosseduta = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strNumeroPatente = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Not exposed publicly. ReorderCheck sets its value, position and size, and printDocument
        /// prints it directly. If no setter that calls ReorderCheck has run, it keeps its initial
        /// state and is still passed to addText.
        /// </summary>
        mainPDFL.CampoCoordinate m_strCheckPatente = new mainPDFL.CampoCoordinate();

        #endregion

        #region Metodi e funzioni pubbliche - Costruttori

        /// <summary>
        /// Appends \temp.pdf to the given folder. No template is used.
        /// </summary>
        public clsTT2112(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        /// <summary>
        /// v_flagModello decides whether printDocument overlays the TT2112 template when no page
        /// list is passed.
        /// </summary>
        public clsTT2112(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        #endregion

        #region Metodi e funzioni pubbliche - Proprietà

        public string Errore
        {
            get { return m_strErrore; }
        }

        public mainPDFL.CampoCoordinate Protocollo
        {
            get { return m_strProtocollo; }
            set { m_strProtocollo = value; }
        }

        public mainPDFL.CampoCoordinate MarcaOperativa
        {
            get 
            {
                // Font 18 is forced on every read. Most other getters here leave FontSize as the
                // caller set it.
                m_strMarcaOperativa.FontSize = 18;
                if (m_strMarcaOperativa.X == 0)
                    m_strMarcaOperativa.X = 1250;
                if (m_strMarcaOperativa.Y == 0)
                    m_strMarcaOperativa.Y = 250;

                return m_strMarcaOperativa; 
            }
            set { m_strMarcaOperativa = value; }
        }

        public mainPDFL.CampoCoordinate UfficioOperativo
        {
            get
            {
                // The public name differs from its backing field m_strUfficioProvinciale. Font 14
                // is forced on every read.
                m_strUfficioProvinciale.FontSize = 14;
                if (m_strUfficioProvinciale.X == 0)
                    m_strUfficioProvinciale.X = 470;
                if (m_strUfficioProvinciale.Y == 0)
                    m_strUfficioProvinciale.Y = 390;

                return m_strUfficioProvinciale;
            }
            set { m_strUfficioProvinciale = value; }
        }

        public mainPDFL.CampoCoordinate Cognome
        {
            get 
            {
                // Zero means unset: 390,500 is used unless the caller gave a position.
                if (m_strCognome.X == 0)
                    m_strCognome.X = 390;
                if (m_strCognome.Y == 0)
                    m_strCognome.Y = 500;
                return m_strCognome; 
            }
            set { m_strCognome = value; }
        }

        public mainPDFL.CampoCoordinate Nome
        {
            get
            {
                if (m_strNome.X == 0)
                    m_strNome.X = 390;
                if (m_strNome.Y == 0)
                    m_strNome.Y = 630;
                return m_strNome; 
            }
            set { m_strNome = value; }
        }

        public mainPDFL.CampoCoordinate Sesso
        {
            get
            {
                if (m_strSesso.X == 0)
                    m_strSesso.X = 1520;
                if (m_strSesso.Y == 0)
                    m_strSesso.Y = 630;
                return m_strSesso;
            }
            set { m_strSesso = value; }
        }

        public mainPDFL.CampoCoordinate PrescizioniTecniche
        {
            get
            {
                if (m_strPrescrizioniTecniche.X == 0)
                    m_strPrescrizioniTecniche.X = 1800;
                if (m_strPrescrizioniTecniche.Y == 0)
                    m_strPrescrizioniTecniche.Y = 630;
                return m_strPrescrizioniTecniche;
            }
            set { m_strPrescrizioniTecniche = value; }
        }

        public mainPDFL.CampoCoordinate CodiceFiscale
        {
            get
            {
                if (m_strCodiceFiscale.X == 0)
                    m_strCodiceFiscale.X = 390;
                if (m_strCodiceFiscale.Y == 0)
                    m_strCodiceFiscale.Y = 1040;
                return m_strCodiceFiscale; 
            }
            set { m_strCodiceFiscale = value; }
        }

        public mainPDFL.clsDatiNascita DatiNascita
        {
            get 
            {

                // Five birth fields get defaults. The three on row 940 run left to right: Stato at
                // 390, DataNascita at 670 and Cittadinanza at 1270.
                if (m_objNascita.Cittadinanza.X == 0)
                    m_objNascita.Cittadinanza.X = 1270;
                if (m_objNascita.Cittadinanza.Y == 0)
                    m_objNascita.Cittadinanza.Y = 940;

                if (m_objNascita.DataNascita.X == 0)
                    m_objNascita.DataNascita.X = 670;
                if (m_objNascita.DataNascita.Y == 0)
                    m_objNascita.DataNascita.Y = 940;

                if (m_objNascita.Stato.X == 0)
                    m_objNascita.Stato.X = 390;
                if (m_objNascita.Stato.Y == 0)
                    m_objNascita.Stato.Y = 940;

                if (m_objNascita.Luogo.X == 0)
                    m_objNascita.Luogo.X = 390;
                if (m_objNascita.Luogo.Y == 0)
                    m_objNascita.Luogo.Y = 810;

                if (m_objNascita.Provincia.X == 0)
                    m_objNascita.Provincia.X = 1720;
                if (m_objNascita.Provincia.Y == 0)
                    m_objNascita.Provincia.Y = 810;

                return m_objNascita; 
            }
            set { m_objNascita = value; }
        }

        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            get 
            {
                // Comune and Provincia share row 1170, while Indirizzo, Civico and Cap share row
                // 1290. The font size is left as stored.
                if (m_objResidenza.Comune.X == 0)
                    m_objResidenza.Comune.X = 390;
                if (m_objResidenza.Comune.Y == 0)
                    m_objResidenza.Comune.Y = 1170;

                if (m_objResidenza.Provincia.X == 0)
                    m_objResidenza.Provincia.X = 1800;
                if (m_objResidenza.Provincia.Y == 0)
                    m_objResidenza.Provincia.Y = 1170;

                if (m_objResidenza.Indirizzo.X == 0)
                    m_objResidenza.Indirizzo.X = 390;
                if (m_objResidenza.Indirizzo.Y == 0)
                    m_objResidenza.Indirizzo.Y = 1290;

                if (m_objResidenza.Civico.X == 0)
                    m_objResidenza.Civico.X = 1460;
                if (m_objResidenza.Civico.Y == 0)
                    m_objResidenza.Civico.Y = 1290;

                if (m_objResidenza.Cap.X == 0)
                    m_objResidenza.Cap.X = 1800;
                if (m_objResidenza.Cap.Y == 0)
                    m_objResidenza.Cap.Y = 1290;

                return m_objResidenza; 
            }
            set { m_objResidenza = value; }
        }

        public TipoTT2112 TipoModulo
        {
            get { return m_enuTipoModulo; }
            // Assigning the type re-runs ReorderCheck. That always moves the check mark, but moves
            // the category fields only if their coordinates are still zero.
            set 
            { 
                m_enuTipoModulo = value;
                ReorderCheck();
            }
        }

        public mainPDFL.CampoCoordinate CategoriaPatentePosseduta
        {
            get { return m_strCategoriaPatentePosseduta; }
            // The getter adds no defaults. The setter stores the new object, and ReorderCheck may
            // then give it a position or, for Rinnovo, replace it.
            set 
            { 
                m_strCategoriaPatentePosseduta = value;
                ReorderCheck();
            }
        }

        private void ReorderCheck()
        {
            // The check mark's X is always 131, and its Y is overwritten for each type: 1520 for
            // Conseguimento, 1645 for Conversione and Duplicato, 1755 for Riclassificazione.
            // Category positions are filled only while zero, so the first type applied decides
            // them. For example, setting a category while the type is still Conseguimento places
            // it on row 1535, and a later switch to Conversione leaves it there.
            switch (m_enuTipoModulo)
            {
                case TipoTT2112.Conseguimento :
                    m_strCheckPatente.Valore = "X";
                    m_strCheckPatente.X = 131;
                    m_strCheckPatente.Y = 1520;

                    if (m_strCategoriaPatenteRichiesta.X == 0)
                        m_strCategoriaPatenteRichiesta.X = 1560;
                    if (m_strCategoriaPatenteRichiesta.Y == 0)
                        m_strCategoriaPatenteRichiesta.Y = 1535;

                    if (m_strCategoriaPatentePosseduta.X == 0)
                        m_strCategoriaPatentePosseduta.X = 1725;
                    if (m_strCategoriaPatentePosseduta.Y == 0)
                        m_strCategoriaPatentePosseduta.Y = 1535;
                    break;
                case TipoTT2112.Conversione :
                    m_strCheckPatente.Valore = "X";
                    m_strCheckPatente.X = 131;
                    m_strCheckPatente.Y = 1645;

                    if (m_strCategoriaPatenteRichiesta.X == 0)
                        m_strCategoriaPatenteRichiesta.X = 1180;
                    if (m_strCategoriaPatenteRichiesta.Y == 0)
                        m_strCategoriaPatenteRichiesta.Y = 1655;

                    if (m_strCategoriaPatentePosseduta.X == 0)
                        m_strCategoriaPatentePosseduta.X = 1340;
                    if (m_strCategoriaPatentePosseduta.Y == 0)
                        m_strCategoriaPatentePosseduta.Y = 1655;
                    break;
                case TipoTT2112.Duplicato :
                    m_strCheckPatente.Valore = "X";
                    m_strCheckPatente.X = 131;
                    m_strCheckPatente.Y = 1645;

                    if (m_strCategoriaPatenteRichiesta.X == 0)
                        m_strCategoriaPatenteRichiesta.X = 1180;
                    if (m_strCategoriaPatenteRichiesta.Y == 0)
                        m_strCategoriaPatenteRichiesta.Y = 1655;

                    if (m_strCategoriaPatentePosseduta.X == 0)
                        m_strCategoriaPatentePosseduta.X = 1340;
                    if (m_strCategoriaPatentePosseduta.Y == 0)
                        m_strCategoriaPatentePosseduta.Y = 1655;
                    break;
                // Here the owned category sits left of the requested one, at 1030 against 1340,
                // the reverse of the Conversione and Duplicato layout.
                case TipoTT2112.Riclassificazione :
                    m_strCheckPatente.Valore = "X";
                    m_strCheckPatente.X = 131;
                    m_strCheckPatente.Y = 1755;

                    if (m_strCategoriaPatentePosseduta.X == 0)
                        m_strCategoriaPatentePosseduta.X = 1030;
                    if (m_strCategoriaPatentePosseduta.Y == 0)
                        m_strCategoriaPatentePosseduta.Y = 1765;

                    if (m_strCategoriaPatenteRichiesta.X == 0)
                        m_strCategoriaPatenteRichiesta.X = 1340;
                    if (m_strCategoriaPatenteRichiesta.Y == 0)
                        m_strCategoriaPatenteRichiesta.Y = 1765;
                    break;
                // Only Rinnovo, or a value outside the enum, lands here. Both category fields are
                // replaced by fresh objects, so anything assigned is dropped. This happens even
                // right after a category setter, because that setter calls ReorderCheck again.
                default :
                    m_strCheckPatente.Valore = "";
                    m_strCategoriaPatentePosseduta = new mainPDFL.CampoCoordinate();
                    m_strCategoriaPatenteRichiesta = new mainPDFL.CampoCoordinate();
                    break;
            }
            // Applied in every case, including the default one.
            m_strCheckPatente.FontSize = 14;
        }

        public mainPDFL.CampoCoordinate CategoriaPatenteRichiesta
        {
            get { return m_strCategoriaPatenteRichiesta; }
            // Same rule as CategoriaPatentePosseduta: the value is stored, then ReorderCheck
            // positions it or discards it.
            set 
            { 
                m_strCategoriaPatenteRichiesta = value;
                ReorderCheck();
            }
        }
        

        public mainPDFL.CampoCoordinate NumeroPatente
        {
            get
            {
                // Zero X or Y falls back to 1530,1770.
                if (m_strNumeroPatente.X == 0)
                    m_strNumeroPatente.X = 1530;
                if (m_strNumeroPatente.Y == 0)
                    m_strNumeroPatente.Y = 1770;
                return m_strNumeroPatente; 
            }
            set { m_strNumeroPatente = value; }
        }


        #endregion
 
        #region Metodi e funzioni pubbliche - Stampa 

        // Restituisce 0 se la stampa va a buon fine, 1 in caso di errore (il messaggio è in m_strErrore)
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            // Cleared first so Errore reflects only this call.
            m_strErrore = "";
            int[] v_PageNumberArtifact;
            try
            {
                // Inizializzo la classe di stampa
                m_mainPDFL.initClass(leftOffset, topOffset);
                
                // Creo il documento a partire dal modello se è richiesto il modello e v_lstPageDefinition è null
                if ((m_blnModello == true) && (v_lstPageDefinition == null))
                {
                    // Only pages 2, 4, 5 and 6 receive field text; no other template page does.
                    m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.TT2112), 1);
                    v_PageNumberArtifact = new int[] { 2, 4, 5, 6 };
                }
                else
                {
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    v_PageNumberArtifact = new int[] { 1 };
                    if (v_lstPageDefinition != null)
                    {
                        int i = 0;
                        // With a page list, the template is loaded through
                        // createDocument2WithModel. The output document is then recreated with the
                        // page count from NumeroPagineModello.
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.TT2112), 1);
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());

                        // Keeps the entries for pages 2, 4, 5 and 6 in list order. The first match
                        // overwrites the initial 1, and if none match only page 1 is written. For
                        // example, entries 1, 4, 6 give {4, 6}.
                        foreach (mainPDFL.OpzioniPagina v_opzSkip in v_lstPageDefinition)
                        {
                            if ((v_opzSkip.NumeroPagina == 2) || (v_opzSkip.NumeroPagina == 4) || (v_opzSkip.NumeroPagina == 5) || (v_opzSkip.NumeroPagina == 6))
                            {
                                i = i + 1;
                                Array.Resize<Int32>(ref v_PageNumberArtifact, i);
                                v_PageNumberArtifact[i - 1] = v_opzSkip.NumeroPagina;

                            }
                        }
                    }
                }

                // Parametrizzazione campi
                foreach (int v_intPagina in v_PageNumberArtifact)
                {
                    // Fields are read through the properties, so each getter's default position
                    // and font are applied at this point.
                    m_mainPDFL.setPage(v_intPagina);
                    m_mainPDFL.addText(this.Cognome, false);
                    m_mainPDFL.addText(this.Nome, false);
                    m_mainPDFL.addText(this.Protocollo, false);
                    m_mainPDFL.addText(this.MarcaOperativa, false);
                    m_mainPDFL.addText(this.UfficioOperativo, false);
                    m_mainPDFL.addText(this.Sesso, false);
                    m_mainPDFL.addText(this.PrescizioniTecniche, false);

                    m_mainPDFL.addText(this.DatiNascita.Luogo, false);
                    m_mainPDFL.addText(this.DatiNascita.Provincia, false);
                    m_mainPDFL.addText(this.DatiNascita.Stato, false);
                    m_mainPDFL.addText(this.DatiNascita.DataNascita, false);
                    m_mainPDFL.addText(this.DatiNascita.Cittadinanza, false);

                    m_mainPDFL.addText(this.CodiceFiscale, false);

                    m_mainPDFL.addText(this.DatiResidenza.Comune, false);
                    m_mainPDFL.addText(this.DatiResidenza.Provincia, false);
                    m_mainPDFL.addText(this.DatiResidenza.Indirizzo, false);
                    m_mainPDFL.addText(this.DatiResidenza.Civico, false);
                    m_mainPDFL.addText(this.DatiResidenza.Cap, false);

                    m_mainPDFL.addText(this.NumeroPatente, false);
                    m_mainPDFL.addText(this.CategoriaPatentePosseduta, false);
                    m_mainPDFL.addText(this.CategoriaPatenteRichiesta, false);
                    // Written from the field because it has no public getter. Its state comes from
                    // the last ReorderCheck.
                    m_mainPDFL.addText(m_strCheckPatente, false);



                }
                
                // Text is placed before saving. printDirectly is then given the same m_strPathTemp
                // that saveDoc wrote.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);

                // StampaDocumento
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp);

                m_mainPDFL.destroyClass();
               
                return 0;

            }
            catch (Exception ex)
            {
                // The document is released on failure too, before the message is stored for
                // Errore.
                m_mainPDFL.destroyClass();
                m_strErrore = ex.Message;
                return 1;
            }
        }

        #endregion

     }
}
