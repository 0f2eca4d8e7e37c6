namespace Zalviria.RDP.Server.APP.Forms
{
    partial class ActivityLog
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
            this.lvActivities = new System.Windows.Forms.ListView();
            this.colUser = new System.Windows.Forms.ColumnHeader();
            this.colLoginTime = new System.Windows.Forms.ColumnHeader();
            this.colLogoutTime = new System.Windows.Forms.ColumnHeader();
            this.colDuration = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvActivities
            // 
            this.lvActivities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvActivities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colUser,
            this.colLoginTime,
            this.colLogoutTime,
            this.colDuration});
            this.lvActivities.FullRowSelect = true;
            this.lvActivities.GridLines = true;
            this.lvActivities.HideSelection = false;
            this.lvActivities.Location = new System.Drawing.Point(12, 12);
            this.lvActivities.MultiSelect = false;
            this.lvActivities.Name = "lvActivities";
            this.lvActivities.Size = new System.Drawing.Size(560, 305);
            this.lvActivities.TabIndex = 0;
            this.lvActivities.UseCompatibleStateImageBehavior = false;
            this.lvActivities.View = System.Windows.Forms.View.Details;
            // 
            // colUser
            // 
            this.colUser.Text = "User";
            this.colUser.Width = 130;
            // 
            // colLoginTime
            // 
            this.colLoginTime.Text = "Login Time";
            this.colLoginTime.Width = 150;
            // 
            // colLogoutTime
            // 
            this.colLogoutTime.Text = "Logout Time";
            this.colLogoutTime.Width = 150;
            // 
            // colDuration
            // 
            this.colDuration.Text = "Duration";
            this.colDuration.Width = 100;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(497, 326);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ActivityLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.lvActivities);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "ActivityLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activity Log";
            this.Shown += new System.EventHandler(this.ActivityLog_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvActivities;
        private System.Windows.Forms.ColumnHeader colUser;
        private System.Windows.Forms.ColumnHeader colLoginTime;
        private System.Windows.Forms.ColumnHeader colLogoutTime;
        private System.Windows.Forms.ColumnHeader colDuration;
        private System.Windows.Forms.Button btnClose;
    }
}
