using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Server.APP.Properties;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.RDP.Server.Common.Entities;
using Zalviria.RDP.Server.Common.Exceptions;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Edits the data folder, the registry value HKLM\SOFTWARE\Zalviria\RDP\DatabasePath, and can
    /// move the data files from the current folder to the new one.
    /// </summary>
    internal partial class DatabaseManager : FormBase
    {
        #region Private Constants
        private const string REG_PATH_ZALVIRIA_RDP = @"SOFTWARE\Zalviria\RDP";
        private const string REG_KEY_DATABASE_PATH = "DatabasePath";
        private const string PATH_NOT_SPECIFIED = "Please specify the database path.";
        private const string SAVED_SUCCESSFULLY = "Database settings saved successfully.\r\n\r\nRestart the application and the services to use the new path.";
        #endregion Private Constants

        #region Constructor & Destructor
        public DatabaseManager()
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();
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

        private EDatabase LoadData()
        {
            try
            {
                EDatabase database = new EDatabase();
                database.Path = Cache.Instance.DatabasePath;
                return database;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LOAD_DATABASE_EXCEPTION_CODE, ExceptionCodes.BAL_LOAD_DATABASE_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Moves the files first, so the registry keeps the old path if a move fails. Without
        /// Overwrite, a file that already exists at the new path is kept and its old copy stays.
        /// </summary>
        private void SaveData(EDatabase database)
        {
            try
            {
                string oldPath = Cache.Instance.DatabasePath;
                string newPath = database.Path;

                if (database.Move && Directory.Exists(oldPath) &&
                    !string.Equals(Path.GetFullPath(oldPath), Path.GetFullPath(newPath), StringComparison.OrdinalIgnoreCase))
                {
                    foreach (string file in Directory.GetFiles(oldPath, "*", SearchOption.AllDirectories))
                    {
                        string target = Path.Combine(newPath, file.Substring(oldPath.Length).TrimStart('\\', '/'));
                        if (File.Exists(target) && !database.Overwrite)
                            continue;

                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        File.Copy(file, target, true);
                        File.Delete(file);
                    }
                }

                WinUtility.WriteRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DATABASE_PATH, newPath, RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_SAVE_DATABASE_EXCEPTION_CODE, ExceptionCodes.BAL_SAVE_DATABASE_EXCEPTION_MSG);
            }
        }
        #endregion Private Methods

        #region Forms Event Handlers

        private void DatabaseManager_Load(object sender, EventArgs e)
        {
            try
            {
                txtPath.Text = LoadData().Path;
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
        private void chkMove_CheckedChanged(object sender, EventArgs e)
        {
            chkOverwrite.Enabled = chkMove.Checked;
            if (!chkMove.Checked)
                chkOverwrite.Checked = false;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtPath.Text))
                {
                    ShowWarning(PATH_NOT_SPECIFIED);
                    txtPath.Focus();
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                EDatabase database = new EDatabase();
                database.Path = txtPath.Text.Trim();
                database.Move = chkMove.Checked;
                database.Overwrite = chkOverwrite.Checked;
                SaveData(database);

                ShowInformation(SAVED_SUCCESSFULLY);
                this.DialogResult = DialogResult.OK;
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
