/*
 * Shows the about window with the program's displayed name and the version number read from the
 * executing assembly.
 */
using System.Reflection;
using System.Windows;

namespace PhotoManager
{
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            AssemblyName objAssemblyName = Assembly.GetExecutingAssembly().GetName();
            txtNome.Text = "Pratico Foto";
            txtVersione.Text = "Versione " + objAssemblyName.Version.ToString();
        }
    }
}
