/*
 * Collects the old, new and confirmation passwords for the username passed to the constructor and
 * checks them in ValidateData. If every check passes, the OK handler sends the trimmed passwords
 * to RemoteDesktop.ChangePassword and closes the dialog. Each handler logs any exception with
 * WriteLog and shows it with ShowError, so errors never leave the form.
 */
using System;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.RDP.Desktop.APP.Properties;
using Zalviria.RDP.Desktop.BAL;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Desktop.APP.Forms
{
    internal partial class ChangePassword : FormBase
    {
        #region Private Fields

        private string mUsername;

        #endregion

        #region Private Properties

        private string Username
        {
            get { return mUsername; }
            set { mUsername = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The username is kept for two later uses: the rule that the new password must not contain
        /// it, and the ChangePassword call.
        /// </summary>
        public ChangePassword(string username)
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();

            Username = username;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, which shows a warning,
        /// focuses the field at fault and returns false. The username check lowercases and trims
        /// both sides, so the username "bob " rejects the new password "MyBob99".
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrWhiteSpace(txtOldPassword.Text))
            {
                ShowWarning(Resources.ValidationOldPasswordNotSpecified);
                txtOldPassword.Focus();

                return false;
            }    
            else if (string.IsNullOrWhiteSpace(txtNewPassword.Text))
            {
                ShowWarning(Resources.ValidationNewPasswordNotSpecified);
                txtNewPassword.Focus();

                return false;
            }
            else if (!txtNewPassword.Text.IsValidPassword())
            {
                ShowWarning(Resources.ValidationPasswordNotValid);
                txtNewPassword.Focus();

                return false;
            }
            else if (txtNewPassword.Text.Trim().ToLower().Contains(Username.Trim().ToLower()))
            {
                ShowWarning(Resources.ValidationPasswordCanNotIncludeUsername);
                txtNewPassword.Focus();

                return false;
            }
            else if (!string.Equals(txtNewPassword.Text.Trim(), txtConfirmPassword.Text.Trim()))
            {
                // The comparison trims both values but keeps case, so "Abc " matches "Abc" but not
                // "abc".
                ShowWarning(Resources.ValidationConfirmPasswordDoesNotMatch);
                txtConfirmPassword.Focus();

                return false;
            }

            return true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Replaces the title set in the designer with the localized one from resources.
        /// </summary>
        private void ChangePassword_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = Resources.ChangePasswordTitle;
            }
            catch (BusinessException bex)
            {
                bex.WriteLog();
                this.ShowError(bex);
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
                // The finally block restores the cursor even when validation fails and the method
                // returns early.
                this.Cursor = Cursors.WaitCursor;

                // validate data
                if (!this.ValidateData()) { return; }

                // update
                using (var rdp = new RemoteDesktop())
                {
                    // The values are trimmed before sending, the same form the confirmation check
                    // compared.
                    var oldPassword = txtOldPassword.Text.Trim();
                    var newPassword = txtNewPassword.Text.Trim();

                    // change password
                    rdp.ChangePassword(Username, oldPassword, newPassword);
                }

                // Runs only if ChangePassword returned without throwing. On an exception the
                // dialog stays open with the typed values.
                this.Close();
            }
            catch (BusinessException bex)
            {
                bex.WriteLog();
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                ex.WriteLog();
                this.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (BusinessException bex)
            {
                bex.WriteLog();
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                ex.WriteLog();
                this.ShowError(ex);
            }
        }

        #endregion
    }
}
