using System.Windows;
using System;
using Microsoft.Win32;

namespace PhotoManager
{
    public static class ClickOnceHelper
    {
        public static ManageINI g_objManageINI;
        public static string g_pathConfig = "";
        public static string g_pathIni = "";
        /// <summary>
        /// Creates the config folder and INI handle, refreshes the shortcut copy, then either
        /// records the install folder in the registry on a first network-deployed run or, on other
        /// runs, shuts down unless the caller passes an accepted name.
        /// </summary>
        public static void AddShortcutToStartupGroup(string _strGestionale = "")
        {
            // Captures whether the shortcut was missing before the copy below overwrites it; the
            // first-run branch relies on that earlier state.
            bool blFileNonEsistente = false;
   

            string strDriveOperativo = System.IO.Path.GetPathRoot(Environment.SystemDirectory);
            string strDirGartavik = strDriveOperativo + "\\Gartavik";
            string strGartavikPraticoFoto = strDirGartavik + "\\PraticoFotoCfg";

            if(!System.IO.Directory.Exists(strDirGartavik))
                System.IO.Directory.CreateDirectory(strDirGartavik);

            

            if(!System.IO.Directory.Exists(strGartavikPraticoFoto))
                System.IO.Directory.CreateDirectory(strGartavikPraticoFoto);


            g_pathConfig = strGartavikPraticoFoto + "\\Pratico Foto.appref-ms";
            g_pathIni = strGartavikPraticoFoto + "\\PraticoFoto.ini";
            
            // These static fields stay empty or null until this method runs.
            g_objManageINI = new ManageINI(g_pathIni);


            if(!System.IO.File.Exists(g_pathConfig))
                blFileNonEsistente = true;



            // The source shortcut sits in an Appref-ms subfolder beside the executing assembly; if
            // it is absent, nothing is copied.
            string strFileToCopy = System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).ToString() + "\\Appref-ms\\Pratico Foto.appref-ms";

            if(System.IO.File.Exists(strFileToCopy))
                System.IO.File.Copy(strFileToCopy, g_pathConfig, true);



            // IsNetworkDeployed is tested first because CurrentDeployment throws when the app is
            // not network deployed.
            if(System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed && System.Deployment.Application.ApplicationDeployment.CurrentDeployment.IsFirstRun)
            {
                try
                {
                    // Registry errors are only shown to the user, and the method continues.
                    RegistryKey objRegSoftware = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
                    RegistryKey objRegGartavik = objRegSoftware.CreateSubKey("Gartavik");
                    RegistryKey objRegPraticoFoto = objRegGartavik.CreateSubKey("PraticoFoto");

                    objRegPraticoFoto.SetValue("RootPATH", System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location));


                }
                catch(System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Attenzione", MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // Shutdown happens only if the shortcut existed before this call, so a fresh
                // install keeps running.
                if (!blFileNonEsistente)
                    Application.Current.Shutdown();
            }
            else
            {
                // Any other value, including the default empty string or different casing,
                // triggers the warning and shutdown.
                if(_strGestionale.CompareTo("sviluppo_pc_gartavik") != 0  && _strGestionale.CompareTo("leonardo") != 0 && _strGestionale.CompareTo("galileo") != 0 && _strGestionale.CompareTo("leonardonet") != 0)
                {
                    MessageBox.Show("Pratico Foto è utilizzabile solamente all'interno dei software Gartavik Net Service", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    Application.Current.Shutdown();
                }
            }
            		
        }
    }
}
