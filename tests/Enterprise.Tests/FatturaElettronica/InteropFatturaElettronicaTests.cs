/*
 * Tests the InteropFatturaElettronicaUC control and FatturaElettronica_API_Manager against a local
 * e-invoice service process. xUnit creates one fixture instance and shares it with every test in
 * the class. The fixture copies fatture.xml into a new temp folder and finds a free loopback port.
 * It then starts FatturaElettronica.exe under mono with that port and data file, waits for the
 * first output line, and redirects the matching client endpoint in the in-memory configuration
 * section. Tests log in first because the control keeps the token and sender id for later calls;
 * invoice files are written into the fixture's folder, and Dispose kills the process and deletes
 * that folder.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using GestioneFatturaElettronica;
using InteropFatturaElettronica;
using Xunit;

namespace Enterprise.Tests.FatturaElettronica
{
    /// <summary>
    /// Starts the e-invoice stand-in on a free loopback port with a copy of its data file, and
    /// points the RestAPISoap client endpoint of the test assembly's config at it.
    /// </summary>
    public sealed class ServizioFatturaElettronica : IDisposable
    {
        /// <summary>
        /// Dispose kills this process and waits for it to exit before the folder it was given is
        /// deleted.
        /// </summary>
        private readonly Process m_processo;
        /// <summary>
        /// This temp folder is unique to each fixture instance, named with a GUID in "N" form (32
        /// hex digits, no dashes). It holds the copied data file and the invoice files the tests
        /// write, and it is public so the test class can put files there.
        /// </summary>
        public readonly string Cartella = Path.Combine(Path.GetTempPath(), "fe-" + Guid.NewGuid().ToString("N"));

        public ServizioFatturaElettronica()
        {
            // as in SYSATRO's fixture: no Windows Forms context on the threads that wait for the service
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            // Gets the folder of the test assembly by turning its CodeBase file URI into a local
            // path. fatture.xml and FatturaElettronica.exe are looked for next to it.
            string strBin = Path.GetDirectoryName(new Uri(typeof(ServizioFatturaElettronica).Assembly.CodeBase).LocalPath);
            Directory.CreateDirectory(Cartella);
            // The service gets a private copy of the data file rather than the one in the build
            // output.
            File.Copy(Path.Combine(strBin, "fatture.xml"), Path.Combine(Cartella, "fatture.xml"));
            // Binding to port 0 lets the OS choose a free loopback port. The listener is stopped
            // at once so the service can bind that port.
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int v_porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            // The arguments are the quoted exe path, the port and the quoted data-file path.
            // Stdout is redirected so the next line can wait on it.
            m_processo = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(strBin, "FatturaElettronica.exe") + "\" " + v_porta + " \"" + Path.Combine(Cartella, "fatture.xml") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the service prints its first line, and ignores what the line says.
            // Without this wait the first test could call before the service answers.
            m_processo.StandardOutput.ReadLine();

            // The host's config (here the test assembly's) names the endpoint; the test sets its port
            // on the section Mono holds in memory (the file is not rewritten).
            foreach (ChannelEndpointElement endpoint in ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints)
            {
                // Only the endpoint with this contract name gets the new address; any other
                // endpoint in the section keeps its own.
                if (endpoint.Contract == "API_Ixrera_TEST.RestAPISoap")
                    endpoint.Address = new Uri("http://127.0.0.1:" + v_porta + "/RestAPI.asmx");
            }
        }

        /// <summary>
        /// Kills the process and waits for exit, then deletes the folder recursively, in that
        /// order.
        /// </summary>
        public void Dispose()
        {
            m_processo.Kill();
            m_processo.WaitForExit();
            Directory.Delete(Cartella, true);
        }
    }

    /// <summary>
    /// All tests share one service, so documents sent by one test stay there for the others. Each
    /// test therefore relies only on ids it gets back or on entries such as document 1 from the
    /// data file.
    /// </summary>
    public class InteropFatturaElettronicaTests : IClassFixture<ServizioFatturaElettronica>
    {
        /// <summary>
        /// This sender id is set on the control before each login and passed to the calls that take
        /// one.
        /// </summary>
        private const string Mittente = "IT01234567890";
        private readonly ServizioFatturaElettronica m_servizio;
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test gets its own
        /// control while the service stays shared.
        /// </summary>
        private readonly InteropFatturaElettronicaUC m_ctl = new InteropFatturaElettronicaUC();

        public InteropFatturaElettronicaTests(ServizioFatturaElettronica servizio)
        {
            m_servizio = servizio;
        }

        private string Login()
        {
            // idMittente is set before login, so inviaXMLBancoDiSicilia can later use it together
            // with the stored token.
            m_ctl.idMittente = Mittente;
            // The user name is passed padded with blanks, as a host might hand it over; the login
            // still has to return a token.
            return m_ctl.executeLoginIXRERA(" rossi ", "Rossi.2024", "test");
        }

        private string Fattura(string strNome)
        {
            string strPath = Path.Combine(m_servizio.Cartella, strNome);
            // Writes a minimal TD01 invoice numbered 7. The content is the same whatever the file
            // name, and an existing file with that name is overwritten.
            File.WriteAllText(strPath, "<FatturaElettronica><DatiGeneraliDocumento><TipoDocumento>TD01</TipoDocumento><Numero>7</Numero></DatiGeneraliDocumento></FatturaElettronica>");
            return strPath;
        }

        // The id the stand-in gave a sent document, read from its reply.
        private static string IdDocumento(object v_risposta)
        {
            // Takes the digits after "idDocumento":" in the reply text; for example
            // ..."idDocumento":"42"... gives "42". When there is no match, Groups[1].Value is an
            // empty string, not an exception.
            return System.Text.RegularExpressions.Regex.Match((string)v_risposta, "\"idDocumento\":\"(\\d+)\"").Groups[1].Value;
        }

        [Fact]
        public void Login_RestituisceEConservaIlToken()
        {
            string strToken = Login();
            // The token must be 32 lowercase hex digits, and the control must also keep it in its
            // token property.
            Assert.Matches("^[0-9a-f]{32}$", strToken);
            Assert.Equal(strToken, m_ctl.token);
        }

        [Fact]
        public void SendXMLFattura_InviaIlFileEIlServizioLoConserva()
        {
            object v_risposta = m_ctl.SendXMLFattura(Login(), Mittente, "1", Fattura("IT01234567890_00007.xml"));
            Assert.Contains("\"nomeFile\":\"IT01234567890_00007.xml\"", (string)v_risposta);
            // Round trip: the id taken from the send reply is queried again, and that reply must
            // name the file that was sent.
            Assert.Contains("IT01234567890_00007.xml", (string)m_ctl.GetEsitoDocumento(m_ctl.token, Mittente, IdDocumento(v_risposta)));
        }

        [Fact]
        public void InviaXMLBancoDiSicilia_UsaTokenEMittenteConservati()
        {
            Login();
            // No token or sender is passed here, so the call must rely on what Login left on the
            // control.
            string strRisposta = m_ctl.inviaXMLBancoDiSicilia(Fattura("bds.xml"), "BDS");
            Assert.Contains("\"esito\":\"OK\"", strRisposta);
        }

        [Fact]
        public void DeleteDocumento_EliminaIlDocumento()
        {
            string strId = IdDocumento(m_ctl.SendXMLFattura(Login(), Mittente, "1", Fattura("da_eliminare.xml")));
            // After deletion the control keeps the reply in EsitoDeleteDocumento and the id in
            // idDocumento. A later query for that id must fail with a FaultException raised by the
            // service.
            m_ctl.DeleteDocumento(m_ctl.token, Mittente, strId);
            Assert.Contains("Documento eliminato", (string)m_ctl.EsitoDeleteDocumento);
            Assert.Equal(strId, m_ctl.idDocumento);
            Assert.Throws<FaultException>(() => m_ctl.GetEsitoDocumento(m_ctl.token, Mittente, strId));
        }

        [Fact]
        public void CreaNotaCredito_EsitoRiportaLaNotaDallaFattura()
        {
            // CreaNotaCredito returns null, and its reply is read from EsitoCreaNotaCredito
            // instead. That reply must point to invoice 1 with type TD04, and the new note's id is
            // then queried back.
            Assert.Null(m_ctl.CreaNotaCredito(Login(), Mittente, "1"));
            Assert.Contains("\"idFatturaRif\":\"1\",\"tipo\":\"TD04\"", (string)m_ctl.EsitoCreaNotaCredito);
            Assert.Contains("\"tipo\":\"TD04\"", (string)m_ctl.GetEsitoDocumento(m_ctl.token, Mittente, IdDocumento(m_ctl.EsitoCreaNotaCredito)));
        }

        [Fact]
        public void GetEsitoDocumento_RestituisceLoStatoDelDocumento()
        {
            object v_risposta = m_ctl.GetEsitoDocumento(Login(), Mittente, "1");
            Assert.Contains("\"stato\":\"CONSEGNATO\"", (string)v_risposta);
            // Assert.Same requires the returned object and EsitoDocumento to be the same instance,
            // not two equal strings.
            Assert.Same(v_risposta, m_ctl.EsitoDocumento);
        }

        [Fact]
        public void GetUserData_RestituisceIDatiDellUtente()
        {
            object v_risposta = m_ctl.GetUserData(Login(), Mittente, "2");
            Assert.Contains("\"email\":\"contabile@rossi.example\"", (string)v_risposta);
            // As with EsitoDocumento, the reply must be the very object stored in
            // EsitoGetUserData.
            Assert.Same(v_risposta, m_ctl.EsitoGetUserData);
        }

        [Theory]
        [InlineData("login", typeof(FaultException))]
        [InlineData("idDocumento", typeof(FormatException))]
        [InlineData("file", typeof(FileNotFoundException))]
        public void Manager_ErroriRiportatiAlChiamante(string strCaso, Type tipoErrore)
        {
            // Calls the manager directly with a second account and checks which exception type
            // reaches the caller: a wrong password, the non-numeric id "12a", or a file that is
            // not in the folder.
            FatturaElettronica_API_Manager objManager = new FatturaElettronica_API_Manager();
            // A valid token is obtained first, so the id and file cases fail on their own input
            // rather than on authentication.
            string strToken = objManager.executeLoginIXRERA("bianchi", "Bianchi.2024", "test");
            Action azione;
            switch (strCaso)
            {
                case "login": azione = () => objManager.executeLoginIXRERA("bianchi", "sbagliata", "test"); break;
                case "idDocumento": azione = () => objManager.DeleteDocumento(strToken, "IT09876543210", "12a"); break;
                default: azione = () => objManager.SendXMLFattura(strToken, "IT09876543210", "3", Path.Combine(m_servizio.Cartella, "manca.xml")); break;
            }
            // Record.Exception returns null when nothing is thrown, and IsType then fails.
            Assert.IsType(tipoErrore, Record.Exception(azione));
        }
    }
}
