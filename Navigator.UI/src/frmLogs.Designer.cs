namespace Navigator.UI
{
    partial class frmLogs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnSelectPath;
        private System.Windows.Forms.TextBox txtLogFilePath;
        private System.Windows.Forms.RichTextBox rtxtReadLog;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pnlLog;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogs));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtxtReadLog = new System.Windows.Forms.RichTextBox();
            this.txtLogFilePath = new System.Windows.Forms.TextBox();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.basePanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.pnlLog);
            this.basePanel.Size = new System.Drawing.Size(916, 612);
            this.basePanel.Controls.SetChildIndex(this.panelControls, 0);
            this.basePanel.Controls.SetChildIndex(this.statusPanel, 0);
            this.basePanel.Controls.SetChildIndex(this.pnlLog, 0);
            // 
            // panelControls
            // 
            this.panelControls.Dock = System.Windows.Forms.DockStyle.None;
            this.panelControls.Location = new System.Drawing.Point(0, 182);
            this.panelControls.Size = new System.Drawing.Size(643, 408);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 586);
            this.statusPanel.Size = new System.Drawing.Size(916, 26);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtxtReadLog);
            this.groupBox2.Location = new System.Drawing.Point(5, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(906, 565);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Activity Log Details";
            // 
            // rtxtReadLog
            // 
            this.rtxtReadLog.BackColor = System.Drawing.SystemColors.Info;
            this.rtxtReadLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxtReadLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtReadLog.Location = new System.Drawing.Point(3, 17);
            this.rtxtReadLog.Name = "rtxtReadLog";
            this.rtxtReadLog.ReadOnly = true;
            this.rtxtReadLog.Size = new System.Drawing.Size(900, 545);
            this.rtxtReadLog.TabIndex = 2;
            this.rtxtReadLog.Text = "";
            // 
            // txtLogFilePath
            // 
            this.txtLogFilePath.BackColor = System.Drawing.SystemColors.Window;
            this.txtLogFilePath.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtLogFilePath.Location = new System.Drawing.Point(115, 12);
            this.txtLogFilePath.Name = "txtLogFilePath";
            this.txtLogFilePath.ReadOnly = true;
            this.txtLogFilePath.Size = new System.Drawing.Size(512, 21);
            this.txtLogFilePath.TabIndex = 1;
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectPath.Location = new System.Drawing.Point(8, 9);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(101, 27);
            this.btnSelectPath.TabIndex = 0;
            this.btnSelectPath.Text = "Select &Log File";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // pnlLog
            // 
            this.pnlLog.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlLog.Controls.Add(this.groupBox2);
            this.pnlLog.Controls.Add(this.txtLogFilePath);
            this.pnlLog.Controls.Add(this.btnSelectPath);
            this.pnlLog.Location = new System.Drawing.Point(0, 0);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(916, 612);
            this.pnlLog.TabIndex = 2;
            // 
            // frmLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(916, 612);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1280, 824);
            this.MinimumSize = new System.Drawing.Size(922, 502);
            this.Name = "frmLogs";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Logs";
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.basePanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlLog.ResumeLayout(false);
            this.pnlLog.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
