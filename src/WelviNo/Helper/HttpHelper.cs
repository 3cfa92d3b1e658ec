using System.Net;
using System.Security.Cryptography;
using System.IO;

namespace WelviNo.Helper
{
    public class HttpHelper
    {
        /// <summary>
        /// Stellt fest, ob die Webdatei erreichbar ist
        /// </summary>
        public static bool IsWebFileAccessible(string url, int timeout = 5000, NetworkCredential networkCredential = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);

            request.Method = "HEAD"; // Der Trick welcher den Request heeeeel schnell   

            request.Timeout = timeout; // Prüfung nach 5000ms abbrechen 

            //Wenn vorhandne setzen
            if (networkCredential != null)
                request.Credentials = networkCredential;

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    if (response.StatusCode == HttpStatusCode.OK && response.ContentLength != -1)    // Prüfung ob Response vorhanden
                        return true;
            }
            catch
            {
            }
            return false;
        }

        public static long GetContentLength(string url, int timeout = 5000, NetworkCredential networkCredential = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);

            request.Method = "HEAD"; // Der Trick welcher den Request heeeeel schnell   

            request.Timeout = timeout; // Prüfung nach 5000ms abbrechen 

            //Wenn vorhandne setzen
            if (networkCredential != null)
                request.Credentials = networkCredential;

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    return response.ContentLength;
                
            }
            catch
            {
            }

            return 0;
        }
    }
}
