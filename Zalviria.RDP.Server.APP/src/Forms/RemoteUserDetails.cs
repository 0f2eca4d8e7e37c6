using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.BAL;
using Zalviria.RDP.Server.APP.Properties;
using Zalviria.RDP.Server.Common.Caching;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Edits one remote user of a group, or adds one when the user name is empty. Duplicate and
    /// missing users are refused by the business layer, whose ValidationException is shown as a
    /// warning.
    /// </summary>
    internal partial class RemoteUserDetails : FormBase
    {
        #region Private Constants
        private const string TITLE_ADD = "Add Remote User";
        private const string TITLE_EDIT = "Edit Remote User";
        private const string VALIDATION_NAME_NOT_SPECIFIED = "Please specify the user name.";
        private const string VALIDATION_PASSWORD_MISMATCH = "The password and its confirmation do not match.";
        #endregion Private Constants

        #region Private Members
        private readonly string groupName;
        private readonly string userName;
        private ERemoteUser data;
        #endregion Private Members

        #region Events
        public event DataChangedEventHandler DataChanged;
        #endregion Events

        #region Constructor & Destructor
        public RemoteUserDetails(string groupName, string userName)
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();

            this.groupName = groupName;
            this.userName = userName;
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

        #region Properties
        private bool IsNew
        {
            get { return string.IsNullOrWhiteSpace(this.userName); }
        }
        #endregion Properties

        #region Validation, GetData, SetData Methods

        private bool ValidateData()
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                ShowWarning(VALIDATION_NAME_NOT_SPECIFIED);
                txtName.Focus();
                return false;
            }

            if (!txtPassword.Text.Equals(txtConfirmPassword.Text))
            {
                ShowWarning(VALIDATION_PASSWORD_MISMATCH);
                txtConfirmPassword.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fields the dialog does not show (IsProfileExists) keep their loaded values. A blank
        /// password on edit leaves the current password unchanged.
        /// </summary>
        private ERemoteUser GetData()
        {
            data.Group = cmbGroup.Text;
            data.Name = txtName.Text.Trim();
            data.Display = txtDisplay.Text.Trim();
            data.Desc = txtDesc.Text.Trim();
            data.Password = txtPassword.Text;
            data.Status = chkStatus.Checked;
            data.CanNotChangePassword = chkCanNotChangePassword.Checked;

            return data;
        }

        private void SetData(ERemoteUser user)
        {
            txtName.Text = user.Name;
            txtDisplay.Text = user.Display;
            txtDesc.Text = user.Desc;
            txtPassword.Text = txtConfirmPassword.Text = string.Empty;
            chkStatus.Checked = user.Status;
            chkCanNotChangePassword.Checked = user.CanNotChangePassword;
        }

        private void LoadData()
        {
            using (RemoteUser bal = new RemoteUser())
            {
                IList<string> groups = bal.EnsureGroup(Cache.Instance.DisplayGroups);

                cmbGroup.Items.Clear();
                foreach (string group in groups)
                    cmbGroup.Items.Add(group);
                if (!string.IsNullOrWhiteSpace(this.groupName) && !cmbGroup.Items.Contains(this.groupName))
                    cmbGroup.Items.Add(this.groupName);

                if (this.IsNew)
                {
                    data = new ERemoteUser();
                    if (!string.IsNullOrWhiteSpace(this.groupName))
                        data.Group = this.groupName;
                }
                else
                {
                    data = bal.Get(this.groupName, this.userName);
                    data.Group = this.groupName;
                }
            }

            cmbGroup.SelectedItem = data.Group;
            if (cmbGroup.SelectedIndex < 0 && cmbGroup.Items.Count > 0)
                cmbGroup.SelectedIndex = 0;
            cmbGroup.Enabled = this.IsNew;
            txtName.ReadOnly = !this.IsNew;

            SetData(data);
        }

        #endregion Validation, GetData, SetData Methods

        #region Forms Event Handlers

        private void RemoteUserDetails_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = this.IsNew ? TITLE_ADD : TITLE_EDIT;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
        }
        private void RemoteUserDetails_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                LoadData();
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

        #endregion Forms Event Handlers

        #region Controls Event Handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (data == null || !ValidateData())
                    return;

                ERemoteUser user = GetData();
                using (RemoteUser bal = new RemoteUser())
                {
                    if (this.IsNew)
                        bal.Add(user);
                    else
                        bal.Edit(user);
                }

                if (DataChanged != null)
                    DataChanged(this, new DataChangedEventArgs(user.Name));

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (ValidationException vex)
            {
                LogHelper.WriteLog(vex);
                ShowWarning(vex.Message);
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

        #endregion Controls Event Handlers
    }
}
