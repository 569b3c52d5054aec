/*
 * Command-line client for a vehicle-data web service that runs one paid lookup chosen by the OP
 * argument and saves the result as a PDF and, if one is returned, an XML file. Main reads the
 * arguments in a fixed order (ACC, OP, then the arguments for the chosen query, then FN) and
 * returns at the first missing or unparseable one with a distinct negative code. It then builds
 * the WebServiceVisureDTT proxy, takes the service's base URL from its Url, calls the one method
 * that matches the query, and downloads the PDF named in the reply from that base URL. The process
 * exit code is the page count on success, -14 when the service reports failure, and -15 for any
 * exception in the call and save phase.
 */
using System;
using System.IO;
using System.Net;
using DalviNia.it.gartavik.visuredtt;

namespace DalviNia
{
    /// <summary>
    /// Holds only the query enum and Main; all state is kept in Main's locals, so each run performs
    /// a single lookup.
    /// </summary>
    class Program
    {
/* -------------------------------
     ENUMERAZIONI 
   ------------------------------- */

        protected enum TipoVisura
        {
            /// <summary>
            /// The numbers are the values accepted by the OP argument; NONE and any number with no
            /// member fall to the switch's default branch, where no query-specific argument is
            /// checked.
            /// </summary>
            NONE = 0,
            Dati_Tecnici_TARGA = 1,
            Dati_Tecnici_TELAIO = 2,
            Dati_Tecnici_OMOLOGAZIONE = 3,
            Dati_Tecnici_CIC = 4,
            Parco_Veicolare_CODICE_ISCRIZIONE = 5,
            Parco_Veicolare_CODICE_MECCANOGRAFICO = 6,
            Parco_Veicolare_TARGA = 7
        }

/* -------------------------------
     PROGRAM MAIN 
   ------------------------------- */

        static int Main(string[] args)
        {
            // Every argument lookup below treats a null from this indexer as "argument not given".
            Arguments arguments = new Arguments(args);

            // inizializzazione variabili
            String strParametro1 = String.Empty;
            // Holds the plate (TG) and is shared by the two plate-based queries,
            // Dati_Tecnici_TARGA and Parco_Veicolare_TARGA.
            String strParametro2 = String.Empty;
            String strNOME_FILE = String.Empty;
            String strACCESSO = String.Empty;
            String strCODICE_ISCRIZIONE = String.Empty;
            String strCODICE_MECCANOGRAFICO = String.Empty;
            String strTELAIO = String.Empty;
            String strCODICE_CIC = String.Empty;
            String strOMOLOGAZIONE = String.Empty;
            String strTIPO_VISURA = String.Empty;
            // Filled from C1 (paper costs) and C2 (expenses); both are sent to every query except
            // the homologation one.
            Boolean blFLAG_1 = false;
            Boolean blFLAG_2 = false;
            TipoVisura tpTipoVisura = TipoVisura.NONE;


            // argomento  ACC = codice di accesso a pagamento
            if (arguments["ACC"] != null)
            {
                // The access code is the only credential the program takes; it is reused below as
                // username, password and access argument.
                strACCESSO = arguments["ACC"];
            }
            else
            {
                // codice accesso non presente
                return -1;
            }

            // argomento  OP = tipo operazione
            if (arguments["OP"] != null)
            {
                // Unlike C1 and C2, OP is converted outside any try, so text that is not a whole
                // number from 0 to 65535 ends Main with an exception instead of a return code.
                tpTipoVisura = (TipoVisura)Convert.ToUInt16(arguments["OP"]);
            }
            else
            {
                // Tipo interrogazione parametro non presente
                return -2;
            }

            // Checks only the arguments that the chosen query sends, returning a code that names
            // the first one missing: -3 TG, -4 TV, -5 C1, -6 C2, -7 TE, -8 OM, -9 CI, -10 IS, -11
            // CM.
            switch (tpTipoVisura)
            {
                // Both plate queries need the same four arguments (TG, TV, C1, C2), so the two
                // cases share one body.
                case TipoVisura.Dati_Tecnici_TARGA:
                case TipoVisura.Parco_Veicolare_TARGA:
                    // argomento  TG = targa
                    if (arguments["TG"] != null)
                    {
                        strParametro1 = arguments["TG"];
                    }
                    else
                    {
                        // Targa parametro non presente
                        return -3;
                    }
                    // argomento  TV = tipo visura
                    if (arguments["TV"] != null)
                    {
                        strTIPO_VISURA = arguments["TV"];
                    }
                    else
                    {
                        // Tipo Visura parametro non presente
                        return -4;
                    }
                    try
                    {
                        if (arguments["C1"] != null)
                        {
                            // Any non-zero number sets the flag: "0" gives false and "1" or "7"
                            // give true, while "abc", "-1" or "70000" make Convert.ToUInt16 throw
                            // and the catch turns that into -5.
                            blFLAG_1 = (Convert.ToUInt16(arguments["C1"]) != 0);
                        }
                        else
                        {
                            // Flag Costi Cartolari parametro non presente
                            return -5;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Costi Cartolari parametro non presente
                        return -5;
                    }
                    // C2 follows the same rule as C1 and is checked only after C1 has passed, so a
                    // run missing both gets -5, not -6.
                    try
                    {
                        if (arguments["C2"] != null)
                        {
                            blFLAG_2 = (Convert.ToUInt16(arguments["C2"]) != 0);
                        }
                        else
                        {
                            // Flag Spese parametro non presente
                            return -6;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Spese parametro non presente
                        return -6;
                    }

                    break;
                // Same checks as the plate case, except that the chassis code comes from TE and is
                // stored in its own variable.
                case TipoVisura.Dati_Tecnici_TELAIO:
                    // argomento  TE = codice TELAIO
                    if (arguments["TE"] != null)
                    {
                        strTELAIO = arguments["TE"];
                    }
                    else
                    {
                        // CODICE TELAIO parametro non presente
                        return -7;
                    }
                    // argomento  TV = tipo visura
                    if (arguments["TV"] != null)
                    {
                        strTIPO_VISURA = arguments["TV"];
                    }
                    else
                    {
                        // Tipo Visura parametro non presente
                        return -4;
                    }
                    try
                    {
                        if (arguments["C1"] != null)
                        {
                            blFLAG_1 = (Convert.ToUInt16(arguments["C1"]) != 0);
                        }
                        else
                        {
                            // Flag Costi Cartolari parametro non presente
                            return -5;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Costi Cartolari parametro non presente
                        return -5;
                    }
                    try
                    {
                        if (arguments["C2"] != null)
                        {
                            blFLAG_2 = (Convert.ToUInt16(arguments["C2"]) != 0);
                        }
                        else
                        {
                            // Flag Spese parametro non presente
                            return -6;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Spese parametro non presente
                        return -6;
                    }
                    break;
                // The homologation query needs only OM; TV, C1 and C2 are not read, and the flags
                // stay false.
                case TipoVisura.Dati_Tecnici_OMOLOGAZIONE:
                    // argomento  OM = codice OMOLOGAZIONE
                    if (arguments["OM"] != null)
                    {
                        strOMOLOGAZIONE = arguments["OM"];
                    }
                    else
                    {
                        // CODICE OMOLOGAZIONE parametro non presente
                        return -8;
                    }
                    break;
                // Same checks as the plate case, with the CIC code taken from CI.
                case TipoVisura.Dati_Tecnici_CIC:
                    // argomento  CI = codice CIC
                    if (arguments["CI"] != null)
                    {
                        strCODICE_CIC = arguments["CI"];
                    }
                    else
                    {
                        // CODICE CIC parametro non presente
                        return -9;
                    }
                    // argomento  TV = tipo visura
                    if (arguments["TV"] != null)
                    {
                        strTIPO_VISURA = arguments["TV"];
                    }
                    else
                    {
                        // Tipo Visura parametro non presente
                        return -4;
                    }
                    try
                    {
                        if (arguments["C1"] != null)
                        {
                            blFLAG_1 = (Convert.ToUInt16(arguments["C1"]) != 0);
                        }
                        else
                        {
                            // Flag Costi Cartolari parametro non presente
                            return -5;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Costi Cartolari parametro non presente
                        return -5;
                    }
                    try
                    {
                        if (arguments["C2"] != null)
                        {
                            blFLAG_2 = (Convert.ToUInt16(arguments["C2"]) != 0);
                        }
                        else
                        {
                            // Flag Spese parametro non presente
                            return -6;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Spese parametro non presente
                        return -6;
                    }
                    break;
                // The registration-code query reads IS and both flags but not TV, because the
                // service method below takes no visura type.
                case TipoVisura.Parco_Veicolare_CODICE_ISCRIZIONE:
                    // argomento  IS = codice ISCRIZIONE
                    if (arguments["IS"] != null)
                    {
                        strCODICE_ISCRIZIONE = arguments["IS"];
                    }
                    else
                    {
                        // CODICE ISCRIZIONE parametro non presente
                        return -10;
                    }
                    try
                    {
                        if (arguments["C1"] != null)
                        {
                            blFLAG_1 = (Convert.ToUInt16(arguments["C1"]) != 0);
                        }
                        else
                        {
                            // Flag Costi Cartolari parametro non presente
                            return -5;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Costi Cartolari parametro non presente
                        return -5;
                    }
                    try
                    {
                        if (arguments["C2"] != null)
                        {
                            blFLAG_2 = (Convert.ToUInt16(arguments["C2"]) != 0);
                        }
                        else
                        {
                            // Flag Spese parametro non presente
                            return -6;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Spese parametro non presente
                        return -6;
                    }
                    break;
                // Like the registration-code case, with the code taken from CM and no TV.
                case TipoVisura.Parco_Veicolare_CODICE_MECCANOGRAFICO:
                    // argomento  CM = codice meccanografico
                    if (arguments["CM"] != null)
                    {
                        strCODICE_MECCANOGRAFICO = arguments["CM"];
                    }
                    else
                    {
                        // CODICE MECCANOGRAFICO parametro non presente
                        return -11;
                    }
                    try
                    {
                        if (arguments["C1"] != null)
                        {
                            blFLAG_1 = (Convert.ToUInt16(arguments["C1"]) != 0);
                        }
                        else
                        {
                            // Flag Costi Cartolari parametro non presente
                            return -5;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Costi Cartolari parametro non presente
                        return -5;
                    }
                    try
                    {
                        if (arguments["C2"] != null)
                        {
                            blFLAG_2 = (Convert.ToUInt16(arguments["C2"]) != 0);
                        }
                        else
                        {
                            // Flag Spese parametro non presente
                            return -6;
                        }
                    }
                    catch (Exception)
                    {
                        // Flag Spese parametro non presente
                        return -6;
                    }
                    break;
                // Leaves every query argument empty, so the run goes on to the FN check.
                default:
                    break;
            }

            // argomento  FN = nome file del PDF ricevuto
            if (arguments["FN"] != null)
            {
                // FN is checked last, so a run missing both a query argument and FN returns the
                // query argument's code.
                strNOME_FILE = arguments["FN"];
            }
            else
            {
                // Filename parametro non presente
                return -12;
            }

            try
            {
                // The same access code is sent as username and password, and again as the access
                // argument of each call.
                String strUSERNAME = strACCESSO;
                String strPASSWORD = strACCESSO;
                // This fixed value is always sent as the first argument of every service method.
                String strWsLogin = "YOUR_WS_LOGIN"; // Web Service login

                // Everything from here on sits inside the try, so any exception from the proxy,
                // the download or the file writes becomes -15.
                WebServiceVisureDTT ws = new WebServiceVisureDTT();

                // imposto il timeout (in modo da non avere errori per le visure complete)
                ws.Timeout = 120000;

                // ricavo l'URL base del web service da cui ricavare poi il PDF
                int i = ws.Url.LastIndexOf("/");
                // Keeps the Url up to and including its last slash, for example "a/b/service.asmx"
                // gives "a/b/", so the file name in the reply can be appended to it; a Url with no
                // slash gives an empty base.
                String strURL = ws.Url.Substring(0, i + 1);

                // Stays null when the value in tpTipoVisura matches none of the cases below.
                RispostaLeonardo response = null;
                // Esecuzione visura
                switch (tpTipoVisura)
                {
                    case TipoVisura.Dati_Tecnici_TARGA:
                        // strTIPO_VISURA is already a string, so Convert.ToString passes it on
                        // unchanged.
                        response = ws.DatiTecniciTarga(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strParametro1, Convert.ToString(strTIPO_VISURA), blFLAG_1, blFLAG_2);
                        break;
                    case TipoVisura.Dati_Tecnici_TELAIO:
                        response = ws.DatiTecniciTelaio(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strTELAIO, Convert.ToString(strTIPO_VISURA), blFLAG_1, blFLAG_2);
                        break;
                    case TipoVisura.Dati_Tecnici_OMOLOGAZIONE:
                        // The homologation call has no visura type and no flags, matching the
                        // arguments its case checked.
                        response = ws.DatiTecniciOmologazione(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strOMOLOGAZIONE);
                        break;
                    case TipoVisura.Dati_Tecnici_CIC:
                        response = ws.DatiTecniciCIC(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strCODICE_CIC, Convert.ToString(strTIPO_VISURA), blFLAG_1, blFLAG_2);
                        break;
                    case TipoVisura.Parco_Veicolare_CODICE_ISCRIZIONE:
                        // The two Parco_Veicolare code queries send their code and the two flags
                        // but no visura type.
                        response = ws.ParcoVeicolareCodiceIscrizione(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strCODICE_ISCRIZIONE, blFLAG_1, blFLAG_2);
                        break;
                    case TipoVisura.Parco_Veicolare_CODICE_MECCANOGRAFICO:
                        response = ws.ParcoVeicolareCodiceMeccanografico(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strCODICE_MECCANOGRAFICO, blFLAG_1, blFLAG_2);
                        break;
                    case TipoVisura.Parco_Veicolare_TARGA:
                        // Uses the same strParametro1 that the Dati_Tecnici_TARGA call uses; only
                        // the service method differs.
                        response = ws.ParcoVeicolareTarga(
                                strWsLogin, strUSERNAME, strPASSWORD,
                                strACCESSO, strParametro1, Convert.ToString(strTIPO_VISURA), blFLAG_1, blFLAG_2);
                        break;
                }

                // controllo response
                if (response.Esito == 1)
                {
                    // salva il pdf
                    i = strNOME_FILE.LastIndexOf('.');
                    // Drops the extension so both outputs share one base name: "out.txt" becomes
                    // "out", giving "out.pdf" and "out.xml"; a name with no dot (i is -1) is kept
                    // whole.
                    if (i >= 0) strNOME_FILE = strNOME_FILE.Substring(0, i);

                    // The PDF is not in the reply itself; only its name is, and it is fetched from
                    // the base URL computed before the query.
                    WebClient client = new WebClient();
                    // The whole PDF is read into memory before anything is written, so a failed
                    // download leaves no file behind.
                    byte[] doc = client.DownloadData(strURL + response.NomeFile);
                    // FileMode.Create replaces an existing file of the same name rather than
                    // failing.
                    FileStream fileStream = new FileStream(strNOME_FILE + ".pdf", FileMode.Create, FileAccess.Write);
                    fileStream.Write(doc, 0, doc.Length);
                    fileStream.Close();

                    // salva le informazioni in xml
                    if (response.Documento != null)
                    {
                        // Written only when the reply has a Documento; append is false, so an
                        // older XML file is overwritten, and the text uses the system default
                        // encoding.
                        StreamWriter infoFile = new StreamWriter(strNOME_FILE + ".xml", false, System.Text.Encoding.Default);
                        infoFile.Write(response.Documento.OuterXml);
                        infoFile.Flush();
                        infoFile.Close();
                    }
                    // On success the exit code is the page count reported by the service, which
                    // lets a caller tell success (zero or more) apart from the negative error
                    // codes.
                    return response.NumeroPagine;
                }
                else
                {
                    // visura fallita
                    return -14;
                }

            }
            catch (Exception)
            {
                // The exception details are discarded, so a caller sees only -15, whatever failed
                // after the arguments were read.
                return -15;
            }
        }
    }
}
