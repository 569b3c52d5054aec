/*
 * Fills the fields of an embedded PDF form template from this object's public fields, keeps the
 * requested pages, converts the result to PDF/A and sends it to a printer or a preview. Callers
 * first set the check flags, the string fields and the nested data objects, then call
 * printDocument, then read Errore when it returns 1. printDocument binds a fresh template stream
 * for each page entry, writes every value into it, and gathers the pages into a memory stream.
 * PdfFileEditor.Extract cuts that stream down, the shared mainPDFL instance converts it, and the
 * path it yields becomes m_strPathTemp before printDirectly is called.
 */
using System;
using System.IO;
using System.Drawing.Printing; // Spool Management namespace
using Aspose.Pdf;
using Aspose.Pdf.Facades;
using System.Collections.Generic;
using System.Windows.Forms;
namespace GestStampaAspose
{
/// <summary>
/// Holds all input for one form as public fields. Nothing is checked when a field is assigned, and
/// values are read only while printDocument runs, so a change made after a call affects only the
/// next call.
/// </summary>
public class clsDUIstanzaUnica : intDefMethod
{
	
	//Stampa
	
	
	private bool m_blnModello;
	
	/// <summary>
	/// Shared helper for every step outside form filling. It is reinitialised with the offsets on
	/// each page entry, performs the PDF/A conversion and does the printing.
	/// </summary>
	private mainPDFL m_mainPDFL = new mainPDFL();
	

	
	/// <summary>
	/// Each chk flag ticks the form checkbox of the same name only when true. A false flag writes
	/// nothing, so that box keeps whatever state the bound template gives it.
	/// </summary>
	public bool chkPROPRIETARIO;
	//Tipologia soggetto 
	public bool chkACQUIRENTE;
	public bool chkACQUIRENTEPRD;
	public bool chkUSUFRUTTUARIO;
	public bool chkRAPPRLEGALE;
	public bool chkCREDITORE;
	public bool chkLOCATARIO;
	//Dati Dichiarante
	public bool chkFOTOCOPIA_DICH;
	public bool chkDOC_ESIBIZIONE;
	public bool chkFOTOCOPIADOC;
	
	//Esenzioni
	public bool chkESENZIONEIPT;
	public bool chkESENZIONEBOLLOISTANZA;
	public bool chkESENZIONEBOLLODOC;
	public bool chkESENZIONEEMOLUMENTIACI;
	public bool chkESENZIONEDIRITTIDT;
	public bool chkAGEVOLAZIONETARIFFA;
	public bool chkRAVVOPEROSO;
	
	/// <summary>
	/// Path of the file last sent to printing. After a successful conversion, printDocument
	/// replaces it with the path left by createPDF_A, whichever constructor set it.
	/// </summary>
	private string m_strPathTemp = "";
	/// <summary>
	/// Message of the last failure, cleared at the start of each printDocument call and exposed
	/// through Errore.
	/// </summary>
	private string m_strErrore = "";
	
	//Campi pdf
	public string PathTemp = "";
	public string TipoModello = "";
	public string NomeStampante = "";
	public string UfficioDTT = "";
	public string UfficioPRA = "";
	public string MarcaOperatica = "";
	public string CodiceImpresa = "";
	public string ASeguito = "";
	public string Tariffa = "";
	public string Nsogg1 = "";
	public string NsoggRL1 = "";
	public string Nsogg2 = "";
	public string NsoggRL2 = "";
	public string Nsogg3 = "";
	public string NsoggRL3 = "";
	public string Nsogg4 = "";
	public string NsoggRL4 = "";
	public string Ruolo1 = "";
	public string Ruolo2 = "";
	public string Ruolo3 = "";
	public string Ruolo4 = "";
	public string LuogoData = "";
	public string DescrizioneAgenzia = "";
	public string AgevolazioneDisabile = "";
	public string NumeroREN = "";
	public string DataREN = "";
	public string Stato_esportazione = "";
	public string ALTRO = "";
	public string N = "";
	
	
	/// <summary>
	/// printDocument dereferences the nested parts (DatiNascita, DatiResidenza, DatiDocumento) of
	/// the declarant, the presenter and the four subjects. A null part in any of them sends the
	/// call into its catch block, which returns 1.
	/// </summary>
	public mainPDFL.clsDatiAnagrafici DatiDichiarante = new mainPDFL.clsDatiAnagrafici();
	public mainPDFL.clsDatiAnagrafici DatiPresentatore = new mainPDFL.clsDatiAnagrafici();
	public mainPDFL.clsDatiAnagrafici DatiPrimoSogg = new mainPDFL.clsDatiAnagrafici();
	public mainPDFL.clsDatiAnagrafici DatiSecondoSogg = new mainPDFL.clsDatiAnagrafici();
	public mainPDFL.clsDatiAnagrafici DatiTerzoSogg = new mainPDFL.clsDatiAnagrafici();
	public mainPDFL.clsDatiAnagrafici DatiQuartoSogg = new mainPDFL.clsDatiAnagrafici();
	
	/// <summary>
	/// Of objAtto, only PrezzoVeicolo is read when the form is filled; objVeicolo supplies class,
	/// plate, dates, codes and inspection result.
	/// </summary>
	public mainPDFL.clsDatiVeicolo objVeicolo = new mainPDFL.clsDatiVeicolo();
	public mainPDFL.clsDichiarazioneVendita objAtto = new mainPDFL.clsDichiarazioneVendita();

	private short? m_intNumeroCopie = 1;
	
	
	
	public clsDUIstanzaUnica(bool v_flagModello = false)
	{
		this.m_blnModello = v_flagModello;
	}
	
	public clsDUIstanzaUnica(string v_strPathTemp, bool v_flagModello)
	{
		this.m_blnModello = v_flagModello;
		
		// Appends a fixed file name, so a folder "out" gives "out\temp.pdf". The value holds only
		// until printDocument converts successfully and overwrites it.
		this.m_strPathTemp = v_strPathTemp + @"\temp.pdf";
	}
	
	/// <summary>
	/// Read after printDocument returns 1 to get the reason. It is empty when neither error path in
	/// printDocument was taken.
	/// </summary>
	public string Errore
	{
		get
		{
			return m_strErrore;
		}
	}
	
	/// <summary>
	/// Fills, converts and prints the form. It returns 1 when conversion fails or any exception is
	/// raised, and otherwise whatever printDirectly returns. Each entry of the page list names a
	/// template page through NumeroPagina and, through StampaModello, chooses which embedded
	/// template that page comes from.
	/// </summary>
	public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0L, long topOffset = 0L)
	{
		// Cleared first so that a message from an earlier call is not read as the outcome of this
		// one.
		m_strErrore = "";
		try
		{
		
			// One Form facade serves all page entries. Each pass's BindPdf swaps in the freshly
			// created template stream, and the pass then fills that template.
			var objForm = new Aspose.Pdf.Facades.Form();
			// Collects one page per entry when the list has more than one entry; with a single
			// entry it stays empty.
			var doc = new Document();
			var pdfEditor = new PdfFileEditor();
			var path = "";
			System.IO.MemoryStream originalStream = null;
			System.IO.MemoryStream filled = null;
			
			// Starts as a new temporary file name and is passed by ref to createPDF_A, so the path
			// used for printing is whatever that call leaves in it.
			path = System.IO.Path.GetTempFileName();

			System.IO.Path.GetTempFileName();
			
			// A null list makes this foreach throw, which the catch block turns into a return of 1
			// with the exception text in Errore.
			foreach ( var pgOption in v_lstPageDefinition )
			{
				
				// Called once per entry, before the template is bound, with the same offsets each
				// time.
				m_mainPDFL.initClass(leftOffset, topOffset);

				if ( pgOption != null )
				{
					if ( pgOption.NumeroPagina > 0 )
					{
						
						// Chooses which of the two embedded template byte arrays is bound. Both
						// receive exactly the same field values below.
						if ( pgOption.StampaModello )
						{
							// A new stream per entry means each pass fills an untouched template
							// rather than the previous pass's filled copy.
							originalStream = new System.IO.MemoryStream(docTemplate.CTEIstanzaUnificataV0018sez1);
						}
						else
						{
							originalStream = new System.IO.MemoryStream(docTemplate.CTEIstanzaUnificataV0018sez1_BLANK);
						}
						
					}
				}
				
				objForm.BindPdf(originalStream);
				
				//DATI SCRIVANIA
				objForm.FillField("MARCA_OPERATIVA", MarcaOperatica);
				objForm.FillField("TARIFFA", Tariffa);
				objForm.FillField("OPERAZIONE_A_SEGUITO", ASeguito);
				objForm.FillField("CODICE_IMPRESA", CodiceImpresa);
				
				
				objForm.FillField("UFFICIO_DTT", UfficioDTT);
				objForm.FillField("UFFICIO_PRA", UfficioPRA);
				objForm.FillField("DENOMINAZIONE_IMPRESA_CONSULENZA", DescrizioneAgenzia);
				
				
				//DATI DICHIARANTE
				objForm.FillField("COGNOME", DatiDichiarante.Cognome.Valore);
				objForm.FillField("NOME", DatiDichiarante.Nome.Valore);
				objForm.FillField("CODICE_FISCALE", DatiDichiarante.CodiceFiscale.Valore);
				
				// Only F or M after ToUpper ticks a box, so "f" ticks chkSESSO_F. Any other value,
				// including empty, ticks neither box.
				if ( DatiDichiarante.Sesso.Valore.ToUpper() == "F" )
					objForm.FillField("chkSESSO_F", "On");
				else if ( DatiDichiarante.Sesso.Valore.ToUpper() == "M" )
					objForm.FillField("chkSESSO_M", "On");
				
				objForm.FillField("CITTADINANZA", DatiDichiarante.DatiNascita.Cittadinanza.Valore);
				objForm.FillField("DATA_NASCITA", DatiDichiarante.DatiNascita.DataNascita.Valore);
				objForm.FillField("LUOGO_NASCITA", DatiDichiarante.DatiNascita.Luogo.Valore);
				objForm.FillField("PROV_NASCITA", DatiDichiarante.DatiNascita.Provincia.Valore);
				objForm.FillField("STATO_NASCITA", DatiDichiarante.DatiNascita.Stato.Valore);
				objForm.FillField("INDIRIZZO_RESIDENZA", DatiDichiarante.DatiResidenza.Indirizzo.Valore);
				objForm.FillField("CIVICO_RESIDENZA", DatiDichiarante.DatiResidenza.Civico.Valore);
				objForm.FillField("CAP_RESIDENZA", DatiDichiarante.DatiResidenza.Cap.Valore);
				objForm.FillField("COMUNE_RESIDENZA", DatiDichiarante.DatiResidenza.Comune.Valore);
				
				objForm.FillField("FRAZIONE_RESIDENZA", DatiDichiarante.DatiResidenza.Frazione.Valore);
				
				objForm.FillField("PROVINCIA_RESIDENZA", DatiDichiarante.DatiResidenza.Provincia.Valore);
				objForm.FillField("STATO_RESIDENZA", DatiDichiarante.DatiResidenza.Stato.Valore);
				
				//tipologia soggetto
				if ( chkPROPRIETARIO )
					objForm.FillField("chkPROPRIETARIO", true);
				if ( chkACQUIRENTE )
					objForm.FillField("chkACQUIRENTE", true);
				if ( chkACQUIRENTEPRD )
					objForm.FillField("chkACQUIRENTEPRD", true);
				if ( chkUSUFRUTTUARIO )
					objForm.FillField("chkUSUFRUTTUARIO", true);
				if ( chkRAPPRLEGALE )
					objForm.FillField("chkRAPPRLEGALE", true);
				if ( chkCREDITORE )
					objForm.FillField("chkCREDITORE", true);
				if ( chkLOCATARIO )
					objForm.FillField("chkLOCATARIO", true);
				// ALTRO, REN_ALBO and DATA_REN are written as text whatever role flags are set.
				objForm.FillField("ALTRO", ALTRO);
				objForm.FillField("REN_ALBO", NumeroREN);
				objForm.FillField("DATA_REN", DataREN);
				
				//DATI VEICOLO
				objForm.FillField("CLASSE_VEICOLO", objVeicolo.Classe.Valore);
				objForm.FillField("TARGA_TELAIO", objVeicolo.Targa.Valore);
				objForm.FillField("DATA_PRIMA_IMM", objVeicolo.DataPrimaImmatricolazione.Valore);
				objForm.FillField("CODICE_VEICOLO", objVeicolo.CodiceAntifalsificazione.Valore);
				objForm.FillField("CODICE_USO", objVeicolo.CodiceUso.Valore);
				
				objForm.FillField("TARGA_PRECEDENTE", objVeicolo.TargaPrecedente.Valore);
				objForm.FillField("DATA_ULTIMA_REVISIONE", objVeicolo.DataUltimaRevisione.Valore);
				objForm.FillField("ESITO", objVeicolo.EsitoRevisione.Valore);
				
				//DATI ATTO
				objForm.FillField("PREZZO_VEICOLO", objAtto.PrezzoVeicolo.Valore);
				
				objForm.FillField("STATO_ESPORTAZIONE", Stato_esportazione);
				
				//esenzioni(non è gestita l'esenzione POSTEL perchè da noi si paga sempre)
				if ( chkESENZIONEIPT )
					objForm.FillField("chkESENZIONEIPT", true);
				if ( chkESENZIONEBOLLOISTANZA )
					objForm.FillField("chkESENZIONEBOLLOISTANZA", true);
				if ( chkESENZIONEBOLLODOC )
					objForm.FillField("chkESENZIONEBOLLODOC", true);
				if ( chkESENZIONEEMOLUMENTIACI )
					objForm.FillField("chkESENZIONEEMOLUMENTIACI", true);
				if ( chkESENZIONEDIRITTIDT )
					objForm.FillField("chkESENZIONEDIRITTIDT", true);
				if ( chkAGEVOLAZIONETARIFFA )
					objForm.FillField("chkAGEVOLAZIONETARIFFA", true);
				if ( chkRAVVOPEROSO )
					objForm.FillField("chkRAVVOPEROSO", true);
				
				objForm.FillField("AGEVOLAZIONEDISABILE", AgevolazioneDisabile);
				
				objForm.FillField("LUOGO_DATA", LuogoData);
				
				//DOCUMENTAZIONE
				
				if ( chkFOTOCOPIA_DICH )
					objForm.FillField("chkFOTOCOPIA_DICH", true);
				
				if ( chkDOC_ESIBIZIONE )
					objForm.FillField("chkDOC_ESIBIZIONE", true);
				
				objForm.FillField("TIPODOCUMENTO", DatiDichiarante.DatiDocumento.Tipologia.Valore);
				objForm.FillField("NR_DOCUMENTO", DatiDichiarante.DatiDocumento.Numero.Valore);
				objForm.FillField("ENTE_RILASCIO_DOCUMENTO", DatiDichiarante.DatiDocumento.EnteRilascio.Valore);
				objForm.FillField("DATA_RILASCIO_DOC", DatiDichiarante.DatiDocumento.DataRilascio.Valore);
				
				//DATI PRESENTATORE
				objForm.FillField("COGNOME_PRES", DatiPresentatore.Cognome.Valore);
				objForm.FillField("NOME_PRES", DatiPresentatore.Nome.Valore);
				
				// This box is set with the string "On", like the declarant's sex boxes, while the
				// other flags go through the bool overload of FillField.
				if ( chkFOTOCOPIADOC )
					objForm.FillField("chkFOTOCOPIADOC", "On");
				
				objForm.FillField("CODICEFISCALE_PRES", DatiPresentatore.CodiceFiscale.Valore);
				// The presenter's sex is written as text exactly as given, unlike the declarant's,
				// which drives two checkboxes.
				objForm.FillField("SESSO_PRES", DatiPresentatore.Sesso.Valore);
				objForm.FillField("CITTADINANZA_PRES", DatiPresentatore.DatiNascita.Cittadinanza.Valore);
				objForm.FillField("DATA_NASCITA_PRES", DatiPresentatore.DatiNascita.DataNascita.Valore);
				objForm.FillField("LUOGO_NASCITA_PRES", DatiPresentatore.DatiNascita.Luogo.Valore);
				// Field names must match the template's names exactly, including the space in
				// "PROV NASCITA_PRE".
				objForm.FillField("PROV NASCITA_PRE", DatiPresentatore.DatiNascita.Provincia.Valore);
				objForm.FillField("STATO_PRES", DatiPresentatore.DatiNascita.Stato.Valore);
				
				objForm.FillField("TIPODOCUMENTO_PRES", DatiPresentatore.DatiDocumento.Tipologia.Valore);
				objForm.FillField("NR_PRES", DatiPresentatore.DatiDocumento.Numero.Valore);
				objForm.FillField("ENTE_RILASCIO_DOCUMENTO_PRES", DatiPresentatore.DatiDocumento.EnteRilascio.Valore);
				objForm.FillField("DATA_DOCUMENTO_PRES", DatiPresentatore.DatiDocumento.DataRilascio.Valore);
				
				//DATI RIQUADRO 1
				objForm.FillField("N_SOGG1", Nsogg1 != string.Empty ? Nsogg1 : "");
				// Any value other than string.Empty, null included, is passed through unchanged,
				// so the four subject boxes get exactly what the caller set.
				objForm.FillField("N_SOGG_RUOLO1", NsoggRL1 != string.Empty ? NsoggRL1 : "");
				objForm.FillField("RUOLO1", Ruolo1 != string.Empty ? Ruolo1 : "");
				objForm.FillField("COGNOME1", DatiPrimoSogg.Cognome.Valore);
				objForm.FillField("NOME1", DatiPrimoSogg.Nome.Valore);
				objForm.FillField("CODICE_FISCALE1", DatiPrimoSogg.CodiceFiscale.Valore);
				objForm.FillField("SESSO1", DatiPrimoSogg.Sesso.Valore);
				objForm.FillField("CITTADINANZA1", DatiPrimoSogg.DatiNascita.Cittadinanza.Valore);
				objForm.FillField("DATA_NASCITA1", DatiPrimoSogg.DatiNascita.DataNascita.Valore);
				objForm.FillField("LUOGO_NASCITA1", DatiPrimoSogg.DatiNascita.Luogo.Valore);
				objForm.FillField("PROV_NASCITA1", DatiPrimoSogg.DatiNascita.Provincia.Valore);
				objForm.FillField("STATO_NASCITA1", DatiPrimoSogg.DatiNascita.Stato.Valore);
				objForm.FillField("INDIRIZZO_RESIDENZA1", DatiPrimoSogg.DatiResidenza.Indirizzo.Valore);
				objForm.FillField("CIVICO1", DatiPrimoSogg.DatiResidenza.Civico.Valore);
				objForm.FillField("CAP1", DatiPrimoSogg.DatiResidenza.Cap.Valore);
				objForm.FillField("COMUNE_RESIDENZASEDE1", DatiPrimoSogg.DatiResidenza.Comune.Valore);
				objForm.FillField("FRAZIONE_RESIDENZA1", DatiPrimoSogg.DatiResidenza.Frazione.Valore);
				objForm.FillField("PROVINCIA_RESIDENZA1", DatiPrimoSogg.DatiResidenza.Provincia.Valore);
				objForm.FillField("STATO_RESIDENZA1", DatiPrimoSogg.DatiResidenza.Stato.Valore);
				
				//DATI RIQUADRO 2
				objForm.FillField("N_SOGG2", Nsogg2 != string.Empty ? Nsogg2 : "");
				objForm.FillField("N_SOGG_RUOLO2", NsoggRL2 != string.Empty ? NsoggRL2 : "");
				objForm.FillField("RUOLO2", Ruolo2 != string.Empty ? Ruolo2 : "");
				objForm.FillField("COGNOME2", DatiSecondoSogg.Cognome.Valore);
				objForm.FillField("NOME2", DatiSecondoSogg.Nome.Valore);
				objForm.FillField("CODICE_FISCALE2", DatiSecondoSogg.CodiceFiscale.Valore);
				objForm.FillField("SESSO2", DatiSecondoSogg.Sesso.Valore);
				objForm.FillField("CITTADINANZA2", DatiSecondoSogg.DatiNascita.Cittadinanza.Valore);
				objForm.FillField("DATA_NASCITA2", DatiSecondoSogg.DatiNascita.DataNascita.Valore);
				objForm.FillField("LUOGO_NASCITA2", DatiSecondoSogg.DatiNascita.Luogo.Valore);
				objForm.FillField("PROV_NASCITA2", DatiSecondoSogg.DatiNascita.Provincia.Valore);
				objForm.FillField("STATO_NASCITA2", DatiSecondoSogg.DatiNascita.Stato.Valore);
				objForm.FillField("INDIRIZZO_RESIDENZA2", DatiSecondoSogg.DatiResidenza.Indirizzo.Valore);
				objForm.FillField("CIVICO2", DatiSecondoSogg.DatiResidenza.Civico.Valore);
				objForm.FillField("CAP2", DatiSecondoSogg.DatiResidenza.Cap.Valore);
				objForm.FillField("COMUNE_RESIDENZASEDE2", DatiSecondoSogg.DatiResidenza.Comune.Valore);
				objForm.FillField("FRAZIONE_RESIDENZA2", DatiSecondoSogg.DatiResidenza.Frazione.Valore);
				objForm.FillField("PROVINCIA_RESIDENZA2", DatiSecondoSogg.DatiResidenza.Provincia.Valore);
				objForm.FillField("STATO_RESIDENZA2", DatiSecondoSogg.DatiResidenza.Stato.Valore);
				
				//DATI RIQUADRO 3
				objForm.FillField("N_SOGG3", Nsogg3 != string.Empty ? Nsogg3 : "");
				objForm.FillField("N_SOGG_RUOLO3", NsoggRL3 != string.Empty ? NsoggRL3 : "");
				objForm.FillField("RUOLO3", Ruolo3 != string.Empty ? Ruolo3 : "");
				objForm.FillField("COGNOME3", DatiTerzoSogg.Cognome.Valore);
				objForm.FillField("NOME3", DatiTerzoSogg.Nome.Valore);
				objForm.FillField("CODICE_FISCALE3", DatiTerzoSogg.CodiceFiscale.Valore);
				objForm.FillField("SESSO3", DatiTerzoSogg.Sesso.Valore);
				objForm.FillField("CITTADINANZA3", DatiTerzoSogg.DatiNascita.Cittadinanza.Valore);
				objForm.FillField("DATA_NASCITA3", DatiTerzoSogg.DatiNascita.DataNascita.Valore);
				objForm.FillField("LUOGO_NASCITA3", DatiTerzoSogg.DatiNascita.Luogo.Valore);
				objForm.FillField("PROV_NASCITA3", DatiTerzoSogg.DatiNascita.Provincia.Valore);
				objForm.FillField("STATO_NASCITA3", DatiTerzoSogg.DatiNascita.Stato.Valore);
				objForm.FillField("INDIRIZZO_RESIDENZA3", DatiTerzoSogg.DatiResidenza.Indirizzo.Valore);
				objForm.FillField("CIVICO3", DatiTerzoSogg.DatiResidenza.Civico.Valore);
				objForm.FillField("CAP3", DatiTerzoSogg.DatiResidenza.Cap.Valore);
				objForm.FillField("COMUNE_RESIDENZASEDE3", DatiTerzoSogg.DatiResidenza.Comune.Valore);
				objForm.FillField("FRAZIONE_RESIDENZA3", DatiTerzoSogg.DatiResidenza.Frazione.Valore);
				objForm.FillField("PROVINCIA_RESIDENZA3", DatiTerzoSogg.DatiResidenza.Provincia.Valore);
				objForm.FillField("STATO_RESIDENZA3", DatiTerzoSogg.DatiResidenza.Stato.Valore);
				
				//DATI RIQUADRO 4
				objForm.FillField("N_SOGG4", Nsogg4 != string.Empty ? Nsogg4 : "");
				objForm.FillField("N_SOGG_RUOLO4", NsoggRL4 != string.Empty ? NsoggRL4 : "");
				objForm.FillField("RUOLO4", Ruolo4 != string.Empty ? Ruolo4 : "");
				objForm.FillField("COGNOME4", DatiQuartoSogg.Cognome.Valore);
				objForm.FillField("NOME4", DatiQuartoSogg.Nome.Valore);
				objForm.FillField("CODICE_FISCALE4", DatiQuartoSogg.CodiceFiscale.Valore);
				objForm.FillField("SESSO4", DatiQuartoSogg.Sesso.Valore);
				objForm.FillField("CITTADINANZA4", DatiQuartoSogg.DatiNascita.Cittadinanza.Valore);
				objForm.FillField("DATA_NASCITA4", DatiQuartoSogg.DatiNascita.DataNascita.Valore);
				objForm.FillField("LUOGO_NASCITA4", DatiQuartoSogg.DatiNascita.Luogo.Valore);
				objForm.FillField("PROV_NASCITA4", DatiQuartoSogg.DatiNascita.Provincia.Valore);
				objForm.FillField("STATO_NASCITA4", DatiQuartoSogg.DatiNascita.Stato.Valore);
				objForm.FillField("INDIRIZZO_RESIDENZA4", DatiQuartoSogg.DatiResidenza.Indirizzo.Valore);
				objForm.FillField("CIVICO4", DatiQuartoSogg.DatiResidenza.Civico.Valore);
				objForm.FillField("CAP4", DatiQuartoSogg.DatiResidenza.Cap.Valore);
				objForm.FillField("COMUNE_RESIDENZASEDE4", DatiQuartoSogg.DatiResidenza.Comune.Valore);
				objForm.FillField("FRAZIONE_RESIDENZA4", DatiQuartoSogg.DatiResidenza.Frazione.Valore);
				objForm.FillField("PROVINCIA_RESIDENZA4", DatiQuartoSogg.DatiResidenza.Provincia.Valore);
				objForm.FillField("STATO_RESIDENZA4", DatiQuartoSogg.DatiResidenza.Stato.Valore);
				
				
				// With several entries, page NumeroPagina of this pass's filled template is
				// appended to doc. doc as built so far is then saved to a fresh stream, so after
				// the last pass filled holds one page per entry, in list order.
				if ( v_lstPageDefinition.Count != 1 )
				{
					// Pages is 1-based, so NumeroPagina 1 is the first template page. The page
					// comes from the template filled in this same pass.
					doc.Pages.Add(objForm.Document.Pages[pgOption.NumeroPagina]);
					filled = new System.IO.MemoryStream();
					doc.Save(filled);
				}
				else
				{
					//Save updated pdf
					filled = new System.IO.MemoryStream();
					// With a single entry the whole filled template is saved, and Extract later
					// keeps only that entry's page.
					objForm.Save(filled);
					
				}
				
			}
			
			// With several entries filled already holds the pages in list order, so positions 1..n
			// are taken; with a single entry its page number is taken. Extract pulls those pages
			// out of filled into the document that is converted.
			var lstMappaturaPagine = new List<int>();
			//Estraggo le pagine stampate nel documento principale
			foreach ( var pgOption in v_lstPageDefinition )
				lstMappaturaPagine.Add(v_lstPageDefinition.Count != 1 ? lstMappaturaPagine.Count + 1 : pgOption.NumeroPagina);
			
			//modifica per convertire in pdf/a
			var nDocPrinc = new MemoryStream();
			// For two entries naming pages 2 and 1, filled already holds them in that order and
			// the array is {1, 2}. For a single entry with NumeroPagina 2 the array is {2}, so
			// only the second page of the full template survives.
			pdfEditor.Extract(filled, lstMappaturaPagine.ToArray(), nDocPrinc);
			 
			
			// On failure the method stops before printing, leaves m_strPathTemp unchanged and
			// returns 1 with a message asking the user to close open PDFs.
			if ( ! m_mainPDFL.createPDF_A(nDocPrinc, ref path) )
			{
				//se non riesco a convertire devo mandare messaggio
				m_strErrore = "Errore creazione file: " + "\n" + "Provare a  chiudere tutti i PDF in visualizzazione";
				return 1;
				
			}
			else
			{
				// Stored in the field so that printDirectly below, and any later reader of
				// m_strPathTemp, gets the converted file's path.
				m_strPathTemp = path;
			}
			
			
			// Offsets of 0 are passed here, so the offsets given to this method take effect only
			// through initClass.
			return m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, this.m_strPathTemp, 0, 0);
		}
		catch ( Exception e )
		{
			// Any exception, whether in filling, extraction, conversion or printing, is shown in a
			// modal message box before it is stored. A failing call therefore waits for the user
			// to close the box before returning 1.
			MessageBox.Show(e.Message, "Catch");
			m_strErrore = e.Message;
			return 1;
		}
	}
}
}
