using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.License;
using Zalviria.RDP.Server.APP.Properties;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Offline activation: hands the licence server's answer file (an Activation XML document) to
    /// LicenseManager, which checks it and keeps the licence it holds.
    /// </summary>
    internal partial class ApplicationLicense1 : FormBase
    {
        #region Private Constants
        private const string FILE_FILTER = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
        private const string FILE_NOT_FOUND = "Please select an existing licence file.";
        #endregion Private Constants

        #region Constructor & Destructor
        public ApplicationLicense1()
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

        #region Controls Event Handlers

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = FILE_FILTER;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtFile.Text = dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
        }
        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(txtFile.Text))
                {
                    ShowWarning(FILE_NOT_FOUND);
                    txtFile.Focus();
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                XmlDocument answer = new XmlDocument();
                answer.Load(txtFile.Text);
                LicenseManager.Instance.Update(answer);

                ShowInformation(string.Format(Resources.ApplicationLicenseActivatedSuccessfully,
                    Resources.ApplicationName, Resources.ProductLicense, Resources.ProductActivated));
                this.DialogResult = DialogResult.OK;
            }
            catch (LicenseException lex)
            {
                LogHelper.WriteLog(lex);
                ShowError(lex);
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
