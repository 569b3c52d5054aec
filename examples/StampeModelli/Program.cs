/*
 * Fills a TT2112 form from positional command-line arguments and prints it, returning the print
 * result as the exit code.
 */
using System;
using GestioneStampeAspose;

namespace StampeModelli
{
    /// <summary>
    /// Fa la parte del chiamante delle classi di stampa di 005: riempie il modulo TT2112 con gli
    /// argomenti e lo manda in anteprima (stampante vuota) o alla stampante indicata.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Ten arguments reach indirizzo at args[9]. categoria (args[10]) and the S/N model
            // flag (args[11]) are optional, so with 11 arguments the category is set and the flag
            // stays false.
            if (args.Length < 10)
            {
                Console.WriteLine("Uso: StampeModelli cartella stampante(\"\"=anteprima) tipo(Conseguimento|Rinnovo|Duplicato|Conversione|Riclassificazione)");
                Console.WriteLine("     cognome nome codicefiscale datanascita luogonascita comuneresidenza indirizzo [categoria] [modello S/N]");
                return 2;
            }
            string v_strStampante = args[1];
            clsTT2112 objModulo = new clsTT2112(args[0], args.Length > 11 && args[11] == "S");
            // Enum.Parse is case-sensitive here, so "rinnovo" or an unknown type throws
            // ArgumentException, and nothing catches it.
            objModulo.TipoModulo = (clsTT2112.TipoTT2112)Enum.Parse(typeof(clsTT2112.TipoTT2112), args[2]);
            objModulo.Cognome.Valore = args[3];
            objModulo.Nome.Valore = args[4];
            objModulo.CodiceFiscale.Valore = args[5];
            objModulo.DatiNascita.DataNascita.Valore = args[6];
            objModulo.DatiNascita.Luogo.Valore = args[7];
            objModulo.DatiResidenza.Comune.Valore = args[8];
            objModulo.DatiResidenza.Indirizzo.Valore = args[9];
            if (args.Length > 10) objModulo.CategoriaPatenteRichiesta.Valore = args[10];

            // An empty printer argument, passed as "" on the command line, turns on preview; 0
            // means success, and any other value is printed with Errore and returned as the exit
            // code.
            int intEsito = objModulo.printDocument(v_strStampante, v_strStampante.Length == 0);
            Console.WriteLine(intEsito == 0 ? "Stampato: " + System.IO.Path.Combine(args[0], "temp.pdf") : "Errore: " + objModulo.Errore);
            return intEsito;
        }
    }
}
