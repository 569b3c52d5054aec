using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace DalviNia
{
    /// <summary>
    /// Parametri della riga di comando nelle forme -CHIAVE=valore, /CHIAVE:valore e -CHIAVE valore.
    /// L'indicizzatore restituisce null per un parametro assente; le chiavi non distinguono
    /// maiuscole e minuscole.
    /// </summary>
    public class Arguments
    {
        // chiave: inizia con una lettera, così "-1" e "/tmp/file.pdf" restano valori
        private static readonly Regex m_rxParametro = new Regex(@"^(-{1,2}|/)([A-Za-z]\w*)([=:](.*))?$", RegexOptions.Singleline);

        private StringDictionary m_dicParametri = new StringDictionary();

        public Arguments(string[] v_args)
        {
            String strChiaveInAttesa = null;

            foreach (String strArg in v_args)
            {
                Match m = m_rxParametro.Match(strArg);
                if (m.Success)
                {
                    strChiaveInAttesa = null;
                    if (m.Groups[3].Success)
                        m_dicParametri[m.Groups[2].Value] = m.Groups[4].Value;
                    else
                        strChiaveInAttesa = m.Groups[2].Value;
                }
                else if (strChiaveInAttesa != null)
                {
                    // forma -CHIAVE valore
                    m_dicParametri[strChiaveInAttesa] = strArg;
                    strChiaveInAttesa = null;
                }
            }
        }

        public string this[string v_strChiave]
        {
            get { return m_dicParametri[v_strChiave]; }
        }
    }
}
