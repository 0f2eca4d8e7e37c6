/*
 * Lists remote sessions in a given state and logs off or disconnects a session by id. Each call
 * goes to a new data-layer SessionManager that is disposed before the method returns. Any failure
 * is logged and replaced by a BusinessException whose code names the operation: 550 for list, 551
 * for logoff and 552 for disconnect.
 */
using System;
using System.Collections.Generic;
using Zalviria.Logging;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using DAL = Zalviria.RDP.Services.DAL;

namespace Zalviria.RDP.Services.BAL
{
    public class SessionManager : BALBase
    {
        /// <summary>
        /// This flag is separate from the base class's own private flag. The override sets it and
        /// still chains to base.Dispose, so the step at each level runs only once.
        /// </summary>
        private bool disposed = false;

        // Constructor
        public SessionManager()
        {
        }

        // Dispose implementation for SessionManager
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }

            // Call dispose of base class
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the list the data layer builds for state. The null initial value comes back only
        /// if that call itself yields null, because every failure throws.
        /// </summary>
        public List<ERemoteSession> List(SessionState state)
        {
            List<ERemoteSession> eRemoteSessions = null;

            try
            {
                using (DAL.SessionManager sessionManager = new DAL.SessionManager())
                {
                    eRemoteSessions = sessionManager.List(state);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                // The new exception carries only the code and message, so the original cause
                // survives only in the log. Both clauses produce the same code, so callers cannot
                // tell a database failure from any other kind.
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_SESSION_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_SESSION_EXCEPTION_MSG);
            }

            return eRemoteSessions;
        }

        public void Logoff(int sessionID)
        {
            try
            {
                using (DAL.SessionManager sessionManager = new DAL.SessionManager())
                {
                    sessionManager.Logoff(sessionID);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.BAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG);
            }
        }

        public void Disconnect(int sessionID)
        {
            try
            {
                using (DAL.SessionManager sessionManager = new DAL.SessionManager())
                {
                    sessionManager.Disconnect(sessionID);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.BAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG);
            }
        }
    }
}
