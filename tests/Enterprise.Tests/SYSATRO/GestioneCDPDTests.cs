/*
 * Tests the GestioneCDPD client against an in-process ServiziSYSATRO service loaded from an XML
 * data file written here. The fixture starts the service on a free loopback port. It then swaps
 * the process-wide WebRequest.DefaultWebProxy for a wrapper that routes only the host names in
 * ServiziSYSATRO.HostServizi to that port and leaves other hosts to the previous proxy. Dispose
 * stops the service and puts the previous proxy back. Each test builds its own GestioneCDPD with
 * Test = true, runs operations, and checks the return code (0 or 1) along with Esito and
 * EsitoDescrizione.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Enterprise.Tests.SYSATRO
{
    // Starts the stand-in of the CDPD services on a free loopback port and routes the service hosts
    // that GestioneCDPD names to it (the hosts file maps those names to 127.0.0.1; this proxy adds the port).
    public class ServiziFixture : IDisposable
    {
        /// <summary>
        /// New temp folder holding the data file and the XML inputs the tests write.
        /// </summary>
        public readonly string Cartella = Path.Combine(Path.GetTempPath(), "sysatro-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The service host, started in the constructor and stopped in Dispose.
        /// </summary>
        public readonly ServiziSYSATRO.ServiziSYSATRO Servizi;
        /// <summary>
        /// Captured before the swap, so Dispose can restore it and the wrapper can hand other hosts
        /// to it.
        /// </summary>
        private readonly IWebProxy m_objProxyPrecedente = WebRequest.DefaultWebProxy;

        public ServiziFixture()
        {
            // Under Mono, HttpWebRequest resumes on the calling thread's SynchronizationContext: a control made
            // on a test thread would install the Windows Forms one, which nothing pumps while the call waits.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            Directory.CreateDirectory(Cartella);
            string strDati = Path.Combine(Cartella, "dati.xml");
            // The service answers from this data. operatore/segreta is the only user, and CDPD1
            // (AB123CD, type A) and CDPD2 (EF456GH, type M) are marked digital. The XY987ZW record
            // has empty id and receipt and digitale='N'.
            File.WriteAllText(strDati, "<dati><utente nome='operatore' password='segreta' />" +
                "<cdpd id='CDPD1' ricevuta='RIC1' targa='AB123CD' tipoVeicolo='A' codiceFiscale='RSSMRA80A01H501U' intestatario='ROSSI MARIO' digitale='S' />" +
                "<cdpd id='CDPD2' ricevuta='RIC2' targa='EF456GH' tipoVeicolo='M' codiceFiscale='VRDLGU75B02F205X' intestatario='VERDI LUIGI' digitale='S' />" +
                "<cdpd id='' ricevuta='' targa='XY987ZW' tipoVeicolo='A' codiceFiscale='BNCGNN60C03L219K' intestatario='BIANCHI GIANNI' digitale='N' /></dati>");
            // Port 0 lets the OS pick a free loopback port, which is released at once for the
            // service to use.
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int iPorta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            Servizi = new ServiziSYSATRO.ServiziSYSATRO(strDati);
            Servizi.Avvia(iPorta);
            // From here on, every HttpWebRequest in the process without its own proxy goes through
            // this wrapper.
            WebRequest.DefaultWebProxy = new ProxyServizi(new Uri("http://127.0.0.1:" + iPorta + "/"), m_objProxyPrecedente);
        }

        public void Dispose()
        {
            // Stops the service first, then restores the proxy that was there before.
            Servizi.Ferma();
            WebRequest.DefaultWebProxy = m_objProxyPrecedente;
        }

        /// <summary>
        /// For a service host, GetProxy returns the local service URI and IsBypassed is false, so
        /// the request goes to the local port. For any other host it asks the previous proxy; if
        /// there is none, it returns the URI itself and reports the request as bypassed.
        /// </summary>
        private class ProxyServizi : IWebProxy
        {
            private readonly Uri m_uriProxy;
            private readonly IWebProxy m_objAltro;
            public ProxyServizi(Uri v_uriProxy, IWebProxy v_objAltro) { m_uriProxy = v_uriProxy; m_objAltro = v_objAltro; }
            /// <summary>
            /// Stored only to satisfy IWebProxy; nothing in this class reads it.
            /// </summary>
            public ICredentials Credentials { get; set; }
            /// <summary>
            /// Array.IndexOf compares the host with each entry in HostServizi by string equality.
            /// </summary>
            private static bool Nostro(Uri v_uri) { return Array.IndexOf(global::ServiziSYSATRO.ServiziSYSATRO.HostServizi, v_uri.Host) >= 0; }
            public Uri GetProxy(Uri v_uri) { return Nostro(v_uri) ? m_uriProxy : (m_objAltro == null ? v_uri : m_objAltro.GetProxy(v_uri)); }
            /// <summary>
            /// For example, a service host is never bypassed, while any other host with no previous
            /// proxy is bypassed and goes direct.
            /// </summary>
            public bool IsBypassed(Uri v_uri) { return !Nostro(v_uri) && (m_objAltro == null || m_objAltro.IsBypassed(v_uri)); }
        }
    }

    /// <summary>
    /// All tests share one fixture and so one service state. Practices created in one test stay
    /// there, which is why tests work with the ids they get back.
    /// </summary>
    public class GestioneCDPDTests : IClassFixture<ServiziFixture>
    {
        private readonly ServiziFixture m_fixture;

        public GestioneCDPDTests(ServiziFixture v_fixture)
        {
            m_fixture = v_fixture;
        }

        /// <summary>
        /// Client with the valid user name; only the password can be changed, for the login-failure
        /// cases.
        /// </summary>
        private static global::SYSATRO.GestioneCDPD Nuova(string v_strPassword = "segreta")
        {
            return new global::SYSATRO.GestioneCDPD { NomeUtente = "operatore", Password = v_strPassword, Test = true };
        }

        // The input document of InviaAtto, VincolaAtto and SvincolaAtto.
        private string ScriviXml(string v_strIdCdpd = "CDPD1", string v_strTotale = "150,00", string v_strCodiceFiscale = "BNCLRA85C41F205Z")
        {
            // The same subject block is used for both the party with the right
            // (SoggettoAventeDiritto) and the buyer (Acquirente).
            string strSoggetto = "<ruolo>1</ruolo><cognomeDenominazione>BIANCHI</cognomeDenominazione><nome>LAURA</nome><sessoRagioneSociale>F</sessoRagioneSociale>" +
                "<codiceFiscale>" + v_strCodiceFiscale + "</codiceFiscale><dataDiNascita>01/03/1985</dataDiNascita><comuneDiNascita>MILANO</comuneDiNascita>" +
                "<provinciaDiNascita>MI</provinciaDiNascita><statoDiNascita>ITALIA</statoDiNascita><comuneDiResidenza>MILANO</comuneDiResidenza><frazioneDiResidenza />" +
                "<provinciaDiResidenza>MI</provinciaDiResidenza><statoDiResidenza>ITALIA</statoDiResidenza><toponimo>VIA</toponimo><indirizzo>ROMA</indirizzo>" +
                "<numeroCivico>1</numeroCivico><cap>20100</cap><tipoDocumentoIdentita>CI</tipoDocumentoIdentita><numeroDocumentoIdentita>AA1234567</numeroDocumentoIdentita>" +
                "<rilasciatoDa>COMUNE DI MILANO</rilasciatoDa><rilasciatoIl>10/01/2020</rilasciatoIl>";
            // The default total 150,00 equals 100,00 + 34,00 + 16,00. The test that passes 999,00
            // shows that a different total still sends but the practice is not produced.
            string strImporti = "<ipt>100,00</ipt><sanzioni /><interessi /><emolumenti>34,00</emolumenti><bollo>16,00</bollo><totale>" + v_strTotale + "</totale><totaleLettere>CENTOCINQUANTA/00</totaleLettere>";
            // The Replace puts 150,00 back in the second presentation, so only the first
            // presentation carries a changed total.
            string strXml = "<xml><Intestazione><identificativoCDPD>" + v_strIdCdpd + "</identificativoCDPD><targa>AB123CD</targa><tipoVeicolo>A</tipoVeicolo>" +
                "<tipoDocumento>1</tipoDocumento><ufficioProvinciale>MI</ufficioProvinciale><codiceFormalita>V1</codiceFormalita><notaRichiesta>TRASFERIMENTO DI PROPRIETA</notaRichiesta>" +
                "<SoggettoAventeDiritto>" + strSoggetto + "</SoggettoAventeDiritto></Intestazione>" +
                "<SezioneC><Acquirente>" + strSoggetto + "</Acquirente></SezioneC>" +
                "<SezioneD><atto><formaAtto>S</formaAtto></atto><cessazioneCircolazione><allegatoCDC>N</allegatoCDC><allegatoTarghe>N</allegatoTarghe><causaleCessazione /></cessazioneCircolazione>" +
                "<cartaCircolazione><dataAggiornamento /><dataNuovoRilascio /></cartaCircolazione><furtoVincoli><dataEvento /><importoAConcorrenza /><leasing>N</leasing><prd>N</prd></furtoVincoli>" +
                "<ravvedimentoOperoso>N</ravvedimentoOperoso><altriDati /></SezioneD>" +
                "<SezioneE><Presentatore><cognomeDenominazione>NERI</cognomeDenominazione><nome>PAOLO</nome><tipoDocumentoIdentita>CI</tipoDocumentoIdentita>" +
                "<numeroDocumentoIdentita>BB7654321</numeroDocumentoIdentita><rilasciatoDa>COMUNE DI MILANO</rilasciatoDa><rilasciatoIl>05/05/2019</rilasciatoIl></Presentatore></SezioneE>" +
                "<SezioneG><dichiarazioneVendita><dichiarazione>Il sottoscritto dichiara di aver venduto il veicolo</dichiarazione><valoreVeicolo>1.500,00</valoreVeicolo>" +
                "<soggettoAdIva>N</soggettoAdIva><dataAtto>15/01/2026</dataAtto></dichiarazioneVendita>" +
                "<autenticaFirma><testoAutenticaFirma>Firma autenticata</testoAutenticaFirma><luogoAutentica>MILANO</luogoAutentica><provinciaAutentica>MI</provinciaAutentica>" +
                "<dataAutentica>15/01/2026</dataAutentica><ruoloAutenticante>TITOLARE</ruoloAutenticante><soggettoAutenticante>NERI PAOLO</soggettoAutenticante><repertorio>123</repertorio></autenticaFirma></SezioneG>" +
                "<SezioneI><primaPresentazione>" + strImporti + "</primaPresentazione><secondaPresentazione>" + strImporti.Replace(v_strTotale, "150,00") + "</secondaPresentazione></SezioneI>" +
                "<Allegati><delega>true</delega><esonero>false</esonero></Allegati></xml>";
            // Each call writes a new GUID-named file, so tests never overwrite each other's input.
            string strPath = Path.Combine(m_fixture.Cartella, Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(strPath, strXml, System.Text.Encoding.GetEncoding("iso-8859-1"));
            return strPath;
        }

        /// <summary>
        /// Sends the default document, which must succeed, and returns the new practice id the
        /// client keeps in IdentificativoCDPD.
        /// </summary>
        private string PraticaInviata()
        {
            var objCDPD = Nuova();
            Assert.Equal(0, objCDPD.InviaAtto(ScriviXml()));
            return objCDPD.IdentificativoCDPD;
        }

        [Theory]
        [InlineData("targa", "AB123CD", "CDPD1")]
        [InlineData("identificativo", "CDPD2", "CDPD2")]
        [InlineData("ricevuta", "RIC1", "CDPD1")]
        public void RicercaCDPD_scrive_il_certificato(string v_strPer, string v_strChiave, string v_strAtteso)
        {
            var objCDPD = Nuova();
            // Picks the lookup by key kind. The plate lookup also passes vehicle type A and the
            // fiscal code stored for CDPD1.
            int iEsito = v_strPer == "targa" ? objCDPD.RicercaCDPD_Targa(v_strChiave, "A", "RSSMRA80A01H501U")
                : v_strPer == "identificativo" ? objCDPD.RicercaCDPD_Identificativo(v_strChiave) : objCDPD.RicercaCDPD_Ricevuta(v_strChiave);
            Assert.Equal(0, iEsito);
            Assert.Equal("0", objCDPD.Esito);
            Assert.Equal(v_strAtteso, objCDPD.IdentificativoCDPD);
            // PathPDF must name a written file whose text starts with the PDF signature.
            Assert.StartsWith("%PDF", File.ReadAllText(objCDPD.PathPDF));
        }

        [Fact]
        public void InviaAtto_crea_e_produce_la_pratica()
        {
            var objCDPD = Nuova();
            Assert.Equal(0, objCDPD.InviaAtto(ScriviXml()));
            // The sent act gets a new id starting with PR, not the CDPD1 id from the input.
            // Checking its state then gives Esito 4, "validato".
            Assert.StartsWith("PR", objCDPD.IdentificativoCDPD);
            Assert.Equal(0, objCDPD.VerificaStatoPratica(objCDPD.IdentificativoCDPD));
            Assert.Equal("4", objCDPD.Esito);
            Assert.Equal("validato", objCDPD.EsitoDescrizione);
        }

        [Fact]
        public void VerificaStato_di_una_pratica_non_prodotta_riporta_i_messaggi()
        {
            var objCDPD = Nuova();
            // With a total of 999,00 the send still returns 0. VerificaStato puts the "not
            // produced" state line first and the service messages after it, including code E02.
            Assert.Equal(0, objCDPD.InviaAtto(ScriviXml(v_strTotale: "999,00")));
            Assert.Equal(0, objCDPD.VerificaStato(objCDPD.IdentificativoCDPD));
            Assert.StartsWith("STATO ATTO: non prodotto", objCDPD.EsitoDescrizione);
            Assert.Contains("(E02)", objCDPD.EsitoDescrizione);
        }

        [Fact]
        public void LeggiPratica_e_LeggiDocumento_scaricano_i_documenti()
        {
            string strId = PraticaInviata();
            var objCDPD = Nuova();
            Assert.Equal(0, objCDPD.LeggiPratica(strId));
            // The document list uses fixed-width fields: the description padded to 100 characters,
            // the number padded to 10, then ';'. For example, "Nota di presentazione" (21 chars)
            // is followed by 79 spaces, then "1" plus 9 spaces and ';'.
            Assert.Equal("Nota di presentazione".PadRight(100) + "1".PadRight(10) + ";" + "Ricevuta di presentazione".PadRight(100) + "2".PadRight(10) + ";", objCDPD.EsitoDescrizione);
            // The number taken from that list fetches the document as a PDF.
            Assert.Equal(0, objCDPD.LeggiDocumento(strId, "1"));
            Assert.StartsWith("%PDF", File.ReadAllText(objCDPD.PathPDF));
        }

        [Fact]
        public void AnnullaAtto_poi_CancellaAtto_cambiano_lo_stato()
        {
            string strId = PraticaInviata();
            var objCDPD = Nuova();
            // One client is reused throughout. An annulled practice cannot be cancelled afterwards
            // (return 1, "non è cancellabile"), while a freshly sent practice can be, and its
            // state becomes "cancellato".
            Assert.Equal(0, objCDPD.AnnullaAtto(strId, "Errore di compilazione"));
            objCDPD.VerificaStatoPratica(strId);
            Assert.Equal("annullato", objCDPD.EsitoDescrizione);
            Assert.Equal(1, objCDPD.CancellaAtto(strId));
            Assert.Contains("non è cancellabile", objCDPD.EsitoDescrizione);
            strId = PraticaInviata();
            Assert.Equal(0, objCDPD.CancellaAtto(strId));
            objCDPD.VerificaStatoPratica(strId);
            Assert.Equal("cancellato", objCDPD.EsitoDescrizione);
        }

        [Theory]
        [InlineData("AB123CD", "A", "0", "Operazione avvenuta con successo")]
        [InlineData("XY987ZW", "A", "1", "cartaceo")]
        [InlineData("AB123CD", "M", "2", "non presente")]
        public void VerificaTipoCDP_distingue_il_certificato(string v_strTarga, string v_strTipo, string v_strEsito, string v_strDescrizione)
        {
            var objCDPD = Nuova();
            // The call returns 0 in all three cases, and the kind of certificate is reported in
            // Esito. Esito 0 is digital, 1 is paper (XY987ZW has digitale='N'), and 2 is not
            // present (AB123CD is stored as type A, not M).
            Assert.Equal(0, objCDPD.VerificaTipoCDP(v_strTarga, v_strTipo));
            Assert.Equal(v_strEsito, objCDPD.Esito);
            Assert.Contains(v_strDescrizione, objCDPD.EsitoDescrizione);
        }

        [Fact]
        public void VincolaAtto_poi_SvincolaAtto()
        {
            var objCDPD = Nuova();
            string strXml = ScriviXml(v_strIdCdpd: "CDPD2");
            // Linking CDPD2 works once; a second attempt fails with "già vincolato". Unlinking
            // with a different buyer fiscal code fails, and with the original document it works.
            Assert.Equal(0, objCDPD.VincolaAtto(strXml));
            Assert.Equal(1, objCDPD.VincolaAtto(strXml));
            Assert.Contains("già vincolato", objCDPD.EsitoDescrizione);
            Assert.Equal(1, objCDPD.SvincolaAtto(ScriviXml("CDPD2", v_strCodiceFiscale: "ALTRO"), "Pratica conclusa"));
            Assert.Equal(0, objCDPD.SvincolaAtto(strXml, "Pratica conclusa"));
            Assert.Equal("0", objCDPD.Esito);
        }

        [Theory]
        [InlineData("", "segreta", "Nome utente non impostato")]
        [InlineData("operatore", "", "Password non impostata")]
        [InlineData("operatore", "sbagliata", "Utente o password non validi (99)")]
        public void Credenziali_mancanti_o_rifiutate(string v_strUtente, string v_strPassword, string v_strErrore)
        {
            // Three different operations must each fail with 1 and the same message. A missing
            // name or password is reported just as a wrong password is.
            var objCDPD = new global::SYSATRO.GestioneCDPD { NomeUtente = v_strUtente, Password = v_strPassword, Test = true };
            Assert.Equal(1, objCDPD.RicercaCDPD_Identificativo("CDPD1"));
            Assert.Equal("100", objCDPD.Esito);
            Assert.Contains(v_strErrore, objCDPD.EsitoDescrizione);
            Assert.Equal(1, objCDPD.InviaAtto(ScriviXml()));
            Assert.Contains(v_strErrore, objCDPD.EsitoDescrizione);
            Assert.Equal(1, objCDPD.VerificaTipoCDP("AB123CD", "A"));
            Assert.Equal("100", objCDPD.Esito);
            // VerificaTipoCDP gives the rejection text without the " (99)" suffix the other two
            // add.
            Assert.Contains(v_strErrore.Replace(" (99)", ""), objCDPD.EsitoDescrizione);
        }

        [Theory]
        [InlineData("ricerca")]
        [InlineData("invia")]
        [InlineData("documento")]
        [InlineData("stato")]
        public void Rifiuti_del_servizio(string v_strCaso)
        {
            var objCDPD = Nuova();
            // Each input is unknown to the service data: plate ZZ000ZZ, id CDPD9, and practice
            // PR99999999.
            int iEsito = v_strCaso == "ricerca" ? objCDPD.RicercaCDPD_Targa("ZZ000ZZ", "A", "RSSMRA80A01H501U")
                : v_strCaso == "invia" ? objCDPD.InviaAtto(ScriviXml("CDPD9"))
                : v_strCaso == "documento" ? objCDPD.LeggiDocumento("PR99999999", "1")
                : objCDPD.VerificaStato("PR99999999");
            Assert.Equal(1, iEsito);
            Assert.Equal("100", objCDPD.Esito);
            // A service rejection shows as a line starting with "- " and ending in a code in
            // parentheses, here (1).
            Assert.Matches(@"^- .+ \(1\)", objCDPD.EsitoDescrizione);
        }

        [Fact]
        public void InviaAtto_con_xml_non_valido()
        {
            string strPath = Path.Combine(m_fixture.Cartella, "rotto.xml");
            // Truncated XML must make InviaAtto return 1 with Esito 100 rather than throw. An
            // unknown vehicle type Z for VerificaTipoCDP gives the same result.
            File.WriteAllText(strPath, "<xml><Intestazione>");
            var objCDPD = Nuova();
            Assert.Equal(1, objCDPD.InviaAtto(strPath));
            Assert.Equal("100", objCDPD.Esito);
            Assert.Equal(1, objCDPD.VerificaTipoCDP("AB123CD", "Z"));
            Assert.Equal("100", objCDPD.Esito);
        }
    }
}
