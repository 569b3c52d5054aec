using System.IO;
using Xunit;

namespace Enterprise.Tests.InteropSYSATRO
{
    // Uses the stand-in fixture of the SYSATRO tests. The fixture points the process-wide web proxy at
    // its own stand-in, so this collection runs alone, after the parallel ones.
    [CollectionDefinition("InteropSYSATRO", DisableParallelization = true)]
    public class InteropSYSATROCollection : ICollectionFixture<Enterprise.Tests.SYSATRO.ServiziFixture> { }

    [Collection("InteropSYSATRO")]
    public class InteropServizioSYSATROTests
    {
        [Fact]
        public void Le_chiamate_del_controllo_arrivano_a_GestioneCDPD()
        {
            // a host hands values padded with blanks: the control trims them before passing them on
            using (var ctl = new global::InteropServizioSYSATRO.InteropServizioSYSATRO { NomeUtente = " operatore ", Password = "segreta ", Test = true })
            {
                Assert.Equal(0, ctl.RicercaCDPD_Targa(" AB123CD ", "A ", " RSSMRA80A01H501U"));
                Assert.Equal("0", ctl.Esito);
                Assert.Equal("CDPD1", ctl.IdentificativoCDPD);
                Assert.StartsWith("%PDF", File.ReadAllText(ctl.PathPDF));
                Assert.Equal(0, ctl.VerificaTipoCDP(" XY987ZW", "A"));
                Assert.Equal("1", ctl.Esito);
                Assert.Contains("cartaceo", ctl.EsitoDescrizione);
            }
        }

        // OLE colours as a VB6 host passes them: 0x00BBGGRR, or 0x80000000 | Win32 system colour index.
        [Theory]
        [InlineData(0x00FF8040, "ff4080ff")]
        [InlineData(unchecked((int)0x8000000F), "Control")]
        [InlineData(unchecked((int)0x80000008), "WindowText")]
        public void I_colori_OLE_fanno_andata_e_ritorno(int v_iOle, string v_strColore)
        {
            using (var ctl = new global::InteropServizioSYSATRO.InteropServizioSYSATRO { BackgroundColor = v_iOle, ForegroundColor = v_iOle })
            {
                Assert.Equal(v_strColore, ctl.BackColor.Name);
                Assert.Equal(v_strColore, ctl.ForeColor.Name);
                Assert.Equal(v_iOle, ctl.BackgroundColor);
                Assert.Equal(v_iOle, ctl.ForegroundColor);
            }
        }
    }
}
