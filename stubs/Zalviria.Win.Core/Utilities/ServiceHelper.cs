// Stand-in for the maker's Zalviria.Win.Core library (WCF client helper), which cannot be had.
using System;
using System.ServiceModel;

namespace Zalviria.Win.Core.Utilities
{
    /// <summary>
    /// Calls a WCF service of contract T at a URL over basic HTTP, closing the channel afterwards.
    /// </summary>
    public static class ServiceHelper<T>
    {
        public static void Call(Action<T> action, string url, int timeoutSeconds = 60)
        {
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.OpenTimeout = binding.SendTimeout = binding.ReceiveTimeout = TimeSpan.FromSeconds(timeoutSeconds);
            ChannelFactory<T> factory = new ChannelFactory<T>(binding, new EndpointAddress(url));
            try
            {
                T channel = factory.CreateChannel();
                action(channel);
                ((IClientChannel)channel).Close();
                factory.Close();
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}
