/*
 * Holds the server's settings in one process-wide Cache reached through Instance. Each getter
 * fills its key on the first read, from a startup-relative path, a hard-coded list, the base
 * class's service table or a registry value, and then returns the stored item. Registry-backed
 * setters write the registry first and then the cache entry. Load reads Cache.dat, decodes it,
 * deserializes a Cache and, if that yields an object, installs it as the shared instance; Save
 * runs the reverse path on the shared instance. Both log any failure and rethrow it as a
 * DatabaseException.
 */
using Zalviria.Logging;
using Zalviria.RDP.Common.Caching;
using Zalviria.RDP.Server.Common.Enumerations;
using Zalviria.RDP.Server.Common.Exceptions;
using Zalviria.Win.Core.Classes;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Zalviria.RDP.Server.Common.Caching
{
    [Serializable]
    public class Cache : CacheCommon
    {
        /// <summary>
        /// Registry value name under REG_PATH_ZALVIRIA_RDP that holds the user management mode as
        /// text.
        /// </summary>
        const string REG_KEY_USER_MANAGEMENT_SERVER = "UserManagementServer";

        /// <summary>
        /// Standard Windows key of the RDP-Tcp listener; RemotePort reads and writes its PortNumber
        /// value, which sets the port the Remote Desktop listener uses.
        /// </summary>
        const string REG_PATH_REMOTE_SETTINGS = @"System\CurrentControlSet\Control\Terminal Server\WinStations\RDP-Tcp";
        const string REG_KEY_REMOTE_PORT_NUMBER = "PortNumber";

        /// <summary>
        /// Private, so outside code reaches the shared object through Instance; Load may supply a
        /// different one.
        /// </summary>
        private Cache()
            : base("Zalviria.RDP.Server")
        {
        }
        #region Properties
        /// <summary>
        /// Shared object returned by Instance; after Load replaces it, callers still holding the
        /// earlier reference keep using the old object.
        /// </summary>
        private static Cache instance = null;

        /// <summary>
        /// DatabasePath with \Cache.dat appended; Load reads this file and Save writes it.
        /// </summary>
        private string CacheFile
        {
            get { return String.Concat(this.DatabasePath, @"\Cache.dat"); }
        }
        #endregion

        [XmlIgnore()]
        public static Cache Instance
        {
            get
            {
                // Created on the first access; every later call returns the same object until Load
                // swaps it.
                if (instance == null)
                {
                    instance = new Cache();
                }

                return instance;
            }
        }

        [XmlIgnore()]
        public string ConfigurationGuide
        {
            get
            {
                // The key is built from an expression naming this property, so each property gets
                // its own cache entry.
                string key = this.BuildKey(() => this.ConfigurationGuide);

                // The default is computed only on a miss; later reads return the stored path even
                // if the startup folder would give another value.
                if (!this.Contains(key))
                {
                    // Resolved against the folder the executable started from.
                    string location = Application.StartupPath + @"\Sys\ConfigurationGuide.xml";

                    this.AddItem(key, location);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore()]
        public string TempDirectory
        {
            get
            {
                string key = this.BuildKey(() => this.TempDirectory);

                if (!this.Contains(key))
                {
                    string location = Application.StartupPath + @"\Temp";

                    this.AddItem(key, location);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore()]
        public string DesktopFile
        {
            get
            {
                string key = this.BuildKey(() => this.DesktopFile);

                if (!this.Contains(key))
                {
                    // Placed under the shared Common Files folder, unlike the other paths, which
                    // sit under the startup folder.
                    string location = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + @"\Zalviria\alfd.exe";

                    this.AddItem(key, location);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore()]
        public string SetupHelperFile
        {
            get
            {
                string key = this.BuildKey(() => this.SetupHelperFile);

                if (!this.Contains(key))
                {
                    string location = Application.StartupPath + @"\Tools\alfih.exe";

                    this.AddItem(key, location);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore()]
        public string AdministratorUser
        {
            get
            {
                return "Administrator";
            }
        }

        [XmlIgnore()]
        public IList<string> BlockedApps
        {
            get
            {
                string key = this.BuildKey(() => this.BlockedApps);

                if (!this.Contains(key))
                {
                    // Filled once per cache with a fixed list; each entry begins with a backslash,
                    // and the BlockedDirs entries below both begin and end with one.
                    IList<string> value = new List<string>();

                    value.Add(@"\alfs.exe");
                    value.Add(@"\alfd.exe");
                    value.Add(@"\alfih.exe");
                    value.Add(@"\explorer.exe");
                    value.Add(@"\regedit.exe");
                    value.Add(@"\DongleServer.exe");
                    value.Add(@"\BusyWin14.exe");

                    this.AddItem(key, value);
                }

                return this.GetItem<IList<string>>(key);
            }
        }

        [XmlIgnore()]
        public IList<string> BlockedDirs
        {
            get
            {
                string key = this.BuildKey(() => this.BlockedDirs);

                if (!this.Contains(key))
                {
                    IList<string> value = new List<string>();

                    value.Add(@"\Drivers\");
                    value.Add(@"\Program Files\");
                    value.Add(@"\Program Files (x86)\");
                    value.Add(@"\Documents and Settings\");
                    value.Add(@"\Users\");
                    value.Add(@"\Windows\");

                    this.AddItem(key, value);
                }

                return this.GetItem<IList<string>>(key);
            }
        }

        [XmlIgnore()]
        public string DataServiceUrl
        {
            get
            {
                string key = this.BuildKey(() => this.DataServiceUrl);

                if (!this.Contains(key))
                {
                    // First throws InvalidOperationException when no service key equals
                    // DataServiceName, so the exception leaves the getter and nothing is cached.
                    string value = this.Services.First(t => t.Key.Equals(this.DataServiceName)).Value;

                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        /// <summary>
        /// Not marked XmlIgnore and kept only in the cache, with no registry copy; the default is
        /// the History page stored as its byte value.
        /// </summary>
        public byte StartupPage
        {
            get
            {
                string key = this.BuildKey(() => this.StartupPage);

                if (!this.Contains(key))
                {
                    this.AddItem(key, (byte)StartupPages.History);
                }

                return this.GetItem<byte>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.StartupPage);

                // Only the cache changes here; no registry write takes place.
                this.AddItem(key, value);
            }
        }

        [XmlIgnore()]
        public UserManagement UserManagementServer
        {
            get
            {
                string key = this.BuildKey(() => this.UserManagementServer);

                if (!this.Contains(key))
                {
                    // Blank or missing registry text falls back to Local before being parsed into
                    // a UserManagement value.
                    string mode = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_USER_MANAGEMENT_SERVER);

                    if (String.IsNullOrWhiteSpace(mode))
                    {
                        mode = "Local";
                    }

                    UserManagement value = WinUtility.ParseEnum<UserManagement>(mode);

                    this.AddItem(key, value);
                }

                return this.GetItem<UserManagement>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.UserManagementServer);

                // The registry is written before the cache, so if the write throws, the cache
                // keeps its previous value.
                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_USER_MANAGEMENT_SERVER, value, RegistryValueKind.String);

                this.AddItem(key, value);
            }
        }

        [XmlIgnore()]
        public string DomainOrServerName
        {
            get
            {
                string key = this.BuildKey(() => this.DomainOrServerName);

                if (!this.Contains(key))
                {
                    // A missing or blank registry value falls back to this computer's name.
                    string value = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DOMAIN_OR_SERVER_NAME);

                    if (String.IsNullOrWhiteSpace(value))
                    {
                        value = Environment.MachineName;
                    }

                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.DomainOrServerName);

                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DOMAIN_OR_SERVER_NAME, value, RegistryValueKind.String);

                this.AddItem(key, value);
            }
        }

        [XmlIgnore()]
        public bool MaintenanceMode
        {
            get
            {
                string key = this.BuildKey(() => this.MaintenanceMode);

                if (!this.Contains(key))
                {
                    string mode = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_MAINTENANCE_MODE);

                    if (String.IsNullOrWhiteSpace(mode))
                    {
                        mode = "False";
                    }

                    // Boolean.Parse accepts True or False in any letter case; any other non-blank
                    // text throws FormatException out of the getter, and nothing is cached.
                    bool value = Boolean.Parse(mode);

                    this.AddItem(key, value);
                }

                return this.GetItem<bool>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.MaintenanceMode);

                // Stored as the text True or False, which the getter's Boolean.Parse reads back.
                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_MAINTENANCE_MODE, value.ToString(), RegistryValueKind.String);

                this.AddItem(key, value);
            }
        }

        public List<string> PreferredGroups
        {
            get
            {
                string key = this.BuildKey(() => this.PreferredGroups);

                if (!this.Contains(key))
                {
                    // A first read caches an empty list rather than leaving the entry unset.
                    this.AddItem(key, new List<string>());
                }

                return this.GetItem<List<string>>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.PreferredGroups);

                // Any value, including null, is stored; DisplayGroups treats null the same way as
                // an empty list.
                this.AddItem(key, value);
            }
        }

        [XmlIgnore()]
        public IList<string> DisplayGroups
        {
            get
            {
                IList<string> groups = this.PreferredGroups;

                // A null or empty preferred list switches to the fallback pair; otherwise the
                // preferred list itself is returned.
                if (!(groups != null && groups.Count > 0))
                {
                    // A new list, so the fallback groups do not join the cached preferred list.
                    groups = new List<string>();

                    groups.Add(this.AdministratorUsers);
                    groups.Add(this.RemoteDesktopUsers);
                }

                return groups;
            }
        }

        [XmlIgnore()]
        public int ApplicationInstances
        {
            get
            {
                string key = this.BuildKey(() => this.ApplicationInstances);

                if (!this.Contains(key))
                {
                    // With no registry value, "3" is parsed to 3; text such as "abc" makes
                    // Int32.Parse throw FormatException, and nothing is cached.
                    string instances = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_APPLICATION_INSTANCES);

                    if (String.IsNullOrWhiteSpace(instances))
                    {
                        instances = "3";
                    }

                    int value = Int32.Parse(instances);

                    this.AddItem(key, value);
                }

                return this.GetItem<int>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.ApplicationInstances);

                // The registry is written first, so a failed write leaves the cached count
                // unchanged.
                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_APPLICATION_INSTANCES, value, RegistryValueKind.String);

                this.AddItem(key, value);
            }
        }

        [XmlIgnore()]
        public int DirectoryInstances
        {
            get
            {
                string key = this.BuildKey(() => this.DirectoryInstances);

                if (!this.Contains(key))
                {
                    string instances = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DIRECTORY_INSTANCES);

                    // With no registry value the count is 2; parse failures behave as in
                    // ApplicationInstances.
                    if (String.IsNullOrWhiteSpace(instances))
                    {
                        instances = "2";
                    }

                    int value = Int32.Parse(instances);

                    this.AddItem(key, value);
                }

                return this.GetItem<int>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.DirectoryInstances);

                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DIRECTORY_INSTANCES, value, RegistryValueKind.String);

                this.AddItem(key, value);
            }
        }

        [XmlIgnore()]
        public int RemotePortDefault
        {
            get
            {
                // The standard Remote Desktop port, used by RemotePort when the registry has no
                // PortNumber.
                return 3389;
            }
        }

        [XmlIgnore()]
        public int RemotePortSecure
        {
            get
            {
                return 62000;
            }
        }

        [XmlIgnore()]
        public int RemotePort
        {
            get
            {
                string key = this.BuildKey(() => this.RemotePort);

                if (!this.Contains(key))
                {
                    string port = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_REMOTE_SETTINGS, REG_KEY_REMOTE_PORT_NUMBER);

                    if (String.IsNullOrWhiteSpace(port))
                    {
                        // A missing or blank PortNumber becomes "3389" via RemotePortDefault and
                        // is parsed back to 3389.
                        port = this.RemotePortDefault.ToString();
                    }

                    int value = Int32.Parse(port);

                    this.AddItem(key, value);
                }

                return this.GetItem<int>(key);
            }
            set
            {
                string key = this.BuildKey(() => this.RemotePort);

                // Written as a DWORD, unlike the other registry settings in this class, which are
                // written with the String kind.
                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_REMOTE_SETTINGS, REG_KEY_REMOTE_PORT_NUMBER, value, RegistryValueKind.DWord);

                this.AddItem(key, value);
            }
        }

        #region Service Methods

        public void Load()
        {
            try
            {
                string protectedCache;

                // Any exception from reading the file is swallowed here, and an empty string is
                // passed on to decoding instead.
                try
                {
                    protectedCache = WinUtility.Read(this.CacheFile);
                }
                catch
                {
                    protectedCache = String.Empty;
                }

                string serializedCache = CryptoUtility.Decode(protectedCache);

                Cache cache = WinUtility.Deserialize<Cache>(serializedCache);

                // A null result keeps the current shared instance; otherwise the loaded object
                // replaces it, even though this method runs on the object being replaced.
                if (cache != null) Cache.instance = cache;
            }
            catch (FileIOException fioe)
            {
                LogHelper.WriteLog(fioe);

                throw new DatabaseException((int)DatabaseError.LoadReadError, ExceptionCodes.DAL_LOAD_CACHE_EXCEPTION_MSG);
            }
            catch (DecryptionException de)
            {
                LogHelper.WriteLog(de);

                throw new DatabaseException((int)DatabaseError.DecryptError, ExceptionCodes.DAL_DECRYPT_CACHE_EXCEPTION_MSG);
            }
            catch (DeserializationException dse)
            {
                LogHelper.WriteLog(dse);

                throw new DatabaseException((int)DatabaseError.DeserializeError, ExceptionCodes.DAL_DESERIALIZE_CACHE_EXCEPTION_MSG);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);

                throw new DatabaseException((int)DatabaseError.LoadReadError, ExceptionCodes.DAL_LOAD_CACHE_EXCEPTION_MSG);
            }
        }

        public void Save()
        {
            try
            {
                // Serializes the shared instance, which need not be this object, so the file gets
                // whatever object Load last installed.
                string serializedCache = WinUtility.Serialize<Cache>(Cache.instance);

                string protectedCache = CryptoUtility.Encode(serializedCache);

                // Runs only after serialization and encoding both succeed, so a failure in either
                // step leaves the existing file untouched.
                WinUtility.Write(this.CacheFile, protectedCache);
            }
            catch (SerializationException se)
            {
                LogHelper.WriteLog(se);

                throw new DatabaseException((int)DatabaseError.SerializeError, ExceptionCodes.DAL_SERIALIZE_CACHE_EXCEPTION_MSG);
            }
            catch (EncryptionException ee)
            {
                LogHelper.WriteLog(ee);

                throw new DatabaseException((int)DatabaseError.EncryptError, ExceptionCodes.DAL_ENCRYPT_CACHE_EXCEPTION_MSG);
            }
            catch (FileIOException fioe)
            {
                LogHelper.WriteLog(fioe);

                throw new DatabaseException((int)DatabaseError.SaveWriteError, ExceptionCodes.DAL_SAVE_CACHE_EXCEPTION_MSG);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);

                throw new DatabaseException((int)DatabaseError.SaveWriteError, ExceptionCodes.DAL_SAVE_CACHE_EXCEPTION_MSG);
            }
        }
        #endregion
    }
}
