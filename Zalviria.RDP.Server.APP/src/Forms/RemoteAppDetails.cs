using System;
using System.IO;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.BAL;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.RDP.Server.APP.Properties;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Edits one remote application, or adds one when the name is empty. Duplicate and missing
    /// names are refused by the business layer, whose ValidationException is shown as a warning.
    /// </summary>
    internal partial class RemoteAppDetails : FormBase
    {
        #region Private Constants
        private const string TITLE_ADD = "Add Remote Application";
        private const string TITLE_EDIT = "Edit Remote Application";
        private const string VALIDATION_NAME_NOT_SPECIFIED = "Please specify the application name.";
        private const string VALIDATION_DISPLAY_NOT_SPECIFIED = "Please specify the display name.";
        private const string VALIDATION_APPLICATION_NOT_FOUND = "Please specify an existing application file.";
        #endregion Private Constants

        #region Private Members
        private readonly string appName;
        private ERemoteApp data;
        #endregion Private Members

        #region Events
        public event DataChangedEventHandler DataChanged;
        #endregion Events

        #region Constructor & Destructor
        public RemoteAppDetails(string appName)
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();

            this.appName = appName;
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
            get { return string.IsNullOrWhiteSpace(this.appName); }
        }
        #endregion Properties

        #region Validation, GetData, SetData Methods

        /// <summary>
        /// The file must exist, as the main window leaves out apps whose file is missing.
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                ShowWarning(VALIDATION_NAME_NOT_SPECIFIED);
                txtName.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtDisplay.Text))
            {
                ShowWarning(VALIDATION_DISPLAY_NOT_SPECIFIED);
                txtDisplay.Focus();
                return false;
            }

            if (!File.Exists(txtApplication.Text.Trim()))
            {
                ShowWarning(VALIDATION_APPLICATION_NOT_FOUND);
                txtApplication.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fields the dialog does not show (CustomIconName, IsInternal) keep their loaded values.
        /// </summary>
        private ERemoteApp GetData()
        {
            data.Name = txtName.Text.Trim();
            data.Display = txtDisplay.Text.Trim();
            data.Desc = txtDesc.Text.Trim();
            data.Application = txtApplication.Text.Trim();
            data.Arguments = txtArguments.Text.Trim();
            data.Instance = (int)nudInstance.Value;
            data.Status = chkStatus.Checked;

            return data;
        }

        private void SetData(ERemoteApp app)
        {
            txtName.Text = app.Name;
            txtDisplay.Text = app.Display;
            txtDesc.Text = app.Desc;
            txtApplication.Text = app.Application;
            txtArguments.Text = app.Arguments;
            nudInstance.Value = Math.Max(nudInstance.Minimum, Math.Min(nudInstance.Maximum, app.Instance));
            chkStatus.Checked = app.Status;
        }

        private void LoadData()
        {
            if (this.IsNew)
            {
                data = new ERemoteApp();
            }
            else
            {
                using (RemoteApp bal = new RemoteApp())
                {
                    data = bal.Get(this.appName);
                }

                if (data == null)
                {
                    ShowWarning(ValidationCodes.REMOTE_APP_DOES_NOT_EXIST_VALIDATION_MSG);
                    this.Close();
                    return;
                }

            }

            txtName.ReadOnly = !this.IsNew;

            SetData(data);
        }

        #endregion Validation, GetData, SetData Methods

        #region Forms Event Handlers

        private void RemoteAppDetails_Load(object sender, EventArgs e)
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
        private void RemoteAppDetails_Shown(object sender, EventArgs e)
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

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.FileName = txtApplication.Text;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtApplication.Text = dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (data == null || !ValidateData())
                    return;

                ERemoteApp app = GetData();
                using (RemoteApp bal = new RemoteApp())
                {
                    if (this.IsNew)
                        bal.Add(app);
                    else
                        bal.Edit(app);
                }

                if (DataChanged != null)
                    DataChanged(this, new DataChangedEventArgs(app.Name));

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
