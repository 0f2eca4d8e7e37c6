namespace Zalviria.RDP.Server.APP.Forms
{
    partial class ServiceManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup lvgWcf = new System.Windows.Forms.ListViewGroup("Wcf Services", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup lvgWin = new System.Windows.Forms.ListViewGroup("Win Services", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceManager));
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.lvServices = new Zalviria.Win.Core.Controls.ListViewEx();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colUrl = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripServices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuSelectToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuRestartService = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDiagnose = new System.Windows.Forms.Button();
            this.cmnuStartService = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuStopService = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.contextMenuStripServices.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Location = new System.Drawing.Point(5, 5);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.lvServices);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.btnAdvanced);
            this.scMain.Panel2.Controls.Add(this.btnClose);
            this.scMain.Panel2.Controls.Add(this.btnDiagnose);
            this.scMain.Panel2MinSize = 30;
            this.scMain.Size = new System.Drawing.Size(574, 377);
            this.scMain.SplitterDistance = 343;
            this.scMain.TabIndex = 2;
            this.scMain.TabStop = false;
            // 
            // lvServices
            // 
            this.lvServices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvServices.CheckBoxes = true;
            this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colUrl,
            this.colStatus,
            this.colType});
            this.lvServices.ContextMenuStrip = this.contextMenuStripServices;
            this.lvServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvServices.FullRowSelect = true;
            this.lvServices.GridLines = true;
            lvgWcf.Header = "Wcf Services";
            lvgWcf.Name = "lvgWcf";
            lvgWin.Header = "Win Services";
            lvgWin.Name = "lvgWin";
            this.lvServices.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            lvgWcf,
            lvgWin});
            this.lvServices.HideSelection = false;
            this.lvServices.Location = new System.Drawing.Point(0, 0);
            this.lvServices.MultiSelect = false;
            this.lvServices.Name = "lvServices";
            this.lvServices.Size = new System.Drawing.Size(574, 343);
            this.lvServices.TabIndex = 0;
            this.lvServices.UseCompatibleStateImageBehavior = false;
            this.lvServices.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Service Name";
            this.colName.Width = 200;
            // 
            // colUrl
            // 
            this.colUrl.Text = "Service Url";
            this.colUrl.Width = 250;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 100;
            // 
            // colType
            // 
            this.colType.Text = "Connected On";
            this.colType.Width = 0;
            // 
            // contextMenuStripServices
            // 
            this.contextMenuStripServices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuSelect,
            this.toolStripSeparator1,
            this.cmnuStartService,
            this.cmnuStopService,
            this.cmnuRestartService,
            this.toolStripSeparator2,
            this.cmnuRefresh});
            this.contextMenuStripServices.Name = "contextMenuStripServices";
            this.contextMenuStripServices.Size = new System.Drawing.Size(153, 148);
            // 
            // cmnuSelect
            // 
            this.cmnuSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuSelectAll,
            this.cmnuSelectToggle});
            this.cmnuSelect.Name = "cmnuSelect";
            this.cmnuSelect.Size = new System.Drawing.Size(152, 22);
            this.cmnuSelect.Text = "Select";
            // 
            // cmnuSelectAll
            // 
            this.cmnuSelectAll.Name = "cmnuSelectAll";
            this.cmnuSelectAll.Size = new System.Drawing.Size(111, 22);
            this.cmnuSelectAll.Text = "All";
            this.cmnuSelectAll.Click += new System.EventHandler(this.cmnuSelectAll_Click);
            // 
            // cmnuSelectToggle
            // 
            this.cmnuSelectToggle.Name = "cmnuSelectToggle";
            this.cmnuSelectToggle.Size = new System.Drawing.Size(111, 22);
            this.cmnuSelectToggle.Text = "Toggle";
            this.cmnuSelectToggle.Click += new System.EventHandler(this.cmnuSelectToggle_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // cmnuRestartService
            // 
            this.cmnuRestartService.Name = "cmnuRestartService";
            this.cmnuRestartService.Size = new System.Drawing.Size(152, 22);
            this.cmnuRestartService.Text = "Restart";
            this.cmnuRestartService.Click += new System.EventHandler(this.cmnuRestartService_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // cmnuRefresh
            // 
            this.cmnuRefresh.Image = global::Zalviria.RDP.Server.APP.Properties.Resources.Refresh;
            this.cmnuRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmnuRefresh.Name = "cmnuRefresh";
            this.cmnuRefresh.Size = new System.Drawing.Size(152, 22);
            this.cmnuRefresh.Text = "Refresh";
            this.cmnuRefresh.Click += new System.EventHandler(this.cmnuRefresh_Click);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdvanced.Location = new System.Drawing.Point(0, 4);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanced.TabIndex = 1;
            this.btnAdvanced.Text = "&Advanced...";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(499, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDiagnose
            // 
            this.btnDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiagnose.Location = new System.Drawing.Point(418, 4);
            this.btnDiagnose.Name = "btnDiagnose";
            this.btnDiagnose.Size = new System.Drawing.Size(75, 23);
            this.btnDiagnose.TabIndex = 2;
            this.btnDiagnose.Text = "&Diagnose";
            this.btnDiagnose.UseVisualStyleBackColor = true;
            this.btnDiagnose.Click += new System.EventHandler(this.btnDiagnose_Click);
            // 
            // cmnuStartService
            // 
            this.cmnuStartService.Name = "cmnuStartService";
            this.cmnuStartService.Size = new System.Drawing.Size(152, 22);
            this.cmnuStartService.Text = "Start";
            this.cmnuStartService.Click += new System.EventHandler(this.cmnuStartService_Click);
            // 
            // cmnuStopService
            // 
            this.cmnuStopService.Name = "cmnuStopService";
            this.cmnuStopService.Size = new System.Drawing.Size(152, 22);
            this.cmnuStopService.Text = "Stop";
            this.cmnuStopService.Click += new System.EventHandler(this.cmnuStopService_Click);
            // 
            // ServiceManager
            // 
            this.AcceptButton = this.btnDiagnose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 387);
            this.Controls.Add(this.scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceManager";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service Manager";
            this.Load += new System.EventHandler(this.ServiceManager_Load);
            this.Shown += new System.EventHandler(this.ServiceManager_Shown);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.contextMenuStripServices.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.Button btnDiagnose;
        private System.Windows.Forms.Button btnClose;
        private Win.Core.Controls.ListViewEx lvServices;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colUrl;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripServices;
        private System.Windows.Forms.ToolStripMenuItem cmnuSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmnuRefresh;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.ToolStripMenuItem cmnuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem cmnuSelectToggle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmnuRestartService;
        private System.Windows.Forms.ToolStripMenuItem cmnuStartService;
        private System.Windows.Forms.ToolStripMenuItem cmnuStopService;
    }
}
