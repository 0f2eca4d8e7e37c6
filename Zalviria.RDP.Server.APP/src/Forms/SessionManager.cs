using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalviria.Logging;
using Zalviria.Win.Core.Controls.Forms;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;
using Zalviria.RDP.Server.APP.Properties;
using SessionManagerBAL = Zalviria.RDP.Services.BAL.SessionManager;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Lists the remote sessions in every state and logs off or disconnects the selected one.
    /// </summary>
    internal partial class SessionManager : FormBase
    {
        #region Private Constants
        private const string LOGOFF_QUESTION = "Do you want to log off the session of '{0}'?";
        private const string DISCONNECT_QUESTION = "Do you want to disconnect the session of '{0}'?";
        #endregion Private Constants

        #region Constructor & Destructor
        public SessionManager()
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
            lvSessions.Items.Clear();

            using (SessionManagerBAL bal = new SessionManagerBAL())
            {
                IList<ERemoteSession> sessions = bal.List(SessionState.All);
                if (sessions == null)
                    return;

                foreach (ERemoteSession session in sessions)
                {
                    ListViewItem item = lvSessions.Items.Add(session.Username);
                    item.Tag = session.SessionID;
                    item.SubItems.AddRange(new string[]
                        {
                            session.SessionID.ToString(),
                            session.ClientName,
                            session.ClientIP,
                            session.LoginTimeDisplay,
                            session.IdleTimeDisplay,
                            session.State
                        });
                }
            }
        }

        /// <summary>
        /// Asks about the selected session and, on Yes, hands its id to the action and reloads.
        /// </summary>
        private void EndSession(string question, Action<SessionManagerBAL, int> action)
        {
            if (lvSessions.SelectedItems.Count <= 0)
                return;

            ListViewItem item = lvSessions.SelectedItems[0];
            if (ShowQuestion(string.Format(question, item.Text)) != DialogResult.Yes)
                return;

            this.Cursor = Cursors.WaitCursor;

            using (SessionManagerBAL bal = new SessionManagerBAL())
            {
                action(bal, (int)item.Tag);
            }

            LoadData();
        }
        #endregion Private Methods

        #region Forms Event Handlers

        private void SessionManager_Shown(object sender, EventArgs e)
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

        private void btnLogoff_Click(object sender, EventArgs e)
        {
            try
            {
                EndSession(LOGOFF_QUESTION, (bal, id) => bal.Logoff(id));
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
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                EndSession(DISCONNECT_QUESTION, (bal, id) => bal.Disconnect(id));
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
