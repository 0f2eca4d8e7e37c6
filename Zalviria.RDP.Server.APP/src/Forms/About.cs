using System;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Server.APP.Properties;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Shows the product name, its version and this machine.
    /// </summary>
    internal partial class About : FormBase
    {
        #region Constructor & Destructor
        public About()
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

        #region Forms Event Handlers

        private void About_Load(object sender, EventArgs e)
        {
            try
            {
                lblName.Text = Resources.ApplicationName;
                lblVersion.Text = string.Format(Resources.ApplicationVersion, ProductVersion);
                lblMachine.Text = string.Format(Resources.MachineInfo, MachineInfo.Name, MachineInfo.Windows.Desc);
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

        private void btnOK_Click(object sender, EventArgs e)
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
