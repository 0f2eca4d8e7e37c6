/*
 * Stand-in for the Windows network logon of mpr.dll: WNetAddConnection2 connects this logon session
 * to a share \\server\share with a user name and password. The stand-in checks the credentials
 * against the local accounts that the System.DirectoryServices stand-in keeps in accounts.txt
 * (ZALVIRIA_WINSTUB_DIR, else <temp>/ZalviriaRDP/winstub; user lines "U<TAB>name<TAB>crypt(3) hash<TAB>
 * UserFlags<TAB>..."), refuses unknown users, wrong passwords and disabled accounts, and remembers
 * each connection made in this process, as Windows does for the logon session.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
        public const int ERROR_LOGON_FAILURE = 1326;
        public const int ERROR_ACCOUNT_DISABLED = 1331;
        private const int UF_ACCOUNT_DISABLE = 0x0002;

        private static readonly object sync = new object();
        private static readonly Dictionary<string, string> connections = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        [DllImport("libcrypt.so.1", EntryPoint = "crypt")]
        private static extern IntPtr Crypt(string key, string salt);

        /// <summary>
        /// Connects to resource.RemoteName (\\server\share) as username ("name" or "domain\name").
        /// Returns NO_ERROR or a Windows error code.
        /// </summary>
        public static int WNetAddConnection2(NetResource resource, string password, string username, int flags)
        {
            string share = resource == null ? null : resource.RemoteName;
            if (share == null || !share.StartsWith(@"\\") || share.Substring(2).Split('\\').Length != 2) return ERROR_BAD_NET_NAME;
            string name = (username ?? string.Empty).Substring((username ?? string.Empty).LastIndexOf('\\') + 1);

            string[] user = FindUser(name);
            if (user == null || !user[2].StartsWith("$")) return ERROR_LOGON_FAILURE;
            lock (sync)
            {
                IntPtr computed = Crypt(password ?? string.Empty, user[2]);
                if (computed == IntPtr.Zero || Marshal.PtrToStringAnsi(computed) != user[2]) return ERROR_LOGON_FAILURE;
                if ((int.Parse(user[3]) & UF_ACCOUNT_DISABLE) != 0) return ERROR_ACCOUNT_DISABLED;

                string connected;
                if (connections.TryGetValue(share, out connected) && !string.Equals(connected, user[1], StringComparison.OrdinalIgnoreCase))
                    return ERROR_SESSION_CREDENTIAL_CONFLICT;
                connections[share] = user[1];
            }
            return NO_ERROR;
        }

        private static string[] FindUser(string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR");
            string file = Path.Combine(string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "winstub") : dir, "accounts.txt");
            if (!File.Exists(file)) return null;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('\t');
                if (f.Length >= 4 && f[0] == "U" && string.Equals(f[1], name, StringComparison.OrdinalIgnoreCase)) return f;
            }
            return null;
        }
    }
}
