using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Zalviria.Logging;
using Zalviria.RDP.License;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.RDP.Server.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Server.BAL
{
    /// <summary>
    /// The server manager's own work: the licence it shows and checks, the configuration guide,
    /// the external tools and the repair of the services; Terminate keeps the settings on exit.
    /// </summary>
    public class ApplicationManager : IDisposable
    {
        #region Properties

        public static string LicenseEdition
        {
            get { return LicenseManager.Instance.Edition.ToString(); }
        }

        public static int PurchasedLicenseCount
        {
            get { return LicenseManager.Instance.NoOfLicenses; }
        }

        public static string CustomerCode
        {
            get { return LicenseManager.Instance.CustomerCode; }
        }

        public static int ComplimentaryLicenseCount
        {
            get { return LicenseManager.Instance.NoOfComplimentaryLicenses; }
        }

        #endregion

        #region Methods

        public static void Terminate()
        {
            Cache.Instance.Save();
        }

        public KeyValuePair<bool, string> CheckApplicationLicense(bool reload)
        {
            try
            {
                return LicenseManager.Instance.Validate(reload);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.CHECK_APPLICATION_LICENSE_EXCEPTION_CODE, ExceptionCodes.CHECK_APPLICATION_LICENSE_EXCEPTION_MSG);
            }
        }

        public XmlDocument LoadConfigurationGuide()
        {
            try
            {
                XmlDocument guide = new XmlDocument();
                guide.Load(Cache.Instance.ConfigurationGuide);
                return guide;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.LOAD_CONFIGURATION_GUIDE_EXCEPTION_CODE, ExceptionCodes.LOAD_CONFIGURATION_GUIDE_EXCEPTION_MSG);
            }
        }

        public void OpenExternalTools()
        {
            try
            {
                Process.Start(Cache.Instance.SetupHelperFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.OPEN_EXTERNAL_TOOLS_EXCEPTION_CODE, ExceptionCodes.OPEN_EXTERNAL_TOOLS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Restarts the session and data services.
        /// </summary>
        public void RepairQuick()
        {
            try
            {
                foreach (var service in Cache.Instance.Services)
                {
                    WinUtility.RestartService(service.Key, 10);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.REPAIR_APPLICATION_EXCEPTION_CODE, ExceptionCodes.REPAIR_APPLICATION_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Writes the settings file again, then restarts the services.
        /// </summary>
        public void RepairFull()
        {
            try
            {
                Cache.Instance.Save();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.REPAIR_APPLICATION_EXCEPTION_CODE, ExceptionCodes.REPAIR_APPLICATION_EXCEPTION_MSG);
            }
            RepairQuick();
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
