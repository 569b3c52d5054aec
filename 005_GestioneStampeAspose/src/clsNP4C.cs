/*
 * Prints one PDF built from the docTemplate.NP4C template: the UfficioOpertivo and Targa fields go
 * on every page, followed by the records added with addAnagrafica, five records per page. Property
 * getters write default positions into any coordinate still at 0 and set fixed font sizes on the
 * stored objects themselves, so reading them both lays out and returns the data. printDocument
 * reads ListaAnagrafiche to size the document, which runs that layout, then draws each page's
 * header and records through the shared mainPDFL instance. It then saves to the temp path, passes
 * the file to printDirectly and calls destroyClass, the last of these only after a run with no
 * exception. Callers add records and set the header fields before calling printDocument, then
 * check its return value and Errore.
 */
using System;
using System.Collections.Generic;
using static GestioneStampeAspose.mainPDFL;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace GestioneStampeAspose
{
    public class clsNP4C : intDefMethod
    {
        private bool m_blnModello;
        private mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// Full path of the one temp PDF. Each printDocument call writes to this same file before
        /// passing it to printDirectly.
        /// </summary>
        private string m_strPathTemp = "";
        private string m_strErrore = "";
        /// <summary>
        /// Header coordinates. An X or Y of 0 counts as unset and is replaced by the default in the
        /// matching getter.
        /// </summary>
        private CampoCoordinate m_strUfficioOperativo = new CampoCoordinate();
        private CampoCoordinate m_strTargaFronte = new CampoCoordinate();
        private clsDatiVeicolo m_objDatiVeicolo = new clsDatiVeicolo();
        /// <summary>
        /// Records in insertion order. The 0-based position n sets the page (n/5 + 1) and the band
        /// on that page (n % 5).
        /// </summary>
        private List<clsDatiAnagrafici> m_lstListaAnagrafiche = new List<clsDatiAnagrafici>();


        /// <summary>
        /// The argument is treated as a folder: "out" becomes "out\temp.pdf".
        /// </summary>
        public clsNP4C(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        /// <summary>
        /// Builds the path the same way and also keeps the flag.
        /// </summary>
        public clsNP4C(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }


        /// <summary>
        /// printDocument sets this to "" at the start. It stays empty after success; otherwise it
        /// holds the message of the exception that stopped the run.
        /// </summary>
        public string Errore
        {
            get { return m_strErrore; }
        }

        public CampoCoordinate Targa
        {
            // Defaults go into the stored instance, so they persist after the first read. A
            // non-zero X or Y set by the caller is kept, but FontSize becomes 14 on every read,
            // whatever was assigned.
            get 
            { 
                if(m_strTargaFronte.X == 0)
                {
                    m_strTargaFronte.X = 110;
                }
                if(m_strTargaFronte.Y == 0)
                {
                    m_strTargaFronte.Y = 430;
                }
                m_strTargaFronte.FontSize = 14;
                return m_strTargaFronte; 
            }
            set { m_strTargaFronte = value; }
        }

       

        public CampoCoordinate UfficioOpertivo
        {
            // Same rule as Targa: X 480 and Y 210 fill only zero coordinates, and the font size is
            // forced to 11 on each read.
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
        /// The object is stored as given, with no copy. The ListaAnagrafiche getter later mutates
        /// it, and a null entry would throw there.
        /// </summary>
        public void addAnagrafica (clsDatiAnagrafici myAnagrafica)
        {
            m_lstListaAnagrafiche.Add(myAnagrafica);
        }

        

        public List<clsDatiAnagrafici> ListaAnagrafiche
        {
            // Every read lays out all records again. lFactor grows by 425 per record and goes back
            // to 0 after five, so each page repeats the same five bands. Example: the third record
            // has lFactor 850, so a zero Cognome.Y becomes 550 + 850 = 1400, and the sixth record
            // starts again at 550.
            get
            {
                int lFactor = 0;
                int liCounter = 0;
                foreach (clsDatiAnagrafici clsDati in m_lstListaAnagrafiche)
                {
                    // Only zero coordinates get defaults, so positions set by the caller or filled
                    // on an earlier read stay put, while font sizes are overwritten each time.
                    // Inside a band the rows sit at 550, 640, 725, 800 and 890 plus lFactor.
                    if (clsDati.Cognome.X == 0)
                    {
                        clsDati.Cognome.X = 180;
                    }
                    if (clsDati.Cognome.Y == 0)
                    {
                        clsDati.Cognome.Y = 550+lFactor;
                    }
                    clsDati.Cognome.FontSize = 11;

                    if (clsDati.Nome.X == 0)
                    {
                        clsDati.Nome.X = 180;
                    }
                    if (clsDati.Nome.Y == 0)
                    {
                        clsDati.Nome.Y = 640 + lFactor;
                    }
                    clsDati.Nome.FontSize = 11;

                    if (clsDati.TipoSocieta.X == 0)
                    {
                        clsDati.TipoSocieta.X = 1790;
                    }
                    if (clsDati.TipoSocieta.Y == 0)
                    {
                        clsDati.TipoSocieta.Y = 550 + lFactor;
                    }
                    clsDati.TipoSocieta.FontSize = 11;

                    if (clsDati.Sesso.X == 0)
                    {
                        clsDati.Sesso.X = 1790;
                    }
                    if (clsDati.Sesso.Y == 0)
                    {
                        clsDati.Sesso.Y = 640 + lFactor;
                    }
                    clsDati.Sesso.FontSize = 11;

                    if (clsDati.CodiceFiscale.X == 0)
                    {
                        clsDati.CodiceFiscale.X = 180;
                    }
                    if (clsDati.CodiceFiscale.Y == 0)
                    {
                        clsDati.CodiceFiscale.Y = 725 + lFactor;
                    }
                    clsDati.CodiceFiscale.FontSize = 11;

                    if (clsDati.DatiNascita.Luogo.X == 0)
                    {
                        clsDati.DatiNascita.Luogo.X = 780;
                    }
                    if (clsDati.DatiNascita.Luogo.Y == 0)
                    {
                        clsDati.DatiNascita.Luogo.Y = 725 + lFactor;
                    }
                    clsDati.DatiNascita.Luogo.FontSize = 11;

                    if (clsDati.DatiNascita.Provincia.X == 0)
                    {
                        clsDati.DatiNascita.Provincia.X = 1660;
                    }
                    if (clsDati.DatiNascita.Provincia.Y == 0)
                    {
                        clsDati.DatiNascita.Provincia.Y = 725 + lFactor;
                    }
                    clsDati.DatiNascita.Provincia.FontSize = 11;

                    if (clsDati.DatiNascita.Provincia.X == 0)
                    {
                        clsDati.DatiNascita.Provincia.X = 1660;
                    }
                    if (clsDati.DatiNascita.Provincia.Y == 0)
                    {
                        clsDati.DatiNascita.Provincia.Y = 725 + lFactor;
                    }
                    clsDati.DatiNascita.Provincia.FontSize = 11;

                    if (clsDati.DatiNascita.DataNascita.X == 0)
                    {
                        clsDati.DatiNascita.DataNascita.X = 1790;
                    }
                    if (clsDati.DatiNascita.DataNascita.Y == 0)
                    {
                        clsDati.DatiNascita.DataNascita.Y = 725 + lFactor;
                    }
                    clsDati.DatiNascita.DataNascita.FontSize = 11;

                    // The three separate birth-date parts get X = -200 regardless of any caller
                    // value, while the full DataNascita is placed at X 1790 on the 725 row.
                    clsDati.DatiNascita.NascitaAA.X = -200;
                    clsDati.DatiNascita.NascitaGG.X = -200;
                    clsDati.DatiNascita.NascitaMM.X = -200;

                    if (clsDati.DatiResidenza.Indirizzo.X == 0)
                    {
                        clsDati.DatiResidenza.Indirizzo.X = 180;
                    }
                    if (clsDati.DatiResidenza.Indirizzo.Y == 0)
                    {
                        clsDati.DatiResidenza.Indirizzo.Y = 800 + lFactor;
                    }
                    clsDati.DatiResidenza.Indirizzo.FontSize = 11;

                    if (clsDati.DatiResidenza.Civico.X == 0)
                    {
                        clsDati.DatiResidenza.Civico.X = 1490;
                    }
                    if (clsDati.DatiResidenza.Civico.Y == 0)
                    {
                        clsDati.DatiResidenza.Civico.Y = 800 + lFactor;
                    }
                    clsDati.DatiResidenza.Civico.FontSize = 11;

                    if (clsDati.DatiResidenza.Cap.X == 0)
                    {
                        clsDati.DatiResidenza.Cap.X = 180;
                    }
                    if (clsDati.DatiResidenza.Cap.Y == 0)
                    {
                        clsDati.DatiResidenza.Cap.Y = 890 + lFactor;
                    }
                    clsDati.DatiResidenza.Cap.FontSize = 11;

                    if (clsDati.DatiResidenza.Comune.X == 0)
                    {
                        clsDati.DatiResidenza.Comune.X = 430;
                    }
                    if (clsDati.DatiResidenza.Comune.Y == 0)
                    {
                        clsDati.DatiResidenza.Comune.Y = 890 + lFactor;
                    }
                    clsDati.DatiResidenza.Comune.FontSize = 11;

                    if (clsDati.DatiResidenza.Frazione.X == 0)
                    {
                        clsDati.DatiResidenza.Frazione.X = 1100;
                    }
                    if (clsDati.DatiResidenza.Frazione.Y == 0)
                    {
                        clsDati.DatiResidenza.Frazione.Y = 890 + lFactor;
                    }
                    clsDati.DatiResidenza.Frazione.FontSize = 11;

                    if (clsDati.DatiResidenza.Provincia.X == 0)
                    {
                        clsDati.DatiResidenza.Provincia.X = 1680;
                    }
                    if (clsDati.DatiResidenza.Provincia.Y == 0)
                    {
                        clsDati.DatiResidenza.Provincia.Y = 890 + lFactor;
                    }
                    clsDati.DatiResidenza.Provincia.FontSize = 11;
                    lFactor += 425;

                    liCounter++;
                    // Both counters restart together, so the band offset matches the slot that
                    // printDocument's inner loop gives the same record on its page.
                    if (liCounter % 5 == 0)
                    {
                        liCounter = 0;
                        lFactor = 0;
                    }
                }

                return m_lstListaAnagrafiche;
            }

            // Replaces the whole list. The new entries get their default positions the next time
            // the getter is read.
            set { m_lstListaAnagrafiche = value; }
        }


        /// <summary>
        /// Returns 0 on success and 1 on any exception, with the message in Errore. The offsets go
        /// to initClass, the page definitions to saveDoc, and the printer name and preview flag to
        /// printDirectly.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
           m_strErrore = "";
            try
            {
                int[] liPages = new int[1];
                liPages[0] = 1;
                int liTota1 = 0;
                m_mainPDFL.initClass(leftOffset, topOffset);

                // The page count is the record count divided by 5, rounded up. Example: 12 records
                // gives 12 % 5 = 2, then (12 - 2) / 5 + 1 = 3 pages; 10 gives 2; 0 gives 0.
                // Reading ListaAnagrafiche here also runs the layout getter, so every record has
                // its positions before it is drawn.
                if(ListaAnagrafiche.Count%5==0)
                {
                    liTota1 = ListaAnagrafiche.Count / 5;
                }
                else
                {
                    liTota1 = (ListaAnagrafiche.Count - (ListaAnagrafiche.Count % 5))/ 5 + 1;
                }

                // The array starts with length 1 and is resized to the page count, then filled
                // with 1..liTota1. With 0 records it becomes empty and no page is drawn.
                Array.Resize(ref liPages, liTota1);
                for (int i = 0; i < liTota1; i++)
                {
                    liPages[i] = i + 1;
                }

                m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.NP4C), liTota1);
                foreach (int liPage in liPages)
                {
                    // The header fields are written again for each page, so UfficioOpertivo and
                    // Targa appear on all pages.
                    m_mainPDFL.setPage(liPage);
                    m_mainPDFL.addText(UfficioOpertivo, false);
                    m_mainPDFL.addText(Targa, false);
                    // These are 1-based record numbers for this page; for example, page 3 covers
                    // records 11 to 15.
                    for (int i = 5 * (liPage - 1) + 1; i <= 5*liPage; i++)
                    {
                        // The last page can be partly filled. With 12 records, page 3 draws only
                        // records 11 and 12.
                        if (i <= m_lstListaAnagrafiche.Count)
                        {
                            clsDatiAnagrafici anagr = m_lstListaAnagrafiche[i - 1];
                            // Any public property whose type name contains "CampoCoordinate" is
                            // drawn, so new properties of that kind on clsDatiAnagrafici print
                            // with no change here. Nested objects need the two loops below. .NET
                            // does not guarantee the order GetProperties returns.
                            PropertyInfo[] myAnagraficaInfo = anagr.GetType().GetProperties();
                            foreach (PropertyInfo anagAttribute in myAnagraficaInfo)
                            {
                                if (anagAttribute.PropertyType.ToString().Contains("CampoCoordinate"))
                                {
                                    m_mainPDFL.addText((CampoCoordinate)anagAttribute.GetValue(anagr, null), false);
                                }
                            }

                            // The nested DatiNascita and DatiResidenza objects are scanned one
                            // level deep in the same way. Coordinates nested any deeper are not
                            // reached.
                            PropertyInfo[] myAnagNascitaProp = anagr.DatiNascita.GetType().GetProperties();
                            foreach (PropertyInfo anagattribute in myAnagNascitaProp)
                            {
                                if (anagattribute.PropertyType.ToString().Contains("CampoCoordinate"))
                                {
                                    m_mainPDFL.addText((CampoCoordinate)anagattribute.GetValue(anagr.DatiNascita, null), false);
                                }
                            }

                            PropertyInfo[] myAnagResidenzaProp = anagr.DatiResidenza.GetType().GetProperties();
                            foreach (PropertyInfo anagattribute in myAnagResidenzaProp)
                            {
                                if (anagattribute.PropertyType.ToString().Contains("CampoCoordinate"))
                                {
                                    m_mainPDFL.addText((CampoCoordinate)anagattribute.GetValue(anagr.DatiResidenza, null), false);
                                }
                            }
                        }
                    }
                }
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp);
                m_mainPDFL.destroyClass();
                return 0;
            }
            catch (Exception e)
            {
                m_strErrore = e.Message;
                return 1;
            }
        }
    }
}
