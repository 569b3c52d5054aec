using System;
using System.Windows.Forms;
using InteropFatturaElettronica;

namespace HostFatturaElettronica
{
    /// <summary>
    /// Plays the host application of the interop control: puts it on a form as the host does,
    /// logs in, sends the XML file given to it and shows the replies.
    /// Uso: HostFatturaElettronica.exe utente password idMittente dataUserId fileXml
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("Uso: HostFatturaElettronica.exe utente password idMittente dataUserId fileXml");
                return 1;
            }
            using (Form frmHost = new Form())
            {
                InteropFatturaElettronicaUC ctlFattura = new InteropFatturaElettronicaUC();
                frmHost.Controls.Add(ctlFattura);
                frmHost.Show();
                try
                {
                    string strToken = ctlFattura.executeLoginIXRERA(args[0], args[1], "HostFatturaElettronica");
                    Console.WriteLine("Login: token " + strToken);
                    ctlFattura.idMittente = args[2];
                    Console.WriteLine("SendXMLFattura: " + ctlFattura.SendXMLFattura(ctlFattura.token, ctlFattura.idMittente, args[3], args[4]));
                    return 0;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Errore: " + ex.Message);
                    return 2;
                }
            }
        }
    }
}
