/*
 * Wraps two SOAP services behind generated WCF clients: an engine service that searches, creates,
 * produces, releases, takes over, cancels, annuls and reads practices and their PDF documents, and
 * a separate service that checks a plate and vehicle type. Callers set NomeUtente, Password and
 * Test, call one public operation, then read Esito, EsitoDescrizione, PathPDF and
 * IdentificativoCDPD, which that operation fills. Operations given an XML path clean and
 * deserialize the file into the xml class, then pass it to a private Trasmetti method that maps it
 * onto service beans. Every engine call builds a fresh client and stores it in one shared field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.IO;
using System.Net;

namespace SYSATRO
{
    /// <summary>
    /// Keeps the result of the last operation in instance fields rather than returning it, so two
    /// calls on the same instance overwrite each other's Esito, EsitoDescrizione, PathPDF and
    /// IdentificativoCDPD. Every public operation returns 0 when it completed and 1 when an
    /// exception was caught. The only caller-visible failure signal besides the return value is
    /// Esito set to "100" with the exception message in EsitoDescrizione.
    /// </summary>
    public class GestioneCDPD
    {
        /// <summary>
        /// Test and production addresses come in pairs; getEndpointSYSATRO and
        /// getEndpointVerificaCDP pick one of each pair from the Test flag on every call, so
        /// changing Test between calls switches the target without rebuilding anything.
        /// </summary>
        private const string c_strEndpointServizioSYSATRO_TEST = "http://test-engine.example/gestionecdp-ws/WSEngineImplService";
        private const string c_strEndpointServizioVerificaCDP_TEST = "http://test-services.example/CDPD-ws-ServiziGestore-add/ServiziGestoreCDPD";

        /// <summary>
        /// Production addresses, used whenever Test is false, which is also the initial value of
        /// m_blnTest.
        /// </summary>
        private const string c_strEndpointServizioSYSATRO = "http://engine.example/gestionecdp-ws/WSEngineImplService";
        private const string c_strEndpointServizioVerificaCDP = "http://services.example/CDPD-ws-ServiziGestore/ServiziGestoreCDPD";

        #region "MEMBRI"

            /// <summary>
            /// Read by both endpoint getters each time a client is built, not cached, so it only
            /// needs to be set before the operation that should use it.
            /// </summary>
            bool m_blnTest = false;
            /// <summary>
            /// Shared by every engine operation: each one replaces it with a new client at its
            /// start and aborts or closes it in its catch and finally blocks, so it holds the
            /// client of the most recent call.
            /// </summary>
            SYSATRO.ServizioSYSATRO.WSEngineClient m_objSYSATROClient = null;

            /// <summary>
            /// Both credentials start empty and every operation throws before any network call
            /// while either is still empty. getClientSYSATRO places them in a SecurityHeader for
            /// the engine service, and VerificaTipoCDP sends them as "utente" and "password" HTTP
            /// header entries.
            /// </summary>
            string m_strUsername = "";
            string m_strPassword = "";

            /// <summary>
            /// Esito is "0" after success and "100" after a caught exception in most operations;
            /// VerificaTipoCDP stores the service's own result code here and VerificaStatoPratica
            /// stores the numeric practice state.
            /// </summary>
            string m_strEsito = "";
            string m_strEsitoDescrizione = "";

            /// <summary>
            /// Full path of the last PDF written to the temp folder; nothing in this class deletes
            /// those files, so they stay on disk after the call.
            /// </summary>
            string m_strPathPDF = "";
            /// <summary>
            /// Set from the service response by the searches and by TrasmettiAtto, which stores the
            /// id of the newly created practice here before asking for it to be produced.
            /// </summary>
            string m_strIdentificativoCDPD = "";

        #endregion

        #region "PROPRIETA'"
            
            /// <summary>
            /// Must be non-empty before any operation, otherwise the operation stops with "Nome
            /// utente non impostato" in EsitoDescrizione and returns 1.
            /// </summary>
            public string NomeUtente
            {
                get { return m_strUsername; }
                set { m_strUsername = value; }
            }

            public string Password
            {
                get { return m_strPassword; }
                set { m_strPassword = value; }

            }

            /// <summary>
            /// false sends requests to the production addresses, true to the test ones; the choice
            /// is made freshly inside each operation.
            /// </summary>
            public bool Test
            {
                get { return m_blnTest; }
                set { m_blnTest = value; }
            }

            /// <summary>
            /// Read-only result code of the last operation; inizializzaEsito clears it to an empty
            /// string at the start of most operations.
            /// </summary>
            public string Esito
            {
                get { return m_strEsito; }
            }

            public string EsitoDescrizione
            {
                get { return m_strEsitoDescrizione; }
            }

            /// <summary>
            /// Empty unless the last operation wrote a PDF: the three RicercaCDPD methods and
            /// LeggiDocumento set it only on success.
            /// </summary>
            public string PathPDF
            {
                get { return m_strPathPDF; }
            }

            /// <summary>
            /// Filled by the three searches on success and by TrasmettiAtto after creaPratica;
            /// cleared by inizializzaEsito at the start of the next operation.
            /// </summary>
            public string IdentificativoCDPD
            {
                get { return m_strIdentificativoCDPD; }
            }
        #endregion

        /// <summary>
        /// Searches by tax code, plate and vehicle type, and on success saves the returned PDF to a
        /// temp file and records the practice id. Success needs a zero response code plus non-null
        /// content and idCDPD; a zero code with either missing is also treated as a failure, with
        /// the service messages in EsitoDescrizione. Returns 0 or 1.
        /// </summary>
        public int RicercaCDPD_Targa(string parStrTarga,string parStrTipoVeicolo,string parStrCodiceFiscale)
        {
            try
            {
                // Clears the four result fields first, so on failure PathPDF and
                // IdentificativoCDPD read empty rather than holding values from an earlier call.
                inizializzaEsito();

                // The message, not the "100" argument, is what ends up in EsitoDescrizione once
                // the catch block picks this up; no client exists yet, so the catch skips the
                // Abort.
                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                // A new client per call, with MTOM binding, the Test-selected endpoint and a
                // SecurityHeader built from the current credentials.
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                // The service expects the tax code first, then the plate, then the vehicle type,
                // which differs from the order of this method's own parameters.
                ServizioSYSATRO.esitoRicercaCDPDWSBean objEsitoRicercaCDPD = m_objSYSATROClient.ricercaCDPDbyDatiVeicolo(parStrCodiceFiscale,parStrTarga, parStrTipoVeicolo);
                // Any non-zero code becomes an exception whose message is the formatted list from
                // estraiMessaggio, so the catch block stores it as EsitoDescrizione with Esito
                // "100".
                if (objEsitoRicercaCDPD.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoRicercaCDPD.code.ToString(), objEsitoRicercaCDPD.message, objEsitoRicercaCDPD.messages));
                }
                else
                {
                    // Both the PDF bytes and the practice id must be present; a reply with code 0
                    // that lacks either is handled as an error below.
                    if (objEsitoRicercaCDPD.content != null && objEsitoRicercaCDPD.idCDPD != null)
                    {
                        String mStrPathPDF = "";
                        // A random file name from GetRandomFileName with its extension swapped,
                        // for example "x3k2p9qa.lmn" becoming "x3k2p9qa.PDF", inside the user's
                        // temp folder.
                        mStrPathPDF = Path.GetTempPath() + "\\" + Path.ChangeExtension(Path.GetRandomFileName(), ".PDF");
                        // FileMode.Create overwrites a file of the same name; the using block
                        // disposes the writer and its file stream even if writing throws.
                        using (BinaryWriter objFileContent = new BinaryWriter(System.IO.File.Open(mStrPathPDF, FileMode.Create)))
                        {
                            objFileContent.Write(objEsitoRicercaCDPD.content);
                            objFileContent.Flush();
                            objFileContent.Close();
                        }

                        // Result fields are set only after the file is fully written, so PathPDF
                        // never points to a half-written file after a successful return.
                        m_strEsito = "0";
                        m_strEsitoDescrizione = objEsitoRicercaCDPD.message;
                        m_strIdentificativoCDPD = objEsitoRicercaCDPD.idCDPD;
                        m_strPathPDF = mStrPathPDF;
                        return 0;
                    }
                    else
                    {
                        // Reached when the code is 0 but content or idCDPD is null;
                        // estraiMessaggio then formats whatever message or message list the reply
                        // carried.
                        throw new Exception(estraiMessaggio(objEsitoRicercaCDPD.code.ToString(), objEsitoRicercaCDPD.message, objEsitoRicercaCDPD.messages));
                    }
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();
                // Also echoes the error text to the console, which only this search and
                // VerificaTipoCDP do.
                System.Console.Write(Err.Message);
                // Failure is reported through fields and the return value; no exception leaves
                // this method.
                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                // Runs after both the success return and the catch return, so the client is closed
                // on every exit path.
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
                
            }
        }

        /// <summary>
        /// Same flow as RicercaCDPD_Targa but looks the practice up by its id through
        /// ricercaCDPDbyID; success again needs code 0, content and idCDPD, and writes the PDF to a
        /// temp file.
        /// </summary>
        public int RicercaCDPD_Identificativo(string parStrIdentificativoCDPD)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                // The id is passed through unchanged; an empty or unknown id is left for the
                // service to reject with a non-zero code.
                ServizioSYSATRO.esitoRicercaCDPDWSBean objEsitoRicercaCDPD = m_objSYSATROClient.ricercaCDPDbyID(parStrIdentificativoCDPD);
                if (objEsitoRicercaCDPD.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoRicercaCDPD.code.ToString(), objEsitoRicercaCDPD.message, objEsitoRicercaCDPD.messages));
                }
                else
                {
                    // A found practice without PDF bytes still counts as a failure, with Esito
                    // "100".
                    if (objEsitoRicercaCDPD.content != null && objEsitoRicercaCDPD.idCDPD != null)
                    {
                        String mStrPathPDF = "";
                        mStrPathPDF = Path.GetTempPath() + "\\" + Path.ChangeExtension(Path.GetRandomFileName(), ".PDF");
                        using (BinaryWriter objFileContent = new BinaryWriter(System.IO.File.Open(mStrPathPDF, FileMode.Create)))
                        {
                            objFileContent.Write(objEsitoRicercaCDPD.content);
                            objFileContent.Flush();
                            objFileContent.Close();
                        }

                        m_strEsito = "0";
                        m_strEsitoDescrizione = objEsitoRicercaCDPD.message;
                        m_strIdentificativoCDPD = objEsitoRicercaCDPD.idCDPD;
                        m_strPathPDF = mStrPathPDF;
                        return 0;
                    }
                    else
                    {
                        throw new Exception(estraiMessaggio(objEsitoRicercaCDPD.code.ToString(), objEsitoRicercaCDPD.message, objEsitoRicercaCDPD.messages));
                    }
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Same flow as the other two searches, keyed by a receipt id through
        /// ricercaCDPDbyIDRicevuta; on success PathPDF, IdentificativoCDPD and EsitoDescrizione
        /// come from the reply.
        /// </summary>
        public int RicercaCDPD_Ricevuta(string parStrIdentificativoRicevuta)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                // The receipt id goes to the service as given; no local format check is made.
                ServizioSYSATRO.esitoRicercaCDPDWSBean objEsitoRicercaCDPD = m_objSYSATROClient.ricercaCDPDbyIDRicevuta(parStrIdentificativoRicevuta);
                if (objEsitoRicercaCDPD.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoRicercaCDPD.code.ToString(), objEsitoRicercaCDPD.message, objEsitoRicercaCDPD.messages));
                }
                else
                {
                    // As in the other searches, code 0 without content or idCDPD leads to the
                    // error path.
                    if (objEsitoRicercaCDPD.content != null && objEsitoRicercaCDPD.idCDPD != null)
                    {
                        String mStrPathPDF = "";
                        mStrPathPDF = Path.GetTempPath() + "\\" + Path.ChangeExtension(Path.GetRandomFileName(), ".PDF");
                        using (BinaryWriter objFileContent = new BinaryWriter(System.IO.File.Open(mStrPathPDF, FileMode.Create)))
                        {
                            objFileContent.Write(objEsitoRicercaCDPD.content);
                            objFileContent.Flush();
                            objFileContent.Close();
                        }

                        m_strEsito = "0";
                        m_strEsitoDescrizione = objEsitoRicercaCDPD.message;
                        m_strIdentificativoCDPD = objEsitoRicercaCDPD.idCDPD;
                        m_strPathPDF = mStrPathPDF;
                        return 0;
                    }
                    else
                    {
                        throw new Exception(estraiMessaggio(objEsitoRicercaCDPD.code.ToString(), objEsitoRicercaCDPD.message, objEsitoRicercaCDPD.messages));
                    }
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Loads the practice XML file at the given path and submits it through TrasmettiAtto,
        /// returning that method's 0 or 1. Only reading and deserializing are guarded here;
        /// everything after is handled inside TrasmettiAtto. inizializzaEsito is not called here,
        /// so a failure during parsing leaves PathPDF and IdentificativoCDPD as the previous call
        /// left them.
        /// </summary>
        public int InviaAtto(string parStrPathXML)
        {
            try
            {
                xml objXMLClass;
                XmlSerializer objXMLSerialize = new XmlSerializer(typeof(xml));

                // The file is decoded as ISO-8859-1, so each byte maps to one character whatever
                // encoding the XML declaration names.
                StreamReader objFile = new StreamReader(parStrPathXML, Encoding.GetEncoding("iso-8859-1"));
                string objResourceSerialize = objFile.ReadToEnd();
                objFile.Close();

                // Escapes every ampersand that does not already start a named entity (amp, lt, gt,
                // quot, apos) or a numeric reference, so "A & B" becomes "A &amp; B" while "&amp;"
                // and "&#233;" stay as they are; without it the serializer rejects the text.
                objResourceSerialize = Regex.Replace(objResourceSerialize, "&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9A-Fa-f]+);)", "&amp;");
                // Accented vowels are rewritten as the plain vowel plus an apostrophe, so "città"
                // reaches the service as "citta'"; the same ten replacements are made in
                // SvincolaAtto and VincolaAtto.
                objResourceSerialize = objResourceSerialize.Replace("à", "a'");
                objResourceSerialize = objResourceSerialize.Replace("è", "e'");
                objResourceSerialize = objResourceSerialize.Replace("ì", "i'");
                objResourceSerialize = objResourceSerialize.Replace("ò", "o'");
                objResourceSerialize = objResourceSerialize.Replace("ù", "u'");

                objResourceSerialize = objResourceSerialize.Replace("À", "A'");
                objResourceSerialize = objResourceSerialize.Replace("È", "E'");
                objResourceSerialize = objResourceSerialize.Replace("Ì", "I'");
                objResourceSerialize = objResourceSerialize.Replace("Ò", "O'");
                objResourceSerialize = objResourceSerialize.Replace("Ù", "U'");

                // The cleaned text is re-encoded as UTF-8 bytes and read back from memory, so the
                // serializer parses the rewritten string, not the file on disk.
                MemoryStream objXMLMemory = new MemoryStream();
                objXMLMemory.Write(System.Text.Encoding.UTF8.GetBytes(objResourceSerialize), 0, (int)System.Text.Encoding.UTF8.GetBytes(objResourceSerialize).Length);
                objXMLMemory.Position = 0;
                // A document that does not match the xml class makes Deserialize throw, which the
                // catch below turns into Esito "100" with the exception message.
                objXMLClass = (xml)objXMLSerialize.Deserialize(objXMLMemory);
                objXMLMemory.Close();

                // TrasmettiAtto sets all result fields itself, so its return value is passed
                // straight through.
                int intEsito = TrasmettiAtto(objXMLClass);
                return intEsito;
            }
            catch(Exception Err)
            {
                // Covers missing files, unreadable text and deserialization errors; Esito "100"
                // matches the code used by the other operations.
                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
        }

        /// <summary>
        /// Maps the deserialized practice onto a praticaWSBean: header fields, the deed from
        /// sections G and D, optional signature authentication, the transcription note with buyers
        /// from section C, documentation from section D, amounts from section I, the presenter from
        /// section E and third-party declarations from Allegati. It then calls creaPratica and, if
        /// that succeeds, produciPratica on the returned id. Any parse or null error along the way
        /// lands in the catch with Esito "100".
        /// </summary>
        private int TrasmettiAtto(xml parObjXMLClass)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");

                //INIZIALIZZIAMO IL PORT TYPE
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                //INIZIALIZZIAMO VARIABILI LOCALI!!!!!
                SYSATRO.ServizioSYSATRO.praticaWSBean objPratica = new SYSATRO.ServizioSYSATRO.praticaWSBean();
                SYSATRO.ServizioSYSATRO.attoWSBean objAtto;
                SYSATRO.ServizioSYSATRO.soggettoWSBean[] arrSoggetto;
                
                //INTESTAZIONE
                objPratica.idCdp = parObjXMLClass.Intestazione.identificativoCDPD.Trim();
                // Trim on a missing header element throws NullReferenceException, so every header
                // field used here must be present in the XML.
                objPratica.targa = parObjXMLClass.Intestazione.targa.Trim();
                objPratica.tipoVeicolo = parObjXMLClass.Intestazione.tipoVeicolo.Trim();
                // Int32.Parse throws FormatException on an empty or non-numeric tipoDocumento,
                // which aborts the whole submission before any service call.
                objPratica.tipoDocumento = Int32.Parse(parObjXMLClass.Intestazione.tipoDocumento.Trim());


                //SEZIONE G
                objAtto = new ServizioSYSATRO.attoWSBean();

                // The S/N flags follow one pattern: "S" gives true, "N" gives false, both with the
                // Specified flag set, and any other value leaves Specified false so the serializer
                // omits the element.
                if(parObjXMLClass.SezioneG.dichiarazioneVendita.soggettoAdIva == "S")
                {
                    objAtto.isSoggettoIva = true;
                    objAtto.isSoggettoIvaSpecified = true;
                }
                else if(parObjXMLClass.SezioneG.dichiarazioneVendita.soggettoAdIva == "N")
                {
                    objAtto.isSoggettoIva = false;
                    objAtto.isSoggettoIvaSpecified = true;
                }
                else
                {
                    // Reached for an empty string or anything other than the exact uppercase "S"
                    // or "N", for example "s".
                    objAtto.isSoggettoIvaSpecified = false;
                }

                // Empty dates are skipped and left unspecified; a non-empty date is parsed with
                // the current culture, and an unparseable one throws.
                if (parObjXMLClass.SezioneG.dichiarazioneVendita.dataAtto.Length > 0)
                {
                    objAtto.dataRedazione = DateTime.Parse(parObjXMLClass.SezioneG.dichiarazioneVendita.dataAtto);
                    objAtto.dataRedazioneSpecified = true;
                }

                if (parObjXMLClass.SezioneG.dichiarazioneVendita.valoreVeicolo.Length > 0)
                {
                    // convertiValore strips dots before parsing, so "1.250" becomes 1250 and the
                    // remaining text is parsed with the current culture.
                    objAtto.prezzo = convertiValore(parObjXMLClass.SezioneG.dichiarazioneVendita.valoreVeicolo);
                    objAtto.prezzoSpecified = true;
                }

                // The deed form comes from section D while the rest of the deed comes from section
                // G.
                objAtto.formaAtto = parObjXMLClass.SezioneD.atto.formaAtto;
                objAtto.testoAttoVendita = parObjXMLClass.SezioneG.dichiarazioneVendita.dichiarazione;

                // Acquisizione firma autenticata
                if ( parObjXMLClass.SezioneG.autenticaFirma != null )  
                {
                    // Only the first of the three slots is filled below; the other two stay null
                    // inside listaAutentiche.
                    SYSATRO.ServizioSYSATRO.autenticaWSBean[] arrAutentica = new ServizioSYSATRO.autenticaWSBean[3];

                    arrAutentica[0] = new SYSATRO.ServizioSYSATRO.autenticaWSBean();

                    // The authentication date is sent only when present in the XML.
                    if( parObjXMLClass.SezioneG.autenticaFirma.dataAutentica.Length > 0 )
                    {
                        arrAutentica[0].dataApposizione = DateTime.Parse( parObjXMLClass.SezioneG.autenticaFirma.dataAutentica );
                        arrAutentica[0].dataApposizioneSpecified = true;
                    }

                    arrAutentica[0].provincia = "";
                    // Place, province, text, register number, authenticator and role are all
                    // trimmed, so each of these elements must exist whenever autenticaFirma does.
                    arrAutentica[0].comune = parObjXMLClass.SezioneG.autenticaFirma.luogoAutentica.Trim();
                    arrAutentica[0].provincia = parObjXMLClass.SezioneG.autenticaFirma.provinciaAutentica.Trim();
                    arrAutentica[0].testo = parObjXMLClass.SezioneG.autenticaFirma.testoAutenticaFirma.Trim();
                    arrAutentica[0].repertorio = parObjXMLClass.SezioneG.autenticaFirma.repertorio.Trim();
                    arrAutentica[0].autenticatore = parObjXMLClass.SezioneG.autenticaFirma.soggettoAutenticante.Trim();
                    arrAutentica[0].ruoloAutenticatore = parObjXMLClass.SezioneG.autenticaFirma.ruoloAutenticante.Trim();

                    // The person attached to the authentication is built from
                    // SoggettoAventeDiritto, with the same fields later used for the third-party
                    // declarations.
                    SYSATRO.ServizioSYSATRO.soggettoWSBean parObjSoggetto =new ServizioSYSATRO.soggettoWSBean();
                    parObjSoggetto.ruolo = System.Int32.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.ruolo);
                    // Fixed at 1 because this list holds a single person.
                    parObjSoggetto.progressivo = 1;
                    parObjSoggetto.cognome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cognomeDenominazione;
                    parObjSoggetto.nome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.nome;
                    parObjSoggetto.sessoRagioneSociale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.sessoRagioneSociale;
                    parObjSoggetto.codicefiscale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.codiceFiscale;

                    if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita.Length > 0)
                    {
                        parObjSoggetto.dataNascita = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita);
                        parObjSoggetto.dataNascitaSpecified = true;
                    }

                    parObjSoggetto.comuneNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiNascita;
                    parObjSoggetto.provinciaNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiNascita;
                    parObjSoggetto.statoNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiNascita;
                    parObjSoggetto.comuneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiResidenza;
                    parObjSoggetto.frazioneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.frazioneDiResidenza;
                    parObjSoggetto.provinciaResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiResidenza;
                    parObjSoggetto.statoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiResidenza;
                    parObjSoggetto.toponimoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.toponimo;
                    parObjSoggetto.indirizzoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.indirizzo;
                    parObjSoggetto.numeroCivicoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroCivico;
                    parObjSoggetto.capResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cap;
                    parObjSoggetto.tipoDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.tipoDocumentoIdentita;
                    parObjSoggetto.numeroDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroDocumentoIdentita;
                    parObjSoggetto.enteRilascioDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoDa;

                    if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl.Length > 0)
                    {
                        parObjSoggetto.dataRilascioDocumento = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl);
                        parObjSoggetto.dataRilascioDocumentoSpecified = true;
                    }
                    
                    // The filled bean is attached only inside this block, so without
                    // autenticaFirma in the XML the deed carries no authentication list.
                    arrAutentica[0].soggetto = parObjSoggetto;

                    objAtto.listaAutentiche = arrAutentica;
                }
                //SEZIONE G

                //SEZIONE C
                //SEZIONE C
                objPratica.atto = objAtto;
                // The note carries provincial office, formality code and description from the
                // header, then the subjects, documentation, amounts and presenter built below.
                SYSATRO.ServizioSYSATRO.notaWSBean objNotaTrascrizione = new SYSATRO.ServizioSYSATRO.notaWSBean();
                
                objNotaTrascrizione.ufficioProvinciale = parObjXMLClass.Intestazione.ufficioProvinciale.Trim();
                objNotaTrascrizione.codiceFormalita = parObjXMLClass.Intestazione.codiceFormalita.Trim();
                objNotaTrascrizione.descrizioneFormalita = parObjXMLClass.Intestazione.notaRichiesta.Trim();
                
                // Starts empty and grows by one per buyer, so a section C with no entries sends an
                // empty list rather than null.
                arrSoggetto = new ServizioSYSATRO.soggettoWSBean[0];

                // Progressive numbers start at 1 and follow the order of the buyers in the XML.
                Int32 intProgressivo = 1;
                
                // A null SezioneC makes the foreach throw NullReferenceException, which ends the
                // submission with Esito "100".
                foreach (xmlAcquirente Acquirente in parObjXMLClass.SezioneC)
                {
                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]
                    System.Array.Resize(ref arrSoggetto, arrSoggetto.Length + 1);
                    // After Array.Resize the new last slot is null, so a fresh bean is created
                    // before any field is set; with three buyers the loop produces progressivo 1,
                    // 2 and 3.
                    arrSoggetto[arrSoggetto.Length - 1] = new ServizioSYSATRO.soggettoWSBean();
                    arrSoggetto[arrSoggetto.Length - 1].progressivo = intProgressivo;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/ruolo
                    arrSoggetto[arrSoggetto.Length - 1].ruolo = Int32.Parse(Acquirente.ruolo);

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/cognome
                    arrSoggetto[arrSoggetto.Length - 1].cognome = Acquirente.cognomeDenominazione;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/nome
                    arrSoggetto[arrSoggetto.Length - 1].nome = Acquirente.nome;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/sessoRagioneSociale
                    arrSoggetto[arrSoggetto.Length - 1].sessoRagioneSociale = Acquirente.sessoRagioneSociale;

                    // Birth date is optional; when present it is parsed with the current culture
                    // and marked as specified.
                    if (Acquirente.dataDiNascita.Length > 0)
                    {
                        //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/dataNascita
                        arrSoggetto[arrSoggetto.Length - 1].dataNascita = DateTime.Parse(Acquirente.dataDiNascita);
                        arrSoggetto[arrSoggetto.Length - 1].dataNascitaSpecified = true;
                    }

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/statoNascita
                    arrSoggetto[arrSoggetto.Length - 1].statoNascita = Acquirente.statoDiNascita;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/provinciaNascita
                    arrSoggetto[arrSoggetto.Length - 1].provinciaNascita = Acquirente.provinciaDiNascita;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/comuneNascita
                    arrSoggetto[arrSoggetto.Length - 1].comuneNascita = Acquirente.comuneDiNascita;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/codicefiscale
                    arrSoggetto[arrSoggetto.Length - 1].codicefiscale = Acquirente.codiceFiscale;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/comuneResidenza
                    arrSoggetto[arrSoggetto.Length - 1].comuneResidenza = Acquirente.comuneDiResidenza;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/frazioneResidenza
                    arrSoggetto[arrSoggetto.Length - 1].frazioneResidenza = Acquirente.frazioneDiResidenza;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/provinciaResidenza
                    arrSoggetto[arrSoggetto.Length - 1].provinciaResidenza = Acquirente.provinciaDiResidenza;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/statoResidenza
                    arrSoggetto[arrSoggetto.Length - 1].statoResidenza = Acquirente.statoDiResidenza;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/toponimoResidenza
                    arrSoggetto[arrSoggetto.Length - 1].toponimoResidenza = Acquirente.toponimo;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/indirizzoResidenza
                    arrSoggetto[arrSoggetto.Length - 1].indirizzoResidenza = Acquirente.indirizzo;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/numeroCivicoResidenza
                    arrSoggetto[arrSoggetto.Length - 1].numeroCivicoResidenza = Acquirente.numeroCivico;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/capResidenza
                    arrSoggetto[arrSoggetto.Length - 1].capResidenza = Acquirente.cap;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/tipoDocumento
                    arrSoggetto[arrSoggetto.Length - 1].tipoDocumento = Acquirente.tipoDocumentoIdentita;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/numeroDocumento
                    arrSoggetto[arrSoggetto.Length - 1].numeroDocumento = Acquirente.numeroDocumentoIdentita;

                    //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/enteRilascioDocumento
                    arrSoggetto[arrSoggetto.Length - 1].enteRilascioDocumento = Acquirente.rilasciatoDa;

                    // Document issue date follows the same rule as the birth date: skipped when
                    // empty, otherwise parsed and flagged.
                    if (Acquirente.rilasciatoIl.Length > 0)
                    {
                        //../body/praticaSYSATRO/nota/listaSoggetti/soggetto[./progressivo=..]/dataRilascioDocumento
                        arrSoggetto[arrSoggetto.Length - 1].dataRilascioDocumento = DateTime.Parse(Acquirente.rilasciatoIl);
                        arrSoggetto[arrSoggetto.Length - 1].dataRilascioDocumentoSpecified = true;
                    }

                    // Incremented after each buyer so the next bean gets the following number.
                    intProgressivo += 1;
                }

                // Attached after the loop so the note always carries the complete array.
                objNotaTrascrizione.listaSoggetti = arrSoggetto;

                //../body/praticaSYSATRO/nota/documentazione
                SYSATRO.ServizioSYSATRO.documentazioneWSBean objDocumentazione = new SYSATRO.ServizioSYSATRO.documentazioneWSBean();

                // Circulation card and plates attachment flags use the same S/N-to-boolean rule as
                // the VAT flag, leaving the value unspecified for anything else.
                if(parObjXMLClass.SezioneD.cessazioneCircolazione.allegatoCDC == "S")
                {
                    objDocumentazione.allegataCartaCircolazione = true;
                    objDocumentazione.allegataCartaCircolazioneSpecified = true;
                }
                else if(parObjXMLClass.SezioneD.cessazioneCircolazione.allegatoCDC == "N")
                {
                    objDocumentazione.allegataCartaCircolazione = false;
                    objDocumentazione.allegataCartaCircolazioneSpecified = true;
                }
                else
                {
                    objDocumentazione.allegataCartaCircolazioneSpecified = false;
                }

                if(parObjXMLClass.SezioneD.cessazioneCircolazione.allegatoTarghe == "S")
                {
                    objDocumentazione.allegataTarga = true;
                    objDocumentazione.allegataTargaSpecified = true;
                }
                else if(parObjXMLClass.SezioneD.cessazioneCircolazione.allegatoTarghe == "N")
                {
                    objDocumentazione.allegataTarga = false;
                    objDocumentazione.allegataTargaSpecified = true;
                }
                else
                {
                    objDocumentazione.allegataTargaSpecified = false;
                }

                // The cessation reason is copied as-is, with no trimming or check.
                objDocumentazione.causaleCessazione = parObjXMLClass.SezioneD.cessazioneCircolazione.causaleCessazione;

                // Each optional date in section D is sent only when non-empty, parsed with the
                // current culture.
                if (parObjXMLClass.SezioneD.cartaCircolazione.dataAggiornamento.Length > 0)
                {
                    objDocumentazione.dataAggiornamentoCc = DateTime.Parse(parObjXMLClass.SezioneD.cartaCircolazione.dataAggiornamento);
                    objDocumentazione.dataAggiornamentoCcSpecified = true;
                }

                if (parObjXMLClass.SezioneD.furtoVincoli.dataEvento.Length > 0)
                {
                    objDocumentazione.dataEventoFurtoVincolo = DateTime.Parse(parObjXMLClass.SezioneD.furtoVincoli.dataEvento);
                    objDocumentazione.dataEventoFurtoVincoloSpecified = true;
                }

                if (parObjXMLClass.SezioneD.cartaCircolazione.dataNuovoRilascio.Length > 0)
                {
                    objDocumentazione.dataNuovoRilascioCc = DateTime.Parse(parObjXMLClass.SezioneD.cartaCircolazione.dataNuovoRilascio);
                    objDocumentazione.dataNuovoRilascioCcSpecified = true;
                }

                // The amount goes through convertiValore, so dots are dropped before parsing.
                if (parObjXMLClass.SezioneD.furtoVincoli.importoAConcorrenza.Length > 0)
                {
                    objDocumentazione.importoAConcorrenza = convertiValore(parObjXMLClass.SezioneD.furtoVincoli.importoAConcorrenza);
                    objDocumentazione.importoAConcorrenzaSpecified = true;
                }

                // Leasing and reservation-of-title flags again follow the S/N rule, with Specified
                // false for any other text.
                if(parObjXMLClass.SezioneD.furtoVincoli.leasing == "S")
                {
                    objDocumentazione.leasing = true;
                    objDocumentazione.leasingSpecified = true;
                }
                else if(parObjXMLClass.SezioneD.furtoVincoli.leasing == "N")
                {
                    objDocumentazione.leasing = false;
                    objDocumentazione.leasingSpecified = true;
                }
                else
                {
                    objDocumentazione.leasingSpecified = false;
                }

                if(parObjXMLClass.SezioneD.furtoVincoli.prd == "S")
                {
                    objDocumentazione.pattoRiservatoDominio = true;
                    objDocumentazione.pattoRiservatoDominioSpecified = true;
                }
                else if(parObjXMLClass.SezioneD.furtoVincoli.prd == "N")
                {
                    objDocumentazione.pattoRiservatoDominio = false;
                    objDocumentazione.pattoRiservatoDominioSpecified = true;
                }
                else
                {
                    objDocumentazione.pattoRiservatoDominioSpecified = false;
                }

                // ravvedimentoOperoso sits directly under SezioneD rather than inside one of its
                // sub-elements.
                if(parObjXMLClass.SezioneD.ravvedimentoOperoso == "S")
                {
                    objDocumentazione.ravvedimentoOperoso = true;
                    objDocumentazione.ravvedimentoOperosoSpecified = true;
                }
                else if(parObjXMLClass.SezioneD.ravvedimentoOperoso == "N")
                {
                    objDocumentazione.ravvedimentoOperoso = false;
                    objDocumentazione.ravvedimentoOperosoSpecified = true;
                }
                else
                {
                    objDocumentazione.ravvedimentoOperosoSpecified = false;
                }

                // Free text copied unchanged, then the finished documentation is attached to the
                // note.
                objDocumentazione.altriDati = parObjXMLClass.SezioneD.altriDati;
                objNotaTrascrizione.documentazione = objDocumentazione;

                //../body/praticaSYSATRO/nota/importi
                SYSATRO.ServizioSYSATRO.importiWSBean objImporti = new SYSATRO.ServizioSYSATRO.importiWSBean();
                // The first and second presentation amounts share the same six numeric fields;
                // each is sent only when non-empty, through convertiValore.
                SYSATRO.ServizioSYSATRO.dettaglioImportiWSBean objImportiPrimaPresentazione = new ServizioSYSATRO.dettaglioImportiWSBean();

                // A missing sub-element makes Length throw, so every amount element must exist
                // even if empty.
                if (parObjXMLClass.SezioneI.primaPresentazione.ipt.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/ipt
                    objImportiPrimaPresentazione.ipt = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.ipt);
                    objImportiPrimaPresentazione.iptSpecified = true;
                }

                if (parObjXMLClass.SezioneI.primaPresentazione.sanzioni.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/sanzioni
                    objImportiPrimaPresentazione.sanzioni = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.sanzioni);
                    objImportiPrimaPresentazione.sanzioniSpecified = true;
                }

                if (parObjXMLClass.SezioneI.primaPresentazione.interessi.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/interessi
                    objImportiPrimaPresentazione.interessi = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.interessi);
                    objImportiPrimaPresentazione.interessiSpecified = true;
                }

                if (parObjXMLClass.SezioneI.primaPresentazione.emolumenti.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/emolumenti
                    objImportiPrimaPresentazione.emolumenti = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.emolumenti);
                    objImportiPrimaPresentazione.emolumentiSpecified = true;
                }

                if (parObjXMLClass.SezioneI.primaPresentazione.bollo.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/bollo
                    objImportiPrimaPresentazione.bollo = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.bollo);
                    objImportiPrimaPresentazione.bolloSpecified = true;
                }

                // The total in figures maps to totaleCifre, while the total in words below is
                // copied as plain text.
                if (parObjXMLClass.SezioneI.primaPresentazione.totale.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/totaleCifre
                    objImportiPrimaPresentazione.totaleCifre = convertiValore(parObjXMLClass.SezioneI.primaPresentazione.totale);
                    objImportiPrimaPresentazione.totaleCifreSpecified = true;
                }

                //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione/totaleLettere
                objImportiPrimaPresentazione.totaleLettere = parObjXMLClass.SezioneI.primaPresentazione.totaleLettere;

                //../body/praticaSYSATRO/nota/importi/importiPrimaPresentazione
                objImporti.importiPrimaPresentazione = objImportiPrimaPresentazione;

                // Built exactly like the first-presentation amounts, from the secondaPresentazione
                // element.
                SYSATRO.ServizioSYSATRO.dettaglioImportiWSBean objImportiSecondaPresentazione = new ServizioSYSATRO.dettaglioImportiWSBean();

                if (parObjXMLClass.SezioneI.secondaPresentazione.ipt.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/ipt
                    objImportiSecondaPresentazione.ipt = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.ipt);
                    objImportiSecondaPresentazione.iptSpecified = true;
                }

                if (parObjXMLClass.SezioneI.secondaPresentazione.sanzioni.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/sanzioni
                    objImportiSecondaPresentazione.sanzioni = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.sanzioni);
                    objImportiSecondaPresentazione.sanzioniSpecified = true;
                }

                if (parObjXMLClass.SezioneI.secondaPresentazione.interessi.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/interessi
                    objImportiSecondaPresentazione.interessi = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.interessi);
                    objImportiSecondaPresentazione.interessiSpecified = true;
                }

                if (parObjXMLClass.SezioneI.secondaPresentazione.emolumenti.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/emolumenti
                    objImportiSecondaPresentazione.emolumenti = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.emolumenti);
                    objImportiSecondaPresentazione.emolumentiSpecified = true;
                }

                if (parObjXMLClass.SezioneI.secondaPresentazione.bollo.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/bollo
                    objImportiSecondaPresentazione.bollo = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.bollo);
                    objImportiSecondaPresentazione.bolloSpecified = true;
                }

                if (parObjXMLClass.SezioneI.secondaPresentazione.totale.Length > 0)
                {
                    //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/totaleCifre
                    objImportiSecondaPresentazione.totaleCifre = convertiValore(parObjXMLClass.SezioneI.secondaPresentazione.totale);
                    objImportiSecondaPresentazione.totaleCifreSpecified = true;
                }

                //../body/praticaSYSATRO/nota/importi/importiSecondaPresentazione/totaleLettere
                objImportiSecondaPresentazione.totaleLettere = parObjXMLClass.SezioneI.secondaPresentazione.totaleLettere;
                // Both presentations are attached even when all their amounts were empty and left
                // unspecified.
                objImporti.importiSecondaPresentazione = objImportiSecondaPresentazione;

                //../body/praticaSYSATRO/nota/importi
                objNotaTrascrizione.importi = objImporti;

                // The presenter is sent only when its surname or name of entity is non-empty;
                // otherwise the note has no presenter.
                if (parObjXMLClass.SezioneE.Presentatore.cognomeDenominazione.Length != 0)
                {
                    //../body/praticaSYSATRO/nota/presentatore
                    SYSATRO.ServizioSYSATRO.soggettoWSBean objDatiPresentatore = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                    objDatiPresentatore.progressivo = 1;
                    // Role code 57 and progressive 1 are fixed for the presenter; only names and
                    // identity document fields come from the XML.
                    objDatiPresentatore.ruolo = 57;
                    objDatiPresentatore.cognome = parObjXMLClass.SezioneE.Presentatore.cognomeDenominazione;
                    objDatiPresentatore.nome = parObjXMLClass.SezioneE.Presentatore.nome;
                    objDatiPresentatore.tipoDocumento = parObjXMLClass.SezioneE.Presentatore.tipoDocumentoIdentita;
                    objDatiPresentatore.numeroDocumento = parObjXMLClass.SezioneE.Presentatore.numeroDocumentoIdentita;
                    objDatiPresentatore.enteRilascioDocumento = parObjXMLClass.SezioneE.Presentatore.rilasciatoDa;

                    if (parObjXMLClass.SezioneE.Presentatore.rilasciatoIl.Length > 0)
                    {
                        objDatiPresentatore.dataRilascioDocumento = DateTime.Parse(parObjXMLClass.SezioneE.Presentatore.rilasciatoIl);
                        objDatiPresentatore.dataRilascioDocumentoSpecified = true;

                    }

                    //../body/praticaSYSATRO/nota/presentatore
                    objNotaTrascrizione.presentatore = objDatiPresentatore;
                }

                // The note is attached after all its parts are built, so the bean is complete
                // before creaPratica.
                objPratica.nota = objNotaTrascrizione;

                //DICHIARAZIONE TERZI
                SYSATRO.ServizioSYSATRO.soggettoWSBean objDatiTerzi = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                // The third party for the declarations is the same SoggettoAventeDiritto used for
                // the signature authentication, built into its own bean here.
                objDatiTerzi.ruolo = Int32.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.ruolo);
                objDatiTerzi.progressivo = 1;
                objDatiTerzi.cognome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cognomeDenominazione;
                objDatiTerzi.nome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.nome;
                objDatiTerzi.sessoRagioneSociale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.sessoRagioneSociale;
                objDatiTerzi.codicefiscale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.codiceFiscale;

                if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita.Length > 0)
                {
                    objDatiTerzi.dataNascita = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita);
                    objDatiTerzi.dataNascitaSpecified = true;
                }

                objDatiTerzi.comuneNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiNascita;
                objDatiTerzi.provinciaNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiNascita;
                objDatiTerzi.statoNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiNascita;
                objDatiTerzi.comuneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiResidenza;
                objDatiTerzi.frazioneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.frazioneDiResidenza;
                objDatiTerzi.provinciaResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiResidenza;
                objDatiTerzi.statoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiResidenza;
                objDatiTerzi.toponimoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.toponimo;
                objDatiTerzi.indirizzoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.indirizzo;
                objDatiTerzi.numeroCivicoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroCivico;
                objDatiTerzi.capResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cap;
                objDatiTerzi.tipoDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.tipoDocumentoIdentita;
                objDatiTerzi.numeroDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroDocumentoIdentita;
                objDatiTerzi.enteRilascioDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoDa;

                if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl.Length > 0)
                {
                    objDatiTerzi.dataRilascioDocumento = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl);
                    objDatiTerzi.dataRilascioDocumentoSpecified = true;
                }

                // Starts empty so that a practice with neither delegation nor exemption sends an
                // empty declaration list.
                SYSATRO.ServizioSYSATRO.dichiarazioneWSBean[] arrDichiarazioni = new SYSATRO.ServizioSYSATRO.dichiarazioneWSBean[0];

                // Delegation adds a declaration of type "1", exemption one of type "2"; with both
                // set the list holds two entries in that order.
                if (parObjXMLClass.Allegati.delega)
                {
                    System.Array.Resize(ref arrDichiarazioni, arrDichiarazioni.Length + 1);
                    arrDichiarazioni[arrDichiarazioni.Length - 1] = new SYSATRO.ServizioSYSATRO.dichiarazioneWSBean();
                    arrDichiarazioni[arrDichiarazioni.Length - 1].tipoDichiarazione = "1";

                    SYSATRO.ServizioSYSATRO.soggettoWSBean[] arrDatiTerzi = new SYSATRO.ServizioSYSATRO.soggettoWSBean[1];
                    arrDatiTerzi[0] = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                    // The slot ends up holding objDatiTerzi itself, so both declarations share one
                    // soggetto instance.
                    arrDatiTerzi[0] = objDatiTerzi;

                    arrDichiarazioni[arrDichiarazioni.Length - 1].listaSoggetti = arrDatiTerzi;
                }

                // Appended after any delegation entry, so its position depends on whether delega
                // was also set.
                if (parObjXMLClass.Allegati.esonero)
                {
                    System.Array.Resize(ref arrDichiarazioni, arrDichiarazioni.Length + 1);
                    arrDichiarazioni[arrDichiarazioni.Length - 1] = new ServizioSYSATRO.dichiarazioneWSBean();
                    arrDichiarazioni[arrDichiarazioni.Length - 1].tipoDichiarazione = "2";

                    ServizioSYSATRO.soggettoWSBean[] arrDatiTerzi = new SYSATRO.ServizioSYSATRO.soggettoWSBean[1];
                    arrDatiTerzi[0] = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                    arrDatiTerzi[0] = objDatiTerzi;

                    arrDichiarazioni[arrDichiarazioni.Length - 1].listaSoggetti = arrDatiTerzi;
                }

                // The full declaration list is attached after both checks, even when empty.
                objPratica.listaDichiarazioni = arrDichiarazioni;
                //DICHIARAZIONE TERZI

                SYSATRO.ServizioSYSATRO.esitoCreazionePraticaWSBean objEsitoCreazione = m_objSYSATROClient.creaPratica(objPratica);
                // A creation error stops here, before production is requested.
                if (objEsitoCreazione.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoCreazione.code.ToString(), objEsitoCreazione.message, objEsitoCreazione.messages));
                }
                else
                {
                    // Stored before production, so if produciPratica fails IdentificativoCDPD
                    // still holds the id of the practice that was created.
                    m_strIdentificativoCDPD = objEsitoCreazione.idPratica;
                    // Blocks the calling thread for two seconds between creating the practice and
                    // asking for it to be produced.
                    System.Threading.Thread.Sleep(2000);

                    // Production is requested on the same client instance used for creation.
                    SYSATRO.ServizioSYSATRO.esitoChiamataWSBean objEsitoProduci = m_objSYSATROClient.produciPratica(m_strIdentificativoCDPD);
                    if (objEsitoProduci.code != 0)
                    {
                        throw new Exception(estraiMessaggio(objEsitoProduci.code.ToString(), objEsitoProduci.message, objEsitoProduci.messages));
                    }
                    else
                    {
                        // Success is reported only after both creation and production return code
                        // 0.
                        m_strEsito = "0";
                        m_strEsitoDescrizione = "Richiesta di presentazione avvenuto con successo";
                        return 0;
                    }
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                // Any failure, from parsing the XML data to either service call, ends here with
                // the exception message as description.
                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Asks the verification service about a plate and vehicle type, using a text-encoded
        /// binding and credentials sent as HTTP header entries instead of the SecurityHeader.
        /// Returns 0 whenever the call completes, with the service's own result code in Esito; only
        /// an exception returns 1. No shared client field is used here.
        /// </summary>
        public int VerificaTipoCDP(String parStrTarga, String parStrTipoVeicolo)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                // The verification service has its own binding and endpoint pair, separate from
                // the engine service settings.
                BasicHttpBinding objBinding = getHTTPVerificaCDP();
                EndpointAddress objEndpoint = getEndpointVerificaCDP();

                // A local client, created and closed within this method, leaving
                // m_objSYSATROClient untouched.
                SYSATRO.ServizioVerificaCDP.VerificaTipoPortTypeClient objPortType = new SYSATRO.ServizioVerificaCDP.VerificaTipoPortTypeClient(objBinding, objEndpoint);
                SYSATRO.ServizioVerificaCDP.RichiestaCDPDWSVerificaTipoBean objRichiesta = new SYSATRO.ServizioVerificaCDP.RichiestaCDPDWSVerificaTipoBean();

                Dictionary<string, string> objIntestazione = new Dictionary<string, string>();
                objIntestazione.Add("utente", m_strUsername);
                objIntestazione.Add("password", m_strPassword);
                // HttpHeadersEndpointBehavior receives the credentials under the keys "utente" and
                // "password"; the behavior must be added before the first call on the client.
                objPortType.Endpoint.Behaviors.Add(new HttpHeadersEndpointBehavior(objIntestazione));

                objRichiesta.targa = parStrTarga;
                // Enum.Parse is case-sensitive here and throws ArgumentException when the text
                // matches no enTipoVeicolo member, which the catch turns into Esito "100".
                objRichiesta.tipoVeicolo = (SYSATRO.ServizioVerificaCDP.enTipoVeicolo)System.Enum.Parse(typeof(SYSATRO.ServizioVerificaCDP.enTipoVeicolo), parStrTipoVeicolo);

                // Result.esiti decides the outcome below; a null Result makes the access throw
                // into the catch.
                SYSATRO.ServizioVerificaCDP.RispostaCDPVWSVerificaTipoBean objRisposta = objPortType.verificaTipoCDPD(objRichiesta);

                // 2 survives only when esiti is non-null but empty; with entries it is
                // overwritten, and a null list sets 0.
                Int32 intEsito = 2;
                String strMessaggioErrore = "";

                // A null list means the service reported nothing to flag, which is treated as
                // success.
                if(objRisposta.Result.esiti != null)
                {
                    foreach (SYSATRO.ServizioVerificaCDP.Esito currEsito in objRisposta.Result.esiti)
                    {
                        // Esito ends up with the code of the last entry, while the description
                        // lists all of them; for entries with codes 3 then 1, Esito is "1" and the
                        // text has two "- " lines.
                        intEsito = currEsito.codice;
                        strMessaggioErrore = strMessaggioErrore + "- " + currEsito.descrizione + System.Environment.NewLine;
                    }
                }
                else
                {
                    // Esito "0" with a single success line in the description.
                    intEsito = 0;
                    strMessaggioErrore = strMessaggioErrore + "- " + "Operazione avvenuta con successo" + System.Environment.NewLine;
                }
                
                // Stored for both branches; the return value stays 0 even when the service
                // reported an error code.
                m_strEsito = intEsito.ToString();
                m_strEsitoDescrizione = strMessaggioErrore;
                // Closed only on this path; the catch block does not touch the local client.
                objPortType.Close();
                return 0;
            }
            catch (Exception Err)
            {
                // Also echoes the error text to the console.
                System.Console.Write(Err.Message);
                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
        }

        /// <summary>
        /// Cancels the practice with the given id through cancellaPratica; returns 0 with a fixed
        /// success message, or 1 with the service messages when the reply code is non-zero.
        /// </summary>
        public int CancellaAtto(string parStrIDAtto)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());
                
                // The id goes to the service unchanged; an empty one is left for the service to
                // reject.
                SYSATRO.ServizioSYSATRO.esitoChiamataWSBean objEsitoCancella = m_objSYSATROClient.cancellaPratica(parStrIDAtto);
                if (objEsitoCancella.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoCancella.code.ToString(), objEsitoCancella.message, objEsitoCancella.messages));
                }
                else
                {
                    m_strEsito = "0";
                    m_strEsitoDescrizione = "Richiesta di cancellazione avvenuta con successo!";
                    return 0;
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Annuls the practice with the given id and reason through annullaPratica, reporting
        /// results the same way as CancellaAtto.
        /// </summary>
        public int AnnullaAtto(string parStrIDAtto, string parStrCausale)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");

                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                // The reason text is passed through unchanged alongside the id.
                SYSATRO.ServizioSYSATRO.esitoChiamataWSBean objEsitoAnnulla = m_objSYSATROClient.annullaPratica(parStrIDAtto, parStrCausale);
                if (objEsitoAnnulla.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoAnnulla.code.ToString(), objEsitoAnnulla.message, objEsitoAnnulla.messages));
                }
                else
                {
                    m_strEsito = "0";
                    m_strEsitoDescrizione = "Richiesta di annullamento avvenuta con successo!";
                    return 0;
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Reads the practice state and reports it as readable text in EsitoDescrizione, with Esito
        /// "0". For state 8 it also appends the practice messages fetched by leggiMessaggi. A
        /// non-zero reply code leads to Esito "100" with the service messages.
        /// </summary>
        public int VerificaStato(string parStrIDAtto)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");

                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                SYSATRO.ServizioSYSATRO.esitoLeggiStatoPraticaWSBean objEsitoStato = m_objSYSATROClient.leggiStatoPratica(parStrIDAtto);
                if (objEsitoStato.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoStato.code.ToString(), objEsitoStato.message, objEsitoStato.messages));
                }
                else
                {
                    // convertiStato gives the label, so state 4 reads "STATO ATTO: validato" and
                    // an unmapped 12 reads "STATO ATTO: stato (12)".
                    m_strEsitoDescrizione = "STATO ATTO: " + convertiStato(objEsitoStato.statoPratica);
                    // 8 maps to "non prodotto" in convertiStato; only then are the practice
                    // messages added.
                    if(objEsitoStato.statoPratica == 8)
                    {
                        m_strEsitoDescrizione = m_strEsitoDescrizione + System.Environment.NewLine;
                        // leggiMessaggi returns an empty string on any failure, so the description
                        // then ends with just the added line break.
                        m_strEsitoDescrizione = m_strEsitoDescrizione + leggiMessaggi(parStrIDAtto);
                        
                    }
                    m_strEsito = "0";
                    return 0;
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Reads the practice state and returns the raw number in Esito with its label in
        /// EsitoDescrizione. A non-zero reply code is not raised as an error: Esito becomes "0" and
        /// the service message is the description, and the method returns 0 in both cases.
        /// </summary>
        public int VerificaStatoPratica(string parStrIDAtto)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());
                
                SYSATRO.ServizioSYSATRO.esitoLeggiStatoPraticaWSBean objEsitoStato = m_objSYSATROClient.leggiStatoPratica(parStrIDAtto);
                // Esito "0" here means the service answered with an error code, not state 0;
                // callers tell the cases apart only by the description.
                if (objEsitoStato.code != 0)
                {
                    m_strEsito = "0";
                    m_strEsitoDescrizione = objEsitoStato.message;
                }
                else
                {
                    // For example state 10 gives Esito "10" and description "svincolato".
                    m_strEsito = objEsitoStato.statoPratica.ToString();
                    m_strEsitoDescrizione = convertiStato(objEsitoStato.statoPratica);
                }
                return 0;
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Lists the documents generated for a practice into EsitoDescrizione as fixed-width
        /// records, with Esito "0" on success. A non-zero reply code or a null document list is
        /// raised as "Nessun documento generato" and reported with Esito "100".
        /// </summary>
        public int LeggiPratica(string parStrIDAtto)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                SYSATRO.ServizioSYSATRO.esitoListaDocumentiWSBean objEsitoListaGenerati = m_objSYSATROClient.listaDocumenti(parStrIDAtto);
                // The fixed text comes first, followed by the service messages from
                // estraiMessaggio.
                if (objEsitoListaGenerati.code != 0)
                {
                    throw new Exception("Nessun documento generato. Verificare lo stato dell'atto." + System.Environment.NewLine + estraiMessaggio(objEsitoListaGenerati.code.ToString(), objEsitoListaGenerati.message, objEsitoListaGenerati.messages));
                }
                
                // A null list is an error, but an empty array passes and leaves EsitoDescrizione
                // empty with Esito "0".
                if (objEsitoListaGenerati.documentiGenerati == null)
                {
                    throw new Exception("Nessun documento generato. Verificare lo stato dell'atto.");
                }
                foreach (SYSATRO.ServizioSYSATRO.documentoGeneratoWSBean currDoc in objEsitoListaGenerati.documentiGenerati)
                {
                    char[] padding = { ' ' };
                    // Each record is the type padded to 100 characters, the id padded to 10, then
                    // ";": type "ATTO" and id "15" give 4 + 96 spaces + 2 + 8 spaces + ";", 111
                    // characters. PadRight never truncates, so longer values widen the record.
                    m_strEsitoDescrizione = m_strEsitoDescrizione  + currDoc.tipoDocumentoGenerato.PadRight(100, padding[0]) + currDoc.idDocumentoGenerato.PadRight(10, padding[0]) + ";";
                }

                // Set only after all records are appended, since EsitoDescrizione is built up
                // across the loop.
                m_strEsito = "0";
                return 0;
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Loads and cleans the XML file exactly as InviaAtto does, then submits a release request
        /// through TrasmettiSvincolaAtto with the given reason. Only reading and deserializing are
        /// guarded here.
        /// </summary>
        public int SvincolaAtto(string parStrPathXML, string parStrCausale)
        {
            try
            {
                xml objXMLClass;
                XmlSerializer objXMLSerialize = new XmlSerializer(typeof(xml));
                
                StreamReader objFile = new StreamReader(parStrPathXML, Encoding.GetEncoding("iso-8859-1"));
                string objResourceSerialize = objFile.ReadToEnd();

                objFile.Close();

                objResourceSerialize = Regex.Replace(objResourceSerialize, "&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9A-Fa-f]+);)", "&amp;");
                objResourceSerialize = objResourceSerialize.Replace("à", "a'");
                objResourceSerialize = objResourceSerialize.Replace("è", "e'");
                objResourceSerialize = objResourceSerialize.Replace("ì", "i'");
                objResourceSerialize = objResourceSerialize.Replace("ò", "o'");
                objResourceSerialize = objResourceSerialize.Replace("ù", "u'");

                objResourceSerialize = objResourceSerialize.Replace("À", "A'");
                objResourceSerialize = objResourceSerialize.Replace("È", "E'");
                objResourceSerialize = objResourceSerialize.Replace("Ì", "I'");
                objResourceSerialize = objResourceSerialize.Replace("Ò", "O'");
                objResourceSerialize = objResourceSerialize.Replace("Ù", "U'");

                MemoryStream objXMLMemory = new MemoryStream();
                objXMLMemory.Write(System.Text.Encoding.UTF8.GetBytes(objResourceSerialize), 0, (int)System.Text.Encoding.UTF8.GetBytes(objResourceSerialize).Length);
                objXMLMemory.Position = 0;
                objXMLClass = (xml)objXMLSerialize.Deserialize(objXMLMemory);
                objXMLMemory.Close();

                // TrasmettiSvincolaAtto fills all result fields itself; its return value is passed
                // straight through.
                int intEsito = TrasmettiSvincolaAtto(objXMLClass, parStrCausale);
                return intEsito;
            }
            catch (Exception Err)
            {
                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
        }

        /// <summary>
        /// Builds an exemption declaration of type "2" whose reason is parStrCausale and whose
        /// single subject is SoggettoAventeDiritto, and sends it with the practice id from the
        /// header to rilasciaPratica. Returns 0 on code 0, otherwise 1 with the service messages.
        /// </summary>
        private int TrasmettiSvincolaAtto(xml parObjXMLClass, string parStrCausale)
        {
            try
            {
                inizializzaEsito();
                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");

                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                //INIZIALIZZIAMO VARIABILI LOCALI!!!!!
                SYSATRO.ServizioSYSATRO.dichiarazioneDiEsoneroWSBean objEsonero = new SYSATRO.ServizioSYSATRO.dichiarazioneDiEsoneroWSBean();
                // The practice id is read from the XML header, not passed by the caller.
                string strIDCDPD = parObjXMLClass.Intestazione.identificativoCDPD.Trim();
                
                //Sezione dati
                objEsonero.motivazione = parStrCausale;
                // Same declaration type code as the exemption entry in TrasmettiAtto.
                objEsonero.tipoDichiarazione = "2";

                //DICHIARAZIONE TERZI
                SYSATRO.ServizioSYSATRO.soggettoWSBean objDatiTerzi = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                objDatiTerzi.ruolo = Int32.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.ruolo);
                objDatiTerzi.progressivo = 1;
                objDatiTerzi.cognome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cognomeDenominazione;
                objDatiTerzi.nome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.nome;
                objDatiTerzi.sessoRagioneSociale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.sessoRagioneSociale;
                objDatiTerzi.codicefiscale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.codiceFiscale;

                if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita.Length > 0)
                {
                    objDatiTerzi.dataNascita = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita);
                    objDatiTerzi.dataNascitaSpecified = true;
                }

                objDatiTerzi.comuneNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiNascita;
                objDatiTerzi.provinciaNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiNascita;
                objDatiTerzi.statoNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiNascita;
                objDatiTerzi.comuneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiResidenza;
                objDatiTerzi.frazioneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.frazioneDiResidenza;
                objDatiTerzi.provinciaResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiResidenza;
                objDatiTerzi.statoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiResidenza;
                objDatiTerzi.toponimoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.toponimo;
                objDatiTerzi.indirizzoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.indirizzo;
                objDatiTerzi.numeroCivicoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroCivico;
                objDatiTerzi.capResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cap;
                objDatiTerzi.tipoDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.tipoDocumentoIdentita;
                objDatiTerzi.numeroDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroDocumentoIdentita;
                objDatiTerzi.enteRilascioDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoDa;

                if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl.Length > 0)
                {
                    objDatiTerzi.dataRilascioDocumento = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl);
                    objDatiTerzi.dataRilascioDocumentoSpecified = true;
                }

                // The one-element array ends up holding objDatiTerzi itself.
                ServizioSYSATRO.soggettoWSBean[] arrDatiTerzi = new SYSATRO.ServizioSYSATRO.soggettoWSBean[1];
                arrDatiTerzi[0] = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                arrDatiTerzi[0] = objDatiTerzi;

                objEsonero.listaSoggetti = arrDatiTerzi;
                //DICHIARAZIONE TERZI

                //INVOCIAMO IL METODO!
                SYSATRO.ServizioSYSATRO.esitoRilasciaPraticaWSBean objEsitoChiamata = m_objSYSATROClient.rilasciaPratica(strIDCDPD, objEsonero);
                // A non-zero code becomes an exception so the catch reports it with Esito "100".
                if (objEsitoChiamata.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoChiamata.code.ToString(), objEsitoChiamata.message, objEsitoChiamata.messages));
                }
                else
                {
                    m_strEsito = "0";
                    m_strEsitoDescrizione = "Richiesta di svincolo inviata con successo";
                    return 0;
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Loads and cleans the XML file like InviaAtto and passes the result to
        /// TrasmettiVincolaAtto, returning its 0 or 1.
        /// </summary>
        public int VincolaAtto(string parStrPathXML)
        {
            try
            {
                xml objXMLClass;
                XmlSerializer objXMLSerialize = new XmlSerializer(typeof(xml));
                StreamReader objFile = new StreamReader(parStrPathXML, Encoding.GetEncoding("iso-8859-1"));
                string objResourceSerialize = objFile.ReadToEnd();

                objFile.Close();

                objResourceSerialize = Regex.Replace(objResourceSerialize, "&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9A-Fa-f]+);)", "&amp;");
                objResourceSerialize = objResourceSerialize.Replace("à", "a'");
                objResourceSerialize = objResourceSerialize.Replace("è", "e'");
                objResourceSerialize = objResourceSerialize.Replace("ì", "i'");
                objResourceSerialize = objResourceSerialize.Replace("ò", "o'");
                objResourceSerialize = objResourceSerialize.Replace("ù", "u'");

                objResourceSerialize = objResourceSerialize.Replace("À", "A'");
                objResourceSerialize = objResourceSerialize.Replace("È", "E'");
                objResourceSerialize = objResourceSerialize.Replace("Ì", "I'");
                objResourceSerialize = objResourceSerialize.Replace("Ò", "O'");
                objResourceSerialize = objResourceSerialize.Replace("Ù", "U'");

                MemoryStream objXMLMemory = new MemoryStream();
                objXMLMemory.Write(System.Text.Encoding.UTF8.GetBytes(objResourceSerialize), 0, (int)System.Text.Encoding.UTF8.GetBytes(objResourceSerialize).Length);
                objXMLMemory.Position = 0;
                objXMLClass = (xml)objXMLSerialize.Deserialize(objXMLMemory);
                objXMLMemory.Close();

                int intEsito = TrasmettiVincolaAtto(objXMLClass);
                return intEsito;
            }
            catch (Exception Err)
            {
                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
        }

        /// <summary>
        /// Sends the practice id from the XML header and a subject built from SoggettoAventeDiritto
        /// to prendiInCaricoPratica; returns 0 with a fixed message on code 0, otherwise 1 with the
        /// service messages.
        /// </summary>
        private int TrasmettiVincolaAtto(xml parObjXMLClass)
        {
            try
            {
                inizializzaEsito();
                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                //INIZIALIZZIAMO VARIABILI LOCALI!!!!!
                String strIDCDP = parObjXMLClass.Intestazione.identificativoCDPD.Trim();

                //Sezione dati
                //DICHIARAZIONE TERZI
                SYSATRO.ServizioSYSATRO.soggettoWSBean objTerzi = new SYSATRO.ServizioSYSATRO.soggettoWSBean();
                // Same field mapping as the third-party bean in TrasmettiAtto; an empty or
                // non-numeric role throws before the call.
                objTerzi.ruolo = Int32.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.ruolo);
                objTerzi.progressivo = 1;
                objTerzi.cognome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cognomeDenominazione;
                objTerzi.nome = parObjXMLClass.Intestazione.SoggettoAventeDiritto.nome;
                objTerzi.sessoRagioneSociale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.sessoRagioneSociale;
                objTerzi.codicefiscale = parObjXMLClass.Intestazione.SoggettoAventeDiritto.codiceFiscale;

                if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita.Length > 0)
                {
                    objTerzi.dataNascita = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.dataDiNascita);
                    objTerzi.dataNascitaSpecified = true;
                }

                objTerzi.comuneNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiNascita;
                objTerzi.provinciaNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiNascita;
                objTerzi.statoNascita = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiNascita;
                objTerzi.comuneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.comuneDiResidenza;
                objTerzi.frazioneResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.frazioneDiResidenza;
                objTerzi.provinciaResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.provinciaDiResidenza;
                objTerzi.statoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.statoDiResidenza;
                objTerzi.toponimoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.toponimo;
                objTerzi.indirizzoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.indirizzo;
                objTerzi.numeroCivicoResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroCivico;
                objTerzi.capResidenza = parObjXMLClass.Intestazione.SoggettoAventeDiritto.cap;
                objTerzi.tipoDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.tipoDocumentoIdentita;
                objTerzi.numeroDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.numeroDocumentoIdentita;
                objTerzi.enteRilascioDocumento = parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoDa;

                if (parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl.Length > 0)
                {
                    objTerzi.dataRilascioDocumento = DateTime.Parse(parObjXMLClass.Intestazione.SoggettoAventeDiritto.rilasciatoIl);
                    objTerzi.dataRilascioDocumentoSpecified = true;
                }

                // Only the single subject is sent, with no declaration wrapper, unlike the release
                // request.
                SYSATRO.ServizioSYSATRO.esitoChiamataWSBean objEsitoChiamata = m_objSYSATROClient.prendiInCaricoPratica(strIDCDP, objTerzi);
                if (objEsitoChiamata.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoChiamata.code.ToString(), objEsitoChiamata.message, objEsitoChiamata.messages));
                }
                else
                {
                    m_strEsito = "0";
                    m_strEsitoDescrizione = "Richiesta di vincolo inviata con successo";
                    return 0;
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Returns the practice messages as lines of "- text (code)", or an empty string on any
        /// failure, including missing credentials or a non-zero reply code. It never touches the
        /// result fields. It builds its own client and stores it in m_objSYSATROClient, the field
        /// the calling operation also uses.
        /// </summary>
        private string leggiMessaggi(string parStrIDAtto)
        {
            try
            {
                string strEsito = "";

                // These throws are caught below and only turn into an empty return string.
                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                // Replaces the shared client field, so after this method the field refers to the
                // client built here.
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());
                SYSATRO.ServizioSYSATRO.esitoMessaggiPraticaWSBean objEsitoMessaggio = m_objSYSATROClient.leggiMessaggiPratica(parStrIDAtto);
                
                if (objEsitoMessaggio.code != 0)
                {
                    // The exception only routes control to the catch, which returns an empty
                    // string.
                    throw new Exception();
                }
                else
                {
                    // Each message adds "- text (code)" plus a line break; a null messaggiPratica
                    // with code 0 throws and also yields an empty string.
                    foreach (SYSATRO.ServizioSYSATRO.messageWSBean currMessaggio in objEsitoMessaggio.messaggiPratica)
                    {
                        strEsito = strEsito + "- " + currMessaggio.textMessage + " (" + currMessaggio.code + ")" + System.Environment.NewLine;
                    }
                }
                return strEsito;
            }
            catch (Exception)
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();
                // An empty string lets VerificaStato append nothing readable instead of failing
                // the whole state query.
                return "";
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Downloads one generated document of a practice and writes it to a temp PDF file, setting
        /// PathPDF and the description "Documento scaricato". A non-zero reply code or missing
        /// content gives Esito "100" and an empty PathPDF.
        /// </summary>
        public int LeggiDocumento(string parStrIDAtto, string parStrIDDocumento)
        {
            try
            {
                inizializzaEsito();

                if (m_strUsername.Length == 0) throw new ArgumentException("Nome utente non impostato", "100");
                if (m_strPassword.Length == 0) throw new ArgumentException("Password non impostata", "100");
                
                m_objSYSATROClient = getClientSYSATRO(getHTTPGAD(), getEndpointSYSATRO());

                SYSATRO.ServizioSYSATRO.esitoLeggiDocumentoWSBean objEsitoLeggi = m_objSYSATROClient.leggiDocumento(parStrIDAtto, parStrIDDocumento);
                if (objEsitoLeggi.code != 0)
                {
                    throw new Exception(estraiMessaggio(objEsitoLeggi.code.ToString(), objEsitoLeggi.message, objEsitoLeggi.messages));
                }
                else
                {
                    String mStrPathPDF = "";
                    // Content is required; a zero reply code with null bytes is still treated as a
                    // failed download.
                    if (objEsitoLeggi.content != null)
                    {
                        mStrPathPDF = Path.GetTempPath() + "\\" + Path.ChangeExtension(Path.GetRandomFileName(), ".PDF");
                        using (BinaryWriter objFileContent = new BinaryWriter(System.IO.File.Open(mStrPathPDF, FileMode.Create)))
                        {
                            objFileContent.Write(objEsitoLeggi.content);
                            objFileContent.Flush();
                            objFileContent.Close();
                        }
                    }
                    else
                    {
                        throw new Exception("Errore durante il download del documento");
                    }

                    // PathPDF is assigned only after the file is written and closed.
                    m_strPathPDF = mStrPathPDF;
                    m_strEsito = "0";
                    m_strEsitoDescrizione = "Documento scaricato";
                    return 0;
                }
            }
            catch (Exception Err)
            {
                //lo facciamo per liberare la memoria utilizzata nell'oggetto .NET
                if (m_objSYSATROClient != null) m_objSYSATROClient.Abort();

                m_strEsito = "100";
                m_strEsitoDescrizione = Err.Message;
                return 1;
            }
            finally
            {
                if (m_objSYSATROClient != null) m_objSYSATROClient.Close();
            }
        }

        /// <summary>
        /// Turns a service reply into text for EsitoDescrizione. With a message array each entry
        /// becomes "- text (code)" followed by a line break; without one it returns a single "-
        /// message (code)" with no break, for example code 5 and "Errore" give "- Errore (5)". An
        /// empty array yields an empty string, and any exception during formatting also returns an
        /// empty string.
        /// </summary>
        private string estraiMessaggio(string parStrCodice, string parStrMessaggio, SYSATRO.ServizioSYSATRO.messageWSBean[] parObjMessaggi)
        {
            try
            {
                String strMessaggioConvert;
                strMessaggioConvert = "";
                // The detailed list takes priority; the top-level message and code are used only
                // when the list is null.
                if (parObjMessaggi != null)
                {
                    foreach (SYSATRO.ServizioSYSATRO.messageWSBean currMessage in parObjMessaggi)
                    {
                        strMessaggioConvert = strMessaggioConvert + "- " + currMessage.textMessage + " (" + currMessage.code + ")" + System.Environment.NewLine;
                    }
                }
                else
                {
                    // This fallback line has no trailing line break, unlike the list entries.
                    strMessaggioConvert = strMessaggioConvert + "- " + parStrMessaggio + " (" + parStrCodice + ")";
                }
                return strMessaggioConvert;
            }
            catch (Exception)
            {
                // Formatting never throws to the caller, so an error inside it cannot mask the
                // original failure path.
                return "";
            }
        }

        /// <summary>
        /// Called at the start of most operations so their results never mix with those of a
        /// previous call. InviaAtto, SvincolaAtto and VincolaAtto call it only through their
        /// Trasmetti methods, after parsing.
        /// </summary>
        private void inizializzaEsito()
        {
            //resettiamo le variabili interne!
            m_strEsito = "";
            m_strEsitoDescrizione = "";
            m_strPathPDF = "";
            m_strIdentificativoCDPD = "";
        }

        /// <summary>
        /// Maps the numeric practice state to its label for VerificaStato and VerificaStatoPratica;
        /// codes 9 and 11 to 18 have no label.
        /// </summary>
        private string convertiStato(Int32 parIntStato)
        {
            switch (parIntStato)
            {
                case 1: return "acquisito";
                case 2: return "cancellato";
                case 3: return "in validazione";
                case 4: return "validato";
                case 5: return "non validato";
                case 6: return "in produzione";
                case 7: return "prenotato";
                case 8: return "non prodotto";
                case 10: return "svincolato";
                case 19: return "annullato";
                // Unmapped codes keep their number visible, so 9 becomes "stato (9)".
                default : return "stato (" + parIntStato +")";
            }
        }

        /// <summary>
        /// Parses a money string by removing every dot and then using Decimal.Parse with the
        /// current culture. Null or empty returns 0, though callers already skip empty values. A
        /// non-numeric value throws FormatException, which ends the enclosing submission.
        /// </summary>
        private Decimal convertiValore(String parStrValore)
        {
            if (String.IsNullOrEmpty(parStrValore) == false)
            {
                // Every dot is dropped as a thousands separator, so "1.234,56" becomes "1234,56",
                // which an Italian culture reads as 1234.56, and "12.50" becomes 1250.
                parStrValore = parStrValore.Replace(".","");
                parStrValore = parStrValore.Trim();
                // Surrounding spaces are trimmed after the dots are removed; inner spaces are left
                // for Decimal.Parse to reject.
                return Decimal.Parse(parStrValore);    
            }
            else
            {
                // Zero for missing input keeps the method usable on optional fields without a
                // separate check.
                return 0;
            }
        }

        #region "COMUNICAZIONE"
            /// <summary>
            /// Binding for the engine service: MTOM encoding so binary content can travel as
            /// attachments, five-minute open, close and send timeouts, a ten-minute receive
            /// timeout, and size limits of 3,000,000 for messages, buffers and reader quotas. Each
            /// operation gets a new instance.
            /// </summary>
            private BasicHttpBinding getHTTPGAD()
            {
                BasicHttpBinding objHTTPProxy = new BasicHttpBinding();
                // MTOM must match what the engine service expects, otherwise replies carrying PDF
                // bytes cannot be read.
                objHTTPProxy.MessageEncoding = WSMessageEncoding.Mtom;
                // TimeSpan(0, 5, 0) is hours, minutes, seconds: five minutes.
                objHTTPProxy.OpenTimeout = new TimeSpan(0, 5, 0);
                objHTTPProxy.CloseTimeout = new TimeSpan(0, 5, 0);
                objHTTPProxy.SendTimeout = new TimeSpan(0, 5, 0);
                objHTTPProxy.ReceiveTimeout = new TimeSpan(0, 10, 0);
                objHTTPProxy.ReaderQuotas.MaxArrayLength = 163840;
                objHTTPProxy.ReaderQuotas.MaxBytesPerRead = 8192;
                objHTTPProxy.ReaderQuotas.MaxDepth = 32;
                // 3,000,000 bytes is the cap on string content; replies with larger content are
                // rejected by the reader quotas.
                objHTTPProxy.ReaderQuotas.MaxStringContentLength = 3000000;
                objHTTPProxy.ReaderQuotas.MaxArrayLength = 3000000;
                objHTTPProxy.ReaderQuotas.MaxNameTableCharCount = 3000000;
                objHTTPProxy.MaxReceivedMessageSize = 3000000;
                objHTTPProxy.MaxBufferSize = 3000000;
                objHTTPProxy.MaxBufferPoolSize = 3000000;
                
                // Requests are buffered while responses are streamed, so large PDF replies are
                // read as they arrive.
                objHTTPProxy.TransferMode = TransferMode.StreamedResponse;
                
                objHTTPProxy.CreateBindingElements().Find<HttpTransportBindingElement>().KeepAliveEnabled = false;
                // ServicePointManager.Expect100Continue is process-wide, so this also affects
                // every other HTTP request made by the same application after this point.
                System.Net.ServicePointManager.Expect100Continue = false;
                return objHTTPProxy;
            }

            /// <summary>
            /// Lighter binding for the verification service: plain text encoding, one-minute open,
            /// close and send timeouts and a five-minute receive timeout, with default size limits.
            /// </summary>
            private BasicHttpBinding getHTTPVerificaCDP()
            {
                BasicHttpBinding objHTTPProxy = new BasicHttpBinding();
                // Text encoding, unlike the MTOM binding used for the engine service.
                objHTTPProxy.MessageEncoding = WSMessageEncoding.Text;
                objHTTPProxy.OpenTimeout = new TimeSpan(0, 1, 0);
                objHTTPProxy.CloseTimeout = new TimeSpan(0, 1, 0);
                objHTTPProxy.SendTimeout = new TimeSpan(0, 1, 0);
                objHTTPProxy.ReceiveTimeout = new TimeSpan(0, 5, 0);
                objHTTPProxy.CreateBindingElements().Find<HttpTransportBindingElement>().KeepAliveEnabled = false;
                return objHTTPProxy;
            }

            /// <summary>
            /// Chooses the test or production engine address from Test each time a client is built.
            /// </summary>
            private EndpointAddress getEndpointSYSATRO()
            {
                EndpointAddress objEndpointSYSATRO;
                if (Test == true)
                {
                    objEndpointSYSATRO = new EndpointAddress(c_strEndpointServizioSYSATRO_TEST);
                }
                else
                {
                    objEndpointSYSATRO = new EndpointAddress(c_strEndpointServizioSYSATRO);
                }
                return objEndpointSYSATRO;
            }

            /// <summary>
            /// Same choice as getEndpointSYSATRO, for the verification service addresses.
            /// </summary>
            private EndpointAddress getEndpointVerificaCDP()
            {
                EndpointAddress objEndpointSYSATRO;
                if (Test == true)
                {
                    objEndpointSYSATRO = new EndpointAddress(c_strEndpointServizioVerificaCDP_TEST);
                }
                else
                {
                    objEndpointSYSATRO = new EndpointAddress(c_strEndpointServizioVerificaCDP);
                }
                return objEndpointSYSATRO;
            }

            /// <summary>
            /// Creates an engine client for the given binding and endpoint and adds an
            /// InspectorBehavior holding a ClientInspector with one SecurityHeader built from the
            /// current username and password. The credentials are captured when the client is
            /// built, so changing them later does not affect a client that already exists.
            /// </summary>
            private SYSATRO.ServizioSYSATRO.WSEngineClient getClientSYSATRO(BasicHttpBinding parObjBinding, EndpointAddress parObjEndpoint)
            {
                try
                {
                    SYSATRO.ServizioSYSATRO.WSEngineClient objPortType = new SYSATRO.ServizioSYSATRO.WSEngineClient(parObjBinding, parObjEndpoint);
                    // The behavior has to be added before the first call, because WCF reads
                    // endpoint behaviors when the channel opens.
                    objPortType.Endpoint.Behaviors.Add(new InspectorBehavior(new ClientInspector(new MessageHeader[] { new SecurityHeader(m_strUsername, m_strPassword) })));
                    return objPortType;
                }
                catch (Exception)
                {
                    // If construction or adding the behavior throws, a client from the
                    // parameterless constructor is returned instead; it takes its binding and
                    // address from configuration and has no SecurityHeader behavior attached.
                    return new SYSATRO.ServizioSYSATRO.WSEngineClient();
                }
            }
        #endregion
    }
}
