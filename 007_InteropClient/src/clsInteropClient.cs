using System;
using System.Collections.Generic;
using System.ComponentModel;         //BackgroundWorker
using System.Diagnostics;            //Process
using System.IO;                     //Per comuncare con named pipes, files
using System.IO.Pipes;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices; //Serve per compatibilità interop COM
using System.Threading;              //thread

namespace InteropClient
{
    [Guid("532F05D1-3317-4f00-B5D9-6CBB208B6B58")]
    [ComSourceInterfaces(typeof(_IInteropEvents))]
    [ClassInterface(ClassInterfaceType.None)]
    public class clsInteropClient : _IInteropMethod
    {

        #region Enumeratori,  Variabili classe
        private BackgroundWorker myBackWorker = new BackgroundWorker();
        private String v_strPathThumb = "";
        private String v_strPathFoto = "";
        private String v_strPathFirma = "";
        #endregion


        #region "Definizione dele evento"

        public event HandlerFotoComplete sparaEvento;
        public event SimpleEventHandler EventoTest;
        #endregion

        /// <summary>
        /// Controllo processo appena partito
        /// </summary>
        /// <returns></returns>
        private int waitForProcessStarted()
        {
            // 600 checks of 100 ms each. Because the counter starts at 1, this gives at most 599
            // sleeps, about 60 seconds.
            int iSecTimeout = 60 * 10; // numero di attese da 100 ms prima di andare in timeout
            int iCounterSec = 1;
            do
            {
                Thread.Sleep(100);
                iCounterSec++;            
            }
            while ((System.Diagnostics.Process.GetProcessesByName("PraticoFoto").Count() <= 0) && (iCounterSec < iSecTimeout));

            // Returns 1 on timeout and 0 once a PraticoFoto process is seen.
            if (iCounterSec >= iSecTimeout) return(1);
                return (0);
        
        }


        
        private void myBackWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion of the background listener raises the event with three empty paths.
            if (sparaEvento != null)
                sparaEvento("", "", "");
                
        }

        private void myBackWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            startListener();
        }


        private void startListener()
        {
            ///prendiamo i parametri dal named pipe server

            try
            {
                using (NamedPipeServerStream pipeServer = new NamedPipeServerStream("PhotoManagerPipe", PipeDirection.In))
                {
                    pipeServer.WaitForConnection();
                    using (StreamReader sw = new StreamReader(pipeServer))
                    {

                        String strInData;
                        // Each line read overwrites the stored paths, so the last line wins. A
                        // line with fewer fields leaves the later paths unchanged.
                        while ((strInData = sw.ReadLine()) != null)
                        {
                            List<string> v_arrPath = strInData.Split('#').ToList();
                            if (v_arrPath.Count > 0) v_strPathFoto = v_arrPath[0];
                            if (v_arrPath.Count > 1) v_strPathFirma = v_arrPath[1];
                            if (v_arrPath.Count > 2) v_strPathThumb = v_arrPath[2];
                        }
                    }
                }

            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// Apertura PraticoFoto
        /// </summary>
        /// <param name="v_strParameters"></param>
        /// <param name="v_blnWaitForExit"></param>
        /// <returns></returns>
        public string startPhotoManager(string v_strParameters, bool v_blnWaitForExit = false)
        {
            try
            {
                v_blnWaitForExit = true;
                // The application is looked for under the root of the drive that holds the system
                // directory, in the Gartavik folder, and is started through its ClickOnce shortcut.
                string strSystemFolder = Path.GetPathRoot(System.Environment.SystemDirectory);
                string photoManagerFolder = strSystemFolder + @"\Gartavik";
                string photoManagerCfgFolder = photoManagerFolder + @"\PraticoFotoCfg";
                string photoManagerShortcut = photoManagerCfgFolder + @"\Pratico Foto.appref-ms";

                // Controllo se è già in corso un'altro PraticoFoto e lo chiudo
                Process[] p = Process.GetProcessesByName("PraticoFoto");
                if (p.Count() > 0)
                {
                    // Only the first running instance is asked to close its main window, and the
                    // call waits for it to exit.
                    p[0].CloseMainWindow();
                    p[0].WaitForExit();
                }
                // The first '#'-separated field of the argument tells the photo application
                // whether the caller is waiting, for example "true#" followed by the caller's
                // parameters.
                if (v_blnWaitForExit) Process.Start(photoManagerShortcut,"true#"+v_strParameters);
                else Process.Start(photoManagerShortcut, "false#" + v_strParameters);
                // A non-zero result means no PraticoFoto process appeared before the timeout, and
                // the failure is reported as text.
                if (waitForProcessStarted()==1) return("Connessione con Pratico Foto non riuscita. Chiudere il pratico foto e riprovare." );
               
                //e lo aspetto se è necessario
                Process[] pr = Process.GetProcessesByName("PraticoFoto");
                if (v_blnWaitForExit)  
                       pr[0].WaitForExit();
              
               

                //prendiamo il nomi delle foto, thumb e firma
            String foto = v_strParameters.Split('#')[1];
                // v_strParameters must hold at least three '#'-separated fields, with the photo
                // path second and the signature path third. With fewer fields, the index throws
                // and the caught message is returned.
                String firma = v_strParameters.Split('#')[2];
                // The thumbnail sits next to the photo with "_thumb" before the extension, for
                // example C:\x\a.jpg gives C:\x\a_thumb.jpg.
                String thumb = Directory.GetParent(foto) + @"\" + Path.GetFileNameWithoutExtension(foto) + "_thumb" + Path.GetExtension(foto);

                //poi le rimandiamo all'interno dell'evento

               
                v_strPathFoto = "";
                v_strPathFirma = "";
                v_strPathThumb = "";

                //solo se i file esistono
                if (File.Exists(foto)) v_strPathFoto = foto;
                if (File.Exists(firma)) v_strPathFirma = firma;
                if (File.Exists(thumb)) v_strPathThumb = thumb;

                if (sparaEvento != null)
                {
                    sparaEvento(v_strPathFoto, v_strPathFirma, v_strPathThumb);
                }
                return ("");
            }
            catch (Exception e)
            {
                // Every error reaches the COM caller as its message text. An empty string means
                // success.
                return(e.Message);
            }
        }
    }

   
}
