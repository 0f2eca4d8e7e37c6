using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using Zalviria.RDP.Common.Services;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Services.Host
{
    /// <summary>
    /// Runs the services in one process (on Windows they are Windows services):
    /// the DataService over WCF, and the session and licence adapters. Enter stops them when
    /// run from a terminal.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Cache cache = Cache.Instance;
            string url = string.Format(cache.DataServiceUrl, ConfigurationManager.AppSettings["ServiceHost"] ?? "localhost");

            ServiceHost dataService = new ServiceHost(typeof(DataService), new Uri(url));
            dataService.AddServiceEndpoint(typeof(IDataService), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            dataService.Open();

            SessionServiceAdapter sessionService = new SessionServiceAdapter();
            sessionService.Open();
            LicenseServiceAdapter licenseService = new LicenseServiceAdapter();
            licenseService.Open();

            WinUtility.RegisterServiceProcess(cache.DataServiceName);
            WinUtility.RegisterServiceProcess(cache.SessionServiceName);
            Console.WriteLine("DataService at {0}", url);

            if (Console.IsInputRedirected)
                Thread.Sleep(Timeout.Infinite);
            Console.ReadLine();

            licenseService.Close();
            sessionService.Close();
            dataService.Close();
        }
    }
}
