/*
 * Application startup fills shared static paths: the directory of the running assembly, and a
 * TELSAVEL_Temp folder under the roaming application data folder. That folder is created if
 * missing and cleared of files older than two days. Restart launches the executable again and then
 * shuts this instance down. Startup applies the light Elysium theme with a custom accent brush and
 * a white contrast brush.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using Caliburn.Micro;
using Elysium;
using WelviNo.Helper;
using WelviNo.ViewModels.MainView;

namespace WelviNo
{
    public partial class App
    {
        /// <summary>
        /// Assigned in Bootstrapper.Configure, which also registers it for import, and used there
        /// to show the first window.
        /// </summary>
        public static WindowManager WindowManager;
        public static string ExeDirectory;
        public static string TempDirectory;
        public App()
        {
            InitializeComponent();
            ExeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            TempDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/TELSAVEL_Temp";

            // Any failure while creating or cleaning the temp folder is swallowed, so startup
            // continues without it.
            try
            {
                if (!Directory.Exists(TempDirectory))
                {
                    Directory.CreateDirectory(TempDirectory);
                }

                TempDataHelper.CleanUpTempFolder(TempDirectory, 2);
            }
            catch
            {
                
            }

        }

        public void Restart()
        {
            Process.Start(Assembly.GetExecutingAssembly().Location);
            Shutdown(); 
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Manager.Apply(this, Theme.Light, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(15, 100, 145)), new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White));
        }
    }
}
