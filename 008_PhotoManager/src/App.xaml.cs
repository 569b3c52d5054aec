using System.Windows;

namespace PhotoManager
{
    public partial class App : Application
    {
        public delegate void HandlerAppClosing();

        /// <summary>
        /// Raised when the application closes, so the window can hand on the files it wrote.
        /// </summary>
        public static event HandlerAppClosing OnAppClosing;

        protected override void OnExit(ExitEventArgs e)
        {
            HandlerAppClosing hdlAppClosing = OnAppClosing;
            if (hdlAppClosing != null)
            {
                hdlAppClosing();
            }
            base.OnExit(e);
        }
    }
}
