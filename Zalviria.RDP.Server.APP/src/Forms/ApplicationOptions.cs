/*
 * Edits application options: when the dialog is shown, LoadData pulls saved values and choice
 * lists from BAL.ApplicationOptions and fills the controls, and the two save buttons send edited
 * values back through the same class. Order matters on load, because SetData selects and checks by
 * value and key, so the combo data sources and group items must exist first. Both save paths run
 * ValidateData, then GetData, then Save, each with a BAL instance disposed by its using block.
 * Failures are logged and shown, and a finally block always restores the cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.RDP.Server.BAL;
using Zalviria.RDP.Server.Common.Entities;
using Zalviria.RDP.Server.Common.Enumerations;
using BusinessException = Zalviria.Win.Core.Exceptions.BusinessException;
using Cache = Zalviria.RDP.Server.Common.Caching.Cache;

namespace Zalviria.RDP.Server.APP.Forms
{
    internal partial class ApplicationOptions : Win.Core.Controls.Forms.FormBase
    {
        public ApplicationOptions() : base(Properties.Resources.ApplicationTitle)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks only the port text. For " 3389 ", the trimmed text parses and the method returns
        /// true; for "abc", it warns, focuses the box and returns false. The instance counts are
        /// not checked here, so non-numeric text there makes int.Parse in GetData throw; the click
        /// handler's general catch logs and shows that error, and nothing is saved.
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrWhiteSpace(txtRemotePortNumber.Text))
            {
                ShowWarning(Properties.Resources.ValidationPortNotSpecified);
                txtRemotePortNumber.Focus();
                return false;
            }

            int remotePort;
            if (!int.TryParse(txtRemotePortNumber.Text.Trim(), out remotePort))
            {
                ShowWarning(Properties.Resources.ValidationPortNotValid);
                txtRemotePortNumber.Focus();
                return false;
            }

            return true;
        }

        private EOptions GetData()
        {
            // The (byte) cast unboxes SelectedValue, so it must hold a boxed byte. The enum is
            // parsed back from the combo text, which is the same name that SetData writes with
            // Enum.GetName.
            return new EOptions
            {
                StartupPage = (byte) cmbStartupPage.SelectedValue,
                UserManagementServer =
                    Win.Core.Utilities.WinUtility.ParseEnum<UserManagement>(cmbUserManagementServer.Text),
                DomainOrServerName = txtDomainOrServerName.Text.Trim(),
                DisplayGroups = GetSelectedGroups(),
                ApplicationInstances = int.Parse(txtApplicationInstances.Text.Trim()),
                DirectoryInstances = int.Parse(txtDirectoryInstances.Text.Trim()),
                RemotePort = int.Parse(txtRemotePortNumber.Text.Trim())
            };
        }

        /// <summary>
        /// Expects LoadData to have filled the combo sources and group items first. Otherwise
        /// selecting by value and checking by key have nothing to match.
        /// </summary>
        private void SetData(EOptions data)
        {
            cmbStartupPage.SelectedValue = data.StartupPage;
            cmbUserManagementServer.Text = Enum.GetName(typeof (UserManagement), data.UserManagementServer);
            txtDomainOrServerName.Text = data.DomainOrServerName;
            SetSelectedGroups(data.DisplayGroups);
            txtApplicationInstances.Text = data.ApplicationInstances.ToString();
            txtDirectoryInstances.Text = data.DirectoryInstances.ToString();
            txtRemotePortNumber.Text = data.RemotePort.ToString();
        }

        private IList<string> GetSelectedGroups()
        {
            // Returns the checked group texts in list order, or an empty list when none are
            // checked, never null.
            IList<string> groups = new List<string>();
            foreach (ListViewItem lvi in lvPreferredGroups.Items)
            {
                if (lvi.Checked)
                    groups.Add(lvi.Text);
            }

            return groups;
        }

        /// <summary>
        /// Only checks items and never unchecks them. A name with no matching item key is skipped,
        /// and a null or empty list leaves every item unchecked.
        /// </summary>
        private void SetSelectedGroups(IList<string> groups)
        {
            if (groups == null || groups.Count <= 0) return;

            foreach (string group in groups)
            {
                if (lvPreferredGroups.Items.ContainsKey(group))
                    lvPreferredGroups.Items[group].Checked = true;
            }
        }

        private void LoadData()
        {
            EOptions data = null;

            using (var bal = new BAL.ApplicationOptions())
            {
                data = bal.Load();

                // DisplayMember and ValueMember are set before DataSource, so binding picks up the
                // right fields.
                cmbStartupPage.DisplayMember = Properties.Resources.FieldKey;
                cmbStartupPage.ValueMember = Properties.Resources.FieldValue;
                cmbStartupPage.DataSource = new BindingSource(bal.StartupPages, null);
                cmbUserManagementServer.DataSource = bal.UserManagementSettings;

                var groups = bal.GroupSettings;
                lvPreferredGroups.Items.Clear();
                foreach (string group in groups)
                {
                    // The group name is used as both key and text, which lets SetSelectedGroups
                    // find items with ContainsKey and the key indexer.
                    lvPreferredGroups.Items.Add(group, group, (int) Enums.ImageKeys.Group);
                }

                // Inserts the two cached port values into the resource format string.
                lblRemotePortDisclaimer.Text = string.Format(Properties.Resources.RemotePortDisclaimer, 
                                                             Cache.Instance.RemotePortDefault,
                                                             Cache.Instance.RemotePortSecure);
            }

            // Falls back to a new EOptions when Load returns null, so SetData always gets an
            // object.
            SetData(data ?? new EOptions());
        }

        /// <summary>
        /// Only sets the title here. Data loading happens in Shown, under a wait cursor.
        /// </summary>
        private void ApplicationOptions_Load(object sender, EventArgs e)
        {
            try
            {
                Text = Properties.Resources.ApplicationOptionsTitle;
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

        private void ApplicationOptions_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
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
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves and keeps the dialog open with a confirmation. An early return on failed
        /// validation still passes through finally, which resets the cursor.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!ValidateData()) return;
                EOptions data = GetData();

                using (var bal = new BAL.ApplicationOptions())
                {
                    bal.Save(data);
                }

                ShowInformation(Properties.Resources.ApplicationOptionsSavedSuccessfully);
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
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same as btnSave_Click, but closes the form after a successful save instead of showing a
        /// message. On any exception the form stays open.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (!ValidateData()) return;
                EOptions data = GetData();

                using (var bal = new BAL.ApplicationOptions())
                {
                    bal.Save(data);
                }

                Close();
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
                Cursor = Cursors.Default;
            }
        }
    }
}
