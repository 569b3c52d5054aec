/*
 * Tests printing of model IU0001 end to end: StampaIU0001.exe runs under mono once per case, and
 * the PDF it leaves in a private temp folder is inspected. Stampa writes the data lines and starts
 * the program with the data file, model, output folder and section flags. It then polls until a
 * PDF appears or the process exits. Testo pulls the text out with pdftotext, and Spuntato renders
 * a small patch of a page with pdftoppm at a checkbox's position from the template to see whether
 * it holds ink.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Stampa012
{
    /// <summary>
    /// Runs the built StampaIU0001.exe as its own process (its data list is static, so one run a
    /// process) on a data file written here, with TMPDIR pointed at a fresh folder: printDocument
    /// saves the PDF/A there before the preview. The run is ended once the PDF is there.
    /// </summary>
    public class StampaIU0001Tests
    {
        /// <summary>
        /// Each line holds a field name padded to 17 characters, with the value starting at index
        /// 17. Which values get printed depends on the section flags.
        /// </summary>
        static readonly string[] m_righeBase =
        {
            "MARCA_OPERATIVA  MO123456", "UFFICIO_DTT      UMC ROMA", "COGNOME          ROSSI",
            "CLASSE_VEICOLO   AUTOVEICOLO", "TARGA_TELAIO_C1  ZZ999ZZ", "NUMERO_DOC       AY1234567",
            "LUOGO_DATA       FORLÌ 13/12/2026", "NUM_1            1", "COGNOME1         BIANCHI",
            "SI_ALLE_DOCIDENT X",
        };

        [Fact]
        public void IU0001_ConModello_RiempieLeTrePagine()
        {
            // All five flags are S, so every section is printed.
            string pdf = Stampa(m_righeBase, "SSSSS");
            // pdftotext ends each page with a form feed. Empty pieces, such as the one after the
            // last page, are dropped.
            string[] pagine = Testo(pdf).Split('\f').Where(p => p.Trim().Length > 0).ToArray();

            Assert.Equal(3, pagine.Length);
            // The "Evaluation Only." text must appear on every page.
            Assert.All(pagine, p => Assert.Contains("Evaluation Only.", p));
            Assert.Contains("DATI DEL DICHIARANTE", pagine[0]);
            Assert.Contains("MO123456", pagine[0]);
            Assert.Contains("ROSSI", pagine[0]);
            Assert.Contains("AUTOVEICOLO", pagine[1]);
            Assert.Contains("FORLÌ 13/12/2026", pagine[1]);
            Assert.Contains("BIANCHI", pagine[2]);
            // The declarant's attached identity document ticks the document-copy box.
            Assert.True(Spuntato(pdf, 2, "chkFOTOCOPIADOC"));
        }

        [Theory]
        [InlineData("NSNNN", "ROSSI")]
        [InlineData("NNSNN", "AUTOVEICOLO")]
        [InlineData("NNNSN", "BIANCHI")]
        public void FlagSezione_AbilitaSoloIlSuoBlocco(string v_strFlag, string v_strAtteso)
        {
            // A single S at position 2, 3 or 4 keeps only the value from that block. For example,
            // NSNNN prints ROSSI but not AUTOVEICOLO or BIANCHI.
            string testo = Testo(Stampa(m_righeBase, v_strFlag));

            foreach (string valore in new[] { "ROSSI", "AUTOVEICOLO", "BIANCHI" })
                Assert.Equal(valore == v_strAtteso, testo.Contains(valore));
            // Outside the gated blocks, and the blank twin carries no layout.
            Assert.Contains("UMC ROMA", testo);
            Assert.Contains("ZZ999ZZ", testo);
            Assert.Contains("AY1234567", testo);
            Assert.DoesNotContain("DATI DEL DICHIARANTE", testo);
        }

        [Fact]
        public void Righe_CheckSoloSuXeLaRigaSuccessivaVince()
        {
            // The second TARIFFA value replaces the first. ESENZIONE_IPT stays ticked even though
            // a later line gives it no value. An "X " with a trailing blank, or a lowercase "x",
            // leaves its box clear, while an exact X ticks it.
            string pdf = Stampa(new[]
            {
                "TARIFFA          11,11", "TARIFFA          22,22", "ESENZIONE_IPT    X", "ESENZIONE_IPT",
                "ESENZ_BOLISTANZA X ", "ESENZIONE_BOLDOC x", "RAVVEDIM_OPEROSO X",
            }, "SNNNN");
            string testo = Testo(pdf);

            Assert.Contains("22,22", testo);
            Assert.DoesNotContain("11,11", testo);
            Assert.True(Spuntato(pdf, 2, "chkESENZIONEIPT"));
            Assert.False(Spuntato(pdf, 2, "chkESENZIONEBOLLOISTANZA"));
            Assert.False(Spuntato(pdf, 2, "chkESENZIONEBOLLODOC"));
            Assert.True(Spuntato(pdf, 2, "chkRAVVOPEROSO"));
        }

        [Fact]
        public void AltroModello_NonStampa()
        {
            // With another model name the program ends without saving a PDF, so Stampa returns
            // null.
            Assert.Null(Stampa(m_righeBase, "SSSSS", "IU0002"));
        }

        /// <summary>Runs the program; gives the saved PDF, or null when it ended without one.</summary>
        static string Stampa(string[] v_righe, string v_strFlag, string v_strModello = "IU0001")
        {
            // Each run gets a new folder: dati.txt and /FILEOUT point into it, and its tmp
            // subfolder is where the PDF is looked for.
            string dir = Path.Combine(Path.GetTempPath(), "iu0001-" + Guid.NewGuid().ToString("N"));
            string tmp = Directory.CreateDirectory(Path.Combine(dir, "tmp")).FullName;
            string dati = Path.Combine(dir, "dati.txt");
            // Lines are joined with CRLF, the last line also ends with CRLF, and the file is
            // written in UTF-7.
            File.WriteAllText(dati, string.Join("\r\n", v_righe) + "\r\n", Encoding.UTF7);
            // Passes /DATI for the data file, /MOD for the model, /FILEOUT for the run folder,
            // /SEZ for the flags, PDF output, and zero left and top offsets.
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"/DATI:{1}\" /MOD:{2} \"/FILEOUT:{3}\" /SEZ:{4} /STAMP:PDF /OFFLEFT:0 /OFFTOP:0",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StampaIU0001.exe"), dati, v_strModello, dir, v_strFlag)) { UseShellExecute = false };
            psi.EnvironmentVariables["TMPDIR"] = tmp;
            // LC_ALL runs the program under an Italian UTF-8 locale. MONO_IOMAP=all makes Mono
            // ignore case and backslash differences in file paths.
            psi.EnvironmentVariables["LC_ALL"] = "it_IT.UTF-8";
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // The PDF is renamed into place whole; after it the program may still be showing a message box.
                string pdf = null;
                // Polls every 100 ms, up to 600 times (about 60 seconds), and stops as soon as a
                // PDF appears or the process exits.
                for (int i = 0; i < 600 && pdf == null && !p.HasExited; i++)
                {
                    p.WaitForExit(100);
                    pdf = Directory.GetFiles(tmp, "*.pdf").FirstOrDefault();
                }
                if (!p.HasExited) p.Kill();
                // One more look after the loop catches a PDF written between the last poll and the
                // exit.
                return pdf ?? Directory.GetFiles(tmp, "*.pdf").FirstOrDefault();
            }
        }

        static string Testo(string v_strPdf)
        {
            // A missing PDF fails here, before pdftotext runs.
            Assert.NotNull(v_strPdf);
            // The "-" argument sends the text to stdout, which Esegui returns.
            return Esegui("pdftotext", "\"" + v_strPdf + "\" -");
        }

        /// <summary>Ink inside the box's rectangle (taken from the template) on the rendered page.</summary>
        static bool Spuntato(string v_strPdf, int v_intPagina, string v_strCampo)
        {
            // Loads the template PDF from the docTemplate resources of GestStampaAspose and reads
            // it as ASCII text to find the field's rectangle.
            var rm = new ResourceManager("GestStampaAspose.docTemplate", Assembly.Load("GestStampaAspose"));
            string modello = Encoding.ASCII.GetString((byte[])rm.GetObject("CTEIstanzaUnificataV0018sez1"));
            // Matches "/T (name) /Rect [x1 y1 x2 y2]" and keeps the first and fourth numbers: the
            // left edge and the top edge, in points measured from the bottom-left.
            Match m = Regex.Match(modello, @"/T \(" + v_strCampo + @"\) /Rect \[([\d.]+) [\d.]+ [\d.]+ ([\d.]+)\]");
            int x = (int)double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            // 841.89 is the height of an A4 page in points. Subtracting turns the top edge into a
            // distance from the top, which is what pdftoppm's -y takes; for example, a top of
            // 700.5 gives 141.
            int y = (int)(841.89 - double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
            string png = v_strPdf + "-" + v_strCampo;
            // Renders that one page in grayscale at 72 dpi, so one pixel is one point, cropped to
            // an 11×11 patch at the box. -singlefile writes png + ".pgm" with no page suffix.
            Esegui("pdftoppm", string.Format("-f {0} -l {0} -r 72 -gray -singlefile -x {1} -y {2} -W 11 -H 11 \"{3}\" \"{4}\"", v_intPagina, x, y, v_strPdf, png));
            byte[] pgm = File.ReadAllBytes(png + ".pgm");
            // In the binary PGM, the last 121 bytes are the 11×11 pixels after the header. More
            // than 4 pixels darker than 128 count as a tick.
            return pgm.Skip(pgm.Length - 121).Count(b => b < 128) > 4;
        }

        static string Esegui(string v_strComando, string v_strArgomenti)
        {
            // Stdout is read to the end before waiting, so a full pipe cannot stall the child
            // process.
            var psi = new ProcessStartInfo(v_strComando, v_strArgomenti) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (var p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return s;
            }
        }
    }
}
