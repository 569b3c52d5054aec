/*
 * Fills the Envelope HTML resource with an office name, a salutation and up to four
 * newline-separated lines of recipient text. It then writes the result to temp.html in the given
 * folder, replacing any earlier file. The salutation depends on the recipient text.
 */
using System;
using System.Collections.Generic;

namespace GestioneStampeAspose
{
    public class clsModuloEnvelope
    {
        public void CreaModelloHtml(string v_strPathTemp, string v_strDestinatario, string v_strUfficio, string v_strDesinenza)
        { 
            string strHtml = Properties.Resources.Envelope;
            strHtml = strHtml.Replace("%ufficio%", v_strUfficio);
            string[] arrDestinatario = v_strDestinatario.Split('\n');
            string strIndirizzo = "";

            // The ENTE test is a substring match, but the two town names must equal the whole
            // recipient text. v_strDesinenza "1" picks the singular form only in the ENTE branch.
            if (v_strDestinatario.Contains("ENTE"))
                strHtml = strHtml.Replace("%desinenza%", v_strDesinenza == "1" ? "Spett.le" : "Spett.li");
            else if (v_strDestinatario == "CARBONIA")
                strHtml = strHtml.Replace("%desinenza%",  "Polizia Locale");
            else if (v_strDestinatario == "ASSEMINI")
                strHtml = strHtml.Replace("%desinenza%", "Vigili Urbani");
            else
                strHtml = strHtml.Replace("%desinenza%", v_strDesinenza == "1" ? "Spett." : "Spett.");

            for (int n = 0; n < 3; n++)
            {
                strHtml = strHtml.Replace("%line" + (n + 1) + "%", arrDestinatario.Length > n ? arrDestinatario[n] : "");
            }

            // Drops trailing segments until at most four remain, so %line4% gets the fourth line
            // and %line5% to %line7% are cleared. For example, "A\nB\nC\nD\nE" is cut to
            // "A\nB\nC\nD".
            while (arrDestinatario.Length > 4)
            {
                v_strDestinatario  = v_strDestinatario.Remove(v_strDestinatario.LastIndexOf('\n'));
                arrDestinatario = v_strDestinatario.Split('\n');
            }
            for (int n = 3; n < 7; n++)
            {
                strIndirizzo = (arrDestinatario.Length > n ? arrDestinatario[n] : "") ;
                if (arrDestinatario.Length > n + 1 && !string.IsNullOrEmpty(strIndirizzo))
                    strIndirizzo += ", ";
                if (String.IsNullOrEmpty(strIndirizzo))
                    strHtml = strHtml.Replace("%line" + (n + 1) + "%", "");
                else
                    strHtml = strHtml.Replace("%line" + (n + 1) + "%", strIndirizzo );
            }
            strHtml = strHtml.Replace("\n", "<br/>");
            
            System.IO.File.WriteAllText(v_strPathTemp + "\\temp.html", strHtml);
        }

    }
}
