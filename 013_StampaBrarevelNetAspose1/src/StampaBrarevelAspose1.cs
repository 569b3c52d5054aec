/*
 * Fills one of four print forms from a fixed-width data file and sends it to printDocument, with
 * everything driven by command-line arguments. Main looks under the NET Framework Setup registry
 * path for a subkey whose name begins with v3.0, then passes the arguments to ElaboraParametri.
 * ElaboraParametri stores them in static fields, reads every data line into arrFileDati and calls
 * SelezionaModelloStampa, which picks a Stampa method by model code. Each Stampa method splits
 * every stored line into a 17-character key and a value, and copies the value into the matching
 * form property when that key's section flag allows it. It then builds a page list and calls
 * printDocument. The Stampa methods take no parameters and read only the static fields, so
 * ElaboraParametri must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GestioneStampeAspose;
using System.IO;
using System.Collections;
using OpzioniPagina = GestioneStampeAspose.mainPDFL.OpzioniPagina;
using ConfermaCheck = GestioneStampeAspose.mainPDFL.ConfermaCheck;

namespace StampaBrarevelNetAspose1
{
    /// <summary>
    /// Keeps all state in static fields. ElaboraParametri writes these fields once from the
    /// arguments and the data file, and the Stampa methods then read them. No parameters are passed
    /// between these steps.
    /// </summary>
    class StampaBrarevelAspose1
    {
        #region ATTRIBUTI
        /// <summary>
        /// Path of the input data file, taken from the first argument after dropping its first six
        /// characters. ElaboraParametri opens it with a StreamReader, so a missing file raises an
        /// exception that is reported by the message box in ElaboraParametri.
        /// </summary>
        static String PercorsoFileDati = "";
        /// <summary>
        /// Model code from the second argument. ElaboraParametri compares it by exact,
        /// case-sensitive equality to decide whether to read the eighth argument, and
        /// SelezionaModelloStampa compares it the same way. Any other value, including a lowercase
        /// variant, prints nothing.
        /// </summary>
        static String ModelloStampa = "";
        /// <summary>
        /// Output path from the third argument. It is passed unchanged to the constructor of the
        /// form object that the chosen Stampa method builds.
        /// </summary>
        static String PercorsoFileOut = "";
        /// <summary>
        /// Printer name from the fifth argument. Besides going to printDocument, it decides the
        /// fast flag. When the model's fast-flag character is not 'S', a non-blank name makes
        /// blnFast false, and an empty or all-space name keeps it true.
        /// </summary>
        static String NomeStampante = "";
        /// <summary>
        /// Horizontal offset parsed from the sixth argument with Convert.ToInt64. Only StampaNP1B
        /// passes it, together with TopOffset, to printDocument; the other models pass 0 for both.
        /// </summary>
        static Int64 LeftOffset = 0;
        /// <summary>
        /// Vertical offset from the seventh argument, parsed the same way. A non-numeric value
        /// throws FormatException inside ElaboraParametri before the data file is opened.
        /// </summary>
        static Int64 TopOffset = 0;
        /// <summary>
        /// Bold-style switch, read from the eighth argument only when the model is NP1B. StampaNP1B
        /// copies it to the form's stile property only when it equals "S", so any other value
        /// leaves the form's own setting in place.
        /// </summary>
        static String Grassetto = "";
        /// <summary>
        /// Every line of the data file in file order, including empty lines. The Stampa methods
        /// walk it from first to last. For keys that append text, the order of the lines in the
        /// file therefore becomes the order of the joined text, and for plain assignments the last
        /// line with a given key wins.
        /// </summary>
        static ArrayList arrFileDati = new ArrayList();
        /// <summary>
        /// Single-character flags from the fourth argument, where 'S' means yes. Position 0 adds
        /// page 1 with option true, 1 to 7 enable page-1 sections, 8 adds page 2 with option true,
        /// 9 to 11 enable page-2 sections, 12 adds page 3, and 13 forces the fast flag for NP2C and
        /// NP2D. NP3C reads its fast flag at position 9, NP1B at position 0. A position past the
        /// end of the array throws IndexOutOfRangeException, so NP2C and NP2D need at least 14
        /// characters.
        /// </summary>
        static Char[] arrPagineSezioniStampa;       
        #endregion
     
        /// <summary>
        /// Checks the framework registry entry, then requires at least one argument before
        /// processing. Exceptions raised during the registry check are caught here and shown with
        /// the title "Stampe Generico". Exceptions inside ElaboraParametri and the printing it
        /// triggers are caught there instead, so they never reach this handler.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                // Becomes true only if some subkey name under the registry path begins with
                // "v3.0". StartsWith compares the leading characters literally, so names such as
                // "v2.0.50727" or "v3.5" do not match.
                bool Cfnet3 = false;
                //Controllo presenza di .NetFramework 3    
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
                key.GetSubKeyNames();
                // Scans all subkey names without stopping at the first match. The loop only ever
                // sets the flag to true, so the order of the names returned does not affect the
                // outcome.
                foreach (string FrameworkVersion in key.GetSubKeyNames())
                {
                    if (FrameworkVersion.StartsWith("v3.0"))
                    {
                        Cfnet3 = true;
                    }
                }
                // Without a matching subkey the program ends here with no message and no output.
                // To the caller, a missing framework entry therefore looks the same as a run that
                // had nothing to print.
                if (Cfnet3 == false)
                {
                    return;
                }
                // Only checks that at least one argument exists. ElaboraParametri then indexes
                // positions 0 to 6 directly, so fewer than seven arguments raise
                // IndexOutOfRangeException inside it and produce its message box rather than the
                // one below.
                if (args.Length > 0)
                {
                    ElaboraParametri(args);
                }
                else
                {
                    // Reached only when the argument list is completely empty; nothing else is
                    // done in that case.
                    MessageBox.Show("Parametri non corretti.");
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Stampe Generico");
            }
        }

        /// <summary>
        /// Parses the positional arguments into the static fields, loads the data file into
        /// arrFileDati and dispatches to the model's Stampa method. Each argument starts with a
        /// fixed-length prefix that Substring cuts off, so the order is fixed: data file, model,
        /// output path, flags, printer, left offset, top offset, and for NP1B a bold switch. Any
        /// exception raised here or in the printing that follows is shown in one message box titled
        /// "Stampe", such as a short argument, a bad number or an unreadable file.
        /// </summary>
        static private void ElaboraParametri(String[] Parametri)
        {
            string strRiga = "";
            try
            {
                // Substring(6) keeps everything from index 6 on, so the first argument must be at
                // least six characters long. A ten-character argument yields a four-character
                // path. An argument of exactly six characters yields an empty path, which
                // StreamReader rejects with an ArgumentException.
                PercorsoFileDati = Parametri[0].Substring(6);
                // The model prefix is five characters long, so an argument shorter than five
                // throws ArgumentOutOfRangeException before any later argument is read.
                ModelloStampa = Parametri[1].Substring(5);
                PercorsoFileOut = Parametri[2].Substring(9);
                // The flags are kept as a char array so each Stampa method can test single
                // positions. The prefix here is five characters. If the text after it is
                // "SSNNNNNNNNNNNN", positions 0 and 1 are 'S' and positions 2 to 13 are 'N'.
                arrPagineSezioniStampa = Parametri[3].Substring(5).ToCharArray();
                NomeStampante = Parametri[4].Substring(7);
                // Convert.ToInt64 accepts an optional sign followed by digits. Non-numeric text
                // throws FormatException and values outside the Int64 range throw
                // OverflowException; both are caught below.
                LeftOffset = Convert.ToInt64(Parametri[5].Substring(9));
                TopOffset = Convert.ToInt64(Parametri[6].Substring(8));
                // The eighth argument is read only for NP1B, so the other models work with seven
                // arguments while NP1B needs eight. The prefix of this argument is eleven
                // characters long.
                if (ModelloStampa == "NP1B")
                {
                    Grassetto = Parametri[7].Substring(11);
                }
                // Opens the data file with UTF-7 decoding and fills arrFileDati one line per
                // entry, before any printing starts.
                System.IO.StreamReader FileDati1 = new System.IO.StreamReader(PercorsoFileDati, Encoding.UTF7);
                // strRiga starts as an empty string so the loop body runs at least once. After the
                // last line, ReadLine returns null, the inner check keeps that null out of the
                // list, and the loop condition ends the loop. An empty file leaves arrFileDati
                // empty, and the chosen Stampa method then calls printDocument on a form with no
                // values assigned.
                while (strRiga != null)
                {
                    strRiga = FileDati1.ReadLine();
                    if (strRiga != null) { arrFileDati.Add(strRiga); }
                }
                FileDati1.Close();
                // Dispatch happens inside this try block. Every exception from the Stampa methods
                // is therefore reported by the handler below rather than in Main, including a flag
                // string that is too short and exceptions thrown by printDocument.
                SelezionaModelloStampa();                
            }
            catch (Exception ex)
            {
                // The title "Stampe" tells these errors apart from the ones caught in Main, which
                // use "Stampe Generico".
                MessageBox.Show(ex.Message, "Stampe");
            }
        }

        /// <summary>
        /// Chooses the Stampa method by exact model code. Only NP2C, NP2D, NP3C and NP1B are
        /// handled. Any other code, such as "np2c" or an empty string, reaches the default branch,
        /// and the run ends without output or message.
        /// </summary>
        static private void SelezionaModelloStampa()
        {
            switch (ModelloStampa)
            {
                case "NP2C":
                    StampaNP2C();
                    break;
                case "NP2D":
                    StampaNP2D();
                    break;
                case "NP3C":
                    StampaNP3C();
                    break;
                case "NP1B":
                    StampaNP1B();
                    break;
                default:
                    //Niente                    
                    break;
            }
        }

        /// <summary>
        /// Fills an NP2C form from the data lines and prints it. For each line it derives key and
        /// value, then tests the section flags in turn. For each enabled section it matches the key
        /// against that section's keys, so a key belonging to a disabled section is ignored. After
        /// the loop it works out the fast flag and the page list and calls printDocument.
        /// </summary>
        static private void StampaNP2C()
        {
            // Initial value only. The block after the loop assigns blnFast on every path before it
            // is used.
            Boolean blnFast = true;
            // The form object receives the output path and true. It holds every value assigned
            // below until printDocument produces the output.
            clsNP2C NP2C = new clsNP2C(PercorsoFileOut,true);
            String strDatiRiga = "", strValoreRiga = "";
            // Each stored line is handled on its own, except for the fields that append to text
            // built by earlier lines.
            foreach (string Riga in arrFileDati)
            {
                // The key occupies the first 17 characters and the value is the rest of the line.
                // For example, "TargaF" followed by 11 spaces and then "XYZ" is 20 characters
                // long; the key is "TargaF" after trimming and the value is "XYZ". The value is
                // not trimmed here, so any padding it carries reaches the form unless its case
                // trims it.
                if (Riga.Length > 17)
                {
                    strDatiRiga = Riga.Substring(0, 17);
                    strValoreRiga = Riga.Substring(17);
                }
                else
                {
                    // Lines of 17 characters or fewer are treated as all key with an empty value.
                    // An empty line gives an empty key that matches no case. A line of exactly 17
                    // characters would give the same empty value through either branch.
                    strDatiRiga = Riga.Substring(0, Riga.Length);
                    strValoreRiga = "";
                }

                //Prima pagina
                if (arrPagineSezioniStampa[1] == 'S')
                {
                    // The key is trimmed before matching, so padding inside the 17-character field
                    // does not matter, but letter case does: "targaf" matches nothing. In this
                    // method, keys for front-page fields end in F and keys for back-page fields
                    // end in R.
                    switch (strDatiRiga.Trim())
                    {
                        case "NumProgrPraticF":
                            NP2C.NumeroPratica.Valore = strValoreRiga;
                            break;
                        case "UffProvincialeDF":
                            NP2C.UfficioOpertivo.Valore = strValoreRiga;
                            break;
                        case "CodFormalF":
                            NP2C.CodiceFormalita.Valore = strValoreRiga;
                            break;
                        case "TargaF":
                            NP2C.TargaFronte.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione VEICOLO
                if (arrPagineSezioniStampa[2] == 'S')
                {
                    // Vehicle values go into DatiVeicolo only when position 2 is 'S'. Every case
                    // copies the raw value, so the form receives exactly the text of the line
                    // after column 17.
                    switch (strDatiRiga.Trim())
                    {
                        case "DescrizClasVeicF":
                            NP2C.DatiVeicolo.Classe.Valore = strValoreRiga;
                            break;
                        case "CodClasVeicF":
                            NP2C.DatiVeicolo.CodiceClasse.Valore = strValoreRiga;
                            break;
                        case "UsoDestinazVeicF":
                            NP2C.DatiVeicolo.Uso.Valore = strValoreRiga;
                            break;
                        case "NumOmologazF":
                            NP2C.DatiVeicolo.Omologazione.Valore = strValoreRiga;
                            break;
                        case "FabbricaVeicF":
                            NP2C.DatiVeicolo.FabbricaTipo.Valore = strValoreRiga;
                            break;
                        case "TipoVeicF":
                            NP2C.DatiVeicolo.Tipo.Valore = strValoreRiga;
                            break;
                        case "NumTelaioVeicF":
                            NP2C.DatiVeicolo.NumeroTelaio.Valore = strValoreRiga;
                            break;
                        case "DataPrimaImmatrF":
                            NP2C.DatiVeicolo.DataPrimaImmatricolazione.Valore = strValoreRiga;
                            break;
                        case "TargaPrecF":
                            NP2C.DatiVeicolo.TargaPrecedente.Valore = strValoreRiga;
                            break;
                        case "NazionalitaF":
                            NP2C.DatiVeicolo.NazionalitaFabbricazione.Valore = strValoreRiga;
                            break;
                        case "CarrozzeriaF":
                            NP2C.DatiVeicolo.Carrozzeria.Valore = strValoreRiga;
                            break;
                        case "SpecialitaF":
                            NP2C.DatiVeicolo.Destinazione.Valore = strValoreRiga;
                            break;
                        case "allestimentoF":
                            NP2C.DatiVeicolo.Allestimento.Valore = strValoreRiga;
                            break;
                        case "AlimentazioneF":
                            NP2C.DatiVeicolo.Alimentazione.Valore = strValoreRiga;
                            break;
                        case "CilindrataF":
                            NP2C.DatiVeicolo.Cilindrata.Valore = strValoreRiga;
                            break;
                        case "KwF":
                            NP2C.DatiVeicolo.PotenzaFiscale.Valore = strValoreRiga;
                            break;
                        case "AssiF":
                            NP2C.DatiVeicolo.NumeroAssi.Valore = strValoreRiga;
                            break;
                        case "PostiF":
                            NP2C.DatiVeicolo.NumeroPostiTotali.Valore = strValoreRiga;
                            break;
                        case "TaraF":
                            NP2C.DatiVeicolo.Tara.Valore = strValoreRiga;
                            break;
                        case "PortataF":
                            NP2C.DatiVeicolo.Portata.Valore = strValoreRiga;
                            break;
                        case "PesoComplesF":
                            NP2C.DatiVeicolo.MassaComplessiva.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione VENDITORE
                if (arrPagineSezioniStampa[3] == 'S')
                {
                    // Seller keys use the Contr/Contro stems and fill DatiVenditore, including its
                    // nested birth and residence objects.
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomContrF":
                            NP2C.DatiVenditore.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocControF":
                            NP2C.DatiVenditore.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeControF":
                            NP2C.DatiVenditore.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoControF":
                            NP2C.DatiVenditore.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleContrF":
                            NP2C.DatiVenditore.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascControF":
                            NP2C.DatiVenditore.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascControF":
                            NP2C.DatiVenditore.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascControF":
                            NP2C.DatiVenditore.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoControF":
                            NP2C.DatiVenditore.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoControF":
                            NP2C.DatiVenditore.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResControF":
                            NP2C.DatiVenditore.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidContrF":
                            NP2C.DatiVenditore.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidControF":
                            NP2C.DatiVenditore.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidControF":
                            NP2C.DatiVenditore.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "NumSoggControF":
                            NP2C.DatiVenditore.Numero.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione ACQUIRENTE
                if (arrPagineSezioniStampa[4] == 'S')
                {
                    // Buyer keys mirror the seller block with the Favor/Favore stems and fill
                    // DatiAcquirente. A line only fills the buyer when position 4 is 'S', even if
                    // the seller section is enabled.
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomFavorF":
                            NP2C.DatiAcquirente.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocFavoreF":
                            NP2C.DatiAcquirente.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeFavoreF":
                            NP2C.DatiAcquirente.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoFavoreF":
                            NP2C.DatiAcquirente.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleFavorF":
                            NP2C.DatiAcquirente.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascFavoreF":
                            NP2C.DatiAcquirente.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascFavoreF":
                            NP2C.DatiAcquirente.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascFavoreF":
                            NP2C.DatiAcquirente.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoFavoreF":
                            NP2C.DatiAcquirente.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoFavoreF":
                            NP2C.DatiAcquirente.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResFavoreF":
                            NP2C.DatiAcquirente.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidFavorF":
                            NP2C.DatiAcquirente.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidFavoreF":
                            NP2C.DatiAcquirente.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidFavoreF":
                            NP2C.DatiAcquirente.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "NumSoggFavoreF":
                            NP2C.DatiAcquirente.Numero.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione DOCUMENTAZIONE
                if (arrPagineSezioniStampa[5] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // The documentation block mixes three kinds of field. Dates and amounts
                        // are copied as text. Check fields are set by any non-blank value. The
                        // AltriDati lines are joined into one text.
                        case "DataAttoF":
                            NP2C.DatiDocumentazione.Atto.Data.Valore = strValoreRiga;
                            break;
                        case "FormaAttoF":
                            NP2C.DatiDocumentazione.Atto.Forma.Valore = strValoreRiga;
                            break;
                        case "PrezzoVeicF":
                            NP2C.DatiDocumentazione.Atto.PrezzoVeicolo.Valore = strValoreRiga;
                            break;
                        case "DataImmatricolF":
                            NP2C.DatiDocumentazione.CartaCircolazione.DataImmatricolazione.Valore = strValoreRiga;
                            break;
                        case "DataEffetRilasF":
                            NP2C.DatiDocumentazione.CartaCircolazione.DataEffettivoRilascio.Valore = strValoreRiga;
                            break;
                        case "DataConformitaF":
                            NP2C.DatiDocumentazione.CartaCircolazione.DataConformita.Valore = strValoreRiga;
                            break;
                        case "DataCartaCircEsF":
                            NP2C.DatiDocumentazione.CartaCircolazione.DataEstera.Valore = strValoreRiga;
                            break;
                        case "LeasingF":
                            // Check fields are set but never cleared. Any non-blank value sets
                            // ConfermaCheck.S whatever its text, while a blank value leaves the
                            // field at the form's initial setting. A value of "N" therefore still
                            // counts as checked.
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiDocumentazione.isLeasing = ConfermaCheck.S; }
                            break;
                        case "PattoRiservDomF":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiDocumentazione.isPattoRiservatoDominio = ConfermaCheck.S; }
                            break;
                        case "DataScadLeasingF":
                            NP2C.DatiDocumentazione.DataScadenzaLeasing.Valore = strValoreRiga;
                            break;
                        case "ImpConcorrenzaF":
                            NP2C.DatiDocumentazione.ImportoConcorrenza.Valore = strValoreRiga;
                            break;
                        case "AttoSoggettoIvaF":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiDocumentazione.isAttoSoggettoIVA = ConfermaCheck.S; }
                            break;
                        case "TitoloCumulAttiF":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiDocumentazione.isTitoloCumulativo = ConfermaCheck.S; }
                            break;
                        case "RichiestaUrgentF":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiDocumentazione.isRavvedimentoOperoso = ConfermaCheck.S; }
                            break;
                        case "AltriDati1F":
                            // AltriDati1F starts the text and overwrites anything AltriDati2F to
                            // 5F added before it, so the first line must come before its
                            // continuations in the file.
                            NP2C.DatiDocumentazione.AltriDati.Valore = strValoreRiga;
                            break;                        
                        case "AltriDati2F":
                            // Each continuation trims the text so far, adds one space and appends
                            // the raw value. "VENDITA  " followed by "CON RISERVA" gives "VENDITA
                            // CON RISERVA". A blank continuation adds a trailing space, which the
                            // next continuation trims away.
                            NP2C.DatiDocumentazione.AltriDati.Valore = NP2C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;                        
                        case "AltriDati3F":
                            NP2C.DatiDocumentazione.AltriDati.Valore = NP2C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;                        
                        case "AltriDati4F":
                            NP2C.DatiDocumentazione.AltriDati.Valore = NP2C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;                        
                        case "AltriDati5F":
                            NP2C.DatiDocumentazione.AltriDati.Valore = NP2C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;
                    }
                }
                //Sezione GENERALITA'
                if (arrPagineSezioniStampa[6] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // The agency code is a single plain assignment. Generalita2F starts the
                        // stamp text and Generalita3F appends to it with the same trim-and-space
                        // joining as AltriDati.
                        case "Generalita1F":
                            NP2C.CodiceAgenzia.Valore = strValoreRiga;
                            break;
                        case "Generalita2F":
                            NP2C.Timbro.Valore = strValoreRiga;
                            break;
                        case "Generalita3F":
                            NP2C.Timbro.Valore = NP2C.Timbro.Valore.Trim() + " " + strValoreRiga;
                            break;
                    }
                }
                //Sezione PAGAMENTI
                if (arrPagineSezioniStampa[7] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // Amounts are copied as text without parsing, one key per row for the
                        // first and the second presentation. Nothing here adds them up, so the
                        // Totale and TotaleInLettere keys must already carry the final figures.
                        case "IetPrimaPresentF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.IPT.Valore = strValoreRiga;
                            break;
                        case "IetSecondPresenF":
                            NP2C.DatiImportiPratica.SecondaPresentazione.IPT.Valore = strValoreRiga;
                            break;
                        case "SovrIetPrimaPreF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                            break;
                        case "SovrIetSecPresF":
                            NP2C.DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                            break;
                        case "ApIetPrimaPresF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.Interessi.Valore = strValoreRiga;
                            break;
                        case "ApIetSecPres":
                            NP2C.DatiImportiPratica.SecondaPresentazione.Interessi.Valore = strValoreRiga;
                            break;
                        case "EmolDirPrimaPreF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore = strValoreRiga;
                            break;
                        case "EmolDirSecPresF":
                            NP2C.DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore = strValoreRiga;
                            break;
                        case "ImpBolPrimaPresF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                            break;
                        case "ImpBolSecPresF":
                            NP2C.DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                            break;
                        case "TotalePrimaPresF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.Totale.Valore = strValoreRiga;
                            break;
                        case "TotaleSecPresF":
                            NP2C.DatiImportiPratica.SecondaPresentazione.Totale.Valore = strValoreRiga;
                            break;
                        case "TotPrimaPresLetF":
                            NP2C.DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                            break;
                        case "TotSecPresLetF":
                            NP2C.DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                            break;
                    }
                }

                //Pagina 2 Retro
                if (arrPagineSezioniStampa[9] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "TargaR":
                            // The back-page plate is filled from the TargaR key only when position
                            // 9 is 'S'. This is independent of the front-page TargaF handled under
                            // position 1, so the two plates can differ if the file gives different
                            // values.
                            NP2C.TargaRetro.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione NOMIMATIVO AGGIUNTIVO
                if (arrPagineSezioniStampa[10] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // The additional-name block reuses the buyer key stems with an R suffix.
                        // CognODenomFavorF and CognODenomFavorR therefore fill different objects
                        // and never overwrite each other.
                        case "CognODenomFavorR":
                            NP2C.DatiNominativoAggiuntivo.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocFavoreR":
                            NP2C.DatiNominativoAggiuntivo.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeFavoreR":
                            NP2C.DatiNominativoAggiuntivo.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoFavoreR":
                            NP2C.DatiNominativoAggiuntivo.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleFavorR":
                            NP2C.DatiNominativoAggiuntivo.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidFavorR":
                            NP2C.DatiNominativoAggiuntivo.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidFavoreR":
                            NP2C.DatiNominativoAggiuntivo.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "QualifSoggR":
                            NP2C.DatiNominativoAggiuntivo.QualficaSoggetto.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione ISTANZA ACQUIRENTE
                if (arrPagineSezioniStampa[11] == 'S')
                {
                    // Position 11 governs the buyer request on page 2. The request holds its own
                    // text, check fields, the buyer's identity document, place and date, and a
                    // nested copy of seller data.
                    switch (strDatiRiga.Trim())
                    {
                        case "UffProvPRAR":
                            NP2C.DatiIstanzaAcquirente.UfficioProvinciale.Valore = strValoreRiga;
                            break;
                        case "AcquiRiga1R":
                            // AcquiRiga1R starts the request text trimmed. AcquiRiga2R to 6R trim
                            // both the text so far and the new value and join them with one space,
                            // so "IL SOTTOSCRITTO " followed by "  CHIEDE" gives "IL SOTTOSCRITTO
                            // CHIEDE".
                            NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore = strValoreRiga.Trim();
                            break;
                        case "AcquiRiga2R":
                            NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore = NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore.Trim() + " " + strValoreRiga.Trim();
                            break;
                        case "AcquiRiga3R":
                            NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore = NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "AcquiRiga4R":
                            NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore = NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "AcquiRiga5R":
                            NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore = NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "AcquiRiga6R":
                            NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore = NP2C.DatiIstanzaAcquirente.TestoIstanza.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "FlagRappLegAcqR":
                            // These check fields follow the same rule as the others: a non-blank
                            // value sets S, and a blank value leaves the previous state.
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isLegaleRappresentante = ConfermaCheck.S; }
                            break;
                        case "FlagProcMadAcqR":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isProcuratoreMandatario = ConfermaCheck.S; }
                            break;
                        case "FlagLocAcqR":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isLocatarioDitta = ConfermaCheck.S; }
                            break;
                        case "TipoDocAcqR":
                            NP2C.DatiIstanzaAcquirente.DocumentoAcquirente.Tipologia.Valore = strValoreRiga;
                            break;
                        case "NumDocAcqR":
                            NP2C.DatiIstanzaAcquirente.DocumentoAcquirente.Numero.Valore = strValoreRiga;                            
                            break;
                        case "EnteRilDocAcqR":
                            NP2C.DatiIstanzaAcquirente.DocumentoAcquirente.EnteRilascio.Valore = strValoreRiga;                            
                            break;
                        case "DataRilDocAcqR":
                            NP2C.DatiIstanzaAcquirente.DocumentoAcquirente.DataRilascio.Valore = strValoreRiga;                            
                            break;
                        case "LuogoDataR":
                            NP2C.DatiIstanzaAcquirente.LuogoDataAcquirente.Valore = strValoreRiga;
                            // The seller's place and date copy the buyer's only when the seller
                            // surname or name already holds non-blank text. CognomeVendR and
                            // NomeVendR are matched in this same switch, so they must come before
                            // LuogoDataR in the file. If they come after it, LuogoDataVenditore
                            // keeps whatever value it had.
                            if (NP2C.DatiIstanzaAcquirente.DatiVenditore.Cognome.Valore.Trim().Length > 0 || NP2C.DatiIstanzaAcquirente.DatiVenditore.Nome.Valore.Trim().Length > 0)
                            {
                                NP2C.DatiIstanzaAcquirente.LuogoDataVenditore.Valore = strValoreRiga;
                            }                            
                            break;
                        case "EvidAttoSoIvaR":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isAttoNonIVA = ConfermaCheck.S; }
                            break;
                        case "EvidAttoNonSoIvR":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isAttoIVA = ConfermaCheck.S; }
                            break;
                        case "PrezzoVeicR":
                            if (strValoreRiga.Trim().Length > 0)
                            {
                                // A blank price leaves the field untouched. Otherwise the label is
                                // prefixed, so "12.000" becomes "PREZZO VEICOLO IN EURO: 12.000".
                                // Reassigning strValoreRiga affects only this line, since the next
                                // iteration recomputes it.
                                strValoreRiga = "PREZZO VEICOLO IN EURO: " + strValoreRiga;
                                NP2C.DatiIstanzaAcquirente.PrezzoVeicolo.Valore = strValoreRiga;
                            }                            
                            break;
                        case "CognomeVendR":
                            // Seller data inside the request form a separate object from the
                            // page-1 seller. They are filled from the Vend-named R keys, so the
                            // two can hold different values.
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.Cognome.Valore = strValoreRiga;
                            break;
                        case "NomeVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.Nome.Valore = strValoreRiga;
                            break;
                        case "ComuneNascVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascitaVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ResComuneVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "ResViaVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "ResNumCivicoVenR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "ResCapVendR":
                            NP2C.DatiIstanzaAcquirente.DatiVenditore.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "FlagProcMandVenR":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isVenditoreProcuratoreMandatario = ConfermaCheck.S; }
                            break;
                        case "RappLegaleVendR":
                            if (strValoreRiga.Trim().Length > 0) { NP2C.DatiIstanzaAcquirente.isVenditoreLegaleRappresentante = ConfermaCheck.S; }
                            break;
                        case "NumDocVendR":
                            NP2C.DatiIstanzaAcquirente.DocumentoVenditore.Numero.Valore = strValoreRiga;
                            break;
                    }
                }

            }
            //Gestione pagine non stampate nemmeno nel 'web'
            if (arrPagineSezioniStampa[13] == 'S')
            {
                // An 'S' at position 13 forces blnFast to true whatever printer was given.
                // Otherwise a non-blank printer name turns it false. With 'N' at position 13,
                // printer "Printer1" gives false and a blank printer gives true.
                blnFast = true;
            }
            else
            {
                //Nel caso di stampa forzata
                if (NomeStampante.Trim().Length > 0) { blnFast = false; } else { blnFast = true; }
            }
            // Builds the pages passed to printDocument, each with a page number and a boolean
            // option. Page 1 gets true when position 0 is 'S', otherwise false when any of
            // positions 1 to 7 is 'S', and is left out when none are. Page 2 follows the same rule
            // with position 8 and positions 9 to 11. Page 3 is added, with true, only for position
            // 12. "NSNNNNNNNSNNNN" yields page 1 with false, page 2 with false, and no page 3.
            List<OpzioniPagina> PagineDaConsiderare = new List<OpzioniPagina>();
            //--------------------------------------------------
            //1° Pagina
            if (arrPagineSezioniStampa[0] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(1, true)); }
            else if (arrPagineSezioniStampa[1] == 'S' || arrPagineSezioniStampa[5] == 'S' || arrPagineSezioniStampa[2] == 'S' || arrPagineSezioniStampa[3] == 'S' || arrPagineSezioniStampa[4] == 'S' || arrPagineSezioniStampa[6] == 'S' || arrPagineSezioniStampa[7] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(1, false)); }
            //--------------------------------------------------
            //2° Pagina
            if (arrPagineSezioniStampa[8] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(2, true)); }
            else if (arrPagineSezioniStampa[9] == 'S' || arrPagineSezioniStampa[10] == 'S' || arrPagineSezioniStampa[11] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(2, false)); }
            //--------------------------------------------------
            //3° Pagina
            if (arrPagineSezioniStampa[12] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(3, true)); }
            //--------------------------------------------------
            if (NP2C.printDocument(NomeStampante, blnFast, PagineDaConsiderare, 0, 0) != 0)
            {
                // printDocument signals failure with a non-zero return, and the text in Errore is
                // then shown. A zero return ends the method silently. Exceptions thrown by
                // printDocument are not caught here but in ElaboraParametri.
                MessageBox.Show(NP2C.Errore, "Print PDF Np2c");
            }

        }

        /// <summary>
        /// Same flow as StampaNP2C for an NP2D form: the page-1 sections, the additional name, the
        /// fast flag and the page list follow the same rules. It differs in the formality
        /// description on page 1. It also differs at position 11, which here fills the sale
        /// declaration and its signature authentication instead of the buyer request.
        /// </summary>
        static private void StampaNP2D()
        {
            Boolean blnFast = true;
            clsNP2D NP2D = new clsNP2D(PercorsoFileOut,true);
            String strDatiRiga = "", strValoreRiga = "";
            foreach (string Riga in arrFileDati)
            {
                if (Riga.Length > 17)
                {
                    strDatiRiga = Riga.Substring(0, 17);
                    strValoreRiga = Riga.Substring(17);
                }
                else
                {
                    strDatiRiga = Riga.Substring(0, Riga.Length);
                    strValoreRiga = "";
                }

                //Prima pagina
                if (arrPagineSezioniStampa[1] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "NumProgrPraticF":
                            NP2D.NumeroPratica.Valore = strValoreRiga;
                            break;
                        case "UffProvincialeDF":
                            NP2D.UfficioOpertivo.Valore = strValoreRiga;
                            break;
                        case "CodFormalF":
                            NP2D.CodiceFormalita.Valore = strValoreRiga;
                            break;
                        case "TargaF":
                            NP2D.TargaFronte.Valore = strValoreRiga;
                            break;
                        case "DescrizFormalF":
                            // NP2C has no case for DescrizFormalF, so the same line is ignored
                            // there but fills Formalita here.
                            NP2D.Formalita.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione VEICOLO
                if (arrPagineSezioniStampa[2] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "DescrizClasVeicF":
                            NP2D.DatiVeicolo.Classe.Valore = strValoreRiga;
                            break;
                        case "CodClasVeicF":
                            NP2D.DatiVeicolo.CodiceClasse.Valore = strValoreRiga;
                            break;
                        case "UsoDestinazVeicF":
                            NP2D.DatiVeicolo.Uso.Valore = strValoreRiga;
                            break;
                        case "NumOmologazF":
                            NP2D.DatiVeicolo.Omologazione.Valore = strValoreRiga;
                            break;
                        case "FabbricaVeicF":
                            NP2D.DatiVeicolo.FabbricaTipo.Valore = strValoreRiga;
                            break;
                        case "TipoVeicF":
                            NP2D.DatiVeicolo.Tipo.Valore = strValoreRiga;
                            break;
                        case "NumTelaioVeicF":
                            NP2D.DatiVeicolo.NumeroTelaio.Valore = strValoreRiga;
                            break;
                        case "DataPrimaImmatrF":
                            NP2D.DatiVeicolo.DataPrimaImmatricolazione.Valore = strValoreRiga;
                            break;
                        case "TargaPrecF":
                            NP2D.DatiVeicolo.TargaPrecedente.Valore = strValoreRiga;
                            break;
                        case "NazionalitaF":
                            NP2D.DatiVeicolo.NazionalitaFabbricazione.Valore = strValoreRiga;
                            break;
                        case "CarrozzeriaF":
                            NP2D.DatiVeicolo.Carrozzeria.Valore = strValoreRiga;
                            break;
                        case "SpecialitaF":
                            NP2D.DatiVeicolo.Destinazione.Valore = strValoreRiga;
                            break;
                        case "allestimentoF":
                            NP2D.DatiVeicolo.Allestimento.Valore = strValoreRiga;
                            break;
                        case "AlimentazioneF":
                            NP2D.DatiVeicolo.Alimentazione.Valore = strValoreRiga;
                            break;
                        case "CilindrataF":
                            NP2D.DatiVeicolo.Cilindrata.Valore = strValoreRiga;
                            break;
                        case "KwF":
                            NP2D.DatiVeicolo.PotenzaFiscale.Valore = strValoreRiga;
                            break;
                        case "AssiF":
                            NP2D.DatiVeicolo.NumeroAssi.Valore = strValoreRiga;
                            break;
                        case "PostiF":
                            NP2D.DatiVeicolo.NumeroPostiTotali.Valore = strValoreRiga;
                            break;
                        case "TaraF":
                            NP2D.DatiVeicolo.Tara.Valore = strValoreRiga;
                            break;
                        case "PortataF":
                            NP2D.DatiVeicolo.Portata.Valore = strValoreRiga;
                            break;
                        case "PesoComplesF":
                            NP2D.DatiVeicolo.MassaComplessiva.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione VENDITORE
                if (arrPagineSezioniStampa[3] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomContrF":
                            NP2D.DatiVenditore.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocControF":
                            NP2D.DatiVenditore.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeControF":
                            NP2D.DatiVenditore.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoControF":
                            NP2D.DatiVenditore.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleContrF":
                            NP2D.DatiVenditore.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascControF":
                            NP2D.DatiVenditore.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascControF":
                            NP2D.DatiVenditore.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascControF":
                            NP2D.DatiVenditore.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoControF":
                            NP2D.DatiVenditore.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoControF":
                            NP2D.DatiVenditore.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResControF":
                            NP2D.DatiVenditore.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidContrF":
                            NP2D.DatiVenditore.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidControF":
                            NP2D.DatiVenditore.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidControF":
                            NP2D.DatiVenditore.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "NumSoggControF":
                            NP2D.DatiVenditore.Numero.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione ACQUIRENTE
                if (arrPagineSezioniStampa[4] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomFavorF":
                            NP2D.DatiAcquirente.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocFavoreF":
                            NP2D.DatiAcquirente.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeFavoreF":
                            NP2D.DatiAcquirente.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoFavoreF":
                            NP2D.DatiAcquirente.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleFavorF":
                            NP2D.DatiAcquirente.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascFavoreF":
                            NP2D.DatiAcquirente.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascFavoreF":
                            NP2D.DatiAcquirente.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascFavoreF":
                            NP2D.DatiAcquirente.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoFavoreF":
                            NP2D.DatiAcquirente.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoFavoreF":
                            NP2D.DatiAcquirente.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResFavoreF":
                            NP2D.DatiAcquirente.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidFavorF":
                            NP2D.DatiAcquirente.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidFavoreF":
                            NP2D.DatiAcquirente.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidFavoreF":
                            NP2D.DatiAcquirente.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "NumSoggFavoreF":
                            NP2D.DatiAcquirente.Numero.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione DOCUMENTAZIONE
                if (arrPagineSezioniStampa[5] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "DataAttoF":
                            NP2D.DatiDocumentazione.Atto.Data.Valore = strValoreRiga;
                            break;
                        case "FormaAttoF":
                            NP2D.DatiDocumentazione.Atto.Forma.Valore = strValoreRiga;
                            break;
                        case "PrezzoVeicF":
                            NP2D.DatiDocumentazione.Atto.PrezzoVeicolo.Valore = strValoreRiga;
                            break;
                        case "DataImmatricolF":
                            NP2D.DatiDocumentazione.CartaCircolazione.DataImmatricolazione.Valore = strValoreRiga;
                            break;
                        case "DataEffetRilasF":
                            NP2D.DatiDocumentazione.CartaCircolazione.DataEffettivoRilascio.Valore = strValoreRiga;
                            break;
                        case "DataConformitaF":
                            NP2D.DatiDocumentazione.CartaCircolazione.DataConformita.Valore = strValoreRiga;
                            break;
                        case "DataCartaCircEsF":
                            NP2D.DatiDocumentazione.CartaCircolazione.DataEstera.Valore = strValoreRiga;
                            break;
                        case "LeasingF":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DatiDocumentazione.isLeasing = ConfermaCheck.S; }
                            break;
                        case "PattoRiservDomF":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DatiDocumentazione.isPattoRiservatoDominio = ConfermaCheck.S; }
                            break;
                        case "DataScadLeasingF":
                            NP2D.DatiDocumentazione.DataScadenzaLeasing.Valore = strValoreRiga;
                            break;
                        case "ImpConcorrenzaF":
                            NP2D.DatiDocumentazione.ImportoConcorrenza.Valore = strValoreRiga;
                            break;
                        case "AttoSoggettoIvaF":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DatiDocumentazione.isAttoSoggettoIVA = ConfermaCheck.S; }
                            break;
                        case "TitoloCumulAttiF":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DatiDocumentazione.isTitoloCumulativo = ConfermaCheck.S; }
                            break;
                        case "RichiestaUrgentF":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DatiDocumentazione.isRavvedimentoOperoso = ConfermaCheck.S; }
                            break;
                        case "AltriDati1F":
                            NP2D.DatiDocumentazione.AltriDati.Valore = strValoreRiga;
                            break;                        
                        case "AltriDati2F":
                            NP2D.DatiDocumentazione.AltriDati.Valore = NP2D.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;                        
                        case "AltriDati3F":
                            NP2D.DatiDocumentazione.AltriDati.Valore = NP2D.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;                        
                        case "AltriDati4F":
                            NP2D.DatiDocumentazione.AltriDati.Valore = NP2D.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;                        
                        case "AltriDati5F":
                            NP2D.DatiDocumentazione.AltriDati.Valore = NP2D.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;
                    }
                }
                //Sezione GENERALITA'
                if (arrPagineSezioniStampa[6] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "Generalita1F":
                            NP2D.CodiceAgenzia.Valore = strValoreRiga;
                            break;
                        case "Generalita2F":
                            NP2D.Timbro.Valore = strValoreRiga;
                            break;
                        case "Generalita3F":
                            NP2D.Timbro.Valore = NP2D.Timbro.Valore.Trim() + " " + strValoreRiga;
                            break;
                    }
                }
                //Sezione PAGAMENTI
                if (arrPagineSezioniStampa[7] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "IetPrimaPresentF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.IPT.Valore = strValoreRiga;
                            break;
                        case "IetSecondPresenF":
                            NP2D.DatiImportiPratica.SecondaPresentazione.IPT.Valore = strValoreRiga;
                            break;
                        case "SovrIetPrimaPreF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                            break;
                        case "SovrIetSecPresF":
                            NP2D.DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                            break;
                        case "ApIetPrimaPresF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.Interessi.Valore = strValoreRiga;
                            break;
                        case "ApIetSecPres":
                            NP2D.DatiImportiPratica.SecondaPresentazione.Interessi.Valore = strValoreRiga;
                            break;
                        case "EmolDirPrimaPreF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore = strValoreRiga;
                            break;
                        case "EmolDirSecPresF":
                            NP2D.DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore = strValoreRiga;
                            break;
                        case "ImpBolPrimaPresF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                            break;
                        case "ImpBolSecPresF":
                            NP2D.DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                            break;
                        case "TotalePrimaPresF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.Totale.Valore = strValoreRiga;
                            break;
                        case "TotaleSecPresF":
                            NP2D.DatiImportiPratica.SecondaPresentazione.Totale.Valore = strValoreRiga;
                            break;
                        case "TotPrimaPresLetF":
                            NP2D.DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                            break;
                        case "TotSecPresLetF":
                            NP2D.DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                            break;
                    }
                }

                //Pagina 2 Retro
                if (arrPagineSezioniStampa[9] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "TargaR":
                            NP2D.TargaRetro.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione NOMIMATIVO AGGIUNTIVO
                if (arrPagineSezioniStampa[10] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomFavorR":
                            NP2D.DatiNominativoAggiuntivo.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocFavoreR":
                            NP2D.DatiNominativoAggiuntivo.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeFavoreR":
                            NP2D.DatiNominativoAggiuntivo.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoFavoreR":
                            NP2D.DatiNominativoAggiuntivo.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleFavorR":
                            NP2D.DatiNominativoAggiuntivo.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidFavorR":
                            NP2D.DatiNominativoAggiuntivo.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidFavoreR":
                            NP2D.DatiNominativoAggiuntivo.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "QualifSoggR":
                            NP2D.DatiNominativoAggiuntivo.QualficaSoggetto.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione DICHIARAZIONE DI VENDITA
                if (arrPagineSezioniStampa[11] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // The AcquiRiga lines that form the buyer request in NP2C build the sale
                        // text here instead. They are joined the same way, trimmed with one space
                        // between parts, and AcquiRiga1R must come first.
                        case "NumOmologazR":
                            NP2D.DichiarazioneVendita.OmologazioneDicVend.Valore = strValoreRiga;
                            break;
                        case "AcquiRiga1R":
                            NP2D.DichiarazioneVendita.TestoVendita.Valore = strValoreRiga.Trim();
                            break;
                        case "AcquiRiga2R":
                            NP2D.DichiarazioneVendita.TestoVendita.Valore = NP2D.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim();
                            break;
                        case "AcquiRiga3R":
                            NP2D.DichiarazioneVendita.TestoVendita.Valore = NP2D.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "AcquiRiga4R":
                            NP2D.DichiarazioneVendita.TestoVendita.Valore = NP2D.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "AcquiRiga5R":
                            NP2D.DichiarazioneVendita.TestoVendita.Valore = NP2D.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "AcquiRiga6R":
                            NP2D.DichiarazioneVendita.TestoVendita.Valore = NP2D.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim(); ;
                            break;
                        case "EvidAttoSoIvaR":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DichiarazioneVendita.isAttoNonIVA = ConfermaCheck.S; }
                            break;
                        case "EvidAttoNonSoIvR":
                            if (strValoreRiga.Trim().Length > 0) { NP2D.DichiarazioneVendita.isAttoIVA = ConfermaCheck.S; }
                            break;

                    }
                }
                //Sezione AUTENTICA DIRICHIARAZIONE
                //--------------------------------------------------------------
                if (arrPagineSezioniStampa[11] == 'S')
                {
                    // Position 11 also controls this authentication block. For each line both
                    // switches run, but no key appears in both, so a line fills at most one field.
                    switch (strDatiRiga.Trim())
                    {
                        case "DataIstanzaR":
                            NP2D.DichiarazioneVendita.DataDichiarazioneVendita.Valore = strValoreRiga;
                            break;
                        case "NomeNotaioR":
                            NP2D.DichiarazioneVendita.AutenticaFirma.Nome.Valore = strValoreRiga;
                            break;
                        case "RepertorioR":
                            NP2D.DichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Valore = strValoreRiga;
                            break;
                        case "NotaioInR":
                            // The qualification text starts from NotaioInR and grows with
                            // CollegioNotarilR, Rig19ER and Rig20AR, each trimmed and joined by
                            // one space. NotaioInR must come first in the file, or it discards the
                            // parts added before it.
                            NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = strValoreRiga.Trim();
                            break;
                        case "CollegioNotarilR":
                            NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Trim() + " " + strValoreRiga.Trim();
                            break;
                        case "Rig19ER":
                            NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Trim() + " " + strValoreRiga.Trim();
                            break;
                        case "Rig20AR":
                            NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Trim() + " " + strValoreRiga.Trim();
                            break;
                        case "VendiRiga1R":
                            NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = strValoreRiga.Trim();
                            break;
                        case "VendiRiga2R":
                            // A value that starts or ends with a space is appended whole after
                            // trimming the text so far. Any other value gets one inserted space
                            // and is appended trimmed. With text "ROSSI", both " MARIO" and
                            // "MARIO" give "ROSSI MARIO".
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga3R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga4R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga5R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga6R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga7R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga8R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga9R":
                            if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                            }
                            else
                            {
                                NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP2D.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga.Trim();
                            }
                            break;
                        case "VendiRiga10R":
                            // VendiRiga10R to 13R are not text lines. They fill the seller's
                            // document type, number, issuer and issue date, each by plain
                            // assignment.
                            NP2D.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Valore = strValoreRiga;
                            break;
                        case "VendiRiga11R":
                            NP2D.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Valore = strValoreRiga;
                            break;
                        case "VendiRiga12R":
                            NP2D.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore = strValoreRiga;
                            break;
                        case "VendiRiga13R":
                            NP2D.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Valore = strValoreRiga;
                            break;
                        case "LuogoDataR":
                            // In NP2D, LuogoDataR fills only the place and date of the
                            // authentication. NP2C uses the same key for the buyer and,
                            // conditionally, the seller.
                            NP2D.DichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore = strValoreRiga;
                            break;

                    }
                }
                //--------------------------------------------------------------
            }
            //Gestione pagine non stampate nemmeno nel 'web'
            if (arrPagineSezioniStampa[13] == 'S')
            {
                // Same fast-flag rule as NP2C, read at position 13 with the printer name deciding
                // the other branch.
                blnFast = true;
            }
            else
            {
                //Nel caso di stampa forzata
                if (NomeStampante.Trim().Length > 0) { blnFast = false; } else { blnFast = true; }
            }
            // Same page list as NP2C. Position 11 governs both the sale declaration and the
            // authentication, so enabling it brings in page 2 with option false unless position 8
            // already requested page 2 with true.
            List<OpzioniPagina> PagineDaConsiderare = new List<OpzioniPagina>();
            //--------------------------------------------------
            //1° Pagina
            if (arrPagineSezioniStampa[0] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(1, true)); }
            else if (arrPagineSezioniStampa[1] == 'S' || arrPagineSezioniStampa[5] == 'S' || arrPagineSezioniStampa[2] == 'S' || arrPagineSezioniStampa[3] == 'S' || arrPagineSezioniStampa[4] == 'S' || arrPagineSezioniStampa[6] == 'S' || arrPagineSezioniStampa[7] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(1, false)); }
            //--------------------------------------------------
            //2° Pagina
            if (arrPagineSezioniStampa[8] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(2, true)); }
            else if (arrPagineSezioniStampa[9] == 'S' || arrPagineSezioniStampa[10] == 'S' || arrPagineSezioniStampa[11] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(2, false)); }
            //--------------------------------------------------
            //3° Pagina
            if (arrPagineSezioniStampa[12] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(3, true)); }
            //--------------------------------------------------

            if (NP2D.printDocument(NomeStampante, blnFast, PagineDaConsiderare, 0, 0) != 0)
            {
                // A non-zero return shows Errore under this model's title. A zero return leaves
                // the method with nothing shown.
                MessageBox.Show(NP2D.Errore, "Print Pdf NP2D");
            }
            
        }

        /// <summary>
        /// Fills and prints an NP3C form. Keys carry no F or R suffix and several stems differ from
        /// the NP2 models, such as NumProgrPratic and Targa, so most keys in an NP2C data file
        /// match nothing here. Only positions 0 to 9 of the flags are read. Position 9 is the fast
        /// flag, and position 8 alone adds page 2.
        /// </summary>
        static private void StampaNP3C()
        {
            Boolean blnFast = true;
            clsNP3C NP3C = new clsNP3C(PercorsoFileOut,true);
            String strDatiRiga = "", strValoreRiga = "";
            foreach (string Riga in arrFileDati)
            {
                if (Riga.Length > 17)
                {
                    strDatiRiga = Riga.Substring(0, 17);
                    strValoreRiga = Riga.Substring(17);
                }
                else
                {
                    strDatiRiga = Riga.Substring(0, Riga.Length);
                    strValoreRiga = "";
                }

                //Prima pagina
                if (arrPagineSezioniStampa[1] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // Keys are matched after trimming, as in the other models. NumProgrPratic
                        // is a shorter stem than NP2C's NumProgrPraticF, so a line written for one
                        // model does not fill the other.
                        case "NumProgrPratic":
                            NP3C.NumeroPratica.Valore = strValoreRiga;
                            break;
                        case "UffProvincialeDi":
                            NP3C.UfficioOpertivo.Valore = strValoreRiga;
                            break;
                        case "CodFormal":
                            NP3C.CodiceFormalita.Valore = strValoreRiga;
                            break;
                        case "Targa":
                            NP3C.Targa.Valore = strValoreRiga;
                            break;
                        case "DescrizFormal":
                            NP3C.Formalita.Valore = strValoreRiga;
                            break;
                    }
                }
                // Only four vehicle fields are filled for this model, and ElementiFiscVeic goes to
                // Potenza rather than to separate displacement or power fields.
                if (arrPagineSezioniStampa[2] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "DescrizClasVeic":
                            NP3C.DatiVeicolo.Classe.Valore = strValoreRiga;
                            break;
                        case "CodClasVeic":
                            NP3C.DatiVeicolo.CodiceClasse.Valore = strValoreRiga;
                            break;
                        case "NumTelaioVeic":
                            NP3C.DatiVeicolo.NumeroTelaio.Valore = strValoreRiga;
                            break;
                        case "ElementiFiscVeic":
                            NP3C.DatiVeicolo.Potenza.Valore = strValoreRiga;                            
                            break;
                    }
                }
                //Sezione VENDITORE
                if (arrPagineSezioniStampa[3] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomContro":
                            NP3C.DatiVenditore.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocContro":
                            NP3C.DatiVenditore.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeContro":
                            NP3C.DatiVenditore.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoContro":
                            NP3C.DatiVenditore.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleContro":
                            NP3C.DatiVenditore.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascContro":
                            NP3C.DatiVenditore.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascContro":
                            NP3C.DatiVenditore.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascContro":
                            NP3C.DatiVenditore.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoContro":
                            NP3C.DatiVenditore.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoContro":
                            NP3C.DatiVenditore.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResContro":
                            NP3C.DatiVenditore.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidContro":
                            NP3C.DatiVenditore.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidContro":
                            NP3C.DatiVenditore.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidContro":
                            NP3C.DatiVenditore.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "NumSoggContro":
                            NP3C.DatiVenditore.Numero.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione ACQUIRENTE
                if (arrPagineSezioniStampa[4] == 'S')
                {
                    // Buyer keys use the Favore stem without suffix and fill DatiAcquirente
                    // exactly as in the NP2 models.
                    switch (strDatiRiga.Trim())
                    {
                        case "CognODenomFavore":
                            NP3C.DatiAcquirente.Cognome.Valore = strValoreRiga;
                            break;
                        case "TipoSocFavore":
                            NP3C.DatiAcquirente.TipoSocieta.Valore = strValoreRiga;
                            break;
                        case "NomeFavore":
                            NP3C.DatiAcquirente.Nome.Valore = strValoreRiga;
                            break;
                        case "SessoFavore":
                            NP3C.DatiAcquirente.Sesso.Valore = strValoreRiga;
                            break;
                        case "CodFiscaleFavore":
                            NP3C.DatiAcquirente.CodiceFiscale.Valore = strValoreRiga;
                            break;
                        case "ComNascFavore":
                            NP3C.DatiAcquirente.DatiNascita.Luogo.Valore = strValoreRiga;
                            break;
                        case "ProvNascFavore":
                            NP3C.DatiAcquirente.DatiNascita.Provincia.Valore = strValoreRiga;
                            break;
                        case "DataNascFavore":
                            NP3C.DatiAcquirente.DatiNascita.DataNascita.Valore = strValoreRiga;
                            break;
                        case "IndirizzoFavore":
                            NP3C.DatiAcquirente.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                            break;
                        case "NumCivicoFavore":
                            NP3C.DatiAcquirente.DatiResidenza.Civico.Valore = strValoreRiga;
                            break;
                        case "CapComResFavore":
                            NP3C.DatiAcquirente.DatiResidenza.Cap.Valore = strValoreRiga;
                            break;
                        case "ComunResidFavore":
                            NP3C.DatiAcquirente.DatiResidenza.Comune.Valore = strValoreRiga;
                            break;
                        case "FrazResidFavore":
                            NP3C.DatiAcquirente.DatiResidenza.Frazione.Valore = strValoreRiga;
                            break;
                        case "ProvResidFavore":
                            NP3C.DatiAcquirente.DatiResidenza.Provincia.Valore = strValoreRiga;
                            break;
                        case "NumSoggFavore":
                            NP3C.DatiAcquirente.Numero.Valore = strValoreRiga;
                            break;
                    }
                }
                //Sezione DOCUMENTAZIONE
                if (arrPagineSezioniStampa[5] == 'S')
                {
                    // The NP3C documentation block adds cessation, theft and mortgage data to the
                    // deed, registration-card and check fields the NP2 models also fill.
                    switch (strDatiRiga.Trim())
                    {
                        case "DataAtto":
                            NP3C.DatiDocumentazione.Atto.Data.Valore = strValoreRiga;
                            break;
                        case "FormaAtto":
                            NP3C.DatiDocumentazione.Atto.Forma.Valore = strValoreRiga;
                            break;
                        case "PrezzoVeic":
                            NP3C.DatiDocumentazione.Atto.PrezzoVeicolo.Valore = strValoreRiga;
                            break;
                        case "SiAllCartaCirc":
                            // The cessation check fields follow the usual rule: any non-blank
                            // value sets S, and a blank value leaves the form's initial setting.
                            if (strValoreRiga.Trim().Length > 0)  { NP3C.DatiDocumentazione.CessazioneCircolazione.isAllegaCDC = ConfermaCheck.S; }
                            break;
                        case "SiAlleganoTarg":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.CessazioneCircolazione.isAllegaTarghe = ConfermaCheck.S; }
                            break;
                        case "CausaleCessaz":
                            NP3C.DatiDocumentazione.CessazioneCircolazione.Causale.Valore = strValoreRiga;
                            break;
                        case "DataAggiornam":
                            NP3C.DatiDocumentazione.CartaCircolazione.DataAggiornamento.Valore = strValoreRiga;
                            break;
                        case "DataNuovoRilasc":
                            NP3C.DatiDocumentazione.CartaCircolazione.DataNuovoRilascio.Valore = strValoreRiga;
                            break;
                        case "DataFurRientScLi":
                            // Theft and lien data share one date field and one amount field, each
                            // filled by plain assignment, so the last matching line in the file
                            // wins.
                            NP3C.DatiDocumentazione.FurtoVincoli.Data.Valore = strValoreRiga;
                            break;
                        case "ImpAConcorrenza":
                            NP3C.DatiDocumentazione.FurtoVincoli.Importo.Valore = strValoreRiga;
                            break;
                        case "Leasing":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isLeasing = ConfermaCheck.S; }
                            break;
                        case "PattoRisDominio":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isPattoRiservatoDominio = ConfermaCheck.S; }
                            break;
                        case "CausaleIpoteca":
                            NP3C.DatiDocumentazione.Ipoteca.Causale.Valore = strValoreRiga;
                            break;
                        case "ImpIpotecaInLet":
                            NP3C.DatiDocumentazione.Ipoteca.ImportoLettere.Valore = strValoreRiga;
                            break;
                        case "ImpIpotecaInCif":
                            // The mortgage amount in words and in figures are two separate text
                            // fields. Nothing here compares them, so the data file must keep them
                            // consistent.
                            NP3C.DatiDocumentazione.Ipoteca.ImportoCifre.Valore = strValoreRiga;
                            break;
                        case "NumEffetIpoteca":
                            NP3C.DatiDocumentazione.Ipoteca.NumeroEffetti.Valore = strValoreRiga;
                            break;
                        case "ImpEffetIpoteca":
                            NP3C.DatiDocumentazione.Ipoteca.ImportoEffetti.Valore = strValoreRiga;
                            break;
                        case "AmmontCapitale":
                            NP3C.DatiDocumentazione.Ipoteca.AmmontareCapitale.Valore = strValoreRiga;
                            break;
                        case "DataScadCredito":
                            NP3C.DatiDocumentazione.Ipoteca.DataScadenzaCredito.Valore = strValoreRiga;
                            break;
                        case "AttoSoggettoIva":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isAttoSoggettoIVA = ConfermaCheck.S; }
                            break;
                        case "ExArt2688":
                            // This model has extra check fields. TitoloCumulAtti sets
                            // isTitoloCumulativoInAtti while TitoloCumulAlleg sets
                            // isTitoloCumulativo, so the two keys are not interchangeable.
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isExArticolo2688 = ConfermaCheck.S; }
                            break;
                        case "RipristContin":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isRipristinoContinuita = ConfermaCheck.S; }
                            break;
                        case "TitoloCumulAtti":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isTitoloCumulativoInAtti = ConfermaCheck.S; }
                            break;                        
                        case "TitoloCumulAlleg":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isTitoloCumulativo = ConfermaCheck.S; }
                            break;
                        case "EsibitoAtto":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isAttoInterpellanza = ConfermaCheck.S; }
                            break;
                        case "RichiestaUrgente":
                            if (strValoreRiga.Trim().Length > 0) { NP3C.DatiDocumentazione.isRavvedimentoOperoso = ConfermaCheck.S; }
                            break;
                        case "AltriDati1":
                            // AltriDati1 to 5 build the other-data text with the same
                            // trim-and-space joining as the F-suffixed keys in NP2C. AltriDati1
                            // overwrites anything added before it.
                            NP3C.DatiDocumentazione.AltriDati.Valore = strValoreRiga;
                            break;
                        case "AltriDati2":
                            NP3C.DatiDocumentazione.AltriDati.Valore = NP3C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;
                        case "AltriDati3":
                            NP3C.DatiDocumentazione.AltriDati.Valore = NP3C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;
                        case "AltriDati4":
                            NP3C.DatiDocumentazione.AltriDati.Valore = NP3C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;
                        case "AltriDati5":
                            NP3C.DatiDocumentazione.AltriDati.Valore = NP3C.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                            break;
                    }
                }
                //Sezione GENERALITA'
                if (arrPagineSezioniStampa[6] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        case "Generalita1":
                            NP3C.CodiceAgenzia.Valore = strValoreRiga;
                            break;
                        case "Generalita2":
                            NP3C.Timbro.Valore = strValoreRiga;
                            break;
                        case "Generalita3":
                            NP3C.Timbro.Valore = NP3C.Timbro.Valore.Trim() + " " + strValoreRiga;
                            break;
                    }
                }
                //Sezione PAGAMENTI
                if (arrPagineSezioniStampa[7] == 'S')
                {
                    switch (strDatiRiga.Trim())
                    {
                        // Payment keys use the unsuffixed stems and fill the same first and second
                        // presentation rows as in NP2C, copied as text.
                        case "IetPrimaPresent":
                            NP3C.DatiImportiPratica.PrimaPresentazione.IPT.Valore = strValoreRiga;
                            break;
                        case "IetSecondPresent":
                            NP3C.DatiImportiPratica.SecondaPresentazione.IPT.Valore = strValoreRiga;
                            break;
                        case "SovrIetPrimaPres":
                            NP3C.DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                            break;
                        case "SovrIetSecPres":
                            NP3C.DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                            break;
                        case "ApIetPrimaPres":
                            NP3C.DatiImportiPratica.PrimaPresentazione.Interessi.Valore = strValoreRiga;
                            break;
                        case "ApIetSecPres":
                            NP3C.DatiImportiPratica.SecondaPresentazione.Interessi.Valore = strValoreRiga;
                            break;
                        case "EmolDirPrimaPres":
                            NP3C.DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore = strValoreRiga;
                            break;
                        case "EmolDirSecPres":
                            NP3C.DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore = strValoreRiga;
                            break;
                        case "ImpBolPrimaPres":
                            NP3C.DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                            break;
                        case "ImpBolSecPres":
                            NP3C.DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                            break;
                        case "TotalePrimaPres":
                            NP3C.DatiImportiPratica.PrimaPresentazione.Totale.Valore = strValoreRiga;
                            break;
                        case "TotaleSecPres":
                            NP3C.DatiImportiPratica.SecondaPresentazione.Totale.Valore = strValoreRiga;
                            break;
                        case "TotPrimaPresLet":
                            NP3C.DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                            break;
                        case "TotSecPresLet":
                            NP3C.DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                            break;
                    }
                }

            }
            
            //Gestione pagine non stampate nemmeno nel 'web'
            if (arrPagineSezioniStampa[9] == 'S')
            {
                // NP3C reads the fast flag at position 9 instead of 13, so its flag string needs
                // only ten characters. When the flag is not 'S', the printer-name rule is the same
                // as in the other models.
                blnFast = true;
            }
            else
            {
                //Nel caso di stampa forzata
                if (NomeStampante.Trim().Length > 0) { blnFast = false; } else { blnFast = true; }
            }            
            // Page 1 follows the shared rule over positions 0 to 7. Page 2 is added, with true,
            // only when position 8 is 'S', and no page 3 is ever requested. "NNSNNNNNNN" gives
            // page 1 with false and nothing else.
            List<OpzioniPagina> PagineDaConsiderare = new List<OpzioniPagina>();
            //--------------------------------------------------
            //1° Pagina
            if (arrPagineSezioniStampa[0] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(1, true)); }
            else if (arrPagineSezioniStampa[1] == 'S' || arrPagineSezioniStampa[5] == 'S' || arrPagineSezioniStampa[2] == 'S' || arrPagineSezioniStampa[3] == 'S' || arrPagineSezioniStampa[4] == 'S' || arrPagineSezioniStampa[6] == 'S' || arrPagineSezioniStampa[7] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(1, false)); }
            //--------------------------------------------------
            //2° Pagina
            if (arrPagineSezioniStampa[8] == 'S') { PagineDaConsiderare.Add(new OpzioniPagina(2, true)); }            
            //--------------------------------------------------

            if (NP3C.printDocument(NomeStampante, blnFast, PagineDaConsiderare, 0, 0) != 0)
            {
                // A non-zero return from printDocument shows Errore under the NP3C title.
                MessageBox.Show(NP3C.Errore, "Print PDF NP3C");
            }

        }

        /// <summary>
        /// Fills and prints an NP1B form. Unlike the other models, it ignores the section flags
        /// while reading, so every known key is assigned. Only position 0 of the flags is read, for
        /// the fast flag. It passes the parsed left and top offsets to printDocument and requests
        /// page 1 alone.
        /// </summary>
        static private void StampaNP1B()
        {
            Boolean blnFast = true; ;
            clsNP1B NP1B = new clsNP1B(PercorsoFileOut,true);
            // Grassetto is empty unless the eighth argument was parsed, which ElaboraParametri
            // does only for NP1B. Only the exact value "S" reaches the form's stile property.
            if (Grassetto == "S") { NP1B.stile = Grassetto; }
            String strDatiRiga = "", strValoreRiga = "";
            foreach (string Riga in arrFileDati)
            {
                if (Riga.Length > 17)
                {
                    strDatiRiga = Riga.Substring(0, 17);
                    strValoreRiga = Riga.Substring(17);
                }
                else
                {
                    strDatiRiga = Riga.Substring(0, Riga.Length);
                    strValoreRiga = "";
                }
                // A single switch covers all keys, so no flag can hide a field. Most keys use the
                // unsuffixed stems shared with NP3C, plus some found only here, such as appodata
                // and PrezzoVeicBis.
                switch (strDatiRiga.Trim())
                {
                    case "NumProgrPratic":
                        NP1B.NumeroPratica.Valore = strValoreRiga;
                        break;
                    case "UffProvincialeDi":
                        NP1B.UfficioOperativo.Valore = strValoreRiga;
                        break;
                    case "Targa":
                        NP1B.Targa.Valore = strValoreRiga;
                        break;
                    case "DescrizFormal":
                        NP1B.Formalita.Valore = strValoreRiga;
                        break;
                    case "CodFormal":
                        NP1B.CodiceFormalita.Valore = strValoreRiga;
                        break;
                    case "CognODenomFavore":
                        NP1B.FavoreAcquirente.Cognome.Valore = strValoreRiga;
                        break;
                    case "TipoSocFavore":
                        NP1B.FavoreAcquirente.TipoSocieta.Valore = strValoreRiga;
                        break;
                    case "NomeFavore":
                        NP1B.FavoreAcquirente.Nome.Valore = strValoreRiga;
                        break;
                    case "SessoFavore":
                        NP1B.FavoreAcquirente.Sesso.Valore = strValoreRiga;
                        break;
                    case "CodFiscaleFavore":
                        NP1B.FavoreAcquirente.CodiceFiscale.Valore = strValoreRiga;
                        break;
                    case "ComNascFavore":
                        NP1B.FavoreAcquirente.DatiNascita.Luogo.Valore = strValoreRiga;
                        break;
                    case "ProvNascFavore":
                        NP1B.FavoreAcquirente.DatiNascita.Provincia.Valore = strValoreRiga;
                        break;
                    case "DataNascFavore":
                        NP1B.FavoreAcquirente.DatiNascita.DataNascita.Valore = strValoreRiga;
                        break;
                    case "IndirizzoFavore":
                        NP1B.FavoreAcquirente.DatiResidenza.Indirizzo.Valore = strValoreRiga;
                        break;
                    case "NumCivicoFavore":
                        NP1B.FavoreAcquirente.DatiResidenza.Civico.Valore = strValoreRiga;
                        break;
                    case "CapComResFavore":
                        NP1B.FavoreAcquirente.DatiResidenza.Cap.Valore = strValoreRiga;
                        break;
                    case "ComunResidFavore":
                        NP1B.FavoreAcquirente.DatiResidenza.Comune.Valore = strValoreRiga;
                        break;
                    case "FrazResidFavore":
                        NP1B.FavoreAcquirente.DatiResidenza.Frazione.Valore = strValoreRiga;
                        break;
                    case "ProvResidFavore":
                        NP1B.FavoreAcquirente.DatiResidenza.Provincia.Valore = strValoreRiga;
                        break;
                    case "NumSoggFavore":
                        NP1B.FavoreAcquirente.Numero.Valore = strValoreRiga;
                        break;
                    case "PrezzoVeic":
                        // PrezzoVeic fills the price in the sale declaration, while PrezzoVeicBis
                        // fills the deed price in the documentation data. The file must use the
                        // right key for each.
                        NP1B.DichiarazioneVendita.PrezzoVeicolo.Valore = strValoreRiga;
                        break;
                    case "AcquiRiga1":
                        // AcquiRiga1 starts the sale text trimmed, and AcquiRiga2 to 6 append
                        // trimmed values joined by one space, as in the R-suffixed lines of NP2D.
                        NP1B.DichiarazioneVendita.TestoVendita.Valore = strValoreRiga.Trim();
                        break;
                    case "AcquiRiga2":
                        NP1B.DichiarazioneVendita.TestoVendita.Valore = NP1B.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "AcquiRiga3":
                        NP1B.DichiarazioneVendita.TestoVendita.Valore = NP1B.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "AcquiRiga4":
                        NP1B.DichiarazioneVendita.TestoVendita.Valore = NP1B.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "AcquiRiga5":
                        NP1B.DichiarazioneVendita.TestoVendita.Valore = NP1B.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "AcquiRiga6":
                        NP1B.DichiarazioneVendita.TestoVendita.Valore = NP1B.DichiarazioneVendita.TestoVendita.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "EvidAttoSoIva":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DichiarazioneVendita.isAttoNonIVA = ConfermaCheck.S; }
                        break;
                    case "EvidAttoNonSoIva":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DichiarazioneVendita.isAttoIVA = ConfermaCheck.S; }
                        break;
                    case "appodata":
                        NP1B.DichiarazioneVendita.DataDichiarazioneVendita.Valore = strValoreRiga;
                        break;
                    case "NomeNotaio":
                        NP1B.DichiarazioneVendita.AutenticaFirma.Nome.Valore = strValoreRiga;
                        break;
                    case "Repertorio":
                        NP1B.DichiarazioneVendita.AutenticaFirma.NumeroRepertorio.Valore = strValoreRiga;
                        break;
                    case "NotaioIn":
                        NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = strValoreRiga.Trim();
                        break;
                    case "CollegioNotarile":
                        NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "Rig19E":
                        NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "Rig20A":
                        NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Qualifica.Valore.Trim() + " " + strValoreRiga.Trim();
                        break;
                    case "VendiRiga1":
                        // VendiRiga1 starts the seller text without trimming it, unlike
                        // VendiRiga1R in NP2D. Its padding stays until the next seller line trims
                        // the accumulated text.
                        NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = strValoreRiga;
                        break;
                    case "VendiRiga2":
                        // A value that starts or ends with a space is appended whole after the
                        // trimmed text so far. Any other value gets one inserted space. With text
                        // "ROSSI", both " MARIO" and "MARIO" give "ROSSI MARIO".
                        if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                        }
                        else
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga;
                        }
                        break;
                    case "VendiRiga3":
                        if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                        }
                        else
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga;
                        }
                        break;
                    case "VendiRiga4":
                        if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                        }
                        else
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga;
                        }
                        break;
                    case "VendiRiga5":
                        if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                        }
                        else
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga;
                        }
                        break;
                    case "VendiRiga6":
                        if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                        }
                        else
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga;
                        }
                        break;
                    case "VendiRiga7":
                        if (strValoreRiga.EndsWith(" ") || strValoreRiga.StartsWith(" "))
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + strValoreRiga;
                        }
                        else
                        {
                            NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore = NP1B.DichiarazioneVendita.AutenticaFirma.Venditore.Valore.Trim() + " " + strValoreRiga;
                        }
                        break;
                    case "TipoDocVend":
                        // The seller's identity document is filled by plain assignments: type,
                        // number, issuer and issue date.
                        NP1B.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Tipologia.Valore = strValoreRiga;
                        break;
                    case "NumeroDocVend":
                        NP1B.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.Numero.Valore = strValoreRiga;
                        break;
                    case "EnteRilVend":
                        NP1B.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.EnteRilascio.Valore = strValoreRiga;
                        break;
                    case "RilasciatoIlVend":
                        NP1B.DichiarazioneVendita.AutenticaFirma.DocumentoVenditore.DataRilascio.Valore = strValoreRiga;
                        break;
                    case "LuogoData":
                        NP1B.DichiarazioneVendita.AutenticaFirma.LuogoDataAutentica.Valore = strValoreRiga;
                        break;
                    case "DataAtto":
                        NP1B.DatiDocumentazione.Atto.Data.Valore = strValoreRiga;
                        break;
                    case "FormaAtto":
                        NP1B.DatiDocumentazione.Atto.Forma.Valore = strValoreRiga;
                        break;
                    case "PrezzoVeicBis":
                        NP1B.DatiDocumentazione.Atto.PrezzoVeicolo.Valore = strValoreRiga;
                        break;
                    case "SiAllCartaCirc":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DatiDocumentazione.CessazioneCircolazione.isAllegaCDC = ConfermaCheck.S; }
                        break;
                    case "SiAlleganoTarg":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DatiDocumentazione.CessazioneCircolazione.isAllegaTarghe = ConfermaCheck.S; }
                        break;
                    case "CausaleCessaz":
                        NP1B.DatiDocumentazione.CessazioneCircolazione.Causale.Valore = strValoreRiga;
                        break;
                    case "DataFurRientScLi":
                        NP1B.DatiDocumentazione.FurtoVincoli.Data.Valore = strValoreRiga;
                        break;
                    case "ImpAConcorrenza":
                        NP1B.DatiDocumentazione.FurtoVincoli.Importo.Valore = strValoreRiga;
                        break;
                    case "Leasing":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DatiDocumentazione.isLeasing = ConfermaCheck.S; }
                        break;
                    case "PattoRisDominio":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DatiDocumentazione.isPattoRiservatoDominio = ConfermaCheck.S; }
                        break;
                    case "DataAggiornam":
                        NP1B.DatiDocumentazione.CartaCircolazione.DataImmatricolazione.Valore = strValoreRiga;
                        break;
                    case "DataNuovoRilasc":
                        NP1B.DatiDocumentazione.CartaCircolazione.DataEffettivoRilascio.Valore = strValoreRiga;
                        break;
                    case "AttoSoggettoIva":
                        if (strValoreRiga.Trim().Length > 0) { NP1B.DatiDocumentazione.isAttoSoggettoIVA = ConfermaCheck.S; }
                        break;                    
                    case "AltriDati1":
                        NP1B.DatiDocumentazione.AltriDati.Valore = strValoreRiga;
                        break;
                    case "AltriDati2":
                        NP1B.DatiDocumentazione.AltriDati.Valore = NP1B.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                        break;
                    case "AltriDati3":
                        NP1B.DatiDocumentazione.AltriDati.Valore = NP1B.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                        break;
                    case "AltriDati4":
                        NP1B.DatiDocumentazione.AltriDati.Valore = NP1B.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                        break;
                    case "AltriDati5":
                        NP1B.DatiDocumentazione.AltriDati.Valore = NP1B.DatiDocumentazione.AltriDati.Valore.Trim() + " " + strValoreRiga;
                        break;
                    case "Generalita1":
                        NP1B.CodiceAgenzia.Valore = strValoreRiga;
                        break;
                    case "Generalita2":
                        NP1B.Timbro.Valore = strValoreRiga;
                        break;
                    case "Generalita3":
                        NP1B.Timbro.Valore = NP1B.Timbro.Valore.Trim() + " " + strValoreRiga;
                        // The agency check runs when Generalita3 arrives, after its text has
                        // joined the stamp. Particolare_agenzia becomes true only if the trimmed
                        // agency code equals the literal shown and the joined stamp text contains
                        // the marker text shown. Generalita1 and Generalita2 must therefore come
                        // before Generalita3 in the file, or the test runs on values not yet
                        // filled.
                        if (NP1B.CodiceAgenzia.Valore.Trim() == "2412")
                        {
                            if (NP1B.Timbro.Valore.IndexOf("WELNOTRO", 0) != -1)
                            {
                                // During parsing this flag is only ever set to true. It is reset
                                // to false after printDocument returns.
                                NP1B.Particolare_agenzia = true;
                            }

                        }
                    break;
                    case "IetPrimaPresent":
                        NP1B.DatiImportiPratica.PrimaPresentazione.IPT.Valore = strValoreRiga;
                        break;
                    case "IetSecondPresent":
                        NP1B.DatiImportiPratica.SecondaPresentazione.IPT.Valore = strValoreRiga;
                        break;
                    case "SovrIetPrimaPres":
                        NP1B.DatiImportiPratica.PrimaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                        break;
                    case "SovrIetSecPres":
                        NP1B.DatiImportiPratica.SecondaPresentazione.SanzioniIPT.Valore = strValoreRiga;
                        break;
                    case "ApIetPrimaPres":
                        NP1B.DatiImportiPratica.PrimaPresentazione.Interessi.Valore = strValoreRiga;
                        break;
                    case "ApIetSecPres":
                        NP1B.DatiImportiPratica.SecondaPresentazione.Interessi.Valore = strValoreRiga;
                        break;
                    case "EmolDirPrimaPres":
                        NP1B.DatiImportiPratica.PrimaPresentazione.Emolumenti.Valore = strValoreRiga;
                        break;
                    case "EmolDirSecPres":
                        NP1B.DatiImportiPratica.SecondaPresentazione.Emolumenti.Valore = strValoreRiga;
                        break;
                    case "ImpBolPrimaPres":
                        NP1B.DatiImportiPratica.PrimaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                        break;
                    case "ImpBolSecPres":
                        NP1B.DatiImportiPratica.SecondaPresentazione.ImpostaBollo.Valore = strValoreRiga;
                        break;
                    case "TotalePrimaPres":
                        NP1B.DatiImportiPratica.PrimaPresentazione.Totale.Valore = strValoreRiga;
                        break;
                    case "TotaleSecPres":
                        NP1B.DatiImportiPratica.SecondaPresentazione.Totale.Valore = strValoreRiga;
                        break;
                    case "TotPrimaPresLet":
                        NP1B.DatiImportiPratica.PrimaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                        break;
                    case "TotSecPresLet":
                        NP1B.DatiImportiPratica.SecondaPresentazione.TotaleInLettere.Valore = strValoreRiga;
                        break;
                }
            }
            //Gestione pagine non stampate nemmeno nel 'web'
            if (arrPagineSezioniStampa[0] == 'S')
            {
                // NP1B takes its fast flag from position 0, the same position the other models use
                // to add page 1 with true. Here page 1 is added in any case, so position 0 has no
                // effect on the page list.
                blnFast = true;
            }
            else
            {
                //Nel caso di stampa forzata
                if (NomeStampante.Trim().Length > 0) { blnFast = false; } else { blnFast = true; }
            }
            // Page 1 is the only page requested, always with option false, whatever the flag
            // string contains.
            List<OpzioniPagina> PagineDaConsiderare = new List<OpzioniPagina>();
            //--------------------------------------------------
            //1° Pagina
            PagineDaConsiderare.Add(new OpzioniPagina(1, false));
            //--------------------------------------------------

            if (NP1B.printDocument(NomeStampante, blnFast, PagineDaConsiderare, LeftOffset, TopOffset) != 0)
            {
                // On a non-zero return Errore is shown. The offsets passed to printDocument are
                // those parsed from the sixth and seventh arguments.
                MessageBox.Show(NP1B.Errore, "Print PDF NP1B");
            }
            // The agency flag set during parsing is cleared once printDocument has returned, after
            // both a zero and a non-zero result. An exception thrown by printDocument skips this
            // line.
            NP1B.Particolare_agenzia = false;
        }
        /// <summary>
        /// Builds a 2119 form object from the data lines with the same 17-character key/value split
        /// as the other models. Its only recognised key is CognDenProp, which fills Cognome.
        /// </summary>
        static private void Stampa2119()
        {           
            String strDatiRiga = "", strValoreRiga = "";
            // The form receives the same output path and true argument as the forms of the other
            // models.
            clsTT2119 TT2119 = new clsTT2119(PercorsoFileOut,true);
            foreach (string Riga in arrFileDati)
            {
                if (Riga.Length > 17)
                {
                    strDatiRiga = Riga.Substring(0, 17);
                    strValoreRiga = Riga.Substring(17);
                }
                else
                {
                    strDatiRiga = Riga.Substring(0, Riga.Length);
                    strValoreRiga = "";
                }
                // The key is trimmed before matching. Lines with any other key, or with an empty
                // key, leave the form unchanged.
                switch (strDatiRiga.Trim())
                {
                    case "CognDenProp":
                        TT2119.Cognome.Valore = strValoreRiga;
                        break;
                }
            }
        }
    }
}
