using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.BAL;
using Zalviria.RDP.Server.APP.Properties;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.RDP.Server.Common.Exceptions;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Writes the remote settings of one user, or of every user shown in the manager, to a file
    /// the user picks: the settings list serialized to XML and then encoded. The security file
    /// (clientFile false) and the client file (true) hold the same content; the mode only changes
    /// the title, the suggested file name and the error code.
    /// </summary>
    internal partial class SecurityFileBuilder : FormBase
    {
        #region Private Constants
        private const string SECURITY_FILE_TITLE = "Build Security File";
        private const string CLIENT_FILE_TITLE = "Build Client File";
        private const string SECURITY_FILE_NAME = "Security.dat";
        private const string CLIENT_FILE_NAME = "Client.dat";
        private const string FILE_FILTER = "Data files (*.dat)|*.dat|All files (*.*)|*.*";
        private const string ALL_USERS = "All users";
        private const string NO_SETTINGS = "No remote user settings found to write.";
        private const string FILE_BUILT = "File '{0}' built successfully.";
        #endregion Private Constants

        #region Private Members
        private readonly bool clientFile;
        private readonly string userName;
        #endregion Private Members

        #region Constructor & Destructor
        public SecurityFileBuilder(bool clientFile)
            : this(clientFile, string.Empty)
        {
        }
        public SecurityFileBuilder(bool clientFile, string userName)
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();

            this.clientFile = clientFile;
            this.userName = userName;
            this.Text = clientFile ? CLIENT_FILE_TITLE : SECURITY_FILE_TITLE;
            lblUser.Text = string.Format(Resources.UserInfo, string.IsNullOrWhiteSpace(userName) ? ALL_USERS : userName);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Constructor & Destructor

        #region Private Methods

        /// <summary>
        /// The given user, or the enabled users of the display groups, as the manager's tree lists them.
        /// </summary>
        private IList<string> GetUserNames()
        {
            if (!string.IsNullOrWhiteSpace(userName))
                return new List<string>() { userName };

            using (RemoteUser bal = new RemoteUser())
            {
                IList<string> groups = bal.EnsureGroup(Cache.Instance.DisplayGroups);
                return bal.List(groups, true).Select(t => t.Name).Distinct(StringComparer.InvariantCultureIgnoreCase).ToList();
            }
        }

        /// <summary>
        /// Only users that have saved settings are taken.
        /// </summary>
        private List<ERemoteUserSettings> GetData()
        {
            List<ERemoteUserSettings> settings = new List<ERemoteUserSettings>();

            using (RemoteUserSettings bal = new RemoteUserSettings())
            {
                foreach (string name in GetUserNames())
                {
                    if (bal.Exists(name))
                        settings.Add(bal.Load(name));
                }
            }

            return settings;
        }

        private void WriteFile(string file, List<ERemoteUserSettings> settings)
        {
            try
            {
                WinUtility.Write(file, CryptoUtility.Encode(WinUtility.Serialize(settings)));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                if (clientFile)
                    throw new BusinessException(ExceptionCodes.BAL_BUILD_CLIENT_FILE_EXCEPTION_CODE, ExceptionCodes.BAL_BUILD_CLIENT_FILE_EXCEPTION_MSG);
                throw new BusinessException(ExceptionCodes.BAL_BUILD_SECURITY_FILE_EXCEPTION_CODE, ExceptionCodes.BAL_BUILD_SECURITY_FILE_EXCEPTION_MSG);
            }
        }
        #endregion Private Methods

        #region Controls Event Handlers

        private void btnBuild_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                List<ERemoteUserSettings> settings = GetData();
                this.Cursor = Cursors.Default;

                if (settings.Count <= 0)
                {
                    ShowWarning(NO_SETTINGS);
                    return;
                }

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = FILE_FILTER;
                    dlg.FileName = clientFile ? CLIENT_FILE_NAME : SECURITY_FILE_NAME;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;

                    this.Cursor = Cursors.WaitCursor;
                    WriteFile(dlg.FileName, settings);
                    this.Cursor = Cursors.Default;

                    ShowInformation(string.Format(FILE_BUILT, dlg.FileName));
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
        }

        #endregion Controls Event Handlers
    }
}
