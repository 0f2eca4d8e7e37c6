/*
 * Reads an encrypted license file from the Windows system directory, decrypts it and renames its
 * root element to match the current edition. Update is the entry point: it sends the resulting XML
 * to a license server and hands the reply to the LicenseManager singleton. A web error on the
 * primary server triggers one retry against a fallback server. Read and decrypt failures are only
 * logged, and Update logs every exception instead of throwing.
 */
using System;
using System.IO;
using Zalviria.RDP.Security;
using Zalviria.RDP.Common.Communication;
using Zalviria.RDP.License;
using Zalviria.Win.Core.Utilities;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Logging;

namespace Zalviria.RDP.Services
{
    internal class LicenseService : ILicenseService
    {
        private const string PRODUCT_CODE = "18D8EC79-F1A0-43D5-862F-5EFC2D79283B";
        private const string LIC_ENCRYPTION_KEY = "LICENSE_ENCRYPTION_KEY_PLACEHOLDER";

        public const string LICENSE_READ_EXCEPTION_MSG = "Could not read the license file. Either license file doesn't exist or you don't have access to it.";
        public const string LICENSE_DECRYPT_EXCEPTION_MSG = "Could not decrypt the license file. Either license file is corrupt or outdated.";

        public LicenseService()
        {
        }

        private string LicenseFile
        {
            // On a 64-bit OS the SysWOW64 folder is used, otherwise System32. With Windows at
            // C:\Windows, the result is C:\Windows\SysWOW64\WIN-LIC-<product code>.dll.
            get { return string.Format("{0}\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.Windows), (Environment.Is64BitOperatingSystem ? "SysWOW64" : "System32"), string.Format("WIN-LIC-{0}.dll", PRODUCT_CODE)); }
        }

        /// <summary>
        /// Returns the whole file as text. Exceptions such as a missing file or denied access reach
        /// the caller; the finally block still closes both objects.
        /// </summary>
        public string Read()
        {
            string s = string.Empty;
            
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                fs = new FileStream(LicenseFile, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                s = sr.ReadToEnd();
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }

            return s;
        }

        /// <summary>
        /// When Read fails, decryption is still tried on the empty string. When decryption fails,
        /// the text read from the file is kept and used.
        /// </summary>
        private string ReadLicense()
        {
            string licenseXML = string.Empty;

            try
            {
                licenseXML = Read();
            }
            catch
            {
                LogHelper.WriteLog(LICENSE_READ_EXCEPTION_MSG, LogType.ERROR);
            }

            // decrypt
            try
            {
                licenseXML = CryptoUtility.Decrypt(licenseXML, LIC_ENCRYPTION_KEY);
            }
            catch
            {
                LogHelper.WriteLog(LICENSE_DECRYPT_EXCEPTION_MSG, LogType.ERROR);
            }

            string s = string.Empty;
            // generate action xml
            if (LicenseManager.Instance.Edition == Enumerations.Edition.TRIAL)
            {
                // Only the opening tag with its trailing space is replaced, so "<License id=..."
                // becomes "<SyncTrial id=...". Closing tags are left unchanged.
                s = licenseXML.Replace("<License ", "<SyncTrial ");
            }
            else if (LicenseManager.Instance.Edition == Enumerations.Edition.GENUINE)
            {
                s = licenseXML.Replace("<License ", "<SyncLicense ");
            }
            else
            {
                // Editions other than trial and genuine send the decrypted text unchanged.
                s = licenseXML;
            }

            return s;
        }

        public void Update()
        {
            try
            {
                // Do not continue if no license file exists.
                if (!File.Exists(LicenseFile))
                    return;                

                // The file check above means ReadLicense runs only when the file exists, though it
                // may still be unreadable.
                string s = ReadLicense();

                // Send data
                System.Xml.XmlDocument xmlDocument = null;
                WebCommunicator webCommunicator = null;
                try
                {
                    // The AppSettings value is used when present; otherwise a built-in address is
                    // used.
                    webCommunicator = new WebCommunicator(System.Configuration.ConfigurationManager.AppSettings["LicenseServerPrimary"] ?? "http://license-primary.example");
                    xmlDocument = webCommunicator.Activate(s);
                }
                catch (System.Net.WebException ex)
                {
                    Logging.LogHelper.WriteLog(ex);

                    // Only a WebException leads here. A failure on the fallback reaches the outer
                    // catch, so LicenseManager is not updated.
                    webCommunicator = new WebCommunicator(System.Configuration.ConfigurationManager.AppSettings["LicenseServerFallback"] ?? "http://license-fallback.example");
                    xmlDocument = webCommunicator.Activate(s);
                }

                // Interpret results
                LicenseManager licenseManager = LicenseManager.Instance;
                licenseManager.Update(xmlDocument);
            }
            catch (LicenseException ex)
            {
                // LicenseException is caught before the general handler; both handlers only log.
                Logging.LogHelper.WriteLog(ex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
    }
}
