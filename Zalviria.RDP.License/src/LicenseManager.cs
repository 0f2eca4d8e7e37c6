using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Zalviria.Logging;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.License
{
    /// <summary>
    /// Singleton over the licence of this machine: the encrypted licence file that LicenseService
    /// reads and that the licence server's answers replace. The file holds one element
    /// &lt;License ProductCode MachineCode Edition NoOfLicenses [NoOfComplimentaryLicenses]
    /// [CustomerCode] [ExpiresOn="yyyy-MM-dd"] /&gt;.
    /// Without a valid licence the install is unlicensed: edition None and one licence.
    /// </summary>
    public sealed class LicenseManager
    {
        #region Constants
        private const string PRODUCT_CODE = "18D8EC79-F1A0-43D5-862F-5EFC2D79283B";
        private const string LIC_ENCRYPTION_KEY = "LICENSE_ENCRYPTION_KEY_PLACEHOLDER";
        private const int UNLICENSED_NO_OF_LICENSES = 1;
        private const int EXPIRY_WARNING_DAYS = 15;

        public const int LICENSE_ACTIVATION_EXCEPTION_CODE = 10;
        public const string LICENSE_REFUSED_MSG = "The license server refused the request.";
        public const string LICENSE_NO_ANSWER_MSG = "The license server sent no license.";
        public const string LICENSE_NOT_READABLE_MSG = "The license sent could not be read.";
        public const string LICENSE_NOT_FOUND_MSG = "Zalviria RDP is not licensed.\r\n\r\nPlease activate the product before you start using it.";
        public const string LICENSE_PRODUCT_MSG = "License file is not valid for this product.";
        public const string LICENSE_MACHINE_MSG = "License file is not valid for this machine.";
        public const string LICENSE_EDITION_MSG = "License file names no known edition.";
        public const string LICENSE_EXPIRED_MSG = "License expired on {0}.";
        public const string LICENSE_EXPIRES_MSG = "License expires on {0}.";
        #endregion

        #region Instance
        private static readonly object sync = new object();
        private static LicenseManager instance = null;
        public static LicenseManager Instance
        {
            get
            {
                lock (sync)
                {
                    if (instance == null)
                    {
                        instance = new LicenseManager();
                    }
                    return instance;
                }
            }
        }
        #endregion

        #region Constructor
        private XmlElement license = null;

        private LicenseManager()
        {
            Load();
        }
        #endregion

        #region Helpers
        private string LicenseFile
        {
            // The same file LicenseService reads.
            get { return string.Format("{0}\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.Windows), (Environment.Is64BitOperatingSystem ? "SysWOW64" : "System32"), string.Format("WIN-LIC-{0}.dll", PRODUCT_CODE)); }
        }

        /// <summary>
        /// Decrypts an encrypted licence; anything that does not decrypt to a License element gives
        /// no licence.
        /// </summary>
        private static XmlElement Read(string encrypted)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(CryptoUtility.Decrypt(encrypted, LIC_ENCRYPTION_KEY));
                if (document.DocumentElement != null && document.DocumentElement.Name == "License")
                {
                    return document.DocumentElement;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return null;
        }

        /// <summary>
        /// Reads and decrypts the licence file; a missing, unreadable or undecryptable file leaves
        /// no licence.
        /// </summary>
        private void Load()
        {
            XmlElement loaded = null;
            try
            {
                if (File.Exists(LicenseFile))
                {
                    loaded = Read(File.ReadAllText(LicenseFile));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            license = loaded;
        }

        private static Enumerations.Edition EditionOf(XmlElement license)
        {
            Enumerations.Edition edition;
            string value = license == null ? null : license.GetAttribute("Edition");
            if (string.IsNullOrEmpty(value) || !Enum.TryParse(value, false, out edition) || !Enum.IsDefined(typeof(Enumerations.Edition), edition))
            {
                return Enumerations.Edition.None;
            }
            return edition;
        }
        #endregion

        #region Public APIs

        /// <summary>
        /// The edition of the valid licence, else None.
        /// </summary>
        public Enumerations.Edition Edition
        {
            get { return Validate(false).Key ? EditionOf(license) : Enumerations.Edition.None; }
        }

        /// <summary>
        /// The customer the valid licence was issued to, else empty.
        /// </summary>
        public string CustomerCode
        {
            get { return Validate(false).Key ? license.GetAttribute("CustomerCode") : string.Empty; }
        }

        /// <summary>
        /// The licence count of the valid licence, else one.
        /// </summary>
        public int NoOfLicenses
        {
            get { return Count("NoOfLicenses", UNLICENSED_NO_OF_LICENSES); }
        }

        /// <summary>
        /// The complimentary licence count of the valid licence, else none.
        /// </summary>
        public int NoOfComplimentaryLicenses
        {
            get { return Count("NoOfComplimentaryLicenses", 0); }
        }

        private int Count(string attribute, int none)
        {
            int count;
            if (Validate(false).Key && int.TryParse(license.GetAttribute(attribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out count) && count > 0)
            {
                return count;
            }
            return none;
        }

        /// <summary>
        /// Checks the licence for this product, this machine, a known edition and its expiry date.
        /// Pass true to read the licence file again first. The value is a note for a valid licence
        /// (its coming expiry, else empty) or the reason it is not valid.
        /// </summary>
        public KeyValuePair<bool, string> Validate(bool reload)
        {
            lock (sync)
            {
                if (reload)
                {
                    Load();
                }
                return Check(license);
            }
        }

        private static KeyValuePair<bool, string> Check(XmlElement license)
        {
            if (license == null)
                return new KeyValuePair<bool, string>(false, LICENSE_NOT_FOUND_MSG);
            if (!PRODUCT_CODE.Equals(license.GetAttribute("ProductCode"), StringComparison.InvariantCultureIgnoreCase))
                return new KeyValuePair<bool, string>(false, LICENSE_PRODUCT_MSG);
            if (!MachineInfo.Code.Equals(license.GetAttribute("MachineCode"), StringComparison.InvariantCultureIgnoreCase))
                return new KeyValuePair<bool, string>(false, LICENSE_MACHINE_MSG);
            if (EditionOf(license) == Enumerations.Edition.None)
                return new KeyValuePair<bool, string>(false, LICENSE_EDITION_MSG);

            string expiresOn = license.GetAttribute("ExpiresOn");
            if (!string.IsNullOrEmpty(expiresOn))
            {
                DateTime expiry;
                if (!DateTime.TryParseExact(expiresOn, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry) || expiry < DateTime.Today)
                    return new KeyValuePair<bool, string>(false, string.Format(LICENSE_EXPIRED_MSG, expiresOn));
                if (expiry < DateTime.Today.AddDays(EXPIRY_WARNING_DAYS))
                    return new KeyValuePair<bool, string>(true, string.Format(LICENSE_EXPIRES_MSG, expiresOn));
            }
            return new KeyValuePair<bool, string>(true, string.Empty);
        }

        /// <summary>
        /// Takes the licence server's answer to an activation or synchronisation request:
        /// &lt;Activation Status="Activated|Refused" Message="..."&gt; holding, when activated, the
        /// encrypted licence in a License element, which replaces the licence file once it passes
        /// Validate's checks. Anything else throws LicenseException with the server's message or
        /// the reason the licence is not valid, and keeps the licence file as it was.
        /// </summary>
        public void Update(XmlDocument response)
        {
            XmlElement answer = response == null ? null : response.DocumentElement;
            if (answer == null || answer.Name != "Activation")
                throw new LicenseException(LICENSE_ACTIVATION_EXCEPTION_CODE, LICENSE_NO_ANSWER_MSG);
            if (!"Activated".Equals(answer.GetAttribute("Status"), StringComparison.InvariantCultureIgnoreCase))
            {
                string message = answer.GetAttribute("Message");
                throw new LicenseException(LICENSE_ACTIVATION_EXCEPTION_CODE, string.IsNullOrWhiteSpace(message) ? LICENSE_REFUSED_MSG : message);
            }
            XmlNode issued = answer.SelectSingleNode("License");
            if (issued == null || string.IsNullOrWhiteSpace(issued.InnerText))
                throw new LicenseException(LICENSE_ACTIVATION_EXCEPTION_CODE, LICENSE_NO_ANSWER_MSG);
            XmlElement candidate = Read(issued.InnerText.Trim());
            if (candidate == null)
                throw new LicenseException(LICENSE_ACTIVATION_EXCEPTION_CODE, LICENSE_NOT_READABLE_MSG);
            KeyValuePair<bool, string> check = Check(candidate);
            if (!check.Key)
                throw new LicenseException(LICENSE_ACTIVATION_EXCEPTION_CODE, check.Value);

            lock (sync)
            {
                File.WriteAllText(LicenseFile, issued.InnerText.Trim());
                Load();
            }
        }

        #endregion
    }
}
