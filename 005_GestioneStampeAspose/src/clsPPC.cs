/*
 * Fills a one-page PDF with a single person's data (name fields, Sesso, CodiceFiscale, birth and
 * residence details, three phone entries, Targa and DatiDitta) at fixed positions. Each coordinate
 * property getter puts a default X or Y into any coordinate still at 0, forces font size 12 and
 * returns the stored instance, so the values drawn are the ones these getters have filled.
 * printDocument chooses how to create the document from the model flag and the page definitions.
 * It then writes every field on page 1 through the getters, saves to the temp path and passes the
 * file to printDirectly. Callers set the properties, call printDocument, then check its return
 * value and Errore.
 */
using System;
using System.Collections.Generic;
using static GestioneStampeAspose.mainPDFL;
using System.IO;
using System.Windows.Forms;

namespace GestioneStampeAspose
{
    public class clsPPC : intDefMethod
    {
        /// <summary>
        /// Used only in printDocument, and only when no page definitions are passed.
        /// </summary>
        private bool m_blnModello;
        private mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// Built by the constructors. Every printDocument call overwrites this same file.
        /// </summary>
        private string m_strPathTemp = "";
        private string m_strErrore = "";
        /// <summary>
        /// Every field object is created up front, so the getters can read X and Y straight away.
        /// The setters must not receive null, because the getters dereference the stored object.
        /// </summary>
        private CampoCoordinate m_strTarga = new CampoCoordinate();
        private CampoCoordinate m_strCognome = new CampoCoordinate();
        private CampoCoordinate m_strNome = new CampoCoordinate();
        private CampoCoordinate m_strSesso = new CampoCoordinate();
        /// <summary>
        /// Each phone entry carries a Prefisso and a Numero coordinate, each placed by its own
        /// getter.
        /// </summary>
        private clsDatiTelefono m_strTelefono1 = new clsDatiTelefono();
        private clsDatiTelefono m_strTelefono2 = new clsDatiTelefono();
        private clsDatiTelefono m_strTelefono3 = new clsDatiTelefono();
        private CampoCoordinate m_strCodiceFiscale = new CampoCoordinate();
        private clsDatiNascita m_objDatiNascita = new clsDatiNascita();
        private clsDatiResidenza m_objDatiResidenza = new clsDatiResidenza();
        private clsDatiDitta m_objDatiDitta = new clsDatiDitta();
        private clsDatiVeicolo m_objVeicolo = new clsDatiVeicolo();

        /// <summary>
        /// The argument is treated as a folder: "out" becomes "out\temp.pdf".
        /// </summary>
        public clsPPC(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        /// <summary>
        /// v_flagModello decides whether docTemplate.PPC is used when printDocument gets no page
        /// definitions.
        /// </summary>
        public clsPPC(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }


        /// <summary>
        /// The caller may also write this. printDocument sets it to "" at the start, then fills it
        /// only on failure.
        /// </summary>
        public string Errore
        {
            get { return m_strErrore; }
            set { m_strErrore = value; }
        }

        public CampoCoordinate Cognome
        {
            // Cognome and Nome share row Y 820, at X 250 and 1090. Only zero coordinates take
            // defaults; FontSize is reset to 12 on each read.
            get 
            {
                if(m_strCognome.X==0)
                {
                    m_strCognome.X = 250;
                }
                if(m_strCognome.Y==0)
                {
                    m_strCognome.Y = 820;
                }
                m_strCognome.FontSize = 12;
                return m_strCognome; 
            }
            set { m_strCognome = value; }
        }

        public CampoCoordinate Nome
        {
            get 
            { 
                if(m_strNome.X==0)
                {
                    m_strNome.X = 1090;
                }
                if(m_strNome.Y==0)
                {
                    m_strNome.Y = 820;
                }
                m_strNome.FontSize = 12;
                return m_strNome; 
            }
            set { m_strNome = value; }
        }

        public CampoCoordinate Sesso
        {
            // Because the value is rewritten in place, a caller that reads Valore back after
            // printing sees the mapped value, not the original. The default position 280/950
            // shares its row with the birth place.
            get 
            { 
                // The stored value is rewritten: "M" becomes "o" and anything else becomes "a". An
                // already rewritten "o" stays "o", so repeated reads give the same result.
                if (m_strSesso.Valore.Equals("M") || m_strSesso.Valore.Equals("o"))
                {
                    m_strSesso.Valore = "o";
                }
                else
                {
                    m_strSesso.Valore = "a";
                }
                if(m_strSesso.X==0)
                {
                    m_strSesso.X = 280;
                }
                if(m_strSesso.Y==0)
                {
                    m_strSesso.Y = 950;
                }
                m_strSesso.FontSize = 12;
                return m_strSesso; 
            }
            set { m_strSesso = value; }
        }

        public CampoCoordinate CodiceFiscale
        {
            // Shares row 1080 with DatiNascita.Stato.
            get 
            { 
                if(m_strCodiceFiscale.X==0)
                {
                    m_strCodiceFiscale.X = 1310;
                }
                if(m_strCodiceFiscale.Y==0)
                {
                    m_strCodiceFiscale.Y = 1080;
                }
                m_strCodiceFiscale.FontSize = 12;
                return m_strCodiceFiscale; 
            }
            set { m_strCodiceFiscale = value; }
        }

        public clsDatiTelefono Telefono1
        {
            // All three phone entries share row 1440, each prefix set to the left of its number:
            // 310/500, 890/1060 and 1450/1630. The getter returns the nested object itself, so
            // changes made through it persist.
            get 
            { 
                if(m_strTelefono1.Numero.X==0)
                {
                    m_strTelefono1.Numero.X = 500;
                }
                if(m_strTelefono1.Numero.Y==0)
                {
                    m_strTelefono1.Numero.Y = 1440;
                }
                m_strTelefono1.Numero.FontSize = 12;
                if(m_strTelefono1.Prefisso.X==0)
                {
                    m_strTelefono1.Prefisso.X = 310;
                }
                if(m_strTelefono1.Prefisso.Y==0)
                {
                    m_strTelefono1.Prefisso.Y = 1440;
                }
                m_strTelefono1.Prefisso.FontSize = 12;
                return m_strTelefono1; 
            }
            set { m_strTelefono1 = value; }
        }

        public clsDatiTelefono Telefono2
        {
            get 
            { 
                if(m_strTelefono2.Numero.X==0)
                {
                    m_strTelefono2.Numero.X = 1060;
                }
                if(m_strTelefono2.Numero.Y==0)
                {
                    m_strTelefono2.Numero.Y = 1440;
                }
                m_strTelefono2.Numero.FontSize = 12;
                if (m_strTelefono2.Prefisso.X == 0)
                {
                    m_strTelefono2.Prefisso.X = 890;
                }
                if(m_strTelefono2.Prefisso.Y==0)
                {
                    m_strTelefono2.Prefisso.Y = 1440;
                }
                m_strTelefono2.Prefisso.FontSize = 12;
                return m_strTelefono2; 
            }
            set { m_strTelefono2 = value; }
        }

        public clsDatiTelefono Telefono3
        {
            get
            {
                if (m_strTelefono3.Numero.X == 0)
                {
                    m_strTelefono3.Numero.X = 1630;
                }
                if (m_strTelefono3.Numero.Y == 0)
                {
                    m_strTelefono3.Numero.Y = 1440;
                }
                m_strTelefono3.Numero.FontSize = 12;
                if (m_strTelefono3.Prefisso.X == 0)
                {
                    m_strTelefono3.Prefisso.X = 1450;
                }
                if (m_strTelefono3.Prefisso.Y == 0)
                {
                    m_strTelefono3.Prefisso.Y = 1440;
                }
                m_strTelefono3.Prefisso.FontSize = 12;
                return m_strTelefono3;
            }
            set { m_strTelefono3 = value; }
        }

        public clsDatiNascita DatiNascita
        {
            // The birth row at Y 950 holds Luogo (420), Provincia (1290) and then day, month and
            // year at 1570, 1700 and 1810. Stato is alone on row 1080, to the left of
            // CodiceFiscale.
            get 
            { 
                if(m_objDatiNascita.Luogo.X==0)
                {
                    m_objDatiNascita.Luogo.X = 420;
                }
                if(m_objDatiNascita.Luogo.Y==0)
                {
                    m_objDatiNascita.Luogo.Y = 950;
                }
                m_objDatiNascita.Luogo.FontSize = 12;
                if(m_objDatiNascita.Provincia.X==0)
                {
                    m_objDatiNascita.Provincia.X = 1290;
                }
                if(m_objDatiNascita.Provincia.Y==0)
                {
                    m_objDatiNascita.Provincia.Y = 950;
                }
                m_objDatiNascita.Provincia.FontSize = 12;
                if(m_objDatiNascita.Stato.X==0)
                {
                    m_objDatiNascita.Stato.X = 490;
                }
                if(m_objDatiNascita.Stato.Y==0)
                {
                    m_objDatiNascita.Stato.Y = 1080;
                }
                m_objDatiNascita.Stato.FontSize = 12;
                if(m_objDatiNascita.NascitaGG.X==0)
                {
                    m_objDatiNascita.NascitaGG.X = 1570;
                }
                if(m_objDatiNascita.NascitaGG.Y==0)
                {
                    m_objDatiNascita.NascitaGG.Y = 950;
                }
                m_objDatiNascita.NascitaGG.FontSize = 12;
                if(m_objDatiNascita.NascitaMM.X==0)
                {
                    m_objDatiNascita.NascitaMM.X = 1700;
                }
                if(m_objDatiNascita.NascitaMM.Y==0)
                {
                    m_objDatiNascita.NascitaMM.Y = 950;
                }
                m_objDatiNascita.NascitaMM.FontSize = 12;
                if (m_objDatiNascita.NascitaAA.X == 0)
                {
                    m_objDatiNascita.NascitaAA.X = 1810;
                }
                if(m_objDatiNascita.NascitaAA.Y==0)
                {
                    m_objDatiNascita.NascitaAA.Y = 950;
                }
                m_objDatiNascita.NascitaAA.FontSize = 12;
                return m_objDatiNascita; 
            }
            set { m_objDatiNascita = value; }
        }

        public clsDatiResidenza DatiResidenza
        {
            // Residence uses two rows: 1210 for Comune and Provincia, and 1340 for Indirizzo,
            // Civico and Cap. Provincia and Cap share X 1710, so they line up.
            get 
            { 
                if(m_objDatiResidenza.Comune.X==0)
                {
                    m_objDatiResidenza.Comune.X = 440;
                }
                if(m_objDatiResidenza.Comune.Y==0)
                {
                    m_objDatiResidenza.Comune.Y = 1210;
                }
                m_objDatiResidenza.Comune.FontSize = 12;
                if(m_objDatiResidenza.Provincia.X==0)
                {
                    m_objDatiResidenza.Provincia.X = 1710;
                }
                if(m_objDatiResidenza.Provincia.Y==0)
                {
                    m_objDatiResidenza.Provincia.Y = 1210;
                }
                m_objDatiResidenza.Provincia.FontSize = 12;
                if(m_objDatiResidenza.Indirizzo.X==0)
                {
                    m_objDatiResidenza.Indirizzo.X = 320;
                }
                if(m_objDatiResidenza.Indirizzo.Y==0)
                {
                    m_objDatiResidenza.Indirizzo.Y = 1340;
                }
                m_objDatiResidenza.Indirizzo.FontSize = 12;
                if(m_objDatiResidenza.Civico.X==0)
                {
                    m_objDatiResidenza.Civico.X = 1460;
                }
                if(m_objDatiResidenza.Civico.Y==0)
                {
                    m_objDatiResidenza.Civico.Y = 1340;
                }
                m_objDatiResidenza.Civico.FontSize = 12;
                if(m_objDatiResidenza.Cap.X==0)
                {
                    m_objDatiResidenza.Cap.X = 1710;
                }
                if(m_objDatiResidenza.Cap.Y==0)
                {
                    m_objDatiResidenza.Cap.Y = 1340;
                }
                m_objDatiResidenza.Cap.FontSize = 12;
                return m_objDatiResidenza;
            }
            set { m_objDatiResidenza = value; }
        }

        public clsDatiDitta DatiDitta
        {
            // The DatiDitta block uses three rows: 1730 for Denominazione, 1820 for Comune and
            // Provincia, and 1950 for Indirizzo, Civico and Cap.
            get 
            { 
                if(m_objDatiDitta.Denominazione.X==0)
                {
                    m_objDatiDitta.Denominazione.X = 900;
                }
                if(m_objDatiDitta.Denominazione.Y==0)
                {
                    m_objDatiDitta.Denominazione.Y = 1730;
                }
                m_objDatiDitta.Denominazione.FontSize = 12;
                if(m_objDatiDitta.Comune.X==0)
                {
                    m_objDatiDitta.Comune.X = 450;
                }
                if(m_objDatiDitta.Comune.Y==0)
                {
                    m_objDatiDitta.Comune.Y = 1820;
                }
                m_objDatiDitta.Comune.FontSize = 12;
                if(m_objDatiDitta.Provincia.X==0)
                {
                    m_objDatiDitta.Provincia.X = 1720;
                }
                if(m_objDatiDitta.Provincia.Y==0)
                {
                    m_objDatiDitta.Provincia.Y = 1820;
                }
                m_objDatiDitta.Provincia.FontSize = 12;
                if(m_objDatiDitta.Indirizzo.X==0)
                {
                    m_objDatiDitta.Indirizzo.X = 320;
                }
                if(m_objDatiDitta.Indirizzo.Y==0)
                {
                    m_objDatiDitta.Indirizzo.Y = 1950;
                }
                m_objDatiDitta.Indirizzo.FontSize = 12;
                if(m_objDatiDitta.Civico.X==0)
                {
                    m_objDatiDitta.Civico.X = 1460;
                }
                if(m_objDatiDitta.Civico.Y==0)
                {
                    m_objDatiDitta.Civico.Y = 1950;
                }
                m_objDatiDitta.Civico.FontSize = 12;
                if(m_objDatiDitta.Cap.X==0)
                {
                    m_objDatiDitta.Cap.X = 1730;
                }
                if(m_objDatiDitta.Cap.Y==0)
                {
                    m_objDatiDitta.Cap.Y = 1950;
                }
                m_objDatiDitta.Cap.FontSize = 12;
                return m_objDatiDitta;
            }
            set { m_objDatiDitta = value; }
        }

        public CampoCoordinate Targa
        {
            // Defaults to 1100/1630, between the phone row (1440) and the first DatiDitta row
            // (1730).
            get 
            { 
                if(m_strTarga.X==0)
                {
                    m_strTarga.X = 1100;
                }
                if(m_strTarga.Y==0)
                {
                    m_strTarga.Y = 1630;
                }
                m_strTarga.FontSize = 12;
                return m_strTarga; 
            }
            set { m_strTarga = value; }
        }

        /// <summary>
        /// Returns 0 on success and 1 on any exception, with the message in Errore. The offsets go
        /// to initClass, the page definitions to saveDoc, and the printer name and preview flag to
        /// printDirectly.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true,List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null,long leftOffset=0,long topOffset=0)
        {
            m_strErrore = "";
            try
            {
                m_mainPDFL.initClass(leftOffset,topOffset );
                // There are three cases. If the flag is set and there are no page definitions, the
                // document is built on the PPC template with 1 page. If the flag is off and there
                // are none, it is built with no template and 1 page. If page definitions are
                // passed, the flag is ignored: the document is created without a template, then
                // createDocument2WithModel gets the template, and createDocument runs again sized
                // by NumeroPagineModello.
                if (m_blnModello && v_lstPageDefinition == null)
                {
                    m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.PPC), 1);
                }
                else
                {
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    if (v_lstPageDefinition != null)
                    {
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.PPC), 1);
                        // NumeroPagineModello is read only after createDocument2WithModel has run,
                        // so this second createDocument is sized from that call's state.
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());
                    }
                }

              
                // Every field is written on page 1, even when the document was created with more
                // pages from NumeroPagineModello.
                m_mainPDFL.setPage(1);
                // Each value is read through its property, so the defaults and font sizes are
                // applied just before drawing; changing the getters moves the printed text.
                m_mainPDFL.addText(Cognome, false);
                m_mainPDFL.addText(Nome, false);
                // All fields are read through their properties, so the "M" mapping and the
                // default positions apply at this point.
                m_mainPDFL.addText(Sesso, false);
                m_mainPDFL.addText(CodiceFiscale, false);
                m_mainPDFL.addText(DatiNascita.Luogo, false);
                m_mainPDFL.addText(DatiNascita.Provincia, false);
                m_mainPDFL.addText(DatiNascita.Stato, false);
                m_mainPDFL.addText(DatiNascita.NascitaGG, false);
                m_mainPDFL.addText(DatiNascita.NascitaMM, false);
                m_mainPDFL.addText(DatiNascita.NascitaAA, false);
                m_mainPDFL.addText(DatiResidenza.Comune, false);
                m_mainPDFL.addText(DatiResidenza.Provincia, false);
                m_mainPDFL.addText(DatiResidenza.Indirizzo, false);
                m_mainPDFL.addText(DatiResidenza.Civico, false);
                m_mainPDFL.addText(DatiResidenza.Cap, false);
                m_mainPDFL.addText(Telefono1.Prefisso, false);
                m_mainPDFL.addText(Telefono1.Numero, false);
                m_mainPDFL.addText(Telefono2.Prefisso, false);
                m_mainPDFL.addText(Telefono2.Numero, false);
                m_mainPDFL.addText(Telefono3.Prefisso, false);
                m_mainPDFL.addText(Telefono3.Numero, false);
                m_mainPDFL.addText(Targa, false);
                // The DatiDitta fields are drawn last, after Targa, each one through the DatiDitta
                // getter.
                m_mainPDFL.addText(DatiDitta.Denominazione, false);
                m_mainPDFL.addText(DatiDitta.Comune, false);
                m_mainPDFL.addText(DatiDitta.Provincia, false);
                m_mainPDFL.addText(DatiDitta.Indirizzo, false);
                m_mainPDFL.addText(DatiDitta.Civico, false);
                m_mainPDFL.addText(DatiDitta.Cap, false);

                // The page definitions passed in reach saveDoc in every case, including the case
                // where they were null.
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
