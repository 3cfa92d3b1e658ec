using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;

namespace WelviNo.Helper
{
    public static class UacHelper
    {
        /// <summary>
        /// The function checks whether the primary Windows Identity is a local system administrator
        /// </summary>
        /// <returns>when user is an administrator return true else return false</returns>
        public static bool IsElevated()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);

            // Check if this user has the Administrator role.
            // If UAC is on, and the process is not elevated, then this will actually return false.
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// This function restart the current app with Admin Rights
        /// </summary>
        /// <returns>User clicked Yes then return true else return false</returns>
        public static bool RestartWithAdminRights()
        {
            // Launch itself as administrator
            var proc = new ProcessStartInfo();
            proc.UseShellExecute = true;
            proc.WorkingDirectory = Environment.CurrentDirectory;
            proc.FileName = Assembly.GetExecutingAssembly().Location;
            proc.Verb = "runas";

            try
            {
                Process.Start(proc);
                return true;
            }
            catch (Win32Exception)
            {
                // The user refused the elevation.
                return false;
            }
        }

        /// <summary>
        /// Prüft, ob angegebenes Verzeichnis beschreibbar ist. Wichtig für Setups ohne Adminrechte
        /// </summary>
        public static bool CanWriteInDirectory(string path)
        {
            var testFile = new FileInfo(path + "/Test.txt");
            try
            {
                if (testFile.Exists)
                {
                    testFile.Delete();
                    return true;
                }

                using (var stream = testFile.CreateText())
                {}
                testFile.Delete();
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
