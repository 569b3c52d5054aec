// Start of the stand-in for the CDPD services WSEngine and VerificaTipo (see ServiziSYSATRO.cs).
// Uso: ServiziSYSATRO.exe [porta] [file dati]   (predefiniti: 8790, dati.xml accanto all'eseguibile)
using System;
using System.IO;
using System.Threading;

namespace ServiziSYSATRO
{
    class Program
    {
        static void Main(string[] args)
        {
            int iPorta = args.Length > 0 ? int.Parse(args[0]) : 8790;
            String strDati = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dati.xml");
            ServiziSYSATRO objServizi = new ServiziSYSATRO(strDati);
            objServizi.Avvia(iPorta);
            Console.WriteLine("ServiziSYSATRO in ascolto su 127.0.0.1:" + iPorta + " (" + String.Join(" ", objServizi.Prefissi) + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
