// Stands in for the e-invoice web service (SOAP 1.1, contract RestAPISoap, actions http://tempuri.org/<operation>)
// that 004's RestAPISoapClient calls. Loopback only. It answers the operations the manager calls by working on its
// own data file (users and passwords, issued tokens, stored documents with their state, credit notes, user data)
// and refuses with a SOAP fault what it does not hold.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace FatturaElettronica
{
    internal static class Program
    {
        private static readonly XNamespace nsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace nsTempuri = "http://tempuri.org/";

        private static string m_strFileDati;
        private static XDocument m_docDati;

        // Argomenti: [porta (default 8712)] [file dati (default fatture.xml accanto al programma)]
        private static int Main(string[] args)
        {
            int v_porta = args.Length > 0 ? int.Parse(args[0]) : 8712;
            m_strFileDati = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fatture.xml");
            m_docDati = XDocument.Load(m_strFileDati);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + v_porta + "/");
            listener.Start();
            Console.WriteLine("In ascolto su http://127.0.0.1:" + v_porta + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string strRisposta;
                int v_stato = 200;
                try
                {
                    XElement operazione = XDocument.Load(ctx.Request.InputStream).Root.Element(nsSoap + "Body").Elements().First();
                    string strRisultato = Esegui(operazione.Name.LocalName, nome => (string)operazione.Element(nsTempuri + nome) ?? "");
                    strRisposta = Busta(new XElement(nsTempuri + (operazione.Name.LocalName + "Response"),
                        new XElement(nsTempuri + (operazione.Name.LocalName + "Result"), strRisultato)));
                }
                catch (Exception ex)
                {
                    v_stato = 500;
                    strRisposta = Busta(new XElement(nsSoap + "Fault",
                        new XElement("faultcode", new XAttribute(XNamespace.Xmlns + "s", nsSoap), "s:Client"),
                        new XElement("faultstring", ex.Message)));
                    Console.WriteLine("Rifiutato: " + ex.Message);
                }
                byte[] v_byte = Encoding.UTF8.GetBytes(strRisposta);
                ctx.Response.StatusCode = v_stato;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = v_byte.Length;
                ctx.Response.OutputStream.Write(v_byte, 0, v_byte.Length);
                ctx.Response.Close();
            }
        }

        private static string Busta(XElement contenuto)
        {
            return new XDocument(new XElement(nsSoap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", nsSoap),
                new XElement(nsSoap + "Body", contenuto))).ToString(SaveOptions.DisableFormatting);
        }

        #region Operazioni

        private static string Esegui(string strOperazione, Func<string, string> par)
        {
            switch (strOperazione)
            {
                case "login":
                    {
                        XElement utente = Elementi("utente").FirstOrDefault(u => (string)u.Attribute("username") == par("username") && (string)u.Attribute("password") == par("password"));
                        if (utente == null)
                            throw new Exception("Credenziali non valide");
                        string strToken = Guid.NewGuid().ToString("N");
                        m_docDati.Root.Element("token").Add(new XElement("emesso", new XAttribute("valore", strToken),
                            new XAttribute("idUtente", (string)utente.Attribute("id")), new XAttribute("source", par("source")),
                            new XAttribute("data", DateTime.Now.ToString("s", CultureInfo.InvariantCulture))));
                        Salva();
                        return strToken;
                    }
                case "sendXML":
                    {
                        VerificaToken(par("token"), par("idMittente"));
                        byte[] v_file;
                        XDocument docFile;
                        try
                        {
                            v_file = Convert.FromBase64String(par("base64File"));
                            using (MemoryStream ms = new MemoryStream(v_file))
                                docFile = XDocument.Load(ms);
                        }
                        catch (Exception)
                        {
                            throw new Exception("File XML non valido: " + par("nomeFile"));
                        }
                        XElement tipo = docFile.Descendants().FirstOrDefault(e => e.Name.LocalName == "TipoDocumento");
                        XElement documento = NuovoDocumento(par("idMittente"), tipo != null ? tipo.Value : "TD01", par("nomeFile"), par("dataUserId"), v_file, "");
                        Salva();
                        return Json("esito", "OK", "idDocumento", (string)documento.Attribute("id"), "nomeFile", par("nomeFile"), "stato", (string)documento.Attribute("stato"));
                    }
                case "deleteDocumento":
                    {
                        VerificaToken(par("token"), par("idMittente"));
                        XElement documento = Documento(par("idMittente"), par("idDocumento"));
                        documento.Remove();
                        Salva();
                        return Json("esito", "OK", "idDocumento", par("idDocumento"), "messaggio", "Documento eliminato");
                    }
                case "creaNotaCredito":
                    {
                        VerificaToken(par("token"), par("idMittente"));
                        XElement fattura = Documento(par("idMittente"), par("idFattura"));
                        if ((string)fattura.Attribute("tipo") == "TD04")
                            throw new Exception("Il documento " + par("idFattura") + " è già una nota di credito");
                        // La nota di credito è la fattura con TipoDocumento TD04 e il riferimento alla fattura.
                        XDocument docNota = XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(fattura.Value)));
                        foreach (XElement tipo in docNota.Descendants().Where(e => e.Name.LocalName == "TipoDocumento"))
                            tipo.Value = "TD04";
                        XElement nota = NuovoDocumento(par("idMittente"), "TD04", "NC_" + (string)fattura.Attribute("nomeFile"),
                            (string)fattura.Attribute("dataUserId"), Encoding.UTF8.GetBytes(docNota.ToString()), par("idFattura"));
                        Salva();
                        return Json("esito", "OK", "idDocumento", (string)nota.Attribute("id"), "idFatturaRif", par("idFattura"), "tipo", "TD04", "stato", (string)nota.Attribute("stato"));
                    }
                case "getEsitoDocument":
                    {
                        VerificaToken(par("token"), par("idMittente"));
                        XElement documento = Documento(par("idMittente"), par("idFattura"));
                        return Json("idDocumento", (string)documento.Attribute("id"), "nomeFile", (string)documento.Attribute("nomeFile"),
                            "tipo", (string)documento.Attribute("tipo"), "stato", (string)documento.Attribute("stato"));
                    }
                case "getUserData":
                    {
                        VerificaToken(par("token"), par("idMittente"));
                        XElement utente = Elementi("utente").FirstOrDefault(u => (string)u.Attribute("id") == par("dataUserId") && (string)u.Attribute("idMittente") == par("idMittente"));
                        if (utente == null)
                            throw new Exception("Utente non trovato: " + par("dataUserId"));
                        return Json("id", (string)utente.Attribute("id"), "username", (string)utente.Attribute("username"),
                            "denominazione", (string)utente.Attribute("denominazione"), "email", (string)utente.Attribute("email"),
                            "idMittente", (string)utente.Attribute("idMittente"));
                    }
                default:
                    throw new Exception("Operazione non disponibile: " + strOperazione);
            }
        }

        #endregion

        #region Dati

        private static System.Collections.Generic.IEnumerable<XElement> Elementi(string strNome)
        {
            return m_docDati.Root.Descendants(strNome);
        }

        // Il token deve essere stato emesso a un utente del mittente indicato.
        private static XElement VerificaToken(string strToken, string strIdMittente)
        {
            XElement emesso = Elementi("emesso").FirstOrDefault(t => (string)t.Attribute("valore") == strToken);
            XElement utente = emesso == null ? null : Elementi("utente").FirstOrDefault(u => (string)u.Attribute("id") == (string)emesso.Attribute("idUtente"));
            if (utente == null || (string)utente.Attribute("idMittente") != strIdMittente)
                throw new Exception("Token non valido per il mittente " + strIdMittente);
            return utente;
        }

        private static XElement Documento(string strIdMittente, string strId)
        {
            XElement documento = Elementi("documento").FirstOrDefault(d => (string)d.Attribute("id") == strId && (string)d.Attribute("idMittente") == strIdMittente);
            if (documento == null)
                throw new Exception("Documento non trovato: " + strId);
            return documento;
        }

        private static XElement NuovoDocumento(string strIdMittente, string strTipo, string strNomeFile, string strDataUserId, byte[] v_file, string strRiferimento)
        {
            int v_id = Elementi("documento").Select(d => (int)d.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
            XElement documento = new XElement("documento", new XAttribute("id", v_id), new XAttribute("idMittente", strIdMittente),
                new XAttribute("tipo", strTipo), new XAttribute("nomeFile", strNomeFile), new XAttribute("dataUserId", strDataUserId),
                new XAttribute("stato", "INVIATO"), new XAttribute("riferimento", strRiferimento), Convert.ToBase64String(v_file));
            m_docDati.Root.Element("documenti").Add(documento);
            return documento;
        }

        private static void Salva()
        {
            m_docDati.Save(m_strFileDati);
        }

        private static string Json(params string[] v_coppie)
        {
            StringBuilder sb = new StringBuilder("{");
            for (int i = 0; i < v_coppie.Length; i += 2)
                sb.Append(i == 0 ? "" : ",").Append('"').Append(v_coppie[i]).Append("\":\"")
                  .Append((v_coppie[i + 1] ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
            return sb.Append('}').ToString();
        }

        #endregion
    }
}
