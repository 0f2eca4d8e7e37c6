/*
 * Shows a dialog listing two services taken from the cache, a data service reachable over WCF and
 * a session service, and lets the user diagnose, start, stop or restart them. LoadData builds the
 * rows when the form is first shown. Each row keeps the Windows service name in its Name, the URL
 * in SubItems[1], the status text in SubItems[2] and the type in SubItems[3]. Every action works
 * on the checked rows, or on the selected row when none are checked. Actions run on the UI thread,
 * so Thread.Sleep pauses and Application.DoEvents calls let the status text repaint between steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Services;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Common;
using Zalviria.RDP.Common.Services;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.RDP.Server.APP.Properties;

namespace Zalviria.RDP.Server.APP.Forms
{
    internal partial class ServiceManager : FormBase
    {
        #region Private Constants
        /// <summary>
        /// LoadData writes these type strings into SubItems[3], and the handlers compare against
        /// the same constants to choose what to do. Changing a value here changes both sides
        /// together. The type column is 0 pixels wide in the designer, so the text is stored in the
        /// row but not shown.
        /// </summary>
        private const string SERVICE_TYPE_DATA = "Print Service";
        private const string SERVICE_TYPE_SESSION = "Session Service";
        /// <summary>
        /// Status strings written into SubItems[2]. The "...ing" values are shown while an action
        /// is running, and the others are the final results.
        /// </summary>
        private const string STATUS_CHECKING = "Checking...";
        private const string STATUS_STARTING = "Starting...";
        private const string STATUS_STOPPING = "Stoping...";
        private const string STATUS_RESTARTING = "Restarting...";
        private const string STATUS_UP = "Up";
        private const string STATUS_DOWN = "Down";
        private const string STATUS_NOT_FOUND = "Not Found";
        private const string STATUS_NOT_ALLOWED = "Not Allowed";
        #endregion Private Constants

        #region Constructor & Destructor
        /// <summary>
        /// The base form receives the application title. InitializeComponent then builds the
        /// controls and attaches every event handler used below.
        /// </summary>
        public ServiceManager()
            : base(Resources.ApplicationTitle)
        {
            InitializeComponent();
        }
        /// <summary>
        /// The designer container owns the context menu, so disposing it also releases the menu.
        /// </summary>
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
        /// For the data type, the helper calls Ping on the service at url, with 10 passed through
        /// as given. An exception from the call is not caught here. It reaches the caller, which
        /// turns it into Down.
        /// </summary>
        private void CheckServiceStatus(string type, string url)
        {
            switch (type)
            {
                case SERVICE_TYPE_DATA:
                    ServiceHelper<IDataService>.Call(
                        new Action<IDataService>(service =>
                        {
                            service.Ping();
                        }), url, 10);
                    break;
            }
        }
        /// <summary>
        /// The item's Name must be the Windows service name, because it is what ServiceStatus looks
        /// up. Only the exact text "Started" leads on to the WCF check. Any other value gives Down,
        /// and an exception from the lookup gives Not Found.
        /// </summary>
        private void CheckServiceStatus(ListViewItem item)
        {
            // Check if it is a windows service
            try
            {
                var status = WinUtility.ServiceStatus(item.Name);
                // Blocks the UI thread for one second after the status has been read. This sleep
                // comes before the status is compared.
                System.Threading.Thread.Sleep(1000);
                if (status.Equals("Started"))
                {
                    // Check if it is a wcf service with url
                    try
                    {
                        // Column order set by LoadData: SubItems[1] is the URL, [2] the status,
                        // [3] the type. Only the data service type gets a WCF ping; any other
                        // type returns without a call, so a started Windows service of that type
                        // is reported Up.
                        CheckServiceStatus(
                            item.SubItems[3].Text
                            , item.SubItems[1].Text);
                        // Reached only when the ping did not throw, or when the type needs no
                        // ping.
                        item.SubItems[2].Text = STATUS_UP;

                        Application.DoEvents();
                    }
                    catch
                    {
                        item.SubItems[2].Text = STATUS_DOWN;

                        Application.DoEvents();
                    }
                }
                else
                {
                    // A service that exists but is not "Started" gets no WCF ping at all.
                    item.SubItems[2].Text = STATUS_DOWN;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // This path does not call DoEvents, so the new text appears at the next repaint.
                item.SubItems[2].Text = STATUS_NOT_FOUND;
            }
        }
        /// <summary>
        /// Rebuilds the list with exactly two rows. Earlier statuses and check marks are lost, and
        /// the status column starts empty until a diagnose or action runs.
        /// </summary>
        private void LoadData()
        {
            lvServices.Items.Clear();

            // Add Wcf services
            var machineName = Environment.MachineName;
            var item = lvServices.Items.Add(
                Cache.Instance.DataServiceText);
            item.Name = Cache.Instance.DataServiceName;
            // The key "lvgWcf" matches the group Name set in the designer. A mismatch would put
            // the row in no group.
            item.Group = lvServices.Groups["lvgWcf"];
            item.SubItems.AddRange(new string[]
                {
                    string.Format(Cache.Instance.DataServiceUrl, machineName),
                    string.Empty,
                    SERVICE_TYPE_DATA
                });

            // Add Non-wcf services
            item = lvServices.Items.Add(
                Cache.Instance.SessionServiceText);
            item.Name = Cache.Instance.SessionServiceName;
            item.Group = lvServices.Groups["lvgWin"];
            // The session row has no URL, and its type makes start, stop and restart refuse it.
            // Diagnose checks only its Windows state, because the ping switch has no case for its
            // type.
            item.SubItems.AddRange(new string[]
                {
                    string.Empty,
                    string.Empty,
                    SERVICE_TYPE_SESSION
                });
        }
        #endregion Private Methods

        #region Forms Event Handlers

        /// <summary>
        /// Replaces the designer's caption with the resource title once the form loads.
        /// </summary>
        private void ServiceManager_Load(object sender, EventArgs e)
        {
            try
            {
                // Register Form Caption
                this.Text = Resources.ServiceManagerTitle;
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
        /// <summary>
        /// Loading on Shown instead of Load lets the window appear before the rows are filled.
        /// </summary>
        private void ServiceManager_Shown(object sender, EventArgs e)
        {
            try
            {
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
        }

        #endregion Forms Event Handlers

        #region Controls Event Handlers
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the Windows Services console through the shell. A launch failure is logged
                // and shown like any other error.
                Process.Start("services.msc");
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
        /// <summary>
        /// This is also the form's AcceptButton, so pressing Enter runs it.
        /// </summary>
        private void btnDiagnose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Get the current service selected either by checkbox or normal selection
                IList<ListViewItem> items;
                // Checked rows take priority over the highlighted row. When there are none and
                // nothing is selected, the return exits early, and the finally block still
                // restores the cursor.
                if (lvServices.CheckedItems.Count > 0)
                {
                    items = lvServices.CheckedItems;
                }
                else if (lvServices.SelectedItem != null)
                {
                    items = new List<ListViewItem>();
                    items.Add(lvServices.SelectedItem);
                }
                else
                {
                    return;
                }

                // Check services
                foreach (var item in items)
                {
                    // MultiSelect is off, so selecting each row in turn moves the highlight along
                    // as the loop advances.
                    item.Selected = true;
                    item.SubItems[2].Text = STATUS_CHECKING;
                    // Repaints the "Checking..." text before the blocking sleep, otherwise the
                    // user would never see it.
                    Application.DoEvents();
                    // Each row costs at least two seconds of frozen UI: this sleep, the one inside
                    // CheckServiceStatus, and any time the ping takes.
                    System.Threading.Thread.Sleep(1000);
                    this.CheckServiceStatus(item);
                }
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
        /// The button is also the CancelButton and carries DialogResult Cancel, so Escape closes
        /// the form as well.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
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

        #endregion Controls Event Handlers

        #region Menu Event Handlers

        /// <summary>
        /// Only sets check marks. No status is read or changed until an action runs.
        /// </summary>
        private void cmnuSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in lvServices.Items)
                {
                    item.Checked = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
        }
        /// <summary>
        /// Inverts each row separately. For example, with one row checked and one unchecked, the
        /// two swap.
        /// </summary>
        private void cmnuSelectToggle_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in lvServices.Items)
                {
                    item.Checked = !item.Checked;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                ShowError(ex);
            }
        }
        /// <summary>
        /// Same row choice as Diagnose. Each eligible row goes Starting, then the start call, then
        /// a fresh status check.
        /// </summary>
        private void cmnuStartService_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Get the current service selected either by checkbox or normal selection
                IList<ListViewItem> items;
                if (lvServices.CheckedItems.Count > 0)
                {
                    items = lvServices.CheckedItems;
                }
                else if (lvServices.SelectedItem != null)
                {
                    items = new List<ListViewItem>();
                    items.Add(lvServices.SelectedItem);
                }
                else
                {
                    return;
                }

                // Start services
                foreach (var item in items)
                {
                    item.Selected = true;
                    // Session rows are never started. They are marked Not Allowed and the loop
                    // moves on.
                    if (item.SubItems[3].Text.Equals(SERVICE_TYPE_SESSION))
                    {
                        item.SubItems[2].Text = STATUS_NOT_ALLOWED;
                        Application.DoEvents();
                    }
                    else
                    {
                        // The status text is painted and held for a second before the start call
                        // blocks.
                        item.SubItems[2].Text = STATUS_STARTING;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        try
                        {
                            // The 10 is passed to WinUtility as given. Any failure, including a
                            // timeout, is caught below, logged, and the row shows the state the
                            // service is in instead of going to the outer error handler. The Sleep
                            // before the recheck gives the service a moment to settle before its
                            // state is read.
                            WinUtility.StartService(item.Name, 10);
                            System.Threading.Thread.Sleep(1000);
                            this.CheckServiceStatus(item);
                        }
                        catch (Exception ex)
                        {
                            // A service that exists but failed to start shows Down; one that is
                            // not installed shows Not Found.
                            LogHelper.WriteLog(ex);
                            this.CheckServiceStatus(item);
                        }
                    }
                }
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
        /// Same row choice and session refusal as Start, but for stopping.
        /// </summary>
        private void cmnuStopService_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Get the current service selected either by checkbox or normal selection
                IList<ListViewItem> items;
                if (lvServices.CheckedItems.Count > 0)
                {
                    items = lvServices.CheckedItems;
                }
                else if (lvServices.SelectedItem != null)
                {
                    items = new List<ListViewItem>();
                    items.Add(lvServices.SelectedItem);
                }
                else
                {
                    return;
                }

                // Stop service
                foreach (var item in items)
                {
                    item.Selected = true;
                    if (item.SubItems[3].Text.Equals(SERVICE_TYPE_SESSION))
                    {
                        item.SubItems[2].Text = STATUS_NOT_ALLOWED;
                        Application.DoEvents();
                    }
                    else
                    {
                        item.SubItems[2].Text = STATUS_STOPPING;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        try
                        {
                            // Any exception from the stop call or from the recheck after it lands
                            // in the catch below. That catch writes Not Found without logging and
                            // without rechecking the service state.
                            WinUtility.StopService(item.Name, 10);
                            System.Threading.Thread.Sleep(1000);
                            this.CheckServiceStatus(item);
                        }
                        catch
                        {
                            item.SubItems[2].Text = STATUS_NOT_FOUND;
                        }
                    }
                }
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
        /// Same row choice and session refusal as Start. Each eligible row shows Restarting while
        /// the restart call runs.
        /// </summary>
        private void cmnuRestartService_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Get the current service selected either by checkbox or normal selection
                IList<ListViewItem> items;
                if (lvServices.CheckedItems.Count > 0)
                {
                    items = lvServices.CheckedItems;
                }
                else if (lvServices.SelectedItem != null)
                {
                    items = new List<ListViewItem>();
                    items.Add(lvServices.SelectedItem);
                }
                else
                {
                    return;
                }

                // Restart services
                foreach (var item in items)
                {
                    item.Selected = true;
                    // Session rows are left untouched apart from the Not Allowed text.
                    if (item.SubItems[3].Text.Equals(SERVICE_TYPE_SESSION))
                    {
                        item.SubItems[2].Text = STATUS_NOT_ALLOWED;
                        Application.DoEvents();
                    }
                    else
                    {
                        item.SubItems[2].Text = STATUS_RESTARTING;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        try
                        {
                            // This mirrors the start path: a failure while restarting is logged
                            // and the row shows the state the service is in.
                            WinUtility.RestartService(item.Name, 10);
                            System.Threading.Thread.Sleep(1000);
                            this.CheckServiceStatus(item);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex);
                            this.CheckServiceStatus(item);
                        }
                    }
                }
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
        /// Rebuilds the rows, which clears all statuses and check marks. The inner try reports
        /// errors, and the outer finally restores the cursor even after an error.
        /// </summary>
        private void cmnuRefresh_Click(object sender, EventArgs e)
        {
            try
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
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion Menu Event Handlers

    }
}
