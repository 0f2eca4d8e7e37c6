namespace Zalviria.RDP.Server.APP.Forms
{
    partial class ApplicationLicense
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationLicense));
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lblLicenseServer = new System.Windows.Forms.Label();
            this.cmbLicenseServer = new System.Windows.Forms.ComboBox();
            this.cmbVersion = new System.Windows.Forms.ComboBox();
            this.lblNoOfLicenses = new System.Windows.Forms.Label();
            this.cmbNoOfLicenses = new System.Windows.Forms.ComboBox();
            this.txtActivationCode = new System.Windows.Forms.TextBox();
            this.txtCustomerCode = new System.Windows.Forms.TextBox();
            this.lblCustomerCode = new System.Windows.Forms.Label();
            this.lblActivationCode = new System.Windows.Forms.Label();
            this.cmbEdition = new System.Windows.Forms.ComboBox();
            this.lblEdition = new System.Windows.Forms.Label();
            this.lblActivationType = new System.Windows.Forms.Label();
            this.cmbActivationType = new System.Windows.Forms.ComboBox();
            this.lblMachineCode = new System.Windows.Forms.Label();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.grpMain.SuspendLayout();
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
            this.scMain.Panel1.Controls.Add(this.grpMain);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.btnGo);
            this.scMain.Panel2.Controls.Add(this.btnClose);
            this.scMain.Panel2MinSize = 30;
            this.scMain.Size = new System.Drawing.Size(484, 387);
            this.scMain.SplitterDistance = 353;
            this.scMain.TabIndex = 1;
            this.scMain.TabStop = false;
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.lblLicenseServer);
            this.grpMain.Controls.Add(this.cmbLicenseServer);
            this.grpMain.Controls.Add(this.cmbVersion);
            this.grpMain.Controls.Add(this.lblNoOfLicenses);
            this.grpMain.Controls.Add(this.cmbNoOfLicenses);
            this.grpMain.Controls.Add(this.txtActivationCode);
            this.grpMain.Controls.Add(this.txtCustomerCode);
            this.grpMain.Controls.Add(this.lblCustomerCode);
            this.grpMain.Controls.Add(this.lblActivationCode);
            this.grpMain.Controls.Add(this.cmbEdition);
            this.grpMain.Controls.Add(this.lblEdition);
            this.grpMain.Controls.Add(this.lblActivationType);
            this.grpMain.Controls.Add(this.cmbActivationType);
            this.grpMain.Controls.Add(this.lblMachineCode);
            this.grpMain.Controls.Add(this.txtMachineCode);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(484, 353);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            // 
            // lblLicenseServer
            // 
            this.lblLicenseServer.AutoSize = true;
            this.lblLicenseServer.Location = new System.Drawing.Point(6, 73);
            this.lblLicenseServer.Name = "lblLicenseServer";
            this.lblLicenseServer.Size = new System.Drawing.Size(81, 13);
            this.lblLicenseServer.TabIndex = 2;
            this.lblLicenseServer.Text = "License Server:";
            // 
            // cmbLicenseServer
            // 
            this.cmbLicenseServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLicenseServer.FormattingEnabled = true;
            this.cmbLicenseServer.Location = new System.Drawing.Point(160, 70);
            this.cmbLicenseServer.Name = "cmbLicenseServer";
            this.cmbLicenseServer.Size = new System.Drawing.Size(318, 21);
            this.cmbLicenseServer.TabIndex = 3;
            // 
            // cmbVersion
            // 
            this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersion.FormattingEnabled = true;
            this.cmbVersion.Location = new System.Drawing.Point(409, 152);
            this.cmbVersion.Name = "cmbVersion";
            this.cmbVersion.Size = new System.Drawing.Size(69, 21);
            this.cmbVersion.TabIndex = 8;
            // 
            // lblNoOfLicenses
            // 
            this.lblNoOfLicenses.AutoSize = true;
            this.lblNoOfLicenses.Location = new System.Drawing.Point(6, 264);
            this.lblNoOfLicenses.Name = "lblNoOfLicenses";
            this.lblNoOfLicenses.Size = new System.Drawing.Size(77, 13);
            this.lblNoOfLicenses.TabIndex = 13;
            this.lblNoOfLicenses.Text = "No of licenses:";
            // 
            // cmbNoOfLicenses
            // 
            this.cmbNoOfLicenses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoOfLicenses.FormattingEnabled = true;
            this.cmbNoOfLicenses.Location = new System.Drawing.Point(160, 261);
            this.cmbNoOfLicenses.Name = "cmbNoOfLicenses";
            this.cmbNoOfLicenses.Size = new System.Drawing.Size(318, 21);
            this.cmbNoOfLicenses.TabIndex = 14;
            // 
            // txtActivationCode
            // 
            this.txtActivationCode.Location = new System.Drawing.Point(160, 209);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.Size = new System.Drawing.Size(318, 20);
            this.txtActivationCode.TabIndex = 10;
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Location = new System.Drawing.Point(160, 235);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(318, 20);
            this.txtCustomerCode.TabIndex = 12;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.AutoSize = true;
            this.lblCustomerCode.Location = new System.Drawing.Point(6, 238);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(82, 13);
            this.lblCustomerCode.TabIndex = 11;
            this.lblCustomerCode.Text = "Customer Code:";
            // 
            // lblActivationCode
            // 
            this.lblActivationCode.AutoSize = true;
            this.lblActivationCode.Location = new System.Drawing.Point(6, 212);
            this.lblActivationCode.Name = "lblActivationCode";
            this.lblActivationCode.Size = new System.Drawing.Size(85, 13);
            this.lblActivationCode.TabIndex = 9;
            this.lblActivationCode.Text = "Activation Code:";
            // 
            // cmbEdition
            // 
            this.cmbEdition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEdition.FormattingEnabled = true;
            this.cmbEdition.Location = new System.Drawing.Point(160, 152);
            this.cmbEdition.Name = "cmbEdition";
            this.cmbEdition.Size = new System.Drawing.Size(243, 21);
            this.cmbEdition.TabIndex = 7;
            // 
            // lblEdition
            // 
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new System.Drawing.Point(6, 155);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new System.Drawing.Size(89, 13);
            this.lblEdition.TabIndex = 6;
            this.lblEdition.Text = "Edition && Version:";
            // 
            // lblActivationType
            // 
            this.lblActivationType.AutoSize = true;
            this.lblActivationType.Location = new System.Drawing.Point(6, 128);
            this.lblActivationType.Name = "lblActivationType";
            this.lblActivationType.Size = new System.Drawing.Size(84, 13);
            this.lblActivationType.TabIndex = 4;
            this.lblActivationType.Text = "Activation Type:";
            // 
            // cmbActivationType
            // 
            this.cmbActivationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActivationType.FormattingEnabled = true;
            this.cmbActivationType.Location = new System.Drawing.Point(160, 125);
            this.cmbActivationType.Name = "cmbActivationType";
            this.cmbActivationType.Size = new System.Drawing.Size(318, 21);
            this.cmbActivationType.TabIndex = 5;
            this.cmbActivationType.SelectedIndexChanged += new System.EventHandler(this.cmbActivationType_SelectedIndexChanged);
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.AutoSize = true;
            this.lblMachineCode.Location = new System.Drawing.Point(6, 23);
            this.lblMachineCode.Name = "lblMachineCode";
            this.lblMachineCode.Size = new System.Drawing.Size(79, 13);
            this.lblMachineCode.TabIndex = 0;
            this.lblMachineCode.Text = "Machine Code:";
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.Location = new System.Drawing.Point(160, 20);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new System.Drawing.Size(318, 20);
            this.txtMachineCode.TabIndex = 1;
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.Location = new System.Drawing.Point(328, 4);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(75, 23);
            this.btnGo.TabIndex = 0;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(409, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ApplicationLicense
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(494, 397);
            this.Controls.Add(this.scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationLicense1";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activate";
            this.Load += new System.EventHandler(this.ApplicationLicense_Load);
            this.Shown += new System.EventHandler(this.ApplicationLicense_Shown);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Label lblMachineCode;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.Label lblActivationCode;
        private System.Windows.Forms.TextBox txtActivationCode;
        private System.Windows.Forms.Label lblCustomerCode;
        private System.Windows.Forms.TextBox txtCustomerCode;
        private System.Windows.Forms.ComboBox cmbNoOfLicenses;
        private System.Windows.Forms.Label lblNoOfLicenses;
        private System.Windows.Forms.ComboBox cmbActivationType;
        private System.Windows.Forms.Label lblActivationType;
        private System.Windows.Forms.ComboBox cmbEdition;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.ComboBox cmbVersion;
        private System.Windows.Forms.Label lblLicenseServer;
        private System.Windows.Forms.ComboBox cmbLicenseServer;
    }
}
