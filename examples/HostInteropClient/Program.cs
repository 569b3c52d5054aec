using System;
using InteropClient;

namespace HostInteropClient
{
    /// <summary>
    /// Plays the host of 007: creates clsInteropClient, listens to sparaEvento and calls
    /// startPhotoManager with "gestionale#foto#firma" from its arguments, then shows the answer
    /// ("" when the photo tool ran) and the files it reported.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            clsInteropClient objClient = new clsInteropClient();
            objClient.sparaEvento += (v_strFoto, v_strFirma, v_strThumb) =>
                Console.WriteLine("sparaEvento: foto '" + v_strFoto + "', firma '" + v_strFirma + "', thumb '" + v_strThumb + "'");
            string strParametri = string.Join("#", args);
            string strEsito = objClient.startPhotoManager(strParametri);
            Console.WriteLine("startPhotoManager(\"" + strParametri + "\"): '" + strEsito + "'");
        }
    }
}
