// Stand-in for the maker's Zalviria.Win.Core library: service marker and monitor contracts.
using System.ServiceModel;

namespace Zalviria.Win.Core.Services
{
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        bool Ping();
    }

    public interface IServiceMonitor
    {
        bool IsReachable();
    }
}
