// Start of the stand-in for the WebServiceVisureDTT service (see ServizioVisureDTT.cs).
// Uso: VisureDTT.exe [porta] [file dati]   (predefiniti: 8709, veicoli.xml accanto all'eseguibile)
using System;
using System.IO;
using System.Threading;

namespace VisureDTT
{
    class Program
    {
        static void Main(string[] args)
        {
            int iPorta = args.Length > 0 ? int.Parse(args[0]) : 8709;
            String strDati = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "veicoli.xml");
            new ServizioVisureDTT(strDati).Avvia(iPorta);
            Console.WriteLine("VisureDTT in ascolto su http://127.0.0.1:" + iPorta + "/VisureDTT/WebServiceVisureDTT.asmx");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
