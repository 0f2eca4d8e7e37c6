/*
 * Stand-in for the Zalviria licence servers (the primary and fallback hosts that LicenseService and
 * the server manager's licence dialog post to). It listens on this machine only, by default on
 * http://localhost:8731/ (or the prefix given as the first argument), and answers every request to
 * /Handlers/ActivationHandler.ashx with a refusal in the form LicenseManager.Update reads:
 *   <Activation Status="Refused" Message="..."/>
 * It never issues a licence. It runs until Enter is pressed or the process is ended.
 */
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace Zalviria.RDP.LicenseServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://localhost:8731/";
        public const string RefusalMessage = "This license server does not issue licenses. The request was refused.";

        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            using (HttpListener listener = Start(prefix))
            {
                Console.WriteLine("License server stand-in listening on {0} (refuses every request).", prefix);
                if (Console.IsInputRedirected)
                    Thread.Sleep(Timeout.Infinite);
                else
                    Console.ReadLine();
            }
            return 0;
        }

        /// <summary>
        /// Starts answering on the given prefix (which must end with "/") in the background.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() => Serve(listener)) { IsBackground = true };
            thread.Start();
            return listener;
        }

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string request;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = reader.ReadToEnd();

            HttpListenerResponse response = context.Response;
            string body;
            if (context.Request.Url.AbsolutePath.EndsWith("/Handlers/ActivationHandler.ashx", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("{0:s} refused a {1}-byte request from {2}", DateTime.Now, request.Length, context.Request.RemoteEndPoint);
                body = "<Activation Status=\"Refused\" Message=\"" + SecurityElement.Escape(RefusalMessage) + "\" />";
                response.ContentType = "text/xml; charset=utf-8";
            }
            else
            {
                response.StatusCode = 404;
                body = string.Empty;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
