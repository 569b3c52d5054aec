// Stand-in for the WebServiceVisureDTT vehicle-records SOAP service that 009_DalviNia calls.
// SOAP 1.1, document/literal, namespace http://www.gartavik.it/, on HttpListener bound to 127.0.0.1.
// Answers the seven look-ups DalviNia's Main calls from its own data file (veicoli.xml): checks the
// access code, finds the vehicle or the fleet, builds the report (XML and a PDF of as many pages as
// it returns) and serves the PDF under the base URL of the service at the path it returns.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace VisureDTT
{
    public class ServizioVisureDTT
    {
        private static readonly XNamespace NS = "http://www.gartavik.it/";
        private static readonly XNamespace NS_SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly XElement m_xeDati;
        private readonly Dictionary<string, byte[]> m_dicDocumenti = new Dictionary<string, byte[]>();
        private HttpListener m_listener;
        private int m_iProgressivo;

        public ServizioVisureDTT(string v_strFileDati)
        {
            m_xeDati = XElement.Load(v_strFileDati);
        }

        #region Avvio e arresto

        public void Avvia(int v_iPorta)
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add("http://127.0.0.1:" + v_iPorta + "/");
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
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                try { Rispondi(ctx); }
                catch (Exception ex) { Scrivi(ctx.Response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message)); }
            }
        }

        #endregion

        #region HTTP e SOAP

        private void Rispondi(HttpListenerContext v_ctx)
        {
            if (v_ctx.Request.HttpMethod == "GET")
            {
                // documento PDF prodotto da una visura: .../Documenti/<nome>
                String strNome = v_ctx.Request.Url.Segments.Last();
                byte[] doc;
                lock (m_dicDocumenti) m_dicDocumenti.TryGetValue(strNome, out doc);
                if (doc == null) Scrivi(v_ctx.Response, 404, "text/plain", Encoding.UTF8.GetBytes("documento non trovato"));
                else Scrivi(v_ctx.Response, 200, "application/pdf", doc);
                return;
            }

            XDocument xdRichiesta = XDocument.Load(v_ctx.Request.InputStream);
            XElement xeOperazione = xdRichiesta.Root.Element(NS_SOAP + "Body").Elements().First();
            String strOperazione = xeOperazione.Name.LocalName;
            String strAzione = (v_ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            XElement xeCorpo;
            int iStato = 200;
            if (xeOperazione.Name.Namespace != NS || strAzione != NS.NamespaceName + strOperazione)
            {
                iStato = 500;
                xeCorpo = new XElement(NS_SOAP + "Fault", new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", "Operazione non riconosciuta: " + strAzione));
            }
            else
            {
                Func<string, string> par = n => (string)xeOperazione.Element(NS + n) ?? "";
                xeCorpo = new XElement(NS + (strOperazione + "Response"),
                    new XElement(NS + (strOperazione + "Result"), Esegui(strOperazione, par)));
            }
            XDocument xdRisposta = new XDocument(new XElement(NS_SOAP + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", NS_SOAP), new XElement(NS_SOAP + "Body", xeCorpo)));
            Scrivi(v_ctx.Response, iStato, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(xdRisposta.ToString(SaveOptions.DisableFormatting)));
        }

        private static void Scrivi(HttpListenerResponse v_risposta, int v_iStato, string v_strTipo, byte[] v_dati)
        {
            v_risposta.StatusCode = v_iStato;
            v_risposta.ContentType = v_strTipo;
            v_risposta.ContentLength64 = v_dati.Length;
            v_risposta.OutputStream.Write(v_dati, 0, v_dati.Length);
            v_risposta.Close();
        }

        #endregion

        #region Visure

        // Restituisce il contenuto di RispostaLeonardo: Esito, NomeFile, Documento, NumeroPagine.
        private object[] Esegui(string v_strOperazione, Func<string, string> par)
        {
            if (!m_xeDati.Elements("Accesso").Any(a => (string)a.Attribute("Codice") == par("AccountNT")))
                return Rifiuto("Codice di accesso non abilitato");

            IEnumerable<XElement> veicoli = m_xeDati.Descendants("Veicolo");
            Func<string, string, XElement> cerca = (attr, valore) => veicoli.FirstOrDefault(v =>
                (string)v.Attribute(attr) == valore && (attr == "Omologazione" || (string)v.Attribute("TipoVeicolo") == par("TipoVeicolo")));
            XElement xeTrovato;
            switch (v_strOperazione)
            {
                case "DatiTecniciTarga": xeTrovato = cerca("Targa", par("Targa")); break;
                case "DatiTecniciTelaio": xeTrovato = cerca("Telaio", par("Telaio")); break;
                case "DatiTecniciOmologazione": xeTrovato = cerca("Omologazione", par("Omologazione")); break;
                case "DatiTecniciCIC": xeTrovato = cerca("CIC", par("CIC")); break;
                case "ParcoVeicolareCodiceIscrizione":
                    xeTrovato = m_xeDati.Elements("Parco").FirstOrDefault(p => (string)p.Attribute("CodiceIscrizione") == par("CodiceIscrizione")); break;
                case "ParcoVeicolareCodiceMeccanografico":
                    xeTrovato = m_xeDati.Elements("Parco").FirstOrDefault(p => (string)p.Attribute("CodiceMeccanografico") == par("CodiceMeccanografico")); break;
                case "ParcoVeicolareTarga":
                    xeTrovato = cerca("Targa", par("Targa"));
                    xeTrovato = xeTrovato == null || xeTrovato.Parent.Name != "Parco" ? null : xeTrovato.Parent; break;
                default: return Rifiuto("Operazione non disponibile");
            }
            if (xeTrovato == null)
                return Rifiuto("Veicolo non trovato");

            // documento: il veicolo o il parco con i suoi veicoli, più i costi richiesti
            XElement xeVisura = new XElement("Visura", new XAttribute("Tipo", v_strOperazione),
                new XAttribute("Data", DateTime.Now.ToString("s")), xeTrovato.Name == "Parco" ? xeTrovato.Attributes() : null,
                xeTrovato.Name == "Parco" ? xeTrovato.Elements("Veicolo") : new[] { xeTrovato });
            bool blCosti = par("Check1") == "true", blSpese = par("Check2") == "true";
            if (blCosti || blSpese)
            {
                XElement xeTariffe = m_xeDati.Element("Tariffe");
                decimal dVisura = (decimal)xeTariffe.Attribute("Visura");
                decimal dCosti = blCosti ? (decimal)xeTariffe.Attribute("CostiCartolari") : 0m;
                decimal dSpese = blSpese ? (decimal)xeTariffe.Attribute("Spese") : 0m;
                xeVisura.Add(new XElement("Costi", new XAttribute("Visura", dVisura), new XAttribute("CostiCartolari", dCosti),
                    new XAttribute("Spese", dSpese), new XAttribute("Totale", dVisura + dCosti + dSpese)));
            }

            String strNomeFile = "V" + Interlocked.Increment(ref m_iProgressivo).ToString("000000") + ".pdf";
            int iPagine;
            byte[] pdf = CreaPdf(xeVisura, out iPagine);
            lock (m_dicDocumenti) m_dicDocumenti[strNomeFile] = pdf;
            return new object[] {
                new XElement(NS + "Esito", 1), new XElement(NS + "NomeFile", "Documenti/" + strNomeFile),
                new XElement(NS + "Documento", xeVisura), new XElement(NS + "NumeroPagine", iPagine) };
        }

        private static object[] Rifiuto(string v_strMotivo)
        {
            Console.WriteLine("VisureDTT: visura rifiutata, " + v_strMotivo);
            return new object[] { new XElement(NS + "Esito", 0), new XElement(NS + "NumeroPagine", 0) };
        }

        // Una pagina per ogni veicolo e una per i costi, se richiesti.
        private static byte[] CreaPdf(XElement v_xeVisura, out int v_iPagine)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            XFont fontTitolo = new XFont("Arial", 14, XFontStyleEx.Bold), font = new XFont("Arial", 10);
            PdfDocument pdf = new PdfDocument();
            foreach (XElement xe in v_xeVisura.Elements())
            {
                PdfPage pagina = pdf.AddPage();
                using (XGraphics gfx = XGraphics.FromPdfPage(pagina))
                {
                    double y = 60;
                    gfx.DrawString("Visura " + (string)v_xeVisura.Attribute("Tipo") + " - " + (xe.Name == "Costi" ? "Costi" : "Dati tecnici"), fontTitolo, XBrushes.Black, 50, y);
                    foreach (XAttribute a in v_xeVisura.Attributes().Where(a => a.Name != "Tipo").Concat(xe.Attributes()))
                        gfx.DrawString(a.Name.LocalName + ": " + a.Value, font, XBrushes.Black, 50, y += 18);
                }
            }
            v_iPagine = pdf.PageCount;
            using (MemoryStream ms = new MemoryStream())
            {
                pdf.Save(ms);
                return ms.ToArray();
            }
        }

        #endregion
    }
}
