using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using Zalviria.Win.Core.Caching;
using Zalviria.Win.Core.Classes;
using Zalviria.Win.Core.Utilities;
using Microsoft.Win32;

namespace Zalviria.RDP.Common.Caching
{
    [Serializable]
    public abstract class CacheCommon : CacheBase
    {
        #region Constants
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE that holds the product settings. The value names
        /// below are read from it.
        /// </summary>
        protected const String REG_PATH_ZALVIRIA_RDP = @"SOFTWARE\Zalviria\RDP";
        private const String REG_KEY_DATABASE_PATH = "DatabasePath";
        protected const String REG_KEY_DOMAIN_OR_SERVER_NAME = "DomainOrServerName";
        protected const String REG_KEY_MAINTENANCE_MODE = "MaintenanceMode";
        protected const String REG_KEY_APPLICATION_INSTANCES = "ApplicationInstances";
        protected const String REG_KEY_DIRECTORY_INSTANCES = "DirectoryInstances";
        #endregion

        #region Constructor(s)
        protected CacheCommon(String name)
            : base(name)
        {

        }
        #endregion

        #region Instance Properties

        [XmlIgnore]
        public String DateFormat
        {
            get { return "MMM dd, yyyy"; }
        }

        [XmlIgnore]
        public String TimeFormat
        {
            get { return "HH:mm:ss"; }
        }

        [XmlIgnore]
        public String TimeFormat12
        {
            get { return "hh:mm:ss tt"; }
        }

        [XmlIgnore]
        public String TimeSpanFormat
        {
            // Escaped colons are required because custom TimeSpan formats treat an unescaped ':'
            // as invalid.
            get { return "hh\\:mm\\:ss"; }
        }

        [XmlIgnore]
        public String DateTimeFormat
        {
            get { return "MMM dd, yyyy HH:mm:ss"; }
        }

        [XmlIgnore]
        public String DateTimeFormat12
        {
            get { return "MMM dd, yyyy hh:mm:ss tt"; }
        }

        [XmlIgnore]
        public String DateTimeFormatWithoutSec
        {
            get { return "MMM dd, yyyy HH:mm tt"; }
        }

        [XmlIgnore]
        public String DatabasePath
        {
            get
            {
                // The cache key comes from the property itself, so after the first read every
                // later read returns the stored value and does not read the registry again.
                var key = BuildKey<String>(() => DatabasePath);

                if (Contains(key) == false)
                {
                    // If the registry value is missing, the path becomes an empty string, so the
                    // code below never has to deal with null.
                    var path = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DATABASE_PATH) ?? "";

                    // Removes one trailing backslash so callers can add "\name". For example,
                    // "C:\Data\" becomes "C:\Data". Only the last backslash is removed.
                    if (path.EndsWith(@"\") == true)
                        path = path.Substring(0, path.LastIndexOf('\\'));

                    AddItem(key, path);
                }

                return GetItem<String>(key);
            }
        }
        #endregion

        #region SessionService
        [XmlIgnore]
        public String SessionServiceText
        {
            get { return "Zalviria RDP Session Service"; }
        }

        [XmlIgnore]
        public String SessionServiceName
        {
            get { return "ZalviriaRDPSessionService"; }
        }
        #endregion

        #region DataService
        [XmlIgnore]
        public String DataServiceText
        {
            get { return "Zalviria RDP Data Service"; }
        }

        [XmlIgnore]
        public String DataServiceName
        {
            get { return "ZalviriaRDPDataService"; }
        }
        #endregion

        #region Services
        /// <summary>
        /// Pairs each service name with its endpoint URL template.
        /// </summary>
        [XmlIgnore]
        public IList<KeyValuePairEx<String, String>> Services
        {
            get
            {
                var key = BuildKey<IList<KeyValuePairEx<String, String>>>(() => Services);

                if (Contains(key) == false)
                {
                    var services = new List<KeyValuePairEx<String, String>>();
                    // {0} is a placeholder for the host name. The session service uses port 52012
                    // and the data service uses port 52013.
                    services.Add(new KeyValuePairEx<String, String>(SessionServiceName, "http://{0}:52012/Zalviria/RDP/SessionService"));
                    services.Add(new KeyValuePairEx<String, String>(DataServiceName, "http://{0}:52013/Zalviria/RDP/DataService"));

                    AddItem<IList<KeyValuePairEx<String, String>>>(key, services);
                }

                return GetItem<IList<KeyValuePairEx<String, String>>>(key);
            }
        }
        #endregion

        #region Administrators
        [XmlIgnore]
        public String AdministratorUsers
        {
            get { return "Administrators"; }
        }
        #endregion

        #region RemoteDesktopUsers
        [XmlIgnore]
        public String RemoteDesktopUsers
        {
            get { return "Remote Desktop Users"; }
        }
        #endregion

        #region UploadFileFolder
        /// <summary>
        /// Starts with a backslash so it can be added directly to a root path that has no trailing
        /// separator.
        /// </summary>
        [XmlIgnore]
        public String UploadFileFolder
        {
            get { return @"\Zalviria RDP Uploads"; }
        }
        #endregion

        #region DownloadFileFolder
        [XmlIgnore]
        public String DownloadFileFolder
        {
            get { return @"\Zalviria RDP Downloads"; }
        }
        #endregion

        #region DownloadQueueFolder
        [XmlIgnore]
        public String DownloadQueueFolder
        {
            // Gives "\Zalviria RDP Downloads\Queue", so the queue always sits inside the download
            // folder.
            get { return DownloadFileFolder + @"\Queue"; }
        }
        #endregion

        #region PrintFileFolder
        [XmlIgnore]
        public String PrintFileFolder
        {
            get { return @"\Zalviria RDP Prints"; }
        }
        #endregion

        #region PrintQueueFolder
        [XmlIgnore]
        public String PrintQueueFolder
        {
            // Gives "\Zalviria RDP Prints\Queue" and follows any change to PrintFileFolder.
            get { return PrintFileFolder + @"\Queue"; }
        }
        #endregion
    }
}
