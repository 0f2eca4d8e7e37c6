using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Security;
using System.Xml;
using Zalviria.Logging;
using Zalviria.RDP.Common.Communication;
using Zalviria.RDP.License;
using Zalviria.RDP.Server.APP.Properties;
using Zalviria.RDP.Server.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Server.BAL
{
    /// <summary>
    /// One online activation request from the licence dialog: the choices it offers and the
    /// request it posts to the chosen licence server. The server's answer goes to LicenseManager,
    /// which keeps an issued licence and throws LicenseException on a refusal.
    /// </summary>
    public class ApplicationLicense
    {
        #region Constants

        private const string PRODUCT_CODE = "18D8EC79-F1A0-43D5-862F-5EFC2D79283B";

        /// <summary>
        /// The licence servers come from these settings, else the maker's servers.
        /// </summary>
        public const string LICENSE_SERVER_PRIMARY_SETTING = "LicenseServerPrimary";
        public const string LICENSE_SERVER_FALLBACK_SETTING = "LicenseServerFallback";
        public const string LICENSE_SERVER_PRIMARY = "http://license-primary.example";
        public const string LICENSE_SERVER_FALLBACK = "http://license-fallback.example";

        /// <summary>
        /// Licence counts: every licence of the activation code, or none (releases them).
        /// </summary>
        private const short ACTIVATE_ALL = -1;
        private const short DEACTIVATE_ALL = 0;
        private const string DEACTIVATE_ALL_TEXT = "Deactivate all";

        #endregion

        #region Properties

        public string LicenseServer { get; set; }

        public string Edition { get; set; }

        public string Version { get; set; }

        public string ActivationCode { get; set; }

        public string CustomerCode { get; set; }

        public short NoOfLicenses { get; set; }

        public IDictionary<string, string> LicenseServers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Primary license server", ConfigurationManager.AppSettings[LICENSE_SERVER_PRIMARY_SETTING] ?? LICENSE_SERVER_PRIMARY },
                    { "Fallback license server", ConfigurationManager.AppSettings[LICENSE_SERVER_FALLBACK_SETTING] ?? LICENSE_SERVER_FALLBACK }
                };
            }
        }

        public IDictionary<string, byte> ActivationTypes
        {
            get
            {
                return new Dictionary<string, byte> { { Resources.ProductLicense, 1 }, { Resources.ProductTrial, 0 } };
            }
        }

        public IDictionary<string, Enumerations.Edition> Editions
        {
            get
            {
                return new Dictionary<string, Enumerations.Edition>
                {
                    { Enumerations.Edition.Professional.ToString(), Enumerations.Edition.Professional },
                    { Enumerations.Edition.Enterprise.ToString(), Enumerations.Edition.Enterprise },
                    { Enumerations.Edition.Datacenter.ToString(), Enumerations.Edition.Datacenter }
                };
            }
        }

        public IDictionary<string, Enumerations.Edition> TrialEditions
        {
            get
            {
                return new Dictionary<string, Enumerations.Edition>
                {
                    { Enumerations.Edition.ProfessionalTrial.ToString(), Enumerations.Edition.ProfessionalTrial },
                    { Enumerations.Edition.EnterpriseTrial.ToString(), Enumerations.Edition.EnterpriseTrial },
                    { Enumerations.Edition.DatacenterTrial.ToString(), Enumerations.Edition.DatacenterTrial }
                };
            }
        }

        public IDictionary<string, short> ActivationCounts
        {
            get
            {
                return new Dictionary<string, short> { { Resources.ProductActivateAll, ACTIVATE_ALL }, { DEACTIVATE_ALL_TEXT, DEACTIVATE_ALL } };
            }
        }

        #endregion

        #region Methods

        public void ActivateTrialOnline()
        {
            Activate(string.Format("<ActivateTrial {0} />", CommonAttributes()),
                ExceptionCodes.ACTIVATE_TRIAL_EXCEPTION_CODE, ExceptionCodes.ACTIVATE_TRIAL_EXCEPTION_MSG);
        }

        public void ActivateLicenseOnline()
        {
            Activate(string.Format("<ActivateLicense {0} ActivationCode=\"{1}\" CustomerCode=\"{2}\" NoOfLicenses=\"{3}\" />",
                CommonAttributes(), SecurityElement.Escape(ActivationCode), SecurityElement.Escape(CustomerCode), NoOfLicenses),
                ExceptionCodes.ACTIVATE_LICENSE_EXCEPTION_CODE, ExceptionCodes.ACTIVATE_LICENSE_EXCEPTION_MSG);
        }

        private string CommonAttributes()
        {
            return string.Format("ProductCode=\"{0}\" MachineCode=\"{1}\" Edition=\"{2}\" Version=\"{3}\"",
                PRODUCT_CODE, SecurityElement.Escape(MachineInfo.Code), SecurityElement.Escape(Edition), SecurityElement.Escape(Version));
        }

        /// <summary>
        /// Posts the request and hands the answer to LicenseManager. A refusal is shown with the
        /// server's reason under the failure message.
        /// </summary>
        private void Activate(string request, int failureCode, string failureMessage)
        {
            try
            {
                XmlDocument answer = new WebCommunicator(LicenseServer).Activate(request);
                LicenseManager.Instance.Update(answer);
            }
            catch (WebException ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.INTERNET_CONNECTION_EXCEPTION_CODE, ExceptionCodes.INTERNET_CONNECTION_EXCEPTION_MSG);
            }
            catch (LicenseException ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(failureCode, failureMessage + "\r\n\r\n" + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(failureCode, failureMessage);
            }
        }

        #endregion
    }
}
