/*
 * Fills the TT746 form with a licence holder's name, birth, residence, licence category and
 * provincial office, writing each as text at page coordinates through a mainPDFL instance, then
 * saves and prints the PDF. The property getters put default positions and a 12-point font on
 * coordinates still at zero. printDocument chooses the pages to write: both template pages, page 1
 * alone, or pages 1 and 2 as named in the caller's page definitions. It joins the surname to the
 * name and the licence number to the category, writes the same fields to every chosen page, and
 * restores the joined values in a finally block. Failures are caught, stored in Errore and
 * signalled by a return value of 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using GestioneStampeAspose;
using System.Windows.Forms;
using Aspose.Pdf;

namespace GestioneStampeAspose
{
    /// <summary>
    /// Instance state carries over between printDocument calls, and the getters write their
    /// defaults into the stored objects.
    /// </summary>
    public class clsTT746:intDefMethod
    {
        #region Attributi Privati
        private mainPDFL m_mainPDFL = new mainPDFL();
        private bool m_blnModello = false;
        /// <summary>
        /// Fixed temporary file, overwritten by each print.
        /// </summary>
        private string m_strPathTemp = "";
        private string m_strErrore = "";
        private mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFiscale = new mainPDFL.CampoCoordinate();
        private mainPDFL.clsDatiPatente m_objDatiPatente = new mainPDFL.clsDatiPatente();
        private mainPDFL.clsDatiNascita m_objDatiNascita = new mainPDFL.clsDatiNascita();
        private mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();
        /// <summary>
        /// Backs the UfficioProvinciale property and is printed as the provincial office.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        #endregion

        #region Constructors
        public clsTT746(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        public clsTT746(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }
        #endregion

        #region Gestione Variabili
        public string Errore
        {
            get { return m_strErrore; }
        }

        public mainPDFL.CampoCoordinate Nome
        {
            get {
                if (m_strNome.X == 0)
                    m_strNome.X = 520;
                if (m_strNome.Y == 0)
                    m_strNome.Y = 680;
                m_strNome.FontSize = 12;
                return m_strNome;
            }
            set { m_strNome = value; }
        }

        public mainPDFL.CampoCoordinate Cognome
        {
            get { 
                // No default position here: the surname is never printed on its own, only appended
                // to Nome by printDocument.
                return m_strCognome; 
            }
            set { m_strCognome = value; }
        }

        public mainPDFL.clsDatiNascita DatiNascita
        {
            get 
            {
                // All four birth fields share row 770, left to right: date at 370, place at 670,
                // province at 1130, country at 1440.
                if (m_objDatiNascita.DataNascita.X == 0)
                    m_objDatiNascita.DataNascita.X = 370;
                if (m_objDatiNascita.DataNascita.Y == 0)
                    m_objDatiNascita.DataNascita.Y = 770;
                m_objDatiNascita.DataNascita.FontSize = 12;
                if (m_objDatiNascita.Stato.X == 0)
                    m_objDatiNascita.Stato.X = 1440;
                if (m_objDatiNascita.Stato.Y == 0)
                    m_objDatiNascita.Stato.Y = 770;
                m_objDatiNascita.Stato.FontSize = 12;
                if (m_objDatiNascita.Luogo.X == 0)
                    m_objDatiNascita.Luogo.X = 670;
                if (m_objDatiNascita.Luogo.Y == 0)
                    m_objDatiNascita.Luogo.Y = 770;
                m_objDatiNascita.Luogo.FontSize = 12;
                if (m_objDatiNascita.Provincia.X == 0)
                    m_objDatiNascita.Provincia.X = 1130;
                if (m_objDatiNascita.Provincia.Y == 0)
                    m_objDatiNascita.Provincia.Y = 770;
                m_objDatiNascita.Provincia.FontSize = 12;
                return m_objDatiNascita; 
            }
            set { m_objDatiNascita = value; }
        }

        public mainPDFL.clsDatiPatente DatiPatente
        {
            get {
                // At print time the category field also carries the licence number, so this one
                // position holds both.
                if (m_objDatiPatente.Categoria.X == 0)
                    m_objDatiPatente.Categoria.X = 560;
                if (m_objDatiPatente.Categoria.Y == 0)
                    m_objDatiPatente.Categoria.Y = 1170;
                m_objDatiPatente.Categoria.FontSize = 12;
                return m_objDatiPatente;
            }
            set { m_objDatiPatente = value; }
        }

        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            get {
                // Comune, Provincia, Indirizzo and Civico share row 860; Cap gets no default here,
                // although printDocument prints it.
                if (m_objDatiResidenza.Comune.X == 0)
                    m_objDatiResidenza.Comune.X = 265;
                if (m_objDatiResidenza.Comune.Y == 0)
                    m_objDatiResidenza.Comune.Y = 860;
                m_objDatiResidenza.Comune.FontSize = 12;
                if (m_objDatiResidenza.Provincia.X == 0)
                    m_objDatiResidenza.Provincia.X = 890;
                if (m_objDatiResidenza.Provincia.Y == 0)
                    m_objDatiResidenza.Provincia.Y = 860;
                m_objDatiResidenza.Provincia.FontSize = 12;
                if (m_objDatiResidenza.Indirizzo.X == 0)
                    m_objDatiResidenza.Indirizzo.X = 1140;
                if (m_objDatiResidenza.Indirizzo.Y == 0)
                    m_objDatiResidenza.Indirizzo.Y = 860;
                m_objDatiResidenza.Indirizzo.FontSize = 12;
                if (m_objDatiResidenza.Civico.X == 0)
                    m_objDatiResidenza.Civico.X = 1870;
                if (m_objDatiResidenza.Civico.Y == 0)
                    m_objDatiResidenza.Civico.Y = 860;
                m_objDatiResidenza.Civico.FontSize = 12;
                return m_objDatiResidenza; 
            }
            set { m_objDatiResidenza = value; }
        }

        public mainPDFL.CampoCoordinate UfficioProvinciale
        {
            get {
                if (m_strUfficioOperativo.X == 0)
                    m_strUfficioOperativo.X = 1320;
                if (m_strUfficioOperativo.Y == 0)
                    m_strUfficioOperativo.Y = 560;
                m_strUfficioOperativo.FontSize = 12;
                return m_strUfficioOperativo;
            }
            set { m_strUfficioOperativo = value; }
        }

        #endregion

        #region Get Method
        /// <summary>
        /// Returns 0 on success or 1 after any exception, with the message in Errore. The offsets
        /// go to initClass and the page list goes to saveDoc.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            m_strErrore = "";
            int oReturn = 0;
            string v_strNome = null;
            string v_strCategoria = null;
            bool v_blnConcatenati = false;
            try
            {
                //Variabile modifica offset a zero di absoluteX e absoluteY
                m_mainPDFL.initClass(leftOffset, topOffset);
                int[] arrayPagineDocumento;
                int index;
                if (m_blnModello == true && v_lstPageDefinition == null)
                {
                    //createDocument con generazione documento da template
                    m_mainPDFL.createDocument("CourierNew", new System.IO.MemoryStream(docTemplate.TT746), 1);
                    // Template case: both template pages receive the fields.
                    arrayPagineDocumento = new int[2] { 1, 2 };
                }
                else
                {
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    // Page 1 is the default target; it is replaced only if the page list names
                    // page 1 or 2.
                    arrayPagineDocumento = new int[1] { 1 };
                    if (v_lstPageDefinition != null)
                    {
                        index = 0;
                        m_mainPDFL.createDocument2WithModel("Courier New", new System.IO.MemoryStream(docTemplate.TT746), 1);
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());
                        foreach (GestioneStampeAspose.mainPDFL.OpzioniPagina item in v_lstPageDefinition)
                        {
                            // Only pages 1 and 2 are kept, in list order. Pages 1, 3, 2 give {1,
                            // 2}, and a list with only page 2 gives {2}. Page 1 listed twice gives
                            // {1, 1}, so its text is added twice. A list naming neither page keeps
                            // {1}.
                            if (item.NumeroPagina == 1 || item.NumeroPagina == 2)
                            {
                                index = index + 1;
                                Array.Resize(ref arrayPagineDocumento, index);
                                arrayPagineDocumento[index - 1] = item.NumeroPagina;
                            }
                        }
                    }
                }
                //pagina 1 e 2
                v_strNome = this.m_strNome.Valore;
                v_strCategoria = m_objDatiPatente.Categoria.Valore;
                // Set after the snapshot and before the joins, so the finally block restores
                // values only once the originals have been saved.
                v_blnConcatenati = true;
                this.m_strNome.Valore += ' ' + this.m_strCognome.Valore;
                // Both joins run once, before the page loop, so every page shows the same text.
                // Nome "A" with Cognome "B" gives "A B". Categoria "B" with NumeroPatente "X1"
                // gives "B NUMERO PATENTE X1". The caller's values are put back at the end, so a
                // second call starts from the same data.
                m_objDatiPatente.Categoria.Valore += " NUMERO PATENTE " + m_objDatiPatente.NumeroPatente.Valore;
                foreach (int numeroPagina in arrayPagineDocumento)
                {
                    // The loop reads the fields directly rather than through the properties, so
                    // their default positions apply only if the getters ran before this call.
                    m_mainPDFL.setPage(numeroPagina);
                    //Dati Intestatario
                    m_mainPDFL.addText(this.m_strNome, false);
                    m_mainPDFL.addText(this.m_objDatiNascita.DataNascita, false);
                    m_mainPDFL.addText(this.m_objDatiNascita.Luogo, false);
                    m_mainPDFL.addText(this.m_objDatiNascita.Provincia, false);
                    m_mainPDFL.addText(this.m_objDatiNascita.Stato, false);

                    //Dati Residenza
                    m_mainPDFL.addText(this.m_objDatiResidenza.Comune, false);
                    m_mainPDFL.addText(this.m_objDatiResidenza.Provincia, false);
                    // Cap has no default in DatiResidenza, so its position comes only from the
                    // caller.
                    m_mainPDFL.addText(this.m_objDatiResidenza.Cap, false);
                    m_mainPDFL.addText(this.m_objDatiResidenza.Indirizzo, false);
                    m_mainPDFL.addText(this.m_objDatiResidenza.Civico, false);

                    //Dati patente
                    m_mainPDFL.addText(this.m_objDatiPatente.Categoria, false);

                    //Ufficio Provinciale
                    m_mainPDFL.addText(this.m_strUfficioOperativo, false);
                }

                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp);
                m_mainPDFL.destroyClass();
            }
            catch (Exception ex)
            {
                m_strErrore = ex.Message;
                oReturn = 1;
            }
            finally
            {
                // Only Nome and Categoria were changed; Cognome and NumeroPatente were only read
                // and need no restore.
                if (v_blnConcatenati)
                {
                    this.m_strNome.Valore = v_strNome;
                    m_objDatiPatente.Categoria.Valore = v_strCategoria;
                }
            }
            return oReturn;
        }


        #endregion


    }
}
