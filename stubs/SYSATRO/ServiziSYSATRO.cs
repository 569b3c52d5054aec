// Stand-in for the two CDPD services that SYSATRO.GestioneCDPD (011_SYSATRO) calls:
//  - WSEngine (.../gestionecdp-ws/WSEngineImplService): SOAP 1.1, requests and answers as MTOM,
//    WS-Security UsernameToken checked against the users of the data file; keeps the pratiche it is
//    sent with their state (create, produce, state and messages, documents as PDFs it makes, cancel,
//    annul), looks up CDPD by plate, id or receipt, takes a CDPD in charge and releases it;
//  - VerificaTipo (.../ServiziGestoreCDPD): SOAP 1.1 as plain text/xml, user and password in the
//    HTTP headers "utente" and "password" (others get a SOAP fault); tells a digital CDPD from a paper one.
// HttpListener bound to 127.0.0.1 only. The clients keep the addresses their code names: the host
// names of those addresses must resolve to 127.0.0.1 (hosts file); a client reaches a port other
// than 80 through http_proxy (or WebRequest.DefaultWebProxy) pointed at this port.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace ServiziSYSATRO
{
    public class ServiziSYSATRO
    {
        public static readonly string[] HostServizi = { "test-engine.example", "engine.example", "test-services.example", "services.example" };

        private static readonly XNamespace NS_SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace NS_ENGINE = "http://ws.gestionecdp.example/";
        private static readonly XNamespace NS_VERIFICA = "http://verifica.ws.gestionecdp.example/data";
        private static readonly XNamespace NS_WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        private class Pratica
        {
            public string Id;
            public XElement Cdpd;
            public int Stato = 1;
            public XElement Dati;
            public List<string[]> Messaggi = new List<string[]>();
            public List<string[]> Documenti = new List<string[]>();
        }

        private readonly XElement m_xeDati;
        private readonly Dictionary<string, Pratica> m_dicPratiche = new Dictionary<string, Pratica>();
        private readonly Dictionary<string, string> m_dicVincoli = new Dictionary<string, string>();
        private readonly object m_objLock = new object();
        private HttpListener m_listener;
        private int m_iProgressivo;

        public List<string> Prefissi = new List<string>();

        public ServiziSYSATRO(string v_strFileDati)
        {
            m_xeDati = XElement.Load(v_strFileDati);
        }

        public void Avvia(int v_iPorta)
        {
            Prefissi.Add("http://127.0.0.1:" + v_iPorta + "/");
            foreach (string strHost in HostServizi)
            {
                // only a name that resolves to the loopback is bound (HttpListener binds what the name resolves to)
                IPAddress[] arrIndirizzi;
                try { arrIndirizzi = Dns.GetHostAddresses(strHost); } catch (Exception) { arrIndirizzi = new IPAddress[0]; }
                if (arrIndirizzi.Length > 0 && arrIndirizzi.All(IPAddress.IsLoopback) && arrIndirizzi[0].Equals(IPAddress.Loopback))
                    Prefissi.Add("http://" + strHost + ":" + v_iPorta + "/");
                else
                    Console.Error.WriteLine("ServiziSYSATRO: " + strHost + " non risolve in 127.0.0.1 (manca la riga nel file hosts): richieste per quel nome rifiutate");
            }
            m_listener = new HttpListener();
            foreach (string strPrefisso in Prefissi) m_listener.Prefixes.Add(strPrefisso);
            m_listener.Start();
            new Thread(Ascolta) { IsBackground = true }.Start();
        }

        public void Ferma()
        {
            m_listener.Close();
        }

        private void Ascolta()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Rispondi(ctx));
            }
        }

        private void Rispondi(HttpListenerContext ctx)
        {
            try
            {
                string strCorpo;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) strCorpo = sr.ReadToEnd();
                string strPercorso = ctx.Request.Url.AbsolutePath;
                if (strPercorso.EndsWith("/WSEngineImplService"))
                    RispondiMtom(ctx, Engine(XDocument.Parse(ParteRadice(strCorpo, ctx.Request.ContentType))));
                else if (strPercorso.EndsWith("/ServiziGestoreCDPD") && !UtenteValido(ctx.Request.Headers["utente"], ctx.Request.Headers["password"]))
                {
                    ctx.Response.StatusCode = 500;
                    RispondiTesto(ctx, Busta(new XElement(NS_SOAP + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", "Utente o password non validi"))));
                }
                else if (strPercorso.EndsWith("/ServiziGestoreCDPD"))
                    RispondiTesto(ctx, Verifica(XDocument.Parse(strCorpo)));
                else
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ServiziSYSATRO: " + ex);
                ctx.Response.StatusCode = 500;
                ctx.Response.Close();
            }
        }

        #region "MTOM e SOAP"

        // The XML of the root part of a multipart/related (MTOM) request, or the whole body.
        // Mono's client writes the MIME headers (with the boundary) at the top of the body.
        private static string ParteRadice(string v_strCorpo, string v_strContentType)
        {
            // Only the XML of the root part is kept: a value the client sent as an MTOM attachment
            // stays an xop:Include element with empty text here, where XOP puts the attachment's
            // bytes back in that element's place.
            Match m = Regex.Match(v_strContentType + "\n" + v_strCorpo, "boundary=\"?([^\";\r\n]+)");
            if (!m.Success) return v_strCorpo;
            string strBoundary = "--" + m.Groups[1].Value;
            Match mIntestazioni = new Regex("\r?\n\r?\n").Match(v_strCorpo, v_strCorpo.IndexOf(strBoundary));
            int iInizio = v_strCorpo.IndexOf('<', mIntestazioni.Index);
            int iFine = v_strCorpo.LastIndexOf('>', v_strCorpo.IndexOf(strBoundary, iInizio));
            return v_strCorpo.Substring(iInizio, iFine - iInizio + 1);
        }

        private static XElement Busta(XElement v_xeCorpo)
        {
            return new XElement(NS_SOAP + "Envelope", new XAttribute(XNamespace.Xmlns + "s", NS_SOAP), new XElement(NS_SOAP + "Body", v_xeCorpo));
        }

        private static void RispondiMtom(HttpListenerContext ctx, XElement v_xeBusta)
        {
            string strBoundary = "uuid:" + Guid.NewGuid().ToString();
            string strCorpo = "--" + strBoundary + "\r\n" +
                "Content-Type: application/xop+xml; charset=utf-8; type=\"text/xml\"\r\n" +
                "Content-Transfer-Encoding: binary\r\n" +
                "Content-ID: <root.message@cxf.apache.org>\r\n\r\n" +
                v_xeBusta.ToString(SaveOptions.DisableFormatting) + "\r\n--" + strBoundary + "--\r\n";
            Scrivi(ctx, "multipart/related; type=\"application/xop+xml\"; boundary=\"" + strBoundary + "\"; start=\"<root.message@cxf.apache.org>\"; start-info=\"text/xml\"", strCorpo);
        }

        private static void RispondiTesto(HttpListenerContext ctx, XElement v_xeBusta)
        {
            Scrivi(ctx, "text/xml; charset=utf-8", v_xeBusta.ToString(SaveOptions.DisableFormatting));
        }

        private static void Scrivi(HttpListenerContext ctx, string v_strContentType, string v_strCorpo)
        {
            byte[] arrByte = Encoding.UTF8.GetBytes(v_strCorpo);
            ctx.Response.ContentType = v_strContentType;
            ctx.Response.ContentLength64 = arrByte.Length;
            ctx.Response.OutputStream.Write(arrByte, 0, arrByte.Length);
            ctx.Response.Close();
        }

        private static string Valore(XElement v_xe, string v_strNome)
        {
            XElement xe = v_xe == null ? null : v_xe.Elements().FirstOrDefault(x => x.Name.LocalName == v_strNome);
            return xe == null ? null : xe.Value;
        }

        private static XElement Figlio(XElement v_xe, string v_strNome)
        {
            return v_xe == null ? null : v_xe.Elements().FirstOrDefault(x => x.Name.LocalName == v_strNome);
        }

        private static IEnumerable<XElement> Figli(XElement v_xe, string v_strNome)
        {
            return v_xe == null ? Enumerable.Empty<XElement>() : v_xe.Elements().Where(x => x.Name.LocalName == v_strNome);
        }

        private bool UtenteValido(string v_strUtente, string v_strPassword)
        {
            return m_xeDati.Elements("utente").Any(u => (string)u.Attribute("nome") == v_strUtente && (string)u.Attribute("password") == v_strPassword);
        }

        #endregion

        #region "WSEngine"

        // The esito every WSEngine operation returns: code, message, messages, then the members of the operation.
        private static object[] Esito(int v_iCodice, string v_strMessaggio, params object[] v_arrAltri)
        {
            List<object> lst = new List<object> { new XElement(NS_ENGINE + "code", v_iCodice) };
            if (v_strMessaggio != null) lst.Add(new XElement(NS_ENGINE + "message", v_strMessaggio));
            lst.AddRange(v_arrAltri);
            return lst.ToArray();
        }

        private static object[] Rifiuto(string v_strMessaggio)
        {
            return Esito(1, v_strMessaggio, new XElement(NS_ENGINE + "messages", new XElement(NS_ENGINE + "code", "1"), new XElement(NS_ENGINE + "textMessage", v_strMessaggio)));
        }

        private XElement Engine(XDocument v_xdRichiesta)
        {
            XElement xeOperazione = v_xdRichiesta.Root.Element(NS_SOAP + "Body").Elements().First();
            XElement xeToken = v_xdRichiesta.Descendants(NS_WSSE + "UsernameToken").FirstOrDefault();
            string strOperazione = xeOperazione.Name.LocalName;
            object[] arrEsito;
            lock (m_objLock)
            {
                // The Password text is compared with the stored password as it stands, whatever
                // its Type attribute, and Nonce and Created are not read; under the WS-Security
                // UsernameToken profile a PasswordDigest carries a Base64 SHA-1 of nonce, creation
                // time and password, so such a token matches no user here.
                if (xeToken == null || !UtenteValido((string)xeToken.Element(NS_WSSE + "Username"), (string)xeToken.Element(NS_WSSE + "Password")))
                    arrEsito = Esito(99, "Utente o password non validi");
                else
                    arrEsito = Esegui(strOperazione, xeOperazione);
            }
            return Busta(new XElement(NS_ENGINE + (strOperazione + "Response"), new XAttribute("xmlns", NS_ENGINE.NamespaceName), new XElement(NS_ENGINE + "return", arrEsito)));
        }

        private object[] Esegui(string v_strOperazione, XElement v_xeOp)
        {
            Pratica objPratica;
            XElement xeCdpd;
            switch (v_strOperazione)
            {
                case "ricercaCDPDbyDatiVeicolo":
                    return EsitoRicerca(m_xeDati.Elements("cdpd").FirstOrDefault(c => (string)c.Attribute("targa") == Valore(v_xeOp, "targa")
                        && (string)c.Attribute("tipoVeicolo") == Valore(v_xeOp, "tipoVeicolo") && (string)c.Attribute("codiceFiscale") == Valore(v_xeOp, "codiceFiscale")));
                case "ricercaCDPDbyID":
                    return EsitoRicerca(TrovaCdpd(Valore(v_xeOp, "idCDPD")));
                case "ricercaCDPDbyIDRicevuta":
                    string strRicevuta = Valore(v_xeOp, "idRicevuta");
                    return EsitoRicerca(m_xeDati.Elements("cdpd").FirstOrDefault(c => !String.IsNullOrEmpty(strRicevuta) && (string)c.Attribute("ricevuta") == strRicevuta));
                case "creaPratica":
                    XElement xePratica = Figlio(v_xeOp, "pratica");
                    xeCdpd = TrovaCdpd(Valore(xePratica, "idCdp"));
                    if (xeCdpd == null) return Rifiuto("Certificato di proprietà " + Valore(xePratica, "idCdp") + " non presente");
                    if ((string)xeCdpd.Attribute("targa") != Valore(xePratica, "targa") || (string)xeCdpd.Attribute("tipoVeicolo") != Valore(xePratica, "tipoVeicolo"))
                        return Rifiuto("Targa o tipo veicolo non corrispondono al certificato " + Valore(xePratica, "idCdp"));
                    objPratica = new Pratica { Id = "PR" + (++m_iProgressivo).ToString("D8"), Cdpd = xeCdpd, Dati = xePratica };
                    m_dicPratiche[objPratica.Id] = objPratica;
                    return Esito(0, "Pratica acquisita", new XElement(NS_ENGINE + "idPratica", objPratica.Id));
                case "produciPratica":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    if (objPratica.Stato != 1) return Rifiuto("La pratica non è nello stato acquisito");
                    Produci(objPratica);
                    return Esito(0, "Pratica presa in carico per la produzione");
                case "cancellaPratica":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    if (objPratica.Stato == 2 || objPratica.Stato == 19) return Rifiuto("La pratica non è cancellabile");
                    objPratica.Stato = 2;
                    return Esito(0, "Pratica cancellata");
                case "annullaPratica":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    if (String.IsNullOrWhiteSpace(Valore(v_xeOp, "causale"))) return Rifiuto("Causale di annullamento mancante");
                    if (objPratica.Stato != 4) return Rifiuto("Solo una pratica validata si può annullare");
                    objPratica.Stato = 19;
                    return Esito(0, "Pratica annullata");
                case "leggiStatoPratica":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    return Esito(0, null, new XElement(NS_ENGINE + "statoPratica", objPratica.Stato));
                case "leggiMessaggiPratica":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    return Esito(0, null, objPratica.Messaggi.Select(m => new XElement(NS_ENGINE + "messaggiPratica", new XElement(NS_ENGINE + "code", m[0]), new XElement(NS_ENGINE + "textMessage", m[1]))).ToArray());
                case "listaDocumenti":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    if (objPratica.Documenti.Count == 0) return Rifiuto("Nessun documento per la pratica " + objPratica.Id);
                    return Esito(0, null, objPratica.Documenti.Select(d => new XElement(NS_ENGINE + "documentiGenerati", new XElement(NS_ENGINE + "idDocumentoGenerato", d[0]), new XElement(NS_ENGINE + "tipoDocumentoGenerato", d[1]))).ToArray());
                case "leggiDocumento":
                    if (!m_dicPratiche.TryGetValue(Valore(v_xeOp, "idPratica") ?? "", out objPratica)) return Rifiuto("Pratica non trovata");
                    string[] arrDocumento = objPratica.Documenti.FirstOrDefault(d => d[0] == Valore(v_xeOp, "idDocumento"));
                    if (arrDocumento == null) return Rifiuto("Documento " + Valore(v_xeOp, "idDocumento") + " non presente");
                    return Esito(0, null, new XElement(NS_ENGINE + "content", Convert.ToBase64String(CreaPdf(arrDocumento[1], DescriviPratica(objPratica)))));
                case "prendiInCaricoPratica":
                    xeCdpd = TrovaCdpd(Valore(v_xeOp, "idCdp"));
                    if (xeCdpd == null) return Rifiuto("Certificato di proprietà " + Valore(v_xeOp, "idCdp") + " non presente");
                    if (m_dicVincoli.ContainsKey((string)xeCdpd.Attribute("id"))) return Rifiuto("Il certificato è già vincolato");
                    string strCodiceFiscale = Valore(Figlio(v_xeOp, "soggetto"), "codicefiscale");
                    if (String.IsNullOrEmpty(strCodiceFiscale)) return Rifiuto("Codice fiscale del soggetto mancante");
                    m_dicVincoli[(string)xeCdpd.Attribute("id")] = strCodiceFiscale;
                    return Esito(0, "Certificato preso in carico");
                case "rilasciaPratica":
                    xeCdpd = TrovaCdpd(Valore(v_xeOp, "idCdp"));
                    if (xeCdpd == null) return Rifiuto("Certificato di proprietà " + Valore(v_xeOp, "idCdp") + " non presente");
                    XElement xeDichiarazione = Figlio(v_xeOp, "dichiarazione");
                    string strVincolo;
                    if (!m_dicVincoli.TryGetValue((string)xeCdpd.Attribute("id"), out strVincolo)) return Rifiuto("Il certificato non è vincolato");
                    if (String.IsNullOrWhiteSpace(Valore(xeDichiarazione, "motivazione"))) return Rifiuto("Motivazione dello svincolo mancante");
                    if (!Figli(xeDichiarazione, "listaSoggetti").Any(s => Valore(s, "codicefiscale") == strVincolo)) return Rifiuto("Il soggetto non è chi ha vincolato il certificato");
                    m_dicVincoli.Remove((string)xeCdpd.Attribute("id"));
                    return Esito(0, "Certificato svincolato");
                default:
                    return Rifiuto("Operazione " + v_strOperazione + " non prevista");
            }
        }

        private XElement TrovaCdpd(string v_strId)
        {
            return m_xeDati.Elements("cdpd").FirstOrDefault(c => !String.IsNullOrEmpty(v_strId) && (string)c.Attribute("id") == v_strId);
        }

        private static object[] EsitoRicerca(XElement v_xeCdpd)
        {
            if (v_xeCdpd == null || (string)v_xeCdpd.Attribute("digitale") != "S") return Rifiuto("Nessun certificato digitale trovato");
            string strTesto = "Identificativo: " + v_xeCdpd.Attribute("id").Value + "\nTarga: " + v_xeCdpd.Attribute("targa").Value + "  tipo veicolo: " + v_xeCdpd.Attribute("tipoVeicolo").Value +
                "\nIntestatario: " + v_xeCdpd.Attribute("intestatario").Value + "  (" + v_xeCdpd.Attribute("codiceFiscale").Value + ")";
            return Esito(0, "Certificato trovato", new XElement(NS_ENGINE + "idCDPD", v_xeCdpd.Attribute("id").Value),
                new XElement(NS_ENGINE + "content", Convert.ToBase64String(CreaPdf("Certificato di proprietà digitale", strTesto))));
        }

        // Checks the pratica as the office would: buyers present, totals equal to their parts.
        private static void Produci(Pratica v_objPratica)
        {
            XElement xeNota = Figlio(v_objPratica.Dati, "nota");
            if (!Figli(xeNota, "listaSoggetti").Any())
                v_objPratica.Messaggi.Add(new[] { "E01", "Nessun soggetto a favore indicato nella nota" });
            XElement xeImporti = Figlio(Figlio(xeNota, "importi"), "importiPrimaPresentazione");
            if (xeImporti != null && Valore(xeImporti, "totaleCifre") != null)
            {
                decimal decSomma = new[] { "ipt", "sanzioni", "interessi", "emolumenti", "bollo" }.Select(n => Valore(xeImporti, n)).Where(v => v != null).Sum(v => decimal.Parse(v, CultureInfo.InvariantCulture));
                if (decSomma != decimal.Parse(Valore(xeImporti, "totaleCifre"), CultureInfo.InvariantCulture))
                    v_objPratica.Messaggi.Add(new[] { "E02", "Il totale degli importi (" + Valore(xeImporti, "totaleCifre") + ") non è la somma delle voci (" + decSomma.ToString(CultureInfo.InvariantCulture) + ")" });
            }
            if (v_objPratica.Messaggi.Count > 0)
            {
                v_objPratica.Stato = 8;
                return;
            }
            v_objPratica.Stato = 4;
            v_objPratica.Documenti.Add(new[] { "1", "Nota di presentazione" });
            v_objPratica.Documenti.Add(new[] { "2", "Ricevuta di presentazione" });
        }

        private static string DescriviPratica(Pratica v_objPratica)
        {
            XElement xeNota = Figlio(v_objPratica.Dati, "nota");
            StringBuilder sb = new StringBuilder();
            sb.Append("Pratica: " + v_objPratica.Id + "\nCertificato: " + v_objPratica.Cdpd.Attribute("id").Value + "\nTarga: " + Valore(v_objPratica.Dati, "targa"));
            sb.Append("\nFormalità: " + Valore(xeNota, "codiceFormalita") + " " + Valore(xeNota, "descrizioneFormalita") + "\nUfficio: " + Valore(xeNota, "ufficioProvinciale"));
            foreach (XElement xeSoggetto in Figli(xeNota, "listaSoggetti"))
                sb.Append("\nSoggetto " + Valore(xeSoggetto, "progressivo") + ": " + Valore(xeSoggetto, "cognome") + " " + Valore(xeSoggetto, "nome") + " " + Valore(xeSoggetto, "codicefiscale"));
            sb.Append("\nTotale: " + Valore(Figlio(Figlio(xeNota, "importi"), "importiPrimaPresentazione"), "totaleCifre"));
            return sb.ToString();
        }

        #endregion

        #region "VerificaTipo"

        private XElement Verifica(XDocument v_xdRichiesta)
        {
            XElement xeOperazione = v_xdRichiesta.Root.Element(NS_SOAP + "Body").Elements().First();
            XElement xeRichiesta = xeOperazione.Elements().First();
            List<object[]> lstEsiti = new List<object[]>();
            XElement xeCdpd = m_xeDati.Elements("cdpd").FirstOrDefault(c => (string)c.Attribute("targa") == Valore(xeRichiesta, "targa") && (string)c.Attribute("tipoVeicolo") == Valore(xeRichiesta, "tipoVeicolo"));
            if (xeCdpd == null)
                lstEsiti.Add(new object[] { 2, "Veicolo " + Valore(xeRichiesta, "targa") + " non presente" });
            else if ((string)xeCdpd.Attribute("digitale") != "S")
                lstEsiti.Add(new object[] { 1, "Il veicolo " + Valore(xeRichiesta, "targa") + " ha un certificato di proprietà cartaceo" });
            XElement xeRisultato = new XElement(NS_VERIFICA + "Result", lstEsiti.Select(e => new XElement(NS_VERIFICA + "esiti", new XElement(NS_VERIFICA + "codice", e[0]), new XElement(NS_VERIFICA + "descrizione", e[1]))));
            XNamespace nsOp = xeOperazione.Name.Namespace;
            return Busta(new XElement(nsOp + (xeOperazione.Name.LocalName + "Response"), new XElement(nsOp + "return", new XAttribute(XNamespace.Xmlns + "v", NS_VERIFICA), xeRisultato)));
        }

        #endregion

        private static byte[] CreaPdf(string v_strTitolo, string v_strTesto)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            PdfDocument pdf = new PdfDocument();
            PdfPage pagina = pdf.AddPage();
            using (XGraphics gfx = XGraphics.FromPdfPage(pagina))
            {
                gfx.DrawString(v_strTitolo, new XFont("Arial", 14, XFontStyleEx.Bold), XBrushes.Black, 50, 60);
                double y = 90;
                XFont font = new XFont("Arial", 10);
                foreach (string strRiga in v_strTesto.Split('\n'))
                    gfx.DrawString(strRiga, font, XBrushes.Black, 50, y += 16);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                pdf.Save(ms);
                return ms.ToArray();
            }
        }
    }
}
