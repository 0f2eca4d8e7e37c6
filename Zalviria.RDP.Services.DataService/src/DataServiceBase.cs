namespace Zalviria.RDP.Services
{
    /// <summary>
    /// Base class for all database data services in this namespace.
    /// </summary>
    public abstract class DataServiceBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected DataServiceBase() : base()
        {

        }
    }
}
