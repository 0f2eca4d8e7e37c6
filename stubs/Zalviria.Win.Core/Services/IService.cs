// Stand-in for the maker's Zalviria.Win.Core library: service marker and monitor contracts.
namespace Zalviria.Win.Core.Services
{
    public interface IService { }

    public interface IServiceMonitor
    {
        bool IsReachable();
    }
}
