using Zalviria.RDP.Common.Caching;
using System.Linq.Expressions;
using System.Windows.Forms;
using Zalviria.Win.Core.Utilities;
using Microsoft.Win32;

namespace Zalviria.RDP.Services.Common.Caching
{
    /// <summary>
    /// This class provides various caching options.
    /// </summary>
    public class Cache : CacheCommon
    {
        #region Singleton implementation

        /// <summary>
        /// Held in a static field for the life of the process, so every caller shares one cache and
        /// sees values stored by any property.
        /// </summary>
        static Cache instance = null;

        const string REG_KEY_MY_DOCUMENTS_PATH = "MyDocumentsPath";

        /// <summary>
        /// A private constructor to avoid initialization.
        /// </summary>
        Cache() : base("Zalviria.RDP.Services")
        {
        }

        /// <summary>
        /// Returns a singleton instance of Cache class.
        /// </summary>
        public static Cache Instance
        {
            get
            {
                // Created on first access to Instance, not when the type loads.
                if (instance == null)
                {
                    instance = new Cache();
                }
                return instance;
            }
        }

        #endregion

        #region Application Paths

        public string ApplicationPath
        {
            get
            {
                // Each property computes its value once and then serves the cached item. A changed
                // startup path or registry value is not picked up while the key stays in the
                // cache.
                var key = BuildKey(() => ApplicationPath);
                if (!Contains(key))
                {
                    var path = Application.StartupPath;
                    // Order matters: this specific rewrite must run before the general 'Services\'
                    // one, which would otherwise turn it into 'Server\DataService'. Example:
                    // C:\App\Services\DataService becomes C:\App\Server, and C:\App\Services\Host
                    // becomes C:\App\Server\Host. Replace is case-sensitive, and a path with no
                    // match is kept as is.
                    path = path.Replace(@"Services\DataService", @"Server");
                    path = path.Replace(@"Services\", @"Server\");
                    // This rewrites a dot-separated folder name, which the backslash replacements
                    // above leave alone: ...Services.DataServiceHost becomes ...Server.APP.
                    path = path.Replace(@"Services.DataServiceHost", @"Server.APP");
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }

        /// <summary>
        /// The application information storage file with full path.
        /// </summary>
        public string AppInfoFile
        {
            get
            {
                var key = BuildKey(() => AppInfoFile);
                if (!Contains(key))
                {
                    // Plain concatenation, so DatabasePath is expected without a trailing
                    // separator; otherwise the result holds a doubled backslash.
                    var path = DatabasePath + @"\AppInfo.dat";
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }

        /// <summary>
        /// The directory information storage file with full path.
        /// </summary>
        public string DirInfoFile
        {
            get
            {
                var key = BuildKey(() => DirInfoFile);
                if (!Contains(key))
                {
                    var path = DatabasePath + @"\DirInfo.dat";
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }

        /// <summary>
        /// The user information storage file path with username to get full path.
        /// </summary>
        public string UserInfoFile
        {
            get
            {
                var key = BuildKey(() => UserInfoFile);
                if (!Contains(key))
                {
                    var path = DatabasePath + @"\Users\{0}\UserInfo.dat";
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }

        /// <summary>
        /// The user activity storage file path with username to get full path.
        /// </summary>
        public string UserActivityFile
        {
            get
            {
                var key = BuildKey(() => UserActivityFile);
                if (!Contains(key))
                {
                    // Uses the same {0} placeholder as UserInfoFile; both files sit in the
                    // per-user folder under UserInfoDirectory.
                    var path = DatabasePath + @"\Users\{0}\UserActivity.dat";
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }

        /// <summary>
        /// The user information storage directory path.
        /// </summary>
        public string UserInfoDirectory
        {
            get
            {
                var key = BuildKey(() => UserInfoDirectory);
                if (!Contains(key))
                {
                    var path = DatabasePath + @"\Users";
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }

        #endregion

        /// <summary>
        /// Shared domain name to login or to get any user activities.
        /// </summary>
        public string DomainOrServerName
        {
            get
            {
                var key = BuildKey(() => DomainOrServerName);
                if (!Contains(key))
                {
                    var name = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DOMAIN_OR_SERVER_NAME);
                    // A missing, empty or blank registry value falls back to the local machine
                    // name, so this property never returns a blank name.
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        name = System.Environment.MachineName;
                    }
                    AddItem(key, name);
                }
                return GetItem<string>(key);
            }
        }

        /// <summary>
        /// Maintenance mode flag to reject user logins and their activities.
        /// </summary>
        public bool MaintenanceMode
        {
            get
            {
                var key = BuildKey(() => MaintenanceMode);
                if (!Contains(key))
                {
                    var mode = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_MAINTENANCE_MODE);
                    if (string.IsNullOrWhiteSpace(mode))
                    {
                        // An absent or blank value means maintenance is off.
                        mode = "False";
                    }
                    // bool.Parse accepts only True or False, in any case and with surrounding
                    // whitespace. A value such as 1 or yes throws FormatException before AddItem,
                    // so nothing is cached and every read throws again.
                    AddItem(key, bool.Parse(mode));
                }
                return GetItem<bool>(key);
            }
        }

        /// <summary>
        /// Default My Documents path for service account to find user startup program path.
        /// </summary>
        public string MyDocumentsPath
        {
            get
            {
                var key = BuildKey(() => MyDocumentsPath);
                if (!Contains(key))
                {
                    var path = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_MY_DOCUMENTS_PATH);
                    // A missing value is cached as an empty string rather than null, so callers
                    // always get a non-null string and the registry is read only once.
                    path = path ?? string.Empty;
                    AddItem(key, path);
                }
                return GetItem<string>(key);
            }
        }
    }
}
