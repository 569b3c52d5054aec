/*
 * Fills in one fixed-layout PDF form and prints it. The form covers identity, birth, residence, a
 * medical body and licence data. Each field is a mainPDFL.CampoCoordinate holding a value and page
 * coordinates. The property getters fill in default coordinates for any axis still at zero and
 * force font size 12. printDocument then builds a document, either on the embedded DTT953I
 * template or as a blank one. It places every field's text on page 1, saves the result to the temp
 * file, prints it, and reports success or failure through its return code and Errore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GestioneStampeAspose
{
	/// <summary>
	/// Holds one set of field values between the property setters and a single printDocument call.
	/// The same instance and its mainPDFL can be reused for later calls.
	/// </summary>
	public class clsTT953I : intDefMethod
	{
		/// <summary>
		/// Indica se la stampa deve essere effettuata su moduli continui
		/// o su modelli post-definiti
		/// </summary>
		private bool m_blnModello;

		//definizione della classe di stampa
		private mainPDFL m_mainPDFL = new mainPDFL();

		/// <summary>
		/// Set by both constructors to the given folder plus "\\temp.pdf", so every printDocument
		/// call on this instance saves to and prints from this one file.
		/// </summary>
		private string m_strPathTemp = "";
		/// <summary>
		/// Emptied at the start of each printDocument call and set to the exception message when
		/// that call returns 1.
		/// </summary>
		private string m_strErrore = "";

		//campi modulo patente di guida
		//campi identificativi
		private mainPDFL.CampoCoordinate m_strAppellativo = new mainPDFL.CampoCoordinate();
		/// <summary>
		/// Getters treat a coordinate of 0 as unset, so a field left at its default X or Y lands at
		/// the getter's built-in position.
		/// </summary>
		private mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strSesso = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strCodiceFiscale = new mainPDFL.CampoCoordinate();
        private mainPDFL.CampoCoordinate m_strTelefono = new mainPDFL.CampoCoordinate();

		//nascita
		private mainPDFL.clsDatiNascita m_objDatiNascita = new mainPDFL.clsDatiNascita();

        //residenza
		private mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();

		//Oggetto medico
		private mainPDFL.clsEnteMedico m_objDatiMedico = new mainPDFL.clsEnteMedico();

		/// <summary>
		/// These fields belong to the first section of the form, laid out on rows Y 1680 and 1760
		/// by their getters.
		/// </summary>
		private mainPDFL.CampoCoordinate m_strCategoriaPatentePosseduta = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strNumeroPatente = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strEnteRilascio = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strComuneRilascio = new mainPDFL.CampoCoordinate();
		/// <summary>
		/// Holds the full release date as text. It is never printed itself; the RilascioGG,
		/// RilascioMM and RilascioAA getters split it into parts.
		/// </summary>
		private mainPDFL.CampoCoordinate m_strDataRilascio = new mainPDFL.CampoCoordinate();
		/// <summary>
		/// Its Valore is overwritten from DataRilascio whenever RilascioGG is read and DataRilascio
		/// is not empty.
		/// </summary>
		private mainPDFL.CampoCoordinate m_strRilascioGG = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strRilascioMM = new mainPDFL.CampoCoordinate();
		private mainPDFL.CampoCoordinate m_strRilascioAA = new mainPDFL.CampoCoordinate();

		/// <summary>
		/// With no flag, the form is printed without the embedded template as base. For example,
		/// passing "out" gives a temp path of "out\\temp.pdf".
		/// </summary>
		public clsTT953I(string v_strPathTemp)
		{
			m_blnModello = false;
			m_strPathTemp = v_strPathTemp + "\\temp.pdf";
		}
		
		/// <summary>
		/// v_flagModello = true makes printDocument start from the embedded DTT953I template, but
		/// only when no page definition list is passed.
		/// </summary>
		public clsTT953I(string v_strPathTemp, bool v_flagModello)
		{
			m_blnModello = v_flagModello;
			m_strPathTemp = v_strPathTemp + "\\temp.pdf";
		}


		/// <summary>
		/// Read after printDocument returns 1 to get the failure message.
		/// </summary>
		public string Errore	
		{
			get	{return	m_strErrore;}
		}

		public mainPDFL.CampoCoordinate Appellativo	
		{
			// Mutates the stored field on every read. For example, a field set with X = 0 and Y =
			// 300 comes back with X = 410 and Y = 300, since only the zero axis is replaced.
			get	
			{
				if (m_strAppellativo.X == 0)
					m_strAppellativo.X = 410;
				if (m_strAppellativo.Y == 0)
					m_strAppellativo.Y = 465;
				// Font size is forced to 12 on every read, so any other size set by the caller is
				// lost once the getter runs.
				m_strAppellativo.FontSize = 12;
				return m_strAppellativo;
			}
			set {m_strAppellativo = value;}
		}

        /// <summary>
        /// Same pattern as Appellativo: the zero axes get defaults and the font is forced to 12.
        /// Cognome shares row Y 465 with Appellativo and Nome.
        /// </summary>
        public mainPDFL.CampoCoordinate Cognome	
		{
			get	
			{
				if (m_strCognome.X == 0)
					m_strCognome.X = 540;
				if (m_strCognome.Y == 0)
					m_strCognome.Y = 465;
                m_strCognome.FontSize = 12;
				return m_strCognome;
			}
			set {m_strCognome = value;}
		}

		public mainPDFL.CampoCoordinate Nome	
		{
			get	
			{
				if (m_strNome.X == 0)
					m_strNome.X = 1250;
				if (m_strNome.Y == 0)
					m_strNome.Y = 465;
                m_strNome.FontSize = 12;
				return m_strNome;
			}
			set {m_strNome = value;}
		}

		public mainPDFL.CampoCoordinate CodiceFiscale	
		{
			get	
			{
				if (m_strCodiceFiscale.X == 0)
					m_strCodiceFiscale.X = 1180; 
				if (m_strCodiceFiscale.Y == 0)
					m_strCodiceFiscale.Y = 670;
                m_strCodiceFiscale.FontSize = 12;
                return m_strCodiceFiscale;
			}
			set {m_strCodiceFiscale = value;}
		}

		public mainPDFL.CampoCoordinate Telefono	
		{
			get	
			{
				if (m_strTelefono.X == 0)
					m_strTelefono.X = 1330;
				if (m_strTelefono.Y == 0)
					m_strTelefono.Y = 860;
                m_strTelefono.FontSize = 12;
				return m_strTelefono;
			}
			set {m_strTelefono = value;}
		}

		/// <summary>
		/// Applies the zero-means-unset defaults to six sub-fields. It dereferences each one, so a
		/// DatiNascita assigned with a null sub-field throws NullReferenceException here. Birth
		/// data uses row Y 560, and Cittadinanza uses row 670.
		/// </summary>
		public mainPDFL.clsDatiNascita DatiNascita
		{

			get	
			{
                //Luogo
                if (m_objDatiNascita.Luogo.X == 0)
                    m_objDatiNascita.Luogo.X = 410;
                if (m_objDatiNascita.Luogo.Y == 0)
                    m_objDatiNascita.Luogo.Y = 560;
                m_objDatiNascita.Luogo.FontSize = 12;

                //Provincia
                if (m_objDatiNascita.Provincia.X == 0)
                    m_objDatiNascita.Provincia.X = 1280;
                if (m_objDatiNascita.Provincia.Y == 0)
                    m_objDatiNascita.Provincia.Y = 560;
                m_objDatiNascita.Provincia.FontSize = 12;

                //NascitaGG
                if (m_objDatiNascita.NascitaGG.X == 0)
                    m_objDatiNascita.NascitaGG.X = 1520;
                if (m_objDatiNascita.NascitaGG.Y == 0)
                    m_objDatiNascita.NascitaGG.Y = 560;
                m_objDatiNascita.NascitaGG.FontSize = 12;

                //NascitaMM
                if (m_objDatiNascita.NascitaMM.X == 0)
                    m_objDatiNascita.NascitaMM.X = 1670;
                if (m_objDatiNascita.NascitaMM.Y == 0)
                    m_objDatiNascita.NascitaMM.Y = 560;
                m_objDatiNascita.NascitaMM.FontSize = 12;

                //NascitaAA
                if (m_objDatiNascita.NascitaAA.X == 0)
                    m_objDatiNascita.NascitaAA.X = 1790;
                if (m_objDatiNascita.NascitaAA.Y == 0)
                    m_objDatiNascita.NascitaAA.Y = 560;
                m_objDatiNascita.NascitaAA.FontSize = 12;

                //Cittadinanza
                if (m_objDatiNascita.Cittadinanza.X == 0)
                    m_objDatiNascita.Cittadinanza.X = 440;
                if (m_objDatiNascita.Cittadinanza.Y == 0)
                    m_objDatiNascita.Cittadinanza.Y = 670;
                m_objDatiNascita.Cittadinanza.FontSize = 12;

				return m_objDatiNascita;
			}
			set {m_objDatiNascita = value;}
		}

		/// <summary>
		/// Same defaulting as DatiNascita for five residence sub-fields. Comune and Provincia sit
		/// on row Y 770; Indirizzo, Civico and Cap sit on row 860.
		/// </summary>
		public mainPDFL.clsDatiResidenza DatiResidenza	
		{
            
            get	
			{
                //Comune
                if (m_objDatiResidenza.Comune.X == 0)
                    m_objDatiResidenza.Comune.X = 440;
                if (m_objDatiResidenza.Comune.Y == 0)
                    m_objDatiResidenza.Comune.Y = 770;
                m_objDatiResidenza.Comune.FontSize = 12;

                //Provincia
                if (m_objDatiResidenza.Provincia.X == 0)
                    m_objDatiResidenza.Provincia.X = 1690;
                if (m_objDatiResidenza.Provincia.Y == 0)
                    m_objDatiResidenza.Provincia.Y = 770;
                m_objDatiResidenza.Provincia.FontSize = 12;

                //Indirizzo
                if (m_objDatiResidenza.Indirizzo.X == 0)
                    m_objDatiResidenza.Indirizzo.X = 300;
                if (m_objDatiResidenza.Indirizzo.Y == 0)
                    m_objDatiResidenza.Indirizzo.Y = 860;
                m_objDatiResidenza.Indirizzo.FontSize = 12;

                //Civico
                if (m_objDatiResidenza.Civico.X == 0)
                    m_objDatiResidenza.Civico.X = 1100;
                if (m_objDatiResidenza.Civico.Y == 0)
                    m_objDatiResidenza.Civico.Y = 860;
                m_objDatiResidenza.Civico.FontSize = 12;

                //Cap
                if (m_objDatiResidenza.Cap.X == 0)
                    m_objDatiResidenza.Cap.X = 1730;
                if (m_objDatiResidenza.Cap.Y == 0)
                    m_objDatiResidenza.Cap.Y = 860;
                m_objDatiResidenza.Cap.FontSize = 12;

                return m_objDatiResidenza;
			}
			set	{m_objDatiResidenza	= value;}
		}

		/// <summary>
		/// Defaults for the medical body's six sub-fields, placed on rows Y 2340, 2410 and 2480,
		/// far below the personal data rows.
		/// </summary>
		public mainPDFL.clsEnteMedico DatiMedico	
		{
			get	
			{
                //Denominazione
                if (m_objDatiMedico.Denominazione.X == 0)
                    m_objDatiMedico.Denominazione.X = 460;
                if (m_objDatiMedico.Denominazione.Y == 0)
                    m_objDatiMedico.Denominazione.Y = 2340;
                m_objDatiMedico.Denominazione.FontSize = 12;

                //Indirizzo
                if (m_objDatiMedico.Indirizzo.X == 0)
                    m_objDatiMedico.Indirizzo.X = 290;
                if (m_objDatiMedico.Indirizzo.Y == 0)
                    m_objDatiMedico.Indirizzo.Y = 2410;
                m_objDatiMedico.Indirizzo.FontSize = 12;

                //Telefono
                if (m_objDatiMedico.Telefono.X == 0)
                    m_objDatiMedico.Telefono.X = 1540;
                if (m_objDatiMedico.Telefono.Y == 0)
                    m_objDatiMedico.Telefono.Y = 2410;
                m_objDatiMedico.Telefono.FontSize = 12;

                //Comune
                if (m_objDatiMedico.Comune.X == 0)
                    m_objDatiMedico.Comune.X = 230;
                if (m_objDatiMedico.Comune.Y == 0)
                    m_objDatiMedico.Comune.Y = 2480;
                m_objDatiMedico.Comune.FontSize = 12;

                //Provincia
                if (m_objDatiMedico.Provincia.X == 0)
                    m_objDatiMedico.Provincia.X = 1410;
                if (m_objDatiMedico.Provincia.Y == 0)
                    m_objDatiMedico.Provincia.Y = 2480;
                m_objDatiMedico.Provincia.FontSize = 12;

                //Cap
                if (m_objDatiMedico.Cap.X == 0)
                    m_objDatiMedico.Cap.X = 1680;
                if (m_objDatiMedico.Cap.Y == 0)
                    m_objDatiMedico.Cap.Y = 2480;
                m_objDatiMedico.Cap.FontSize = 12;

                return m_objDatiMedico;
			}
			set {m_objDatiMedico = value;}
		}

		//QUADRO 1
		public mainPDFL.CampoCoordinate CategoriaPatentePosseduta	
		{
			get	
			{
				if (m_strCategoriaPatentePosseduta.X == 0)
					m_strCategoriaPatentePosseduta.X = 860;
				if (m_strCategoriaPatentePosseduta.Y == 0)
					m_strCategoriaPatentePosseduta.Y = 1680;
                m_strCategoriaPatentePosseduta.FontSize = 12;
				return m_strCategoriaPatentePosseduta;
			}
			set {m_strCategoriaPatentePosseduta = value;}
		}
		
		/// <summary>
		/// No defaults and no font forcing. The text must be parseable by DateTime.Parse under the
		/// current culture, otherwise reading the Rilascio parts throws.
		/// </summary>
		public mainPDFL.CampoCoordinate DataRilascio
		{
			get {return	m_strDataRilascio;}
			set	{m_strDataRilascio = value;}
		}

		public mainPDFL.CampoCoordinate NumeroPatente
		{
			get	
			{
				if (m_strNumeroPatente.X == 0)
					m_strNumeroPatente.X = 1210;
				if (m_strNumeroPatente.Y == 0)
					m_strNumeroPatente.Y = 1680;
                m_strNumeroPatente.FontSize = 12;
				return m_strNumeroPatente;
			}
			set {m_strNumeroPatente = value;}
		}

		/// <summary>
		/// Unlike its neighbours, the getter adds no default coordinates or font size, so the field
		/// prints wherever the caller placed it.
		/// </summary>
		public mainPDFL.CampoCoordinate EnteRilascio
		{
			get	{return	m_strEnteRilascio;}
			set	{m_strEnteRilascio = value;}
		}
		
		public mainPDFL.CampoCoordinate ComuneRilascio
		{
			get	
			{
				if (m_strComuneRilascio.X == 0)
					m_strComuneRilascio.X = 860;
				if (m_strComuneRilascio.Y == 0)
					m_strComuneRilascio.Y = 1760;
                m_strComuneRilascio.FontSize = 12;
				return m_strComuneRilascio;
			}
			set {m_strComuneRilascio = value;}
		}
		
		/// <summary>
		/// Derives its own value each time it is read, so a Valore set directly on this field is
		/// replaced whenever DataRilascio is not empty.
		/// </summary>
		public mainPDFL.CampoCoordinate RilascioGG
		{
			get	
			{
				// An empty DataRilascio skips parsing and keeps whatever Valore this field already
				// has.
				if (m_strDataRilascio.Valore.Length > 0)
				{
					// DateTime.Parse follows the current culture. Under an Italian culture,
					// "05/03/2010" is read as 5 March, giving day 5.
					DateTime dtDATARILASCIO = DateTime.Parse(m_strDataRilascio.Valore);
					// Not zero-padded: day 5 becomes "5", not "05".
					m_strRilascioGG.Valore = dtDATARILASCIO.Day.ToString();
				}
				if (m_strRilascioGG.X == 0)
					m_strRilascioGG.X = 1530;
				if (m_strRilascioGG.Y == 0)
					m_strRilascioGG.Y = 1760;
                m_strRilascioGG.FontSize = 12;
				return m_strRilascioGG;
			}
			set {m_strRilascioGG = value;}
		}

		public mainPDFL.CampoCoordinate RilascioMM
		{
			get	
			{
				if (m_strDataRilascio.Valore.Length > 0)
				{
					// Same parse as RilascioGG; the month of "05/03/2010" under an Italian culture
					// is 3, printed as "3".
					DateTime dtDATARILASCIO = DateTime.Parse(m_strDataRilascio.Valore);
					m_strRilascioMM.Valore = dtDATARILASCIO.Month.ToString();
				}
				if (m_strRilascioMM.X == 0)
					m_strRilascioMM.X = 1680;
				if (m_strRilascioMM.Y == 0)
					m_strRilascioMM.Y = 1760;
                m_strRilascioMM.FontSize = 12;
				return m_strRilascioMM;
			}
			set {m_strRilascioMM = value;}
		}

		public mainPDFL.CampoCoordinate RilascioAA
		{
			get	
			{
				if (m_strDataRilascio.Valore.Length > 0)
				{
					DateTime dtDATARILASCIO = DateTime.Parse(m_strDataRilascio.Valore);
					// The year of "05/03/2010" becomes "2010".
					m_strRilascioAA.Valore = dtDATARILASCIO.Year.ToString();
				}
				if (m_strRilascioAA.X == 0)
					m_strRilascioAA.X = 1790;
				if (m_strRilascioAA.Y == 0)
					m_strRilascioAA.Y = 1760;
                m_strRilascioAA.FontSize = 12;
				return m_strRilascioAA;
			}
			set {m_strRilascioAA = value;}
		}

        /// <summary>
        /// Reads most fields directly rather than through their properties. Default coordinates and
        /// font size 12 therefore apply only if the caller read each property beforehand.
        /// RilascioAA, RilascioGG and RilascioMM are read through their getters, which derive their
        /// values from DataRilascio here. Returns 0 on success and 1 on any exception.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0L, long topOffset = 0L)
		{
			// Cleared first so a previous failure's message does not outlive a successful call.
			m_strErrore = "";
			// Everything, including the date parsing in the Rilascio getters and the save and
			// print steps, runs inside the try. Any failure therefore becomes return code 1 rather
			// than an exception.
			try
			{
                //settaggio del left e top offset delle coordinate per l'accollo
                m_mainPDFL.initClass(leftOffset, topOffset);

				//se la stampa è richiesta su modelli pre-stampati non è
				//necessario creare alcuna struttura
				if (m_blnModello && v_lstPageDefinition == null)
				{
					//creazione del documento PDF
					m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.DTT953I), 1);
				}
				else
				{
					//creazione del documento PDF
					m_mainPDFL.createDocument("CourierNew", null, 1);
				    
                    //Se v_lstPageDefinition != null significa che si sta stampando un documento su modulo post-definito
                    //quindi dopo aver creato il documento dinamico lo accodiamo alla lista dei moduli pre-stampati, in modo tale
                    //da avere tutti i documenti disponibili per la POST !!!
                    if (v_lstPageDefinition != null)
                    {
                        // Takes this branch when a page definition list is given, even if the
                        // instance was built with the template flag set.
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.DTT953I), 1);
                        // The page count for this second createDocument call comes from
                        // NumeroPagineModello, read after the template has been loaded by the
                        // previous call.
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());
                    }
                }


				//setting della pagina
                m_mainPDFL.setPage(1);

                //Appellativo
                m_mainPDFL.addText(m_strAppellativo, false);

                //Cognome
                m_mainPDFL.addText(m_strCognome, false);

                //Nome
                m_mainPDFL.addText(m_strNome, false);

                //Codice Fiscale
                m_mainPDFL.addText(m_strCodiceFiscale, false);

                //Telefono
                m_mainPDFL.addText(m_strTelefono, false);

                //Categoria Patente Posseduta
                m_mainPDFL.addText(m_strCategoriaPatentePosseduta, false);

                //Numero Patente
                m_mainPDFL.addText(m_strNumeroPatente, false);

                //EnteRilascio
                m_mainPDFL.addText(m_strEnteRilascio, false);

                //ComuneRilascio
                m_mainPDFL.addText(m_strComuneRilascio, false);

                //RilascioAA
                m_mainPDFL.addText(RilascioAA, false);

                //RilascioGG
                m_mainPDFL.addText(RilascioGG, false);

                //RilascioMM
                m_mainPDFL.addText(RilascioMM, false);

                //Cittadinanza
                m_mainPDFL.addText(m_objDatiNascita.Cittadinanza, false);

                //Luogo
                m_mainPDFL.addText(m_objDatiNascita.Luogo, false);

                //Provincia
                m_mainPDFL.addText(m_objDatiNascita.Provincia, false);

                //NascitaAA
                m_mainPDFL.addText(m_objDatiNascita.NascitaAA, false);

                //NascitaGG
                m_mainPDFL.addText(m_objDatiNascita.NascitaGG, false);

                //NascitaMM
                m_mainPDFL.addText(m_objDatiNascita.NascitaMM, false);

                //Comune
                m_mainPDFL.addText(m_objDatiResidenza.Comune, false);

                //Provincia
                m_mainPDFL.addText(m_objDatiResidenza.Provincia, false);

                //Indirizzo
                m_mainPDFL.addText(m_objDatiResidenza.Indirizzo, false);
                
                //Civico
                m_mainPDFL.addText(m_objDatiResidenza.Civico, false);

                //Cap
                m_mainPDFL.addText(m_objDatiResidenza.Cap, false);

                //Denominazione
                m_mainPDFL.addText(m_objDatiMedico.Denominazione, false);

                //Indirizzo
                m_mainPDFL.addText(m_objDatiMedico.Indirizzo, false);

                //Telefono
                m_mainPDFL.addText(m_objDatiMedico.Telefono, false);

                //Cap
                m_mainPDFL.addText(m_objDatiMedico.Cap, false);

                //Comune
                m_mainPDFL.addText(m_objDatiMedico.Comune, false);

                //Provincia
                m_mainPDFL.addText(m_objDatiMedico.Provincia, false);


                //salvataggio del documento dinamico
				m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
				
				//Stampa del documento
				m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, 0L, 0L);
				
				//distruzione della reference
                m_mainPDFL.destroyClass();
				// Reached only after save, print and destroyClass have all completed without
				// throwing.
				return 0;
				
			}
			catch(Exception e)
			{
				// Only the message is kept; the exception type and stack trace are discarded.
				m_strErrore = e.Message;
				return 1;
			}
		}
	}
}
