using System;
using System.IO;
using System.Threading;
using GestioneFatturaElettronica.API_Ixrera_TEST;

namespace GestioneFatturaElettronica
{
    /// <summary>
    /// Front of the e-invoice service for the interop control (003). Each job goes through
    /// RestAPISoapClient, whose endpoint (binding and address) comes from the host's .config.
    /// The manager keeps the identifiers last used and the reply of each job for its Esito* property.
    /// </summary>
    public class FatturaElettronica_API_Manager
    {
        #region Proprietà

        public string token { get; set; }

        public string idMittente { get; set; }

        public string idDocumento { get; set; }

        public string idFattura { get; set; }

        public string EsitoDeleteDocumento { get; private set; }

        public string EsitoCreaNotaCredito { get; private set; }

        public string EsitoDocumento { get; private set; }

        public string EsitoGetUserData { get; private set; }

        #endregion

        #region Operazioni

        /// <summary>
        /// The reply of login is the token, which the manager keeps for later jobs.
        /// </summary>
        public string executeLoginIXRERA(string username, string password, string codiceHash)
        {
            token = Chiama(v_client => v_client.login(username, password, codiceHash));
            return token;
        }

        public string SendXMLFattura(string token, string idMittente, string dataUserId, string pathFileXML)
        {
            this.token = token;
            this.idMittente = idMittente;
            return InviaFile(dataUserId, pathFileXML);
        }

        /// <summary>
        /// The contract has no operation of its own for this sending: the file goes through sendXML
        /// with the stored token and idMittente, the sending type in the dataUserId field.
        /// </summary>
        public string inviaXMLBancoDiSicilia(string fileXml, string tipoInvio)
        {
            return InviaFile(tipoInvio, fileXml);
        }

        public string DeleteDocumento(string token, string idMittente, string idDocumento)
        {
            this.token = token;
            this.idMittente = idMittente;
            this.idDocumento = idDocumento;
            int v_idDocumento = int.Parse(idDocumento);
            EsitoDeleteDocumento = Chiama(v_client => v_client.deleteDocumento(token, idMittente, v_idDocumento));
            return EsitoDeleteDocumento;
        }

        public string CreaNotaCredito(string token, string idMittente, string idFattura)
        {
            this.token = token;
            this.idMittente = idMittente;
            this.idFattura = idFattura;
            EsitoCreaNotaCredito = Chiama(v_client => v_client.creaNotaCredito(token, idMittente, idFattura));
            return EsitoCreaNotaCredito;
        }

        public string GetEsitoDocumento(string token, string idMittente, string idFattura)
        {
            this.token = token;
            this.idMittente = idMittente;
            this.idFattura = idFattura;
            EsitoDocumento = Chiama(v_client => v_client.getEsitoDocument(token, idMittente, idFattura));
            return EsitoDocumento;
        }

        public string GetUserData(string token, string idMittente, string dataUserId)
        {
            this.token = token;
            this.idMittente = idMittente;
            EsitoGetUserData = Chiama(v_client => v_client.getUserData(token, idMittente, dataUserId));
            return EsitoGetUserData;
        }

        #endregion

        #region Supporto

        // The file is read before any call, so a missing file never reaches the service.
        private string InviaFile(string dataUserId, string pathFileXML)
        {
            string strBase64 = Convert.ToBase64String(File.ReadAllBytes(pathFileXML));
            string strNomeFile = Path.GetFileName(pathFileXML);
            return Chiama(v_client => v_client.sendXML(token, idMittente, dataUserId, strBase64, strNomeFile));
        }

        // One client per call: closed after a reply, aborted after a fault or a transport error.
        // The call runs without the host's UI synchronization context: Mono's HTTP stack resumes on
        // it, and the UI thread blocked waiting for the reply would never let it resume.
        private static string Chiama(Func<RestAPISoapClient, string> v_operazione)
        {
            SynchronizationContext ctxHost = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            RestAPISoapClient objClient = new RestAPISoapClient();
            try
            {
                string strRisposta = v_operazione(objClient);
                objClient.Close();
                return strRisposta;
            }
            catch
            {
                objClient.Abort();
                throw;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(ctxHost);
            }
        }

        #endregion
    }
}
