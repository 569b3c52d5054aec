/*
 * Drives the 013 printing program end to end as a separate mono process, one run per print, and
 * checks its PDFs with the pdftotext, pdfinfo and pdffonts command-line tools. Each test instance
 * has its own temp folder for the data file, a bin folder whose xdg-open script copies any
 * previewed PDF into an anteprima folder, and the program's TMPDIR. Previews and queue jobs can
 * therefore be told apart by where their files land. Esegui runs every external command, and
 * Programma adds the redirected PATH, TMPDIR and preview folder. A few tests call library code
 * in-process instead: Main by reflection, text wrapping and the amount-in-words conversion.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GestioneStampeAspose;
using Xunit;

namespace Enterprise.Tests.Stampa013
{
    /// <summary>
    /// 013's jobs run through its own exe (one process a print, as the program is started), on a
    /// data file written here; the preview handler xdg-open is a script on PATH that copies the PDF.
    /// </summary>
    public class StampaBrarevelTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, and xUnit builds a new instance for each test case, so no two tests
        /// share files; Dispose deletes the folder.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "stampa013-" + Guid.NewGuid().ToString("N"));

        public StampaBrarevelTests()
        {
            Directory.CreateDirectory(Path.Combine(m_strDir, "anteprima"));
            Directory.CreateDirectory(Path.Combine(m_strDir, "bin"));
            string strApri = Path.Combine(m_strDir, "bin", "xdg-open");
            // The script copies its first argument into the folder named by ANTEPRIMA013, which
            // Esegui sets only for runs of the program.
            File.WriteAllText(strApri, "#!/bin/sh\ncp \"$1\" \"$ANTEPRIMA013/\"\n");
            // Without the execute bit, PATH lookup would not run the script as xdg-open.
            Esegui("chmod", "+x " + strApri);
        }

        public void Dispose()
        {
            // Delete errors are swallowed so cleanup can never fail a test.
            try { Directory.Delete(m_strDir, true); } catch { }
        }

        /// <summary>
        /// Label/value pairs for the data file; the plain labels after the inline comment serve
        /// NP3C and NP1B, and the tests expect these values back in the PDF text.
        /// </summary>
        private static readonly string[][] DatiNP = {
            new[] { "NumProgrPraticF", "PR-2020" }, new[] { "UffProvincialeDF", "SASSARI" }, new[] { "TargaF", "CD456EF" },
            new[] { "DescrizClasVeicF", "AUTOVETTURA" }, new[] { "CognODenomContrF", "BIANCHI" }, new[] { "CognODenomFavorF", "VERDI" },
            new[] { "LeasingF", "X" }, new[] { "Generalita1F", "AG-777" }, new[] { "Generalita2F", "STUDIO NORD" },
            new[] { "TotalePrimaPresF", "1.250,50" }, new[] { "TargaR", "RETRO-9" }, new[] { "AcquiRiga1R", "ISTANZA" },
            new[] { "RepertorioR", "REP-99" },
            // NP3C and NP1B labels
            new[] { "NumProgrPratic", "PR-3030" }, new[] { "Targa", "GH789IJ" }, new[] { "CognODenomContro", "ROSSI" },
            new[] { "CognODenomFavore", "NERI" }, new[] { "Generalita1", "AG-888" }, new[] { "Generalita2", "STUDIO SUD" },
            new[] { "AltriDati1", "NOTE LIBERE" }, new[] { "TotalePrimaPres", "99,00" },
            new[] { "DataAggiornam", "12/03/2021" }, new[] { "DataNuovoRilasc", "15/04/2022" } };

        private string ScriviDati()
        {
            string strFile = Path.Combine(m_strDir, "dati.txt");
            // Each line is the label padded to 17 columns, then the value, with CRLF endings in
            // ASCII; "TargaF" (6 chars) gets 11 spaces before "CD456EF". The file is rewritten on
            // every call.
            File.WriteAllText(strFile, string.Concat(DatiNP.Select(r => r[0].PadRight(17) + r[1] + "\r\n")), Encoding.ASCII);
            return strFile;
        }

        private string[] Argomenti(string v_strModello, string v_strFlag, string v_strStampante, int v_intLeft = 0, int v_intTop = 0, string v_strGrassetto = "N")
        {
            // One "KEY: value" string per argv entry, with no space after PERCORSO's colon. STAMP
            // empty leads to a preview and "PDF" to the queue (see the tests), while LEFTOFF,
            // TOPOFF and GRASSETTO are the offsets and bold switch checked in
            // NP1B_OffsetEGrassetto.
            return new[] { "DATI: " + ScriviDati(), "MOD: " + v_strModello, "PERCORSO:" + m_strDir, "PAG: " + v_strFlag,
                "STAMP: " + v_strStampante, "LEFTOFF: " + v_intLeft, "TOPOFF: " + v_intTop, "GRASSETTO: " + v_strGrassetto };
        }

        /// <summary>
        /// Returns stdout followed by stderr; the exit code is not checked.
        /// </summary>
        private string Esegui(string v_strFile, string v_strArgs, bool v_blnProgramma = false)
        {
            var psi = new ProcessStartInfo(v_strFile, v_strArgs) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            if (v_blnProgramma)
            {
                // The bin folder goes first so the xdg-open script shadows any system one; the ':'
                // separator ties this to Unix-like hosts.
                psi.EnvironmentVariables["PATH"] = Path.Combine(m_strDir, "bin") + ":" + Environment.GetEnvironmentVariable("PATH");
                psi.EnvironmentVariables["TMPDIR"] = m_strDir;
                psi.EnvironmentVariables["ANTEPRIMA013"] = Path.Combine(m_strDir, "anteprima");
            }
            using (var p = Process.Start(psi))
            {
                // stderr is drained asynchronously while stdout is read, so a child that fills the
                // stderr pipe cannot stall both sides.
                var err = p.StandardError.ReadToEndAsync();
                string strOut = p.StandardOutput.ReadToEnd();
                // After 60 s the child is killed and the test fails with the command line in the
                // message.
                if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException(v_strFile + " " + v_strArgs); }
                return strOut + err.Result;
            }
        }

        private void Programma(string[] v_args)
        {
            // The exe is expected next to the test assembly; each argument is wrapped in double
            // quotes so values with spaces, such as the paths, stay one argv entry.
            string strExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StampaBrarevelNetAspose1.exe");
            Esegui("mono", string.Join(" ", v_args.Select(a => "\"" + a + "\"").Prepend(strExe)), true);
        }

        /// <summary>Runs 013 and returns the PDF its preview handed to xdg-open.</summary>
        private string Anteprima(string[] v_args)
        {
            // Single fails unless exactly one PDF was previewed, which relies on each test
            // starting with an empty anteprima folder.
            Programma(v_args);
            return Directory.GetFiles(Path.Combine(m_strDir, "anteprima")).Single();
        }

        private string Testo(string v_strPdf, int v_intPagina = 0)
        {
            // For page 2 this gives "-f 2 -l 2 -layout ...", extracting only that page; -layout
            // keeps text on its physical lines.
            string strPagine = v_intPagina > 0 ? "-f " + v_intPagina + " -l " + v_intPagina + " " : "";
            return Esegui("pdftotext", strPagine + "-layout \"" + v_strPdf + "\" -");
        }

        private int Pagine(string v_strPdf)
        {
            string strInfo = Esegui("pdfinfo", "\"" + v_strPdf + "\"");
            // The six characters of "Pages:" are cut and the rest parsed, so "Pages:          2"
            // gives 2.
            return int.Parse(strInfo.Split('\n').First(l => l.StartsWith("Pages:")).Substring(6).Trim());
        }

        [Theory]
        [InlineData("NP1B", "N", "PR-3030|GH789IJ|NERI|NOTE LIBERE|AG-888|STUDIO SUD|99,00|novantanove/00|12/03/2021|15/04/2022")]
        [InlineData("NP2C", "SSSSSSSSSSSSSN", "PR-2020|SASSARI|CD456EF|AUTOVETTURA|BIANCHI|VERDI|STUDIO NORD|milleduecentocinquanta/50|RETRO-9|ISTANZA")]
        [InlineData("NP2D", "SSSSSSSSSSSSSN", "PR-2020|CD456EF|AUTOVETTURA|BIANCHI|VERDI|AG-777|RETRO-9|ISTANZA|REP-99")]
        [InlineData("NP3C", "SSSSSSSSSN", "PR-3030|GH789IJ|ROSSI|NERI|AG-888|STUDIO SUD|novantanove/00")]
        public void Anteprima_ModelloRiempitoConIDatiDelFile(string v_strModello, string v_strFlag, string v_strAttesi)
        {
            // The empty printer name leads to a preview, so the PDF is the xdg-open copy.
            string strPdf = Anteprima(Argomenti(v_strModello, v_strFlag, ""));
            string strTesto = Testo(strPdf);
            foreach (string strValore in v_strAttesi.Split('|'))
                Assert.Contains(strValore, strTesto);
            // The rendered output is expected to carry this watermark text as well.
            Assert.Contains("Evaluation Only.", strTesto);
        }

        [Fact]
        public void StampaSullaCodaPDF_ArrivaACups()
        {
            // The test looks for the queue's output under the user's home, in the PDF folder.
            string strCartella = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // flag 12 'N': page 3 is left out, so the job has two pages
            Programma(Argomenti("NP2C", "SSSSSSSSSSSSNN", "PDF"));
            // A queue print must not go through xdg-open; the tmp*.pdf the program leaves in
            // TMPDIR gives the name prefix searched for in the output folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(m_strDir, "anteprima")));
            string strNome = Path.GetFileName(Directory.GetFiles(m_strDir, "tmp*.pdf").Single());
            string strStampato = null;
            // the PDF is read once CUPS holds no job of the queue (Ghostscript writes it in place)
            for (int i = 0; i < 120 && strStampato == null; i++, Thread.Sleep(500))
                strStampato = Directory.Exists(strCartella) && Esegui("lpstat", "-o PDF").Trim() == "" ? Directory.GetFiles(strCartella, strNome + "*").FirstOrDefault() : null;
            // The loop polls up to 120 times, 500 ms apart (about a minute); Sleep sits in the for
            // increment so it runs after each miss, and empty lpstat output means no job of that
            // queue is pending.
            Assert.NotNull(strStampato);
            Assert.Equal(2, Pagine(strStampato));
        }

        [Theory]
        // page 1 only partly flagged: blank twin; page 2 blank twin; page 3 whole model
        [InlineData("NP2C", "NSNNNNNNNSNNSN", new[] { "CD456EF", "RETRO-9", "MODELLO NP2C - pagina 3" }, new[] { "MODELLO", "MODELLO", "" })]
        // pages 2 and 3 only: renumbered to 1 and 2 of the output
        [InlineData("NP2D", "NNNNNNNNSNNNSN", new[] { "MODELLO NP2D - pagina 2", "MODELLO NP2D - pagina 3" }, new[] { "CD456EF", "" })]
        [InlineData("NP3C", "NNNNNNNNSN", new[] { "MODELLO NP3C - pagina 2" }, new[] { "GH789IJ" })]
        public void FlagDiPaginaESezione_ScelgonoPagineEModello(string v_strModello, string v_strFlag, string[] v_arrPresenti, string[] v_arrAssenti)
        {
            string strPdf = Anteprima(Argomenti(v_strModello, v_strFlag, ""));
            // The page count must equal the expected pages, so deselected pages are dropped rather
            // than left blank.
            Assert.Equal(v_arrPresenti.Length, Pagine(strPdf));
            for (int i = 0; i < v_arrPresenti.Length; i++)
            {
                string strPagina = Testo(strPdf, i + 1);
                Assert.Contains(v_arrPresenti[i], strPagina);
                // An empty entry in the absent list means nothing is excluded on that page.
                if (v_arrAssenti[i].Length > 0) Assert.DoesNotContain(v_arrAssenti[i], strPagina);
            }
        }

        [Fact]
        public void NP1B_OffsetEGrassetto()
        {
            string strBase = Anteprima(Argomenti("NP1B", "N", ""));
            string strTestoBase = Esegui("pdftotext", "-bbox \"" + strBase + "\" -");
            string strFontBase = Esegui("pdffonts", "\"" + strBase + "\"");
            // The baseline PDF is deleted so the second Anteprima call finds only its own file.
            File.Delete(strBase);
            string strSpostato = Anteprima(Argomenti("NP1B", "N", "", 10, 5, "S"));
            string strTestoSpostato = Esegui("pdftotext", "-bbox \"" + strSpostato + "\" -");
            // Reads the xMin or yMin attribute of the word element holding GH789IJ in the -bbox
            // HTML, parsed with the invariant culture because the value uses '.'.
            Func<string, string, double> Coord = (t, a) => double.Parse(System.Text.RegularExpressions.Regex.Match(t,
                a + "=\"([0-9.]+)\"[^>]*>GH789IJ<").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            // 10 mm = 28.35 pt to the right, 5 mm = 14.17 pt down (whole points on X)
            Assert.InRange(Coord(strTestoSpostato, "xMin") - Coord(strTestoBase, "xMin"), 27.5, 29.5);
            Assert.InRange(Coord(strTestoSpostato, "yMin") - Coord(strTestoBase, "yMin"), 13.5, 15);
            // pdffonts lists font names; GRASSETTO S must bring in a font whose name contains
            // Bold.
            Assert.DoesNotContain("Bold", strFontBase);
            Assert.Contains("Bold", Esegui("pdffonts", "\"" + strSpostato + "\""));
        }

        [Fact]
        public void ModelloSconosciuto_NonStampaNulla()
        {
            Programma(Argomenti("XX9Z", "SSSSSSSSSSSSSN", ""));
            // An unknown model yields neither a preview copy nor a tmp PDF in the TMPDIR folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(m_strDir, "anteprima")));
            Assert.Empty(Directory.GetFiles(m_strDir, "*.pdf"));
        }

        /// <summary>Runs 013's Main in this process and closes the message box its thread shows.</summary>
        [Theory]
        [InlineData(new string[0], "", "Parametri non corretti.")]
        [InlineData(new[] { "DATI:", "MOD: NP2C" }, "Stampe", "")]
        [InlineData(new[] { "DATI: /tmp/dati.txt", "MOD: NP2C", "PERCORSO:/tmp", "PAG: SSSSSSSSSSSSSS", "STAMP: " }, "Stampe", "")]
        public void ParametriErrati_Messaggio(string[] v_args, string v_strTitolo, string v_strTesto)
        {
            // Main is static and non-public, so it is reached by reflection; the true argument
            // throws if the type cannot be loaded.
            MethodInfo main = Type.GetType("StampaBrarevelNetAspose1.StampaBrarevelAspose1, StampaBrarevelNetAspose1", true)
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // Main runs on its own STA thread, as Windows Forms requires, and stays inside the
            // modal box until it is closed.
            var t = new Thread(() => main.Invoke(null, new object[] { v_args }));
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Form box = null;
            // Asks, through Invoke on the form's own thread, whether that thread is t; any
            // failure, such as a form already disposed, counts as not ours.
            Func<Form, bool> Mio = f => { try { return (bool)f.Invoke((Func<bool>)(() => Thread.CurrentThread == t)); } catch { return false; } };
            // Up to 600 polls, 100 ms apart, about a minute.
            for (int i = 0; i < 600 && box == null; i++, Thread.Sleep(100))
            {
                Form[] arrForm;
                // OpenForms is copied under a lock because Main's thread may change it while it is
                // scanned.
                lock (Application.OpenForms) arrForm = Application.OpenForms.Cast<Form>().ToArray();
                box = arrForm.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && Mio(f));
            }
            Assert.NotNull(box);
            // The message text is read from a non-public field of the box; the form's Text holds
            // the title.
            string strTesto = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            string strTitolo = box.Text;
            // Close is posted to the box's own thread; once it closes Main can return, and Join
            // waits up to 30 s for that.
            box.BeginInvoke((Action)box.Close);
            Assert.True(t.Join(30000));
            Assert.Equal(v_strTitolo, strTitolo);
            // The second and third cases pass "" as text, which Contains always accepts, so only
            // their title is compared.
            Assert.Contains(v_strTesto, strTesto);
        }

        [Theory]
        [InlineData("ciao mondo bello", 10, "ciao[br]mondo[br]bello[br]")]
        [InlineData("uno[BR]due tre", 20, "uno[br]due tre[br]")]
        [InlineData("ABCDEFGHIJKL", 5, "ABCDE[br]FGHIJ[br]KL[br]")]
        public void SetTextWrap_SpezzaARigheDiLunghezzaMassima(string v_strTesto, int v_intLunghezza, string v_strAtteso)
        {
            // The cases expect every line to end with [br], breaks at spaces, a [BR] in any case
            // to start a new line, and words longer than the limit to be cut: "ABCDEFGHIJKL" at 5
            // gives ABCDE, FGHIJ, KL.
            Assert.Equal(v_strAtteso, new mainPDFL().setTextWrap(v_strTesto, v_intLunghezza));
        }

        [Theory]
        [InlineData("1.250,50", "milleduecentocinquanta/50")]
        [InlineData("21000", "ventunmila/00")]
        [InlineData("2000000", "duemilioni/00")]
        [InlineData("38", "trentotto/00")]
        [InlineData("0", "zero/00")]
        public void TotaleInLettere_ImportoInParole(string v_strTotale, string v_strAtteso)
        {
            var objPresentazione = new mainPDFL.clsPresentazione();
            objPresentazione.Totale.Valore = v_strTotale;
            // Setting Totale is expected to update TotaleInLettere: the whole part in Italian
            // words, then '/' and two decimals, with '.' for thousands and ',' for decimals in the
            // input; "1.250,50" gives milleduecentocinquanta/50.
            Assert.Equal(v_strAtteso, objPresentazione.TotaleInLettere.Valore);
        }
    }
}
