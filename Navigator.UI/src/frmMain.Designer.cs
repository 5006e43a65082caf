using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;

using Navigator.Common;
using Common;

namespace Navigator.UI
{
    public partial class frmMain
    {
        /// <summary>
        /// Designer components container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Menus

        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmNavigator;
        private ToolStripMenuItem tsmNavConfig;
        private ToolStripMenuItem tsmExit;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem signingToolStripMenuItem;
        private ToolStripMenuItem signToolStripMenuItem;
        private ToolStripMenuItem verifySignToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private ToolStripMenuItem dataTransformationToolStripMenuItem;
        private ToolStripMenuItem copyDataInOneFileToolStripMenuItem;
        private ToolStripMenuItem copyDataAndSignatureInOneFileToolStripMenuItem;
        private ToolStripMenuItem logiToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem replaToolStripMenuItem;
        private ToolStripMenuItem STPFileToFTFormatToolStripMenuItem;
        private ToolStripMenuItem convertCSVToISOToolStripMenuItem1;
        private ToolStripMenuItem convertDealXLSToCSVToolStripMenuItem;
        private ToolStripMenuItem configurationToolStripMenuItem;
        private ToolStripMenuItem logoutStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem LogsToolStripMenuItem;
        private ToolStripMenuItem servicemanagerStripMenuItem;
        private ToolStripMenuItem changepwdStripMenuItem;

        #endregion

        /// <summary>
        /// Configuration Form - Main Window
        /// </summary>
        private frmConfiguration objfrmConfig;

        /// <summary>
        /// Navigator Form - Main Window
        /// </summary>
        private frmNavigator objfrmNavigator;

        /// <summary>
        /// Consolidation Form (all files in one) - Main Window
        /// </summary>
        private frmConsolidation objfrmConsolidaton;

        /// <summary>
        /// Csv to ISO /TXT File Creation - Main Window
        /// </summary>
        private frmCSVToISO m_CSVToISO;

        /// <summary>
        /// Replace Receiver - Main Window
        /// </summary>
        private frmReplaceReceiver m_ReplaceReceiver;

        /// <summary>
        /// Logs Form - Main Window
        /// </summary>
        private frmLogs objfrmLogs;

        /// <summary>
        /// Business Handler Object
        /// </summary>
        private Manager m_Manager;

        /// <summary>
        /// Login Popup Window
        /// </summary>
        frmLogin m_Login;

        /// <summary>
        /// Change Password Popup Window
        /// </summary>
        frmChangePassword m_ChangePassword;

        /// <summary>
        /// Service Manager - Main Window
        /// </summary>
        private frmServiceManager m_ServiceManager;

        /// <summary>
        /// Error Dialoge Popup Window
        /// </summary>
        public static ErrDialoge objErrorDialoge;

        /// <summary>
        /// Signing Window
        /// </summary>
        private frmSigning m_Signing;

        /// <summary>
        /// Sign Verification Window
        /// </summary>
        private frmSigning m_VerifySig;

        /// <summary>
        /// Data Consolidation Window
        /// </summary>
        private frmConsolidation m_DataConsolidation;

        /// <summary>
        /// Data Conversion Window
        /// </summary>
        private frmConsolidation m_DataConversion;

        /// <summary>
        /// Signature and Data Consolidation Window
        /// </summary>
        private frmConsolidation m_SigandDataConsolidation;

        /// <summary>
        /// STP File To FT Format Window
        /// </summary>
        private frmConsolidation m_STPFileToFTFormat;

        /// <summary>
        /// Deal XLS to CSV Window
        /// </summary>
        private frmConsolidation m_DealXLStoCSV;

        /// <summary>
        /// Dispose unmanaged resources.
        /// </summary>
        /// <param name="disposing">If true, Dispose unmanaged resources.</param>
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
        /// Designer generated code. Initialize controls.
        /// <remarks> Don't modify contents of this method with code editor</remarks>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifySignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTransformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyDataInOneFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyDataAndSignatureInOneFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.STPFileToFTFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertCSVToISOToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.convertDealXLSToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNavigator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNavConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.changepwdStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servicemanagerStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.tsmNavigator});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1014, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logiToolStripMenuItem,
            this.signingToolStripMenuItem,
            this.dataTransformationToolStripMenuItem,
            this.servicemanagerStripMenuItem,
            this.configurationToolStripMenuItem,
            this.LogsToolStripMenuItem,
            this.changepwdStripMenuItem,
            this.logoutStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // logiToolStripMenuItem
            // 
            this.logiToolStripMenuItem.Name = "logiToolStripMenuItem";
            this.logiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.logiToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.logiToolStripMenuItem.Text = "Connect To Se&rver";
            this.logiToolStripMenuItem.Click += new System.EventHandler(this.logiToolStripMenuItem_Click);
            // 
            // signingToolStripMenuItem
            // 
            this.signingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.signToolStripMenuItem,
            this.verifySignToolStripMenuItem});
            this.signingToolStripMenuItem.Name = "signingToolStripMenuItem";
            this.signingToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.signingToolStripMenuItem.Text = "&Signing";
            // 
            // signToolStripMenuItem
            // 
            this.signToolStripMenuItem.Name = "signToolStripMenuItem";
            this.signToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.signToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.signToolStripMenuItem.Text = "&Sign File";
            this.signToolStripMenuItem.Click += new System.EventHandler(this.signToolStripMenuItem_Click);
            // 
            // verifySignToolStripMenuItem
            // 
            this.verifySignToolStripMenuItem.Name = "verifySignToolStripMenuItem";
            this.verifySignToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.verifySignToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.verifySignToolStripMenuItem.Text = "Sign &Verify";
            this.verifySignToolStripMenuItem.Click += new System.EventHandler(this.verifySignToolStripMenuItem_Click);
            // 
            // dataTransformationToolStripMenuItem
            // 
            this.dataTransformationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyDataInOneFileToolStripMenuItem,
            this.copyDataAndSignatureInOneFileToolStripMenuItem,
            this.replaToolStripMenuItem,
            this.STPFileToFTFormatToolStripMenuItem,
            this.convertCSVToISOToolStripMenuItem1,
            this.convertDealXLSToCSVToolStripMenuItem});
            this.dataTransformationToolStripMenuItem.Name = "dataTransformationToolStripMenuItem";
            this.dataTransformationToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.dataTransformationToolStripMenuItem.Text = "Data &Transformation";
            // 
            // copyDataInOneFileToolStripMenuItem
            // 
            this.copyDataInOneFileToolStripMenuItem.Name = "copyDataInOneFileToolStripMenuItem";
            this.copyDataInOneFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.copyDataInOneFileToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.copyDataInOneFileToolStripMenuItem.Text = "Consolidate &Data";
            this.copyDataInOneFileToolStripMenuItem.Click += new System.EventHandler(this.copyDataInOneFileToolStripMenuItem_Click);
            // 
            // copyDataAndSignatureInOneFileToolStripMenuItem
            // 
            this.copyDataAndSignatureInOneFileToolStripMenuItem.Name = "copyDataAndSignatureInOneFileToolStripMenuItem";
            this.copyDataAndSignatureInOneFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.copyDataAndSignatureInOneFileToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.copyDataAndSignatureInOneFileToolStripMenuItem.Text = "Copy Data In One &File";
            this.copyDataAndSignatureInOneFileToolStripMenuItem.Visible = false;
            this.copyDataAndSignatureInOneFileToolStripMenuItem.Click += new System.EventHandler(this.copyDataAndSignatureInOneFileToolStripMenuItem_Click);
            // 
            // replaToolStripMenuItem
            // 
            this.replaToolStripMenuItem.Name = "replaToolStripMenuItem";
            this.replaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.replaToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.replaToolStripMenuItem.Text = "&Replace Receiver";
            this.replaToolStripMenuItem.Click += new System.EventHandler(this.replaToolStripMenuItem_Click);
            // 
            // STPFileToFTFormatToolStripMenuItem
            // 
            this.STPFileToFTFormatToolStripMenuItem.Name = "STPFileToFTFormatToolStripMenuItem";
            this.STPFileToFTFormatToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.STPFileToFTFormatToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.STPFileToFTFormatToolStripMenuItem.Text = "STP File To FT Format";
            this.STPFileToFTFormatToolStripMenuItem.Click += new System.EventHandler(this.STPFileToFTFormatToolStripMenuItem_Click);
            // 
            // convertCSVToISOToolStripMenuItem1
            // 
            this.convertCSVToISOToolStripMenuItem1.Name = "convertCSVToISOToolStripMenuItem1";
            this.convertCSVToISOToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.convertCSVToISOToolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.convertCSVToISOToolStripMenuItem1.Text = "Convert CSV to &ISO/TXT";
            this.convertCSVToISOToolStripMenuItem1.Click += new System.EventHandler(this.convertCSVToISOToolStripMenuItem1_Click);
            // 
            // convertDealXLSToCSVToolStripMenuItem
            // 
            this.convertDealXLSToCSVToolStripMenuItem.Name = "convertDealXLSToCSVToolStripMenuItem";
            this.convertDealXLSToCSVToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.convertDealXLSToCSVToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.convertDealXLSToCSVToolStripMenuItem.Text = "Convert Deal XLS to CSV";
            this.convertDealXLSToCSVToolStripMenuItem.Click += new System.EventHandler(this.convertDealXLSToCSVToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.configurationToolStripMenuItem.Text = "&Configuration";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // LogsToolStripMenuItem
            // 
            this.LogsToolStripMenuItem.Name = "LogsToolStripMenuItem";
            this.LogsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.LogsToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.LogsToolStripMenuItem.Text = "View &Logs";
            this.LogsToolStripMenuItem.Click += new System.EventHandler(this.LogsToolStripMenuItem_Click);
            // 
            // logoutStripMenuItem
            // 
            this.logoutStripMenuItem.Name = "logoutStripMenuItem";
            this.logoutStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.logoutStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.logoutStripMenuItem.Text = "&Logout";
            this.logoutStripMenuItem.Click += new System.EventHandler(this.logoutStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tsmNavigator
            // 
            this.tsmNavigator.Name = "tsmNavigator";
            this.tsmNavigator.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmNavigator.Size = new System.Drawing.Size(71, 20);
            this.tsmNavigator.Text = "&Navigator";
            this.tsmNavigator.Click += new System.EventHandler(this.tsmNavigator_Click);
            // 
            // tsmNavConfig
            // 
            this.tsmNavConfig.Name = "tsmNavConfig";
            this.tsmNavConfig.Size = new System.Drawing.Size(151, 22);
            this.tsmNavConfig.Text = "&Configuration";
            this.tsmNavConfig.Visible = false;
            this.tsmNavConfig.Click += new System.EventHandler(this.tsmNavConfig_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(151, 22);
            this.tsmExit.Text = "E&xit";
            this.tsmExit.Visible = false;
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 646);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1014, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // changepwdStripMenuItem
            // 
            this.changepwdStripMenuItem.Name = "changepwdStripMenuItem";
            this.changepwdStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.changepwdStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.changepwdStripMenuItem.Text = "Change &Password";
            this.changepwdStripMenuItem.Click += new System.EventHandler(this.changepwdStripMenuItem_Click);
            // 
            // servicemanagerStripMenuItem
            // 
            this.servicemanagerStripMenuItem.Name = "servicemanagerStripMenuItem";
            this.servicemanagerStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.servicemanagerStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.servicemanagerStripMenuItem.Text = "Service &Manager";
            this.servicemanagerStripMenuItem.Click += new System.EventHandler(this.servicemanagerStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1014, 668);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(1280, 1024);
            this.MinimumSize = new System.Drawing.Size(1022, 702);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STP-Gate Utility - Main Menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
