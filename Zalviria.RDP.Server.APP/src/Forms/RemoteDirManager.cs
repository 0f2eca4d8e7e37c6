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
    /// Lists every remote directory, enabled or not, and adds, edits or deletes them. Each
    /// change is passed on through DataChanged with the directory name.
    /// </summary>
    internal partial class RemoteDirManager : FormBase
    {
        #region Private Constants
        private const string DELETE_QUESTION = "Do you want to delete the directory '{0}'?";
        #endregion Private Constants

        #region Events
        public event DataChangedEventHandler DataChanged;
        #endregion Events

        #region Constructor & Destructor
        public RemoteDirManager()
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

        private void LoadData()
        {
            lvItems.Items.Clear();

            using (RemoteDir bal = new RemoteDir())
            {
                IList<ERemoteDir> dirs = bal.List(string.Empty);
                if (dirs == null)
                    return;

                foreach (ERemoteDir dir in dirs)
                {
                    ListViewItem item = lvItems.Items.Add(dir.Name, dir.Name, -1);
                    item.SubItems.AddRange(new string[]
                        {
                            dir.Display,
                            dir.Path,
                            dir.Instance.ToString(),
                            dir.Status ? "Enabled" : "Disabled"
                        });
                }
            }
        }

        private void ShowDetails(string dirName)
        {
            using (RemoteDirDetails frm = new RemoteDirDetails(dirName))
            {
                frm.DataChanged += new DataChangedEventHandler(this.RemoteDirDetails_DataChanged);
                frm.ShowDialog(this);
            }
        }

        private void OnDataChanged(DataChangedEventArgs e)
        {
            LoadData();

            if (DataChanged != null)
                DataChanged(this, e);
        }
        #endregion Private Methods

        #region Forms Event Handlers

        private void RemoteDirManager_Shown(object sender, EventArgs e)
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

        private void RemoteDirDetails_DataChanged(object sender, DataChangedEventArgs e)
        {
            try
            {
                OnDataChanged(e);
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
                ShowDetails(string.Empty);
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
                if (lvItems.SelectedItems.Count <= 0)
                    return;

                ShowDetails(lvItems.SelectedItems[0].Name);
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
        private void lvItems_DoubleClick(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvItems.SelectedItems.Count <= 0)
                    return;

                string name = lvItems.SelectedItems[0].Name;
                if (ShowQuestion(string.Format(DELETE_QUESTION, name)) != DialogResult.Yes)
                    return;

                this.Cursor = Cursors.WaitCursor;

                using (RemoteDir bal = new RemoteDir())
                {
                    bal.Delete(name);
                }

                OnDataChanged(new DataChangedEventArgs(name));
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
