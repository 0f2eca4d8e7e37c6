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
    /// Lists the remote users of the display groups, one list group per Windows group, and adds or
    /// edits them through RemoteUserDetails. The business layer has no delete for users, so none is
    /// offered here.
    /// </summary>
    internal partial class RemoteUserManager : FormBase
    {
        #region Events
        public event DataChangedEventHandler DataChanged;
        #endregion Events

        #region Constructor & Destructor
        public RemoteUserManager()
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

        /// <summary>
        /// Disabled users are listed too, so that they can be enabled again.
        /// </summary>
        private void LoadData()
        {
            lvUsers.Items.Clear();
            lvUsers.Groups.Clear();

            using (RemoteUser bal = new RemoteUser())
            {
                IList<string> groups = bal.EnsureGroup(Cache.Instance.DisplayGroups);

                foreach (string group in groups)
                {
                    ListViewGroup lvg = lvUsers.Groups.Add(group, group);

                    IList<ERemoteUser> users = bal.List(new List<string>() { group }, string.Empty);
                    if (users == null)
                        continue;

                    foreach (ERemoteUser user in users)
                    {
                        ListViewItem item = lvUsers.Items.Add(user.Name, user.Name, -1);
                        item.SubItems.AddRange(new string[]
                            {
                                user.Display,
                                user.Desc,
                                user.Status ? "Enabled" : "Disabled"
                            });
                        item.Group = lvg;
                        item.Tag = user;
                    }
                }
            }
        }

        /// <summary>
        /// The group of a new user is the group of the selected row, else the first group.
        /// </summary>
        private string SelectedGroupName()
        {
            if (lvUsers.SelectedItems.Count > 0 && lvUsers.SelectedItems[0].Group != null)
                return lvUsers.SelectedItems[0].Group.Name;

            return (lvUsers.Groups.Count > 0) ? lvUsers.Groups[0].Name : Cache.Instance.RemoteDesktopUsers;
        }

        private void ShowDetails(string groupName, string userName)
        {
            using (RemoteUserDetails frm = new RemoteUserDetails(groupName, userName))
            {
                frm.DataChanged += new DataChangedEventHandler(this.RemoteUserDetails_DataChanged);
                frm.ShowDialog(this);
            }
        }
        #endregion Private Methods

        #region Forms Event Handlers

        private void RemoteUserManager_Shown(object sender, EventArgs e)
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

        /// <summary>
        /// Reloads the list and passes the change on to whoever opened this manager.
        /// </summary>
        private void RemoteUserDetails_DataChanged(object sender, DataChangedEventArgs e)
        {
            try
            {
                LoadData();

                if (DataChanged != null)
                    DataChanged(this, e);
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

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDetails(SelectedGroupName(), string.Empty);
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
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvUsers.SelectedItems.Count <= 0)
                    return;

                ShowDetails(SelectedGroupName(), lvUsers.SelectedItems[0].Name);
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
        private void lvUsers_DoubleClick(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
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
