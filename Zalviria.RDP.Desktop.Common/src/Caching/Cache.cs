/*
 * Holds application file paths and service addresses in one lazily created object derived from
 * CacheCommon. Each property getter builds a key from a lambda that refers to the property itself.
 * On first read it stores a default under that key, and after that it returns whatever GetItem
 * yields for the key. Paths start from the executable's startup folder or the inherited
 * DatabasePath, and service URLs are looked up by name in the inherited Services collection.
 * XmlIgnore keeps these computed values out of XML serialization.
 */
using System;
using System.Linq;

using System.Xml.Serialization;

using Zalviria.RDP.Common.Caching;
using Zalviria.Win.Core.Classes;

namespace Zalviria.RDP.Desktop.Common.Caching
{
    [Serializable]
    public class Cache : CacheCommon
    {
        #region Members

        /// <summary>
        /// Backing field for Instance; stays null until Instance is first read, then the same
        /// object is returned on every later read.
        /// </summary>
        static Cache instance = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so Instance is the only way to get a Cache; every instance passes the same
        /// fixed string to the base constructor.
        /// </summary>
        private Cache()
            : base("Zalviria.RDP.Desktop")
        {

        }

        #endregion

        #region Properties

        [XmlIgnore]
        public static Cache Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Cache();
                }

                return instance;
            }
        }

        [XmlIgnore]
        public string TipsFile
        {
            get
            {
                string key = BuildKey(() => TipsFile);

                // The default is added only when the key is missing, so a value already stored
                // under this key takes precedence over the one built here.
                if (!this.Contains(key))
                {
                    // Example: with a startup path of C:\App the value becomes
                    // C:\App\Sys\UsefulTips.html.
                    string value = System.Windows.Forms.Application.StartupPath + @"\Sys\UsefulTips.html";
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string DealerTemplateFile
        {
            get
            {
                string key = BuildKey(() => DealerTemplateFile);

                if (!this.Contains(key))
                {
                    string value = System.Windows.Forms.Application.StartupPath + @"\Sys\DealerTemplate.html";
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string DealerInfoFile
        {
            get
            {
                string key = BuildKey(() => DealerInfoFile);

                if (!this.Contains(key))
                {
                    // DatabasePath is read only on the first access; once the value is stored, a
                    // later change to DatabasePath does not alter what this getter returns.
                    string value = DatabasePath + @"\DealerInfo.html";
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string UserInfoFile
        {
            get
            {
                string key = BuildKey(() => UserInfoFile);

                if (!this.Contains(key))
                {
                    // The {0} slot stays in the stored string, so the result is a format pattern
                    // that needs a value inserted before it names a real file; UserActivityFile
                    // follows the same pattern.
                    string value = DatabasePath + @"\Users\{0}\UserInfo.dat";
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string UserActivityFile
        {
            get
            {
                string key = BuildKey(() => UserActivityFile);

                if (!this.Contains(key))
                {
                    string value = DatabasePath + @"\Users\{0}\UserActivity.dat";
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string UserInfoDirectory
        {
            get
            {
                string key = BuildKey(() => UserInfoDirectory);

                if (!this.Contains(key))
                {
                    string value = DatabasePath + @"\Users";
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string DataServiceUrl
        {
            get
            {
                string key = BuildKey(() => DataServiceUrl);

                if (!this.Contains(key))
                {
                    // First throws InvalidOperationException when no entry's key equals
                    // DataServiceName; nothing is stored then, so the next read repeats the
                    // lookup.
                    string value = Services.First(t => t.Key.Equals(DataServiceName)).Value;
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        [XmlIgnore]
        public string SessionServiceUrl
        {
            get
            {
                string key = BuildKey(() => SessionServiceUrl);

                if (!this.Contains(key))
                {
                    string value = Services.First(t => t.Key.Equals(SessionServiceName)).Value;
                    this.AddItem(key, value);
                }

                return this.GetItem<string>(key);
            }
        }

        #endregion
    }
}
