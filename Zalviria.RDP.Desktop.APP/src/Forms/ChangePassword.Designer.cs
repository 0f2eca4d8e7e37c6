using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zalviria.Win.Core.Controls.Forms;
using Zalviria.RDP.Desktop.Common;
using Zalviria.RDP.Desktop.BAL;
using Zalviria.Logging;

namespace Zalviria.RDP.Desktop.APP.Forms
{
    internal partial class ChangePassword : FormBase
    {
        private System.Windows.Forms.GroupBox grpLogin;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.Label lblNewPass;
        private System.Windows.Forms.Label lblOldPass;
        private System.Windows.Forms.SplitContainer scConnect;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Label lblConfirmPass;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter fires btnOK_Click through AcceptButton. btnOK sets no DialogResult, so the dialog
        /// closes there only via Close. Escape maps to btnCancel, whose DialogResult Cancel also
        /// closes a modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            grpLogin = new System.Windows.Forms.GroupBox();
            txtConfirmPassword = new System.Windows.Forms.TextBox();
            lblConfirmPass = new System.Windows.Forms.Label();
            txtNewPassword = new System.Windows.Forms.TextBox();
            txtOldPassword = new System.Windows.Forms.TextBox();
            lblNewPass = new System.Windows.Forms.Label();
            lblOldPass = new System.Windows.Forms.Label();
            scConnect = new System.Windows.Forms.SplitContainer();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            grpLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scConnect).BeginInit();
            scConnect.Panel1.SuspendLayout();
            scConnect.Panel2.SuspendLayout();
            scConnect.SuspendLayout();
            SuspendLayout();
            // 
            // grpLogin
            // 
            grpLogin.Controls.Add(txtConfirmPassword);
            grpLogin.Controls.Add(lblConfirmPass);
            grpLogin.Controls.Add(txtNewPassword);
            grpLogin.Controls.Add(txtOldPassword);
            grpLogin.Controls.Add(lblNewPass);
            grpLogin.Controls.Add(lblOldPass);
            grpLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            grpLogin.Location = new System.Drawing.Point(0, 0);
            grpLogin.Name = "grpLogin";
            grpLogin.Size = new System.Drawing.Size(319, 137);
            grpLogin.TabIndex = 0;
            grpLogin.TabStop = false;
            //
            // txtConfirmPassword
            //
            this.txtConfirmPassword.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txtConfirmPassword.Location = new System.Drawing.Point(100, 97);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(213, 20);
            this.txtConfirmPassword.TabIndex = 5;
            //
            // lblConfirmPass
            //
            this.lblConfirmPass.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.lblConfirmPass.AutoSize = true;
            this.lblConfirmPass.Location = new System.Drawing.Point(6, 100);
            this.lblConfirmPass.Name = "lblConfirmPass";
            this.lblConfirmPass.Size = new System.Drawing.Size(94, 13);
            this.lblConfirmPass.TabIndex = 4;
            this.lblConfirmPass.Text = "Confirm Password:";
            //
            // txtNewPassword
            // 
            txtNewPassword.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            txtNewPassword.Location = new System.Drawing.Point(100, 62);
            txtNewPassword.Name = "txtNewPassword";
            txtNewPassword.PasswordChar = '*';
            txtNewPassword.Size = new System.Drawing.Size(213, 20);
            txtNewPassword.TabIndex = 3;
            // 
            // txtOldPassword
            // 
            txtOldPassword.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            txtOldPassword.Location = new System.Drawing.Point(100, 27);
            txtOldPassword.Name = "txtOldPassword";
            txtOldPassword.PasswordChar = '*';
            txtOldPassword.Size = new System.Drawing.Size(213, 20);
            txtOldPassword.TabIndex = 1;
            // 
            // lblNewPass
            // 
            lblNewPass.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            lblNewPass.AutoSize = true;
            lblNewPass.Location = new System.Drawing.Point(6, 65);
            lblNewPass.Name = "lblNewPass";
            lblNewPass.Size = new System.Drawing.Size(81, 13);
            lblNewPass.TabIndex = 2;
            lblNewPass.Text = "New Password:";
            // 
            // lblOldPass
            // 
            lblOldPass.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            lblOldPass.AutoSize = true;
            lblOldPass.Location = new System.Drawing.Point(6, 30);
            lblOldPass.Name = "lblOldPass";
            lblOldPass.Size = new System.Drawing.Size(75, 13);
            lblOldPass.TabIndex = 0;
            lblOldPass.Text = "Old Password:";
            // 
            // scConnect
            // 
            scConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            scConnect.Location = new System.Drawing.Point(5, 5);
            scConnect.Name = "scConnect";
            scConnect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scConnect.Panel1
            // 
            scConnect.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            scConnect.Panel1.Controls.Add(grpLogin);
            scConnect.Panel1MinSize = 100;
            // 
            // scConnect.Panel2
            // 
            scConnect.Panel2.Controls.Add(btnOK);
            scConnect.Panel2.Controls.Add(btnCancel);
            scConnect.Panel2MinSize = 30;
            scConnect.Size = new System.Drawing.Size(319, 172);
            scConnect.SplitterDistance = 137;
            scConnect.TabIndex = 4;
            scConnect.TabStop = false;
            // 
            // btnOK
            // 
            btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnOK.Location = new System.Drawing.Point(163, 5);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(244, 5);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ChangePassword
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(329, 182);
            Controls.Add(scConnect);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangePassword";
            this.Padding = new System.Windows.Forms.Padding(5);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "ChangePassword";
            Load += new EventHandler(this.ChangePassword_Load);
            grpLogin.ResumeLayout(false);
            grpLogin.PerformLayout();
            scConnect.Panel1.ResumeLayout(false);
            scConnect.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scConnect).EndInit();
            scConnect.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
