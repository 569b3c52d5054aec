/*
 * Turns a fixed-column text file into a filled and printed form through the GestStampaAspose
 * library. Main looks in the registry for a .NET 3.0 entry, then hands the command-line arguments
 * to ElaboraParametri. ElaboraParametri drops a fixed-length prefix from each of seven positional
 * arguments, stores them in static fields and reads the data file line by line into arrFileDati.
 * SelezionaModelloStampa dispatches on the model code. StampaIstanzaUnica splits each line into a
 * 17-character key and a value, copies values onto a clsDUIstanzaUnica object as the section flags
 * allow, and then calls printDocument. The static fields are the only link between these steps, so
 * ElaboraParametri must fill them before printing starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using static GestStampaAspose.mainPDFL;
using System.Collections;
using Microsoft.Win32;

namespace StampaIU0001
{
    /// <summary>
    /// Holds the parsed command line and the data lines in static fields; every method is static
    /// and Main triggers at most one print per run.
    /// </summary>
    class StampaIU0001
    {
        /// <summary>
        /// Set from the first argument with its first 6 characters dropped; opened as the input
        /// data file.
        /// </summary>
        static string PercorsoFileDati = "";
        /// <summary>
        /// Set from the second argument minus its first 5 characters; only the exact,
        /// case-sensitive value IU0001 leads to printing.
        /// </summary>
        static string ModelloStampa = "";
        /// <summary>
        /// Set from the third argument minus its first 9 characters and handed to the
        /// clsDUIstanzaUnica constructor.
        /// </summary>
        static string PercorsoFileOut = "";
        /// <summary>
        /// Set from the fifth argument minus its first 7 characters and passed as the first
        /// argument of printDocument.
        /// </summary>
        static string NomeStampante = "";

        /// <summary>
        /// One flag character per position, taken from the fourth argument. Index 0 chooses the
        /// page options and indexes 1 to 4 gate field sections in StampaIstanzaUnica; only an
        /// uppercase S turns a position on. With fewer than five characters,
        /// IndexOutOfRangeException is thrown as soon as a data line is processed, and
        /// ElaboraParametri shows it in a message box.
        /// </summary>
        static char[] arrPagineSezioniStampa;

        /// <summary>
        /// Parsed from the sixth argument after dropping 9 characters; a non-numeric remainder
        /// throws FormatException before the data file is opened.
        /// </summary>
        static long LeftOffset = 0;
        /// <summary>
        /// Parsed from the seventh argument after dropping 8 characters, with the same failure
        /// behaviour as LeftOffset.
        /// </summary>
        static long TopOffset = 0;

        static string Grassetto = "";

        /// <summary>
        /// Every line of the data file in file order, without line terminators. StampaIstanzaUnica
        /// walks it once, so a later line overwrites a value set by an earlier line with the same
        /// key.
        /// </summary>
        static ArrayList arrFileDati = new ArrayList();

        /// <summary>
        /// Entry point: checks for a .NET 3.0 registry entry, then either processes the arguments
        /// or reports that none were given. Exceptions thrown here end in a message box instead of
        /// an unhandled crash.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                Boolean NETFrameworkInstallato = false;
                // If the NDP key is absent, OpenSubKey returns null, the next line throws
                // NullReferenceException and the catch below shows its message.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
                string[] sbKeys = rk.GetSubKeyNames();
                // Any subkey whose name begins with v3.0 counts; the loop keeps going after a
                // match, which does not change the result.
                foreach (string k in rk.GetSubKeyNames())
                {
                    if (k.StartsWith("v3.0"))
                    {
                        NETFrameworkInstallato = true;
                    }
                }
                // Without such a subkey the program ends silently, with no message and no output.
                if (!NETFrameworkInstallato) return;

                // Only an empty argument list is rejected here. A list with fewer than seven
                // entries fails later inside ElaboraParametri with an index error, which is shown
                // as a message.
                if (!(args.Length == 0))
                {
                    ElaboraParametri(args);
                }
                else
                {
                    MessageBox.Show("Parametri non corretti.");
                }
            }
            catch (Exception er)
            {
                // Catches errors from the registry check. Errors from argument processing and
                // printing are caught inside ElaboraParametri and never reach here.
                MessageBox.Show(er.Message, "Stampe Generico");
            }
        }

        /// <summary>
        /// Reads seven positional arguments, each with a fixed-length prefix dropped, then loads
        /// the data file and starts printing. Exceptions thrown during printing also come back
        /// through this method's catch and are shown in a message box titled Stampe.
        /// </summary>
        private static void ElaboraParametri(string[] Parametri)
        {
            StreamReader sr;
            string sriga = "";

            try
            {
                // Argument positions are fixed and only the prefix length matters; the prefix text
                // itself is never checked. An argument shorter than its prefix makes Substring
                // throw ArgumentOutOfRangeException, and arguments given in the wrong order are
                // not detected.
                PercorsoFileDati = Parametri[0].Substring(6);
                ModelloStampa = Parametri[1].Substring(5);
                PercorsoFileOut = Parametri[2].Substring(9);
                
                // Example: a fourth argument of a 5-character prefix followed by SNSSN gives the
                // flags S,N,S,S,N. The page options are then built with true, the declarant block
                // is skipped, and the vehicle and subjects blocks are read.
                arrPagineSezioniStampa = Parametri[3].Substring(5).ToCharArray();
                NomeStampante = Parametri[4].Substring(7);
                LeftOffset = Convert.ToInt64(Parametri[5].Substring(9));
                TopOffset = Convert.ToInt64(Parametri[6].Substring(8));

                // The file is decoded as UTF-7, so its bytes are read under that encoding's rules
                // rather than as UTF-8 or the system code page.
                sr = new StreamReader(PercorsoFileDati, System.Text.Encoding.UTF7);
                // ReadLine returns null at end of file; the null check before Add keeps that final
                // null out of arrFileDati, while empty lines are kept as empty strings.
                while (sriga != null)
                {
                    sriga = sr.ReadLine();
                    if (sriga != null) arrFileDati.Add(sriga);
                }

                sr.Close();

                // Runs only after the whole file has been read, so StampaIstanzaUnica sees the
                // complete list of lines.
                SelezionaModelloStampa();
            }
            catch (Exception er)
            {
                // The Stampe title tells these errors apart from the Stampe Generico box raised in
                // Main.
                MessageBox.Show(er.Message, "Stampe");
            }
        }

        /// <summary>
        /// Dispatches on the model code; any value other than IU0001 falls through with no message
        /// and nothing printed.
        /// </summary>
        private static void SelezionaModelloStampa()
        {
            switch (ModelloStampa)
            {
                case "IU0001":
                    StampaIstanzaUnica ();
                    break;
            }
        }
        /// <summary>
        /// Builds the form object from arrFileDati and prints it. For each line it takes the key
        /// and value, then runs the unconditional switches and the switches gated by flag positions
        /// 1 to 4. After the loop it builds the page options from flag 0 and calls printDocument,
        /// showing the object's Errore text when the call returns non-zero.
        /// </summary>
        private static void StampaIstanzaUnica()
        {
            // Always true here; passed unchanged as the second argument of printDocument.
            Boolean bModPdf = true;
            string sNomeCampo = "";
            string sValoreCampo = "";
            // Created before the loop so every matching line adds to the same object; nothing is
            // printed until the loop ends.
            GestStampaAspose.clsDUIstanzaUnica istanza_unica = new GestStampaAspose.clsDUIstanzaUnica(PercorsoFileOut, true);
            // Each line is tested against every switch in turn, so a key listed in several
            // switches is applied by each one whose gate is open.
            foreach (string s in arrFileDati)
            {
                // Columns 0 to 16 hold the key and everything from column 17 on is the value,
                // untrimmed. Example: TARIFFA padded with spaces to 17 characters, followed by
                // 12,50, gives the key TARIFFA after trimming and the value 12,50. A line of 17
                // characters or fewer takes the else branch with an empty value, and an empty line
                // yields an empty key that matches no case.
                if (s.Length > 17)
                {
                    sNomeCampo = s.Substring(0, 17);
                    sValoreCampo = s.Substring(17);
                }
                else
                {
                    sNomeCampo = s.Substring(0, s.Length);
                    sValoreCampo = "";
                }

                // Header fields are copied whatever the flags say. Keys are matched
                // case-sensitively after trimming, and a key not listed in any switch is ignored.
                switch (sNomeCampo.Trim())
                {
                    case "MARCA_OPERATIVA":
                        istanza_unica.MarcaOperatica = sValoreCampo;
                        break;
                    case "TARIFFA":
                        istanza_unica.Tariffa = sValoreCampo;
                        break;
                    case "OPERAZ_A_SEGUITO":
                        istanza_unica.ASeguito = sValoreCampo;
                        break;
                    case "CODICE_IMPRESA":
                        istanza_unica.CodiceImpresa = sValoreCampo;
                        break;
                    case "DENOM_IMPR_CONSU":
                        istanza_unica.DescrizioneAgenzia = sValoreCampo;
                        break;
                    case "UFFICIO_DTT":
                        istanza_unica.UfficioDTT = sValoreCampo;
                        break;
                    case "UFFICIO_PRA":
                        istanza_unica.UfficioPRA = sValoreCampo;
                        break;
                }

                // Declarant block, read only when flag position 1 is S; with any other character
                // these keys are ignored even if they are present in the file.
                if (arrPagineSezioniStampa[1] == 'S')
                {
                    switch (sNomeCampo.Trim())
                    {
                        case "COGNOME":
                            istanza_unica.DatiDichiarante.Cognome.Valore = sValoreCampo;
                            break;
                        case "NOME":
                            istanza_unica.DatiDichiarante.Nome.Valore = sValoreCampo;
                            break;
                        // Case labels must match the data file's keys character for character,
                        // including spellings such as CODICE_FISCCALE and PROPRIERTARIO.
                        case "CODICE_FISCCALE":
                            istanza_unica.DatiDichiarante.CodiceFiscale.Valore = sValoreCampo;
                            break;
                        case "SESSO":
                            istanza_unica.DatiDichiarante.Sesso.Valore = sValoreCampo;
                            break;
                        case "CITTADINANZA":
                            istanza_unica.DatiDichiarante.DatiNascita.Cittadinanza.Valore = sValoreCampo;
                            break;
                        case "DATA_NASCITA":
                            istanza_unica.DatiDichiarante.DatiNascita.DataNascita.Valore = sValoreCampo;
                            break;
                        case "LUOGO_NASCITA":
                            istanza_unica.DatiDichiarante.DatiNascita.Luogo.Valore = sValoreCampo;
                            break;
                        case "PROV_NASCITA":
                            istanza_unica.DatiDichiarante.DatiNascita.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_NASCITA":
                            istanza_unica.DatiDichiarante.DatiNascita.Stato.Valore = sValoreCampo;
                            break;
                        case "INDIRIZZO_RESIDE":
                            istanza_unica.DatiDichiarante.DatiResidenza.Indirizzo.Valore = sValoreCampo;
                            break;
                        case "CIVICO_RESIDENZA":
                            istanza_unica.DatiDichiarante.DatiResidenza.Civico.Valore = sValoreCampo;
                            break;
                        case "CAP_RESIDENZA":
                            istanza_unica.DatiDichiarante.DatiResidenza.Cap.Valore = sValoreCampo;
                            break;
                        case "COMUNE_RESIDENZA":
                            istanza_unica.DatiDichiarante.DatiResidenza.Comune.Valore = sValoreCampo;
                            break;
                        case "FRAZIONE_RESIDEN":
                            istanza_unica.DatiDichiarante.DatiResidenza.Frazione.Valore = sValoreCampo;
                            break;
                        case "PROVINCIA_RESIDE":
                            istanza_unica.DatiDichiarante.DatiResidenza.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_RESIDENZA":
                            istanza_unica.DatiDichiarante.DatiResidenza.Stato.Valore = sValoreCampo;
                            break;
                        case "PROPRIERTARIO":
                            // A check-box key sets its flag to true only when the value is exactly
                            // X. The value is not trimmed before CompareTo, so X followed by
                            // spaces does not match. Any other value leaves the flag as it was, so
                            // a later line can never clear it.
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkPROPRIETARIO = true;
                            break;
                        case "ACQUIRENTE":
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkACQUIRENTE = true;
                            break;
                        case "ACQUIRENTE_PRD":
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkACQUIRENTEPRD = true;
                            break;
                        case "USUFRUTTUARIO":
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkUSUFRUTTUARIO = true;
                            break;
                        case "RAPPRLEGALE":
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkRAPPRLEGALE = true;
                            break;
                        case "CREDITORE":
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkCREDITORE = true;
                            break;
                        case "LOCATARIO":
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkLOCATARIO = true;
                            break;
                        case "ALTRO":
                            // A blank value is skipped, so a later empty ALTRO line does not erase
                            // an earlier non-empty one.
                            if (sValoreCampo.Trim().Length > 0 ) istanza_unica.ALTRO = sValoreCampo;
                            break;
                        case "REN_ALBO":
                            istanza_unica.NumeroREN = sValoreCampo;
                            break;
                        case "DATA_REN":
                            istanza_unica.DataREN = sValoreCampo;
                            break;
                        case "SI_ALLE_DOCIDENT":
                            // The key SI_ALLE_DOCIDENT also sets chkFOTOCOPIA_DICH in the
                            // unconditional switch below, so one X line can set two different
                            // flags.
                            if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkFOTOCOPIADOC = true;
                            break;
                    }
                }

                // Vehicle block, gated by flag position 2.
                if (arrPagineSezioniStampa[2] == 'S')
                {
                    switch (sNomeCampo.Trim())
                    {
                        case "CLASSE_VEICOLO":
                            istanza_unica.objVeicolo.Classe.Valore = sValoreCampo;
                            break;
                        // TARGA_TEL_1_10 and TARGA_TELAIO_C1 both write objVeicolo.Targa;
                        // whichever of these lines comes last in the file decides the value.
                        case "TARGA_TEL_1_10":
                            istanza_unica.objVeicolo.Targa.Valore = sValoreCampo;
                            break;
                        case "DATA_PRIMA_IMM":
                            istanza_unica.objVeicolo.DataPrimaImmatricolazione.Valore = sValoreCampo;
                            break;
                        case "CODICE_VEICOLO":
                            istanza_unica.objVeicolo.CodiceAntifalsificazione.Valore = sValoreCampo;
                            break;
                        case "CODICE_USO":
                            istanza_unica.objVeicolo.CodiceUso.Valore = sValoreCampo;
                            break;
                        case "TARGA_PRECEDENTE":
                            istanza_unica.objVeicolo.TargaPrecedente.Valore = sValoreCampo;
                            break;
                        case "DATA_ULTIM_REVIS":
                            istanza_unica.objVeicolo.DataUltimaRevisione.Valore = sValoreCampo;
                            break;
                        case "ESITO":
                            istanza_unica.objVeicolo.EsitoRevisione.Valore = sValoreCampo;
                            break;
                        // TARGA_TELAIO_C1 is handled here and again in the final unconditional
                        // switch, so it is written even when flag position 2 is not S.
                        case "TARGA_TELAIO_C1":
                            istanza_unica.objVeicolo.Targa.Valore = sValoreCampo;
                            break;
                        case "PREZZO_VEICOLO":
                            // The price is stored on objAtto, not objVeicolo, even though it is
                            // read inside the vehicle block.
                            istanza_unica.objAtto.PrezzoVeicolo.Valore = sValoreCampo;
                            break;
                        case "STATO_ESPORTAZIO":
                            istanza_unica.Stato_esportazione = sValoreCampo;
                            break;
                    }
                }
                // Exemptions, document data and the attachment count are copied regardless of the
                // flags.
                switch (sNomeCampo.Trim())
                {
                    case "ESENZIONE_IPT":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkESENZIONEIPT = true;
                        break;
                    case "ESENZ_BOLISTANZA":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkESENZIONEBOLLOISTANZA = true;
                        break;
                    case "ESENZIONE_BOLDOC":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkESENZIONEBOLLODOC = true;
                        break;
                    case "ESENZI_EMOLUMACI":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkESENZIONEEMOLUMENTIACI = true;
                        break;
                    case "ESENZI_DIRITTIDT":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkESENZIONEDIRITTIDT = true;
                        break;
                    case "AGEVOL_TARIFUNIC":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkAGEVOLAZIONETARIFFA = true;
                        break;
                    case "RAVVEDIM_OPEROSO":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkRAVVOPEROSO = true;
                        break;
                    case "AGEVOLAZI_DISBLE":
                        istanza_unica.AgevolazioneDisabile = sValoreCampo;
                        break;
                    case "LUOGO_DATA":
                        // LUOGO_DATA is assigned here on every pass, so the switch under flag
                        // position 4 writes the same value again and does not change the result.
                        istanza_unica.LuogoData = sValoreCampo;
                        break;
                    case "SI_ALLE_DOCIDENT":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkFOTOCOPIA_DICH = true;
                        break;
                    case "DICH_IDENTIFICAT":
                        if (sValoreCampo.Trim().Length > 0 && sValoreCampo.CompareTo("X") == 0) istanza_unica.chkDOC_ESIBIZIONE = true;
                        break;
                    case "TIPODOCUMENTO":
                        istanza_unica.DatiDichiarante.DatiDocumento.Tipologia.Valore = sValoreCampo;
                        break;
                    case "NUMERO_DOC":
                        istanza_unica.DatiDichiarante.DatiDocumento.Numero.Valore = sValoreCampo;
                        break;
                    case "ENTE_RILASCIODOC":
                        istanza_unica.DatiDichiarante.DatiDocumento.EnteRilascio.Valore = sValoreCampo;
                        break;
                    case "DATA_RILASCI_DOC":
                        istanza_unica.DatiDichiarante.DatiDocumento.DataRilascio.Valore = sValoreCampo;
                        break;
                    case "NUM_SOGG_ALLEGAT":
                        istanza_unica.N = sValoreCampo;
                        break;
                }

                // Subjects block, gated by flag position 3, for up to four subjects. Each
                // subject's keys end in its digit; the first subject uses NUM_1 and NUM_2, and
                // subject n uses NUM_1_n and NUM_2_n.
                if (arrPagineSezioniStampa[3] == 'S')
                {
                    switch (sNomeCampo.Trim())
                    {
                        case "NUM_1":
                            istanza_unica.Nsogg1 = sValoreCampo;
                            break;
                        case "NUM_2":
                            istanza_unica.NsoggRL1 = sValoreCampo;
                            break;
                        case "RUOLO_SOGGETTO1":
                            istanza_unica.Ruolo1 = sValoreCampo;
                            break;
                        case "COGNOME1":
                            istanza_unica.DatiPrimoSogg.Cognome.Valore = sValoreCampo;
                            break;
                        case "NOME1":
                            istanza_unica.DatiPrimoSogg.Nome.Valore = sValoreCampo;
                            break;
                        case "COD_FISC1":
                            istanza_unica.DatiPrimoSogg.CodiceFiscale.Valore = sValoreCampo;
                            break;
                        case "SESSO1":
                            istanza_unica.DatiPrimoSogg.Sesso.Valore = sValoreCampo;
                            break;
                        case "CITTADINANZA1":
                            istanza_unica.DatiPrimoSogg.DatiNascita.Cittadinanza.Valore = sValoreCampo;
                            break;
                        case "DATA_NASCITA1":
                            istanza_unica.DatiPrimoSogg.DatiNascita.DataNascita.Valore = sValoreCampo;
                            break;
                        case "LUOGO_NASCITA1":
                            istanza_unica.DatiPrimoSogg.DatiNascita.Luogo.Valore = sValoreCampo;
                            break;
                        case "PROV_NASCITA1":
                            istanza_unica.DatiPrimoSogg.DatiNascita.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_NASCITA1":
                            istanza_unica.DatiPrimoSogg.DatiNascita.Stato.Valore = sValoreCampo;
                            break;
                        case "INDIRIZZO_RES1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Indirizzo.Valore = sValoreCampo;
                            break;
                        case "CIVICO1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Civico.Valore = sValoreCampo;
                            break;
                        case "CAP1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Cap.Valore = sValoreCampo;
                            break;
                        case "COMUNE_RES1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Comune.Valore = sValoreCampo;
                            break;
                        case "FRAZIONE_RES1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Frazione.Valore = sValoreCampo;
                            break;
                        case "PROVINCIA_RES1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_RES1":
                            istanza_unica.DatiPrimoSogg.DatiResidenza.Stato.Valore = sValoreCampo;
                            break;
                        case "NUM_1_2":
                            istanza_unica.Nsogg2 = sValoreCampo;
                            break;
                        case "NUM_2_2":
                            istanza_unica.NsoggRL2 = sValoreCampo;
                            break;
                        case "RUOLO_SOGGETTO2":
                            istanza_unica.Ruolo2 = sValoreCampo;
                            break;
                        case "COGNOME2":
                            istanza_unica.DatiSecondoSogg.Cognome.Valore = sValoreCampo;
                            break;
                        case "NOME2":
                            istanza_unica.DatiSecondoSogg.Nome.Valore = sValoreCampo;
                            break;
                        case "COD_FISC2":
                            istanza_unica.DatiSecondoSogg.CodiceFiscale.Valore = sValoreCampo;
                            break;
                        case "SESSO2":
                            istanza_unica.DatiSecondoSogg.Sesso.Valore = sValoreCampo;
                            break;
                        case "CITTADINANZA2":
                            istanza_unica.DatiSecondoSogg.DatiNascita.Cittadinanza.Valore = sValoreCampo;
                            break;
                        case "DATA_NASCITA2":
                            istanza_unica.DatiSecondoSogg.DatiNascita.DataNascita.Valore = sValoreCampo;
                            break;
                        case "LUOGO_NASCITA2":
                            istanza_unica.DatiSecondoSogg.DatiNascita.Luogo.Valore = sValoreCampo;
                            break;
                        case "PROV_NASCITA2":
                            istanza_unica.DatiSecondoSogg.DatiNascita.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_NASCITA2":
                            istanza_unica.DatiSecondoSogg.DatiNascita.Stato.Valore = sValoreCampo;
                            break;
                        case "INDIRIZZO_RES2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Indirizzo.Valore = sValoreCampo;
                            break;
                        case "CIVICO2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Civico.Valore = sValoreCampo;
                            break;
                        case "CAP2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Cap.Valore = sValoreCampo;
                            break;
                        case "COMUNE_RES2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Comune.Valore = sValoreCampo;
                            break;
                        case "FRAZIONE_RES2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Frazione.Valore = sValoreCampo;
                            break;
                        case "PROVINCIA_RES2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_RES2":
                            istanza_unica.DatiSecondoSogg.DatiResidenza.Stato.Valore = sValoreCampo;
                            break;
                        case "NUM_1_3":
                            istanza_unica.Nsogg3 = sValoreCampo;
                            break;
                        case "NUM_2_3":
                            istanza_unica.NsoggRL3 = sValoreCampo;
                            break;
                        case "RUOLO_SOGGETTO3":
                            istanza_unica.Ruolo3 = sValoreCampo;
                            break;
                        case "COGNOME3":
                            istanza_unica.DatiTerzoSogg.Cognome.Valore = sValoreCampo;
                            break;
                        case "NOME3":
                            istanza_unica.DatiTerzoSogg.Nome.Valore = sValoreCampo;
                            break;
                        case "COD_FISC3":
                            istanza_unica.DatiTerzoSogg.CodiceFiscale.Valore = sValoreCampo;
                            break;
                        case "SESSO3":
                            istanza_unica.DatiTerzoSogg.Sesso.Valore = sValoreCampo;
                            break;
                        case "CITTADINANZA3":
                            istanza_unica.DatiTerzoSogg.DatiNascita.Cittadinanza.Valore = sValoreCampo;
                            break;
                        case "DATA_NASCITA3":
                            istanza_unica.DatiTerzoSogg.DatiNascita.DataNascita.Valore = sValoreCampo;
                            break;
                        case "LUOGO_NASCITA3":
                            istanza_unica.DatiTerzoSogg.DatiNascita.Luogo.Valore = sValoreCampo;
                            break;
                        case "PROV_NASCITA3":
                            istanza_unica.DatiTerzoSogg.DatiNascita.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_NASCITA3":
                            istanza_unica.DatiTerzoSogg.DatiNascita.Stato.Valore = sValoreCampo;
                            break;
                        case "INDIRIZZO_RES3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Indirizzo.Valore = sValoreCampo;
                            break;
                        case "CIVICO3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Civico.Valore = sValoreCampo;
                            break;
                        case "CAP3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Cap.Valore = sValoreCampo;
                            break;
                        case "COMUNE_RES3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Comune.Valore = sValoreCampo;
                            break;
                        case "FRAZIONE_RES3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Frazione.Valore = sValoreCampo;
                            break;
                        case "PROVINCIA_RES3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_RES3":
                            istanza_unica.DatiTerzoSogg.DatiResidenza.Stato.Valore = sValoreCampo;
                            break;
                        case "NUM_1_4":
                            istanza_unica.Nsogg4 = sValoreCampo;
                            break;
                        case "NUM_2_4":
                            istanza_unica.NsoggRL4 = sValoreCampo;
                            break;
                        case "RUOLO_SOGGETTO4":
                            istanza_unica.Ruolo4 = sValoreCampo;
                            break;
                        case "COGNOME4":
                            istanza_unica.DatiQuartoSogg.Cognome.Valore = sValoreCampo;
                            break;
                        case "NOME4":
                            istanza_unica.DatiQuartoSogg.Nome.Valore = sValoreCampo;
                            break;
                        case "COD_FISC4":
                            istanza_unica.DatiQuartoSogg.CodiceFiscale.Valore = sValoreCampo;
                            break;
                        case "SESSO4":
                            istanza_unica.DatiQuartoSogg.Sesso.Valore = sValoreCampo;
                            break;
                        case "CITTADINANZA4":
                            istanza_unica.DatiQuartoSogg.DatiNascita.Cittadinanza.Valore = sValoreCampo;
                            break;
                        case "DATA_NASCITA4":
                            istanza_unica.DatiQuartoSogg.DatiNascita.DataNascita.Valore = sValoreCampo;
                            break;
                        case "LUOGO_NASCITA4":
                            istanza_unica.DatiQuartoSogg.DatiNascita.Luogo.Valore = sValoreCampo;
                            break;
                        case "PROV_NASCITA4":
                            istanza_unica.DatiQuartoSogg.DatiNascita.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_NASCITA4":
                            istanza_unica.DatiQuartoSogg.DatiNascita.Stato.Valore = sValoreCampo;
                            break;
                        case "INDIRIZZO_RES4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Indirizzo.Valore = sValoreCampo;
                            break;
                        case "CIVICO4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Civico.Valore = sValoreCampo;
                            break;
                        case "CAP4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Cap.Valore = sValoreCampo;
                            break;
                        case "COMUNE_RES4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Comune.Valore = sValoreCampo;
                            break;
                        case "FRAZIONE_RES4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Frazione.Valore = sValoreCampo;
                            break;
                        case "PROVINCIA_RES4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Provincia.Valore = sValoreCampo;
                            break;
                        case "STATO_RES4":
                            istanza_unica.DatiQuartoSogg.DatiResidenza.Stato.Valore = sValoreCampo;
                            break;
                    }
                }

                // Flag position 4 gates only LUOGO_DATA.
                if (arrPagineSezioniStampa[4] == 'S')
                {
                    switch (sNomeCampo.Trim())
                    {
                        case "LUOGO_DATA":
                            istanza_unica.LuogoData = sValoreCampo;
                            break;
                    }
                }

                // Runs for every line, so the plate from TARGA_TELAIO_C1 reaches the object even
                // when the vehicle block is off.
                switch (sNomeCampo.Trim())
                {
                    case "TARGA_TELAIO_C1":
                        istanza_unica.objVeicolo.Targa.Valore = sValoreCampo;
                        break;
                }




            }
            // Page options are built once, after the loop. Pages 1, 2 and 3 all get true when flag
            // position 0 is S and false otherwise. With an empty data file, a missing flag
            // character first throws here.
            List<OpzioniPagina> opzioni_pagina = new List<OpzioniPagina>();
            if (arrPagineSezioniStampa[0] == 'S')
            {
                opzioni_pagina.Add(new OpzioniPagina(1, true));
                opzioni_pagina.Add(new OpzioniPagina(2, true));
                opzioni_pagina.Add(new OpzioniPagina(3, true));
            }
            else
            {
                opzioni_pagina.Add(new OpzioniPagina(1, false));
                opzioni_pagina.Add(new OpzioniPagina(2, false));
                opzioni_pagina.Add(new OpzioniPagina(3, false));
            }
            // Printing goes to NomeStampante. A non-zero return means failure and the object's
            // Errore text is shown, while zero ends the run silently.
            if (istanza_unica.printDocument(NomeStampante, bModPdf, opzioni_pagina, 0, 0) != 0)
            {
                MessageBox.Show(istanza_unica.Errore);
            }
        }
    }
}
