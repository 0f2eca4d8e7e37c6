/*
 * Stand-in for the Remote Desktop Services session host of this machine. Sessions live in
 * sessions.txt in the stand-in folder (ZALVIRIA_WINSTUB_DIR, else <temp>/ZalviriaRDP/winstub),
 * shared by every process on the machine. A session comes into being when a remote client logs
 * on (Logon: the account stand-in checks the user name and password through LogonUser, and a user
 * who already has a session is reconnected to it, as with one session per user); it ends with
 * Logoff and stays, reconnectable, after Disconnect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Zalviria.RDP.Cassia
{
    public class TerminalServicesManager : ITerminalServicesManager
    {
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int ERROR_CTX_WINSTATION_NOT_FOUND = 7022;
        private static readonly object sync = new object();

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, IntPtr lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr hToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        public IList<ITerminalServicesSession> GetSessions()
        {
            return Load().Cast<ITerminalServicesSession>().ToList();
        }

        /// <summary>
        /// A remote desktop client logs on to this server. Throws Win32Exception when the
        /// credentials are refused.
        /// </summary>
        public ITerminalServicesSession Logon(string userName, string password, string clientName, IPAddress clientIPAddress)
        {
            IntPtr token;
            IntPtr passwordString = Marshal.StringToHGlobalUni(password);
            bool logonResult = LogonUser(userName, ".", passwordString, LOGON32_LOGON_INTERACTIVE, 0, out token);
            int error = Marshal.GetLastWin32Error();
            Marshal.ZeroFreeGlobalAllocUnicode(passwordString);
            if (!logonResult)
                throw new Win32Exception(error);
            CloseHandle(token);

            TerminalServicesSession result = null;
            Update(sessions =>
            {
                DateTime now = DateTime.Now;
                result = sessions.FirstOrDefault(s => s.UserName.Equals(userName, StringComparison.InvariantCultureIgnoreCase));
                if (result == null)
                {
                    result = new TerminalServicesSession { SessionId = Math.Max(1, sessions.Select(s => s.SessionId).DefaultIfEmpty(0).Max()) + 1, UserName = userName, LoginTime = now };
                    sessions.Add(result);
                }
                result.WindowStationName = "RDP-Tcp#" + result.SessionId;
                result.ClientName = clientName ?? string.Empty;
                result.ClientIPAddress = clientIPAddress;
                result.ConnectionState = ConnectionState.Active;
                result.ConnectTime = now;
                result.DisconnectTime = null;
                result.LastInputTime = now;
            });
            return result;
        }

        #region Store

        private static string FilePath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR");
                return Path.Combine(string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "winstub") : dir, "sessions.txt");
            }
        }

        private static List<TerminalServicesSession> Load()
        {
            List<TerminalServicesSession> sessions = new List<TerminalServicesSession>();
            if (!File.Exists(FilePath)) return sessions;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] f = line.Split('\t');
                if (f.Length < 10) continue;
                sessions.Add(new TerminalServicesSession
                {
                    SessionId = int.Parse(f[0], CultureInfo.InvariantCulture),
                    UserName = f[1],
                    WindowStationName = f[2],
                    ClientName = f[3],
                    ClientIPAddress = f[4].Length == 0 ? null : IPAddress.Parse(f[4]),
                    ConnectionState = (ConnectionState)int.Parse(f[5], CultureInfo.InvariantCulture),
                    LoginTime = ToDate(f[6]),
                    ConnectTime = ToDate(f[7]),
                    DisconnectTime = ToDate(f[8]),
                    LastInputTime = ToDate(f[9]),
                });
            }
            return sessions;
        }

        /// <summary>
        /// One read-modify-write of the session store, locked against other threads and processes.
        /// </summary>
        internal static void Update(Action<List<TerminalServicesSession>> change)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                using (FileStream lockFile = new FileStream(FilePath + ".lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    for (int i = 0; ; i++)
                    {
                        try { lockFile.Lock(0, 1); break; }
                        catch (IOException) { if (i > 200) throw; Thread.Sleep(25); }
                    }
                    try
                    {
                        List<TerminalServicesSession> sessions = Load();
                        change(sessions);
                        StringBuilder sb = new StringBuilder();
                        foreach (TerminalServicesSession s in sessions)
                        {
                            sb.Append(string.Join("\t", new[] {
                                s.SessionId.ToString(CultureInfo.InvariantCulture), s.UserName, s.WindowStationName, s.ClientName,
                                s.ClientIPAddress == null ? string.Empty : s.ClientIPAddress.ToString(),
                                ((int)s.ConnectionState).ToString(CultureInfo.InvariantCulture),
                                FromDate(s.LoginTime), FromDate(s.ConnectTime), FromDate(s.DisconnectTime), FromDate(s.LastInputTime) })).Append('\n');
                        }
                        string temp = FilePath + ".tmp";
                        File.WriteAllText(temp, sb.ToString());
                        if (File.Exists(FilePath)) File.Replace(temp, FilePath, null); else File.Move(temp, FilePath);
                    }
                    finally
                    {
                        lockFile.Unlock(0, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a change on one stored session; the session must still exist.
        /// </summary>
        internal static void Update(int sessionId, Action<List<TerminalServicesSession>, TerminalServicesSession> change)
        {
            Update(sessions =>
            {
                TerminalServicesSession stored = sessions.FirstOrDefault(s => s.SessionId == sessionId);
                if (stored == null)
                    throw new Win32Exception(ERROR_CTX_WINSTATION_NOT_FOUND);
                change(sessions, stored);
            });
        }

        private static DateTime? ToDate(string s)
        {
            return s.Length == 0 ? (DateTime?)null : DateTime.FromBinary(long.Parse(s, CultureInfo.InvariantCulture));
        }

        private static string FromDate(DateTime? d)
        {
            return d.HasValue ? d.Value.ToBinary().ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Stand-in for one Remote Desktop Services session, as last read from the session store.
    /// </summary>
    internal class TerminalServicesSession : ITerminalServicesSession
    {
        public int SessionId { get; set; }
        public string UserName { get; set; }
        public string WindowStationName { get; set; }
        public string ClientName { get; set; }
        public IPAddress ClientIPAddress { get; set; }
        public ConnectionState ConnectionState { get; set; }
        public DateTime? LoginTime { get; set; }
        public DateTime? ConnectTime { get; set; }
        public DateTime? DisconnectTime { get; set; }
        public DateTime? LastInputTime { get; set; }

        /// <summary>
        /// No input reaches a stand-in session, so the last input is the time of its connection.
        /// </summary>
        public TimeSpan IdleTime
        {
            get { return LastInputTime.HasValue ? DateTime.Now - LastInputTime.Value : TimeSpan.Zero; }
        }

        /// <summary>
        /// No program runs inside a stand-in session on this machine.
        /// </summary>
        public IList<ITerminalServicesProcess> GetProcesses()
        {
            return new List<ITerminalServicesProcess>();
        }

        public void Logoff()
        {
            TerminalServicesManager.Update(SessionId, (sessions, stored) => sessions.Remove(stored));
            ConnectionState = ConnectionState.Down;
        }

        public void Disconnect()
        {
            DateTime now = DateTime.Now;
            TerminalServicesManager.Update(SessionId, (sessions, stored) =>
            {
                stored.ConnectionState = ConnectionState.Disconnected;
                stored.WindowStationName = string.Empty;
                stored.DisconnectTime = now;
            });
            ConnectionState = ConnectionState.Disconnected;
            WindowStationName = string.Empty;
            DisconnectTime = now;
        }
    }
}
