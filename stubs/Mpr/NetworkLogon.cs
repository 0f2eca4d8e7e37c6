/*
 * Stand-in for the Windows network logon of mpr.dll: WNetAddConnection2 connects this logon session
 * to a share \\server\share with a user name and password. The credentials are checked by LogonUser
 * of the native stand-in (stubs/Zalviria.Win.Native), against the local accounts that the
 * System.DirectoryServices stand-in keeps, so unknown users, wrong passwords and disabled accounts
 * are refused; each connection made in this process is remembered, as Windows does for the logon
 * session.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mpr
{
    /// <summary>
    /// The NETRESOURCE fields the callers set.
    /// </summary>
    public class NetResource
    {
        public string RemoteName;
    }

    public static class NetworkLogon
    {
        public const int NO_ERROR = 0;
        public const int ERROR_BAD_NET_NAME = 67;
        public const int ERROR_SESSION_CREDENTIAL_CONFLICT = 1219;
        private const int LOGON32_LOGON_NETWORK = 3;

        private static readonly object sync = new object();
        private static readonly Dictionary<string, string> connections = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        [DllImport("libzalviria-winapi.so", SetLastError = true)]
        private static extern bool LogonUser(string user, string domain, [MarshalAs(UnmanagedType.LPWStr)] string password, int logonType, int provider, out IntPtr token);

        [DllImport("libzalviria-winapi.so")]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Connects to resource.RemoteName (\\server\share) as username ("name" or "domain\name").
        /// Returns NO_ERROR or a Windows error code.
        /// </summary>
        public static int WNetAddConnection2(NetResource resource, string password, string username, int flags)
        {
            string share = resource == null ? null : resource.RemoteName;
            if (share == null || !share.StartsWith(@"\\") || share.Substring(2).Split('\\').Length != 2) return ERROR_BAD_NET_NAME;
            string name = (username ?? string.Empty).Substring((username ?? string.Empty).LastIndexOf('\\') + 1);

            IntPtr token;
            if (!LogonUser(name, null, password ?? string.Empty, LOGON32_LOGON_NETWORK, 0, out token)) return Marshal.GetLastWin32Error();
            CloseHandle(token);
            lock (sync)
            {
                string connected;
                if (connections.TryGetValue(share, out connected) && !string.Equals(connected, name, StringComparison.OrdinalIgnoreCase))
                    return ERROR_SESSION_CREDENTIAL_CONFLICT;
                connections[share] = name;
            }
            return NO_ERROR;
        }
    }
}
