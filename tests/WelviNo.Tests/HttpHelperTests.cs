/*
 * Runs a local HttpListener that answers /package.7z with a length of 1234 and any other path with
 * 404, then checks HttpHelper's accessibility test and content length against it.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WelviNo.Helper;
using Xunit;

namespace WelviNo.Tests
{
    public class HttpHelperTests
    {
        [Fact]
        public void ServedFileIsAccessibleWithItsLengthAndMissingFileIsNot()
        {
            var port = FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Task.Run(() =>
                {
                    // Serves exactly three requests, one for each helper call below, and then
                    // stops reading.
                    for (var i = 0; i < 3; i++)
                    {
                        var context = listener.GetContext();
                        if (context.Request.Url.AbsolutePath == "/package.7z")
                            context.Response.ContentLength64 = 1234;
                        else
                            context.Response.StatusCode = 404;
                        // Closing sends the response with no body, only the length or status set
                        // above.
                        context.Response.Close();
                    }
                });

                var url = "http://127.0.0.1:" + port + "/";
                Assert.True(HttpHelper.IsWebFileAccessible(url + "package.7z"));
                Assert.False(HttpHelper.IsWebFileAccessible(url + "missing.7z"));
                Assert.Equal(1234, HttpHelper.GetContentLength(url + "package.7z"));
            }
        }

        /// <summary>
        /// Binding to port 0 makes the system pick a free port; stopping the socket frees that port
        /// again for the HttpListener.
        /// </summary>
        private static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }
    }
}
