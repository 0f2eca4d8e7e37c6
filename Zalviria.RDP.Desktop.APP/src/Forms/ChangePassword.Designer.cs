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
        private System.Windows.Forms.GroupBox grpPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.Label lblNewPass;
        private System.Windows.Forms.Label lblOldPass;
        private System.Windows.Forms.SplitContainer scMain;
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
            grpPassword = new System.Windows.Forms.GroupBox();
            txtConfirmPassword = new System.Windows.Forms.TextBox();
            lblConfirmPass = new System.Windows.Forms.Label();
            txtNewPassword = new System.Windows.Forms.TextBox();
            txtOldPassword = new System.Windows.Forms.TextBox();
            lblNewPass = new System.Windows.Forms.Label();
            lblOldPass = new System.Windows.Forms.Label();
            scMain = new System.Windows.Forms.SplitContainer();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            grpPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scMain).BeginInit();
            scMain.Panel1.SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            SuspendLayout();
            // 
            // grpPassword
            // 
            grpPassword.Controls.Add(txtConfirmPassword);
            grpPassword.Controls.Add(lblConfirmPass);
            grpPassword.Controls.Add(txtNewPassword);
            grpPassword.Controls.Add(txtOldPassword);
            grpPassword.Controls.Add(lblNewPass);
            grpPassword.Controls.Add(lblOldPass);
            grpPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            grpPassword.Location = new System.Drawing.Point(0, 0);
            grpPassword.Name = "grpPassword";
            grpPassword.Size = new System.Drawing.Size(319, 137);
            grpPassword.TabIndex = 0;
            grpPassword.TabStop = false;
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
            // scMain
            // 
            scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            scMain.Location = new System.Drawing.Point(5, 5);
            scMain.Name = "scMain";
            scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            scMain.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            scMain.Panel1.Controls.Add(grpPassword);
            scMain.Panel1MinSize = 100;
            // 
            // scMain.Panel2
            // 
            scMain.Panel2.Controls.Add(btnOK);
            scMain.Panel2.Controls.Add(btnCancel);
            scMain.Panel2MinSize = 30;
            scMain.Size = new System.Drawing.Size(319, 172);
            scMain.SplitterDistance = 137;
            scMain.TabIndex = 4;
            scMain.TabStop = false;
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
            Controls.Add(scMain);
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
            grpPassword.ResumeLayout(false);
            grpPassword.PerformLayout();
            scMain.Panel1.ResumeLayout(false);
            scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scMain).EndInit();
            scMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
