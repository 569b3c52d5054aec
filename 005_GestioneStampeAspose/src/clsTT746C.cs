/*
 * Fills in the TT746C form by writing text and "X" check marks at fixed page coordinates through
 * mainPDFL, then saves the result to a temporary PDF and sends it to a printer. Callers set the
 * positioned field objects and the four certificate-type properties. Each type setter calls
 * ReorderCheck, which works out where the check marks go in the layout used for pages 4 to 6.
 * printDocument then picks the pages, writes every field on each, and in template mode adds page 1
 * with its own layout of marks and names before restoring the earlier state. Failures are caught
 * and reported through Errore and a return code of 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GestioneStampeAspose
{
    /// <summary>
    /// One instance holds one form's values and positions as per-instance state. printDocument
    /// reads the backing fields directly, not the properties.
    /// </summary>
    public class clsTT746C : intDefMethod
    {

        /// <summary>
        /// When true, printDocument also writes page 1 in its own layout. Without page definitions
        /// it loads the template and fills pages 4, 5 and 6.
        /// </summary>
        private bool m_blnModello;

        private mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// Path of the intermediate PDF: printDocument saves the filled document here and then
        /// prints from this same file.
        /// </summary>
        private string m_strPathTemp = "";
        /// <summary>
        /// Cleared at the start of each printDocument call and set to the exception message when
        /// the call fails.
        /// </summary>
        private string m_strErrore = "";
        /// <summary>
        /// X and Y are page coordinates. They stay at whatever the caller set, possibly 0, until
        /// the matching getter replaces zeros with its defaults.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strSesso = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strMarcaOperativa = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCategoriaPatentePosseduta = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strNumeroPatente = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strDataRilascio = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// Each group holds several positioned sub-fields. The residence group also carries Civico,
        /// which is never written on its own and is only merged into Indirizzo while printing.
        /// </summary>
        private mainPDFL.clsDatiNascita m_objDatiNascita = new mainPDFL.clsDatiNascita();
        private mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();

        /// <summary>
        /// Pairs of check marks: the first of each pair marks a section and the second marks the
        /// chosen variant. ReorderCheck sets their positions and the "X" value.
        /// </summary>
        private mainPDFL.CampoCoordinate m_strCheckK = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCheckK2 = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCheckADR = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCheckADR2 = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strcheckCQC = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strcheckCQC2 = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strcheckRichiesta = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strcheckRichiesta2 = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// A value of 0 means nothing is selected, because every enum below starts at 1.
        /// ReorderCheck skips a section whose type is 0.
        /// </summary>
        private TipoAbilitazioneK m_typCertificato;
        private TipoFormazioneADR m_typADR;
        private TipoCQC m_typCQC;
        private TipoRichiesta m_typRichiesta;


        /// <summary>
        /// Plain mode: without page definitions, printDocument fills page 1 of a document created
        /// without the template. The temp path is the folder plus \temp.pdf, so "C:\Tmp" gives
        /// "C:\Tmp\temp.pdf".
        /// </summary>
        public clsTT746C( string v_strPathTemp ) { m_blnModello = false; m_strPathTemp = v_strPathTemp + @"\temp.pdf"; }

        /// <summary>
        /// Lets the caller choose template mode, which loads the embedded TT746C template and adds
        /// the page-1 layout.
        /// </summary>
        public clsTT746C( string v_strPathTemp , bool v_flagModello ) { m_blnModello = v_flagModello; m_strPathTemp = v_strPathTemp + @"\temp.pdf"; }


        /// <summary>
        /// Recupera l'eventuale errore durante la stampa
        /// </summary>
        public string Errore { get { return m_strErrore; } }

        /// <summary>
        /// Campo che gestire il Cognome del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate Cognome
        {
            // On every read, a zero X or Y is replaced by its default, here (160, 1110), so a
            // caller-set 0 cannot stick. The font size is forced to 12 each time, overriding any
            // earlier value.
            get
            {
                if (m_strCognome.X == 0) m_strCognome.X = 160;
                if (m_strCognome.Y == 0) m_strCognome.Y = 1110;
                m_strCognome.FontSize = 12;
                return m_strCognome;
            }
            // Replaces the whole object. Its coordinates are used as given unless the getter is
            // read before printing.
            set { m_strCognome = value; }
        }

        /// <summary>
        /// Campo che gestire il Nome del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate Nome
        {
            get
            {
                if (m_strNome.X == 0) m_strNome.X = 160;
                if (m_strNome.Y == 0) m_strNome.Y = 1220;
                m_strNome.FontSize = 12;
                return m_strNome;
            }
            set { m_strNome = value; }
        }

        /// <summary>
        /// Campo che gestire il Sesso del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate Sesso
        {
            // Same default pattern at (990, 1220), on the same row as Nome. There is no setter, so
            // the stored object is always the one created with the instance.
            get
            {
                if (m_strSesso.X == 0) m_strSesso.X = 990;
                if (m_strSesso.Y == 0) m_strSesso.Y = 1220;
                m_strSesso.FontSize = 12;
                return m_strSesso;
            }
        }

        /// <summary>
        /// Campo che gestire il Numero della Patente del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate NumeroPatente
        {
            // Defaults to (280, 1880). This shares row 1880 with CategoriaPatentePosseduta at X
            // 160 and DataRilascio at X 760, so the three form one line.
            get
            {
                if (m_strNumeroPatente.X == 0) m_strNumeroPatente.X = 280;
                if (m_strNumeroPatente.Y == 0) m_strNumeroPatente.Y = 1880;
                m_strNumeroPatente.FontSize = 12;
                return m_strNumeroPatente;
            }
            set { m_strNumeroPatente = value; }
        }

        /// <summary>
        /// Campo che gestire l'Ufficio Provinciale del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate UfficioProvinciale
        {
            // A header field, forced to a larger 18-point font at (720, 320).
            get
            {
                if (m_strUfficioOperativo.X == 0) m_strUfficioOperativo.X = 720;
                if (m_strUfficioOperativo.Y == 0) m_strUfficioOperativo.Y = 320;
                m_strUfficioOperativo.FontSize = 18;
                return m_strUfficioOperativo;
            }
            set { m_strUfficioOperativo = value; }
        }

        /// <summary>
        /// Campo che gestire la Marca Operativa del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate MarcaOperativa
        {
            // Forced to 22 points, the largest font on the form, at (1370, 220) near the top.
            get
            {
                if (m_strMarcaOperativa.X == 0) m_strMarcaOperativa.X = 1370;
                if (m_strMarcaOperativa.Y == 0) m_strMarcaOperativa.Y = 220;
                m_strMarcaOperativa.FontSize = 22;
                return m_strMarcaOperativa;
            }
            set { m_strMarcaOperativa = value; }
        }

        /// <summary>
        /// Campo che gestire la Data Rilascio del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate DataRilascio
        {
            get
            {
                if (m_strDataRilascio.X == 0) m_strDataRilascio.X = 760;
                if (m_strDataRilascio.Y == 0) m_strDataRilascio.Y = 1880;
                m_strDataRilascio.FontSize = 12;
                return m_strDataRilascio;
            }
            set { m_strDataRilascio = value; }
        }

        /// <summary>
        /// Campo che gestire i Dati Nascita del titolare
        /// </summary>
        public mainPDFL.clsDatiNascita DatiNascita
        {
            // Fills defaults for all four sub-fields on read: date and state share row 1340, and
            // place and province share row 1450. Every font is forced to 12.
            get
            {
                if (m_objDatiNascita.DataNascita.X == 0) m_objDatiNascita.DataNascita.X = 160;
                if (m_objDatiNascita.DataNascita.Y == 0) m_objDatiNascita.DataNascita.Y = 1340;
                m_objDatiNascita.DataNascita.FontSize = 12;

                if (m_objDatiNascita.Stato.X == 0) m_objDatiNascita.Stato.X = 900;
                if (m_objDatiNascita.Stato.Y == 0) m_objDatiNascita.Stato.Y = 1340;
                m_objDatiNascita.Stato.FontSize = 12;

                if (m_objDatiNascita.Luogo.X == 0) m_objDatiNascita.Luogo.X = 160;
                if (m_objDatiNascita.Luogo.Y == 0) m_objDatiNascita.Luogo.Y = 1450;
                m_objDatiNascita.Luogo.FontSize = 12;

                if (m_objDatiNascita.Provincia.X == 0) m_objDatiNascita.Provincia.X = 1080;
                if (m_objDatiNascita.Provincia.Y == 0) m_objDatiNascita.Provincia.Y = 1450;
                m_objDatiNascita.Provincia.FontSize = 12;
                return m_objDatiNascita; 
            }
            set { m_objDatiNascita = value; }
        }
        /// <summary>
        /// Campo che gestire i Dati Residenza del titolare
        /// </summary>
        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            // Comune and Provincia share row 1600, and Indirizzo sits below them at 1710. Civico
            // gets no default because it is only prepended to Indirizzo when printing.
            get
            {
                if (m_objDatiResidenza.Comune.X == 0) m_objDatiResidenza.Comune.X = 160;
                if (m_objDatiResidenza.Comune.Y == 0) m_objDatiResidenza.Comune.Y = 1600;
                m_objDatiResidenza.Comune.FontSize = 12;

                if (m_objDatiResidenza.Provincia.X == 0) m_objDatiResidenza.Provincia.X = 1080;
                if (m_objDatiResidenza.Provincia.Y == 0) m_objDatiResidenza.Provincia.Y = 1600;
                m_objDatiResidenza.Provincia.FontSize = 12;

                if (m_objDatiResidenza.Indirizzo.X == 0) m_objDatiResidenza.Indirizzo.X = 160;
                if (m_objDatiResidenza.Indirizzo.Y == 0) m_objDatiResidenza.Indirizzo.Y = 1710;
                m_objDatiResidenza.Indirizzo.FontSize = 12;
                return m_objDatiResidenza;
            }
            set { m_objDatiResidenza = value; }
        }

        /// <summary>
        /// Campo che gestire la Categoria Patente Posseduta del titolare
        /// </summary>
        public mainPDFL.CampoCoordinate CategoriaPatentePosseduta
        {
            get
            {
                if (m_strCategoriaPatentePosseduta.X == 0) m_strCategoriaPatentePosseduta.X = 160;
                if (m_strCategoriaPatentePosseduta.Y == 0) m_strCategoriaPatentePosseduta.Y = 1880;
                m_strCategoriaPatentePosseduta.FontSize = 12;
                return m_strCategoriaPatentePosseduta;
            }
            set { m_strCategoriaPatentePosseduta = value; }
        }

        /// <summary>
        /// TipoAbilitazioneK, tipologia di Certificato
        /// </summary>
        public TipoAbilitazioneK TipoK
        {
            get { return m_typCertificato; }
            // Storing a type immediately recomputes every mark group from the four current types
            // through ReorderCheck.
            set { m_typCertificato = value; ReorderCheck(); }
        }


        /// <summary>
        /// TipoFormazioneADR, tipologia di Certificato
        /// </summary>
        public TipoFormazioneADR TipoADR
        {
            get { return m_typADR; }
            set { m_typADR = value; ReorderCheck(); }
        }


        /// <summary>
        /// TipoCQC, tipologia di Certificato
        /// </summary>
        public TipoCQC TipologiaCQC
        {
            get { return m_typCQC; }
            set { m_typCQC = value; ReorderCheck(); }
        }

        /// <summary>
        /// TipoRichiesta, tipologia di Certificato
        /// </summary>
        public TipoRichiesta TipoRichiestaCQC
        {
            get { return m_typRichiesta; }
            set { m_typRichiesta = value; ReorderCheck(); }
        }

        /// <summary>
        /// Places the check marks for the pages 4-6 layout from the current types. A section whose
        /// type is 0 is skipped entirely, so marks placed by an earlier nonzero value keep their
        /// position and "X". It also runs at the end of printDocument's page-1 block to undo that
        /// block's repositioning.
        /// </summary>
        private void ReorderCheck()
        {
            if (m_typRichiesta != 0)
            {
                // The request mark stays in the column at X 1350. All four duplicate reasons share
                // row 1260 and add a second mark at X 1840, whose row picks the reason. For
                // example, DuplicatoSmarrimento gives (1350, 1260) and (1840, 1400).
                switch (m_typRichiesta)
                {
                    case TipoRichiesta.RilascioEsameTitolo: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1120; break;
                    case TipoRichiesta.DuplicatoFurto: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1260; m_strcheckRichiesta2.X = 1840; m_strcheckRichiesta2.Y = 1330; m_strcheckRichiesta2.Valore = "X"; break;
                    case TipoRichiesta.DuplicatoSmarrimento: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1260; m_strcheckRichiesta2.X = 1840; m_strcheckRichiesta2.Y = 1400; m_strcheckRichiesta2.Valore = "X"; break;
                    case TipoRichiesta.DuplicatoDistruzione: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1260; m_strcheckRichiesta2.X = 1840; m_strcheckRichiesta2.Y = 1460; m_strcheckRichiesta2.Valore = "X"; break;
                    case TipoRichiesta.DuplicatoDeterioramento: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1260; m_strcheckRichiesta2.X = 1840; m_strcheckRichiesta2.Y = 1520; m_strcheckRichiesta2.Valore = "X"; break;
                    // These three types need no reason mark, so the second mark's value is emptied
                    // while its position stays as it was.
                    case TipoRichiesta.Conversione: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1640; m_strcheckRichiesta2.Valore = ""; break;
                    case TipoRichiesta.Sostituzione: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1790; m_strcheckRichiesta2.Valore = ""; break;
                    case TipoRichiesta.Rinnovo: m_strcheckRichiesta.X = 1350; m_strcheckRichiesta.Y = 1940; m_strcheckRichiesta2.Valore = ""; break;
                }
                // This is set after the switch, so any nonzero request type marks the main box. A
                // value outside the listed cases keeps the previous position.
                m_strcheckRichiesta.Valore = "X";
            }

            // The section marks all sit at X 130, on rows that go down the page: K at 580, ADR at
            // 690 and CQC at 805. Each variant mark shares its section's row.
            if (m_typCQC != 0)
            {
                m_strcheckCQC.X = 130; m_strcheckCQC.Y = 805;
                switch (m_typCQC)
                {
                    // Passenger transport puts the variant mark at X 1450, and goods transport
                    // puts it at X 1745.
                    case TipoCQC.TrasportoPersone: m_strcheckCQC2.X = 1450; m_strcheckCQC2.Y = 805; break;
                    case TipoCQC.TrasportoMerci: m_strcheckCQC2.X = 1745; m_strcheckCQC2.Y = 805; break;
                }
                m_strcheckCQC.Valore = "X"; m_strcheckCQC2.Valore = "X";
            }

            if (m_typADR != 0)
            {
                m_strCheckADR.X = 130; m_strCheckADR.Y = 690;
                switch (m_typADR)
                {
                    // ADR variant A is marked at X 1840 and B at X 1920 on row 690.
                    case TipoFormazioneADR.A: m_strCheckADR2.X = 1840; m_strCheckADR2.Y = 690; break;
                    case TipoFormazioneADR.B: m_strCheckADR2.X = 1920; m_strCheckADR2.Y = 690; break;
                }
                m_strCheckADR.Valore = "X"; m_strCheckADR2.Valore = "X";
            }

            if (m_typCertificato != 0)
            {
                m_strCheckK.X = 130; m_strCheckK.Y = 580;
                switch (m_typCertificato)
                {
                    // K variant A is marked at X 1170 and B at X 1210 on row 580.
                    case TipoAbilitazioneK.A: m_strCheckK2.X = 1170; m_strCheckK2.Y = 580; break;
                    case TipoAbilitazioneK.B: m_strCheckK2.X = 1210; m_strCheckK2.Y = 580; break;
                }
                m_strCheckK.Valore = "X"; m_strCheckK2.Valore = "X";
            }
        }

        /// <summary>
        /// Tipologia di certificati K
        /// </summary>
        public enum TipoAbilitazioneK
        {
            /// <summary>
            /// certificato di abilitazione professionale
            /// </summary>
            A = 1,
            /// <summary>
            /// certificato di appoggio
            /// </summary>
            B=2
        }
        /// <summary>
        /// Tipologia di certificati ADR
        /// </summary>
        public enum TipoFormazioneADR
        {
            /// <summary>
            /// consigliere sicurezza
            /// </summary>
            A = 1,
            /// <summary>
            /// spedizioniere
            /// </summary>
            B = 2
        }

        /// <summary>
        /// Tipologia di certificati CQC
        /// </summary>
        public enum TipoCQC
        {
            /// <summary>
            /// trasporto persone
            /// </summary>
            TrasportoPersone = 1,
            /// <summary>
            /// trasporto merci
            /// </summary>
            TrasportoMerci = 2
        }

        /// <summary>
        /// Tipologia di  richiesta
        /// </summary>
        public enum TipoRichiesta
        {
            /// <summary>
            /// The values run from 1 to 8 in this order, leaving 0 free to mean no request, which
            /// is what ReorderCheck tests for.
            /// </summary>
            RilascioEsameTitolo = 1,
            DuplicatoFurto,
            DuplicatoSmarrimento,
            DuplicatoDistruzione,
            DuplicatoDeterioramento,
            Conversione,
            Sostituzione,
            Rinnovo
        }


        /// <summary>
        /// Stampa il documento
        /// </summary>
        /// <param name="m_strNomeStampante">Stampante sui cui stampare</param>
        /// <param name="m_blnAnteprima">params specifico per la stampante</param>
        /// <param name="v_lstPageDefinition">params specifico per la stampante</param>
        /// <param name="leftOffset">aggiuta il right di x valori</param>
        /// <param name="topOffset">aggiuta il Top di x valori</param>
        /// <returns>0 se ok, 1 se ko</returns>
        public int  printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true,
            List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null,
            long leftOffset = 0, long topOffset = 0)
        {
            // Page numbers to fill. The list starts empty and is set by one of the branches below.
            int[] l = { };
            string strIndirizzo = null;
            m_strErrore = "";
            
            try
            {
                // The offsets are handed to mainPDFL first, before any document is created.
                m_mainPDFL.initClass(leftOffset, topOffset);
                // Template mode without page definitions: the TT746C template is the base, and its
                // pages 4, 5 and 6 each receive the same data.
                if (m_blnModello && v_lstPageDefinition == null)
                {
                    m_mainPDFL.createDocument("CourierNew", new System.IO.MemoryStream(docTemplate.TT746C), 1);
                    l = new int[] { 4, 5, 6 };
                }
                else
                {
                    // Otherwise the document is created without the template and page 1 is filled,
                    // unless page definitions change the list.
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    l = new int[] { 1 };
                    if (v_lstPageDefinition!=null)
                    {
                        int m = 0;
                        // With page definitions, the template is loaded as a model and the output
                        // document is created with as many pages as the model has.
                        m_mainPDFL.createDocument2WithModel("Courier New", new System.IO.MemoryStream(docTemplate.TT746C),1);
                        m_mainPDFL.createDocument("CourierNew", null,m_mainPDFL.NumeroPagineModello());
                        // Only definitions for pages 4, 5 or 6 are kept. The first match
                        // overwrites the default 1, because the array is resized to length 1
                        // before the write. For example, definitions for pages 2, 4 and 6 give {4,
                        // 6}, and if none match the list stays {1}. A repeated page number is kept
                        // each time it appears.
                        foreach (mainPDFL.OpzioniPagina pg in v_lstPageDefinition)
                        {
                            if (pg.NumeroPagina == 4 || pg.NumeroPagina == 5 ||
                            pg.NumeroPagina == 6)
                            {
                                m += 1;
                                System.Array.Resize(ref l, m);
                                l[m - 1] = pg.NumeroPagina;
                            }
                        }
                    } 
                }

                // Prepends the house number for printing, so Indirizzo "Via Roma" with Civico "10"
                // is written as "10, Via Roma". The original text is saved so that the finally
                // block can restore it; otherwise each call would prepend the number again. A null
                // Valore throws here, and the catch turns that into a return of 1.
                if (m_objDatiResidenza.Indirizzo.Valore.Length > 0 && m_objDatiResidenza.Civico.Valore.Length > 0)
                {
                    strIndirizzo = m_objDatiResidenza.Indirizzo.Valore;
                    m_objDatiResidenza.Indirizzo.Valore = m_objDatiResidenza.Civico.Valore + ", " + m_objDatiResidenza.Indirizzo.Valore;
                }

                // Every selected page gets the same set of fields at the same coordinates. The
                // check marks use whatever positions ReorderCheck last computed.
                foreach (int pn in l)
                {
                    m_mainPDFL.setPage(pn);

                    m_mainPDFL.addText(m_strCheckADR,false);
                    m_mainPDFL.addText(m_strCheckADR2,false);
                    m_mainPDFL.addText(m_strcheckCQC,false);
                    m_mainPDFL.addText(m_strcheckCQC2,false);
                    m_mainPDFL.addText(m_strCheckK,false);
                    m_mainPDFL.addText(m_strCheckK2,false);
                    m_mainPDFL.addText(m_strcheckRichiesta,false);
                    m_mainPDFL.addText(m_strcheckRichiesta2,false);
                    // Text fields are written straight from the backing fields, so a coordinate
                    // still at 0 is used as it is unless the property was read earlier.
                    m_mainPDFL.addText(m_strCognome,false);
                    m_mainPDFL.addText(m_strNome,false);
                    m_mainPDFL.addText(m_strSesso,false);
                    m_mainPDFL.addText(m_objDatiNascita.DataNascita,false);
                    m_mainPDFL.addText(m_objDatiNascita.Stato,false);
                    m_mainPDFL.addText(m_objDatiNascita.Luogo,false);
                    m_mainPDFL.addText(m_objDatiNascita.Provincia,false);
                    m_mainPDFL.addText(m_objDatiResidenza.Comune,false);
                    m_mainPDFL.addText(m_objDatiResidenza.Provincia,false);
                    m_mainPDFL.addText(m_objDatiResidenza.Indirizzo,false);
                    m_mainPDFL.addText(m_strCategoriaPatentePosseduta,false);
                    m_mainPDFL.addText(m_strNumeroPatente,false);
                    m_mainPDFL.addText(m_strDataRilascio,false);
                    m_mainPDFL.addText(m_strMarcaOperativa,false);
                    m_mainPDFL.addText(m_strUfficioOperativo,false);
                } 

                // Page 1 has its own layout. The section marks move to X 350 on rows 770, 1050 and
                // 1330, each variant mark sits 100 lower, and the request marks are not drawn
                // there.
                if (m_blnModello)
                {
                    m_mainPDFL.setPage(1);
                     
                    m_strCheckADR.X = 350; m_strCheckADR.Y = 1050;
                    switch (m_typADR)
                    {
                        // The ADR variant is marked on row 1150, at X 1120 for A or X 1310 for B.
                        case TipoFormazioneADR.A: m_strCheckADR2.X = 1120; m_strCheckADR2.Y = 1150; break;
                        case TipoFormazioneADR.B: m_strCheckADR2.X = 1310; m_strCheckADR2.Y = 1150; break;
                    }
                    m_strCheckK.X = 350; m_strCheckK.Y = 770;
                    switch (m_typCertificato)
                    {
                        // The K variant is marked on row 870, at X 1200 for A or X 1240 for B.
                        case TipoAbilitazioneK.A: m_strCheckK2.X = 1200; m_strCheckK2.Y = 870; break;
                        case TipoAbilitazioneK.B: m_strCheckK2.X = 1240; m_strCheckK2.Y = 870; break;
                    }
                    m_strcheckCQC.X = 350; m_strcheckCQC.Y = 1330;
                    switch (m_typCQC)
                    {
                        // The CQC variant is marked on row 1430, at X 1120 for passengers or X
                        // 1720 for goods.
                        case TipoCQC.TrasportoPersone: m_strcheckCQC2.X = 1120; m_strcheckCQC2.Y = 1430; break;
                        case TipoCQC.TrasportoMerci: m_strcheckCQC2.X = 1720; m_strcheckCQC2.Y = 1430; break;
                    }
                    // Surname and name are placed through copies, so the stored fields keep
                    // their positions for pages 4-6 of a later call.
                    mainPDFL.CampoCoordinate v_objCognome = m_strCognome, v_objNome = m_strNome;
                    // The copies carry value, font type, alignment and size, but not the
                    // coordinates, which are set just below.
                    m_strCognome = new mainPDFL.CampoCoordinate { Valore = v_objCognome.Valore, FontType = v_objCognome.FontType, Align = v_objCognome.Align, FontSize = v_objCognome.FontSize };
                    m_strNome = new mainPDFL.CampoCoordinate { Valore = v_objNome.Valore, FontType = v_objNome.FontType, Align = v_objNome.Align, FontSize = v_objNome.FontSize };
                    m_strCognome.X = 600; m_strCognome.Y = 1650;
                    m_strNome.X = 600; m_strNome.Y = 1810;

                    m_mainPDFL.addText(m_strCheckADR,false);
                    m_mainPDFL.addText(m_strCheckADR2,false);
                    m_mainPDFL.addText(m_strcheckCQC,false);
                    m_mainPDFL.addText(m_strcheckCQC2,false);
                    m_mainPDFL.addText(m_strCheckK,false);
                    m_mainPDFL.addText(m_strCheckK2,false);
                    m_mainPDFL.addText(m_strCognome,false);
                    m_mainPDFL.addText(m_strNome,false);

                    // Puts the original name objects back and reruns ReorderCheck, so the marks
                    // regain their pages 4-6 positions for any later call.
                    m_strCognome = v_objCognome; m_strNome = v_objNome;
                    ReorderCheck();
                }

                // The page definitions are passed to saveDoc together with the temp path, and
                // printing then reads that saved file.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                // The printer name and preview flag are passed through unchanged, with the saved
                // temp file as the source.
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, 0, 0);
                m_mainPDFL.destroyClass();//richiami sempre questo metodo alla fine per pulire i docuemnti                
                // 0 means the document was built, saved and printed without an exception.
                return 0;
            }
            catch (Exception ex)
            {
                // A failure in loading, filling, saving or printing ends here. The message goes to
                // Errore and the code 1 is returned.
                m_strErrore = ex.Message;
                return 1;
            }
            finally
            {
                // Runs on success and on failure alike, so the residence address never keeps the
                // prepended house number after the call.
                if (strIndirizzo != null) m_objDatiResidenza.Indirizzo.Valore = strIndirizzo;
            }
        }
    }
}
