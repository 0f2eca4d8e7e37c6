using System;
using System.Windows.Forms;
using Mpr;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;

namespace Zalviria.RDP.Explorer
{
    /// <summary>
    /// Asks for a user name and password and logs on to the network share of a \\server\share
    /// path. IsLoggedIn tells the caller whether the logon succeeded.
    /// </summary>
    internal partial class Authentication : FormBase
    {
        #region Private Fields

        private string mPath;

        #endregion

        #region Properties

        public bool IsLoggedIn { get; private set; }

        #endregion

        #region Constructors

        public Authentication(string path)
            : base(Properties.Resources.ApplicationTitle)
        {
            InitializeComponent();

            mPath = path;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The share is the \\server\share part of the path.
        /// </summary>
        private string ShareName
        {
            get
            {
                string[] parts = mPath.Substring(2).Split('\\');
                return parts.Length < 2 ? mPath : @"\\" + parts[0] + @"\" + parts[1];
            }
        }

        #endregion

        #region Event Handlers

        private void Authentication_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = Properties.Resources.AuthenticationTitle;
                lblPathValue.Text = ShareName;
            }
            catch (Exception ex)
            {
                ex.WriteLog();
                this.ShowError(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtUsername.Text))
                {
                    ShowWarning(Properties.Resources.ValidationUsernameNotSpecified);
                    txtUsername.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(txtPassword.Text))
                {
                    ShowWarning(Properties.Resources.ValidationPasswordNotSpecified);
                    txtPassword.Focus();
                    return;
                }

                int result = NetworkLogon.WNetAddConnection2(new NetResource { RemoteName = ShareName }, txtPassword.Text, txtUsername.Text.Trim(), 0);
                if (result != NetworkLogon.NO_ERROR)
                {
                    LogHelper.WriteLog(string.Format("Network logon to {0} failed with error {1}.", ShareName, result));
                    ShowWarning(string.Format(Properties.Resources.ValidationLogonFailed, ShareName));
                    txtPassword.Focus();
                    return;
                }

                IsLoggedIn = true;
                this.Close();
            }
            catch (Exception ex)
            {
                ex.WriteLog();
                this.ShowError(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
