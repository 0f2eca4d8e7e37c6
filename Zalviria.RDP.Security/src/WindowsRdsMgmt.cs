/*
 * Wraps the terminal-services session API so callers can query, list, log off and disconnect user
 * sessions on the local server, and trim them to the licensed count. Every public method follows
 * the same pattern: create a new TerminalServicesManager, call GetSessions, pick the matching
 * session by user name or session ID, then read it or act on it. Any exception along the way is
 * logged through LogHelper and replaced by a Win32Exception with a fixed code and message from
 * ExceptionCodes, or a literal code in EnsureSessions. No session list is cached between calls, so
 * each call sees a fresh snapshot.
 */
using Zalviria.Logging;
using Zalviria.RDP.Cassia;
using Zalviria.RDP.License;
using Zalviria.RDP.Security.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;

namespace Zalviria.RDP.Security {

    /// <summary>
    /// Used through the static Instance property; the class holds no per-call state, so every
    /// method can be called in any order.
    /// </summary>
    public sealed class WindowsRdsMgmt {

        #region Constructor
        /// <summary>
        /// Private so that Instance is the only way to get an object of this class.
        /// </summary>
        private WindowsRdsMgmt() {
            // Do nothing here.
        }
        #endregion

        #region Helpers
        private int NoOfLicenses {
            get { return Zalviria.RDP.License.LicenseManager.Instance.NoOfLicenses; }
        }

        #endregion

        #region Instance
        /// <summary>
        /// Created lazily on the first read of Instance and kept for the life of the process.
        /// </summary>
        private static WindowsRdsMgmt instance = null;
        public static WindowsRdsMgmt Instance {
            get {
                if (instance == null) {
                    instance = new WindowsRdsMgmt();
                }
                return instance;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Compared as a prefix of the window station name, ignoring case.
        /// </summary>
        private const string RDP_TCP_PROTOCOL = "RDP-TCP";
        /// <summary>
        /// Counts a session as remote only when its window station name begins with
        /// RDP_TCP_PROTOCOL; for example a station named "RDP-Tcp#3" gives true, while "Console"
        /// gives false.
        /// </summary>
        private bool IsSessionRemote(ITerminalServicesSession session) {
            bool isRemote = false;

            if (session.WindowStationName.StartsWith(RDP_TCP_PROTOCOL,
                StringComparison.InvariantCultureIgnoreCase)) {
                isRemote = true;
            }
            return isRemote;
        }

        #endregion

        #region Public APIs

        /// <summary>
        /// Returns true only when the first session whose user name matches userName has a process
        /// named processName; both comparisons ignore case, and no session, no processes or no
        /// match all give false.
        /// </summary>
        public bool IsProcessRunning(string userName, string processName) {
            bool isRunning = false;
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    // When a user owns several sessions, only the first one returned by
                    // GetSessions is checked.
                    var session = userSessions
                        .FirstOrDefault(t => t.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                    if (session != null) {
                        var processes = session.GetProcesses();
                        if (processes != null && processes.Count > 0) {
                            // Matches the process name exactly apart from case, so the caller must
                            // pass it in the same form that ProcessName reports.
                            var process = processes.FirstOrDefault(t => t.ProcessName.Equals(processName, StringComparison.InvariantCultureIgnoreCase));
                            if (process != null) {
                                isRunning = true;
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // The original exception goes only to the log; the caller receives a
                // Win32Exception with a fixed code and message and no inner exception.
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_PROCESS_RUNNING_STATUS_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_PROCESS_RUNNING_STATUS_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
            return isRunning;
        }

        /// <summary>
        /// True when at least one session's user name equals userName, ignoring case; an empty or
        /// null session list gives false.
        /// </summary>
        public bool IsSessionExists(string userName) {
            bool exists = false;
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    var session = userSessions
                        .FirstOrDefault(t => t.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                    if (session != null)
                        exists = true;
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_EXISTS_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_EXISTS_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
            return exists;
        }

        /// <summary>
        /// True only when the user's first session is in the Active state and its client name
        /// differs from machineName; for example user "alice" active from client "PC2" gives true
        /// for machineName "PC1" but false for "PC2".
        /// </summary>
        public bool IsSessionActive(string userName, string machineName) {
            bool isActive = false;
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    var session = userSessions
                        .FirstOrDefault(t => t.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                    if (session != null) {
                        // A disconnected or idle session, or one whose client is machineName
                        // itself, leaves the result false.
                        if (session.ConnectionState == Zalviria.RDP.Cassia.ConnectionState.Active &&
                            !session.ClientName.Equals(machineName, StringComparison.InvariantCultureIgnoreCase)) {
                            isActive = true;
                        }
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                // Code 12 is the only signal callers get.
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_ACTIVE_CHECK_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_ACTIVE_CHECK_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
            return isActive;
        }

        /// <summary>
        /// Looks up the user's first session and delegates the remote test to IsSessionRemote; a
        /// missing session gives false rather than an exception.
        /// </summary>
        public bool IsRemoteSession(string userName) {
            bool isRemote = false;
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    var session = userSessions
                        .FirstOrDefault(t => t.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                    if (session != null) {
                        isRemote = IsSessionRemote(session);
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_TYPE_CHECK_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_TYPE_CHECK_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
            return isRemote;
        }

        /// <summary>
        /// Logs off the first session whose user name matches; when no session matches, the method
        /// returns silently without any exception.
        /// </summary>
        public void Logoff(string userName) {
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    var session = userSessions
                        .FirstOrDefault(t => t.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                    if (session != null) {
                        session.Logoff();
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_MSG);
            }
            finally {
                if (manager != null) {
                    manager = null;
                }
            }
        }

        /// <summary>
        /// Same as the user-name overload, but matches on the numeric session ID, which picks out
        /// one session even when a user has several.
        /// </summary>
        public void Logoff(int sessionID) {
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    // Equals on the boxed int compares values, so this is an exact ID match.
                    var session = userSessions.FirstOrDefault(t => t.SessionId.Equals(sessionID));
                    if (session != null) {
                        session.Logoff();
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_LOGOFF_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
        }

        /// <summary>
        /// Disconnects the user's first matching session and leaves it on the server; a missing
        /// session is silently ignored.
        /// </summary>
        public void Disconnect(string userName) {
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    var session = userSessions
                        .FirstOrDefault(t => t.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                    if (session != null) {
                        session.Disconnect();
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
        }

        /// <summary>
        /// Disconnects the session with the given ID; no match means nothing is done and nothing is
        /// thrown.
        /// </summary>
        public void Disconnect(int sessionID) {
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    var session = userSessions
                        .FirstOrDefault(t => t.SessionId.Equals(sessionID));
                    if (session != null) {
                        session.Disconnect();
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_DISCONNECT_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
        }

        /// <summary>
        /// ListSessions converts the library state into this enum by its integer value, so members
        /// must keep this order: Active is 0, Connected is 1 and so on up to Initializing at 9.
        /// </summary>
        public enum ConnectionState : int {
            Active, Connected, ConnectQuery, Shadowing, Disconnected,
            Idle, Listening, Reset, Down, Initializing
        }

        /// <summary>
        /// A read-only snapshot of one session: every value is set once in the constructor and the
        /// setters are private.
        /// </summary>
        public class RemoteSession {
            private string userName;
            private int sessionID;
            private string clientIP;
            private string clientName;
            private DateTime loginTime;
            private DateTime connectTime;
            private DateTime disconnectTime;
            private TimeSpan idleTime;
            private ConnectionState connectionState;
            

            /// <summary>
            /// Takes the client address as an IPAddress but stores it as text.
            /// </summary>
            public RemoteSession(string userName, int sessionID, IPAddress clientIP,
                string clientName, DateTime loginTime, DateTime connectTime,
                DateTime disconnectTime, TimeSpan idleTime,
                ConnectionState connectionState) {
                this.UserName = userName;
                this.SessionID = sessionID;
                // A session with no client address stores an empty string, so ClientIP is never
                // null from this constructor.
                this.ClientIP = clientIP == null ? string.Empty : clientIP.ToString();
                this.ClientName = clientName;
                this.LoginTime = loginTime;
                this.ConnectTime = connectTime;
                this.DisconnectTime = disconnectTime;
                this.IdleTime = idleTime;
                this.State = connectionState;
            }

            public string UserName {
                get { return this.userName; }
                private set { this.userName = value; }
            }

            public int SessionID {
                get { return this.sessionID; }
                private set { this.sessionID = value; }
            }

            public string ClientIP {
                get { return this.clientIP; }
                private set { this.clientIP = value; }
            }

            public string ClientName {
                get { return this.clientName; }
                private set { this.clientName = value; }
            }

            public DateTime LoginTime {
                get { return this.loginTime; }
                private set { this.loginTime = value; }
            }

            public DateTime ConnectTime {
                get { return this.connectTime; }
                private set { this.connectTime = value; }
            }

            public DateTime DisconnectTime {
                get { return this.disconnectTime; }
                private set { this.disconnectTime = value; }
            }

            public TimeSpan IdleTime {
                get { return this.idleTime; }
                private set { this.idleTime = value; }
            }

            public ConnectionState State {
                get { return this.connectionState; }
                private set { this.connectionState = value; }
            }
        }

        /// <summary>
        /// Returns null when GetSessions yields null or no sessions, and otherwise a list that is
        /// empty if no session has a user name, so callers must handle both cases.
        /// </summary>
        public List<RemoteSession> ListSessions() {
            List<RemoteSession> remoteSessions = null;
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    // The list is created only once there is at least one session, which is why
                    // the null and empty results differ.
                    remoteSessions = new List<RemoteSession>();
                    foreach (var session in userSessions) {
                        // Sessions with an empty or whitespace user name are left out of the
                        // result.
                        if (string.IsNullOrWhiteSpace(session.UserName)) {
                            // Skip sessions with no user.
                            continue;
                        }

                        // The state is cast by its numeric value into the nested ConnectionState
                        // enum; Convert.ToDateTime gives DateTime.MinValue when a time value is
                        // null.
                        RemoteSession remoteSession = new RemoteSession(session.UserName,
                            session.SessionId,
                            session.ClientIPAddress, session.ClientName,
                            Convert.ToDateTime(session.LoginTime), Convert.ToDateTime(session.ConnectTime),
                            Convert.ToDateTime(session.DisconnectTime), session.IdleTime, (ConnectionState)session.ConnectionState);
                        remoteSessions.Add(remoteSession);
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_LIST_EXCEPTION_CODE, ExceptionCodes.REMOTE_DESKTOP_SERVICES_SESSION_LIST_EXCEPTION_MSG);
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
            return remoteSessions;
        }

        

        /// <summary>
        /// Keeps at most the licensed number of user sessions, logging off those that connected
        /// most recently until the count fits.
        /// </summary>
        public void EnsureSessions() {
            ITerminalServicesManager manager = null;
            try {
                manager = new TerminalServicesManager();
                var userSessions = manager.GetSessions();
                if (userSessions != null && userSessions.Count > 0) {
                    // Only sessions with a user name count against the licence, so listener or
                    // system sessions are never logged off here.
                    List<ITerminalServicesSession> filetredList = userSessions.Where(t => (!string.IsNullOrWhiteSpace(t.UserName))).ToList();
                    if (filetredList != null && filetredList.Count > 0) {
                        // Sorted by ascending ConnectTime, so the last element is the newest
                        // connection and the earliest sessions survive.
                        List<ITerminalServicesSession> sortedList = filetredList.OrderBy(t => t.ConnectTime).ToList();
                        if (sortedList != null && sortedList.Count > 0) {
                            // If Validate(true) reports a valid licence, its NoOfLicenses is the
                            // limit; otherwise only one session is allowed.
                            int noOfLicenses = Zalviria.RDP.License.LicenseManager.Instance.Validate(true).Key ? Zalviria.RDP.License.LicenseManager.Instance.NoOfLicenses : 1;
                            // For example with five user sessions and three licences the loop runs
                            // twice, logging off the two newest and keeping the three oldest.
                            while (sortedList.Count > noOfLicenses) {
                                // Get the last element in the list.
                                var lastSession = sortedList.Last();
                                if (lastSession != null) {
                                    // Removal from sortedList happens whatever the Logoff outcome,
                                    // so each pass shrinks the list by one and the loop ends; if
                                    // Logoff throws, the catch below ends the whole method
                                    // instead.
                                    lastSession.Logoff();
                                }

                                // Remove the last element from the list.
                                sortedList.Remove(lastSession);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                LogHelper.WriteLog(ex);
                // Unlike the other methods, this code and message are written inline rather than
                // taken from ExceptionCodes.
                throw new Win32Exception(17, "Error occured while ensuring whether currently connected sessions are valid (as per licensing norms).");
            } finally {
                if (manager != null) {
                    manager = null;
                }
            }
        }
        #endregion
    }
}
