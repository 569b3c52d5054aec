/*
 * Tests ManageINI, which reads and writes the INI file at the path it is given. Each test uses a
 * file in its own random temp folder. The tests check that a write replaces the value for the same
 * section and key, that names match without regard to case, that missing sections, keys or files
 * give empty results, and that keys are listed in the order they were written.
 */
using System.IO;
using PhotoManager;
using Xunit;

namespace Enterprise.Tests.PhotoManager
{
    public class ManageINITests
    {
        /// <summary>
        /// Makes a new random folder on each call so no two tests share a file; the INI file itself
        /// is not created here.
        /// </summary>
        private static string NuovoIni()
        {
            string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strDir);
            return Path.Combine(strDir, "PraticoFoto.ini");
        }

        [Fact]
        public void ScrittaRiletta_SovrascrivePerChiaveESezione()
        {
            ManageINI objIni = new ManageINI(NuovoIni());
            objIni.IniWriteValue("A", "K", "1");
            objIni.IniWriteValue("B", "K", "2");
            // The lower-case section and key hit the entry written first, so names match
            // regardless of case and 1 is replaced by 3.
            objIni.IniWriteValue("a", "k", "3");

            Assert.Equal("3", objIni.IniReadValue("A", "K"));
            Assert.Equal("2", objIni.IniReadValue("B", "K"));
            // A missing key, or a missing section, reads back as an empty string, not null.
            Assert.Equal("", objIni.IniReadValue("A", "MANCA"));
            Assert.Equal("", objIni.IniReadValue("MANCA", "K"));
        }

        [Fact]
        public void FileVuotoOInesistente_NessunaChiave()
        {
            string strIni = NuovoIni();
            ManageINI objIni = new ManageINI(strIni);
            // The file does not exist yet, and GetKeys must still return an empty collection.
            Assert.Empty(objIni.GetKeys(strIni, "PRESETS"));
            Assert.Equal("", objIni.IniReadValue("PRESETS", "X"));
        }

        [Fact]
        public void PresetsComeLiScriveWindow1_SiRileggonoPerNome()
        {
            string strIni = NuovoIni();
            File.CreateText(strIni).Dispose();
            ManageINI objIni = new ManageINI(strIni);
            foreach (string strNome in new[] { "Patente", "CQC" })
            {
                objIni.IniWriteValue("PRESETS", strNome, "Salvato");
                // 139.5 is formatted and parsed back with the same current culture, so the check
                // holds whatever the decimal separator is.
                objIni.IniWriteValue(strNome, "FOTO_LEFT", 139.5.ToString());
                objIni.IniWriteValue(strNome, "ROTAZIONE_FOTO", "2");
            }

            // Keys come back in the order they were first written.
            Assert.Equal(new[] { "Patente", "CQC" }, objIni.GetKeys(strIni, "PRESETS"));
            Assert.Equal(new[] { "FOTO_LEFT", "ROTAZIONE_FOTO" }, objIni.GetKeys(strIni, "CQC"));
            Assert.Equal(139.5, double.Parse(objIni.IniReadValue("Patente", "FOTO_LEFT")));
            Assert.Equal(2u, uint.Parse(objIni.IniReadValue("CQC", "ROTAZIONE_FOTO")));
        }
    }
}
