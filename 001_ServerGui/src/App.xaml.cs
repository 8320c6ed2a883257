using System.Windows;

namespace ServerGui
{
    public partial class App : Application
    {
        /// <summary>
        /// Runs the licence and trial check before the main window exists. Its message boxes are
        /// the only windows then, so the program ends explicitly (App.xaml) until the main window
        /// is shown, and with the main window afterwards.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            log4net.Config.XmlConfigurator.Configure();

            // The static constructor of Registration makes the first call; this is the second one.
            if (!Abstract.Registration.CheckMe(true))
            {
                Shutdown();
                return;
            }

            // shown while the main window is made, closed once it is shown
            SplashScreen2 splash = new SplashScreen2();
            splash.Show();

            MainWindow = new MainWindow();
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            MainWindow.Show();
            splash.Close();
        }
    }
}
