/*
 * Reads and writes an INI file by loading all its lines into a list, finding the section header,
 * then finding the key line inside that section. A write rewrites the whole file. Every public
 * call rereads the file, so nothing is cached between calls and changes made by others are seen. A
 * section runs from its header up to the next line whose trimmed start is '['.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PhotoManager
{
    /// <summary>
    /// Lettura e scrittura del file INI del programma ([SEZIONE] e righe CHIAVE=VALORE), in codice
    /// gestito. Sezioni e chiavi si confrontano senza distinguere maiuscole e minuscole.
    /// </summary>
    public class ManageINI
    {
        /// <summary>
        /// IniWriteValue and IniReadValue use this file; GetKeys takes its own path instead.
        /// </summary>
        public string path;

        public ManageINI(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lstRighe = LeggiRighe(path);
            // A missing section is appended at the end together with the key. In an existing
            // section the key line is replaced in place, or a new line is inserted just before the
            // next header (or at the end of the file). Example: with lines [A], x=1, [B], writing
            // key y in A inserts y=value at index 2, before [B].
            int iSezione = TrovaSezione(lstRighe, Section);
            if (iSezione < 0)
            {
                lstRighe.Add("[" + Section + "]");
                lstRighe.Add(Key + "=" + Value);
            }
            else
            {
                int iRiga = iSezione + 1;
                bool blnTrovata = false;
                for (; iRiga < lstRighe.Count && !lstRighe[iRiga].TrimStart().StartsWith("["); iRiga++)
                {
                    if (NomeChiave(lstRighe[iRiga]).Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        lstRighe[iRiga] = Key + "=" + Value;
                        blnTrovata = true;
                        break;
                    }
                }
                if (!blnTrovata)
                    lstRighe.Insert(iRiga, Key + "=" + Value);
            }
            // FileMode.Create truncates the file, so the whole list is written back. When no file
            // existed, LeggiRighe returned an empty list, and the new file holds only this section
            // and key.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            using (StreamWriter sw = new StreamWriter(fs))
            {
                foreach (string strRiga in lstRighe)
                    sw.WriteLine(strRiga);
            }
        }

        /// <summary>
        /// Il valore della chiave nella sezione, o "" quando manca.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            List<string> lstRighe = LeggiRighe(path);
            int iSezione = TrovaSezione(lstRighe, Section);
            // A missing section gives iSezione -1, and the loop condition stops the loop at once.
            // The value is everything after the first '=', trimmed, so the line "k = a=b" gives
            // "a=b".
            for (int iRiga = iSezione + 1; iSezione >= 0 && iRiga < lstRighe.Count && !lstRighe[iRiga].TrimStart().StartsWith("["); iRiga++)
            {
                if (NomeChiave(lstRighe[iRiga]).Equals(Key, StringComparison.OrdinalIgnoreCase))
                    return lstRighe[iRiga].Substring(lstRighe[iRiga].IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Le chiavi della sezione del file indicato, nell'ordine del file.
        /// </summary>
        public List<string> GetKeys(string iniFile, string category)
        {
            List<string> lstChiavi = new List<string>();
            List<string> lstRighe = LeggiRighe(iniFile);
            int iSezione = TrovaSezione(lstRighe, category);
            for (int iRiga = iSezione + 1; iSezione >= 0 && iRiga < lstRighe.Count && !lstRighe[iRiga].TrimStart().StartsWith("["); iRiga++)
            {
                string strChiave = NomeChiave(lstRighe[iRiga]);
                if (strChiave.Length > 0)
                    lstChiavi.Add(strChiave);
            }
            return lstChiavi;
        }

        private static List<string> LeggiRighe(string v_strPath)
        {
            List<string> lstRighe = new List<string>();
            if (!File.Exists(v_strPath))
                return lstRighe;
            using (FileStream fs = new FileStream(v_strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs))
            {
                string strRiga;
                while ((strRiga = sr.ReadLine()) != null)
                    lstRighe.Add(strRiga);
            }
            return lstRighe;
        }

        private static int TrovaSezione(List<string> lstRighe, string v_strSezione)
        {
            // The header is compared after trimming, so indented headers match. If a section
            // appears twice, the first match wins.
            return lstRighe.FindIndex(r => r.Trim().Equals("[" + v_strSezione + "]", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A line with no '=' or beginning with '=' gives an empty name, so it never matches a key
        /// and GetKeys skips it.
        /// </summary>
        private static string NomeChiave(string v_strRiga)
        {
            int iUguale = v_strRiga.IndexOf('=');
            return iUguale > 0 ? v_strRiga.Substring(0, iUguale).Trim() : "";
        }
    }
}
