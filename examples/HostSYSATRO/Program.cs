using System;
using System.Windows.Forms;

namespace HostSYSATRO
{
    /// <summary>
    /// Plays the host application of the interop control: puts it on a form as the host does,
    /// sets user and password, searches the CDPD of the plate given to it and shows the result.
    /// Uso: HostSYSATRO.exe utente password targa tipoVeicolo codiceFiscale
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("Uso: HostSYSATRO.exe utente password targa tipoVeicolo codiceFiscale");
                return 1;
            }
            Form frmHost = new Form { Text = "HostSYSATRO - RicercaCDPD_Targa " + args[2], Width = 640, Height = 220 };
            var ctlSYSATRO = new InteropServizioSYSATRO.InteropServizioSYSATRO { Dock = DockStyle.Top, Height = 8 };
            frmHost.Controls.Add(ctlSYSATRO);
            ctlSYSATRO.NomeUtente = args[0];
            ctlSYSATRO.Password = args[1];
            int iRisultato = ctlSYSATRO.RicercaCDPD_Targa(args[2], args[3], args[4]);
            string strRisultato = "RicercaCDPD_Targa: " + iRisultato + Environment.NewLine + "Esito: " + ctlSYSATRO.Esito + Environment.NewLine +
                "EsitoDescrizione: " + ctlSYSATRO.EsitoDescrizione + Environment.NewLine + "PathPDF: " + ctlSYSATRO.PathPDF;
            Console.WriteLine(strRisultato);
            Label lblRisultato = new Label { Text = strRisultato, Dock = DockStyle.Fill };
            frmHost.Controls.Add(lblRisultato);
            lblRisultato.BringToFront();
            Application.Run(frmHost);
            return iRisultato;
        }
    }
}
