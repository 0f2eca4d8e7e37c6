/*
 * Collects license activation input, validates it and submits it through the business-layer
 * ApplicationLicense entity for online trial or license activation. Loading waits for Shown:
 * LoadData fills the machine code, version and bound lists, and binding the activation types
 * selects an item, which can raise SelectedIndexChanged to reload editions and enable or clear the
 * paid-only fields. On Go, ValidateData stops at the first bad field, GetData builds the entity
 * and the matching activation call runs. IsTrial is read by validation, data building, edition
 * loading and the Go handler, and every handler logs and shows any exception.
 */
using System;
using Zalviria.RDP.Server.APP.Properties;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Server.BAL;

namespace Zalviria.RDP.Server.APP.Forms
{
    internal partial class ApplicationLicense : Zalviria.Win.Core.Controls.Forms.FormBase
    {
        #region Methods - Constructors

        /// <summary>
        /// The application title is handed to FormBase before the designer controls are built.
        /// </summary>
        public ApplicationLicense()
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        private bool IsTrial
        {
            get
            {
                // Unboxes the selected item as KeyValuePair<string, byte> and compares its display
                // key with the trial label, so an item must be selected and every bound activation
                // type must be of that pair type; otherwise the unboxing throws.
                return (((System.Collections.Generic.KeyValuePair<string, byte>)(cmbActivationType.SelectedItem)).Key.Equals(
                    Resources.ProductTrial));
            }
        }

        #endregion

        #region Methods - Helpers

        /// <summary>
        /// Checks fields in on-screen order and stops at the first failure, warning the user and
        /// focusing that control so only one message appears per click.
        /// </summary>
        private bool ValidateData()
        {
            bool isValid = true;

            if (string.IsNullOrWhiteSpace(cmbLicenseServer.Text))
            {
                isValid = false;
                ShowWarning(Resources.ValidationLicenseServerNotSpecified);
                cmbLicenseServer.Focus();
                return isValid;
            }
            if (string.IsNullOrWhiteSpace(cmbActivationType.Text))
            {
                isValid = false;
                ShowWarning(Resources.ValidationActivationTypeNotSpecified);
                cmbActivationType.Focus();
                return isValid;
            }
            if (string.IsNullOrWhiteSpace(cmbEdition.Text))
            {
                isValid = false;
                ShowWarning(Resources.ValidationEditionNotSpecified);
                cmbEdition.Focus();
                return isValid;
            }
            if (string.IsNullOrWhiteSpace(cmbVersion.Text))
            {
                isValid = false;
                ShowWarning(Resources.ValidationVersionNotSpecified);
                cmbVersion.Focus();
                return isValid;
            }
            // Trial activation needs no codes or count, so these checks run only for non-trial
            // types.
            if (!IsTrial)
            {
                if (string.IsNullOrWhiteSpace(txtActivationCode.Text))
                {
                    isValid = false;
                    ShowWarning(Resources.ValidationActivationCodeNotSpecified);
                    txtActivationCode.Focus();
                    return isValid;
                }
                Guid key = Guid.Empty;
                // The activation code must parse as a Guid; a non-empty but malformed value such
                // as "abc" passes the previous check and is rejected here.
                if (!Guid.TryParse(txtActivationCode.Text, out key))
                {
                    isValid = false;
                    ShowWarning(Resources.ValidationActivationCodeNotValid);
                    txtActivationCode.Focus();
                    return isValid;
                }
                if (string.IsNullOrWhiteSpace(txtCustomerCode.Text))
                {
                    isValid = false;
                    ShowWarning(Resources.ValidationCustomerCodeNotSpecified);
                    txtCustomerCode.Focus();
                    return isValid;
                }
                Guid key2 = Guid.Empty;
                if (!Guid.TryParse(txtCustomerCode.Text, out key2))
                {
                    isValid = false;
                    ShowWarning(Resources.ValidationCustomerCodeNotValid);
                    txtCustomerCode.Focus();
                    return isValid;
                }
                if (string.IsNullOrWhiteSpace(cmbNoOfLicenses.Text))
                {
                    isValid = false;
                    ShowWarning(Resources.ValidationNoOfLicensesNotSpecified);
                    cmbNoOfLicenses.Focus();
                    return isValid;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Reads the server from SelectedValue but edition and version from their displayed text,
        /// so the entity gets the edition label rather than its bound value.
        /// </summary>
        private Zalviria.RDP.Server.BAL.ApplicationLicense GetData()
        {
            Zalviria.RDP.Server.BAL.ApplicationLicense entity = new Zalviria.RDP.Server.BAL.ApplicationLicense();
            entity.LicenseServer = cmbLicenseServer.SelectedValue.ToString();
            entity.Edition = cmbEdition.Text;
            entity.Version = cmbVersion.Text;

            if (!IsTrial)
            {
                // Codes are trimmed because ValidateData accepted them with surrounding spaces.
                entity.ActivationCode = txtActivationCode.Text.Trim();
                entity.CustomerCode = txtCustomerCode.Text.Trim();
                // Unboxing requires the bound count values to be boxed shorts; ValidateData has
                // already ensured a count is selected.
                entity.NoOfLicenses = (short)cmbNoOfLicenses.SelectedValue;
            }
            return entity;
        }

        /// <summary>
        /// A new entity supplies the edition list each time; DisplayMember and ValueMember are set
        /// before DataSource so the new binding picks them up.
        /// </summary>
        private void LoadEditions()
        {
            Zalviria.RDP.Server.BAL.ApplicationLicense entity = new Zalviria.RDP.Server.BAL.ApplicationLicense();
            cmbEdition.DisplayMember = Resources.FieldKey;
            cmbEdition.ValueMember = Resources.FieldValue;
            if (IsTrial)
                cmbEdition.DataSource = new BindingSource(entity.TrialEditions, null);
            else
                cmbEdition.DataSource = new BindingSource(entity.Editions, null);
        }

        /// <summary>
        /// The version list holds only the running product version, preselected so the version
        /// check in ValidateData always passes.
        /// </summary>
        private void LoadData()
        {
            txtMachineCode.Text = MachineInfo.Code;
           
            cmbVersion.Items.Add(base.ProductVersion);
            cmbVersion.SelectedIndex = 0;

            // A known customer code is prefilled in upper case; activation types are bound after
            // this, so if binding selects the trial entry the change handler clears the field
            // again.
            if (!string.IsNullOrWhiteSpace(Zalviria.RDP.Server.BAL.ApplicationManager.CustomerCode))
                txtCustomerCode.Text = Zalviria.RDP.Server.BAL.ApplicationManager.CustomerCode.ToUpper();

            Zalviria.RDP.Server.BAL.ApplicationLicense entity = new Zalviria.RDP.Server.BAL.ApplicationLicense();

            cmbLicenseServer.DisplayMember = Resources.FieldKey;
            cmbLicenseServer.ValueMember = Resources.FieldValue;
            cmbLicenseServer.DataSource = new BindingSource(entity.LicenseServers, null);

            cmbActivationType.DisplayMember = Resources.FieldKey;
            cmbActivationType.ValueMember = Resources.FieldValue;
            cmbActivationType.DataSource = new BindingSource(entity.ActivationTypes, null);

            cmbNoOfLicenses.DisplayMember = Resources.FieldKey;
            cmbNoOfLicenses.ValueMember = Resources.FieldValue;
            cmbNoOfLicenses.DataSource = new BindingSource(entity.ActivationCounts, null);
            // No count is preselected, which forces an explicit choice that ValidateData enforces
            // for non-trial activation.
            cmbNoOfLicenses.SelectedIndex = -1;

            // Puts keyboard focus in the activation code box once the lists are filled.
            txtActivationCode.Select();
        }

        #endregion

        #region Event Handlers - Form

        private void ApplicationLicense_Load(object sender, EventArgs e)
        {
            try
            {
                // Builds the caption from the license title and application name, for example
                // "<title> <name>", replacing whatever the base constructor set.
                base.Text = String.Format("{0} {1}", Resources.ApplicationLicenseTitle, Resources.ApplicationName);
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
        }

        /// <summary>
        /// Data is loaded on Shown rather than Load so the form is already visible while the wait
        /// cursor is up; finally restores the cursor even when loading fails.
        /// </summary>
        private void ApplicationLicense_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //Load Data
                LoadData();
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Event Handlers

        private void cmbActivationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Editions are reloaded first because IsTrial decides which list applies.
                LoadEditions();

                if (IsTrial)
                {
                    // For trial, the paid-only inputs are disabled and emptied so stale values are
                    // neither shown nor submitted.
                    txtActivationCode.Enabled = false;
                    txtCustomerCode.Enabled = false;
                    cmbNoOfLicenses.Enabled = false;
                    txtActivationCode.Text = string.Empty;
                    txtCustomerCode.Text = string.Empty;
                    cmbNoOfLicenses.SelectedIndex = -1;
                }
                else
                {
                    txtActivationCode.Enabled = true;
                    txtCustomerCode.Enabled = true;
                    cmbNoOfLicenses.Enabled = true;
                }
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Returning here still runs the finally block, so the cursor is reset after a
                // failed validation too.
                if (!ValidateData()) return;

                //Get Data
                Zalviria.RDP.Server.BAL.ApplicationLicense entity = GetData();

                if (IsTrial)
                {
                    // Trial activation always reports the activated wording.
                    entity.ActivateTrialOnline();

                    base.ShowInformation(string.Format(Resources.ApplicationLicenseActivatedSuccessfully,
                         Resources.ApplicationName, Resources.ProductTrial, Resources.ProductActivated));
                }
                else
                {
                    entity.ActivateLicenseOnline();

                    // The success message says activated only when the chosen count text equals
                    // the activate-all label, compared ignoring case; any other count uses the
                    // deactivated wording.
                    string action = cmbNoOfLicenses.Text.Equals(Resources.ProductActivateAll,
                        StringComparison.InvariantCultureIgnoreCase) ? Resources.ProductActivated :
                        Resources.ProductDeactivated;

                    base.ShowInformation(string.Format(Resources.ApplicationLicenseActivatedSuccessfully,
                        Resources.ApplicationName, Resources.ProductLicense, action));
                }
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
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
                // The button is also the form's CancelButton, so pressing Escape reaches this
                // handler and closes the form the same way.
                this.Close();
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
                base.ShowError(ex);
            }
        }

        #endregion
    }
}
