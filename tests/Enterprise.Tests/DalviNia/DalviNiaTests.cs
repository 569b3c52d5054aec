/*
 * Runs the DalviNia program through its Main entry point and checks the exit code it returns: the
 * number of report pages on success, or a negative code when an option is missing or malformed or
 * the look-up is refused. Tests that reach the vehicle-records service go through
 * MainControServizio. Tests that fail before any call run Main directly in the test domain through
 * EseguiMain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DalviNia;
using VisureDTT;
using Xunit;

namespace Enterprise.Tests.DalviNia
{
    public class DalviNiaTests
    {
        private static int EseguiMain(params string[] args)
        {
            // Main's int return value is the exit code; the argument array is wrapped once more
            // because Invoke takes Main's parameters as an object array.
            return (int)typeof(Arguments).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        // Starts the stand-in on a free loopback port and runs the program in its own AppDomain from a
        // copy beside a DalviNia.exe.config whose service setting points at that port (the
        // web-service runtime changes the configuration of the domain it runs in).
        private static int MainControServizio(params string[] args)
        {
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            string strBin = AppDomain.CurrentDomain.BaseDirectory;
            string strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dalvinia-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(strBin, "DalviNia.exe"), Path.Combine(strDir, "DalviNia.exe"));
            File.WriteAllText(Path.Combine(strDir, "DalviNia.exe.config"), File.ReadAllText(Path.Combine(strBin, "DalviNia.exe.config")).Replace("127.0.0.1:8709", "127.0.0.1:" + porta));
            ServizioVisureDTT servizio = new ServizioVisureDTT(Path.Combine(strBin, "veicoli.xml"));
            servizio.Avvia(porta);
            AppDomain dominio = AppDomain.CreateDomain("DalviNia", null, new AppDomainSetup { ApplicationBase = strDir });
            try
            {
                return dominio.ExecuteAssembly(Path.Combine(strDir, "DalviNia.exe"), args);
            }
            finally
            {
                // Runs even if the program throws; the domain that loaded the copied exe is
                // unloaded before its folder is deleted.
                AppDomain.Unload(dominio);
                servizio.Ferma();
                Directory.Delete(strDir, true);
            }
        }

        [Fact]
        public void VisuraPerTarga_ScrivePdfEXml_EsceConLePagine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalvinia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                int pagine = MainControServizio("-ACC=ACC-0001", "-OP=1", "-TG=AB123CD", "-TV=A", "-C1=1", "-C2=0", "-FN=" + Path.Combine(dir, "visura.pdf"));
                // One page for the vehicle and one for the costs asked for with C1=1; the report's
                // XML is expected beside the PDF under the same name.
                Assert.Equal(2, pagine);
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "visura.pdf")));
                Assert.Contains("Targa=\"AB123CD\"", File.ReadAllText(Path.Combine(dir, "visura.xml")));
            }
            finally { Directory.Delete(dir, true); }
        }

        // C1/C2: any number but 0 is true (a costs page is added); an unknown access code or vehicle is refused.
        [Theory]
        [InlineData("ACC-0001", "AB123CD", "2", "0", 2)]
        [InlineData("ACC-0001", "AB123CD", "0", "0", 1)]
        [InlineData("ACC-9999", "AB123CD", "0", "0", -14)]
        [InlineData("ACC-0001", "ZZ999ZZ", "0", "0", -14)]
        public void Servizio_EsitoEPagine(string acc, string targa, string c1, string c2, int atteso)
        {
            string fn = Path.Combine(Path.GetTempPath(), "dalvinia-" + Guid.NewGuid().ToString("N") + ".pdf");
            try { Assert.Equal(atteso, MainControServizio("-ACC=" + acc, "-OP=1", "-TG=" + targa, "-TV=A", "-C1=" + c1, "-C2=" + c2, "-FN=" + fn)); }
            finally { File.Delete(fn); File.Delete(Path.ChangeExtension(fn, ".xml")); }
        }

        /// <summary>
        /// Exit code Main must return when the named option is absent.
        /// </summary>
        private static readonly Dictionary<string, int> CodiceMancante = new Dictionary<string, int> {
            { "ACC", -1 }, { "OP", -2 }, { "TG", -3 }, { "TV", -4 }, { "C1", -5 }, { "C2", -6 }, { "TE", -7 },
            { "OM", -8 }, { "CI", -9 }, { "IS", -10 }, { "CM", -11 }, { "FN", -12 } };

        /// <summary>
        /// Entry op-1 lists what OP=op needs besides ACC, OP and FN; OP=3 needs only OM, so TV, C1
        /// and C2 are never left out for it.
        /// </summary>
        private static readonly string[][] OpzioniPerOp = {
            new[] { "TG", "TV", "C1", "C2" }, new[] { "TE", "TV", "C1", "C2" }, new[] { "OM" }, new[] { "CI", "TV", "C1", "C2" },
            new[] { "IS", "C1", "C2" }, new[] { "CM", "C1", "C2" }, new[] { "TG", "TV", "C1", "C2" } };

        // Every option each OP requires, left out one at a time.
        public static IEnumerable<object[]> OpzioniRichieste()
        {
            for (int op = 1; op <= 7; op++)
                foreach (string manca in new[] { "ACC", "OP", "FN" }.Concat(OpzioniPerOp[op - 1]))
                    yield return new object[] { op, manca };
        }

        [Theory]
        [MemberData(nameof(OpzioniRichieste))]
        public void OpzioneMancante_CodiceNegativo(int op, string manca)
        {
            // Every required option is passed except the missing one; C1 and C2 get 1 so they
            // parse, the rest get X. Since no service is started, Main must stop at the missing
            // option. For example, op=3 with OM missing passes -ACC=X -OP=3 -FN=X and expects -8.
            string[] args = new[] { "ACC", "OP", "FN" }.Concat(OpzioniPerOp[op - 1]).Where(k => k != manca)
                .Select(k => "-" + k + "=" + (k == "OP" ? op.ToString() : k == "C1" || k == "C2" ? "1" : "X")).ToArray();
            Assert.Equal(CodiceMancante[manca], EseguiMain(args));
        }

        [Theory]
        [InlineData("C1", "x", -5)]
        [InlineData("C1", "-1", -5)]
        [InlineData("C1", "70000", -5)]
        [InlineData("C2", "x", -6)]
        public void FlagNonNumerico_CodiceNegativo(string flag, string valore, int atteso)
        {
            // The last argument repeats C1 or C2 after a valid 0, so the expected code follows
            // only if the later value is the one checked.
            string[] args = { "-ACC=A", "-OP=4", "-CI=X", "-TV=A", "-C1=0", "-C2=0", "-FN=X", "-" + flag + "=" + valore };
            Assert.Equal(atteso, EseguiMain(args));
        }

        [Theory]
        [InlineData("-FN=C:\\visure\\v.pdf", "FN", "C:\\visure\\v.pdf")]
        [InlineData("/FN:/tmp/v.pdf", "FN", "/tmp/v.pdf")]
        [InlineData("-FN /tmp/v.pdf", "FN", "/tmp/v.pdf")]
        [InlineData("-C1 -1", "C1", "-1")]
        [InlineData("-fn=v.pdf", "FN", "v.pdf")]
        [InlineData("-TG=AB123CD", "FN", null)]
        public void Arguments_Forme(string riga, string chiave, string atteso)
        {
            // Splitting on spaces makes "-FN /tmp/v.pdf" two tokens, so a value may be the next
            // token, even one starting with a dash such as -1. Keys match case-insensitively, and
            // an absent key gives null.
            Assert.Equal(atteso, new Arguments(riga.Split(' '))[chiave]);
        }
    }
}
