/*
 * Runs the server's main management window: a product-insight tab, a configuration guide read from
 * XML, and a remote user settings tab where an administrator picks a user or group, ticks remote
 * applications and directories, sets session options and saves them. Users, apps and dirs are
 * loaded into three trees through the RDP business classes, and the status bar shows machine,
 * user, version, license and port state. The app and dir trees keep a pair in each member node's
 * Tag: the entry as loaded, and an editable copy that is created the first time it is selected or
 * taken from saved settings. SetData fills the controls from a stored setting and GetData turns
 * the controls back into one setting per selected user. ResetData returns every control and tag to
 * its default, and the Save, Delete and Reset buttons and the tree clicks drive these methods in
 * turn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Zalviria.Logging;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;
using Zalviria.RDP.Server.BAL;
using Zalviria.RDP.Services.BAL;
using Zalviria.RDP.Server.APP.Properties;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.RDP.Server.Common.Enumerations;
using Zalviria.Win.Core.Controls.Forms;
using ApplicationManagerBAL = Zalviria.RDP.Server.BAL.ApplicationManager;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Member nodes of trvApps and trvDirs carry a KeyValuePair Tag whose Key is the object
    /// returned by the list call and whose Value is null until a copy is made in SetPropertyObject
    /// or assigned from saved settings in SetSelectedApps/SetSelectedDirs; ResetData sets every
    /// Value back to null.
    /// </summary>
    internal class ApplicationManager : FormBase
    {
        #region Properties

        /// <summary>
        /// A node with no Tag counts as a group: in LoadRemoteUsers only user nodes get a Tag, so
        /// group nodes and the root match. Reading it needs a node selected in trvUsers, which is
        /// why GetSelectedUsers checks for null and for the root before using it.
        /// </summary>
        private bool IsGroupSelected
        {
            get { return trvUsers.SelectedNode.Tag == null; }
        }

        /// <summary>
        /// Goes through GetSelectedUsers, so for a group each read queries the user store for that
        /// group's members; a group with no members therefore reads as nothing selected.
        /// </summary>
        private bool IsUserSelected
        {
            get
            {
                bool isUserSelected = false;

                IList<ERemoteUser> users = GetSelectedUsers();

                if (users != null && users.Count > 0)
                {
                    isUserSelected = true;
                }

                return isUserSelected;
            }
        }

        /// <summary>
        /// True once at least one checked app node has a Tag; a checked root node alone does not
        /// count, because the root has no Tag and GetSelectedApps skips it.
        /// </summary>
        private bool IsAppSelected
        {
            get
            {
                bool isAppSelected = false;

                IList<ERemoteApp> apps = GetSelectedApps();

                if (apps != null && apps.Count > 0)
                {
                    isAppSelected = true;
                }

                return isAppSelected;
            }
        }

        private bool IsDirSelected
        {
            get
            {
                bool isDirSelected = false;

                IList<ERemoteDir> dirs = GetSelectedDirs();

                if (dirs != null && dirs.Count > 0)
                {
                    isDirSelected = true;
                }

                return isDirSelected;
            }
        }

        /// <summary>
        /// Builds fresh printer-settings and regional-settings entries on each read, both launching
        /// the control panel executable from the System folder with different arguments. GetData
        /// unions them into the app list of each saved setting. They are never added to trvApps, so
        /// SetSelectedApps finds no node for them when saved settings are loaded back, and they are
        /// added again on the next save.
        /// </summary>
        private IList<ERemoteApp> DefaultApps
        {
            get
            {
                IList<ERemoteApp> defaultApps = new List<ERemoteApp>();

                //define path of system folder
                string systemPath = Environment.GetFolderPath(Environment.SpecialFolder.System);

                //define full path of control panel executable
                string controlPanel = Path.Combine(systemPath, Resources.ControlPanelExe);

                //printer settings app
                ERemoteApp printerSettingsApp = new ERemoteApp();
                // Name and Display take the same resource text, so the entry shows under the name
                // it is matched by.
                printerSettingsApp.Name = Resources.PrinterSettingsText;
                printerSettingsApp.Display = Resources.PrinterSettingsText;
                // The same control panel path serves both entries; only Arguments and the icon
                // name tell them apart.
                printerSettingsApp.Application = controlPanel;
                printerSettingsApp.Arguments = Resources.ControlPanelArgForPrinterSettings;
                printerSettingsApp.CustomIconName = Resources.PrinterSettingsIcon;
                printerSettingsApp.IsInternal = true;

                defaultApps.Add(printerSettingsApp);

                //regional settings app
                ERemoteApp regionalSettingsApp = new ERemoteApp();
                regionalSettingsApp.Name = Resources.RegionalSettingsText;
                regionalSettingsApp.Display = Resources.RegionalSettingsText;
                regionalSettingsApp.Application = controlPanel;
                regionalSettingsApp.Arguments = Resources.ControlPanelArgForRegionalSettings;
                regionalSettingsApp.CustomIconName = Resources.RegionalSettingsIcon;
                regionalSettingsApp.IsInternal = true;

                defaultApps.Add(regionalSettingsApp);

                return defaultApps;
            }
        }

        /// <summary>
        /// Builds one entry for My Documents that launches explorer from the Windows folder. No
        /// Path is set on it, and it is never placed in trvDirs, so it cannot be unchecked; GetData
        /// unions it into each saved directory list.
        /// </summary>
        private IList<ERemoteDir> DefaultDirs
        {
            get
            {
                IList<ERemoteDir> defaultDirs = new List<ERemoteDir>();

                //define path of windows folder
                string windowsPath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);

                //define full path of windows explorer executable
                string windowsExplorer = Path.Combine(windowsPath, Resources.ExplorerExe);

                //my documents dir
                ERemoteDir myDocumentsDir = new ERemoteDir();
                myDocumentsDir.Name = Resources.MyDocumentsText;
                myDocumentsDir.Display = Resources.MyDocumentsText;
                myDocumentsDir.Application = windowsExplorer;

                defaultDirs.Add(myDocumentsDir);

                return defaultDirs;
            }
        }

        #endregion

        #region Validation, GetData, SetData, ResetData Methods

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a warning and
        /// puts focus on the control to fix. For the option checks the Remote Options tab is
        /// selected first so the focused control is visible; the user and app checks leave the tab
        /// as it is.
        /// </summary>
        private bool ValidateData()
        {
            //check if no user selected
            if (!this.IsUserSelected)
            {
                this.ShowWarning(Resources.ValidationRemoteUserNotSelected);
                trvUsers.Focus();
                return false;
            }

            //check if no app selected
            if (!this.chkShowWindowsDesktop.Checked)
            {
                // With the full Windows desktop shown, an empty application list is accepted;
                // otherwise at least one checked app is required.
                if (!this.IsAppSelected)
                {
                    this.ShowWarning(Resources.ValidationRemoteAppNotSelected);
                    trvApps.Focus();
                    return false;
                }
            }

            //check machine limitation text box
            if (this.chkMachineLimitation.Checked)
            {
                // IsNullOrWhiteSpace treats a box holding only spaces as empty, so "   " is
                // rejected like "".
                if (string.IsNullOrWhiteSpace(this.txtAccessAllowedToMachine.Text))
                {
                    this.ShowWarning(Resources.ValidationMachineLimitationIdsNotSpecified);
                    this.tcRemoteData.SelectedTab = this.tpRemoteOptions;
                    this.txtAccessAllowedToMachine.Focus();
                    return false;
                }
            }

            //check login restriction controls
            if (this.chkLoginRestriction.Checked)
            {
                if (string.IsNullOrWhiteSpace(this.txtLoginRestrictionGrace.Text))
                {
                    this.ShowWarning(Resources.ValidationLoginRestrictionGraceNotSpecified);
                    this.tcRemoteData.SelectedTab = this.tpRemoteOptions;
                    this.txtLoginRestrictionGrace.Focus();
                    return false;
                }
                else
                {
                    // TryParse accepts any whole number after trimming, so " 7 " and "-3" pass
                    // while "7d" or "1.5" show the not-valid warning. The range of the number is
                    // not checked here.
                    int graceInDays = -1;

                    if (!int.TryParse(this.txtLoginRestrictionGrace.Text.Trim(), out graceInDays))
                    {
                        this.ShowWarning(Resources.ValidationLoginRestrictionGraceNotValid);
                        this.tcRemoteData.SelectedTab = this.tpRemoteOptions;
                        this.txtLoginRestrictionGrace.Focus();
                        return false;
                    }
                }

                if (string.IsNullOrWhiteSpace(this.txtLoginRestrictionReason.Text))
                {
                    this.ShowWarning(Resources.ValidationLoginRestrictionReasonNotSpecified);
                    this.tcRemoteData.SelectedTab = this.tpRemoteOptions;
                    this.txtLoginRestrictionReason.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Produces one ERemoteUserSettings per user from GetSelectedUsers, so a group with three
        /// members gives three settings with identical options and differing only in Name and
        /// Display. Every option is read from the controls once per user, and the app and dir lists
        /// are built once and shared by all settings.
        /// </summary>
        private IList<ERemoteUserSettings> GetData()
        {
            IList<ERemoteUserSettings> settings = new List<ERemoteUserSettings>();

            IList<ERemoteUser> users = GetSelectedUsers();
            IList<ERemoteApp> apps = GetSelectedApps();
            // Union keeps the checked apps first, then adds the default apps, dropping any item it
            // considers equal to one already taken.
            apps = apps.Union(DefaultApps).ToList();

            IList<ERemoteDir> dirs = GetSelectedDirs();
            // Same merge for directories: checked dirs first, then the My Documents entry.
            dirs = dirs.Union(DefaultDirs).ToList();

            foreach (ERemoteUser user in users)
            {
                ERemoteUserSettings setting = new ERemoteUserSettings();

                setting.Name = user.Name;
                // Display falls back to the user's Desc when the user has no display text, so a
                // user with Display "" and Desc "Sales PC" is saved with Display "Sales PC".
                if(string.IsNullOrWhiteSpace(user.Display))
                    setting.Display = user.Desc; 
                else
                    setting.Display = user.Display; 

                // The cast succeeds because ToList returned a List; all settings built in this
                // loop reference the same list object, not copies.
                setting.Applications = (List<ERemoteApp>)apps;
                setting.Directories = (List<ERemoteDir>)dirs;

                setting.ShowWindowsDesktop = this.chkShowWindowsDesktop.Checked;
                setting.ShowWindowsDrives = this.chkShowWindowsDrives.Checked;
                setting.AllowWindowsRestart = this.chkAllowWindowsRestart.Checked;

                setting.TimeLimitationApplied = this.chkTimeLimitation.Checked;
                // The date-times are written with the cached format and the invariant culture, so
                // the stored strings do not change with the machine's regional settings.
                setting.AccessAllowedFromString = this.dtpAccessAllowedFrom.Value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                setting.AccessAllowedTillString = this.dtpAccessAllowedTill.Value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);

                setting.MachineLimitationApplied = this.chkMachineLimitation.Checked;
                setting.AccessAllowedToMachine = this.txtAccessAllowedToMachine.Text;

                setting.LoginRestrictionApplied = this.chkLoginRestriction.Checked;
                setting.LoginRestrictedAfterString = this.dtpLoginRestrictedAfter.Value.ToString(Cache.Instance.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                // Parsed whatever the login restriction checkbox state is, so the grace box must
                // hold a whole number even when the restriction is off; int.Parse tolerates
                // leading and trailing spaces.
                setting.LoginRestrictionGrace = int.Parse(this.txtLoginRestrictionGrace.Text);
                setting.LoginRestrictionReason = this.txtLoginRestrictionReason.Text;

                setting.InitialProgram = this.cmbInitialProgram.Text;
                // A blank choice leaves SessionTimeout at its default value; the combo's fixed
                // items are "", "30" and "60", so byte.Parse only sees 30 or 60 here.
                if (!string.IsNullOrWhiteSpace(this.cmbSessionTimeout.Text))
                    setting.SessionTimeout = byte.Parse(this.cmbSessionTimeout.Text);

                setting.ShowLogoffWarning = this.chkShowLogoffWarning.Checked;
                // txtTaskbarPosition is a hidden box that SetData and ResetData fill with an enum
                // name, which is read back here; with the default from ResetData it parses to
                // TaskbarPosition.Left.
                setting.TaskbarPosition = WinUtility.ParseEnum<TaskbarPosition>(this.txtTaskbarPosition.Text);

                settings.Add(setting);
            }

            return settings;
        }

        /// <summary>
        /// Starts from ResetData, so anything not assigned below keeps its default. When the stored
        /// setting has no applications the method stops right after the reset and the form shows
        /// defaults, including the options.
        /// </summary>
        private void SetData(ERemoteUserSettings data)
        {
            //reset user data
            this.ResetData();

            if (data.Applications == null || data.Applications.Count <= 0)
                return;

            //set selected apps
            this.SetSelectedApps(data.Applications);

            // Directories is read without a null check, unlike Applications just above.
            if (data.Directories.Count > 0)
            {
                //set selected dirs
                this.SetSelectedDirs(data.Directories);
            }

            //set options 
            this.chkShowWindowsDesktop.Checked = data.ShowWindowsDesktop;
            this.chkShowWindowsDrives.Checked = data.ShowWindowsDrives;
            this.chkAllowWindowsRestart.Checked = data.AllowWindowsRestart;

            this.chkTimeLimitation.Checked = data.TimeLimitationApplied;
            // Enabled is assigned directly because CheckedChanged, which also sets it, fires only
            // when Checked actually changes; after the reset to false, assigning false raises no
            // event.
            this.dtpAccessAllowedFrom.Enabled = this.chkTimeLimitation.Checked;
            this.dtpAccessAllowedFrom.Value = data.AccessAllowedFrom;
            this.dtpAccessAllowedTill.Enabled = this.chkTimeLimitation.Checked;
            this.dtpAccessAllowedTill.Value = data.AccessAllowedTill;

            this.chkMachineLimitation.Checked = data.MachineLimitationApplied;
            this.txtAccessAllowedToMachine.Enabled = this.chkMachineLimitation.Checked;
            this.txtAccessAllowedToMachine.Text = data.AccessAllowedToMachine;

            //set restrictions
            this.chkLoginRestriction.Checked = data.LoginRestrictionApplied;
            // DateTime.MinValue means no date was stored; it is also below the earliest value a
            // DateTimePicker accepts, so assigning it would throw.
            if (data.LoginRestrictedAfter > DateTime.MinValue)
                this.dtpLoginRestrictedAfter.Value = data.LoginRestrictedAfter;
            this.txtLoginRestrictionGrace.Text = data.LoginRestrictionGrace.ToString();
            this.txtLoginRestrictionReason.Text = data.LoginRestrictionReason;

            //set additional options
            this.PopulateInitialPrograms();
            this.cmbInitialProgram.Text = data.InitialProgram;
            this.cmbInitialProgram.Tag = data.InitialProgram;
            // Zero means no timeout was stored, so the combo stays on the blank entry set by
            // ResetData.
            if (data.SessionTimeout > 0)
                this.cmbSessionTimeout.Text = data.SessionTimeout.ToString();

            this.chkShowLogoffWarning.Checked = data.ShowLogoffWarning;
            this.txtTaskbarPosition.Text = data.TaskbarPosition.ToString();
        }

        /// <summary>
        /// Returns the settings panel to its defaults: unchecks both trees, clears both property
        /// grids, drops any edited copy from the node tags and resets every option control. Unsaved
        /// edits made in the property grids are lost.
        /// </summary>
        private void ResetData()
        {
            //clear selection of apps
            trvApps.UncheckAll();
            //unselect all tree nodes
            trvApps.SelectedNode = null;
            //clear properties
            pgApp.SelectedObject = null;
            //refresh control
            if (trvApps.Nodes.Count <= 0)
                trvApps.Refresh();

            //now assign original properties 
            KeyValuePair<ERemoteApp, ERemoteApp> appPair;
            // Only first-level children of the root are members; each Tag is rebuilt with a null
            // Value, so the next selection in SetPropertyObject makes a fresh copy from the loaded
            // Key.
            if (trvApps.Nodes.Count > 0)
            {
                TreeNodeCollection memberNodes = trvApps.Nodes[0].Nodes;
                foreach (TreeNode memberNode in memberNodes)
                {
                    appPair = (KeyValuePair<ERemoteApp, ERemoteApp>)memberNode.Tag;
                    memberNode.Tag = new KeyValuePair<ERemoteApp, ERemoteApp>(appPair.Key, null);
                }
            }

            //clear selection of dirs
            trvDirs.UncheckAll();
            //unselect all tree nodes
            trvDirs.SelectedNode = null;
            //clear properties
            pgDir.SelectedObject = null;
            //refresh control
            if (trvDirs.Nodes.Count <= 0)
                trvDirs.Refresh();

            //now assign original properties 
            KeyValuePair<ERemoteDir, ERemoteDir> dirPair;
            if (trvDirs.Nodes.Count > 0)
            {
                TreeNodeCollection memberNodes = trvDirs.Nodes[0].Nodes;
                foreach (TreeNode memberNode in memberNodes)
                {
                    dirPair = (KeyValuePair<ERemoteDir, ERemoteDir>)memberNode.Tag;
                    memberNode.Tag = new KeyValuePair<ERemoteDir, ERemoteDir>(dirPair.Key, null);
                }
            }

            //clear options 
            this.chkShowWindowsDesktop.Checked = false;
            this.chkShowWindowsDrives.Checked = false;
            this.chkAllowWindowsRestart.Checked = false;

            // Unchecking the limitation does not raise CheckedChanged when it is already false,
            // hence the explicit Enabled assignments. The pickers are reset to a fixed day at
            // 09:00 and 18:00; only the time part is shown by their "hh:mm tt" format.
            this.chkTimeLimitation.Checked = false;
            this.dtpAccessAllowedFrom.Enabled = false;
            this.dtpAccessAllowedTill.Enabled = false;
            this.dtpAccessAllowedFrom.Value = new DateTime(2013, 1, 3, 9, 0, 0);
            this.dtpAccessAllowedTill.Value = new DateTime(2013, 1, 3, 18, 0, 0);

            this.chkMachineLimitation.Checked = false;
            this.txtAccessAllowedToMachine.Enabled = this.chkMachineLimitation.Checked;
            this.txtAccessAllowedToMachine.Text = string.Empty;

            //clear restrictions
            this.chkLoginRestriction.Checked = false;
            this.dtpLoginRestrictedAfter.Value = new DateTime(2013, 1, 3, 23, 59, 59);
            // "7" matches the grace value set on the box in the designer.
            this.txtLoginRestrictionGrace.Text = "7";
            this.txtLoginRestrictionReason.Text = string.Empty;

            //clear additional options
            this.PopulateInitialPrograms();
            this.cmbInitialProgram.Text = string.Empty;
            this.cmbInitialProgram.Tag = string.Empty;
            this.cmbSessionTimeout.Text = string.Empty;

            this.chkShowLogoffWarning.Checked = false;
            // Left is the default taskbar position written into the hidden box and read back by
            // GetData.
            this.txtTaskbarPosition.Text = TaskbarPosition.Left.ToString();
        }

        #endregion

        #region Remote User, App and Dir Methods

        /// <summary>
        /// Returns an empty list when nothing or only the root is selected. A group node gives that
        /// group's members from the store; a user node gives the single ERemoteUser held in its
        /// Tag. The root is recognised by its text, which is the same resource string
        /// LoadRemoteUsers gives it.
        /// </summary>
        private IList<ERemoteUser> GetSelectedUsers()
        {
            IList<ERemoteUser> users = new List<ERemoteUser>();

            TreeNode node = trvUsers.SelectedNode;

            if (node == null)
                return users;

            if (node.Text.Equals(Resources.UserRootNodeText))
                return users;

            if (this.IsGroupSelected)
            {
                IList<ERemoteUser> groupUsers = null;
                using (RemoteUser bal = new RemoteUser())
                {
                    groupUsers = bal.List(new List<string>() { node.Text }, true);
                }

                // A null or empty member list leaves the empty list in place, so an empty group
                // behaves as if no user were selected.
                if (groupUsers != null && groupUsers.Count > 0)
                {
                    users = groupUsers;
                }
            }
            else
            {
                ERemoteUser user = (ERemoteUser)node.Tag;
                users.Add(user);
            }

            return users;
        }

        /// <summary>
        /// Walks the checked nodes of trvApps, skipping any without a Tag (the root). For each
        /// checked member it returns the edited copy if there is one, or else a deep clone of the
        /// loaded entry, so the objects handed to GetData never alias the Key kept in the tree.
        /// </summary>
        private IList<ERemoteApp> GetSelectedApps()
        {
            IList<ERemoteApp> apps = new List<ERemoteApp>();

            IList<TreeNode> nodes = trvApps.CheckedNodes;

            // A null CheckedNodes result gives an empty list rather than an exception.
            if (nodes == null)
                return apps;

            KeyValuePair<ERemoteApp, ERemoteApp> appPair;

            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    if (node.Tag != null)
                    {
                        appPair = (KeyValuePair<ERemoteApp, ERemoteApp>)node.Tag;
                        //we are using original values, 
                        //because user can not edit apps from user settings window
                        if (appPair.Value == null)
                        {
                            ERemoteApp app = WinUtility.DeepClone<ERemoteApp>(appPair.Key);
                            apps.Add(app);
                        }
                        else
                        {
                            apps.Add(appPair.Value);
                        }
                    }
                }
            }

            return apps;
        }

        /// <summary>
        /// Matches saved apps to tree nodes by comparing node Text with the app's Name. A match is
        /// checked and its Tag gets the saved app as Value, so GetSelectedApps returns the saved
        /// object and the property grid shows its stored values. Saved apps with no node, such as
        /// the default apps or apps whose executable was missing at load time, are passed over.
        /// Needs the root node built by LoadRemoteApps to exist.
        /// </summary>
        private void SetSelectedApps(IList<ERemoteApp> apps)
        {
            TreeNodeCollection memberNodes;
            KeyValuePair<ERemoteApp, ERemoteApp> appPair;
            foreach (ERemoteApp app in apps)
            {
                memberNodes = trvApps.Nodes[0].Nodes;

                foreach (TreeNode memberNode in memberNodes)
                {
                    if (memberNode.Text.Equals(app.Name))
                    {
                        memberNode.Checked = true;
                        appPair = (KeyValuePair<ERemoteApp, ERemoteApp>)memberNode.Tag;
                        memberNode.Tag = new KeyValuePair<ERemoteApp, ERemoteApp>(appPair.Key, app);
                    }
                }
            }

            //after manual checking, make sure every thing is OK
            trvApps.EnsureCheck();
        }

        /// <summary>
        /// Same as GetSelectedApps for directories: the edited copy if one exists, otherwise a deep
        /// clone of the loaded entry, skipping the root.
        /// </summary>
        private IList<ERemoteDir> GetSelectedDirs()
        {
            IList<ERemoteDir> dirs = new List<ERemoteDir>();

            IList<TreeNode> nodes = trvDirs.CheckedNodes;

            if (nodes == null)
                return dirs;

            KeyValuePair<ERemoteDir, ERemoteDir> dirPair;

            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    if (node.Tag != null)
                    {
                        dirPair = (KeyValuePair<ERemoteDir, ERemoteDir>)node.Tag;

                        //we are using original values, 
                        //because user can not edit dirs from user settings window
                        if (dirPair.Value == null)
                        {
                            ERemoteDir dir = WinUtility.DeepClone<ERemoteDir>(dirPair.Key);
                            dirs.Add(dir);
                        }
                        else
                        {
                            dirs.Add(dirPair.Value);
                        }
                    }
                }
            }

            return dirs;
        }

        /// <summary>
        /// Same matching as SetSelectedApps, by node Text against the saved directory Name; saved
        /// dirs with no node (missing path at load time, or the default My Documents entry) are
        /// passed over.
        /// </summary>
        private void SetSelectedDirs(IList<ERemoteDir> dirs)
        {
            TreeNodeCollection memberNodes;
            KeyValuePair<ERemoteDir, ERemoteDir> dirPair;
            foreach (ERemoteDir dir in dirs)
            {
                memberNodes = trvDirs.Nodes[0].Nodes;
                foreach (TreeNode memberNode in memberNodes)
                {
                    if (memberNode.Text.Equals(dir.Name))
                    {
                        memberNode.Checked = true;
                        dirPair = (KeyValuePair<ERemoteDir, ERemoteDir>)memberNode.Tag;
                        memberNode.Tag = new KeyValuePair<ERemoteDir, ERemoteDir>(dirPair.Key, dir);
                    }
                }
            }

            //after manual checking, make sure every thing is OK
            trvDirs.EnsureCheck();
        }

        /// <summary>
        /// Rebinds the initial-program combo to the names of the checked apps with a blank entry
        /// first, so "no initial program" stays selectable. The current text is read before
        /// rebinding because a new DataSource changes the selection. If the old choice is still
        /// listed it is reselected; if it was blank, the name kept in Tag by SetData is tried, so a
        /// saved "Calc" comes back after the list is rebuilt from the restored checks.
        /// </summary>
        private void PopulateInitialPrograms()
        {
            IList<ERemoteApp> apps = this.GetSelectedApps();
            IList<string> initialPrograms = apps.Select(t => t.Name).ToList();
            initialPrograms.Insert(0, string.Empty);

            string currentValue = this.cmbInitialProgram.Text;
            // A BindingSource over a fresh list replaces the previous items in one step.
            this.cmbInitialProgram.DataSource = new BindingSource(initialPrograms, null);

            if (initialPrograms.Contains(currentValue))
            {
                this.cmbInitialProgram.Text = currentValue;
            }

            if (string.IsNullOrWhiteSpace(currentValue))
            {
                if (this.cmbInitialProgram.Tag != null)
                    this.cmbInitialProgram.Text = this.cmbInitialProgram.Tag.ToString();
            }
        }

        /// <summary>
        /// Shows the editable copy of the node's entry in the grid. The first time a node is shown
        /// a deep clone of the loaded Key is stored as the pair's Value, so edits in the grid go to
        /// that copy, which GetSelectedApps and GetSelectedDirs then return. T must match the Tag's
        /// pair type or the cast throws; a null node or the untagged root clears the grid.
        /// </summary>
        private void SetPropertyObject<T>(PropertyGrid grid, TreeNode node)
        {
            if (node == null || node.Tag == null)
            {
                grid.SelectedObject = null;
            }
            else
            {
                KeyValuePair<T, T> pair = (KeyValuePair<T, T>)node.Tag;

                if (pair.Value == null)
                {
                    //create a clone of original object 
                    //so that it can be edit able
                    T valueClone = WinUtility.DeepClone<T>(pair.Key);
                    KeyValuePair<T, T> valueNew = new KeyValuePair<T, T>(pair.Key, valueClone);
                    //save the clone as value of dictionary pair
                    node.Tag = valueNew;

                    //set property object as the clone
                    grid.SelectedObject = valueNew.Value;
                }
                else
                {
                    //set property object as the clone
                    grid.SelectedObject = pair.Value;
                }
            }
        }

        #endregion

        #region Constructors & Overrides

        /// <summary>
        /// The title resource is passed to the base form, and the Load handler assigns it again as
        /// the window text.
        /// </summary>
        public ApplicationManager() : base(Resources.ApplicationTitle)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the login restriction controls only when the license edition name begins with
        /// "Datacenter". Hiding them does not change their values, so a stored restriction is still
        /// loaded by SetData, still checked by ValidateData and still saved by GetData. Pass true
        /// to refresh the status bar first, as after a license change.
        /// </summary>
        private void ApplyEditionSettings(bool loadStatusBar)
        {
            if (loadStatusBar)
                LoadStatusBar();

            if (ApplicationManagerBAL.LicenseEdition.StartsWith("Datacenter"))
            {
                this.chkLoginRestriction.Visible = true;
                this.dtpLoginRestrictedAfter.Visible = true;
                this.lblLoginRestrictionGrace.Visible = true;
                this.txtLoginRestrictionGrace.Visible = true;
                this.txtLoginRestrictionReason.Visible = true;
            }
            else
            {
                this.chkLoginRestriction.Visible = false;
                this.dtpLoginRestrictedAfter.Visible = false;
                this.lblLoginRestrictionGrace.Visible = false;
                this.txtLoginRestrictionGrace.Visible = false;
                this.txtLoginRestrictionReason.Visible = false;
            }
        }

        /// <summary>
        /// Forces a complete reload of both embedded browsers from the addresses set on them in the
        /// designer.
        /// </summary>
        private void LoadProductInsight()
        {
            //load product insight web page
            this.wbProductInsight.Refresh(WebBrowserRefreshOption.Completely);

            //load server advertisement web page
            this.wbAdvertisement.Refresh(WebBrowserRefreshOption.Completely);
        }

        /// <summary>
        /// Rebuilds the guide tree from the XML returned by the business layer. Each child of the
        /// ConfigurationGuide element becomes a top-level node keyed by its ID attribute and
        /// labelled by its Name attribute, with one child node labelled by its Text attribute; both
        /// nodes carry the element's inner text as Tag, so selecting either shows the same guide
        /// text. A child lacking one of these attributes throws, which stops the load and is
        /// reported by the Shown handler.
        /// </summary>
        private void LoadConfigurationGuide()
        {
            this.trvConfigurationGuide.Nodes.Clear();

            XmlDocument configurationGuide = null;
            using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
            {
                configurationGuide = bal.LoadConfigurationGuide();
            }

            XmlNode xnClusters = configurationGuide.SelectSingleNode("ConfigurationGuide");
            TreeNode tnCluster;
            TreeNode tnClusterNode;
            foreach (XmlNode xnCluster in xnClusters.ChildNodes)
            {
                if (xnCluster == null)
                    continue;

                tnCluster = this.trvConfigurationGuide.Nodes.Add(xnCluster.Attributes["ID"].Value, xnCluster.Attributes["Name"].Value);
                tnCluster.Tag = xnCluster.InnerText;
                tnClusterNode = tnCluster.Nodes.Add(xnCluster.Attributes["Text"].Value);
                tnClusterNode.Tag = xnCluster.InnerText;
            }

            // The first node is selected after expansion so AfterSelect fills the text box without
            // a click.
            this.trvConfigurationGuide.ExpandAll();

            if (this.trvConfigurationGuide.Nodes.Count > 0)
                this.trvConfigurationGuide.SelectedNode = this.trvConfigurationGuide.Nodes[0];
        }

        /// <summary>
        /// Fills the status labels from machine, user, version, license and port data. The license
        /// text depends on the edition: "None" gives the no-license text; an edition ending in
        /// "Trial" is shown with "Trial" removed, so "DatacenterTrial" reads as "Datacenter"; any
        /// other edition is shown as is. In both licensed cases the complimentary count is added
        /// only when it is above zero.
        /// </summary>
        private void LoadStatusBar()
        {
            //load machine info
            sslblMachineInfo.Text = string.Format(Resources.MachineInfo, MachineInfo.Name, MachineInfo.Windows.Desc);

            //load user info
            sslblUserInfo.Text = string.Format(Resources.UserInfo, Environment.UserName);

            //load version info
            sslblVersionInfo.Text = string.Format(Resources.ApplicationVersion, ProductVersion);

            //load license text
            if (ApplicationManagerBAL.LicenseEdition.Equals("None", StringComparison.InvariantCultureIgnoreCase))
            {
                sslblLicenseInfo.Text = Resources.LicenseTextNone;
            }
            else if (ApplicationManagerBAL.LicenseEdition.EndsWith("Trial", StringComparison.InvariantCultureIgnoreCase))
            {
                if (ApplicationManagerBAL.ComplimentaryLicenseCount > 0)
                {
                    sslblLicenseInfo.Text = string.Format(Resources.LicenseTextTrial1,
                        ApplicationManagerBAL.LicenseEdition.Replace("Trial", ""),
                        ApplicationManagerBAL.PurchasedLicenseCount,
                        ApplicationManagerBAL.ComplimentaryLicenseCount);
                }
                else
                {
                    sslblLicenseInfo.Text = string.Format(Resources.LicenseTextTrial,
                        ApplicationManagerBAL.LicenseEdition.Replace("Trial", ""),
                        ApplicationManagerBAL.PurchasedLicenseCount);
                }
            }
            else
            {
                if (ApplicationManagerBAL.ComplimentaryLicenseCount > 0)
                {
                    sslblLicenseInfo.Text = string.Format(Resources.LicenseText1,
                        ApplicationManagerBAL.LicenseEdition,
                        ApplicationManagerBAL.PurchasedLicenseCount,
                        ApplicationManagerBAL.ComplimentaryLicenseCount);
                }
                else
                {
                    sslblLicenseInfo.Text = string.Format(Resources.LicenseText,
                        ApplicationManagerBAL.LicenseEdition,
                        ApplicationManagerBAL.PurchasedLicenseCount);
                }
            }

            //load license icon
            using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
            {
                // The license check returns a flag and a message: valid with no message gives a
                // pale green label, valid with a message pale yellow, and anything else pale red.
                KeyValuePair<bool, string> returnValue = bal.CheckApplicationLicense(true);
                if (returnValue.Key && string.IsNullOrWhiteSpace(returnValue.Value))
                    sslblLicenseInfo.BackColor = Color.FromArgb(128, 255, 128);
                else if (returnValue.Key && !string.IsNullOrWhiteSpace(returnValue.Value))
                    sslblLicenseInfo.BackColor = Color.FromArgb(255, 255, 128);
                else
                    sslblLicenseInfo.BackColor = Color.FromArgb(255, 128, 128);
            }

            //load remote port number
            sslblRemotePort.Text = string.Format(Resources.RemotePortNumber, Cache.Instance.RemotePort);
            // The port label is pale green when the remote port is at or above the cached secure
            // threshold, pale yellow when below it but changed from the default port, and pale red
            // when below the threshold and equal to the default.
            if (Cache.Instance.RemotePort >= Cache.Instance.RemotePortSecure)
                sslblRemotePort.BackColor = Color.FromArgb(128, 255, 128);
            else if (Cache.Instance.RemotePort < Cache.Instance.RemotePortSecure && Cache.Instance.RemotePort != Cache.Instance.RemotePortDefault)
                sslblRemotePort.BackColor = Color.FromArgb(255, 255, 128);
            else
                sslblRemotePort.BackColor = Color.FromArgb(255, 128, 128);
        }

        /// <summary>
        /// Rebuilds trvUsers as root, then one node per display group, then one node per member
        /// user. Group and user nodes use their name as both key and text, which lets
        /// RemoteUserManager_DataChanged find them again by Name; image indexes 1 and 2 are the
        /// group and user icons registered in imageListUsers. Only user nodes get a Tag, which is
        /// what IsGroupSelected relies on. A user in two groups appears under both.
        /// </summary>
        public void LoadRemoteUsers()
        {
            this.trvUsers.Nodes.Clear();

            //load root node for users
            TreeNode rootNode = new TreeNode(Resources.UserRootNodeText, 0, 0);
            rootNode.Name = Resources.UserRootNodeText;

            using (RemoteUser bal = new RemoteUser())
            {
                //get display groups
                IList<string> groups = bal.EnsureGroup(Cache.Instance.DisplayGroups);

                TreeNode groupNode;
                IList<ERemoteUser> users;
                TreeNode userNode;

                foreach (string group in groups)
                {
                    //load group node
                    groupNode = rootNode.Nodes.Add(group, group);
                    groupNode.ImageIndex = groupNode.SelectedImageIndex = 1;

                    //get users and load users nodes
                    users = bal.List(new List<string>() { group }, true);
                    foreach (ERemoteUser user in users)
                    {
                        userNode = groupNode.Nodes.Add(user.Name, user.Name);
                        userNode.Tag = user;
                        userNode.ImageIndex = userNode.SelectedImageIndex = 2;
                    }
                }
            }

            // The root is inserted only after all groups and users were added beneath it.
            this.trvUsers.Nodes.Insert(0, rootNode);
            this.trvUsers.Refresh();

            this.trvUsers.ExpandAll();
        }

        public void LoadRemoteApps()
        {
            this.trvApps.Nodes.Clear();
            // The icons of the previous load go, so the list keeps only the root icon.
            while (imageListApps.Images.Count > 1)
                imageListApps.Images.RemoveAt(1);

            // The root keeps image 0, the icon loaded into imageListApps by the designer.
            TreeNode rootNode = new TreeNode(Resources.AppRootNodeText, 0, 0);
            rootNode.Name = Resources.AppRootNodeText;

            using (RemoteApp bal = new RemoteApp())
            {
                IList<ERemoteApp> apps = bal.List(true);
                TreeNode node;
                foreach (ERemoteApp app in apps)
                {
                    // Apps whose executable is not found get no node, so they cannot be checked
                    // and are not restored from saved settings.
                    if (!File.Exists(app.Application))
                        continue;

                    // The image list keeps its own copy of the icon. Each node uses the last icon
                    // added.
                    using (Icon icon = Icon.ExtractAssociatedIcon(app.Application))
                        imageListApps.Images.Add(icon);
                    node = rootNode.Nodes.Add(app.Name, app.Name);
                    node.Tag = new KeyValuePair<ERemoteApp, ERemoteApp>(app, null);
                    // The new icon is the last image in the list, so with the root icon at 0 the
                    // first app gets index 1 and the second index 2.
                    node.SelectedImageIndex = node.ImageIndex = imageListApps.Images.Count - 1;
                }
            }

            this.trvApps.Nodes.Insert(0, rootNode);
            this.trvApps.Refresh();

            this.trvApps.ExpandAll();
        }

        /// <summary>
        /// Rebuilds trvDirs the same way as LoadRemoteApps, except that each directory adds its own
        /// copy of the shared Directory image so node index and image index stay in step, and
        /// directories whose path is missing are left out.
        /// </summary>
        public void LoadRemoteDirs()
        {
            this.trvDirs.Nodes.Clear();
            while (imageListDirs.Images.Count > 1)
                imageListDirs.Images.RemoveAt(1);

            TreeNode rootNode = new TreeNode(Resources.DirRootNodeText, 0, 0);
            rootNode.Name = Resources.DirRootNodeText;

            using (RemoteDir bal = new RemoteDir())
            {
                IList<ERemoteDir> dirs = bal.List(true);
                TreeNode node;
                foreach (ERemoteDir dir in dirs)
                {
                    if (!Directory.Exists(dir.Path))
                        continue;

                    imageListDirs.Images.Add(Resources.Directory);
                    node = rootNode.Nodes.Add(dir.Name, dir.Name);
                    node.Tag = new KeyValuePair<ERemoteDir, ERemoteDir>(dir, null);
                    node.SelectedImageIndex = node.ImageIndex = imageListDirs.Images.Count - 1;
                }
            }

            this.trvDirs.Nodes.Insert(0, rootNode);
            this.trvDirs.Refresh();

            this.trvDirs.ExpandAll();
        }

        /// <summary>
        /// Loads users, then apps, then dirs; an exception in one step stops the later ones.
        /// </summary>
        private void LoadData()
        {
            //load users
            this.LoadRemoteUsers();

            //load applications
            this.LoadRemoteApps();

            //load directories
            this.LoadRemoteDirs();
        }

        #endregion

        #region Controls Events

        /// <summary>
        /// The tab order is Product Insight, Configuration Guide, Remote User Settings. The startup
        /// page is that index.
        /// </summary>
        private void ApplicationManager_Load(object sender, System.EventArgs e)
        {
            try
            {
                //assign title
                this.Text = Resources.ApplicationTitle;

                //set startup page
                this.tcApplicationManager.SelectedIndex = Cache.Instance.StartupPage;
            }
            catch (BusinessException bex)
            {
                // The event handlers in this form catch BusinessException before Exception so
                // business errors are logged and shown through their own ShowError overload, and
                // the form stays open after either.
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// Loading runs after the form is on screen with a wait cursor. DoEvents between steps lets
        /// the window repaint while the next step runs. ApplyEditionSettings gets false because the
        /// status bar was just loaded; an exception in any step skips the steps after it, and the
        /// cursor is restored in the finally block.
        /// </summary>
        private void ApplicationManager_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //load tabpage - product insight
                this.LoadProductInsight();

                //load tabpage - configuration guide
                this.LoadConfigurationGuide();
                Application.DoEvents();

                //load status bar
                this.LoadStatusBar();
                Application.DoEvents();

                //load datagrids
                this.LoadData();
                Application.DoEvents();

                //apply edition changes
                this.ApplyEditionSettings(false);
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ApplicationManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a Yes answer lets the form close; any other result cancels closing. If
                // asking fails, Cancel keeps its incoming value and the close goes ahead.
                DialogResult result = this.ShowWarningAsQuestion(Resources.ApplicationExitWarning);
                switch (result)
                {
                    case DialogResult.Yes:
                        e.Cancel = false;
                        break;
                    default:
                        e.Cancel = true;
                        break;
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void ApplicationManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The business layer is terminated before Application.Exit ends the message loop.
                ApplicationManagerBAL.Terminate();
                Application.Exit();
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        #region Menu Events

        private void mnuManageRemoteUsers_Click(object sender, EventArgs e)
        {
            try
            {
                // The manager dialog is modal; while it is open, each DataChanged it raises
                // rebuilds the user tree through RemoteUserManager_DataChanged. The using block
                // disposes the dialog, and with it the subscription, once it closes.
                using (RemoteUserManager frm = new RemoteUserManager())
                {
                    frm.DataChanged += new DataChangedEventHandler(this.RemoteUserManager_DataChanged);
                    frm.ShowDialog();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// Keeps the selected node's Name, rebuilds trvUsers and reselects the first node found
        /// anywhere with that Name. If the user or group was removed, Find returns nothing and no
        /// node is selected. The settings panel is not reloaded here.
        /// </summary>
        private void RemoteUserManager_DataChanged(object sender, DataChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                string selectedNodeName = (this.trvUsers.SelectedNode == null) ? string.Empty : this.trvUsers.SelectedNode.Name;

                //refresh remote users
                this.LoadRemoteUsers();

                //reselect selected node
                if (!string.IsNullOrWhiteSpace(selectedNodeName))
                {
                    this.trvUsers.SelectedNode = this.trvUsers.Nodes.Find(selectedNodeName, true).FirstOrDefault();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuManageRemoteApps_Click(object sender, EventArgs e)
        {
            try
            {
                using (RemoteAppManager frm = new RemoteAppManager())
                {
                    frm.DataChanged += new DataChangedEventHandler(this.RemoteAppManager_DataChanged);
                    frm.ShowDialog();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// Keeps the selection and the names of the checked app nodes, rebuilds trvApps, then
        /// restores both. The reselected node has a fresh Tag, so SetPropertyObject makes a new
        /// copy from the reloaded entry and edits made before the reload are not carried over.
        /// Checks set here raise AfterCheck with an Unknown action, so the initial-program list is
        /// not rebuilt by them.
        /// </summary>
        private void RemoteAppManager_DataChanged(object sender, DataChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //keep current state
                string selectedNodeName = (this.trvApps.SelectedNode == null) ? string.Empty : this.trvApps.SelectedNode.Name;
                IEnumerable<string> checkedNodeNames = this.trvApps.CheckedNodes.Select(t => t.Name);

                //refresh remote apps
                this.LoadRemoteApps();

                //reselect selected node
                if (!string.IsNullOrWhiteSpace(selectedNodeName))
                {
                    //reselect node
                    this.trvApps.SelectedNode = this.trvApps.Nodes.Find(selectedNodeName, true).FirstOrDefault();
                    //populate original value in treenode tag
                    this.SetPropertyObject<ERemoteApp>(this.pgApp, this.trvApps.SelectedNode);
                }

                //reselect checked nodes
                TreeNode node;
                foreach (string nodeName in checkedNodeNames)
                {
                    node = this.trvApps.Nodes.Find(nodeName, true).FirstOrDefault();
                    if (node != null)
                        node.Checked = true;
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuManageRemoteDirs_Click(object sender, EventArgs e)
        {
            try
            {
                using (RemoteDirManager frm = new RemoteDirManager())
                {
                    frm.DataChanged += new DataChangedEventHandler(this.RemoteDirManager_DataChanged);
                    frm.ShowDialog();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// Same restore sequence as RemoteAppManager_DataChanged, applied to trvDirs and pgDir.
        /// </summary>
        private void RemoteDirManager_DataChanged(object sender, DataChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //keep current state
                string selectedNodeName = (this.trvDirs.SelectedNode == null) ? string.Empty : this.trvDirs.SelectedNode.Name;
                IEnumerable<string> checkedNodeNames = this.trvDirs.CheckedNodes.Select(t => t.Name);

                //refresh remote dirs
                this.LoadRemoteDirs();

                //reselect selected node
                if (!string.IsNullOrWhiteSpace(selectedNodeName))
                {
                    //reselect node
                    this.trvDirs.SelectedNode = this.trvDirs.Nodes.Find(selectedNodeName, true).FirstOrDefault();
                    //populate original value in treenode tag
                    this.SetPropertyObject<ERemoteDir>(this.pgDir, this.trvDirs.SelectedNode);
                }

                //reselect checked nodes
                TreeNode node;
                foreach (string nodeName in checkedNodeNames)
                {
                    node = this.trvDirs.Nodes.Find(nodeName, true).FirstOrDefault();
                    if (node != null)
                        node.Checked = true;
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuRemoteUserSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The StartupPages value is used as a tab index, so the tab order of
                // tcApplicationManager must match that enumeration.
                this.tcApplicationManager.SelectedIndex = (int)StartupPages.RemoteUserSettings;
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuBuildSecurityFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The constructor flag is the only difference from the Build Client File item,
                // which passes true.
                using (SecurityFileBuilder frm = new SecurityFileBuilder(false))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuBuildClientFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (SecurityFileBuilder frm = new SecurityFileBuilder(true))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuDatabaseSetup_Click(object sender, EventArgs e)
        {
            try
            {
                using (DatabaseManager frm = new DatabaseManager())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuBackupAndRestore_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuStatusBar_Click(object sender, EventArgs e)
        {
            try
            {
                // The item has CheckOnClick set, so Checked already holds the new state when Click
                // fires.
                this.statusStrip.Visible = this.mnuStatusBar.Checked;
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The settings panel is reset before the trees are rebuilt, then the edition
                // settings are applied with a status bar reload so license and port changes show
                // up.
                this.ResetData();

                this.LoadData();

                this.ApplyEditionSettings(true);
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuActivityLog_Click(object sender, EventArgs e)
        {
            try
            {
                using (ActivityLog frm = new ActivityLog())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuServiceManager_Click(object sender, EventArgs e)
        {
            try
            {
                using (ServiceManager frm = new ServiceManager())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuSessionManager_Click(object sender, EventArgs e)
        {
            try
            {
                using (SessionManager frm = new SessionManager())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuUserAndGroups_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is handed to Process.Start, which resolves it through the shell; if the
                // tool is not present on the machine the start fails and the general catch reports
                // it. The other system-tool items below work the same way.
                Process.Start("lusrmgr.msc");
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuRegistryEditor_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("regedit.exe");
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuGroupPolicyEditor_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("gpedit.msc");
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuEventViewer_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("eventvwr.exe");
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuServices_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("services.msc");
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuExternalTools_Click(object sender, EventArgs e)
        {
            try
            {
                using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
                {
                    bal.OpenExternalTools();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuQuickRepair_Click(object sender, EventArgs e)
        {
            try
            {
                using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
                {
                    bal.RepairQuick();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuFullRepair_Click(object sender, EventArgs e)
        {
            try
            {
                using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
                {
                    bal.RepairFull();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // The inner try reports errors, the outer finally restores the cursor. The status
                // bar is rebuilt after the dialog closes so values read from Cache and the license
                // are shown again.
                try
                {
                    using (ApplicationOptions frm = new ApplicationOptions())
                    {
                        frm.ShowDialog(this);
                    }

                    this.Cursor = Cursors.WaitCursor;

                    this.LoadStatusBar();
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuActivateOnline_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    using (ApplicationLicense frm = new ApplicationLicense())
                    {
                        frm.ShowDialog(this);
                    }

                    this.Cursor = Cursors.WaitCursor;

                    // After the license dialog closes, edition-dependent controls and the status
                    // bar are refreshed.
                    this.ApplyEditionSettings(true);
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuActivateOffline_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    using (ApplicationLicense1 frm = new ApplicationLicense1())
                    {
                        frm.ShowDialog(this);
                    }

                    this.Cursor = Cursors.WaitCursor;

                    // Same refresh as after online activation.
                    this.ApplyEditionSettings(true);
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuLicenseDetails_Click(object sender, EventArgs e)
        {
            try
            {
                using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
                {
                    // The details combine the status-bar license text already built by
                    // LoadStatusBar, the purchased count, the customer code and the message from a
                    // license check with false as its argument.
                    this.ShowInformation(string.Format(Resources.LicenseTextDetails, sslblLicenseInfo.Text,
                        ApplicationManagerBAL.PurchasedLicenseCount, ApplicationManagerBAL.CustomerCode,
                        bal.CheckApplicationLicense(false).Value));
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            try
            {
                using (About frm = new About())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }
        
        #endregion

        private void sslblLicenseInfo_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                using (ApplicationManagerBAL bal = new ApplicationManagerBAL())
                {
                    KeyValuePair<bool, string> returnValue = bal.CheckApplicationLicense(false);
                    // A message appears only for a valid license with no message; in every other
                    // case the double-click does nothing.
                    if (returnValue.Key && string.IsNullOrWhiteSpace(returnValue.Value))
                        this.ShowInformation(string.Format(Resources.ApplicationLicenseIsValid, Resources.ApplicationName));
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void trvUsers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        // Enter replays the mouse handler with null event args, which that handler
                        // treats as a non-right click.
                        this.trvUsers_MouseUp(sender, null);
                        e.Handled = true;
                        break;
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// Disables Save and Delete while the stored settings for the selected node load; the
        /// finally block enables them again on every path, including the early returns. A right
        /// click returns early so only the context menu opens. Settings are loaded by the node's
        /// text, so a group node loads settings stored under the group name.
        /// </summary>
        private void trvUsers_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    btnSave.Enabled = btnDelete.Enabled = false;

                    // Null comes from the Enter key path in trvUsers_KeyDown.
                    if (e != null && e.Button == MouseButtons.Right)
                        return;

                    TreeNode node = this.trvUsers.SelectedNode;

                    if (node == null)
                        return;

                    ERemoteUserSettings data = null;
                    using (RemoteUserSettings bal = new RemoteUserSettings())
                    {
                        data = bal.Load(node.Text);
                    }
                    this.SetData(data);
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                btnSave.Enabled = btnDelete.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void trvApps_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        this.trvApps_MouseUp(sender, null);
                        e.Handled = true;
                        break;
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        void trvApps_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Right clicks only open the context menu; null args come from the Enter key
                    // path.
                    if (e != null && e.Button == MouseButtons.Right)
                        return;

                    //populate original value in treenode tag
                    this.SetPropertyObject<ERemoteApp>(this.pgApp, this.trvApps.SelectedNode);
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void trvApps_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Programmatic checks from SetSelectedApps, ResetData or a reload arrive with
                    // an Unknown action and are ignored, so only user clicks and key presses
                    // rebuild the initial-program list.
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        this.PopulateInitialPrograms();
                    }
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void trvDirs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        this.trvDirs_MouseUp(sender, null);
                        e.Handled = true;
                        break;
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        void trvDirs_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (e != null && e.Button == MouseButtons.Right)
                        return;

                    //populate original value in treenode tag
                    this.SetPropertyObject<ERemoteDir>(this.pgDir, this.trvDirs.SelectedNode);
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void txtConfigurationGuide_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key press is marked handled and suppressed, so the guide text cannot be
                // typed over.
                e.Handled = e.SuppressKeyPress = true;
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void trvConfigurationGuide_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (this.trvConfigurationGuide.SelectedNode == null)
                    return;

                if (this.trvConfigurationGuide.SelectedNode.Tag == null)
                    return;

                // Tags set in LoadConfigurationGuide hold the guide text; nodes without a Tag
                // leave the text box unchanged.
                this.txtConfigurationGuide.Text = this.trvConfigurationGuide.SelectedNode.Tag.ToString();
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void chkTimeLimitation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.dtpAccessAllowedFrom.Enabled = this.chkTimeLimitation.Checked;
                this.dtpAccessAllowedTill.Enabled = this.chkTimeLimitation.Checked;
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void chkMachineLimitation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtAccessAllowedToMachine.Enabled = this.chkMachineLimitation.Checked;
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void chkLoginRestriction_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The picker is set to the current time on every toggle, on or off; SetData and
                // ResetData assign their own date after changing Checked so theirs is what
                // remains.
                this.dtpLoginRestrictedAfter.Enabled = this.chkLoginRestriction.Checked;
                this.dtpLoginRestrictedAfter.Value = DateTime.Now;
                this.txtLoginRestrictionGrace.Enabled = this.chkLoginRestriction.Checked;
                this.txtLoginRestrictionReason.Enabled = this.chkLoginRestriction.Checked;
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        #region Context Menus Events

        private void cmnuManageRemoteUsers_Click(object sender, EventArgs e)
        {
            try
            {
                mnuManageRemoteUsers_Click(sender, e);
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuEditRemoteUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.trvUsers.SelectedNode == null)
                    return;

                // Only user nodes have a Tag, so the edit item does nothing for groups and the
                // root; the parent's Name is the group name given in LoadRemoteUsers.
                if (this.trvUsers.SelectedNode.Tag == null)
                    return;

                string groupName = this.trvUsers.SelectedNode.Parent.Name;
                string userName = this.trvUsers.SelectedNode.Name;

                using (RemoteUserDetails frm = new RemoteUserDetails(groupName, userName))
                {
                    frm.DataChanged += new DataChangedEventHandler(this.RemoteUserManager_DataChanged);
                    frm.ShowDialog();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuRefreshRemoteUsers_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // After the tree is rebuilt the Reset handler clears the selection and returns
                    // the settings panel to defaults.
                    LoadRemoteUsers();

                    btnReset_Click(sender, e);
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cmnuBuildSecurityFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.trvUsers.SelectedNode == null)
                    return;

                // Only user nodes pass; the file is built for the user named by the node's text.
                if (this.trvUsers.SelectedNode.Tag == null)
                    return;

                using (SecurityFileBuilder frm = new SecurityFileBuilder(false, this.trvUsers.SelectedNode.Text))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuActivityLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.trvUsers.SelectedNode == null)
                    return;

                // Only user nodes pass; the log is opened for the user named by the node's text.
                if (this.trvUsers.SelectedNode.Tag == null)
                    return;

                using (ActivityLog frm = new ActivityLog(this.trvUsers.SelectedNode.Text))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuManageRemoteApps_Click(object sender, EventArgs e)
        {
            try
            {
                mnuManageRemoteApps_Click(sender, e);
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuEditRemoteApp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.trvApps.SelectedNode == null)
                    return;

                if (this.trvApps.SelectedNode.Tag == null)
                    return;

                // App node Names are the app names set in LoadRemoteApps.
                string appName = this.trvApps.SelectedNode.Name;

                using (RemoteAppDetails frm = new RemoteAppDetails(appName))
                {
                    frm.DataChanged += new DataChangedEventHandler(this.RemoteAppManager_DataChanged);
                    frm.ShowDialog();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuRefreshRemoteApps_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Only the tree is rebuilt; checks and the property grid selection are not
                    // restored, unlike RemoteAppManager_DataChanged.
                    LoadRemoteApps();
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cmnuManageRemoteDirs_Click(object sender, EventArgs e)
        {
            try
            {
                mnuManageRemoteDirs_Click(sender, e);
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuEditRemoteDir_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.trvDirs.SelectedNode == null)
                    return;

                if (this.trvDirs.SelectedNode.Tag == null)
                    return;

                // Directory node Names are the directory names set in LoadRemoteDirs.
                string dirName = this.trvDirs.SelectedNode.Name;

                using (RemoteDirDetails frm = new RemoteDirDetails(dirName))
                {
                    frm.DataChanged += new DataChangedEventHandler(this.RemoteDirManager_DataChanged);
                    frm.ShowDialog();
                }
            }
            catch (BusinessException bex)
            {
                LogHelper.WriteLog(bex);
                this.ShowError(bex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                this.ShowError(ex);
            }
        }

        private void cmnuRefreshRemoteDirs_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Only the tree is rebuilt; checks are not restored.
                    LoadRemoteDirs();
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Button Events

        /// <summary>
        /// Validates, asks for confirmation when a group is selected, then saves one setting per
        /// user from GetData. Saving a group writes a setting for each current member rather than
        /// one record for the group. The success message reads the selected node again, which is
        /// still the node that was saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (!this.ValidateData())
                        return;

                    //seek confirmation (if required)
                    DialogResult warningResult;
                    if (this.IsGroupSelected)
                    {
                        warningResult = this.ShowQuestion(string.Format(Resources.GroupLevelChangesWarning, Environment.NewLine));
                        if (warningResult != DialogResult.Yes)
                            return;
                    }

                    //save settings
                    IList<ERemoteUserSettings> settings = this.GetData();
                    using (RemoteUserSettings bal = new RemoteUserSettings())
                    {
                        foreach (ERemoteUserSettings setting in settings)
                            bal.Save(setting);
                    }

                    //show success message
                    this.ShowInformation(string.Format(Resources.UserSettingsSavedSuccessfully, (this.IsGroupSelected) ? Resources.GroupText : Resources.UserText, this.trvUsers.SelectedNode.Text));
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks once to confirm, and again when a group is selected, before deleting. GetData is
        /// used here only to get the user names, so it still reads every option control, including
        /// parsing the grace box. After deleting each stored setting by name the panel is reset.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (!this.IsUserSelected)
                    {
                        this.ShowInformation(Resources.ValidationRemoteUserNotSelected);
                        return;
                    }

                    //seek confirmation (if required)
                    DialogResult question = this.ShowQuestion(string.Format(Resources.UserSettingsDeleteWarning, (this.IsGroupSelected) ? Resources.GroupText : Resources.UserText, this.trvUsers.SelectedNode.Text, Environment.NewLine));
                    if (question != DialogResult.Yes)
                        return;

                    DialogResult warningResult;
                    if (this.IsGroupSelected)
                    {
                        warningResult = this.ShowQuestion(string.Format(Resources.GroupLevelChangesWarning, Environment.NewLine));
                        if (warningResult != DialogResult.Yes)
                            return;
                    }

                    //remove settings
                    IList<ERemoteUserSettings> settings = this.GetData();
                    using (RemoteUserSettings bal = new RemoteUserSettings())
                    {
                        foreach (ERemoteUserSettings setting in settings)
                            bal.Delete(setting.Name);
                    }

                    //unselect all selected apps
                    ResetData();

                    //show success message
                    this.ShowInformation(string.Format(Resources.UserSettingsDeletedSuccessfully, (this.IsGroupSelected) ? Resources.GroupText : Resources.UserText, this.trvUsers.SelectedNode.Text));
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // The user selection is cleared before ResetData so no user remains tied to
                    // the cleared panel.
                    this.trvUsers.SelectedNode = null;

                    //unselect all selected apps
                    ResetData();
                }
                catch (BusinessException bex)
                {
                    LogHelper.WriteLog(bex);
                    this.ShowError(bex);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                    this.ShowError(ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #endregion

        #region InitializeComponent Methods

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Panel pnlApplicationManager;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuContents;
        private System.Windows.Forms.TabControl tcApplicationManager;
        private System.Windows.Forms.TabPage tpRemoteUserSettings;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUsers;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripApps;
        private System.Windows.Forms.ImageList imageListUsers;
        private System.Windows.Forms.ToolStripMenuItem mnuManageRemoteApps;
        private System.Windows.Forms.ToolStripMenuItem mnuManageRemoteUsers;
        private System.Windows.Forms.SplitContainer scRemoteUsers;
        /// <summary>
        /// TreeViewEx supplies the CheckedNodes, UncheckAll and EnsureCheck members used by the
        /// tree code above.
        /// </summary>
        private Zalviria.Win.Core.Controls.TreeViewEx trvUsers;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkAllowWindowsRestart;
        private System.Windows.Forms.ToolStripMenuItem cmnuManageRemoteUsers;
        private System.Windows.Forms.ToolStripMenuItem cmnuManageRemoteApps;
        private System.Windows.Forms.ToolStripMenuItem cmnuRefreshRemoteUsers;
        private System.Windows.Forms.ToolStripMenuItem cmnuRefreshRemoteApps;
        /// <summary>
        /// Image 0 comes from the designer's resource stream for the root node; LoadRemoteApps
        /// removes and re-adds all later images on each load.
        /// </summary>
        private System.Windows.Forms.ImageList imageListApps;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel sslblLicenseInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripStatusLabel sslblMachineInfo;
        private System.Windows.Forms.ToolStripStatusLabel sslblSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel sslblVersionInfo;
        private System.Windows.Forms.ToolStripStatusLabel sslblSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.TabPage tpConfigurationGuide;
        private System.Windows.Forms.SplitContainer scConfigurationGuide;
        private Zalviria.Win.Core.Controls.TreeViewEx trvConfigurationGuide;
        private System.Windows.Forms.TextBox txtConfigurationGuide;
        private System.Windows.Forms.ToolStripStatusLabel sslblUserInfo;
        private System.Windows.Forms.ToolStripStatusLabel sslblSeparator3;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoteUserSettings;
        private System.Windows.Forms.GroupBox grpDesktopAndDrives;
        private System.Windows.Forms.ToolStripMenuItem mnuLicense;
        private System.Windows.Forms.ToolStripMenuItem mnuLicenseDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuActivateOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuRepair;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuExternalTools;
        private System.Windows.Forms.ToolStripMenuItem mnuSystemTools;
        private System.Windows.Forms.ToolStripMenuItem mnuUserAndGroups;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuServices;
        private System.Windows.Forms.ToolStripMenuItem mnuRegistryEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupPolicyEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuServiceManager;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuSessionManager;
        private System.Windows.Forms.ToolStripMenuItem mnuBackupAndRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.CheckBox chkShowWindowsDesktop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuQuickRepair;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuFullRepair;
        private System.Windows.Forms.ToolStripMenuItem mnuEventViewer;
        private System.Windows.Forms.ToolStripMenuItem mnuManageRemoteDirs;
        private System.Windows.Forms.TabPage tpProductInsight;
        private System.Windows.Forms.WebBrowser wbProductInsight;
        private System.Windows.Forms.ToolStripMenuItem mnuActivateOffline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.SplitContainer scRemoteUserSettings;
        private System.Windows.Forms.Panel pnlAdvertisement;
        private System.Windows.Forms.WebBrowser wbAdvertisement;
        private Zalviria.Win.Core.Controls.TabControlEx tcRemoteUsers;
        private System.Windows.Forms.TabPage tpRemoteUser;
        private Zalviria.Win.Core.Controls.TabControlEx tcRemoteData;
        private System.Windows.Forms.TabPage tpRemoteApplications;
        private System.Windows.Forms.TabPage tpRemoteDirectories;
        private System.Windows.Forms.TabPage tpRemoteOptions;
        private System.Windows.Forms.SplitContainer scRemoteData;
        private System.Windows.Forms.GroupBox grpAccessRestriction;
        private System.Windows.Forms.CheckBox chkShowWindowsDrives;
        private System.Windows.Forms.GroupBox grpAdvanced;
        /// <summary>
        /// A drop-down list with the items "", "30" and "60", so GetData's byte.Parse only sees
        /// those values.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSessionTimeout;
        /// <summary>
        /// Bound at run time by PopulateInitialPrograms; its Tag holds the saved program name used
        /// to restore the choice after rebinding.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbInitialProgram;
        private System.Windows.Forms.Label lblSessionTimeout;
        private System.Windows.Forms.Label lblInitialProgram;
        private Zalviria.Win.Core.Controls.TextBoxEx txtAccessAllowedToMachine;
        private System.Windows.Forms.DateTimePicker dtpAccessAllowedTill;
        private System.Windows.Forms.Label lblAccessAllowedTill;
        private System.Windows.Forms.DateTimePicker dtpAccessAllowedFrom;
        private System.Windows.Forms.CheckBox chkTimeLimitation;
        private System.Windows.Forms.CheckBox chkMachineLimitation;
        private Zalviria.Win.Core.Controls.TreeViewEx trvDirs;
        /// <summary>
        /// Like imageListApps, image 0 is the root icon and the rest are added per directory on
        /// each load.
        /// </summary>
        private System.Windows.Forms.ImageList imageListDirs;
        private System.Windows.Forms.ToolStripMenuItem cmnuEditRemoteUser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem cmnuEditRemoteApp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDirs;
        private System.Windows.Forms.ToolStripMenuItem cmnuManageRemoteDirs;
        private System.Windows.Forms.ToolStripMenuItem cmnuEditRemoteDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem cmnuRefreshRemoteDirs;
        private System.Windows.Forms.ToolStripMenuItem mnuDatabaseSetup;
        private System.Windows.Forms.PropertyGrid pgApp;
        private System.Windows.Forms.SplitContainer scRemoteApplications;
        private Zalviria.Win.Core.Controls.TreeViewEx trvApps;
        private System.Windows.Forms.SplitContainer scRemoteDirectories;
        private System.Windows.Forms.PropertyGrid pgDir;
        private System.Windows.Forms.CheckBox chkShowLogoffWarning;
        /// <summary>
        /// Hidden in the designer; it carries the TaskbarPosition name between SetData or ResetData
        /// and GetData.
        /// </summary>
        private System.Windows.Forms.TextBox txtTaskbarPosition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuBuildSecurityFile;
        private System.Windows.Forms.ToolStripMenuItem mnuBuildClientFile;
        private System.Windows.Forms.CheckBox chkLoginRestriction;
        private System.Windows.Forms.DateTimePicker dtpLoginRestrictedAfter;
        private Zalviria.Win.Core.Controls.TextBoxEx txtLoginRestrictionReason;
        private System.Windows.Forms.Label lblLoginRestrictionGrace;
        private System.Windows.Forms.TextBox txtLoginRestrictionGrace;
        private System.Windows.Forms.ToolStripStatusLabel sslblDataPort;
        private System.Windows.Forms.ToolStripStatusLabel sslblRemotePort;
        private System.Windows.Forms.ToolStripStatusLabel sslblBlank;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem mnuActivityLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem cmnuBuildSecurityFile;
        private System.Windows.Forms.ToolStripMenuItem cmnuActivityLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;

        /// <summary>
        /// Holds the designer components created with it, such as the image lists and context
        /// menus, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, then the base form releases its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationManager));
            this.contextMenuStripUsers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuManageRemoteUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuEditRemoteUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuRefreshRemoteUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuBuildSecurityFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuActivityLog = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListUsers = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripApps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuManageRemoteApps = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuEditRemoteApp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuRefreshRemoteApps = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListApps = new System.Windows.Forms.ImageList(this.components);
            this.pnlApplicationManager = new System.Windows.Forms.Panel();
            this.tcApplicationManager = new System.Windows.Forms.TabControl();
            this.tpProductInsight = new System.Windows.Forms.TabPage();
            this.wbProductInsight = new System.Windows.Forms.WebBrowser();
            this.tpConfigurationGuide = new System.Windows.Forms.TabPage();
            this.scConfigurationGuide = new System.Windows.Forms.SplitContainer();
            this.trvConfigurationGuide = new Zalviria.Win.Core.Controls.TreeViewEx();
            this.txtConfigurationGuide = new System.Windows.Forms.TextBox();
            this.tpRemoteUserSettings = new System.Windows.Forms.TabPage();
            this.scRemoteUserSettings = new System.Windows.Forms.SplitContainer();
            this.scRemoteUsers = new System.Windows.Forms.SplitContainer();
            this.tcRemoteUsers = new Zalviria.Win.Core.Controls.TabControlEx();
            this.tpRemoteUser = new System.Windows.Forms.TabPage();
            this.trvUsers = new Zalviria.Win.Core.Controls.TreeViewEx();
            this.scRemoteData = new System.Windows.Forms.SplitContainer();
            this.tcRemoteData = new Zalviria.Win.Core.Controls.TabControlEx();
            this.tpRemoteApplications = new System.Windows.Forms.TabPage();
            this.scRemoteApplications = new System.Windows.Forms.SplitContainer();
            this.trvApps = new Zalviria.Win.Core.Controls.TreeViewEx();
            this.pgApp = new System.Windows.Forms.PropertyGrid();
            this.tpRemoteDirectories = new System.Windows.Forms.TabPage();
            this.scRemoteDirectories = new System.Windows.Forms.SplitContainer();
            this.trvDirs = new Zalviria.Win.Core.Controls.TreeViewEx();
            this.contextMenuStripDirs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuManageRemoteDirs = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuEditRemoteDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuRefreshRemoteDirs = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListDirs = new System.Windows.Forms.ImageList(this.components);
            this.pgDir = new System.Windows.Forms.PropertyGrid();
            this.tpRemoteOptions = new System.Windows.Forms.TabPage();
            this.txtTaskbarPosition = new System.Windows.Forms.TextBox();
            this.chkShowLogoffWarning = new System.Windows.Forms.CheckBox();
            this.grpAdvanced = new System.Windows.Forms.GroupBox();
            this.cmbSessionTimeout = new System.Windows.Forms.ComboBox();
            this.cmbInitialProgram = new System.Windows.Forms.ComboBox();
            this.lblSessionTimeout = new System.Windows.Forms.Label();
            this.lblInitialProgram = new System.Windows.Forms.Label();
            this.grpAccessRestriction = new System.Windows.Forms.GroupBox();
            this.txtLoginRestrictionGrace = new System.Windows.Forms.TextBox();
            this.lblLoginRestrictionGrace = new System.Windows.Forms.Label();
            this.txtLoginRestrictionReason = new Zalviria.Win.Core.Controls.TextBoxEx();
            this.chkLoginRestriction = new System.Windows.Forms.CheckBox();
            this.dtpLoginRestrictedAfter = new System.Windows.Forms.DateTimePicker();
            this.chkMachineLimitation = new System.Windows.Forms.CheckBox();
            this.chkTimeLimitation = new System.Windows.Forms.CheckBox();
            this.dtpAccessAllowedTill = new System.Windows.Forms.DateTimePicker();
            this.lblAccessAllowedTill = new System.Windows.Forms.Label();
            this.dtpAccessAllowedFrom = new System.Windows.Forms.DateTimePicker();
            this.txtAccessAllowedToMachine = new Zalviria.Win.Core.Controls.TextBoxEx();
            this.grpDesktopAndDrives = new System.Windows.Forms.GroupBox();
            this.chkShowWindowsDrives = new System.Windows.Forms.CheckBox();
            this.chkShowWindowsDesktop = new System.Windows.Forms.CheckBox();
            this.chkAllowWindowsRestart = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlAdvertisement = new System.Windows.Forms.Panel();
            this.wbAdvertisement = new System.Windows.Forms.WebBrowser();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManageRemoteUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManageRemoteApps = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManageRemoteDirs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRemoteUserSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBuildSecurityFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuildClientFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDatabaseSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackupAndRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuActivityLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuServiceManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSessionManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSystemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserAndGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRegistryEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupPolicyEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEventViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuServices = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExternalTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFullRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActivateOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuActivateOffline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLicenseDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContents = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.sslblMachineInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblRemotePort = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblBlank = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblDataPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblSeparator1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblUserInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblSeparator2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblVersionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblSeparator3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblLicenseInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStripUsers.SuspendLayout();
            this.contextMenuStripApps.SuspendLayout();
            this.pnlApplicationManager.SuspendLayout();
            this.tcApplicationManager.SuspendLayout();
            this.tpProductInsight.SuspendLayout();
            this.tpConfigurationGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scConfigurationGuide)).BeginInit();
            this.scConfigurationGuide.Panel1.SuspendLayout();
            this.scConfigurationGuide.Panel2.SuspendLayout();
            this.scConfigurationGuide.SuspendLayout();
            this.tpRemoteUserSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteUserSettings)).BeginInit();
            this.scRemoteUserSettings.Panel1.SuspendLayout();
            this.scRemoteUserSettings.Panel2.SuspendLayout();
            this.scRemoteUserSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteUsers)).BeginInit();
            this.scRemoteUsers.Panel1.SuspendLayout();
            this.scRemoteUsers.Panel2.SuspendLayout();
            this.scRemoteUsers.SuspendLayout();
            this.tcRemoteUsers.SuspendLayout();
            this.tpRemoteUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteData)).BeginInit();
            this.scRemoteData.Panel1.SuspendLayout();
            this.scRemoteData.Panel2.SuspendLayout();
            this.scRemoteData.SuspendLayout();
            this.tcRemoteData.SuspendLayout();
            this.tpRemoteApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteApplications)).BeginInit();
            this.scRemoteApplications.Panel1.SuspendLayout();
            this.scRemoteApplications.Panel2.SuspendLayout();
            this.scRemoteApplications.SuspendLayout();
            this.tpRemoteDirectories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteDirectories)).BeginInit();
            this.scRemoteDirectories.Panel1.SuspendLayout();
            this.scRemoteDirectories.Panel2.SuspendLayout();
            this.scRemoteDirectories.SuspendLayout();
            this.contextMenuStripDirs.SuspendLayout();
            this.tpRemoteOptions.SuspendLayout();
            this.grpAdvanced.SuspendLayout();
            this.grpAccessRestriction.SuspendLayout();
            this.grpDesktopAndDrives.SuspendLayout();
            this.pnlAdvertisement.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripUsers
            // 
            this.contextMenuStripUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuManageRemoteUsers,
            this.cmnuEditRemoteUser,
            this.toolStripSeparator12,
            this.cmnuRefreshRemoteUsers,
            this.toolStripSeparator21,
            this.cmnuBuildSecurityFile,
            this.toolStripSeparator22,
            this.cmnuActivityLog});
            this.contextMenuStripUsers.Name = "contxtMenuUserList";
            this.contextMenuStripUsers.Size = new System.Drawing.Size(177, 132);
            // 
            // cmnuManageRemoteUsers
            // 
            this.cmnuManageRemoteUsers.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RemoteUser;
            this.cmnuManageRemoteUsers.Name = "cmnuManageRemoteUsers";
            this.cmnuManageRemoteUsers.Size = new System.Drawing.Size(176, 22);
            this.cmnuManageRemoteUsers.Text = "&Manage...";
            this.cmnuManageRemoteUsers.Click += new System.EventHandler(this.cmnuManageRemoteUsers_Click);
            // 
            // cmnuEditRemoteUser
            // 
            this.cmnuEditRemoteUser.Name = "cmnuEditRemoteUser";
            this.cmnuEditRemoteUser.Size = new System.Drawing.Size(176, 22);
            this.cmnuEditRemoteUser.Text = "&Edit...";
            this.cmnuEditRemoteUser.Click += new System.EventHandler(this.cmnuEditRemoteUser_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(173, 6);
            // 
            // cmnuRefreshRemoteUsers
            // 
            this.cmnuRefreshRemoteUsers.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Refresh;
            this.cmnuRefreshRemoteUsers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmnuRefreshRemoteUsers.Name = "cmnuRefreshRemoteUsers";
            this.cmnuRefreshRemoteUsers.Size = new System.Drawing.Size(176, 22);
            this.cmnuRefreshRemoteUsers.Text = "&Refresh";
            this.cmnuRefreshRemoteUsers.Click += new System.EventHandler(this.cmnuRefreshRemoteUsers_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(173, 6);
            // 
            // cmnuBuildSecurityFile
            // 
            this.cmnuBuildSecurityFile.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Build;
            this.cmnuBuildSecurityFile.Name = "cmnuBuildSecurityFile";
            this.cmnuBuildSecurityFile.Size = new System.Drawing.Size(176, 22);
            this.cmnuBuildSecurityFile.Text = "Build Security File...";
            this.cmnuBuildSecurityFile.Click += new System.EventHandler(this.cmnuBuildSecurityFile_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(173, 6);
            // 
            // cmnuActivityLog
            // 
            this.cmnuActivityLog.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.EventLog;
            this.cmnuActivityLog.Name = "cmnuActivityLog";
            this.cmnuActivityLog.Size = new System.Drawing.Size(176, 22);
            this.cmnuActivityLog.Text = "Activity &Log...";
            this.cmnuActivityLog.Click += new System.EventHandler(this.cmnuActivityLog_Click);
            // 
            // imageListUsers
            // 
            this.imageListUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUsers.ImageStream")));
            this.imageListUsers.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUsers.Images.SetKeyName(0, "RemoteUser.ico");
            this.imageListUsers.Images.SetKeyName(1, "Group.ico");
            this.imageListUsers.Images.SetKeyName(2, "User.ico");
            // 
            // contextMenuStripApps
            // 
            this.contextMenuStripApps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuManageRemoteApps,
            this.cmnuEditRemoteApp,
            this.toolStripSeparator18,
            this.cmnuRefreshRemoteApps});
            this.contextMenuStripApps.Name = "contxtMenuPubApp";
            this.contextMenuStripApps.Size = new System.Drawing.Size(127, 76);
            // 
            // cmnuManageRemoteApps
            // 
            this.cmnuManageRemoteApps.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RemoteApp;
            this.cmnuManageRemoteApps.Name = "cmnuManageRemoteApps";
            this.cmnuManageRemoteApps.Size = new System.Drawing.Size(126, 22);
            this.cmnuManageRemoteApps.Text = "&Manage...";
            this.cmnuManageRemoteApps.Click += new System.EventHandler(this.cmnuManageRemoteApps_Click);
            // 
            // cmnuEditRemoteApp
            // 
            this.cmnuEditRemoteApp.Name = "cmnuEditRemoteApp";
            this.cmnuEditRemoteApp.Size = new System.Drawing.Size(126, 22);
            this.cmnuEditRemoteApp.Text = "&Edit...";
            this.cmnuEditRemoteApp.Click += new System.EventHandler(this.cmnuEditRemoteApp_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(123, 6);
            // 
            // cmnuRefreshRemoteApps
            // 
            this.cmnuRefreshRemoteApps.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Refresh;
            this.cmnuRefreshRemoteApps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmnuRefreshRemoteApps.Name = "cmnuRefreshRemoteApps";
            this.cmnuRefreshRemoteApps.Size = new System.Drawing.Size(126, 22);
            this.cmnuRefreshRemoteApps.Text = "&Refresh";
            this.cmnuRefreshRemoteApps.Click += new System.EventHandler(this.cmnuRefreshRemoteApps_Click);
            // 
            // imageListApps
            // 
            this.imageListApps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListApps.ImageStream")));
            this.imageListApps.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListApps.Images.SetKeyName(0, "RemoteApp.ico");
            // 
            // pnlApplicationManager
            // 
            this.pnlApplicationManager.Controls.Add(this.tcApplicationManager);
            this.pnlApplicationManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApplicationManager.Location = new System.Drawing.Point(0, 24);
            this.pnlApplicationManager.Name = "pnlApplicationManager";
            this.pnlApplicationManager.Padding = new System.Windows.Forms.Padding(5);
            this.pnlApplicationManager.Size = new System.Drawing.Size(1020, 612);
            this.pnlApplicationManager.TabIndex = 1;
            // 
            // tcApplicationManager
            // 
            this.tcApplicationManager.Controls.Add(this.tpProductInsight);
            this.tcApplicationManager.Controls.Add(this.tpConfigurationGuide);
            this.tcApplicationManager.Controls.Add(this.tpRemoteUserSettings);
            this.tcApplicationManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcApplicationManager.Location = new System.Drawing.Point(5, 5);
            this.tcApplicationManager.Name = "tcApplicationManager";
            this.tcApplicationManager.SelectedIndex = 0;
            this.tcApplicationManager.Size = new System.Drawing.Size(1010, 602);
            this.tcApplicationManager.TabIndex = 0;
            // 
            // tpProductInsight
            // 
            this.tpProductInsight.Controls.Add(this.wbProductInsight);
            this.tpProductInsight.Location = new System.Drawing.Point(4, 22);
            this.tpProductInsight.Name = "tpProductInsight";
            this.tpProductInsight.Size = new System.Drawing.Size(1002, 576);
            this.tpProductInsight.TabIndex = 3;
            this.tpProductInsight.Text = "Product Insight";
            this.tpProductInsight.UseVisualStyleBackColor = true;
            // 
            // wbProductInsight
            // 
            this.wbProductInsight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbProductInsight.Location = new System.Drawing.Point(0, 0);
            this.wbProductInsight.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbProductInsight.Name = "wbProductInsight";
            this.wbProductInsight.ScriptErrorsSuppressed = true;
            this.wbProductInsight.Size = new System.Drawing.Size(1002, 576);
            this.wbProductInsight.TabIndex = 0;
            this.wbProductInsight.Url = new System.Uri("http://insight.example", System.UriKind.Absolute);
            this.wbProductInsight.WebBrowserShortcutsEnabled = false;
            // 
            // tpConfigurationGuide
            // 
            this.tpConfigurationGuide.Controls.Add(this.scConfigurationGuide);
            this.tpConfigurationGuide.Location = new System.Drawing.Point(4, 22);
            this.tpConfigurationGuide.Name = "tpConfigurationGuide";
            this.tpConfigurationGuide.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfigurationGuide.Size = new System.Drawing.Size(1002, 576);
            this.tpConfigurationGuide.TabIndex = 2;
            this.tpConfigurationGuide.Text = "Configuration Guide";
            this.tpConfigurationGuide.UseVisualStyleBackColor = true;
            // 
            // scConfigurationGuide
            // 
            this.scConfigurationGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scConfigurationGuide.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scConfigurationGuide.Location = new System.Drawing.Point(3, 3);
            this.scConfigurationGuide.Name = "scConfigurationGuide";
            // 
            // scConfigurationGuide.Panel1
            // 
            this.scConfigurationGuide.Panel1.Controls.Add(this.trvConfigurationGuide);
            this.scConfigurationGuide.Panel1MinSize = 300;
            // 
            // scConfigurationGuide.Panel2
            // 
            this.scConfigurationGuide.Panel2.Controls.Add(this.txtConfigurationGuide);
            this.scConfigurationGuide.Panel2MinSize = 600;
            this.scConfigurationGuide.Size = new System.Drawing.Size(996, 570);
            this.scConfigurationGuide.SplitterDistance = 300;
            this.scConfigurationGuide.TabIndex = 0;
            this.scConfigurationGuide.TabStop = false;
            // 
            // trvConfigurationGuide
            // 
            this.trvConfigurationGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvConfigurationGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvConfigurationGuide.HideSelection = false;
            this.trvConfigurationGuide.ItemHeight = 30;
            this.trvConfigurationGuide.Location = new System.Drawing.Point(0, 0);
            this.trvConfigurationGuide.Name = "trvConfigurationGuide";
            this.trvConfigurationGuide.Size = new System.Drawing.Size(300, 570);
            this.trvConfigurationGuide.TabIndex = 0;
            this.trvConfigurationGuide.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvConfigurationGuide_AfterSelect);
            // 
            // txtConfigurationGuide
            // 
            this.txtConfigurationGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConfigurationGuide.Location = new System.Drawing.Point(0, 0);
            this.txtConfigurationGuide.Multiline = true;
            this.txtConfigurationGuide.Name = "txtConfigurationGuide";
            this.txtConfigurationGuide.Size = new System.Drawing.Size(692, 570);
            this.txtConfigurationGuide.TabIndex = 0;
            this.txtConfigurationGuide.TabStop = false;
            this.txtConfigurationGuide.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfigurationGuide_KeyDown);
            // 
            // tpRemoteUserSettings
            // 
            this.tpRemoteUserSettings.Controls.Add(this.scRemoteUserSettings);
            this.tpRemoteUserSettings.Location = new System.Drawing.Point(4, 22);
            this.tpRemoteUserSettings.Name = "tpRemoteUserSettings";
            this.tpRemoteUserSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpRemoteUserSettings.Size = new System.Drawing.Size(1002, 576);
            this.tpRemoteUserSettings.TabIndex = 1;
            this.tpRemoteUserSettings.Text = "Remote User Settings";
            this.tpRemoteUserSettings.UseVisualStyleBackColor = true;
            // 
            // scRemoteUserSettings
            // 
            this.scRemoteUserSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRemoteUserSettings.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scRemoteUserSettings.Location = new System.Drawing.Point(3, 3);
            this.scRemoteUserSettings.Name = "scRemoteUserSettings";
            // 
            // scRemoteUserSettings.Panel1
            // 
            this.scRemoteUserSettings.Panel1.Controls.Add(this.scRemoteUsers);
            this.scRemoteUserSettings.Panel1MinSize = 800;
            // 
            // scRemoteUserSettings.Panel2
            // 
            this.scRemoteUserSettings.Panel2.Controls.Add(this.pnlAdvertisement);
            this.scRemoteUserSettings.Panel2MinSize = 150;
            this.scRemoteUserSettings.Size = new System.Drawing.Size(996, 570);
            this.scRemoteUserSettings.SplitterDistance = 812;
            this.scRemoteUserSettings.TabIndex = 3;
            // 
            // scRemoteUsers
            // 
            this.scRemoteUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRemoteUsers.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scRemoteUsers.Location = new System.Drawing.Point(0, 0);
            this.scRemoteUsers.Name = "scRemoteUsers";
            // 
            // scRemoteUsers.Panel1
            // 
            this.scRemoteUsers.Panel1.Controls.Add(this.tcRemoteUsers);
            this.scRemoteUsers.Panel1MinSize = 250;
            // 
            // scRemoteUsers.Panel2
            // 
            this.scRemoteUsers.Panel2.Controls.Add(this.scRemoteData);
            this.scRemoteUsers.Panel2MinSize = 375;
            this.scRemoteUsers.Size = new System.Drawing.Size(812, 570);
            this.scRemoteUsers.SplitterDistance = 301;
            this.scRemoteUsers.TabIndex = 1;
            // 
            // tcRemoteUsers
            // 
            this.tcRemoteUsers.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcRemoteUsers.Controls.Add(this.tpRemoteUser);
            this.tcRemoteUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcRemoteUsers.Location = new System.Drawing.Point(0, 0);
            this.tcRemoteUsers.Name = "tcRemoteUsers";
            this.tcRemoteUsers.SelectedIndex = 0;
            this.tcRemoteUsers.Size = new System.Drawing.Size(301, 570);
            this.tcRemoteUsers.TabIndex = 0;
            // 
            // tpRemoteUser
            // 
            this.tpRemoteUser.Controls.Add(this.trvUsers);
            this.tpRemoteUser.Location = new System.Drawing.Point(4, 4);
            this.tpRemoteUser.Name = "tpRemoteUser";
            this.tpRemoteUser.Padding = new System.Windows.Forms.Padding(3);
            this.tpRemoteUser.Size = new System.Drawing.Size(293, 544);
            this.tpRemoteUser.TabIndex = 0;
            this.tpRemoteUser.Text = "Remote Users";
            this.tpRemoteUser.UseVisualStyleBackColor = true;
            // 
            // trvUsers
            // 
            this.trvUsers.ContextMenuStrip = this.contextMenuStripUsers;
            this.trvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvUsers.FullRowSelect = true;
            this.trvUsers.HideSelection = false;
            this.trvUsers.ImageKey = "User.png";
            this.trvUsers.ImageList = this.imageListUsers;
            this.trvUsers.Location = new System.Drawing.Point(3, 3);
            this.trvUsers.Name = "trvUsers";
            this.trvUsers.SelectedImageIndex = 1;
            this.trvUsers.Size = new System.Drawing.Size(287, 538);
            this.trvUsers.TabIndex = 0;
            this.trvUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvUsers_KeyDown);
            this.trvUsers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvUsers_MouseUp);
            // 
            // scRemoteData
            // 
            this.scRemoteData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRemoteData.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scRemoteData.Location = new System.Drawing.Point(0, 0);
            this.scRemoteData.Name = "scRemoteData";
            this.scRemoteData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scRemoteData.Panel1
            // 
            this.scRemoteData.Panel1.Controls.Add(this.tcRemoteData);
            this.scRemoteData.Panel1MinSize = 400;
            // 
            // scRemoteData.Panel2
            // 
            this.scRemoteData.Panel2.Controls.Add(this.btnSave);
            this.scRemoteData.Panel2.Controls.Add(this.btnReset);
            this.scRemoteData.Panel2.Controls.Add(this.btnDelete);
            this.scRemoteData.Panel2MinSize = 30;
            this.scRemoteData.Size = new System.Drawing.Size(507, 570);
            this.scRemoteData.SplitterDistance = 533;
            this.scRemoteData.TabIndex = 8;
            this.scRemoteData.TabStop = false;
            // 
            // tcRemoteData
            // 
            this.tcRemoteData.Controls.Add(this.tpRemoteApplications);
            this.tcRemoteData.Controls.Add(this.tpRemoteDirectories);
            this.tcRemoteData.Controls.Add(this.tpRemoteOptions);
            this.tcRemoteData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcRemoteData.Location = new System.Drawing.Point(0, 0);
            this.tcRemoteData.Name = "tcRemoteData";
            this.tcRemoteData.SelectedIndex = 0;
            this.tcRemoteData.Size = new System.Drawing.Size(507, 533);
            this.tcRemoteData.TabIndex = 5;
            // 
            // tpRemoteApplications
            // 
            this.tpRemoteApplications.Controls.Add(this.scRemoteApplications);
            this.tpRemoteApplications.Location = new System.Drawing.Point(4, 22);
            this.tpRemoteApplications.Name = "tpRemoteApplications";
            this.tpRemoteApplications.Padding = new System.Windows.Forms.Padding(3);
            this.tpRemoteApplications.Size = new System.Drawing.Size(499, 507);
            this.tpRemoteApplications.TabIndex = 0;
            this.tpRemoteApplications.Text = "Remote Applications";
            this.tpRemoteApplications.UseVisualStyleBackColor = true;
            // 
            // scRemoteApplications
            // 
            this.scRemoteApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRemoteApplications.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scRemoteApplications.Location = new System.Drawing.Point(3, 3);
            this.scRemoteApplications.Name = "scRemoteApplications";
            // 
            // scRemoteApplications.Panel1
            // 
            this.scRemoteApplications.Panel1.Controls.Add(this.trvApps);
            this.scRemoteApplications.Panel1MinSize = 225;
            // 
            // scRemoteApplications.Panel2
            // 
            this.scRemoteApplications.Panel2.Controls.Add(this.pgApp);
            this.scRemoteApplications.Panel2MinSize = 250;
            this.scRemoteApplications.Size = new System.Drawing.Size(493, 501);
            this.scRemoteApplications.SplitterDistance = 225;
            this.scRemoteApplications.TabIndex = 0;
            // 
            // trvApps
            // 
            this.trvApps.CheckBoxes = true;
            this.trvApps.ContextMenuStrip = this.contextMenuStripApps;
            this.trvApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvApps.FullRowSelect = true;
            this.trvApps.HideSelection = false;
            this.trvApps.ImageIndex = 0;
            this.trvApps.ImageList = this.imageListApps;
            this.trvApps.Location = new System.Drawing.Point(0, 0);
            this.trvApps.Name = "trvApps";
            this.trvApps.SelectedImageIndex = 0;
            this.trvApps.Size = new System.Drawing.Size(225, 501);
            this.trvApps.TabIndex = 0;
            this.trvApps.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvApps_AfterCheck);
            this.trvApps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvApps_KeyDown);
            this.trvApps.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvApps_MouseUp);
            // 
            // pgApp
            // 
            this.pgApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgApp.Location = new System.Drawing.Point(0, 0);
            this.pgApp.Name = "pgApp";
            this.pgApp.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgApp.Size = new System.Drawing.Size(264, 501);
            this.pgApp.TabIndex = 0;
            // 
            // tpRemoteDirectories
            // 
            this.tpRemoteDirectories.Controls.Add(this.scRemoteDirectories);
            this.tpRemoteDirectories.Location = new System.Drawing.Point(4, 22);
            this.tpRemoteDirectories.Name = "tpRemoteDirectories";
            this.tpRemoteDirectories.Padding = new System.Windows.Forms.Padding(3);
            this.tpRemoteDirectories.Size = new System.Drawing.Size(499, 507);
            this.tpRemoteDirectories.TabIndex = 1;
            this.tpRemoteDirectories.Text = "Remote Directories";
            this.tpRemoteDirectories.UseVisualStyleBackColor = true;
            // 
            // scRemoteDirectories
            // 
            this.scRemoteDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRemoteDirectories.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scRemoteDirectories.Location = new System.Drawing.Point(3, 3);
            this.scRemoteDirectories.Name = "scRemoteDirectories";
            // 
            // scRemoteDirectories.Panel1
            // 
            this.scRemoteDirectories.Panel1.Controls.Add(this.trvDirs);
            this.scRemoteDirectories.Panel1MinSize = 225;
            // 
            // scRemoteDirectories.Panel2
            // 
            this.scRemoteDirectories.Panel2.Controls.Add(this.pgDir);
            this.scRemoteDirectories.Panel2MinSize = 250;
            this.scRemoteDirectories.Size = new System.Drawing.Size(493, 501);
            this.scRemoteDirectories.SplitterDistance = 225;
            this.scRemoteDirectories.TabIndex = 1;
            // 
            // trvDirs
            // 
            this.trvDirs.CheckBoxes = true;
            this.trvDirs.ContextMenuStrip = this.contextMenuStripDirs;
            this.trvDirs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvDirs.FullRowSelect = true;
            this.trvDirs.HideSelection = false;
            this.trvDirs.ImageIndex = 0;
            this.trvDirs.ImageList = this.imageListDirs;
            this.trvDirs.Location = new System.Drawing.Point(0, 0);
            this.trvDirs.Name = "trvDirs";
            this.trvDirs.SelectedImageIndex = 0;
            this.trvDirs.Size = new System.Drawing.Size(225, 501);
            this.trvDirs.TabIndex = 0;
            this.trvDirs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvDirs_KeyDown);
            this.trvDirs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvDirs_MouseUp);
            // 
            // contextMenuStripDirs
            // 
            this.contextMenuStripDirs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuManageRemoteDirs,
            this.cmnuEditRemoteDir,
            this.toolStripSeparator19,
            this.cmnuRefreshRemoteDirs});
            this.contextMenuStripDirs.Name = "contxtMenuPubApp";
            this.contextMenuStripDirs.Size = new System.Drawing.Size(127, 76);
            // 
            // cmnuManageRemoteDirs
            // 
            this.cmnuManageRemoteDirs.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RemoteDir;
            this.cmnuManageRemoteDirs.Name = "cmnuManageRemoteDirs";
            this.cmnuManageRemoteDirs.Size = new System.Drawing.Size(126, 22);
            this.cmnuManageRemoteDirs.Text = "&Manage...";
            this.cmnuManageRemoteDirs.Click += new System.EventHandler(this.mnuManageRemoteDirs_Click);
            // 
            // cmnuEditRemoteDir
            // 
            this.cmnuEditRemoteDir.Name = "cmnuEditRemoteDir";
            this.cmnuEditRemoteDir.Size = new System.Drawing.Size(126, 22);
            this.cmnuEditRemoteDir.Text = "&Edit...";
            this.cmnuEditRemoteDir.Click += new System.EventHandler(this.cmnuEditRemoteDir_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(123, 6);
            // 
            // cmnuRefreshRemoteDirs
            // 
            this.cmnuRefreshRemoteDirs.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Refresh;
            this.cmnuRefreshRemoteDirs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmnuRefreshRemoteDirs.Name = "cmnuRefreshRemoteDirs";
            this.cmnuRefreshRemoteDirs.Size = new System.Drawing.Size(126, 22);
            this.cmnuRefreshRemoteDirs.Text = "&Refresh";
            this.cmnuRefreshRemoteDirs.Click += new System.EventHandler(this.cmnuRefreshRemoteDirs_Click);
            // 
            // imageListDirs
            // 
            this.imageListDirs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDirs.ImageStream")));
            this.imageListDirs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDirs.Images.SetKeyName(0, "RemoteDir.ico");
            // 
            // pgDir
            // 
            this.pgDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDir.Location = new System.Drawing.Point(0, 0);
            this.pgDir.Name = "pgDir";
            this.pgDir.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgDir.Size = new System.Drawing.Size(264, 501);
            this.pgDir.TabIndex = 0;
            // 
            // tpRemoteOptions
            // 
            this.tpRemoteOptions.Controls.Add(this.txtTaskbarPosition);
            this.tpRemoteOptions.Controls.Add(this.chkShowLogoffWarning);
            this.tpRemoteOptions.Controls.Add(this.grpAdvanced);
            this.tpRemoteOptions.Controls.Add(this.grpAccessRestriction);
            this.tpRemoteOptions.Controls.Add(this.grpDesktopAndDrives);
            this.tpRemoteOptions.Location = new System.Drawing.Point(4, 22);
            this.tpRemoteOptions.Name = "tpRemoteOptions";
            this.tpRemoteOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpRemoteOptions.Size = new System.Drawing.Size(499, 507);
            this.tpRemoteOptions.TabIndex = 2;
            this.tpRemoteOptions.Text = "Remote Options";
            this.tpRemoteOptions.UseVisualStyleBackColor = true;
            // 
            // txtTaskbarPosition
            // 
            this.txtTaskbarPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaskbarPosition.Location = new System.Drawing.Point(393, 481);
            this.txtTaskbarPosition.Name = "txtTaskbarPosition";
            this.txtTaskbarPosition.Size = new System.Drawing.Size(100, 20);
            this.txtTaskbarPosition.TabIndex = 4;
            this.txtTaskbarPosition.Text = "Taskbar Position";
            this.txtTaskbarPosition.Visible = false;
            // 
            // chkShowLogoffWarning
            // 
            this.chkShowLogoffWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowLogoffWarning.AutoSize = true;
            this.chkShowLogoffWarning.Location = new System.Drawing.Point(285, 483);
            this.chkShowLogoffWarning.Name = "chkShowLogoffWarning";
            this.chkShowLogoffWarning.Size = new System.Drawing.Size(102, 17);
            this.chkShowLogoffWarning.TabIndex = 3;
            this.chkShowLogoffWarning.Text = " Logoff Warning";
            this.chkShowLogoffWarning.UseVisualStyleBackColor = true;
            this.chkShowLogoffWarning.Visible = false;
            // 
            // grpAdvanced
            // 
            this.grpAdvanced.Controls.Add(this.cmbSessionTimeout);
            this.grpAdvanced.Controls.Add(this.cmbInitialProgram);
            this.grpAdvanced.Controls.Add(this.lblSessionTimeout);
            this.grpAdvanced.Controls.Add(this.lblInitialProgram);
            this.grpAdvanced.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAdvanced.Location = new System.Drawing.Point(3, 327);
            this.grpAdvanced.Name = "grpAdvanced";
            this.grpAdvanced.Size = new System.Drawing.Size(493, 130);
            this.grpAdvanced.TabIndex = 2;
            this.grpAdvanced.TabStop = false;
            this.grpAdvanced.Text = "Advanced";
            // 
            // cmbSessionTimeout
            // 
            this.cmbSessionTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSessionTimeout.FormattingEnabled = true;
            this.cmbSessionTimeout.Items.AddRange(new object[] {
            "",
            "30",
            "60"});
            this.cmbSessionTimeout.Location = new System.Drawing.Point(377, 83);
            this.cmbSessionTimeout.Name = "cmbSessionTimeout";
            this.cmbSessionTimeout.Size = new System.Drawing.Size(110, 21);
            this.cmbSessionTimeout.TabIndex = 3;
            // 
            // cmbInitialProgram
            // 
            this.cmbInitialProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInitialProgram.FormattingEnabled = true;
            this.cmbInitialProgram.Location = new System.Drawing.Point(244, 32);
            this.cmbInitialProgram.Name = "cmbInitialProgram";
            this.cmbInitialProgram.Size = new System.Drawing.Size(243, 21);
            this.cmbInitialProgram.TabIndex = 1;
            // 
            // lblSessionTimeout
            // 
            this.lblSessionTimeout.AutoSize = true;
            this.lblSessionTimeout.Location = new System.Drawing.Point(12, 86);
            this.lblSessionTimeout.Name = "lblSessionTimeout";
            this.lblSessionTimeout.Size = new System.Drawing.Size(359, 13);
            this.lblSessionTimeout.TabIndex = 2;
            this.lblSessionTimeout.Text = "Automatically logoff the user from server, if user is Idle for following minutes" +
    ":";
            // 
            // lblInitialProgram
            // 
            this.lblInitialProgram.AutoSize = true;
            this.lblInitialProgram.Location = new System.Drawing.Point(12, 35);
            this.lblInitialProgram.Name = "lblInitialProgram";
            this.lblInitialProgram.Size = new System.Drawing.Size(226, 13);
            this.lblInitialProgram.TabIndex = 0;
            this.lblInitialProgram.Text = "Automatically run this application on user login:";
            // 
            // grpAccessRestriction
            // 
            this.grpAccessRestriction.Controls.Add(this.txtLoginRestrictionGrace);
            this.grpAccessRestriction.Controls.Add(this.lblLoginRestrictionGrace);
            this.grpAccessRestriction.Controls.Add(this.txtLoginRestrictionReason);
            this.grpAccessRestriction.Controls.Add(this.chkLoginRestriction);
            this.grpAccessRestriction.Controls.Add(this.dtpLoginRestrictedAfter);
            this.grpAccessRestriction.Controls.Add(this.chkMachineLimitation);
            this.grpAccessRestriction.Controls.Add(this.chkTimeLimitation);
            this.grpAccessRestriction.Controls.Add(this.dtpAccessAllowedTill);
            this.grpAccessRestriction.Controls.Add(this.lblAccessAllowedTill);
            this.grpAccessRestriction.Controls.Add(this.dtpAccessAllowedFrom);
            this.grpAccessRestriction.Controls.Add(this.txtAccessAllowedToMachine);
            this.grpAccessRestriction.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAccessRestriction.Location = new System.Drawing.Point(3, 80);
            this.grpAccessRestriction.Name = "grpAccessRestriction";
            this.grpAccessRestriction.Size = new System.Drawing.Size(493, 247);
            this.grpAccessRestriction.TabIndex = 1;
            this.grpAccessRestriction.TabStop = false;
            this.grpAccessRestriction.Text = "Access Restriction";
            // 
            // txtLoginRestrictionGrace
            // 
            this.txtLoginRestrictionGrace.Enabled = false;
            this.txtLoginRestrictionGrace.Location = new System.Drawing.Point(425, 144);
            this.txtLoginRestrictionGrace.Name = "txtLoginRestrictionGrace";
            this.txtLoginRestrictionGrace.Size = new System.Drawing.Size(62, 20);
            this.txtLoginRestrictionGrace.TabIndex = 9;
            this.txtLoginRestrictionGrace.Text = "7";
            // 
            // lblLoginRestrictionGrace
            // 
            this.lblLoginRestrictionGrace.AutoSize = true;
            this.lblLoginRestrictionGrace.Location = new System.Drawing.Point(380, 147);
            this.lblLoginRestrictionGrace.Name = "lblLoginRestrictionGrace";
            this.lblLoginRestrictionGrace.Size = new System.Drawing.Size(39, 13);
            this.lblLoginRestrictionGrace.TabIndex = 8;
            this.lblLoginRestrictionGrace.Text = "Grace:";
            // 
            // txtLoginRestrictionReason
            // 
            this.txtLoginRestrictionReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginRestrictionReason.Enabled = false;
            this.txtLoginRestrictionReason.Hint = "Reason for denial of login";
            this.txtLoginRestrictionReason.Location = new System.Drawing.Point(35, 170);
            this.txtLoginRestrictionReason.Multiline = true;
            this.txtLoginRestrictionReason.Name = "txtLoginRestrictionReason";
            this.txtLoginRestrictionReason.Size = new System.Drawing.Size(452, 45);
            this.txtLoginRestrictionReason.TabIndex = 10;
            // 
            // chkLoginRestriction
            // 
            this.chkLoginRestriction.AutoSize = true;
            this.chkLoginRestriction.Location = new System.Drawing.Point(15, 146);
            this.chkLoginRestriction.Name = "chkLoginRestriction";
            this.chkLoginRestriction.Size = new System.Drawing.Size(198, 17);
            this.chkLoginRestriction.TabIndex = 6;
            this.chkLoginRestriction.Text = "Deny user to login to this server after";
            this.chkLoginRestriction.UseVisualStyleBackColor = true;
            this.chkLoginRestriction.CheckedChanged += new System.EventHandler(this.chkLoginRestriction_CheckedChanged);
            // 
            // dtpLoginRestrictedAfter
            // 
            this.dtpLoginRestrictedAfter.CustomFormat = "MMM dd, yyyy";
            this.dtpLoginRestrictedAfter.Enabled = false;
            this.dtpLoginRestrictedAfter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLoginRestrictedAfter.Location = new System.Drawing.Point(219, 144);
            this.dtpLoginRestrictedAfter.Name = "dtpLoginRestrictedAfter";
            this.dtpLoginRestrictedAfter.Size = new System.Drawing.Size(125, 20);
            this.dtpLoginRestrictedAfter.TabIndex = 7;
            this.dtpLoginRestrictedAfter.Value = new System.DateTime(2013, 1, 3, 9, 0, 0, 0);
            // 
            // chkMachineLimitation
            // 
            this.chkMachineLimitation.AutoSize = true;
            this.chkMachineLimitation.Location = new System.Drawing.Point(15, 77);
            this.chkMachineLimitation.Name = "chkMachineLimitation";
            this.chkMachineLimitation.Size = new System.Drawing.Size(294, 17);
            this.chkMachineLimitation.TabIndex = 4;
            this.chkMachineLimitation.Text = "Limit user to access this server from following machine(s):";
            this.chkMachineLimitation.UseVisualStyleBackColor = true;
            this.chkMachineLimitation.CheckedChanged += new System.EventHandler(this.chkMachineLimitation_CheckedChanged);
            // 
            // chkTimeLimitation
            // 
            this.chkTimeLimitation.AutoSize = true;
            this.chkTimeLimitation.Location = new System.Drawing.Point(15, 35);
            this.chkTimeLimitation.Name = "chkTimeLimitation";
            this.chkTimeLimitation.Size = new System.Drawing.Size(193, 17);
            this.chkTimeLimitation.TabIndex = 0;
            this.chkTimeLimitation.Text = "Limit user to access this server from";
            this.chkTimeLimitation.UseVisualStyleBackColor = true;
            this.chkTimeLimitation.CheckedChanged += new System.EventHandler(this.chkTimeLimitation_CheckedChanged);
            // 
            // dtpAccessAllowedTill
            // 
            this.dtpAccessAllowedTill.CustomFormat = "hh:mm tt";
            this.dtpAccessAllowedTill.Enabled = false;
            this.dtpAccessAllowedTill.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAccessAllowedTill.Location = new System.Drawing.Point(338, 33);
            this.dtpAccessAllowedTill.Name = "dtpAccessAllowedTill";
            this.dtpAccessAllowedTill.Size = new System.Drawing.Size(95, 20);
            this.dtpAccessAllowedTill.TabIndex = 3;
            this.dtpAccessAllowedTill.Value = new System.DateTime(2013, 1, 3, 18, 0, 0, 0);
            // 
            // lblAccessAllowedTill
            // 
            this.lblAccessAllowedTill.AutoSize = true;
            this.lblAccessAllowedTill.Location = new System.Drawing.Point(316, 35);
            this.lblAccessAllowedTill.Name = "lblAccessAllowedTill";
            this.lblAccessAllowedTill.Size = new System.Drawing.Size(16, 13);
            this.lblAccessAllowedTill.TabIndex = 2;
            this.lblAccessAllowedTill.Text = "to";
            // 
            // dtpAccessAllowedFrom
            // 
            this.dtpAccessAllowedFrom.CustomFormat = "hh:mm tt";
            this.dtpAccessAllowedFrom.Enabled = false;
            this.dtpAccessAllowedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAccessAllowedFrom.Location = new System.Drawing.Point(215, 33);
            this.dtpAccessAllowedFrom.Name = "dtpAccessAllowedFrom";
            this.dtpAccessAllowedFrom.Size = new System.Drawing.Size(95, 20);
            this.dtpAccessAllowedFrom.TabIndex = 1;
            this.dtpAccessAllowedFrom.Value = new System.DateTime(2013, 1, 3, 9, 0, 0, 0);
            // 
            // txtAccessAllowedToMachine
            // 
            this.txtAccessAllowedToMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccessAllowedToMachine.Enabled = false;
            this.txtAccessAllowedToMachine.Hint = "Name / Code / MAC address of machine";
            this.txtAccessAllowedToMachine.Location = new System.Drawing.Point(35, 100);
            this.txtAccessAllowedToMachine.Name = "txtAccessAllowedToMachine";
            this.txtAccessAllowedToMachine.Size = new System.Drawing.Size(452, 20);
            this.txtAccessAllowedToMachine.TabIndex = 5;
            // 
            // grpDesktopAndDrives
            // 
            this.grpDesktopAndDrives.Controls.Add(this.chkShowWindowsDrives);
            this.grpDesktopAndDrives.Controls.Add(this.chkShowWindowsDesktop);
            this.grpDesktopAndDrives.Controls.Add(this.chkAllowWindowsRestart);
            this.grpDesktopAndDrives.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDesktopAndDrives.Location = new System.Drawing.Point(3, 3);
            this.grpDesktopAndDrives.Name = "grpDesktopAndDrives";
            this.grpDesktopAndDrives.Size = new System.Drawing.Size(493, 77);
            this.grpDesktopAndDrives.TabIndex = 0;
            this.grpDesktopAndDrives.TabStop = false;
            this.grpDesktopAndDrives.Text = "Desktop && Drives";
            // 
            // chkShowWindowsDrives
            // 
            this.chkShowWindowsDrives.AutoSize = true;
            this.chkShowWindowsDrives.Location = new System.Drawing.Point(181, 32);
            this.chkShowWindowsDrives.Name = "chkShowWindowsDrives";
            this.chkShowWindowsDrives.Size = new System.Drawing.Size(128, 17);
            this.chkShowWindowsDrives.TabIndex = 1;
            this.chkShowWindowsDrives.Text = "Show windows drives";
            this.chkShowWindowsDrives.UseVisualStyleBackColor = true;
            // 
            // chkShowWindowsDesktop
            // 
            this.chkShowWindowsDesktop.AutoSize = true;
            this.chkShowWindowsDesktop.Location = new System.Drawing.Point(15, 32);
            this.chkShowWindowsDesktop.Name = "chkShowWindowsDesktop";
            this.chkShowWindowsDesktop.Size = new System.Drawing.Size(138, 17);
            this.chkShowWindowsDesktop.TabIndex = 0;
            this.chkShowWindowsDesktop.Text = "Show windows desktop";
            this.chkShowWindowsDesktop.UseVisualStyleBackColor = true;
            // 
            // chkAllowWindowsRestart
            // 
            this.chkAllowWindowsRestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllowWindowsRestart.AutoSize = true;
            this.chkAllowWindowsRestart.Location = new System.Drawing.Point(325, 32);
            this.chkAllowWindowsRestart.Name = "chkAllowWindowsRestart";
            this.chkAllowWindowsRestart.Size = new System.Drawing.Size(162, 17);
            this.chkAllowWindowsRestart.TabIndex = 2;
            this.chkAllowWindowsRestart.Text = "Allow user to restart windows";
            this.chkAllowWindowsRestart.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(270, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.Location = new System.Drawing.Point(432, 7);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Location = new System.Drawing.Point(351, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlAdvertisement
            // 
            this.pnlAdvertisement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAdvertisement.Controls.Add(this.wbAdvertisement);
            this.pnlAdvertisement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdvertisement.Location = new System.Drawing.Point(0, 0);
            this.pnlAdvertisement.Name = "pnlAdvertisement";
            this.pnlAdvertisement.Size = new System.Drawing.Size(180, 570);
            this.pnlAdvertisement.TabIndex = 1;
            // 
            // wbAdvertisement
            // 
            this.wbAdvertisement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbAdvertisement.Location = new System.Drawing.Point(0, 0);
            this.wbAdvertisement.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAdvertisement.Name = "wbAdvertisement";
            this.wbAdvertisement.ScriptErrorsSuppressed = true;
            this.wbAdvertisement.Size = new System.Drawing.Size(178, 568);
            this.wbAdvertisement.TabIndex = 1;
            this.wbAdvertisement.Url = new System.Uri("http://banner.example", System.UriKind.Absolute);
            this.wbAdvertisement.WebBrowserShortcutsEnabled = false;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuTools,
            this.mnuLicense,
            this.mnuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1020, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuManageRemoteUsers,
            this.mnuManageRemoteApps,
            this.mnuManageRemoteDirs,
            this.toolStripSeparator8,
            this.mnuRemoteUserSettings,
            this.toolStripSeparator10,
            this.mnuBuildSecurityFile,
            this.mnuBuildClientFile,
            this.toolStripSeparator1,
            this.mnuDatabaseSetup,
            this.mnuBackupAndRestore,
            this.toolStripSeparator16,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuManageRemoteUsers
            // 
            this.mnuManageRemoteUsers.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RemoteUser;
            this.mnuManageRemoteUsers.Name = "mnuManageRemoteUsers";
            this.mnuManageRemoteUsers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.mnuManageRemoteUsers.Size = new System.Drawing.Size(243, 22);
            this.mnuManageRemoteUsers.Text = "Manage Remote &Users...";
            this.mnuManageRemoteUsers.Click += new System.EventHandler(this.mnuManageRemoteUsers_Click);
            // 
            // mnuManageRemoteApps
            // 
            this.mnuManageRemoteApps.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RemoteApp;
            this.mnuManageRemoteApps.Name = "mnuManageRemoteApps";
            this.mnuManageRemoteApps.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuManageRemoteApps.Size = new System.Drawing.Size(243, 22);
            this.mnuManageRemoteApps.Text = "Manage Remote &Apps...";
            this.mnuManageRemoteApps.Click += new System.EventHandler(this.mnuManageRemoteApps_Click);
            // 
            // mnuManageRemoteDirs
            // 
            this.mnuManageRemoteDirs.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RemoteDir;
            this.mnuManageRemoteDirs.Name = "mnuManageRemoteDirs";
            this.mnuManageRemoteDirs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnuManageRemoteDirs.Size = new System.Drawing.Size(243, 22);
            this.mnuManageRemoteDirs.Text = "Manage Remote &Dirs...";
            this.mnuManageRemoteDirs.Click += new System.EventHandler(this.mnuManageRemoteDirs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(240, 6);
            // 
            // mnuRemoteUserSettings
            // 
            this.mnuRemoteUserSettings.Name = "mnuRemoteUserSettings";
            this.mnuRemoteUserSettings.Size = new System.Drawing.Size(243, 22);
            this.mnuRemoteUserSettings.Text = "Remote User Settings...";
            this.mnuRemoteUserSettings.Click += new System.EventHandler(this.mnuRemoteUserSettings_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(240, 6);
            // 
            // mnuBuildSecurityFile
            // 
            this.mnuBuildSecurityFile.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Build;
            this.mnuBuildSecurityFile.Name = "mnuBuildSecurityFile";
            this.mnuBuildSecurityFile.Size = new System.Drawing.Size(243, 22);
            this.mnuBuildSecurityFile.Text = "Build Security File...";
            this.mnuBuildSecurityFile.Click += new System.EventHandler(this.mnuBuildSecurityFile_Click);
            // 
            // mnuBuildClientFile
            // 
            this.mnuBuildClientFile.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Build;
            this.mnuBuildClientFile.Name = "mnuBuildClientFile";
            this.mnuBuildClientFile.Size = new System.Drawing.Size(243, 22);
            this.mnuBuildClientFile.Text = "Build Client File...";
            this.mnuBuildClientFile.Click += new System.EventHandler(this.mnuBuildClientFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // mnuDatabaseSetup
            // 
            this.mnuDatabaseSetup.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Database;
            this.mnuDatabaseSetup.Name = "mnuDatabaseSetup";
            this.mnuDatabaseSetup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuDatabaseSetup.Size = new System.Drawing.Size(243, 22);
            this.mnuDatabaseSetup.Text = "Database Setup...";
            this.mnuDatabaseSetup.Click += new System.EventHandler(this.mnuDatabaseSetup_Click);
            // 
            // mnuBackupAndRestore
            // 
            this.mnuBackupAndRestore.Name = "mnuBackupAndRestore";
            this.mnuBackupAndRestore.Size = new System.Drawing.Size(243, 22);
            this.mnuBackupAndRestore.Text = "Backup && Restore...";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(240, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Exit;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnuExit.Size = new System.Drawing.Size(243, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStatusBar,
            this.toolStripSeparator5,
            this.mnuRefresh,
            this.toolStripSeparator20,
            this.mnuActivityLog});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 20);
            this.mnuView.Text = "&View";
            // 
            // mnuStatusBar
            // 
            this.mnuStatusBar.Checked = true;
            this.mnuStatusBar.CheckOnClick = true;
            this.mnuStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuStatusBar.Name = "mnuStatusBar";
            this.mnuStatusBar.Size = new System.Drawing.Size(146, 22);
            this.mnuStatusBar.Text = "&Status bar";
            this.mnuStatusBar.Click += new System.EventHandler(this.mnuStatusBar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(143, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = ((System.Drawing.Image)(resources.GetObject("mnuRefresh.Image")));
            this.mnuRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(146, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(143, 6);
            // 
            // mnuActivityLog
            // 
            this.mnuActivityLog.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.EventLog;
            this.mnuActivityLog.Name = "mnuActivityLog";
            this.mnuActivityLog.Size = new System.Drawing.Size(146, 22);
            this.mnuActivityLog.Text = "Activity &Log...";
            this.mnuActivityLog.Click += new System.EventHandler(this.mnuActivityLog_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuServiceManager,
            this.toolStripSeparator15,
            this.mnuSessionManager,
            this.toolStripSeparator9,
            this.mnuSystemTools,
            this.mnuExternalTools,
            this.toolStripSeparator6,
            this.mnuRepair,
            this.toolStripSeparator11,
            this.mnuOptions});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(48, 20);
            this.mnuTools.Text = "&Tools";
            // 
            // mnuServiceManager
            // 
            this.mnuServiceManager.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Services;
            this.mnuServiceManager.Name = "mnuServiceManager";
            this.mnuServiceManager.Size = new System.Drawing.Size(172, 22);
            this.mnuServiceManager.Text = "Service Manager...";
            this.mnuServiceManager.Click += new System.EventHandler(this.mnuServiceManager_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuSessionManager
            // 
            this.mnuSessionManager.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Sessions;
            this.mnuSessionManager.Name = "mnuSessionManager";
            this.mnuSessionManager.Size = new System.Drawing.Size(172, 22);
            this.mnuSessionManager.Text = "&Session Manager...";
            this.mnuSessionManager.Click += new System.EventHandler(this.mnuSessionManager_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuSystemTools
            // 
            this.mnuSystemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUserAndGroups,
            this.toolStripSeparator7,
            this.mnuRegistryEditor,
            this.mnuGroupPolicyEditor,
            this.mnuEventViewer,
            this.toolStripSeparator14,
            this.mnuServices});
            this.mnuSystemTools.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.SystemTools;
            this.mnuSystemTools.Name = "mnuSystemTools";
            this.mnuSystemTools.Size = new System.Drawing.Size(172, 22);
            this.mnuSystemTools.Text = "System Tools";
            // 
            // mnuUserAndGroups
            // 
            this.mnuUserAndGroups.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Group;
            this.mnuUserAndGroups.Name = "mnuUserAndGroups";
            this.mnuUserAndGroups.Size = new System.Drawing.Size(176, 22);
            this.mnuUserAndGroups.Text = "User && Groups";
            this.mnuUserAndGroups.Click += new System.EventHandler(this.mnuUserAndGroups_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuRegistryEditor
            // 
            this.mnuRegistryEditor.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.RegistryEditor;
            this.mnuRegistryEditor.Name = "mnuRegistryEditor";
            this.mnuRegistryEditor.Size = new System.Drawing.Size(176, 22);
            this.mnuRegistryEditor.Text = "Registry Editor";
            this.mnuRegistryEditor.Click += new System.EventHandler(this.mnuRegistryEditor_Click);
            // 
            // mnuGroupPolicyEditor
            // 
            this.mnuGroupPolicyEditor.Name = "mnuGroupPolicyEditor";
            this.mnuGroupPolicyEditor.Size = new System.Drawing.Size(176, 22);
            this.mnuGroupPolicyEditor.Text = "Group Policy Editor";
            this.mnuGroupPolicyEditor.Click += new System.EventHandler(this.mnuGroupPolicyEditor_Click);
            // 
            // mnuEventViewer
            // 
            this.mnuEventViewer.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.EventLog;
            this.mnuEventViewer.Name = "mnuEventViewer";
            this.mnuEventViewer.Size = new System.Drawing.Size(176, 22);
            this.mnuEventViewer.Text = "Event Viewer";
            this.mnuEventViewer.Click += new System.EventHandler(this.mnuEventViewer_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(173, 6);
            // 
            // mnuServices
            // 
            this.mnuServices.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Services;
            this.mnuServices.Name = "mnuServices";
            this.mnuServices.Size = new System.Drawing.Size(176, 22);
            this.mnuServices.Text = "Services";
            this.mnuServices.Click += new System.EventHandler(this.mnuServices_Click);
            // 
            // mnuExternalTools
            // 
            this.mnuExternalTools.Name = "mnuExternalTools";
            this.mnuExternalTools.Size = new System.Drawing.Size(172, 22);
            this.mnuExternalTools.Text = "External Tools...";
            this.mnuExternalTools.Click += new System.EventHandler(this.mnuExternalTools_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuRepair
            // 
            this.mnuRepair.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickRepair,
            this.toolStripSeparator13,
            this.mnuFullRepair});
            this.mnuRepair.Name = "mnuRepair";
            this.mnuRepair.Size = new System.Drawing.Size(172, 22);
            this.mnuRepair.Text = "&Repair";
            // 
            // mnuQuickRepair
            // 
            this.mnuQuickRepair.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.QuickRepair;
            this.mnuQuickRepair.Name = "mnuQuickRepair";
            this.mnuQuickRepair.Size = new System.Drawing.Size(105, 22);
            this.mnuQuickRepair.Text = "Quick";
            this.mnuQuickRepair.Click += new System.EventHandler(this.mnuQuickRepair_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(102, 6);
            // 
            // mnuFullRepair
            // 
            this.mnuFullRepair.Name = "mnuFullRepair";
            this.mnuFullRepair.Size = new System.Drawing.Size(105, 22);
            this.mnuFullRepair.Text = "Full";
            this.mnuFullRepair.Click += new System.EventHandler(this.mnuFullRepair_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(169, 6);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuOptions.Image")));
            this.mnuOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(172, 22);
            this.mnuOptions.Text = "&Options...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuLicense
            // 
            this.mnuLicense.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuActivateOnline,
            this.toolStripSeparator17,
            this.mnuActivateOffline,
            this.toolStripSeparator3,
            this.mnuLicenseDetails});
            this.mnuLicense.Name = "mnuLicense";
            this.mnuLicense.Size = new System.Drawing.Size(58, 20);
            this.mnuLicense.Text = "License";
            // 
            // mnuActivateOnline
            // 
            this.mnuActivateOnline.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.License;
            this.mnuActivateOnline.Name = "mnuActivateOnline";
            this.mnuActivateOnline.Size = new System.Drawing.Size(165, 22);
            this.mnuActivateOnline.Text = "Activate Online...";
            this.mnuActivateOnline.Click += new System.EventHandler(this.mnuActivateOnline_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(162, 6);
            // 
            // mnuActivateOffline
            // 
            this.mnuActivateOffline.Name = "mnuActivateOffline";
            this.mnuActivateOffline.Size = new System.Drawing.Size(165, 22);
            this.mnuActivateOffline.Text = "Activate Offline...";
            this.mnuActivateOffline.Click += new System.EventHandler(this.mnuActivateOffline_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(162, 6);
            // 
            // mnuLicenseDetails
            // 
            this.mnuLicenseDetails.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.LicenseDetails;
            this.mnuLicenseDetails.Name = "mnuLicenseDetails";
            this.mnuLicenseDetails.Size = new System.Drawing.Size(165, 22);
            this.mnuLicenseDetails.Text = "Details...";
            this.mnuLicenseDetails.Click += new System.EventHandler(this.mnuLicenseDetails_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuContents,
            this.toolStripSeparator2,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuContents
            // 
            this.mnuContents.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Help;
            this.mnuContents.Name = "mnuContents";
            this.mnuContents.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.mnuContents.Size = new System.Drawing.Size(173, 22);
            this.mnuContents.Text = "&View Help";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(173, 22);
            this.mnuAbout.Text = "&About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(179, 6);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslblMachineInfo,
            this.sslblRemotePort,
            this.sslblBlank,
            this.sslblDataPort,
            this.sslblSeparator1,
            this.sslblUserInfo,
            this.sslblSeparator2,
            this.sslblVersionInfo,
            this.sslblSeparator3,
            this.sslblLicenseInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 636);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1020, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip";
            // 
            // sslblMachineInfo
            // 
            this.sslblMachineInfo.Name = "sslblMachineInfo";
            this.sslblMachineInfo.Size = new System.Drawing.Size(648, 17);
            this.sslblMachineInfo.Spring = true;
            this.sslblMachineInfo.Text = "Machine Name (Operating System)";
            this.sslblMachineInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sslblRemotePort
            // 
            this.sslblRemotePort.BackColor = System.Drawing.SystemColors.Control;
            this.sslblRemotePort.Name = "sslblRemotePort";
            this.sslblRemotePort.Size = new System.Drawing.Size(73, 17);
            this.sslblRemotePort.Text = "Remote Port";
            // 
            // sslblBlank
            // 
            this.sslblBlank.Name = "sslblBlank";
            this.sslblBlank.Size = new System.Drawing.Size(22, 17);
            this.sslblBlank.Text = "     ";
            // 
            // sslblDataPort
            // 
            this.sslblDataPort.BackColor = System.Drawing.SystemColors.Control;
            this.sslblDataPort.Name = "sslblDataPort";
            this.sslblDataPort.Size = new System.Drawing.Size(92, 17);
            this.sslblDataPort.Text = "Data Port: 52013";
            // 
            // sslblSeparator1
            // 
            this.sslblSeparator1.Name = "sslblSeparator1";
            this.sslblSeparator1.Size = new System.Drawing.Size(16, 17);
            this.sslblSeparator1.Text = " | ";
            // 
            // sslblUserInfo
            // 
            this.sslblUserInfo.Name = "sslblUserInfo";
            this.sslblUserInfo.Size = new System.Drawing.Size(30, 17);
            this.sslblUserInfo.Text = "User";
            // 
            // sslblSeparator2
            // 
            this.sslblSeparator2.Name = "sslblSeparator2";
            this.sslblSeparator2.Size = new System.Drawing.Size(16, 17);
            this.sslblSeparator2.Text = " | ";
            // 
            // sslblVersionInfo
            // 
            this.sslblVersionInfo.Name = "sslblVersionInfo";
            this.sslblVersionInfo.Size = new System.Drawing.Size(46, 17);
            this.sslblVersionInfo.Text = "Version";
            // 
            // sslblSeparator3
            // 
            this.sslblSeparator3.Name = "sslblSeparator3";
            this.sslblSeparator3.Size = new System.Drawing.Size(16, 17);
            this.sslblSeparator3.Text = " | ";
            // 
            // sslblLicenseInfo
            // 
            this.sslblLicenseInfo.DoubleClickEnabled = true;
            this.sslblLicenseInfo.Name = "sslblLicenseInfo";
            this.sslblLicenseInfo.Size = new System.Drawing.Size(46, 17);
            this.sslblLicenseInfo.Text = "License";
            this.sslblLicenseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sslblLicenseInfo.DoubleClick += new System.EventHandler(this.sslblLicenseInfo_DoubleClick);
            // 
            // ApplicationManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 658);
            this.Controls.Add(this.pnlApplicationManager);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ApplicationManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ApplicationManager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationManager_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationManager_FormClosed);
            this.Load += new System.EventHandler(this.ApplicationManager_Load);
            this.Shown += new System.EventHandler(this.ApplicationManager_Shown);
            this.contextMenuStripUsers.ResumeLayout(false);
            this.contextMenuStripApps.ResumeLayout(false);
            this.pnlApplicationManager.ResumeLayout(false);
            this.tcApplicationManager.ResumeLayout(false);
            this.tpProductInsight.ResumeLayout(false);
            this.tpConfigurationGuide.ResumeLayout(false);
            this.scConfigurationGuide.Panel1.ResumeLayout(false);
            this.scConfigurationGuide.Panel2.ResumeLayout(false);
            this.scConfigurationGuide.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scConfigurationGuide)).EndInit();
            this.scConfigurationGuide.ResumeLayout(false);
            this.tpRemoteUserSettings.ResumeLayout(false);
            this.scRemoteUserSettings.Panel1.ResumeLayout(false);
            this.scRemoteUserSettings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteUserSettings)).EndInit();
            this.scRemoteUserSettings.ResumeLayout(false);
            this.scRemoteUsers.Panel1.ResumeLayout(false);
            this.scRemoteUsers.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteUsers)).EndInit();
            this.scRemoteUsers.ResumeLayout(false);
            this.tcRemoteUsers.ResumeLayout(false);
            this.tpRemoteUser.ResumeLayout(false);
            this.scRemoteData.Panel1.ResumeLayout(false);
            this.scRemoteData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteData)).EndInit();
            this.scRemoteData.ResumeLayout(false);
            this.tcRemoteData.ResumeLayout(false);
            this.tpRemoteApplications.ResumeLayout(false);
            this.scRemoteApplications.Panel1.ResumeLayout(false);
            this.scRemoteApplications.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteApplications)).EndInit();
            this.scRemoteApplications.ResumeLayout(false);
            this.tpRemoteDirectories.ResumeLayout(false);
            this.scRemoteDirectories.Panel1.ResumeLayout(false);
            this.scRemoteDirectories.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRemoteDirectories)).EndInit();
            this.scRemoteDirectories.ResumeLayout(false);
            this.contextMenuStripDirs.ResumeLayout(false);
            this.tpRemoteOptions.ResumeLayout(false);
            this.tpRemoteOptions.PerformLayout();
            this.grpAdvanced.ResumeLayout(false);
            this.grpAdvanced.PerformLayout();
            this.grpAccessRestriction.ResumeLayout(false);
            this.grpAccessRestriction.PerformLayout();
            this.grpDesktopAndDrives.ResumeLayout(false);
            this.grpDesktopAndDrives.PerformLayout();
            this.pnlAdvertisement.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
