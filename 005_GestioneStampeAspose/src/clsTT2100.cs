/*
 * Fills one print form for a vehicle check. Callers set text values and optional positions on
 * coordinate fields, choose the check type, then call printDocument. Property getters write a
 * default X and Y into the stored field while it is zero and force the font size, so positions
 * they fill stay in the field after the first read. printDocument builds the PDF through mainPDFL,
 * from either the embedded TT2100 template or a blank page, and writes the fields onto the
 * selected pages. It then saves to a temporary file and sends that file to the printer. The
 * surname and town are joined with the name and province only for the print, and the original
 * values are restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using Aspose.Pdf;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Each form field is a CampoCoordinate carrying a value, X, Y and font size. printDocument
    /// reports failure through its return value and Errore, not by letting exceptions escape.
    /// </summary>
    public class clsTT2100 : intDefMethod
    {
       #region Enumerazioni

        /// <summary>
        /// Selects which box CheckControllo marks. A field of this type that was never assigned
        /// holds RevisioneAnnuale, because that is the first member and an enum field starts at
        /// zero.
        /// </summary>
        public enum TipoControllo
        {
            RevisioneAnnuale,
            RevisioneDopoIncidente,
            RevisionePeriodica,
            ProvaSpeciali,
            ControlloSpecifico,
            Altro
        }
        #endregion

        #region Variabili private

        /// <summary>
        /// One mainPDFL instance is reused by every printDocument call, which prepares it with
        /// initClass before building a document.
        /// </summary>
        private mainPDFL m_mainPDFL    = new mainPDFL();
        /// <summary>
        /// Full path of the PDF that saveDoc writes and printDirectly is then given. It is fixed
        /// once by the constructor.
        /// </summary>
        private string   m_strPathTemp = "";
        /// <summary>
        /// Cleared at the start of each printDocument and filled with the exception message when it
        /// returns 1.
        /// </summary>
        private string   m_strErrore = "";
        /// <summary>
        /// When true and no page list is passed, printDocument draws the fields over the TT2100
        /// template.
        /// </summary>
        private bool     m_blnModello;
        private TipoControllo m_strTipoControllo;
        private mainPDFL.CampoCoordinate m_strTargaFronte = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCognome     = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNome        = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Written only through the private CheckControllo property, which derives its mark and
        /// position from m_strTipoControllo while the pages are filled.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCheckControllo    = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strControlloSpecifico= new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strAltroMotivo       = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strPartenza = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strArrivo   = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strData     = new mainPDFL.CampoCoordinate();
        private mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();
        private mainPDFL.clsDatiVeicolo   m_objDatiVeicolo   = new mainPDFL.clsDatiVeicolo();

        #endregion

        #region Metodi e funzioni pubbliche - Costruttori

        /// <summary>
        /// The file name is appended after a backslash, so a folder such as D:\out becomes
        /// D:\out\temp.pdf. No template is used.
        /// </summary>
        public clsTT2100(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + @"\temp.pdf";
        }

        /// <summary>
        /// Same as the other constructor, but v_flagModello decides whether printDocument overlays
        /// the TT2100 template.
        /// </summary>
        public clsTT2100(string v_strPathTemp, bool v_flagModello)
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

        public mainPDFL.CampoCoordinate Cognome
        {
            // A default is applied only while X or Y is zero, so a position set by the caller
            // survives, while the font is forced to 9 on every read. printDocument reads
            // m_strCognome directly, so these defaults reach the page only if this getter has been
            // read before printing.
            get 
            {
                if (m_strCognome.X == 0)
                    m_strCognome.X = 700;
                if (m_strCognome.Y == 0)
                    m_strCognome.Y = 470;
                m_strCognome.FontSize = 9;
                return m_strCognome; 
            }
            set { m_strCognome = value; }
        }

        public mainPDFL.CampoCoordinate Nome
        {
            // No default position is given. printDocument uses only the Valore, appended after the
            // surname, and never places this field on its own.
            get 
            {
                return m_strNome; }
            set { m_strNome = value; }
        }

        public mainPDFL.CampoCoordinate UfficioOperativo
        {
            get 
            {
                // Same zero-means-unset rule as Cognome: 970,390 at font 9 unless the caller gave
                // a position.
                if (m_strUfficioOperativo.X == 0)
                    m_strUfficioOperativo.X = 970;
                if (m_strUfficioOperativo.Y == 0)
                    m_strUfficioOperativo.Y = 390;
                m_strUfficioOperativo.FontSize = 9;
                return m_strUfficioOperativo; 
            }
            set { m_strUfficioOperativo = value; }
        }

        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            // Defaults are set for Indirizzo, Civico and Comune only. Provincia needs no position
            // because printDocument writes it in brackets inside Comune rather than as a separate
            // field.
            get 
            {
                if (m_objDatiResidenza.Indirizzo.X == 0)
                    m_objDatiResidenza.Indirizzo.X = 870;
                if (m_objDatiResidenza.Indirizzo.Y == 0)
                    m_objDatiResidenza.Indirizzo.Y = 590;

                m_objDatiResidenza.Indirizzo.FontSize = 9;

                if (m_objDatiResidenza.Civico.X == 0)
                    m_objDatiResidenza.Civico.X = 1390;
                if (m_objDatiResidenza.Civico.Y == 0)
                    m_objDatiResidenza.Civico.Y = 590;
                m_objDatiResidenza.Civico.FontSize = 9;

                if (m_objDatiResidenza.Comune.X == 0)
                    m_objDatiResidenza.Comune.X = 460;
                if (m_objDatiResidenza.Comune.Y == 0)
                    m_objDatiResidenza.Comune.Y = 590;
                m_objDatiResidenza.Comune.FontSize = 9;
            
                return m_objDatiResidenza; 
            }
            set { m_objDatiResidenza = value; }
        }

        /// <summary>
        /// Plain storage; CheckControllo reads it each time a page is filled.
        /// </summary>
        public TipoControllo TipologiaControllo
        {
            get { return m_strTipoControllo; }
            set { m_strTipoControllo = value; }
        }

        public mainPDFL.CampoCoordinate ControlloSpecifico
        {
            get 
            {
                if (m_strControlloSpecifico.X == 0)
                    m_strControlloSpecifico.X = 1280;
                if (m_strControlloSpecifico.Y == 0)
                    m_strControlloSpecifico.Y = 800;
                m_strControlloSpecifico.FontSize = 9;
                return m_strControlloSpecifico; 
            }
            set { m_strControlloSpecifico = value; }
        }

        public mainPDFL.CampoCoordinate AltroControllo
        {
            get 
            {
                if (m_strAltroMotivo.X == 0)
                    m_strAltroMotivo.X = 280;
                if (m_strAltroMotivo.Y == 0)
                    m_strAltroMotivo.Y = 980;
                m_strAltroMotivo.FontSize = 9;
                return m_strAltroMotivo; 
            }
            set { m_strAltroMotivo = value; }
        }

        private mainPDFL.CampoCoordinate CheckControllo
        {
            // The getter always sets the mark to "X" at font 14, then picks the box from
            // m_strTipoControllo. Each case fills X and Y only while they are zero, so a position
            // already held by m_strCheckControllo is kept whatever the type.
            get 
            {
                m_strCheckControllo.Valore = "X";
                m_strCheckControllo.FontSize = 14;
                switch (m_strTipoControllo)
                {
                    case TipoControllo.RevisioneAnnuale :
                        if (m_strCheckControllo.X == 0)
                            m_strCheckControllo.X = 220;
                        if (m_strCheckControllo.Y == 0)
                            m_strCheckControllo.Y = 735;
                        break;
                    case TipoControllo.RevisioneDopoIncidente :
                        if (m_strCheckControllo.X == 0)
                            m_strCheckControllo.X = 220;
                        if (m_strCheckControllo.Y == 0)
                            m_strCheckControllo.Y = 800;
                        break;
                    case TipoControllo.RevisionePeriodica:
                        if (m_strCheckControllo.X == 0)
                            m_strCheckControllo.X = 220;
                        if (m_strCheckControllo.Y == 0)
                            m_strCheckControllo.Y = 870;
                        break;
                    case TipoControllo.ProvaSpeciali:
                        if (m_strCheckControllo.X == 0)
                            m_strCheckControllo.X = 980;
                        if (m_strCheckControllo.Y == 0)
                            m_strCheckControllo.Y = 735;
                        break;
                    case TipoControllo.ControlloSpecifico:
                        if (m_strCheckControllo.X == 0)
                            m_strCheckControllo.X = 980;
                        if (m_strCheckControllo.Y == 0)
                            m_strCheckControllo.Y = 800;
                        break;
                    case TipoControllo.Altro:
                        if (m_strCheckControllo.X == 0)
                            m_strCheckControllo.X = 220;
                        if (m_strCheckControllo.Y == 0)
                            m_strCheckControllo.Y = 940;
                        break;
                    // Reached only for a value outside the six members, such as a cast integer.
                    // The mark is emptied and the position is left as it was.
                    default:
                        m_strCheckControllo.Valore = "";
                        break;
                }
                return m_strCheckControllo; 
            }
            set { m_strCheckControllo = value; }
        }
            
        public mainPDFL.CampoCoordinate DataControllo
        {
            // Zero X or Y falls back to 420,1630, with the font forced to 9.
            get
            {
                if (m_strData.X == 0)
                    m_strData.X = 420;
                if (m_strData.Y == 0)
                    m_strData.Y = 1630;
                m_strData.FontSize = 9;
                return m_strData; 
            }
            set { m_strData = value; }
        }

        public mainPDFL.CampoCoordinate TargaFronte
        {
            // Zero X or Y falls back to 910,1120, with the font forced to 9.
            get
            {
                if (m_strTargaFronte.X == 0)
                    m_strTargaFronte.X = 910;
                if (m_strTargaFronte.Y == 0)
                    m_strTargaFronte.Y = 1120;
                m_strTargaFronte.FontSize = 9;
                return m_strTargaFronte;
            }
            set { m_strTargaFronte = value; }
        }

        public mainPDFL.clsDatiVeicolo DatiVeicolo
        {
            // Defaults for six vehicle fields, laid out down the page from Y 1180 to 1450.
            // printDocument finds the fields by reflection on m_objDatiVeicolo, so any other
            // CampoCoordinate property of clsDatiVeicolo is printed as well, with no default
            // position from here.
            get 
            {
                if (m_objDatiVeicolo.TipoVeicolo.X == 0)
                    m_objDatiVeicolo.TipoVeicolo.X = 580;
                if (m_objDatiVeicolo.TipoVeicolo.Y == 0)
                    m_objDatiVeicolo.TipoVeicolo.Y = 1180;
                m_objDatiVeicolo.TipoVeicolo.FontSize = 9;

                if (m_objDatiVeicolo.FabbricaTipo.X == 0)
                    m_objDatiVeicolo.FabbricaTipo.X = 500;
                if (m_objDatiVeicolo.FabbricaTipo.Y == 0)
                    m_objDatiVeicolo.FabbricaTipo.Y = 1240;
                m_objDatiVeicolo.FabbricaTipo.FontSize = 9;

                if (m_objDatiVeicolo.MassaComplessiva.X == 0)
                    m_objDatiVeicolo.MassaComplessiva.X = 710;
                if (m_objDatiVeicolo.MassaComplessiva.Y == 0)
                    m_objDatiVeicolo.MassaComplessiva.Y = 1300;
                m_objDatiVeicolo.MassaComplessiva.FontSize = 9;

                if (m_objDatiVeicolo.Alimentazione.X == 0)
                    m_objDatiVeicolo.Alimentazione.X = 1210;
                if (m_objDatiVeicolo.Alimentazione.Y == 0)
                    m_objDatiVeicolo.Alimentazione.Y = 1300;
                m_objDatiVeicolo.Alimentazione.FontSize = 9;

                if (m_objDatiVeicolo.AnnoPrimaImmatricolazione.X == 0)
                    m_objDatiVeicolo.AnnoPrimaImmatricolazione.X = 710;
                if (m_objDatiVeicolo.AnnoPrimaImmatricolazione.Y == 0)
                    m_objDatiVeicolo.AnnoPrimaImmatricolazione.Y = 1390;
                m_objDatiVeicolo.AnnoPrimaImmatricolazione.FontSize = 9;

                if (m_objDatiVeicolo.NumeroTelaio.X == 0)
                    m_objDatiVeicolo.NumeroTelaio.X = 500;
                if (m_objDatiVeicolo.NumeroTelaio.Y == 0)
                    m_objDatiVeicolo.NumeroTelaio.Y = 1450;
                m_objDatiVeicolo.NumeroTelaio.FontSize = 9;

                return m_objDatiVeicolo; 
            }
            set { m_objDatiVeicolo = value; }
        }

        #endregion
      
        #region Metodi e funzioni pubbliche - Stampa

        // Restituisce 0 se la stampa va a buon fine, 1 in caso di errore (il messaggio è in m_strErrore)
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {  
            // Cleared first so Errore reflects only this call.
            m_strErrore = "";
            // Page numbers that receive the field text. It starts as {1, 2} for the template and
            // {1} otherwise.
            int[] v_PageNumberArtifact;
            // The surname and town are kept here so finally can undo the concatenation. The flag
            // records whether they were captured.
            string v_strCognome = null;
            string v_strComune = null;
            bool v_blnConcatenati = false;
            try
            { 
                // Inizializzo la classe di stampa
                m_mainPDFL.initClass(leftOffset, topOffset);
                
                // The template branch runs only when there is no page list. With a list, even if
                // m_blnModello is true, the else branch loads the template through
                // createDocument2WithModel instead.
                if ((m_blnModello == true) && (v_lstPageDefinition == null))
                {
                    m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.TT2100), 1);
                    v_PageNumberArtifact = new int[] {1, 2} ;
                }
                else
                {
                    // Creates a blank one-page document. When a page list is given, createDocument
                    // is called again below with the template's page count from
                    // NumeroPagineModello.
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    v_PageNumberArtifact = new int[] { 1 };
                    if (v_lstPageDefinition != null)
                    {
                        int i = 0;
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.TT2100), 1);
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());

                        // Keeps only the entries for pages 1 and 2, in list order. The first match
                        // resizes the array to one element and overwrites the initial 1; if
                        // nothing matches, {1} stays. For example, entries for pages 3, 2, 2 give
                        // {2, 2}, so page 2 is written twice.
                        foreach (mainPDFL.OpzioniPagina v_opzSkip in v_lstPageDefinition)
                        {
                            if ((v_opzSkip.NumeroPagina == 1) || (v_opzSkip.NumeroPagina == 2))
                            {
                                i = i + 1;
                                Array.Resize<Int32>(ref v_PageNumberArtifact, i);
                                v_PageNumberArtifact[i - 1] = v_opzSkip.NumeroPagina;

                            }
                        }
                    }
                }
                // A seconda del tipo del campo imposto Locazione e Valore
                v_strCognome = m_strCognome.Valore;
                v_strComune = m_objDatiResidenza.Comune.Valore;
                // The flag is set before any value changes, so finally restores only what was
                // captured. An exception during document creation leaves the fields untouched and
                // skips the restore.
                v_blnConcatenati = true;
                // For example, surname "AB" and name "CD" print as "AB CD". A null name still
                // leaves a trailing space.
                m_strCognome.Valore += " " + m_strNome.Valore;
                // The province goes in brackets with no space: Comune "Roma" and Provincia "RM"
                // give "Roma(RM)".
                m_objDatiResidenza.Comune.Valore += "(" + m_objDatiResidenza.Provincia.Valore + ")";

                // Every selected page receives the same set of fields at the same coordinates.
                foreach (int v_intPagina in v_PageNumberArtifact)
                {
                    m_mainPDFL.setPage(v_intPagina);
                    m_mainPDFL.addText(m_strCognome, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Comune,    false);
                    m_mainPDFL.addText(m_objDatiResidenza.Indirizzo, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Civico,    false);
                    m_mainPDFL.addText(m_strUfficioOperativo, false);
                    m_mainPDFL.addText(m_strPartenza,         false);
                    m_mainPDFL.addText(m_strArrivo, false);
                    m_mainPDFL.addText(m_strData,   false);
                    m_mainPDFL.addText(m_strControlloSpecifico, false);
                    m_mainPDFL.addText(m_strAltroMotivo,        false);
                    // VAlore calcolato in tempo reale
                    m_mainPDFL.addText(this.CheckControllo , false);
                    m_mainPDFL.addText(m_strTargaFronte, false);

                    
                    // Inserisco i campi Coordinate di DatiVeicolo 
                    foreach (PropertyInfo Property in m_objDatiVeicolo.GetType().GetProperties())
                    {
                        // Matches on the type's name text, so any property whose type name
                        // contains CampoCoordinate is cast and printed. All other properties of
                        // clsDatiVeicolo are skipped.
                        if (Property.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)Property.GetValue(m_objDatiVeicolo, null), false);

                    }
                }

                // Text is placed before saving, and the page list is handed to saveDoc as well.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);

                // StampaDocumento
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp);

                // Called only on the success path, after printing.
                m_mainPDFL.destroyClass();

                return 0;

            }
            catch (Exception ex)
            {
                // An exception from any step, including printing, ends here. Callers must check
                // the return value and read Errore.
                m_strErrore = ex.Message;
                return 1;
            }
            finally
            {
                // Restore the stored values so that a later call starts from the same data
                if (v_blnConcatenati)
                {
                    // Without this restore, a second print would show "AB CD CD" and
                    // "Roma(RM)(RM)".
                    m_strCognome.Valore = v_strCognome;
                    m_objDatiResidenza.Comune.Valore = v_strComune;
                }
            }
        }




        #endregion


       


        }
    }
