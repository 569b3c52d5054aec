/*
 * Wraps two SOAP services behind one stateful object. Callers set NomeUtente, Password and
 * optionally Test, call one method, then read Esito, EsitoDescrizione, PathPDF, PathPDFDelega and
 * IdentificativoCDPD from instance fields that each call overwrites. Every public call first
 * resets those fields and checks the credentials. It then builds a binding and an endpoint chosen
 * by Test, creates a fresh client carrying the credentials in an HttpHeadersEndpointBehavior,
 * sends one request and copies the response into the fields. StampaAtto first turns an XML file
 * into the xml class, and TrasmettiStampaAtto then maps that object onto the produciAttoCDPD
 * request. Returned PDFs are written to new temp files and only their paths are kept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using SYSATRO.ServizioSYSATRO;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace SYSATRO
{
    /// <summary>
    /// Classe che consente di gestire i servizi web del SYSATRO
    /// </summary>
    public class GestioneCDPD
    {

        /// <summary>
        /// Paired test and production addresses, one pair for the main service and one for the
        /// type-verification service. getEndpointSYSATRO and getEndpointVerificaCDP pick one
        /// address of each pair from Test every time a call builds its endpoint.
        /// </summary>
        private const string c_strEndpointServizioSYSATRO_TEST = @"http://192.168.1.37:80/CDPD-ws/CDPD";
        private const string c_strEndpointServizioVerificaCDP_TEST = @"http://192.168.1.37:80/CDPD-ws-ServiziGestore/ServiziGestoreCDPD";
        private const string c_strEndpointServizioSYSATRO = @"http://cdpd-servizi.example/CDPD-ws/CDPD";
        private const string c_strEndpointServizioVerificaCDP = @"http://cdpd-servizi.example/CDPD-ws-ServiziGestore/ServiziGestoreCDPD";
        /// <summary>
        /// False by default, so calls go to the production addresses until Test is set to true. The
        /// flag is read when each call builds its endpoint, so a change takes effect on the next
        /// call and needs no new instance.
        /// </summary>
        private bool m_blnTest = false;

        #region "Proprieta"

        //Proprietà
        /// <summary>
        /// Nome utente da impostare prima di eseguire un metodo
        /// </summary>
        public string NomeUtente
        {
            // Must be non-empty before any service method runs, because each of them checks its
            // length first and fails with Esito "100" otherwise. A null value makes that length
            // check throw, and the same catch turns the failure into Esito "100".
            get { return m_strUsername; }
            set { m_strUsername = value; }
        }//Fine Proprietà

        /// <summary>
        /// Password da impostare prima di eseguire un metodo
        /// </summary>
        public string Password
        {
            // Same rule as NomeUtente. The value is handed, together with the user name, to
            // HttpHeadersEndpointBehavior under the dictionary key "password".
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }//Fine Proprietà

        //Proprietà
        /// <summary>
        /// Indica se si tratta di produzione o di test
        /// </summary>
        public bool Test
        {
            get { return m_blnTest; }
            set { m_blnTest = value; }
        }//Fine Proprietà

        /// <summary>
        /// Restituisce l'esito dopo l'esecuzione di un metodo
        /// </summary>
        public string Esito
        {
            // Reset to empty at the start of each call. After a completed call it holds the codice
            // of the last entry in the response esiti, or "0" when there are none ("2" for
            // VerificaTipoCDP). After a caught exception it holds "100".
            get { return m_strEsito; }
        }//Fine Proprietà

        /// <summary>
        /// Restituisce la descrizione dell'esito dopo l'esecuzione di un metodo
        /// </summary>
        public string EsitoDescrizione
        {
            // Built with one line per response esito: "-" plus the description plus
            // Environment.NewLine. For example, two entries "A" and "B" give "-A", newline, "-B",
            // newline. After a caught exception it holds the exception message instead.
            get { return m_strEsitoDescrizione; }
        }//Fine Proprietà

        /// <summary>
        /// Restituisce il path del report PDF
        /// </summary>
        public string PathPDF
        {
            // Full path of a temp file holding the PDF from the last response, or empty when the
            // response carried none. The file stays on disk because nothing in this class deletes
            // it.
            get { return m_strPathPDF; }
        }//Fine Proprietà

        /// <summary>
        /// Restituisce il path della delega sul report PDF
        /// </summary>
        public string PathPDFDelega
        {
            // Filled only on the StampaAtto path, from FilePdfDelega. The search, verification and
            // cancel methods leave it empty after their reset.
            get { return m_strPathPDFDelega; }
        }//Fine Proprietà

        /// <summary>
        /// Restituisce il codice identificativo del CDP
        /// </summary>
        public string IdentificativoCDPD
        {
            // Copied from the response identificativoCDPD by the three searches and the print
            // path. VerificaTipoCDP and AnnullaStampaAtto reset it and never set it, so it reads
            // empty after them.
            get { return m_strIdentificativoCDPD; }
        }//Fine Proprietà

        #endregion
#region "Metodi"

        //Ricerca CDPD targa
        /// <summary>
        /// Ricerca CDPD per targa
        /// </summary>
        /// <param name="parStrTarga">Targa veicolo</param>
        /// <param name="parStrTipoVeicolo">Tipo dì veicolo, valori ammessi: MOTO, AUTOBUS...</param>
        /// <param name="parStrCodiceFiscale">Codice Fiscale opzionale</param>
        /// <returns>Restituisce 0 con esito OK altrimenti 1 con esito in errore, il dettaglio dell'esito è consultabile attraverso le proprietà: Esito, EsitoDescrizione, PathPDF e IdentificativoCDPD</returns>
        public int RicercaCDPD_Targa(string parStrTarga, string parStrTipoVeicolo, string parStrCodiceFiscale)
        {
            // Looks up by plate and vehicle type, with an optional tax code, through ricercaCDPD.
            // It returns 0 whenever the call and any PDF write complete, even if the service
            // reported an error in its esiti, so callers must inspect Esito and EsitoDescrizione
            // for the real outcome. It returns 1 only when an exception was caught.
            try
            {
                //Inizializza esito
                inizializzaEsito();

                //Verifica parametri inseriti
                if (m_strUsername.Length == 0)
                {
                    // The second argument is the parameter name, so ex.Message, which the catch
                    // copies into EsitoDescrizione, carries the "100" parameter-name text after
                    // the Italian message.
                    throw new ArgumentException("Nome utente non impostato", "100");
                }//Fine Se Username

                if (m_strPassword.Length == 0)
                {
                    throw new ArgumentException("Password non impostata", "100");
                }//Fine Se Password

                //Serializza oggetto
                BasicHttpBinding objHTTPGAD = getHTTPGAD();
                // A new binding, endpoint and client are built on every call and nothing is cached
                // between calls, so changes to Test or to the credentials apply to the very next
                // request.
                EndpointAddress objEndpointSYSATRO = getEndpointSYSATRO();
                CDPDPortTypeClient objWSSoap = new CDPDPortTypeClient(objHTTPGAD, objEndpointSYSATRO);
                // One request type serves all three searches, and each search fills only its own
                // key fields. Here those fields are targa, codiceFiscale and tipoVeicolo.
                RichiestaCDPDWSRicercaBean par = new RichiestaCDPDWSRicercaBean();

                #region "Credenziale"

                //Proprieta
                Dictionary<string, string> headers = new Dictionary<string, string>();
                // Credentials are collected in a dictionary keyed "utente" and "password" and
                // given to HttpHeadersEndpointBehavior. The behavior must be added before the
                // first operation call, because that call opens the channel and applies the
                // endpoint behaviors.
                headers.Add("utente", m_strUsername);
                headers.Add("password", m_strPassword);

                //Aggiunge Endpoint
                objWSSoap.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(headers));

                #endregion

                par.targa = parStrTarga;
                par.codiceFiscale = parStrCodiceFiscale;
                // Enum.Parse is case-sensitive here. It throws for a name not in enTipoVeicolo or
                // for null, and the result is Esito "100". A numeric string is also accepted and
                // taken as the underlying enum value.
                par.tipoVeicolo = (enTipoVeicolo)Enum.Parse(typeof(enTipoVeicolo), parStrTipoVeicolo);
                // The generated request follows the XxxSpecified pattern: without this flag set to
                // true, the serializer leaves tipoVeicolo out of the message.
                par.tipoVeicoloSpecified = true;
                // Synchronous call that blocks the calling thread up to the binding timeouts (5
                // minutes to send, 10 to receive) before a TimeoutException reaches the catch.
                RispostaCDPDWSRicercaBean objResult = objWSSoap.ricercaCDPD(par);

                //dati generale
                string strNomeFilePDF = "";
                string strEsitoDescrizione = "";

                // Keeps only the codice of the last esito. Earlier codes survive only as their
                // descriptions in the text. For example, entries with codes 3 and 7 leave
                // intCodice at 7.
                int intCodice = 0;

                //Esito
                if (objResult.Result.esiti != null)
                {
                    foreach (Esito objEsito in objResult.Result.esiti)
                    {
                        intCodice = objEsito.codice;
                        strEsitoDescrizione = strEsitoDescrizione + "-" + objEsito.descrizione + Environment.NewLine;
                    }//Fine ForEach
                }//Fine Se

                m_strEsito = System.Convert.ToString(objResult.Result.tipoEsito);
                m_strEsitoDescrizione = strEsitoDescrizione;
                m_strIdentificativoCDPD = objResult.identificativoCDPD;

                //Se valorizzato converti in file PDF
                if (objResult.FilePdf != null)
                {
                    //Nome e path file PDF
                    strNomeFilePDF = Path.GetTempPath() + @"\" + System.IO.Path.ChangeExtension(System.IO.Path.GetRandomFileName(), ".PDF");

                    // The temp name is a GetRandomFileName result with its random extension
                    // replaced by .PDF. FileMode.Create overwrites an existing file of that name.
                    // Writer is declared outside the try so the finally can dispose it if Write
                    // throws. If File.Open itself throws, Writer stays null and nothing needs
                    // disposing.
                    BinaryWriter Writer = null;

                    try
                    {
                        // Create a new stream to write to the file
                        Writer = new BinaryWriter(File.Open(strNomeFilePDF, FileMode.Create));

                        // Writer raw data
                        Writer.Write(objResult.FilePdf);
                        // Flush and Close push the bytes to disk before the path is published. The
                        // Dispose in the finally then runs on an already closed writer, which is
                        // harmless.
                        Writer.Flush();
                        Writer.Close();
                    }
                    finally
                    {
                        if (Writer != null)
                        {
                            Writer.Dispose();
                        }
                    }
                }//Fine Se
                // Esito ends as the last esito code in decimal text, e.g. "7", or "0" when the
                // response listed no esiti.
                m_strEsito = intCodice.ToString();
                // Empty string when FilePdf was null, so callers should test for empty before
                // opening the path.
                m_strPathPDF = strNomeFilePDF;
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception lands here: validation, Enum.Parse, the service call or the file
                // write. The message is also echoed to the console. Fields set before the failure
                // keep their values, e.g. IdentificativoCDPD when only the PDF write failed.
                Console.Write(ex.Message);
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub RicercaCDPD_Targa

        //Ricerca CDPD identificativo
        public int RicercaCDPD_Identificativo(string parStrIdentificativoCDPD)
        {
            // Same flow as RicercaCDPD_Targa, but the request carries only identificativoCDPD.
            // tipoVeicoloSpecified is never set, so tipoVeicolo is not sent. Unlike the plate
            // search, failures are not echoed to the console.
            try
            {
                //Inizializza esito
                inizializzaEsito();

                //Verifica parametri inseriti
                if (m_strUsername.Length == 0)
                {
                    throw new ArgumentException("Nome utente non impostato", "100");
                }//Fine Se Username

                if (m_strPassword.Length == 0)
                {
                    throw new ArgumentException("Password non impostata", "100");
                }//Fine Se Password

                //Serializza oggetto
                BasicHttpBinding objHTTPGAD = getHTTPGAD();
                EndpointAddress objEndpointSYSATRO = getEndpointSYSATRO();
                CDPDPortTypeClient objWSSoap = new CDPDPortTypeClient(objHTTPGAD, objEndpointSYSATRO);
                RichiestaCDPDWSRicercaBean par = new RichiestaCDPDWSRicercaBean();

                #region "Credenziale"

                //Proprieta
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("utente", m_strUsername);
                headers.Add("password", m_strPassword);

                //Aggiunge Endpoint
                objWSSoap.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(headers));

                #endregion

                // Sent as given, with no local check for empty or null. How the service treats
                // such a value shows up only in Esito and EsitoDescrizione.
                par.identificativoCDPD = parStrIdentificativoCDPD;
                RispostaCDPDWSRicercaBean objResult = objWSSoap.ricercaCDPD(par);

                //dati generale
                string strNomeFilePDF = "";
                string strEsitoDescrizione = "";

                int intCodice = 0;

                //Esito
                if (objResult.Result.esiti != null)
                {
                    foreach (Esito objEsito in objResult.Result.esiti)
                    {
                        intCodice = objEsito.codice;
                        strEsitoDescrizione = strEsitoDescrizione + "-" + objEsito.descrizione + Environment.NewLine;
                    }//Fine ForEach
                }//Fine Se

                m_strEsito = System.Convert.ToString(objResult.Result.tipoEsito);
                m_strEsitoDescrizione = strEsitoDescrizione;
                m_strIdentificativoCDPD = objResult.identificativoCDPD;

                //Se valorizzato converti in file PDF
                if (objResult.FilePdf != null)
                {
                    //Nome e path file PDF
                    strNomeFilePDF = Path.GetTempPath() + @"\" + System.IO.Path.ChangeExtension(System.IO.Path.GetRandomFileName(), ".PDF");

                    BinaryWriter Writer = null;

                    try
                    {
                        // Create a new stream to write to the file
                        Writer = new BinaryWriter(File.Open(strNomeFilePDF, FileMode.Create));

                        // Writer raw data
                        Writer.Write(objResult.FilePdf);
                        Writer.Flush();
                        Writer.Close();
                    }
                    finally
                    {
                        if (Writer != null)
                        {
                            Writer.Dispose();
                        }
                    }
                }//Fine Se
                // As in the plate search, Esito holds the last esito code, and the method returns
                // 0 even when that code reports a service-side problem.
                m_strEsito = intCodice.ToString();
                m_strPathPDF = strNomeFilePDF;
                return 0;
            }
            catch (Exception ex)
            {
                // No console output here. Esito "100" and the exception message in
                // EsitoDescrizione are the only trace of the failure.
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub RicercaCDPD_Identificativo

        //Ricerca CDPD ricevuta
        public int RicercaCDPD_Ricevuta(string parStrIdentificativoRicevuta)
        {
            // Third search variant, keyed by the receipt identifier. Apart from the request field
            // and the lack of console output, it matches RicercaCDPD_Targa step by step, so any
            // change to credential or result handling has to be repeated in all three search
            // methods.
            try
            {
                //Inizializza esito
                inizializzaEsito();

                //Verifica parametri inseriti
                if (m_strUsername.Length == 0)
                {
                    throw new ArgumentException("Nome utente non impostato", "100");
                }//Fine Se Username

                if (m_strPassword.Length == 0)
                {
                    throw new ArgumentException("Password non impostata", "100");
                }//Fine Se Password

                //Serializza oggetto
                BasicHttpBinding objHTTPGAD = getHTTPGAD();
                EndpointAddress objEndpointSYSATRO = getEndpointSYSATRO();
                CDPDPortTypeClient objWSSoap = new CDPDPortTypeClient(objHTTPGAD, objEndpointSYSATRO);
                RichiestaCDPDWSRicercaBean par = new RichiestaCDPDWSRicercaBean();

                #region "Credenziale"

                //Proprieta
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("utente", m_strUsername);
                headers.Add("password", m_strPassword);

                //Aggiunge Endpoint
                objWSSoap.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(headers));

                #endregion

                // Only identificativoRicevuta is filled. IdentificativoCDPD is taken from the
                // response, so a receipt lookup also yields the CDPD identifier when the service
                // returns one.
                par.identificativoRicevuta = parStrIdentificativoRicevuta;
                RispostaCDPDWSRicercaBean objResult = objWSSoap.ricercaCDPD(par);

                //dati generale
                string strNomeFilePDF = "";
                string strEsitoDescrizione = "";

                int intCodice = 0;

                //Esito
                if (objResult.Result.esiti != null)
                {
                    foreach (Esito objEsito in objResult.Result.esiti)
                    {
                        intCodice = objEsito.codice;
                        strEsitoDescrizione = strEsitoDescrizione + "-" + objEsito.descrizione + Environment.NewLine;
                    }//Fine ForEach
                }//Fine Se

                m_strEsito = System.Convert.ToString(objResult.Result.tipoEsito);
                m_strEsitoDescrizione = strEsitoDescrizione;
                m_strIdentificativoCDPD = objResult.identificativoCDPD;

                //Se valorizzato converti in file PDF
                if (objResult.FilePdf != null)
                {
                    //Nome e path file PDF
                    strNomeFilePDF = Path.GetTempPath() + @"\" + System.IO.Path.ChangeExtension(System.IO.Path.GetRandomFileName(), ".PDF");

                    BinaryWriter Writer = null;

                    try
                    {
                        // Create a new stream to write to the file
                        Writer = new BinaryWriter(File.Open(strNomeFilePDF, FileMode.Create));

                        // Writer raw data
                        Writer.Write(objResult.FilePdf);
                        Writer.Flush();
                        Writer.Close();
                    }
                    finally
                    {
                        if (Writer != null)
                        {
                            Writer.Dispose();
                        }
                    }
                }//Fine Se
                m_strEsito = intCodice.ToString();
                m_strPathPDF = strNomeFilePDF;
                return 0;
            }
            catch (Exception ex)
            {
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub RicercaCDPD_Ricevuta

        //Stampa Atto
        /// <summary>
        /// Stampa il CDP in base al XML passato per parametro
        /// </summary>
        /// <param name="parStrPathXML">Path del file XML</param>
        /// <returns>Restituisce 0 con esito OK altrimenti 1 con esito in errore, il dettaglio dell'esito è consultabile attraverso le proprietà: Esito, EsitoDescrizione, PathPDF, PathPDFDelega e IdentificativoCDPD</returns>
        /// <remarks>Il XML passato può essere in codifica UTF-8 oppure in codifica ANSI: ANSI codepage 1252 Western European (Windows) o ISO 8859-1</remarks>
        public int StampaAtto(string parStrPathXML)
        {
            // Reads the file, cleans the text, deserializes it into the xml class and returns
            // whatever TrasmettiStampaAtto returns. That method catches its own exceptions, so
            // this catch sees only read and deserialize failures. In that case inizializzaEsito
            // has not run yet, and PathPDF, PathPDFDelega and IdentificativoCDPD still hold the
            // previous call's values.
            try
            {
                //CODIFICA il xml deve avere codifica Western European (Windows)
                //oppure anche ISO-8859-1

                //XML passato e memorizzato in classi .net
                xml objXMLClass;

                //Legge il file XML
                XmlSerializer objSerializer = new XmlSerializer(typeof(xml));
                // ISO-8859-1 maps every byte to exactly one character, so decoding never throws,
                // whatever the file contains. A missing file still throws here, and the catch
                // reports it.
                StreamReader reader = new StreamReader(parStrPathXML, Encoding.GetEncoding("iso-8859-1"));

                string strXMLDocument = reader.ReadToEnd();
                // The reader is closed right after reading and before any parsing, so the file is
                // released even if cleaning or deserializing fails later.
                reader.Close();

                //Pulizia caratteri di escape
                strXMLDocument = Regex.Replace(strXMLDocument, "&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9A-Fa-f]+);)", "&amp;");
                // Lowercase grave-accented vowels become the plain vowel followed by an
                // apostrophe, e.g. "città" becomes "citta'". Uppercase accented letters and other
                // accented characters pass through unchanged.
                strXMLDocument = strXMLDocument.Replace("à", "a'");
                strXMLDocument = strXMLDocument.Replace("è", "e'");
                strXMLDocument = strXMLDocument.Replace("ì", "i'");
                strXMLDocument = strXMLDocument.Replace("ò", "o'");
                strXMLDocument = strXMLDocument.Replace("ù", "u'");

                MemoryStream objMemory = new MemoryStream();
                // The cleaned text is re-encoded as UTF-8 into memory and rewound to position 0,
                // because Deserialize reads from the stream's current position and would otherwise
                // find nothing.
                objMemory.Write(System.Text.Encoding.UTF8.GetBytes(strXMLDocument), 0, System.Text.Encoding.UTF8.GetBytes(strXMLDocument).Length);
                objMemory.Position = 0;
                // XmlSerializer throws InvalidOperationException when the text does not match the
                // xml class. The catch turns that into Esito "100" with the serializer's message.
                objXMLClass = (xml)objSerializer.Deserialize(objMemory);
                objMemory.Close();

                //Chiama produciAtto
                int intEsito = TrasmettiStampaAtto(objXMLClass);

                return intEsito;
            }
            catch (Exception ex)
            {
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub StampaAtto

        /// <summary>
        /// Stampa il CDP in base al XML passato per parametro
        /// </summary>
        /// <param name="parObjXmlClass">Classe c# che contiene i dati XML</param>
        /// <returns>Restituisce 0 con esito OK altrimenti 1 con esito in errore, il dettaglio dell'esito è consultabile attraverso le proprietà: Esito, EsitoDescrizione, PathPDF, PathPDFDelega e IdentificativoCDPD</returns>
        public int StampaAtto_NET(xml parObjXmlClass)
        {
            // Entry point for callers that already hold an xml object. No file read, ampersand
            // escaping or accent replacement takes place, so field values reach the service
            // exactly as given.
            try
            {
                //Chiama produciAtto
                int intEsito = TrasmettiStampaAtto(parObjXmlClass);

                return intEsito;
            }
            catch (Exception ex)
            {
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub StampaAtto_NET

        /// <summary>
        /// Maps the xml object section by section onto one RichiestaCDPDWSProduciRetro, calls
        /// produciAttoCDPD, and stores the esiti, identificativoCDPD and up to two PDF files in the
        /// result fields. Every section and field it dereferences must be present. A missing
        /// element, or a null string that is trimmed or parsed, throws, and the catch reports Esito
        /// "100" with the exception message.
        /// </summary>
        private int TrasmettiStampaAtto(xml parObjXMLClass)
        {
            try
            {
                //Inizializza esito
                inizializzaEsito();

                //Verifica parametri inseriti
                if (m_strUsername.Length == 0)
                {
                    throw new ArgumentException("Nome utente non impostato", "100");
                }//Fine Se Username

                if (m_strPassword.Length == 0)
                {
                    throw new ArgumentException("Password non impostata", "100");
                }//Fine Se Password

                //Serializza oggetto
                BasicHttpBinding objHTTPGAD = getHTTPGAD();
                EndpointAddress objEndpointSYSATRO = getEndpointSYSATRO();
                CDPDPortTypeClient objWSSoap = new CDPDPortTypeClient(objHTTPGAD, objEndpointSYSATRO);
                // The request is built in section order: header fields, the anagraficaGlobale
                // list, sale declaration, documentation and amounts. The optional presenter comes
                // last and is appended to the same list before the list is attached.
                RichiestaCDPDWSProduciRetro par = new RichiestaCDPDWSProduciRetro();

                #region "Credenziale"

                //Proprieta
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("utente", m_strUsername);
                headers.Add("password", m_strPassword);

                //Aggiunge Endpoint
                objWSSoap.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(headers));

                #endregion

                // Header strings are trimmed before use, so surrounding spaces in the XML do not
                // reach the service. A null header field throws NullReferenceException on Trim.
                par.ufficioProvinciale = parObjXMLClass.Intestazione.ufficioProvinciale.Trim();
                par.targa = parObjXMLClass.Intestazione.targa.Trim();
                // Same case-sensitive enum parse as the searches, applied after Trim, so padding
                // around the vehicle type is tolerated.
                par.tipoVeicolo = (enTipoVeicolo)Enum.Parse(typeof(enTipoVeicolo), parObjXMLClass.Intestazione.tipoVeicolo.Trim());
                par.tipoVeicoloSpecified = true;
                // tipoAtto is optional. An empty or all-space value leaves tipoAttoSpecified
                // false, so the field is omitted. Any other value must parse as a long, e.g. " 12
                // " becomes 12, otherwise FormatException ends the call.
                par.tipoAttoSpecified = false;
                if (parObjXMLClass.Intestazione.tipoAtto.Trim().Length != 0)
                {
                    par.tipoAtto = long.Parse(parObjXMLClass.Intestazione.tipoAtto.Trim());
                    par.tipoAttoSpecified = true;
                }
                // tipoDocumento and codiceFormalita are required. long.Parse throws
                // FormatException on empty or non-numeric text and OverflowException outside the
                // long range.
                par.tipoDocumento = long.Parse(parObjXMLClass.Intestazione.tipoDocumento.Trim());
                par.tipoDocumentoSpecified = true;
                par.codiceFormalita = long.Parse(parObjXMLClass.Intestazione.codiceFormalita.Trim());
                par.codiceFormalitaSpecified = true;
                par.notaRichiesta = parObjXMLClass.Intestazione.notaRichiesta.Trim();
                par.identificativoCDPD = parObjXMLClass.Intestazione.identificativoCDPD.Trim();

                //ANAGRAFE GLOBALE
                //Dichiarante (Sezione A)
                anagraficaGlobale[] objAnaCDP = new anagraficaGlobale[0];

                // The subject list grows one slot at a time with Array.Resize, which keeps
                // insertion order: the declarant first, then each buyer, then the presenter if
                // any. With two buyers and a presenter the final array has four entries.
                Array.Resize(ref objAnaCDP, objAnaCDP.Length + 1);
                objAnaCDP[objAnaCDP.Length - 1] = new anagraficaGlobale();
                // ruolo arrives as text and must parse as int. It is not trimmed like the header
                // fields, but int.Parse already accepts leading and trailing white space.
                objAnaCDP[objAnaCDP.Length - 1].ruolo = int.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.ruolo);
                objAnaCDP[objAnaCDP.Length - 1].ruoloSpecified = true;
                // Every subject built in this method carries progressivo 1, buyers included.
                objAnaCDP[objAnaCDP.Length - 1].progressivo = 1;
                objAnaCDP[objAnaCDP.Length - 1].progressivoSpecified = true;
                // Personal data, dates included, is copied without trimming or conversion, so the
                // service receives the XML text as it stands.
                objAnaCDP[objAnaCDP.Length - 1].cognomeDenominazione = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cognomeDenominazione;
                objAnaCDP[objAnaCDP.Length - 1].nome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.nome;
                objAnaCDP[objAnaCDP.Length - 1].sessoRagioneSociale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.sessoRagioneSociale;
                objAnaCDP[objAnaCDP.Length - 1].codiceFiscale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.codiceFiscale;
                objAnaCDP[objAnaCDP.Length - 1].dataDiNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita;
                objAnaCDP[objAnaCDP.Length - 1].comuneDiNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiNascita;
                objAnaCDP[objAnaCDP.Length - 1].provinciaDiNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiNascita;
                objAnaCDP[objAnaCDP.Length - 1].statoDiNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiNascita;
                objAnaCDP[objAnaCDP.Length - 1].comuneDiResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiResidenza;
                objAnaCDP[objAnaCDP.Length - 1].frazioneDiResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.frazioneDiResidenza;
                objAnaCDP[objAnaCDP.Length - 1].provinciaDiResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiResidenza;
                objAnaCDP[objAnaCDP.Length - 1].statoDiResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiResidenza;
                objAnaCDP[objAnaCDP.Length - 1].toponimo = parObjXMLClass.Intestazione.SoggettoAventeDiritto.toponimo;
                objAnaCDP[objAnaCDP.Length - 1].indirizzo = parObjXMLClass.Intestazione.SoggettoAventeDiritto.indirizzo;
                objAnaCDP[objAnaCDP.Length - 1].numeroCivico = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroCivico;
                objAnaCDP[objAnaCDP.Length - 1].cap = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cap;
                objAnaCDP[objAnaCDP.Length - 1].tipoDocumentoIdentita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.tipoDocumentoIdentita;
                objAnaCDP[objAnaCDP.Length - 1].numeroDocumentoIdentita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroDocumentoIdentita;
                objAnaCDP[objAnaCDP.Length - 1].rilasciatoDa = parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoDa;
                objAnaCDP[objAnaCDP.Length - 1].rilasciatoIl = parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl;

                //Acquirente (Sezione C)
                foreach (xmlSezioneCAcquirente objAcquirente in parObjXMLClass.SezioneC.Acquirente)
                {
                    // A null Acquirente array makes the foreach throw. An empty one adds no
                    // buyers, and the list then holds only the declarant plus any presenter.
                    Array.Resize(ref objAnaCDP, objAnaCDP.Length + 1);
                    objAnaCDP[objAnaCDP.Length - 1] = new anagraficaGlobale();
                    objAnaCDP[objAnaCDP.Length - 1].ruolo = int.Parse(objAcquirente.ruolo);
                    objAnaCDP[objAnaCDP.Length - 1].ruoloSpecified = true;
                    objAnaCDP[objAnaCDP.Length - 1].progressivo = 1;
                    objAnaCDP[objAnaCDP.Length - 1].progressivoSpecified = true;
                    objAnaCDP[objAnaCDP.Length - 1].cognomeDenominazione = objAcquirente.cognomeDenominazione;
                    objAnaCDP[objAnaCDP.Length - 1].nome = objAcquirente.nome;
                    objAnaCDP[objAnaCDP.Length - 1].sessoRagioneSociale = objAcquirente.sessoRagioneSociale;
                    objAnaCDP[objAnaCDP.Length - 1].codiceFiscale = objAcquirente.codiceFiscale;
                    objAnaCDP[objAnaCDP.Length - 1].dataDiNascita = objAcquirente.dataDiNascita;
                    objAnaCDP[objAnaCDP.Length - 1].comuneDiNascita = objAcquirente.comuneDiNascita;
                    objAnaCDP[objAnaCDP.Length - 1].provinciaDiNascita = objAcquirente.provinciaDiNascita;
                    objAnaCDP[objAnaCDP.Length - 1].statoDiNascita = objAcquirente.statoDiNascita;
                    objAnaCDP[objAnaCDP.Length - 1].comuneDiResidenza = objAcquirente.comuneDiResidenza;
                    objAnaCDP[objAnaCDP.Length - 1].frazioneDiResidenza = objAcquirente.frazioneDiResidenza;
                    objAnaCDP[objAnaCDP.Length - 1].provinciaDiResidenza = objAcquirente.provinciaDiResidenza;
                    objAnaCDP[objAnaCDP.Length - 1].statoDiResidenza = objAcquirente.statoDiResidenza;
                    objAnaCDP[objAnaCDP.Length - 1].toponimo = objAcquirente.toponimo;
                    objAnaCDP[objAnaCDP.Length - 1].indirizzo = objAcquirente.indirizzo;
                    objAnaCDP[objAnaCDP.Length - 1].numeroCivico = objAcquirente.numeroCivico;
                    objAnaCDP[objAnaCDP.Length - 1].cap = objAcquirente.cap;
                    objAnaCDP[objAnaCDP.Length - 1].tipoDocumentoIdentita = objAcquirente.tipoDocumentoIdentita;
                    objAnaCDP[objAnaCDP.Length - 1].numeroDocumentoIdentita = objAcquirente.numeroDocumentoIdentita;
                    objAnaCDP[objAnaCDP.Length - 1].rilasciatoDa = objAcquirente.rilasciatoDa;
                    objAnaCDP[objAnaCDP.Length - 1].rilasciatoIl = objAcquirente.rilasciatoIl;

                }//Fine ForEach
                // numSogAFavore is taken as stated in the XML and is not derived from the number
                // of Acquirente entries. It must parse as int.
                par.numSogAFavore = int.Parse(parObjXMLClass.SezioneC.numSogAFavore);
                par.numSogAFavoreSpecified = true;



                //Sezione G
                dichiarazioneVendita objDichiarazioneVendita = new dichiarazioneVendita();
                objDichiarazioneVendita.dichiarazione = parObjXMLClass.SezioneG.dichiarazioneVendita.dichiarazione;
                // Amounts pass through convertiValore, e.g. "15.000,00" becomes "15000.00".
                objDichiarazioneVendita.valoreVeicolo = convertiValore(parObjXMLClass.SezioneG.dichiarazioneVendita.valoreVeicolo);
                // XML flags are "S" or "N", compared case-sensitively. Any other value, including
                // null, empty or lowercase, leaves soggettoAdIvaSpecified false, so the flag is
                // left out of the request.
                switch (parObjXMLClass.SezioneG.dichiarazioneVendita.soggettoAdIva)
                {
                    case "S":
                        objDichiarazioneVendita.soggettoAdIva = true;
                        objDichiarazioneVendita.soggettoAdIvaSpecified = true;
                        break;
                    case "N":
                        objDichiarazioneVendita.soggettoAdIva = false;
                        objDichiarazioneVendita.soggettoAdIvaSpecified = true;
                        break;
                    default:
                        objDichiarazioneVendita.soggettoAdIvaSpecified = false;
                        break;
                }
                objDichiarazioneVendita.dataAtto = parObjXMLClass.SezioneG.dichiarazioneVendita.dataAtto;

                // Signature-authentication data is copied field by field without conversion and
                // nested inside the sale declaration, not attached directly to the request.
                autenticaFirma objAutenticaFirma = new autenticaFirma();
                objAutenticaFirma.testoAutenticaFirma = parObjXMLClass.SezioneG.autenticaFirma.testoAutenticaFirma;
                objAutenticaFirma.luogoAutentica = parObjXMLClass.SezioneG.autenticaFirma.luogoAutentica;
                objAutenticaFirma.dataAutentica = parObjXMLClass.SezioneG.autenticaFirma.dataAutentica;
                objAutenticaFirma.ruoloAutenticante = parObjXMLClass.SezioneG.autenticaFirma.ruoloAutenticante;
                objAutenticaFirma.soggettoAutenticante = parObjXMLClass.SezioneG.autenticaFirma.soggettoAutenticante;
                objAutenticaFirma.repertorio = parObjXMLClass.SezioneG.autenticaFirma.repertorio;
                objDichiarazioneVendita.autenticaFirma = objAutenticaFirma;


                par.dichiarazioneVendita = objDichiarazioneVendita;


                //Documentazione
                documentazione objDocumentazione = new documentazione();

                atto objAtto = new atto();
                // Section D goes into documentazione. Of its values, only prezzoValoreVeicolo is
                // converted as an amount.
                objAtto.dataAtto = parObjXMLClass.SezioneD.atto.dataAtto;
                objAtto.formaAtto = parObjXMLClass.SezioneD.atto.formaAtto;
                objAtto.prezzoValoreVeicolo = convertiValore(parObjXMLClass.SezioneD.atto.prezzoValoreVeicolo);

                objDocumentazione.atto = objAtto;

                cessazioneCircolazione objCessazioneCircolazione = new cessazioneCircolazione();
                // Both cessation attachments follow the same S/N rule as soggettoAdIva, each with
                // its own Specified flag.
                switch (parObjXMLClass.SezioneD.cessazioneCircolazione.allegatoCDC)
                {
                    case "S":
                        objCessazioneCircolazione.allegatoCDC = true;
                        objCessazioneCircolazione.allegatoCDCSpecified = true;
                        break;
                    case "N":
                        objCessazioneCircolazione.allegatoCDC = false;
                        objCessazioneCircolazione.allegatoCDCSpecified = true;
                        break;
                    default:
                        objCessazioneCircolazione.allegatoCDCSpecified = false;
                        break;
                }

                switch (parObjXMLClass.SezioneD.cessazioneCircolazione.allegatoTarghe)
                {
                    case "S":
                        objCessazioneCircolazione.allegatoTarghe = true;
                        objCessazioneCircolazione.allegatoTargheSpecified = true;
                        break;
                    case "N":
                        objCessazioneCircolazione.allegatoTarghe = false;
                        objCessazioneCircolazione.allegatoTargheSpecified = true;
                        break;
                    default:
                        objCessazioneCircolazione.allegatoTargheSpecified = false;
                        break;
                }

                objCessazioneCircolazione.causaleCessazione = parObjXMLClass.SezioneD.cessazioneCircolazione.causaleCessazione;

                objDocumentazione.cessazioneCircolazione = objCessazioneCircolazione;

                cartaCircolazione objCartaCircolazione = new cartaCircolazione();
                objCartaCircolazione.dataAggiornamento = parObjXMLClass.SezioneD.cartaCircolazione.dataAggiornamento;
                objCartaCircolazione.dataNuovoRilascio = parObjXMLClass.SezioneD.cartaCircolazione.dataNuovoRilascio;
                objDocumentazione.cartaCircolazione = objCartaCircolazione;
                furtoVincoli objFurtoVincoli = new furtoVincoli();
                objFurtoVincoli.dataEvento = parObjXMLClass.SezioneD.furtoVincoli.dataEvento;
                objFurtoVincoli.importoAConcorrenza = parObjXMLClass.SezioneD.furtoVincoli.importoAConcorrenza;

                // leasing and prd follow the same S/N rule: an unrecognised value omits the field
                // instead of sending false.
                switch (parObjXMLClass.SezioneD.furtoVincoli.leasing)
                {
                    case "S":
                        objFurtoVincoli.leasing = true;
                        objFurtoVincoli.leasingSpecified = true;
                        break;
                    case "N":
                        objFurtoVincoli.leasing = false;
                        objFurtoVincoli.leasingSpecified = true;
                        break;
                    default:
                        objFurtoVincoli.leasingSpecified = false;
                        break;
                }
                switch (parObjXMLClass.SezioneD.furtoVincoli.prd)
                {
                    case "S":
                        objFurtoVincoli.prd = true;
                        objFurtoVincoli.prdSpecified = true;
                        break;
                    case "N":
                        objFurtoVincoli.prd = false;
                        objFurtoVincoli.prdSpecified = true;
                        break;
                    default:
                        objFurtoVincoli.prdSpecified = false;
                        break;
                }
                objDocumentazione.furtoVincoli = objFurtoVincoli;

                // Unlike the other S/N switches, any value other than "S" or "N" sends
                // attoSoggettoAdIva as false with its flag specified, so this field is present in
                // every request.
                switch (parObjXMLClass.SezioneD.attoSoggettoAdIva)
                {
                    case "S":
                        objDocumentazione.attoSoggettoAdIva = true;
                        objDocumentazione.attoSoggettoAdIvaSpecified = true;
                        break;
                    case "N":
                        objDocumentazione.attoSoggettoAdIva = false;
                        objDocumentazione.attoSoggettoAdIvaSpecified = true;
                        break;
                    default:
                        objDocumentazione.attoSoggettoAdIva = false;
                        objDocumentazione.attoSoggettoAdIvaSpecified = true;
                        break;

                }

                // Back to the usual rule: an unrecognised value leaves ravvedimentoOperoso out of
                // the request.
                switch (parObjXMLClass.SezioneD.ravvedimentoOperoso)
                {
                    case "S":
                        objDocumentazione.ravvedimentoOperoso = true;
                        objDocumentazione.ravvedimentoOperosoSpecified = true;
                        break;
                    case "N":
                        objDocumentazione.ravvedimentoOperoso = false;
                        objDocumentazione.ravvedimentoOperosoSpecified = true;
                        break;
                    default:
                        objDocumentazione.ravvedimentoOperosoSpecified = false;
                        break;
                }

                objDocumentazione.altriDati = parObjXMLClass.SezioneD.altriDati;

                par.documentazione = objDocumentazione;


                //Importi
                importi objImporti = new importi();

                // Both presentations are built the same way: six amounts through convertiValore
                // and the amount in words copied as is. For example, an ipt of "1.050,00" is sent
                // as "1050.00".
                dettaglioImporti objDettaglioImpPrimaP = new dettaglioImporti();
                objDettaglioImpPrimaP.ipt = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.ipt);
                objDettaglioImpPrimaP.sanzioni = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.sanzioni);
                objDettaglioImpPrimaP.interessi = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.interessi);
                objDettaglioImpPrimaP.emolumenti = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.emolumenti);
                objDettaglioImpPrimaP.bollo = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.bollo);
                objDettaglioImpPrimaP.totale = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.totale);
                objDettaglioImpPrimaP.totaleLettere = parObjXMLClass.SezioneI.primaPresentazione.totaleLettere;

                objImporti.primaPresentazione = objDettaglioImpPrimaP;

                // A missing secondaPresentazione element makes this block throw, so the XML must
                // carry both presentations under SezioneI.
                dettaglioImporti objDettaglioImpSecondaP = new dettaglioImporti();
                objDettaglioImpSecondaP.ipt = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.ipt);
                objDettaglioImpSecondaP.sanzioni = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.sanzioni);
                objDettaglioImpSecondaP.interessi = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.interessi);
                objDettaglioImpSecondaP.emolumenti = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.emolumenti);
                objDettaglioImpSecondaP.bollo = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.bollo);
                objDettaglioImpSecondaP.totale = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.totale);
                objDettaglioImpSecondaP.totaleLettere = parObjXMLClass.SezioneI.secondaPresentazione.totaleLettere;

                objImporti.secondaPresentazione = objDettaglioImpSecondaP;

                par.importi = objImporti;

                //Sezione E presentatore
                if (parObjXMLClass.SezioneE.Presentatore.cognomeDenominazione.Length != 0)
                {
                    // Appended only when the presenter's cognomeDenominazione is non-empty, and a
                    // null value there throws. The presenter gets the fixed ruolo 57 and only its
                    // name and identity-document fields, with no birth or residence data.
                    Array.Resize(ref objAnaCDP, objAnaCDP.Length + 1);
                    objAnaCDP[objAnaCDP.Length - 1] = new anagraficaGlobale();
                    objAnaCDP[objAnaCDP.Length - 1].ruolo = 57;
                    objAnaCDP[objAnaCDP.Length - 1].ruoloSpecified = true;
                    objAnaCDP[objAnaCDP.Length - 1].progressivo = 1;
                    objAnaCDP[objAnaCDP.Length - 1].progressivoSpecified = true;
                    objAnaCDP[objAnaCDP.Length - 1].cognomeDenominazione = parObjXMLClass.SezioneE.Presentatore.cognomeDenominazione;
                    objAnaCDP[objAnaCDP.Length - 1].nome = parObjXMLClass.SezioneE.Presentatore.nome;
                    objAnaCDP[objAnaCDP.Length - 1].tipoDocumentoIdentita = parObjXMLClass.SezioneE.Presentatore.tipoDocumentoIdentita;
                    objAnaCDP[objAnaCDP.Length - 1].numeroDocumentoIdentita = parObjXMLClass.SezioneE.Presentatore.numeroDocumentoIdentita;
                    objAnaCDP[objAnaCDP.Length - 1].rilasciatoDa = parObjXMLClass.SezioneE.Presentatore.rilasciatoDa;
                    objAnaCDP[objAnaCDP.Length - 1].rilasciatoIl = parObjXMLClass.SezioneE.Presentatore.rilasciatoIl;
                }//Fine Se

                // Attached only after the presenter step. Array.Resize replaces the array it
                // resizes, so assigning it any earlier would leave the request holding the shorter
                // array without the presenter.
                par.anagraficaGlobale = objAnaCDP;

                //Chiama ws
                RispostaCDPDWSBeanProduciRetro objResult = objWSSoap.produciAttoCDPD(par);

                //dati generale
                string strNomeFilePDF = "";
                string strNomeFilePDFDelega = "";
                string strEsitoDescrizione = "";

                int intCodice = 0;

                //Esito
                if (objResult.Result.esiti != null)
                {
                    foreach (Esito objEsito in objResult.Result.esiti)
                    {
                        intCodice = objEsito.codice;
                        strEsitoDescrizione = strEsitoDescrizione + "-" + objEsito.descrizione + Environment.NewLine;
                    }//Fine ForEach
                }//Fine Se

                // Esito is set once from the last esito code, or "0" when the response listed
                // none.
                m_strEsito = System.Convert.ToString(intCodice);
                m_strEsitoDescrizione = strEsitoDescrizione;
                m_strIdentificativoCDPD = objResult.identificativoCDPD;

                //Se valorizzato converti in file PDF
                if (objResult.FilePdf != null)
                {
                    //Nome e path file PDF
                    strNomeFilePDF = Path.GetTempPath() + @"\" + System.IO.Path.ChangeExtension(System.IO.Path.GetRandomFileName(), ".PDF");

                    BinaryWriter Writer = null;

                    try
                    {
                        // Create a new stream to write to the file
                        Writer = new BinaryWriter(File.Open(strNomeFilePDF, FileMode.Create));

                        // Writer raw data
                        Writer.Write(objResult.FilePdf);
                        Writer.Flush();
                        Writer.Close();
                    }
                    finally
                    {
                        if (Writer != null)
                        {
                            Writer.Dispose();
                        }
                    }
                }//Fine Se
                m_strPathPDF = strNomeFilePDF;

                // The proxy PDF, when present, gets its own random temp name and file, independent
                // of the main PDF. Its path is empty when FilePdfDelega is null.
                if (objResult.FilePdfDelega != null)
                {
                    //Nome e path file PDF
                    strNomeFilePDFDelega = Path.GetTempPath() + @"\" + System.IO.Path.ChangeExtension(System.IO.Path.GetRandomFileName(), ".PDF");

                    BinaryWriter Writer = null;

                    try
                    {
                        // Create a new stream to write to the file
                        Writer = new BinaryWriter(File.Open(strNomeFilePDFDelega, FileMode.Create));

                        // Writer raw data
                        Writer.Write(objResult.FilePdfDelega);
                        Writer.Flush();
                        Writer.Close();
                    }
                    finally
                    {
                        if (Writer != null)
                        {
                            Writer.Dispose();
                        }
                    }

                }//Fine Se
                m_strPathPDFDelega = strNomeFilePDFDelega;



                // 0 means the request completed and any files were written. The service's own
                // verdict is in Esito and EsitoDescrizione.
                return 0;
            }
            catch (Exception ex)
            {
                // Any failure in mapping, in the call or in either file write ends here. Fields
                // already set keep their values, e.g. IdentificativoCDPD and PathPDF when only the
                // proxy PDF write failed.
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub TrasmettiStampaAtto

        //Servizio Verifica CDP
        public int VerificaTipoCDP(string parStrTarga, string parStrTipoVeicolo)
        {
            // Queries the separate verification service by plate and vehicle type. It uses its own
            // binding, endpoint, client and generated types from the ServizioVerificaCDP
            // namespace, whose enum and Esito types are distinct from the main service's. It fills
            // only Esito and EsitoDescrizione.
            try
            {
                //Inizializza esito
                inizializzaEsito();

                //Verifica parametri inseriti
                if (m_strUsername.Length == 0)
                {
                    throw new ArgumentException("Nome utente non impostato", "100");
                }//Fine Se Username

                if (m_strPassword.Length == 0)
                {
                    throw new ArgumentException("Password non impostata", "100");
                }//Fine Se Password

                //Serializza oggetto
                BasicHttpBinding objHTTPVerificaCDP = getHTTPVerificaCDP();
                EndpointAddress objEndpointVerificaCDP = getEndpointVerificaCDP();
                SYSATRO.ServizioVerificaCDP.VerificaTipoPortTypeClient objWSSoap = new SYSATRO.ServizioVerificaCDP.VerificaTipoPortTypeClient(objHTTPVerificaCDP, objEndpointVerificaCDP);
                SYSATRO.ServizioVerificaCDP.RichiestaCDPDWSVerificaTipoBean par = new SYSATRO.ServizioVerificaCDP.RichiestaCDPDWSVerificaTipoBean();

                #region "Credenziale"

                //Proprieta
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("utente", m_strUsername);
                headers.Add("password", m_strPassword);

                //Aggiunge Endpoint
                objWSSoap.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(headers));

                #endregion

                par.targa = parStrTarga;
                // Parsed against the verification service's own enTipoVeicolo, with the same
                // case-sensitive rule and the same "100" outcome for unknown names.
                par.tipoVeicolo = (SYSATRO.ServizioVerificaCDP.enTipoVeicolo)Enum.Parse(typeof(SYSATRO.ServizioVerificaCDP.enTipoVeicolo), parStrTipoVeicolo);
                SYSATRO.ServizioVerificaCDP.RispostaCDPVWSVerificaTipoBean objResult = objWSSoap.verificaTipoCDPD(par);

                //dati generale
                int intTipoReporting = 2;
                string strEsitoDescrizione = "";

                //Esito
                if (objResult.Result.esiti != null)
                {
                    foreach (SYSATRO.ServizioVerificaCDP.Esito objEsito in objResult.Result.esiti)
                    {
                        intTipoReporting = objEsito.codice;
                        // Entries here are prefixed with "- " (including a space), unlike the "-"
                        // used by the other methods. This matters to callers that split or parse
                        // EsitoDescrizione.
                        strEsitoDescrizione = strEsitoDescrizione + "- " + objEsito.descrizione + Environment.NewLine;
                    }//Fine ForEach
                }//Fine Se

                // Esito is "2" when the response had no esiti, because intTipoReporting keeps its
                // starting value. Otherwise it is the last esito code.
                m_strEsito = System.Convert.ToString(intTipoReporting);
                m_strEsitoDescrizione = strEsitoDescrizione;

                return 0;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub VerificaTipoCDP

        //Annulla richiesta
        public int AnnullaStampaAtto(string parStrIdentificativoCDPD, string parStrCausale)
        {
            // Cancels a produced act by identifier and reason through annullaRetroCDPD. Neither
            // argument is checked locally, so an empty identifier or reason goes to the service.
            // Esito holds the last esito code, or "0" when the response lists none, and failures
            // are also echoed to the console.
            try
            {
                //Inizializza esito
                inizializzaEsito();

                //Verifica parametri inseriti
                if (m_strUsername.Length == 0)
                {
                    throw new ArgumentException("Nome utente non impostato", "100");
                }//Fine Se Username

                if (m_strPassword.Length == 0)
                {
                    throw new ArgumentException("Password non impostata", "100");
                }//Fine Se Password

                //Serializza oggetto
                BasicHttpBinding objHTTPGAD = getHTTPGAD();
                EndpointAddress objEndpointSYSATRO = getEndpointSYSATRO();
                CDPDPortTypeClient objWSSoap = new CDPDPortTypeClient(objHTTPGAD, objEndpointSYSATRO);
                RichiestaCDPDWSAnnullaRetroBean par = new RichiestaCDPDWSAnnullaRetroBean();

                #region "Credenziale"

                //Proprieta
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("utente", m_strUsername);
                headers.Add("password", m_strPassword);

                //Aggiunge Endpoint
                objWSSoap.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(headers));

                #endregion

                par.identificativoCDPD = parStrIdentificativoCDPD;
                par.causaleAnnullamento = parStrCausale;
                RispostaCDPDWSAnnullaRetroBean objResult = objWSSoap.annullaRetroCDPD(par);

                //dati generale
                string strEsitoDescrizione = "";
                int intEsito = 0;

                //Esito
                if (objResult.Result.esiti != null)
                {
                    foreach (Esito objEsito in objResult.Result.esiti)
                    {
                        intEsito = objEsito.codice;
                        strEsitoDescrizione = strEsitoDescrizione + "-" + objEsito.descrizione + Environment.NewLine;
                    }//Fine ForEach
                }//Fine Se

                m_strEsito = System.Convert.ToString(intEsito);
                m_strEsitoDescrizione = strEsitoDescrizione;

                return 0;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                m_strEsito = "100";
                m_strEsitoDescrizione = ex.Message;
                return 1;
            }
        }//Fine Sub AnnullaStampaAtto
        #endregion


        /// <summary>
        /// Inizializza esito
        /// </summary>
        private void inizializzaEsito()
        {
            // Runs at the start of each service method, so a new call does not show the previous
            // call's results. The credentials and Test are left untouched, so one configured
            // instance can serve many calls in sequence.
            m_strEsito = "";
            m_strEsitoDescrizione = "";
            m_strPathPDF = "";
            m_strPathPDFDelega = "";
            m_strIdentificativoCDPD = "";
        }//Fine Sub inizializzaEsito


        /// <summary>
        /// Converti valore del CDP nel formato richiesto dal servizio
        /// </summary>
        /// <param name="parStrValore">Valore</param>
        /// <returns>Valore convertito</returns>
        private string convertiValore(string parStrValore)
        {
            // Converts an amount from comma decimals to dot decimals. Thousands dots are removed,
            // then the decimal comma becomes a dot, then spaces are trimmed. For example, "
            // 1.234,56 " becomes "1234.56". The order matters: swapping the first two steps would
            // delete the decimal point. Input must use comma decimals, because "12.50" would
            // become "1250". Null or empty input is returned unchanged.
            if (String.IsNullOrEmpty(parStrValore) == false)
            {
                parStrValore = parStrValore.Replace(".", "");
                parStrValore = parStrValore.Replace(",", ".");
                parStrValore = parStrValore.Trim();
            }//Fine Se

            return parStrValore;
        }//Fine Sub convertiValore

        private BasicHttpBinding getHTTPGAD()
        {
            // Binding for the main service, with MTOM message encoding. Every call builds a new
            // instance, so changes here affect all searches, the print path and the cancel at
            // once.
            BasicHttpBinding objBinding = new BasicHttpBinding();
            objBinding.MessageEncoding = WSMessageEncoding.Mtom;

            //Timeout connessioni
            objBinding.OpenTimeout = new TimeSpan(0, 5, 0);
            // Open, close and send each allow 5 minutes and receive allows 10. A stalled service
            // therefore blocks the caller that long before a TimeoutException reaches the calling
            // method's catch.
            objBinding.CloseTimeout = new TimeSpan(0, 5, 0);
            objBinding.SendTimeout = new TimeSpan(0, 5, 0);
            objBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);

            objBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            objBinding.ReaderQuotas.MaxBytesPerRead = 4096;
            objBinding.ReaderQuotas.MaxDepth = 32;
            objBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            // Array content is capped at 3,000,000 elements, the name table at 3,000,000
            // characters and nesting depth at 32. Responses beyond these limits fail while they
            // are being read.
            objBinding.ReaderQuotas.MaxArrayLength = 3000000;
            objBinding.ReaderQuotas.MaxNameTableCharCount = 3000000;
            // Up to int.MaxValue bytes may be received, while only 65,536 are buffered.
            objBinding.MaxReceivedMessageSize = 2147483647;
            objBinding.MaxBufferSize = 65536;
            objBinding.MaxBufferPoolSize = 2147483647;

            // Requests are buffered and responses streamed. This is what allows MaxBufferSize to
            // be smaller than MaxReceivedMessageSize, since TransferMode.Buffered requires the two
            // to be equal and would reject this binding.
            objBinding.TransferMode = TransferMode.StreamedResponse;

            objBinding.CreateBindingElements().Find<HttpTransportBindingElement>().KeepAliveEnabled = false;
            // This is a process-wide static setting. It turns off the Expect: 100-continue
            // handshake for every later ServicePointManager-based HTTP request in the application,
            // not only for this binding.
            System.Net.ServicePointManager.Expect100Continue = false;

            objBinding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            objBinding.BypassProxyOnLocal = false;
            // Uses the system default proxy, and because BypassProxyOnLocal is false, local
            // addresses go through that proxy as well.
            objBinding.UseDefaultWebProxy = true;
            objBinding.TextEncoding = System.Text.Encoding.UTF8;
            objBinding.AllowCookies = false;

            return objBinding;
        }//Fine Sub getHTTPGAD

        private BasicHttpBinding getHTTPVerificaCDP()
        {
            // Binding for the verification service: text encoding, 1-minute open, close and send
            // timeouts and a 5-minute receive timeout. Reader quotas and message size limits stay
            // at the BasicHttpBinding defaults, which cap a received message at 65,536 bytes.
            BasicHttpBinding objBinding = new BasicHttpBinding();
            objBinding.MessageEncoding = WSMessageEncoding.Text;

            //Timeout connessioni
            objBinding.OpenTimeout = new TimeSpan(0, 1, 0);
            objBinding.CloseTimeout = new TimeSpan(0, 1, 0);
            objBinding.SendTimeout = new TimeSpan(0, 1, 0);
            objBinding.ReceiveTimeout = new TimeSpan(0, 5, 0);
            objBinding.CreateBindingElements().Find<HttpTransportBindingElement>().KeepAliveEnabled = false;

            return objBinding;
        }//Fine Sub getHTTPVerificaCDP

        private EndpointAddress getEndpointSYSATRO()
        {
            EndpointAddress objEndpoint;

            // Test is read here on every call, so switching it redirects the next request without
            // rebuilding the object.
            if (Test)
            {
                objEndpoint = new EndpointAddress(c_strEndpointServizioSYSATRO_TEST);
            }
            else
            {
                objEndpoint = new EndpointAddress(c_strEndpointServizioSYSATRO);
            }//Fine Se

            return objEndpoint;
        }//Fine Sub getEndpointSYSATRO

        private EndpointAddress getEndpointVerificaCDP()
        {
            EndpointAddress objEndpoint;

            // Same test-or-production choice as getEndpointSYSATRO, applied to the verification
            // service's address pair.
            if (Test)
            {
                objEndpoint = new EndpointAddress(c_strEndpointServizioVerificaCDP_TEST);
            }
            else
            {
                objEndpoint = new EndpointAddress(c_strEndpointServizioVerificaCDP);
            }//Fine Se

            return objEndpoint;
        }//Fine Sub getEndpointVerificaCDP

        //Variabili
        private string m_strUsername = "";
        /// <summary>
        /// Credentials default to the empty string, so a call made before NomeUtente and Password
        /// are set fails the length check with Esito "100".
        /// </summary>
        private string m_strPassword = "";

        /// <summary>
        /// Result fields read through the properties. They start empty, are reset by
        /// inizializzaEsito and are filled by each call as it proceeds.
        /// </summary>
        private string m_strEsito = "";
        private string m_strEsitoDescrizione = "";
        private string m_strPathPDF = "";
        private string m_strPathPDFDelega = "";
        private string m_strIdentificativoCDPD = "";


        /// <summary>
        /// Costruttore
        /// </summary>
        public GestioneCDPD()
        {
        }//Fine Costruttore
    }//Fine Classe
}//Fine Namespace
