/*
 * Exposes Remote Desktop sessions through the WindowsRdsMgmt.Instance singleton. List maps each
 * session to an ERemoteSession and can filter by state, while Logoff and Disconnect pass a session
 * ID straight through. The class keeps no state beyond its disposed flag, and every failure is
 * logged and rethrown as DatabaseException 1350, 1351 or 1352.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;
using Zalviria.RDP.Security;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Logging;

namespace Zalviria.RDP.Services.DAL
{
    /// <summary>
    /// Provides convenient methods for manipulating remote session
    /// </summary>
    public class SessionManager : DALBase, IDisposable
    {
        /// <summary>
        /// Makes the body of Dispose run only once per instance.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Initializes a new instance of SessionManager.
        /// </summary>
        public SessionManager()
        {

        }

        /// <summary>
        /// Releases unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">If disposing equals true, managed and unmanaged resources can be disposed. If false, only unmanaged resources can be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                }

                // Call Dispose in the base class and dispose unmanaged resources here.
                disposed = true;
            }

            // The base class is disposed on every call, outside the once-only guard.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists the specified sessions.
        /// </summary>
        /// <param name="state">The session state.</param>
        /// <returns>List of remote users.</returns>
        public List<ERemoteSession> List(SessionState state)
        {
            List<ERemoteSession> sessionList = null;

            try
            {
                sessionList = new List<ERemoteSession>();
                var sessions = WindowsRdsMgmt.Instance.ListSessions();
                // When there are no sessions, or none are reported, the method returns an empty
                // list, never null.
                if (sessions == null || sessions.Count <= 0) return sessionList;

                IEnumerable<WindowsRdsMgmt.RemoteSession> matchingSessions = null;
                // SessionState.Active selects Active connections and Disconnected selects Disconnected
                // ones; any other SessionState value applies no filter and returns all sessions.
                if (state == SessionState.Active)
                {
                    matchingSessions = sessions.Where(t => t.State == WindowsRdsMgmt.ConnectionState.Active);
                }
                else if (state == SessionState.Disconnected)
                {
                    matchingSessions = sessions.Where(t => t.State == WindowsRdsMgmt.ConnectionState.Disconnected);
                }
                else
                {
                    matchingSessions = sessions;
                }

                // The Where filter is lazy and is only evaluated while this loop enumerates it.
                foreach (var session in matchingSessions)
                {
                    var remoteSession = new ERemoteSession
                    {
                        Username = session.UserName,
                        SessionID = session.SessionID,
                        ClientIP = session.ClientIP,
                        ClientName = session.ClientName,
                        LoginTime = session.LoginTime,
                        ConnectTime = session.ConnectTime,
                        DisconnectTime = session.DisconnectTime,
                        IdleTime = session.IdleTime,
                        State = Enum.GetName(typeof(WindowsRdsMgmt.ConnectionState), session.State)
                    };

                    sessionList.Add(remoteSession);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_LIST_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.DAL_LIST_REMOTE_SESSION_EXCEPTION_MSG);
            }

            return sessionList;
        }

        /// <summary>
        /// Logoffs the specified session id.
        /// </summary>
        /// <param name="sessionID">The session id.</param>
        public void Logoff(int sessionID)
        {
            try
            {
                // The session ID is not checked here, and WindowsRdsMgmt ignores an unknown one.
                WindowsRdsMgmt.Instance.Logoff(sessionID);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_LOGOFF_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.DAL_LOGOFF_REMOTE_SESSION_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Disconnects the specified session id.
        /// </summary>
        /// <param name="sessionID">The session id.</param>
        public void Disconnect(int sessionID)
        {
            try
            {
                // Disconnect goes through the same singleton as Logoff, and any failure is
                // reported as code 1352.
                WindowsRdsMgmt.Instance.Disconnect(sessionID);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_CODE, ExceptionCodes.DAL_DISCONNECT_REMOTE_SESSION_EXCEPTION_MSG);
            }
        }
    }
}
