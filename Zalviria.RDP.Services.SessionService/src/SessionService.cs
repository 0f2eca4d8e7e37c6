/*
 * Runs the singleton WindowsRdsMgmt.EnsureSessions call behind ISessionService, so callers get a
 * method that logs any exception instead of throwing it, while SessionServiceMonitor reports the
 * service as reachable without checking anything.
 */
using Zalviria.Logging;
using Zalviria.RDP.Security;
using Zalviria.Win.Core.Services;
using Zalviria.Win.Core.Exceptions;
using System;

namespace Zalviria.RDP.Services
{
    public class SessionServiceMonitor : IServiceMonitor
    {
        #region IServiceMonitor Members

        public bool IsReachable()
        {
            return true;
        }

        #endregion IServiceMonitor Members
    }

    interface ISessionService
    {
        void EnsureSessions();
    }

    class SessionService : ISessionService
    {
        public SessionService()
        {
        }

        public void EnsureSessions()
        {
            try
            {
                WindowsRdsMgmt.Instance.EnsureSessions();
            }
            catch (SecurityException ex)
            {
                LogHelper.WriteLog(ex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
    }
}
