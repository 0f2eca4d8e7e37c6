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
    /// Edits one remote directory, or adds one when the name is empty. Duplicate and missing
    /// names are refused by the business layer, whose ValidationException is shown as a warning.
    /// </summary>
    internal partial class RemoteDirDetails : FormBase
    {
        #region Private Constants
        private const string TITLE_ADD = "Add Remote Directory";
        private const string TITLE_EDIT = "Edit Remote Directory";
        private const string VALIDATION_NAME_NOT_SPECIFIED = "Please specify the directory name.";
        private const string VALIDATION_DISPLAY_NOT_SPECIFIED = "Please specify the display name.";
        private const string VALIDATION_PATH_NOT_FOUND = "Please specify an existing directory.";
        #endregion Private Constants

        #region Private Members
        private readonly string dirName;
        private ERemoteDir data;
        #endregion Private Members

        #region Events
        public event DataChangedEventHandler DataChanged;
        #endregion Events

        #region Constructor & Destructor
        public RemoteDirDetails(string dirName)
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();

            this.dirName = dirName;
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
            get { return string.IsNullOrWhiteSpace(this.dirName); }
        }
        #endregion Properties

        #region Validation, GetData, SetData Methods

        /// <summary>
        /// The directory must exist, as the main window leaves out dirs whose path is missing.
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

            if (!Directory.Exists(txtPath.Text.Trim()))
            {
                ShowWarning(VALIDATION_PATH_NOT_FOUND);
                txtPath.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The field the dialog does not show (Application) keeps its loaded value.
        /// </summary>
        private ERemoteDir GetData()
        {
            data.Name = txtName.Text.Trim();
            data.Display = txtDisplay.Text.Trim();
            data.Desc = txtDesc.Text.Trim();
            data.Path = txtPath.Text.Trim();
            data.Instance = (int)nudInstance.Value;
            data.Status = chkStatus.Checked;

            return data;
        }

        private void SetData(ERemoteDir dir)
        {
            txtName.Text = dir.Name;
            txtDisplay.Text = dir.Display;
            txtDesc.Text = dir.Desc;
            txtPath.Text = dir.Path;
            nudInstance.Value = Math.Max(nudInstance.Minimum, Math.Min(nudInstance.Maximum, dir.Instance));
            chkStatus.Checked = dir.Status;
        }

        private void LoadData()
        {
            if (this.IsNew)
            {
                data = new ERemoteDir();
            }
            else
            {
                using (RemoteDir bal = new RemoteDir())
                {
                    data = bal.Get(this.dirName);
                }

                if (data == null)
                {
                    ShowWarning(ValidationCodes.REMOTE_DIR_DOES_NOT_EXIST_VALIDATION_MSG);
                    this.Close();
                    return;
                }

            }

            txtName.ReadOnly = !this.IsNew;

            SetData(data);
        }

        #endregion Validation, GetData, SetData Methods

        #region Forms Event Handlers

        private void RemoteDirDetails_Load(object sender, EventArgs e)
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
        private void RemoteDirDetails_Shown(object sender, EventArgs e)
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
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.SelectedPath = txtPath.Text;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtPath.Text = dlg.SelectedPath;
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

                ERemoteDir dir = GetData();
                using (RemoteDir bal = new RemoteDir())
                {
                    if (this.IsNew)
                        bal.Add(dir);
                    else
                        bal.Edit(dir);
                }

                if (DataChanged != null)
                    DataChanged(this, new DataChangedEventArgs(dir.Name));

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
