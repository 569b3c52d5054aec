/*
 * Exercises the 005 form classes in-process as a caller would. A test sets the Valore of fields,
 * calls printDocument("", true), checks the return code, and reads back through pdftotext the
 * temp.pdf written into its own new temp folder. Pagine splits that text on form feeds so tests
 * can check which pages carry which values. The static constructor sets BROWSER before any test
 * runs so the preview's fallback does not block. The last test covers the envelope model, which
 * writes temp.html instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GestioneStampeAspose;
using Xunit;

namespace Enterprise.Tests.Stampe005
{
    /// <summary>
    /// The 005 form classes as a caller uses them: values set, printDocument with preview, text of
    /// the saved temp.pdf read back with pdftotext.
    /// </summary>
    public class ModelliTest
    {
        /// <summary>
        /// The variable is set for the whole test process, so every program started afterwards
        /// inherits it.
        /// </summary>
        static ModelliTest()
        {
            // Preview hands temp.pdf to xdg-open; with no PDF viewer it would fall back to a text
            // browser waiting on the terminal.
            Environment.SetEnvironmentVariable("BROWSER", "true");
        }

        static string NuovaCartella()
        {
            // A new folder on each call, so temp.pdf there is only the calling test's output.
            string dir = Path.Combine(Path.GetTempPath(), "st005-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Text of temp.pdf, pages separated by '\f'.</summary>
        static string Testo(string dir)
        {
            var psi = new ProcessStartInfo("pdftotext", "\"" + Path.Combine(dir, "temp.pdf") + "\" -")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Asserting exit code 0 makes a missing or unreadable temp.pdf fail here instead
                // of showing up as empty text.
                Assert.Equal(0, p.ExitCode);
                return s;
            }
        }

        static string[] Pagine(string dir)
        {
            string[] p = Testo(dir).Split('\f');
            // pdftotext ends every page with a form feed, so the split leaves one empty trailing
            // piece, dropped here; two pages give three pieces and two entries.
            Array.Resize(ref p, p.Length - 1);
            return p;
        }

        static void Contiene(string testo, params string[] valori)
        {
            // Each value must appear somewhere in the text; order and position are not checked.
            foreach (string v in valori) Assert.Contains(v, testo);
        }

        [Fact]
        public void TT2100()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2100(dir);
            tt.Cognome.Valore = "ROSSI"; tt.Nome.Valore = "MARIO";
            tt.DatiResidenza.Comune.Valore = "ROMA"; tt.DatiResidenza.Provincia.Valore = "RM";
            tt.DatiResidenza.Indirizzo.Valore = "VIA APPIA"; tt.UfficioOperativo.Valore = "UMC LAZIO";
            tt.TipologiaControllo = clsTT2100.TipoControllo.Altro; tt.AltroControllo.Valore = "COLLAUDO";
            tt.DataControllo.Valore = "01/02/2024"; tt.DatiVeicolo.NumeroTelaio.Valore = "ZFA123"; tt.TargaFronte.Valore = "AB123CD";
            // 0 means success, with Errore left empty.
            Assert.Equal(0, tt.printDocument("", true));
            Assert.Equal("", tt.Errore);
            Contiene(Testo(dir), "Evaluation Only.", "ROSSI MARIO", "ROMA(RM)", "VIA APPIA", "UMC LAZIO", "COLLAUDO", "01/02/2024", "ZFA123", "AB123CD");
            // A second print on the same instance (preview, then print) joins the same values.
            Assert.Equal(0, tt.printDocument("", true));
            // The newline requires the joined name and the comune line to end their text lines on
            // the second print too.
            Contiene(Testo(dir), "ROSSI MARIO\n", "ROMA(RM)\n");
        }

        [Fact]
        public void TT2112()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2112(dir);
            tt.Cognome.Valore = "BIANCHI"; tt.Nome.Valore = "ANNA"; tt.CodiceFiscale.Valore = "BNCNNA80A41H501U";
            tt.DatiNascita.Luogo.Valore = "NAPOLI"; tt.DatiNascita.Cittadinanza.Valore = "ITALIANA"; tt.DatiResidenza.Cap.Valore = "00100";
            tt.TipoModulo = clsTT2112.TipoTT2112.Conseguimento; tt.CategoriaPatenteRichiesta.Valore = "CATB";
            Assert.Equal(0, tt.printDocument("", true));
            Contiene(Testo(dir), "BIANCHI", "ANNA", "BNCNNA80A41H501U", "NAPOLI", "ITALIANA", "00100", "CATB");
        }

        [Fact]
        public void TT2118()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2118(dir);
            tt.Cognome.Valore = "VERDI"; tt.CodiceFiscale.Valore = "VRDLGU70A01F205X"; tt.Targa.Valore = "AB123CD";
            tt.DatiResidenza.Indirizzo.Valore = "VIA ROMA"; tt.DatiResidenza.Civico.Valore = "12";
            tt.DatiVeicolo.DataInizioCircolazione.Valore = "01/01/2005"; tt.DatiNoleggio.NumeroLicenza.Valore = "LIC77";
            Assert.Equal(0, tt.printDocument("", true));
            string t = Testo(dir);
            // Address and civic number are joined by a comma with no space.
            Contiene(t, "VERDI", "VRDLGU70A01F205X", "VIA ROMA,12", "LIC77");
            // The plate prints twice: at its form field and again on the top row.
            Assert.Equal(2, t.Split(new[] { "AB123CD" }, StringSplitOptions.None).Length - 1);
        }

        [Theory]
        [InlineData("123", "", "14/07/2006", "F", true)]
        [InlineData("", "456", "15/07/2006", "V", false)]
        public void TT2118_CaselleCodiceECircolazione(string cf, string iva, string data, string casella, bool circolante)
        {
            string dir = NuovaCartella();
            var tt = new clsTT2118(dir);
            tt.CodiceFiscale.Valore = cf; tt.PartitaIVA.Valore = iva; tt.DatiVeicolo.DataInizioCircolazione.Valore = data;
            Assert.Equal(0, tt.printDocument("", true));
            string t = Testo(dir);
            // Whichever of fiscal code and VAT number is set is printed, and the case expects box
            // letter F or V to match.
            Contiene(t, cf + iva, casella);
            // The dates lie one day apart: an X is expected for 14/07/2006 and none for
            // 15/07/2006; the whole text is searched, so no other printed value may contain an X.
            Assert.Equal(circolante, t.Contains("X"));
        }

        [Fact]
        public void TT2119()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2119(dir);
            tt.Nome.Valore = "LUCA"; tt.DatiResidenza.Indirizzo.Valore = "VIA PO"; tt.DatiResidenza.Civico.Valore = "7";
            tt.DatiVeicolo.Potenza.Valore = "55"; tt.CausaleA.Valore = "QZ"; tt.Targa.Valore = "AGR001";
            tt.DatiAziendaAgricola.Denominazione.Valore = "AZIENDA SOLE"; tt.DatiResidenza.Cap.Valore = "35100";
            Assert.Equal(0, tt.printDocument("", true));
            // Here the civic number comes first ("7, VIA PO"), power gets a "Kw " prefix, and the
            // two letters of CausaleA are searched one by one.
            Contiene(Testo(dir), "LUCA", "7, VIA PO", "Kw 55", "AGR001", "AZIENDA SOLE", "Q", "Z", "35100");
        }

        [Fact]
        public void TT2120()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2120(dir);
            tt.Cognome.Valore = "NERI"; tt.Targa.Valore = "EF456GH"; tt.Formalita.Valore = "TRASCRIZIONE";
            tt.DatiResidenza.Indirizzo.Valore = "VIA PO"; tt.DatiResidenza.Civico.Valore = "3";
            tt.DatiResidenza.Comune.Valore = "TORINO"; tt.DatiResidenza.Provincia.Valore = "TO";
            tt.DatiDitta.Cap.Valore = "10100"; tt.DatiDitta.Comune.Valore = "TORINO"; tt.DatiDitta.Provincia.Valore = "TO";
            Assert.Equal(0, tt.printDocument("", true));
            // Residence joins number, address, comune and province as "3, VIA PO - TORINO(TO)",
            // while the firm's block starts with the CAP.
            Contiene(Testo(dir), "NERI", "EF456GH", "TRASCRIZIONE", "3, VIA PO - TORINO(TO)", "10100 - TORINO(TO)");
        }

        [Fact]
        public void TT746()
        {
            string dir = NuovaCartella();
            var tt = new clsTT746(dir);
            tt.Nome.Valore = "PAOLO"; tt.Cognome.Valore = "GIALLI"; tt.DatiPatente.Categoria.Valore = "B";
            tt.DatiPatente.NumeroPatente.Valore = "U1X2"; tt.DatiNascita.Luogo.Valore = "BARI";
            Assert.Equal(0, tt.printDocument("", true));
            // Name precedes surname here, and the category is followed by the literal NUMERO
            // PATENTE and then the number.
            Contiene(Testo(dir), "PAOLO GIALLI", "B NUMERO PATENTE U1X2", "BARI");
        }

        [Fact]
        public void TT746C()
        {
            string dir = NuovaCartella();
            var tt = new clsTT746C(dir);
            tt.Cognome.Valore = "ROSA"; tt.Nome.Valore = "ELENA"; tt.NumeroPatente.Valore = "PA998";
            tt.DatiResidenza.Indirizzo.Valore = "VIA MILANO"; tt.DatiResidenza.Civico.Valore = "9";
            tt.TipologiaCQC = clsTT746C.TipoCQC.TrasportoMerci;
            Assert.Equal(0, tt.printDocument("", true));
            // The X is expected for the chosen TipologiaCQC.
            Contiene(Testo(dir), "ROSA", "ELENA", "PA998", "9, VIA MILANO", "X");
        }

        [Fact]
        public void TT953I()
        {
            string dir = NuovaCartella();
            var tt = new clsTT953I(dir);
            tt.Cognome.Valore = "FERRI"; tt.DataRilascio.Valore = "05/03/2020";
            tt.DatiNascita.DataNascita.Valore = "17/09/1981"; tt.DatiMedico.Denominazione.Valore = "ASL 1";
            Assert.Equal(0, tt.printDocument("", true));
            // Only parts of the dates are checked: the two years and the birth day.
            Contiene(Testo(dir), "FERRI", "2020", "1981", "17", "ASL 1");
        }

        [Fact]
        public void TT954I_StampaIlModello()
        {
            string dir = NuovaCartella();
            Assert.Equal(0, new clsTT954I(dir, true).printDocument("", true));
            // With the second constructor argument true and no value set, printing still succeeds
            // and yields exactly one page.
            Assert.Single(Pagine(dir));
        }

        [Fact]
        public void PPC()
        {
            string dir = NuovaCartella();
            var pp = new clsPPC(dir);
            pp.Cognome.Valore = "CONTI"; pp.Sesso.Valore = "M"; pp.Telefono1.Numero.Valore = "5551234";
            pp.DatiDitta.Denominazione.Valore = "CONTI SRL"; pp.Targa.Valore = "XY999ZZ";
            Assert.Equal(0, pp.printDocument("", true));
            Contiene(Testo(dir), "CONTI", "5551234", "CONTI SRL", "XY999ZZ");
        }

        [Fact]
        public void NP4C_CinquePersonePerPagina()
        {
            string dir = NuovaCartella();
            var np = new clsNP4C(dir);
            np.Targa.Valore = "TG0001";
            for (int i = 1; i <= 6; i++)
                np.addAnagrafica(new mainPDFL.clsDatiAnagrafici("NOME" + i, "COGNOME" + i, "", "M", "CF" + i,
                    "ROMA", "RM", "01/01/1970", "VIA " + i, "1", "00100", "ROMA", "", "RM"));
            Assert.Equal(0, np.printDocument("", true));
            string[] pagine = Pagine(dir);
            // Six people at five per page spill onto a second page; the plate repeats on each page
            // and person six appears only on page two.
            Assert.Equal(2, pagine.Length);
            Contiene(pagine[0], "TG0001", "COGNOME1", "COGNOME5");
            Contiene(pagine[1], "TG0001", "COGNOME6");
            Assert.DoesNotContain("COGNOME6", pagine[0]);
        }
    
        [Fact]
        public void Modello_TestoSullePagineDelModulo()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2112(dir, true);
            tt.Cognome.Valore = "BIANCHI";
            Assert.Equal(0, tt.printDocument("", true));
            string[] pagine = Pagine(dir);
            // With the second constructor argument true the output has six pages, and the surname
            // is expected on pages 2, 4, 5 and 6 (indexes 1 and 3 to 5) but not on 1 and 3.
            Assert.Equal(6, pagine.Length);
            for (int i = 0; i < 6; i++)
                Assert.Equal(i == 1 || i >= 3, pagine[i].Contains("BIANCHI"));
        }

        [Fact]
        public void ListaPagine_SoloLePagineScelte()
        {
            string dir = NuovaCartella();
            var tt = new clsTT2118(dir);
            tt.Cognome.Valore = "VERDI";
            // OpzioniPagina takes 1-based numbers: pages 4 and 6 (indexes 3 and 5) carry the
            // values, and all seven pages are still output.
            var lista = new List<mainPDFL.OpzioniPagina> { new mainPDFL.OpzioniPagina(4), new mainPDFL.OpzioniPagina(6) };
            Assert.Equal(0, tt.printDocument("", true, lista));
            string[] pagine = Pagine(dir);
            Assert.Equal(7, pagine.Length);
            for (int i = 0; i < 7; i++)
                Assert.Equal(i == 3 || i == 5, pagine[i].Contains("VERDI"));
        }

        [Fact]
        public void DataNonValida_Errore()
        {
            string dir = NuovaCartella();
            var tt = new clsTT953I(dir);
            // Month 31 is invalid, so printDocument returns 1, sets Errore and writes no temp.pdf.
            tt.DataRilascio.Valore = "31/31/2020";
            Assert.Equal(1, tt.printDocument("", true));
            Assert.NotEqual("", tt.Errore);
            Assert.False(File.Exists(Path.Combine(dir, "temp.pdf")));
        }

        [Theory]
        [InlineData("ENTE PROVINCIA\nVIA ROMA 1\n00100 ROMA\nSCALA A\nPIANO 2\nINTERNO 3", "Spett.le", "00100 ROMA<br/>SCALA A</div>")]
        [InlineData("CARBONIA", "Polizia Locale", "CARBONIA")]
        public void Busta(string destinatario, string desinenza, string riga)
        {
            string dir = NuovaCartella();
            // CreaModelloHtml writes temp.html into the folder; the multi-line recipient gets
            // Spett.le with its lines joined by <br/> and the div closing after SCALA A, while the
            // single-word one gets Polizia Locale.
            new clsModuloEnvelope().CreaModelloHtml(dir, destinatario, "UFFICIO ATTI", "1");
            string html = File.ReadAllText(Path.Combine(dir, "temp.html"));
            Contiene(html, "UFFICIO ATTI", desinenza, riga);
            // No '%' character may remain anywhere in the written HTML.
            Assert.DoesNotContain("%", html);
        }
    }
}
