using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.BAL;
using Zalviria.RDP.Server.APP.Properties;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Lists the remote activities (logins and logouts) of every user, or of one user when a name
    /// is given.
    /// </summary>
    internal partial class ActivityLog : FormBase
    {
        #region Private Members
        private readonly string userName;
        #endregion Private Members

        #region Constructor & Destructor
        public ActivityLog()
            : this(string.Empty)
        {
        }
        public ActivityLog(string userName)
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();

            this.userName = userName;
            if (!string.IsNullOrWhiteSpace(userName))
                this.Text = string.Format("{0} - {1}", this.Text, userName);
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

        private void LoadData()
        {
            lvActivities.Items.Clear();

            IList<ERemoteActivity> activities;
            using (ActivityManager bal = new ActivityManager())
            {
                activities = string.IsNullOrWhiteSpace(userName) ? bal.List() : bal.Get(userName);
            }
            if (activities == null)
                return;

            foreach (ERemoteActivity activity in activities)
            {
                ListViewItem item = lvActivities.Items.Add(activity.Username);
                item.SubItems.AddRange(new string[]
                    {
                        activity.LoginTimeDisplay,
                        activity.LogoutTimeDisplay,
                        activity.Duration
                    });
            }
        }
        #endregion Private Methods

        #region Forms Event Handlers

        private void ActivityLog_Shown(object sender, EventArgs e)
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
