using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Zalviria.RDP.Explorer
{
    internal class Explorer : Form
    {
        /// <summary>
        /// Back history. The last entry is the current folder and the first is the start folder,
        /// which Back never removes. Null until the form is shown.
        /// </summary>
        private List<string> backHistory = null;
        /// <summary>
        /// Every folder visited, in order. Forward opens the entry after the current folder. Null
        /// until the form is shown.
        /// </summary>
        private List<string> forwardHistory = null;

        #region Members

        private IContainer components = null;
        private ImageList imgListLargeIcon;
        private ToolStripMenuItem cmnuRefresh;
        private ImageList imgListSmallIcon;
        private ToolStripSeparator cmnuOpenSeparator;
        private SplitContainer scFilePath;
        private TextBox txtPath;
        private ListView lsvDetail;
        private ContextMenuStrip cmnuOptions;
        private ToolStripMenuItem cmnuOpen;
        private ContextMenuStrip cmnuMenu;
        private ToolStripMenuItem cmnuList;
        private ToolStripMenuItem cmnuIcon;
        private ToolStripMenuItem cmnuDetail;
        private ToolStripMenuItem cmnuTile;
        private ToolStripSeparator cmnuViewSeparator;
        private ToolStripMenuItem cmnuShowHiddenItems;
        private Button btnForward;
        private Button btnRefresh;
        private Button btnBack;
        private Button btnMenu;

        #endregion

        #region Constructor

        public Explorer(string title, string path)
        {
            InitializeComponent();

             // Without a title the caption is the application title alone.
             if (string.IsNullOrWhiteSpace(title))
                this.Text = Properties.Resources.ApplicationTitle;
            else
                this.Text = string.Format("{0} - {1}", Properties.Resources.ApplicationTitle, title);

            // Lets the form see Backspace and Enter before the list does, so they work whichever
            // control has focus.
            KeyPreview = true;

             // Without a path the window starts in the user's Personal (Documents) folder.
             if (string.IsNullOrWhiteSpace(path))
                 txtPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            else
                 txtPath.Text = path;
        }

        #endregion

        #region Designer

        /// <summary>
        /// components owns the image lists and context menus created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Explorer));
            this.imgListLargeIcon = new ImageList(this.components);
            this.cmnuRefresh = new ToolStripMenuItem();
            this.imgListSmallIcon = new ImageList(this.components);
            this.cmnuOpenSeparator = new ToolStripSeparator();
            this.scFilePath = new SplitContainer();
            this.btnMenu = new Button();
            this.btnRefresh = new Button();
            this.btnBack = new Button();
            this.btnForward = new Button();
            this.txtPath = new TextBox();
            this.lsvDetail = new ListView();
            this.cmnuOptions = new ContextMenuStrip(this.components);
            this.cmnuOpen = new ToolStripMenuItem();
            this.cmnuMenu = new ContextMenuStrip(this.components);
            this.cmnuList = new ToolStripMenuItem();
            this.cmnuIcon = new ToolStripMenuItem();
            this.cmnuDetail = new ToolStripMenuItem();
            this.cmnuTile = new ToolStripMenuItem();
            this.cmnuViewSeparator = new ToolStripSeparator();
            this.cmnuShowHiddenItems = new ToolStripMenuItem();
            ((ISupportInitialize)(this.scFilePath)).BeginInit();
            this.scFilePath.Panel1.SuspendLayout();
            this.scFilePath.Panel2.SuspendLayout();
            this.scFilePath.SuspendLayout();
            this.cmnuOptions.SuspendLayout();
            this.cmnuMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListLargeIcon
            // 
            this.imgListLargeIcon.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListLargeIcon.ImageStream")));
            this.imgListLargeIcon.TransparentColor = Color.Transparent;
            this.imgListLargeIcon.Images.SetKeyName(0, "App.ico");
            this.imgListLargeIcon.Images.SetKeyName(1, "Task.ico");
            // 
            // cmnuRefresh
            // 
            this.cmnuRefresh.Image = Properties.Resources.Refresh;
            this.cmnuRefresh.Name = "cmnuRefresh";
            this.cmnuRefresh.Size = new Size(152, 22);
            this.cmnuRefresh.Text = "Refresh";
            this.cmnuRefresh.Click += new EventHandler(this.cmnuRefresh_Click);
            // 
            // imgListSmallIcon
            // 
            this.imgListSmallIcon.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListSmallIcon.ImageStream")));
            this.imgListSmallIcon.TransparentColor = Color.Transparent;
            this.imgListSmallIcon.Images.SetKeyName(0, "Folder.ico");
            this.imgListSmallIcon.Images.SetKeyName(1, "Tasks.png");
            // 
            // cmnuOpenSeparator
            // 
            this.cmnuOpenSeparator.Name = "cmnuOpenSeparator";
            this.cmnuOpenSeparator.Size = new Size(110, 6);
            // 
            // scFilePath
            // 
            this.scFilePath.Dock = DockStyle.Fill;
            this.scFilePath.FixedPanel = FixedPanel.Panel1;
            this.scFilePath.IsSplitterFixed = true;
            this.scFilePath.Location = new Point(0, 0);
            this.scFilePath.Name = "scFilePath";
            this.scFilePath.Orientation = Orientation.Horizontal;
            this.scFilePath.Panel1.Controls.Add(this.btnMenu);
            this.scFilePath.Panel1.Controls.Add(this.btnRefresh);
            this.scFilePath.Panel1.Controls.Add(this.btnBack);
            this.scFilePath.Panel1.Controls.Add(this.btnForward);
            this.scFilePath.Panel1.Controls.Add(this.txtPath);
            this.scFilePath.Panel2.Controls.Add(this.lsvDetail);
            this.scFilePath.Size = new Size(684, 462);
            this.scFilePath.SplitterDistance = 26;
            this.scFilePath.TabIndex = 0;
            // 
            // btnMenu
            // 
            this.btnMenu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMenu.FlatAppearance.BorderSize = 0;
            this.btnMenu.FlatStyle = FlatStyle.Flat;
            this.btnMenu.Image = Properties.Resources.Menu;
            this.btnMenu.Location = new Point(657, 0);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new Size(24, 24);
            this.btnMenu.TabIndex = 4;
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new EventHandler(this.btnMenu_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Image = Properties.Resources.Refresh;
            this.btnRefresh.Location = new Point(48, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(24, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.cmnuRefresh_Click);
            // 
            // btnBack
            // 
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Image = Properties.Resources.Back;
            this.btnBack.Location = new Point(0, 0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(24, 24);
            this.btnBack.TabIndex = 0;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.FlatAppearance.BorderSize = 0;
            this.btnForward.FlatStyle = FlatStyle.Flat;
            this.btnForward.Image = Properties.Resources.Forword;
            this.btnForward.Location = new Point(24, 0);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new Size(24, 24);
            this.btnForward.TabIndex = 1;
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new EventHandler(this.btnForward_Click);
            // 
            // txtPath
            // 
            this.txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPath.Location = new Point(80, 3);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new Size(571, 20);
            this.txtPath.TabIndex = 3;
            // 
            // lsvDetail
            // 
            this.lsvDetail.Activation = ItemActivation.OneClick;
            this.lsvDetail.ContextMenuStrip = this.cmnuOptions;
            this.lsvDetail.Dock = DockStyle.Fill;
            this.lsvDetail.Location = new Point(0, 0);
            this.lsvDetail.Name = "lsvDetail";
            this.lsvDetail.Size = new Size(684, 432);
            this.lsvDetail.TabIndex = 0;
            this.lsvDetail.UseCompatibleStateImageBehavior = false;
            this.lsvDetail.View = View.List;
            this.lsvDetail.DoubleClick += new EventHandler(this.lsvDetail_DoubleClick);
            // 
            // cmnuOptions
            // 
            this.cmnuOptions.Items.AddRange(new ToolStripItem[] {
            this.cmnuOpen,
            this.cmnuOpenSeparator,
            this.cmnuRefresh});
            this.cmnuOptions.Name = "cmnuView";
            this.cmnuOptions.Size = new Size(153, 76);
            this.cmnuOptions.Opening += new CancelEventHandler(this.cmnuOptions_Opening);
            // 
            // cmnuOpen
            // 
            this.cmnuOpen.Name = "cmnuOpen";
            this.cmnuOpen.Size = new Size(113, 22);
            this.cmnuOpen.Text = "Open";
            this.cmnuOpen.Click += new EventHandler(this.cmnuOpen_Click);
            // 
            // cmnuMenu
            // 
            this.cmnuMenu.Items.AddRange(new ToolStripItem[] {
            this.cmnuList,
            this.cmnuIcon,
            this.cmnuDetail,
            this.cmnuTile,
            this.cmnuViewSeparator,
            this.cmnuShowHiddenItems});
            this.cmnuMenu.Name = "cmnuMenu";
            this.cmnuMenu.Size = new Size(178, 120);
            // 
            // cmnuList
            // 
            this.cmnuList.Name = "cmnuList";
            this.cmnuList.Size = new Size(177, 22);
            this.cmnuList.Text = "List";
            this.cmnuList.Click += new EventHandler(this.cmnuList_Click);
            // 
            // cmnuIcon
            // 
            this.cmnuIcon.Name = "cmnuIcon";
            this.cmnuIcon.Size = new Size(177, 22);
            this.cmnuIcon.Text = "Icon";
            this.cmnuIcon.Click += new EventHandler(this.cmnuIcon_Click);
            // 
            // cmnuDetail
            // 
            this.cmnuDetail.Name = "cmnuDetail";
            this.cmnuDetail.Size = new Size(177, 22);
            this.cmnuDetail.Text = "Detail";
            this.cmnuDetail.Click += new EventHandler(this.cmnuDetail_Click);
            // 
            // cmnuTile
            // 
            this.cmnuTile.Name = "cmnuTile";
            this.cmnuTile.Size = new Size(177, 22);
            this.cmnuTile.Text = "Tile";
            this.cmnuTile.Click += new EventHandler(this.cmnuTile_Click);
            // 
            // cmnuViewSeparator
            // 
            this.cmnuViewSeparator.Name = "cmnuViewSeparator";
            this.cmnuViewSeparator.Size = new Size(174, 6);
            // 
            // cmnuShowHiddenItems
            // 
            this.cmnuShowHiddenItems.Name = "cmnuShowHiddenItems";
            this.cmnuShowHiddenItems.Size = new Size(177, 22);
            this.cmnuShowHiddenItems.Text = "Show Hidden Items";
            this.cmnuShowHiddenItems.Click += new EventHandler(this.cmnuShowHiddenItems_Click);
            // 
            // Explorer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 462);
            this.Controls.Add(this.scFilePath);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Explorer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Explorer";
            this.Shown += new EventHandler(this.Explorer_Shown);
            this.KeyDown += new KeyEventHandler(this.Explorer_KeyDown);
            this.scFilePath.Panel1.ResumeLayout(false);
            this.scFilePath.Panel1.PerformLayout();
            this.scFilePath.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.scFilePath)).EndInit();
            this.scFilePath.ResumeLayout(false);
            this.cmnuOptions.ResumeLayout(false);
            this.cmnuMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private Method

        private string CurrentPath { get; set; }

        private void AddFileFolder(DirectoryInfo info)
        {
            string size = string.Empty;
            ListViewItem item;
            int imageIndex = 2;
            Image iconImage = null;

            #region Add Folders

            foreach (DirectoryInfo di in info.GetDirectories())
            {
                // Attributes.ToString() lists the set flags, e.g. "Hidden, Directory", so this
                // matches any hidden item.
                if (!cmnuShowHiddenItems.Checked)
                    if (di.Attributes.ToString().Contains("Hidden")) continue;

                // Folder rows have no size value, so the Size column stays blank for them.
                string[] dirColumns = new string[] { di.Name, File.GetLastAccessTime(di.FullName).ToString() };
                item = new ListViewItem(dirColumns, 0);
                lsvDetail.Items.Add(item);
            }
            #endregion

            #region Add Files

            foreach (FileInfo fi in info.GetFiles())
            {
                if (!cmnuShowHiddenItems.Checked)
                    if (fi.Attributes.ToString().Contains("Hidden")) continue;

                // Integer division: a 1536-byte file shows as 1, and anything under 1024 bytes as
                // 0.
                size = string.Format("{0} {1}", fi.Length / 1024, "KB/MB");


                // Icon and Tile views draw from the large list, the others from the small one.
                // Each file adds one image to the list in use.
                if (cmnuIcon.Checked || cmnuTile.Checked)
                {
                    try
                    {
                        iconImage = Icon.ExtractAssociatedIcon(fi.FullName).ToBitmap();
                    }
                    catch
                    {
                        // Index 1 is the fallback image when the file's icon can't be read.
                        iconImage = this.imgListLargeIcon.Images[1];
                    }

                    this.imgListLargeIcon.Images.Add(iconImage);
                }
                else
                {
                    try
                    {
                        iconImage = Icon.ExtractAssociatedIcon(fi.FullName).ToBitmap();
                    }
                    catch
                    {
                        iconImage = this.imgListSmallIcon.Images[1];
                    }
                    this.imgListSmallIcon.Images.Add(iconImage);
                }

                string[] fileColumns = new string[] { fi.Name, File.GetLastAccessTime(fi.FullName).ToString(), size };
                // imageIndex starts at 2 so files never share image index 0 with folders.
                item = new ListViewItem(fileColumns, imageIndex);
                lsvDetail.Items.Add(item);
                imageIndex++;
            }
            #endregion
        }

        private void LoadFileFolder()
        {
            CurrentPath = txtPath.Text;
            DirectoryInfo info = new DirectoryInfo(CurrentPath);
            if (info == null) return;
            // Paths whose first two characters are \\ ask for a login first. If it fails, nothing
            // is listed or recorded.
            if (CurrentPath.Remove(2) == @"\" || CurrentPath.Remove(2) == @"\\")
            {
                using (var authenticator = new Authentication(CurrentPath))
                {
                    authenticator.ShowDialog();
                    if (!authenticator.IsLoggedIn) return;
                }
            }

            // Records the start folder as the first Forward entry.
            forwardHistory.Add(CurrentPath);
            lsvDetail.Items.Clear();
            AddFileFolder(info);
        }

        private void OpenSelectedItem()
        {
            string fullPath = string.Empty;

            try
            {
                if (lsvDetail.SelectedItems.Count == 0
                     || lsvDetail.SelectedItems[0].Text == string.Empty)
                    return;

                ListViewItem item = lsvDetail.SelectedItems[0];

                fullPath = CurrentPath + "\\" + lsvDetail.SelectedItems[0].Text;

                // Folders are always added with image index 0 and files from index 2 upward, so
                // index 0 alone marks a folder. Keep that split if the image lists change.
                if (item.ImageIndex != 0) //is a File
                {
                    string ext = Path.GetExtension(fullPath);
                    // Entries are compared to the lowercased extension with its leading dot, so
                    // they must be written as ".txt", not "txt" or ".TXT". A file with no
                    // extension gives an empty string and is opened only if the list has an empty
                    // entry.
                    List<string> allowedExtensions = Properties.Resources.AllowedFileExtensions.Split('|').ToList();
                    if (allowedExtensions.Contains(ext.ToLower()))
                    {
                        // The file is opened by its shell association, not by this window.
                        System.Diagnostics.Process.Start(fullPath);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.ValidationNotAllowedFileExtension, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    DirectoryInfo info = new DirectoryInfo(fullPath);

                    // An empty folder is not listed; it is only recorded and shown in the path
                    // box.
                    if (info.GetFileSystemInfos().Length == 0)//empty folder.
                    {
                        lsvDetail.Items.Clear();

                        // Contains keeps each folder once in both histories, so revisiting a
                        // folder keeps its first position in forwardHistory.
                        if (!backHistory.Contains(fullPath))
                        {
                            backHistory.Add(fullPath);
                        }
                        if (!forwardHistory.Contains(fullPath))
                        {
                            forwardHistory.Add(fullPath);
                        }

                        txtPath.Text = fullPath;
                        CurrentPath = fullPath;
                        return;
                    }

                    if (!backHistory.Contains(fullPath))
                    {
                        backHistory.Add(fullPath);
                    }
                    if (!forwardHistory.Contains(fullPath))
                    {
                        forwardHistory.Add(fullPath);
                    }

                    lsvDetail.Items.Clear();
                    AddFileFolder(info);
                    txtPath.Text = fullPath;
                    CurrentPath = fullPath;
                }
            }
            catch (Exception ex)
            {
                // The failed folder is dropped from the back history so Back does not lead to it.
                // The caller shows the message.
                backHistory.Remove(fullPath);
                throw ex;
            }
        }

        private void AddColumn()
        {
            // The column order must match the values in each row: name, last access, size.
            lsvDetail.Columns.Add(Properties.Resources.ColumnName, 250);
            lsvDetail.Columns.Add(Properties.Resources.ColumnLastAccess, 150);
            lsvDetail.Columns.Add(Properties.Resources.ColumnSize, 150);
        }

        private void SetToolTip()
        {
            ToolTip tooltip = new ToolTip();

            tooltip.SetToolTip(this.btnForward, "Forword");
            tooltip.SetToolTip(this.btnBack, "Backword");
            tooltip.SetToolTip(this.btnRefresh, "Refresh");
            tooltip.SetToolTip(this.btnMenu, "Menu");
        }

        private void SetListviewView(object sender, EventArgs e)
        {
            // ViewType 0 is List, 1 Icon, 2 Detail. Any other value, e.g. 7, falls through to
            // Tile.
            if (Properties.Settings.Default.ViewType == 0)
            {
                cmnuList_Click(sender, e);
            }
            else if (Properties.Settings.Default.ViewType == 1)
            {
                cmnuIcon_Click(sender, e);
            }
            else if (Properties.Settings.Default.ViewType == 2)
            {
                cmnuDetail_Click(sender, e);
            }
            else
            {
                cmnuTile_Click(sender, e);
            }
        }
        #endregion

        #region Events

        private void Explorer_Shown(object sender, EventArgs e)
        {
            try
            {
                this.cmnuShowHiddenItems.Checked = false;

                // Both histories must exist before SetListviewView and LoadFileFolder, which add
                // to them.
                backHistory = new List<string>();
                forwardHistory = new List<string>();

                // The view handler saves the view and lists txtPath right away. LoadFileFolder
                // below clears and refills it.
                SetListviewView(sender, e);

                lsvDetail.LargeImageList = this.imgListLargeIcon;
                lsvDetail.SmallImageList = this.imgListSmallIcon;

                AddColumn();

                SetToolTip();

                LoadFileFolder();

                // Seeds the back history with the start folder, so Back stops here.
                backHistory.Add(txtPath.Text);

                lsvDetail.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Explorer_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace goes back and Enter opens the selected item, as the buttons do.
                if (e.KeyCode == Keys.Back)
                {
                    btnBack_Click(sender, e);
                }
                if (e.KeyCode == Keys.Return)
                {
                    OpenSelectedItem();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lsvDetail_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                OpenSelectedItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentPath == string.Empty) return;

                lsvDetail.Select();

                DirectoryInfo currentFolder = new DirectoryInfo(CurrentPath);

                // With only the start folder recorded there is nothing to go back to.
                if (backHistory.Count == 1) return;

                // The second-to-last entry is the previous folder. The last one is dropped once it
                // is shown.
                int index = backHistory.Count - 2;
                string previousPath = backHistory[index];
                DirectoryInfo info = new DirectoryInfo(previousPath);

                if (info.GetFileSystemInfos().Length == 0)
                {
                    lsvDetail.Items.Clear();
                    txtPath.Text = previousPath;
                    CurrentPath = previousPath;
                    backHistory.Remove(backHistory[backHistory.Count - 1]);
                    return;
                }

                lsvDetail.Items.Clear();
                AddFileFolder(info);
                txtPath.Text = previousPath;
                CurrentPath = previousPath;

                backHistory.Remove(backHistory[backHistory.Count - 1]);
                // Selects the folder just left, so the user sees where they came from.
                ListViewItem item = lsvDetail.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == currentFolder.Name);
                if (item != null)
                {
                    lsvDetail.Items[lsvDetail.Items.IndexOf(item)].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            try
            {
                // With one entry in forwardHistory there is nothing ahead.
                if (CurrentPath == string.Empty || forwardHistory.Count == 1) return;

                lsvDetail.Select();

                DirectoryInfo currentFolder = new DirectoryInfo(CurrentPath);

                if (!backHistory.Contains(CurrentPath))
                {
                    backHistory.Add(CurrentPath);
                }

                // If CurrentPath is not in forwardHistory, IndexOf gives -1 and the first entry is
                // opened.
                int index = forwardHistory.IndexOf(CurrentPath);

                if (index == (forwardHistory.Count - 1)) return;

                string nextPath = forwardHistory[index + 1];

                DirectoryInfo info = new DirectoryInfo(nextPath);

                if (info.GetFileSystemInfos().Length == 0)
                {
                    lsvDetail.Items.Clear();
                    txtPath.Text = nextPath;
                    CurrentPath = nextPath;

                    if (!backHistory.Contains(nextPath))
                    {
                        backHistory.Add(CurrentPath);
                    }
                    return;
                }
                else
                {
                    lsvDetail.Items.Clear();

                    AddFileFolder(info);

                    txtPath.Text = nextPath;
                    CurrentPath = nextPath;

                    if (!backHistory.Contains(nextPath))
                    {
                        backHistory.Add(CurrentPath);
                    }
                }

                // Preselects the next folder on the recorded path, so Enter or Forward continues
                // along it.
                if (CurrentPath != forwardHistory[forwardHistory.Count - 1])
                {
                    string followingPath = forwardHistory[forwardHistory.IndexOf(CurrentPath) + 1];

                    DirectoryInfo followingFolder = new DirectoryInfo(followingPath);

                    if (followingFolder != null)
                    {
                        ListViewItem item = lsvDetail.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == followingFolder.Name);

                        if (item != null)
                        {
                            lsvDetail.Items[lsvDetail.Items.IndexOf(item)].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuList_Click(object sender, EventArgs e)
        {
            try
            {
                lsvDetail.View = View.List;
                cmnuDetail.Checked = false;
                cmnuIcon.Checked = false;
                cmnuTile.Checked = false;
                cmnuList.Checked = true;

                // Saved at once so the view is restored on the next run. The refresh then rebuilds
                // icons for the new view.
                Properties.Settings.Default.ViewType = 0;
                Properties.Settings.Default.Save();

                cmnuRefresh_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuIcon_Click(object sender, EventArgs e)
        {
            try
            {
                lsvDetail.View = View.LargeIcon;
                cmnuDetail.Checked = false;
                cmnuIcon.Checked = true;
                cmnuTile.Checked = false;
                cmnuList.Checked = false;

                Properties.Settings.Default.ViewType = 1;
                Properties.Settings.Default.Save();

                cmnuRefresh_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuDetail_Click(object sender, EventArgs e)
        {
            try
            {
                lsvDetail.View = View.Details;
                cmnuDetail.Checked = true;
                cmnuIcon.Checked = false;
                cmnuTile.Checked = false;
                cmnuList.Checked = false;

                Properties.Settings.Default.ViewType = 2;
                Properties.Settings.Default.Save();

                cmnuRefresh_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuTile_Click(object sender, EventArgs e)
        {
            try
            {
                lsvDetail.View = View.Tile;
                cmnuDetail.Checked = false;
                cmnuIcon.Checked = false;
                cmnuTile.Checked = true;
                cmnuList.Checked = false;

                Properties.Settings.Default.ViewType = 3;
                Properties.Settings.Default.Save();

                cmnuRefresh_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtPath.Text == string.Empty) return;

                DirectoryInfo info = new DirectoryInfo(txtPath.Text);

                lsvDetail.Items.Clear();
                if (info.GetFileSystemInfos().Length == 0) return;

                AddFileFolder(info);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (lsvDetail.SelectedItems.Count == 0) return;


                OpenSelectedItem();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuOptions_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (lsvDetail.SelectedItems.Count == 0)
                {
                    cmnuOpen.Visible = false;
                    cmnuOpenSeparator.Visible = false;
                }
                else
                {
                    cmnuOpen.Visible = true;
                    cmnuOpenSeparator.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmnuShowHiddenItems_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtPath.Text == string.Empty) return;

                // The check mark is flipped before reloading, because AddFileFolder reads it.
                if (cmnuShowHiddenItems.Checked)
                {
                    cmnuShowHiddenItems.Checked = false;
                }
                else
                {
                    cmnuShowHiddenItems.Checked = true;
                }

                DirectoryInfo info = new DirectoryInfo(txtPath.Text);

                lsvDetail.Items.Clear();
                if (info.GetFileSystemInfos().Length == 0) return;

                AddFileFolder(info);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Custom Event
        private void btnMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The 178-pixel-wide menu opens 148 pixels left of the button, so its right edge
                // sits at -148 + 178 = 30, 6 pixels past the 24-pixel button. It opens 6 pixels
                // below the button.
                this.cmnuMenu.Show(this.btnMenu, new Point(-148, this.btnMenu.Height + 6));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
