namespace Zalviria.RDP.Server.APP.Forms
{
    internal partial class ApplicationOptions
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-owned components, such as the image list, only on an explicit
            // dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (ApplicationOptions));
            imageList = new System.Windows.Forms.ImageList(components);
            btnSave = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            scMain = new System.Windows.Forms.SplitContainer();
            tcOptions = new System.Windows.Forms.TabControl();
            tpGeneral = new System.Windows.Forms.TabPage();
            cmbUserManagementServer = new System.Windows.Forms.ComboBox();
            lblDomainOrServerName = new System.Windows.Forms.Label();
            cmbStartupPage = new System.Windows.Forms.ComboBox();
            lblStartupPage = new System.Windows.Forms.Label();
            txtDomainOrServerName = new System.Windows.Forms.TextBox();
            lblUserManagementServer = new System.Windows.Forms.Label();
            tpGroups = new System.Windows.Forms.TabPage();
            lvPreferredGroups = new System.Windows.Forms.ListView();
            colGroup = new System.Windows.Forms.ColumnHeader();
            lblPreferredGroups = new System.Windows.Forms.Label();
            tpAdvanced = new System.Windows.Forms.TabPage();
            lblRemotePortDisclaimer = new System.Windows.Forms.Label();
            txtRemotePortNumber = new System.Windows.Forms.TextBox();
            lblRemotePortNumber = new System.Windows.Forms.Label();
            txtDirectoryInstances = new System.Windows.Forms.TextBox();
            lblDirectoryInstances = new System.Windows.Forms.Label();
            txtApplicationInstances = new System.Windows.Forms.TextBox();
            lblApplicationInstances = new System.Windows.Forms.Label();
            btnSaveAndClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize) (scMain)).BeginInit();
            scMain.Panel1.SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            tcOptions.SuspendLayout();
            tpGeneral.SuspendLayout();
            tpGroups.SuspendLayout();
            tpAdvanced.SuspendLayout();
            SuspendLayout();
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList.ImageStream"));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "Group.ico");
            // 
            // btnSave
            // 
            btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnSave.Location = new System.Drawing.Point(227, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 0;
            btnSave.Text = "&Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(409, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // scMain
            // 
            scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            scMain.Location = new System.Drawing.Point(5, 5);
            scMain.Name = "scMain";
            scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            scMain.Panel1.Controls.Add(tcOptions);
            // 
            // scMain.Panel2
            // 
            scMain.Panel2.Controls.Add(btnSaveAndClose);
            scMain.Panel2.Controls.Add(btnClose);
            scMain.Panel2.Controls.Add(btnSave);
            scMain.Panel2MinSize = 30;
            scMain.Size = new System.Drawing.Size(484, 408);
            scMain.SplitterDistance = 374;
            scMain.TabIndex = 1;
            scMain.TabStop = false;
            // 
            // tcOptions
            // 
            tcOptions.Controls.Add(tpGeneral);
            tcOptions.Controls.Add(tpGroups);
            tcOptions.Controls.Add(tpAdvanced);
            tcOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            tcOptions.Location = new System.Drawing.Point(0, 0);
            tcOptions.Name = "tcOptions";
            tcOptions.SelectedIndex = 0;
            tcOptions.Size = new System.Drawing.Size(484, 374);
            tcOptions.TabIndex = 0;
            // 
            // tpGeneral
            // 
            tpGeneral.Controls.Add(cmbUserManagementServer);
            tpGeneral.Controls.Add(lblDomainOrServerName);
            tpGeneral.Controls.Add(cmbStartupPage);
            tpGeneral.Controls.Add(lblStartupPage);
            tpGeneral.Controls.Add(txtDomainOrServerName);
            tpGeneral.Controls.Add(lblUserManagementServer);
            tpGeneral.Location = new System.Drawing.Point(4, 22);
            tpGeneral.Name = "tpGeneral";
            tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            tpGeneral.Size = new System.Drawing.Size(476, 348);
            tpGeneral.TabIndex = 0;
            tpGeneral.Text = "General";
            tpGeneral.UseVisualStyleBackColor = true;
            // 
            // cmbUserManagementServer
            // 
            cmbUserManagementServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbUserManagementServer.FormattingEnabled = true;
            cmbUserManagementServer.Location = new System.Drawing.Point(160, 127);
            cmbUserManagementServer.Name = "cmbUserManagementServer";
            cmbUserManagementServer.Size = new System.Drawing.Size(310, 21);
            cmbUserManagementServer.TabIndex = 3;
            // 
            // lblDomainOrServerName
            // 
            lblDomainOrServerName.AutoSize = true;
            lblDomainOrServerName.Location = new System.Drawing.Point(6, 168);
            lblDomainOrServerName.Name = "lblDomainOrServerName";
            lblDomainOrServerName.Size = new System.Drawing.Size(123, 13);
            lblDomainOrServerName.TabIndex = 4;
            lblDomainOrServerName.Text = "Domain or Server Name:";
            // 
            // cmbStartupPage
            // 
            cmbStartupPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStartupPage.FormattingEnabled = true;
            cmbStartupPage.Location = new System.Drawing.Point(160, 20);
            cmbStartupPage.Name = "cmbStartupPage";
            cmbStartupPage.Size = new System.Drawing.Size(310, 21);
            cmbStartupPage.TabIndex = 1;
            // 
            // lblStartupPage
            // 
            lblStartupPage.AutoSize = true;
            lblStartupPage.Location = new System.Drawing.Point(6, 23);
            lblStartupPage.Name = "lblStartupPage";
            lblStartupPage.Size = new System.Drawing.Size(72, 13);
            lblStartupPage.TabIndex = 0;
            lblStartupPage.Text = "Startup Page:";
            // 
            // txtDomainOrServerName
            // 
            txtDomainOrServerName.Location = new System.Drawing.Point(160, 165);
            txtDomainOrServerName.Name = "txtDomainOrServerName";
            txtDomainOrServerName.Size = new System.Drawing.Size(310, 20);
            txtDomainOrServerName.TabIndex = 5;
            // 
            // lblUserManagementServer
            // 
            lblUserManagementServer.AutoSize = true;
            lblUserManagementServer.Location = new System.Drawing.Point(6, 130);
            lblUserManagementServer.Name = "lblUserManagementServer";
            lblUserManagementServer.Size = new System.Drawing.Size(131, 13);
            lblUserManagementServer.TabIndex = 2;
            lblUserManagementServer.Text = "User Management Server:";
            // 
            // tpGroups
            // 
            tpGroups.Controls.Add(lvPreferredGroups);
            tpGroups.Controls.Add(lblPreferredGroups);
            tpGroups.Location = new System.Drawing.Point(4, 22);
            tpGroups.Name = "tpGroups";
            tpGroups.Padding = new System.Windows.Forms.Padding(3);
            tpGroups.Size = new System.Drawing.Size(476, 348);
            tpGroups.TabIndex = 1;
            tpGroups.Text = "Groups";
            tpGroups.UseVisualStyleBackColor = true;
            // 
            // lvPreferredGroups
            // 
            lvPreferredGroups.CheckBoxes = true;
            lvPreferredGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            colGroup});
            lvPreferredGroups.FullRowSelect = true;
            lvPreferredGroups.Location = new System.Drawing.Point(25, 34);
            lvPreferredGroups.MultiSelect = false;
            lvPreferredGroups.Name = "lvPreferredGroups";
            lvPreferredGroups.Size = new System.Drawing.Size(426, 293);
            lvPreferredGroups.SmallImageList = imageList;
            lvPreferredGroups.TabIndex = 1;
            lvPreferredGroups.UseCompatibleStateImageBehavior = false;
            lvPreferredGroups.View = System.Windows.Forms.View.Details;
            // 
            // colGroup
            // 
            colGroup.Text = "Group";
            colGroup.Width = 375;
            // 
            // lblPreferredGroups
            // 
            lblPreferredGroups.AutoSize = true;
            lblPreferredGroups.Location = new System.Drawing.Point(22, 18);
            lblPreferredGroups.Name = "lblPreferredGroups";
            lblPreferredGroups.Size = new System.Drawing.Size(189, 13);
            lblPreferredGroups.TabIndex = 0;
            lblPreferredGroups.Text = "Select groups to be listed in users tree:";
            // 
            // tpAdvanced
            // 
            tpAdvanced.Controls.Add(lblRemotePortDisclaimer);
            tpAdvanced.Controls.Add(txtRemotePortNumber);
            tpAdvanced.Controls.Add(lblRemotePortNumber);
            tpAdvanced.Controls.Add(txtDirectoryInstances);
            tpAdvanced.Controls.Add(lblDirectoryInstances);
            tpAdvanced.Controls.Add(txtApplicationInstances);
            tpAdvanced.Controls.Add(lblApplicationInstances);
            tpAdvanced.Location = new System.Drawing.Point(4, 22);
            tpAdvanced.Name = "tpAdvanced";
            tpAdvanced.Size = new System.Drawing.Size(476, 348);
            tpAdvanced.TabIndex = 2;
            tpAdvanced.Text = "Advanced";
            tpAdvanced.UseVisualStyleBackColor = true;
            // 
            // lblRemotePortDisclaimer
            // 
            lblRemotePortDisclaimer.ForeColor = System.Drawing.Color.DarkOrange;
            lblRemotePortDisclaimer.Location = new System.Drawing.Point(157, 217);
            lblRemotePortDisclaimer.Name = "lblRemotePortDisclaimer";
            lblRemotePortDisclaimer.Size = new System.Drawing.Size(313, 74);
            lblRemotePortDisclaimer.TabIndex = 6;
            lblRemotePortDisclaimer.Text = "Disclaimer will go here. Do not change the height.";
            // 
            // txtRemotePortNumber
            // 
            txtRemotePortNumber.Location = new System.Drawing.Point(160, 194);
            txtRemotePortNumber.Name = "txtRemotePortNumber";
            txtRemotePortNumber.Size = new System.Drawing.Size(310, 20);
            txtRemotePortNumber.TabIndex = 5;
            // 
            // lblRemotePortNumber
            // 
            lblRemotePortNumber.AutoSize = true;
            lblRemotePortNumber.Location = new System.Drawing.Point(6, 197);
            lblRemotePortNumber.Name = "lblRemotePortNumber";
            lblRemotePortNumber.Size = new System.Drawing.Size(109, 13);
            lblRemotePortNumber.TabIndex = 4;
            lblRemotePortNumber.Text = "Remote Port Number:";
            // 
            // txtDirectoryInstances
            // 
            txtDirectoryInstances.Location = new System.Drawing.Point(160, 72);
            txtDirectoryInstances.Name = "txtDirectoryInstances";
            txtDirectoryInstances.Size = new System.Drawing.Size(310, 20);
            txtDirectoryInstances.TabIndex = 3;
            // 
            // lblDirectoryInstances
            // 
            lblDirectoryInstances.AutoSize = true;
            lblDirectoryInstances.Location = new System.Drawing.Point(6, 75);
            lblDirectoryInstances.Name = "lblDirectoryInstances";
            lblDirectoryInstances.Size = new System.Drawing.Size(101, 13);
            lblDirectoryInstances.TabIndex = 2;
            lblDirectoryInstances.Text = "Directory Instances:";
            // 
            // txtApplicationInstances
            // 
            txtApplicationInstances.Location = new System.Drawing.Point(160, 20);
            txtApplicationInstances.Name = "txtApplicationInstances";
            txtApplicationInstances.Size = new System.Drawing.Size(310, 20);
            txtApplicationInstances.TabIndex = 1;
            // 
            // lblApplicationInstances
            // 
            lblApplicationInstances.AutoSize = true;
            lblApplicationInstances.Location = new System.Drawing.Point(6, 23);
            lblApplicationInstances.Name = "lblApplicationInstances";
            lblApplicationInstances.Size = new System.Drawing.Size(111, 13);
            lblApplicationInstances.TabIndex = 0;
            lblApplicationInstances.Text = "Application Instances:";
            // 
            // btnSaveAndClose
            // 
            btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnSaveAndClose.Location = new System.Drawing.Point(308, 4);
            btnSaveAndClose.Name = "btnSaveAndClose";
            btnSaveAndClose.Size = new System.Drawing.Size(95, 23);
            btnSaveAndClose.TabIndex = 1;
            btnSaveAndClose.Text = "Save && Close";
            btnSaveAndClose.UseVisualStyleBackColor = true;
            btnSaveAndClose.Click += new System.EventHandler(btnSaveAndClose_Click);
            // 
            // ApplicationOptions
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(494, 418);
            Controls.Add(scMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ApplicationOptions";
            Padding = new System.Windows.Forms.Padding(5);
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Options";
            Load += new System.EventHandler(ApplicationOptions_Load);
            Shown += new System.EventHandler(ApplicationOptions_Shown);
            scMain.Panel1.ResumeLayout(false);
            scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (scMain)).EndInit();
            scMain.ResumeLayout(false);
            tcOptions.ResumeLayout(false);
            tpGeneral.ResumeLayout(false);
            tpGeneral.PerformLayout();
            tpGroups.ResumeLayout(false);
            tpGroups.PerformLayout();
            tpAdvanced.ResumeLayout(false);
            tpAdvanced.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tcOptions;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpGroups;
        private System.Windows.Forms.ListView lvPreferredGroups;
        private System.Windows.Forms.Label lblPreferredGroups;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader colGroup;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Label lblUserManagementServer;
        private System.Windows.Forms.TextBox txtDomainOrServerName;
        private System.Windows.Forms.ComboBox cmbStartupPage;
        private System.Windows.Forms.Label lblStartupPage;
        private System.Windows.Forms.Label lblDomainOrServerName;
        private System.Windows.Forms.ComboBox cmbUserManagementServer;
        private System.Windows.Forms.TabPage tpAdvanced;
        private System.Windows.Forms.Label lblApplicationInstances;
        private System.Windows.Forms.TextBox txtApplicationInstances;
        private System.Windows.Forms.Label lblDirectoryInstances;
        private System.Windows.Forms.TextBox txtDirectoryInstances;
        private System.Windows.Forms.TextBox txtRemotePortNumber;
        private System.Windows.Forms.Label lblRemotePortNumber;
        private System.Windows.Forms.Label lblRemotePortDisclaimer;
    }
}
