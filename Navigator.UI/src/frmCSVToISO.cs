/*
 * Provides a Windows Forms screen that takes a list of .csv or .txt input files and converts each
 * into message files with a .iso or .txt extension, optionally splitting, signing and zipping the
 * results. Selected files go into a DataTable bound to the grid. Convert stores the chosen options
 * in Configuration.Instance and calls InitiateUpdate. The UpdateInfo override runs DoOperation,
 * which walks the table row by row, picks the custodian or fundhouse conversion from
 * LicenseConstants.Instance.EntityType, and writes each row's outcome back as a status that
 * colours the grid. The output folder, receiver type and certificate serial are shared through
 * Configuration.Instance, which is saved when the form closes.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Navigator.Common;
using Common;
using Interfaces;
using System.IO;
using DataTypes;
using C1.Win.C1FlexGrid;
using PelteVex;
using BaseForms;
using RENBEMEX.Controls;
using ControlLibrary;
using LogMessageType = Navigator.Common.STPConstants.LogMessageType;

#endregion

namespace Navigator.UI
{
    /// <summary>
    /// Form for converting CSV files to ISO/TXT files
    /// </summary>
    public class frmCSVToISO :NavigatorBaseForm
    {
        #region Centeral Members

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private GridControl gridControl1;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox groupBox1;
        private Button buttonAdd;
        private Button buttonBrowse;
        private Button buttonClose;
        private Button buttonRemove;
        private Button buttonConvert;
        private Button buttonRemoveAll;
        private CheckBox checkBoxSplit;
        private CheckBox checkBoxZip;
        private Label labelCert;
        /// <summary>
        /// Shows the selected certificate serial number. It is read-only and starts hidden, as do
        /// its label and select button. The value that is actually checked and used for signing is
        /// Configuration.Instance.SerialNo.
        /// </summary>
        private RENBEMEXTextBox txtCertificateNo;
        private Button buttonSelectCertificate;
        /// <summary>
        /// Holds one row per input file, keyed on File Name so duplicates can be found with
        /// Rows.Find. Action Status is DBNull or StatusFlag.None until DoOperation handles the row,
        /// and only such rows count as still to be converted.
        /// </summary>
        private DataTable m_FilesTable;
        private RENBEMEXTextBox txtOutputPath;
        private Label label1;
        private CheckBox chkSignfiles;
        private Label lblRecieverType;
        private ComboBox renbemexCmbReciverType;
        private Button btnRejectionCodes;
        private CheckBox chkRemarks;
        private RadioButton rdbISO;
        private RadioButton rdbTXT;
        private Label lblOutputFileType;




        #endregion


        #region Private methods

        #region General Methods
        /// <summary>
        /// Component Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, then lets the
            // base form release its own resources.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCSVToISO));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOutputFileType = new System.Windows.Forms.Label();
            this.rdbISO = new System.Windows.Forms.RadioButton();
            this.rdbTXT = new System.Windows.Forms.RadioButton();
            this.chkRemarks = new System.Windows.Forms.CheckBox();
            this.btnRejectionCodes = new System.Windows.Forms.Button();
            this.renbemexCmbReciverType = new System.Windows.Forms.ComboBox();
            this.lblRecieverType = new System.Windows.Forms.Label();
            this.chkSignfiles = new System.Windows.Forms.CheckBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.checkBoxSplit = new System.Windows.Forms.CheckBox();
            this.checkBoxZip = new System.Windows.Forms.CheckBox();
            this.labelCert = new System.Windows.Forms.Label();
            this.txtCertificateNo = new ControlLibrary.RENBEMEXTextBox();
            this.buttonSelectCertificate = new System.Windows.Forms.Button();
            this.txtOutputPath = new ControlLibrary.RENBEMEXTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridControl1 = new ControlLibrary.GridControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.basePanel.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Size = new System.Drawing.Size(840, 482);
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.gridControl1);
            this.panelControls.Controls.Add(this.panel1);
            this.panelControls.Size = new System.Drawing.Size(840, 457);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 457);
            this.statusPanel.Size = new System.Drawing.Size(840, 25);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 102);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblOutputFileType);
            this.groupBox1.Controls.Add(this.rdbISO);
            this.groupBox1.Controls.Add(this.rdbTXT);
            this.groupBox1.Controls.Add(this.chkRemarks);
            this.groupBox1.Controls.Add(this.btnRejectionCodes);
            this.groupBox1.Controls.Add(this.renbemexCmbReciverType);
            this.groupBox1.Controls.Add(this.lblRecieverType);
            this.groupBox1.Controls.Add(this.chkSignfiles);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.buttonBrowse);
            this.groupBox1.Controls.Add(this.buttonClose);
            this.groupBox1.Controls.Add(this.buttonRemove);
            this.groupBox1.Controls.Add(this.buttonConvert);
            this.groupBox1.Controls.Add(this.buttonRemoveAll);
            this.groupBox1.Controls.Add(this.checkBoxSplit);
            this.groupBox1.Controls.Add(this.checkBoxZip);
            this.groupBox1.Controls.Add(this.labelCert);
            this.groupBox1.Controls.Add(this.txtCertificateNo);
            this.groupBox1.Controls.Add(this.buttonSelectCertificate);
            this.groupBox1.Controls.Add(this.txtOutputPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(840, 102);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblOutputFileType
            // 
            this.lblOutputFileType.AutoSize = true;
            this.lblOutputFileType.Location = new System.Drawing.Point(452, 19);
            this.lblOutputFileType.Name = "lblOutputFileType";
            this.lblOutputFileType.Size = new System.Drawing.Size(94, 13);
            this.lblOutputFileType.TabIndex = 66;
            this.lblOutputFileType.Text = "Output File Type :";
            // 
            // rdbISO
            // 
            this.rdbISO.AutoSize = true;
            this.rdbISO.Checked = true;
            this.rdbISO.Location = new System.Drawing.Point(552, 17);
            this.rdbISO.Name = "rdbISO";
            this.rdbISO.Size = new System.Drawing.Size(46, 17);
            this.rdbISO.TabIndex = 65;
            this.rdbISO.Text = "ISO";
            this.rdbISO.UseVisualStyleBackColor = true;
            // 
            // rdbTXT
            // 
            this.rdbTXT.AutoSize = true;
            this.rdbTXT.Location = new System.Drawing.Point(601, 17);
            this.rdbTXT.Name = "rdbTXT";
            this.rdbTXT.Size = new System.Drawing.Size(43, 17);
            this.rdbTXT.TabIndex = 64;
            this.rdbTXT.TabStop = true;
            this.rdbTXT.Text = "TXT";
            this.rdbTXT.UseVisualStyleBackColor = true;
            // 
            // chkRemarks
            // 
            this.chkRemarks.AutoSize = true;
            this.chkRemarks.Location = new System.Drawing.Point(354, 17);
            this.chkRemarks.Name = "chkRemarks";
            this.chkRemarks.Size = new System.Drawing.Size(93, 17);
            this.chkRemarks.TabIndex = 59;
            this.chkRemarks.Text = "With Remarks";
            this.chkRemarks.UseVisualStyleBackColor = true;
            // 
            // btnRejectionCodes
            // 
            this.btnRejectionCodes.Location = new System.Drawing.Point(733, 15);
            this.btnRejectionCodes.Name = "btnRejectionCodes";
            this.btnRejectionCodes.Size = new System.Drawing.Size(98, 23);
            this.btnRejectionCodes.TabIndex = 62;
            this.btnRejectionCodes.Text = "Rejection Codes";
            this.btnRejectionCodes.UseVisualStyleBackColor = true;
            this.btnRejectionCodes.Click += new System.EventHandler(this.btnRejectionCodes_Click);
            // 
            // renbemexCmbReciverType
            // 
            this.renbemexCmbReciverType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.renbemexCmbReciverType.FormattingEnabled = true;
            this.renbemexCmbReciverType.Items.AddRange(new object[] {
            "Fundhouse",
            "Custodian"});
            this.renbemexCmbReciverType.Location = new System.Drawing.Point(121, 15);
            this.renbemexCmbReciverType.Name = "renbemexCmbReciverType";
            this.renbemexCmbReciverType.Size = new System.Drawing.Size(215, 21);
            this.renbemexCmbReciverType.TabIndex = 57;
            // 
            // lblRecieverType
            // 
            this.lblRecieverType.AutoSize = true;
            this.lblRecieverType.Location = new System.Drawing.Point(3, 21);
            this.lblRecieverType.Name = "lblRecieverType";
            this.lblRecieverType.Size = new System.Drawing.Size(112, 13);
            this.lblRecieverType.TabIndex = 60;
            this.lblRecieverType.Text = "Output File Receiver :";
            // 
            // chkSignfiles
            // 
            this.chkSignfiles.AutoSize = true;
            this.chkSignfiles.Checked = true;
            this.chkSignfiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSignfiles.Location = new System.Drawing.Point(496, 49);
            this.chkSignfiles.Name = "chkSignfiles";
            this.chkSignfiles.Size = new System.Drawing.Size(68, 17);
            this.chkSignfiles.TabIndex = 62;
            this.chkSignfiles.Text = "&Sign files";
            this.chkSignfiles.UseVisualStyleBackColor = true;
            this.chkSignfiles.CheckedChanged += new System.EventHandler(this.chkSignfiles_CheckedChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(606, 49);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 51;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(606, 72);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 54;
            this.buttonBrowse.Text = "&Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(756, 72);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 56;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(682, 49);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 52;
            this.buttonRemove.Text = "&Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonConvert
            // 
            this.buttonConvert.Location = new System.Drawing.Point(681, 72);
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.Size = new System.Drawing.Size(75, 23);
            this.buttonConvert.TabIndex = 55;
            this.buttonConvert.Text = "Convert";
            this.buttonConvert.UseVisualStyleBackColor = true;
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Location = new System.Drawing.Point(756, 49);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveAll.TabIndex = 53;
            this.buttonRemoveAll.Text = "Remove A&ll";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // checkBoxSplit
            // 
            this.checkBoxSplit.AutoSize = true;
            this.checkBoxSplit.Checked = true;
            this.checkBoxSplit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSplit.Location = new System.Drawing.Point(354, 49);
            this.checkBoxSplit.Name = "checkBoxSplit";
            this.checkBoxSplit.Size = new System.Drawing.Size(67, 17);
            this.checkBoxSplit.TabIndex = 60;
            this.checkBoxSplit.Text = "S&plit files";
            this.checkBoxSplit.UseVisualStyleBackColor = true;
            // 
            // checkBoxZip
            // 
            this.checkBoxZip.AutoSize = true;
            this.checkBoxZip.Checked = true;
            this.checkBoxZip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZip.Location = new System.Drawing.Point(428, 49);
            this.checkBoxZip.Name = "checkBoxZip";
            this.checkBoxZip.Size = new System.Drawing.Size(62, 17);
            this.checkBoxZip.TabIndex = 61;
            this.checkBoxZip.Text = "&Zip files";
            this.checkBoxZip.UseVisualStyleBackColor = true;
            // 
            // labelCert
            // 
            this.labelCert.AutoSize = true;
            this.labelCert.Location = new System.Drawing.Point(3, 49);
            this.labelCert.Name = "labelCert";
            this.labelCert.Size = new System.Drawing.Size(80, 13);
            this.labelCert.TabIndex = 50;
            this.labelCert.Text = "Certificate No :";
            this.labelCert.Visible = false;
            // 
            // txtCertificateNo
            // 
            this.txtCertificateNo.AllowBlanks = true;
            this.txtCertificateNo.AllowCopyPaste = false;
            this.txtCertificateNo.AllowMouseHover = true;
            this.txtCertificateNo.AllowSpace = false;
            this.txtCertificateNo.AllowSpecialChars = false;
            this.txtCertificateNo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtCertificateNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCertificateNo.Decorator = ControlLibrary.DecoratorType.None;
            this.txtCertificateNo.InputTypes = ControlLibrary.AllowedInputTypes.Alphabets;
            this.txtCertificateNo.Location = new System.Drawing.Point(89, 45);
            this.txtCertificateNo.MaxCharLength = 255;
            this.txtCertificateNo.Name = "txtCertificateNo";
            this.txtCertificateNo.Precision = 2;
            this.txtCertificateNo.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertificateNo.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtCertificateNo.PromptText = "";
            this.txtCertificateNo.ReadOnly = true;
            this.txtCertificateNo.SelectTextOnEnter = false;
            this.txtCertificateNo.Size = new System.Drawing.Size(215, 21);
            this.txtCertificateNo.TabIndex = 48;
            this.txtCertificateNo.TabStop = false;
            this.txtCertificateNo.Visible = false;
            // 
            // buttonSelectCertificate
            // 
            this.buttonSelectCertificate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonSelectCertificate.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectCertificate.Image")));
            this.buttonSelectCertificate.Location = new System.Drawing.Point(310, 45);
            this.buttonSelectCertificate.Name = "buttonSelectCertificate";
            this.buttonSelectCertificate.Size = new System.Drawing.Size(32, 21);
            this.buttonSelectCertificate.TabIndex = 58;
            this.buttonSelectCertificate.UseVisualStyleBackColor = false;
            this.buttonSelectCertificate.Visible = false;
            this.buttonSelectCertificate.Click += new System.EventHandler(this.buttonSelectCertificate_Click);
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.AllowBlanks = true;
            this.txtOutputPath.AllowCopyPaste = true;
            this.txtOutputPath.AllowMouseHover = false;
            this.txtOutputPath.AllowSpace = true;
            this.txtOutputPath.AllowSpecialChars = true;
            this.txtOutputPath.Decorator = ControlLibrary.DecoratorType.None;
            this.txtOutputPath.InputTypes = ((ControlLibrary.AllowedInputTypes)((ControlLibrary.AllowedInputTypes.Numbers 
            | ControlLibrary.AllowedInputTypes.URL)));
            this.txtOutputPath.Location = new System.Drawing.Point(82, 74);
            this.txtOutputPath.MaxCharLength = 256;
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Precision = 2;
            this.txtOutputPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputPath.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtOutputPath.PromptText = "";
            this.txtOutputPath.SelectTextOnEnter = false;
            this.txtOutputPath.Size = new System.Drawing.Size(513, 21);
            this.txtOutputPath.TabIndex = 63;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Output Path :";
            // 
            // gridControl1
            // 
            this.gridControl1.ColumnNameForDefaultsort = "";
            this.gridControl1.DataSource = null;
            this.gridControl1.DefaultSortFlag = C1.Win.C1FlexGrid.SortFlags.AsDisplayed;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EligibleForDefaultSort = true;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.NumberOfRowsPerPage = 50;
            this.gridControl1.RefreshInterval = 0;
            this.gridControl1.Size = new System.Drawing.Size(840, 355);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.TabStop = false;
            this.gridControl1.TimeFormat = ControlLibrary.DateFormat.DateTime;
            this.gridControl1.ValueFormat = ControlLibrary.ValueFormat.Numeric;
            this.gridControl1.ValueProfile = ControlLibrary.ValueProfile.Type2;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmCSVToISO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 482);
            this.MinimumSize = new System.Drawing.Size(791, 38);
            this.Name = "frmCSVToISO";
            this.Text = "Convert CSV To ISO";
            this.Load += new System.EventHandler(this.CSVToISO_Load);
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.basePanel.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmCSVToISO()
            : base()
        {
            // Builds the controls before the closing handler is hooked. The files table is not
            // created here but in the Load handler, so anything touching m_FilesTable before Load
            // would find it null.
            InitializeComponent();
            //Hook the Form Closing Event 
            FormClosing += new FormClosingEventHandler(frmCSVToISO_FormClosing);
        }

        /// <summary>
        /// Locks the controlls on the screen
        /// </summary>
        protected override void LockControls()
        {
            // Disables all six action buttons so files cannot be added, removed or converted while
            // the screen is locked. UnLockControls re-enables exactly this set before the base
            // handling.
            buttonAdd.Enabled = false;
            buttonBrowse.Enabled = false;
            buttonClose.Enabled = false;
            buttonConvert.Enabled = false;
            buttonRemove.Enabled = false;
            buttonRemoveAll.Enabled = false;

            base.LockControls();
        }

        /// <summary>
        /// Unlocks the controlls on the screen
        /// </summary>
        protected override void UnLockControls()
        {
            buttonAdd.Enabled = true;
            buttonBrowse.Enabled = true;
            buttonClose.Enabled = true;
            buttonConvert.Enabled = true;
            buttonRemove.Enabled = true;
            buttonRemoveAll.Enabled = true;

            base.UnLockControls();
        }

        /// <summary>
        ///  Used to handle Form Closing event
        /// </summary>
        private void frmCSVToISO_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Persists the shared configuration, including the output path, the receiver type
                // and the certificate serial changed on this screen. A failure is only logged, so
                // the form still closes.
                Configuration.Instance.Save();
            }
            catch (Exception ex)
            {
                WriteLog(LogMessageType.Error, "frmCSVToISO_FormClosing", ex.Message);
            }
        }

        /// <summary>
        /// Writes Error Log Message
        /// </summary>
        /// <param name="logMessageType"></param>
        /// <param name="methodName"></param>
        /// <param name="displayMessage"></param>
        protected void WriteLog(LogMessageType logMessageType, string methodName, string displayMessage)
        {
            // Every log entry from this form carries the same module and class names. The entry is
            // handed to the manager's log handler with a null sender.
            LogsMessage logsMessage = new LogsMessage();
            logsMessage.ModuleName = "CONVERT CSV TO ISO";
            logsMessage.ClassName = "frmCSVToISO.cs";
            logsMessage.LogMessageType = logMessageType;
            logsMessage.MethodName = methodName;
            logsMessage.DisplayMessage = displayMessage;
            this.Manager.LogsAddedMethod(null, new UsableEventArgs(logsMessage));
        }

        /// <summary>
        /// Name of the view
        /// </summary>
        public override string ViewName
        {
            get
            {
                // The same text is used as the caption of every message box the form shows.
                return "Convert CSV to ISO/TXT";
            }
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Loads the form data
        /// </summary>
        private void CSVToISO_Load(object sender, EventArgs e)
        {
            // The table must exist before the grid is bound below. Creating it also registers the
            // status colour rules on the grid.
            InitialiseFilesTable();
            txtCertificateNo.Text = Configuration.Instance.SerialNo;
            txtOutputPath.Text = Configuration.Instance.OutputFolderPath;
            // Fundhouse installations get no receiver choice or remarks option, and get the
            // rejection codes button instead. Other entity types get the receiver list with item 0
            // (Fundhouse) preselected, which keeps SelectedItem non-null for the custodian path in
            // buttonConvert_Click.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Fundhouse)
            {
                renbemexCmbReciverType.Enabled = false;
                renbemexCmbReciverType.SelectedIndex = -1;
                btnRejectionCodes.Enabled = true;
                btnRejectionCodes.Visible = true;

                lblRecieverType.Visible = false;
                renbemexCmbReciverType.Visible = false;
                chkRemarks.Visible = false;
                chkRemarks.Enabled = false;
            }
            else
            {
                renbemexCmbReciverType.Enabled = true;
                renbemexCmbReciverType.SelectedIndex = 0;
                btnRejectionCodes.Enabled = false;
                btnRejectionCodes.Visible = false;

                lblRecieverType.Visible = true;
                renbemexCmbReciverType.Visible = true;
                chkRemarks.Visible = true;
                chkRemarks.Enabled = true;
            }

            //binding the grid
            gridControl1.DataSource = m_FilesTable;
            // ListBox selection lets the user pick several rows at once. buttonRemove_Click relies
            // on this when it removes a whole selected range.
            gridControl1.flexDataGrid.Grid.SelectionMode = SelectionModeEnum.ListBox;
            gridControl1.flexDataGrid.Grid.FocusRect = FocusRectEnum.Solid;
            gridControl1.flexDataGrid.Grid.Styles.Highlight.BackColor = System.Drawing.Color.Black;
            gridControl1.flexDataGrid.Grid.Styles.Highlight.ForeColor = System.Drawing.Color.White;
            gridControl1.flexDataGrid.Grid.Styles.Highlight.TextEffect = TextEffectEnum.Flat;
            gridControl1.flexDataGrid.Grid.Styles.Focus.BackColor = System.Drawing.Color.Black;
            gridControl1.flexDataGrid.Grid.Styles.Focus.ForeColor = System.Drawing.Color.White;
            gridControl1.flexDataGrid.Grid.Styles.Focus.TextEffect = TextEffectEnum.Flat;
            gridControl1.flexDataGrid.Grid.Styles.Normal.WordWrap = true;
            gridControl1.flexDataGrid.ShowGroups = false;

            // Sizes the grid to its content. Focus goes to Add because the list starts empty.
            gridControl1.flexDataGrid.Fit2Size();
            buttonAdd.Focus();
            ActiveControl = buttonAdd;
        }

        private string GetOutPuthPath()
        {
            return Configuration.Instance.SignPath;
        }
 

        /// <summary>
        /// Initialises the Datatable 
        /// </summary>
        private void InitialiseFilesTable()
        {
            // Rebuilds the table from scratch. File Name is the primary key, so Rows.Find can
            // detect duplicates and locate rows for removal, and adding a second row with the same
            // name would throw.
            m_FilesTable = new DataTable();
            m_FilesTable.Columns.Add(new DataColumn("File Name", typeof(string)));
            m_FilesTable.Columns.Add(new DataColumn("Message Status", typeof(string)));
            m_FilesTable.Columns.Add(new DataColumn("Action Status", typeof(StatusFlag)));
            m_FilesTable.PrimaryKey = new DataColumn[] { m_FilesTable.Columns["File Name"] };

            //Expression Setup
            Expression success = new Expression("Success", ComparisionType.And, ExpressionType.Condition,
                new string[] { "Action Status" },
                new object[] { StatusFlag.Success }, new Condition[1]);

            // Each rule matches rows whose Action Status equals one StatusFlag value and applies a
            // colour change with white and the status colour: green for Success, red for Failure
            // and orange for Partial. Rows still at None or DBNull match no rule and keep the
            // default style.
            success.AddAction(new RENBEMEX.Controls.Action("Success", ActionType.ColorChange, System.Drawing.Color.White, System.Drawing.Color.Green, null, null, false));

            gridControl1.flexDataGrid.AddExpression(success);

            Expression failure = new Expression("Failure", ComparisionType.And, ExpressionType.Condition,
                new string[] { "Action Status" },
                new object[] { StatusFlag.Failure }, new Condition[1]);

            failure.AddAction(new RENBEMEX.Controls.Action("Failure", ActionType.ColorChange, System.Drawing.Color.White, System.Drawing.Color.Red, null, null, false));

            gridControl1.flexDataGrid.AddExpression(failure);

            Expression partial = new Expression("Partial", ComparisionType.And, ExpressionType.Condition,
                new string[] { "Action Status" },
                new object[] { StatusFlag.Partial }, new Condition[1]);

            partial.AddAction(new RENBEMEX.Controls.Action("Partial", ActionType.ColorChange, System.Drawing.Color.White, System.Drawing.Color.Orange, null, null, false));

            gridControl1.flexDataGrid.AddExpression(partial);
        }

        /// <summary>
        /// Opens a dialog to add files to grid
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The filter offers only .csv and .txt, but a typed name can still carry another
            // extension, so AddToDatatable checks extensions again.
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt";
            openFileDialog1.FileName = string.Empty;

            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                IOperationResult oResult = new OperationResult(true);
                if (oResult.Success == false)
                {
                    GenericMethods.GetMessageBox(oResult.Message, ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // New files may be added only while at least one row is still unprocessed (DBNull
                // or None status). For example, with two rows both marked Success the loop ends
                // with check false and the user is asked to remove processed rows first. An empty
                // table skips the test.
                bool check = false;
                if (m_FilesTable.Rows.Count > 0)
                {
                    for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                    {
                        check = (m_FilesTable.Rows[i]["Action Status"] == DBNull.Value) || ((StatusFlag)(m_FilesTable.Rows[i]["Action Status"]) == StatusFlag.None);
                        if (check == true) { break; }
                    }
                    if (check == false)
                    {
                        GenericMethods.GetMessageBox("Processing for some of the files has already been completed, please remove these from the grid before adding new files", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        AddToDatatable(openFileDialog1.FileNames);
                    }
                }
                else
                {
                    AddToDatatable(openFileDialog1.FileNames);
                }
            }

            // Row 0 of the grid is its header, so a count above 1 means at least one file is
            // listed.
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1) { gridControl1.flexDataGrid.Fit2Size(); }

        }
        /// <summary>
        /// Adds the file datails to the Datatable to be shown to grid
        /// </summary>
        /// <param name="files">Array of files selcted</param>
        private void AddToDatatable(string[] files)
        {
            // Each of the three strings collects file names followed by ", ". The first two
            // messages strip the trailing two characters, so "a.doc, b.xls, " is shown as "a.doc,
            // b.xls".
            string existingFile = string.Empty;
            string invalidFiles = string.Empty;
            string invalidExtension = string.Empty;

            for (int i = 0; i < files.Length; i++)
            {
                // The comparison is case-insensitive through ToUpper, so "DATA.Csv" passes.
                if (Path.GetExtension(files[i]).ToUpper() != ".CSV" && Path.GetExtension(files[i]).ToUpper() != ".TXT")
                {
                    invalidFiles += files[i] + ", ";
                }
                else
                {
                    DataRow dr = m_FilesTable.NewRow();
                    dr["File Name"] = files[i];
                    // Rows.Find searches on the File Name primary key, so a path already in the
                    // table is reported instead of added.
                    if (m_FilesTable.Rows.Find(dr["File Name"]) == null)
                    {
                        // All listed files must share one extension, compared against the first
                        // data row (grid row 1). For example, with "a.csv" listed, "b.txt" goes
                        // into invalidExtension while "c.CSV" is added.
                        if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
                        {
                            string gridDataExtension = Path.GetExtension(gridControl1.flexDataGrid.Grid.Rows[1]["File Name"].ToString().ToUpper());
                            string filesExtension = Path.GetExtension(files[i].ToString().ToUpper());
                            if (gridDataExtension != filesExtension)
                            {
                                invalidExtension += files[i] + ", ";
                            }
                            else
                            {
                                m_FilesTable.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            m_FilesTable.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        existingFile += files[i] + ", ";
                    }
                }
            }
            // The messages are shown one after another, so a single selection can raise up to
            // three boxes: wrong type, already listed, mixed extension.
            if (invalidFiles != string.Empty)
            {
                invalidFiles = invalidFiles.Remove(invalidFiles.Length - 2, 2);
                GenericMethods.GetMessageBox("File :- " + invalidFiles + " is not Valid .CSV or .TXT file.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (existingFile != string.Empty)
            {
                existingFile = existingFile.Remove(existingFile.Length - 2, 2);
                GenericMethods.GetMessageBox("File(s) - " + existingFile + " already exists in the grid.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (invalidExtension != string.Empty)
            {
                invalidExtension = invalidExtension.Remove(invalidExtension.Length - 2, 2);
                GenericMethods.GetMessageBox("Files of different extension cannot be added.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Removes the recodes selected from grid
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // A Selection.r1 of 0 or less means no data row is selected, since row 0 is the
            // header.
            if (gridControl1.flexDataGrid.Grid.Selection.r1 > 0)
            {
                CellRange sel = gridControl1.flexDataGrid.Grid.Selection;
                if (DialogResult.No == GenericMethods.GetMessageBox("Do you want to Remove?", ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                // The loop runs r2 - r1 + 1 times. Each pass looks up the row currently shown at
                // grid index r1 by its File Name, relying on the bound grid moving the following
                // row into that position after each removal. For example, selecting rows 2 to 4
                // takes three passes, each removing whatever sits at row 2.
                for (int i = sel.r2; i >= sel.r1; i--)
                {
                    m_FilesTable.Rows.Remove(m_FilesTable.Rows.Find(gridControl1.flexDataGrid.Grid.Rows[sel.r1]["File Name"]));
                }

            }
            else if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
            {
                GenericMethods.GetMessageBox("No rows selected for the specified operation.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                GenericMethods.GetMessageBox("No rows available for the specified operation.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Refits the grid on every path, including the message-only ones.
            gridControl1.flexDataGrid.Fit2Size();

        }

        /// <summary>
        /// Invoked When the Convert button is clicked
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e)
        {
            // Conversion needs at least one data row beyond the header.
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
            {
                // Only custodian installations set the receiver and output type here. Fundhouse
                // runs keep whatever RecieverType and OutputFileType Configuration already holds,
                // although DoOperation takes the extension from rdbTXT for both.
                if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Custodian)
                {
                    // SelectedItem is compared with the exact item strings added in
                    // InitializeComponent, so renaming an item there changes which branch runs.
                    if (renbemexCmbReciverType.SelectedItem.Equals("Fundhouse"))
                    {
                        Configuration.Instance.RecieverType = RECIEVERTYPE.Fundhouse;
                    }
                    else if (renbemexCmbReciverType.SelectedItem.Equals("Custodian"))
                    {
                        Configuration.Instance.RecieverType = RECIEVERTYPE.Custodian;
                    }
                    else
                    {
                        SetError(renbemexCmbReciverType, "Please select a valid reciever type");
                        return;
                    }
                    if (rdbTXT.Checked == true)
                    {
                        Configuration.Instance.OutputFileType = OUTPUTFILETYPE.TXT;
                    }
                    else
                    {
                        Configuration.Instance.OutputFileType = OUTPUTFILETYPE.ISO;
                    }
                }
                //save and validate the name
                Configuration.Instance.OutputFolderPath = txtOutputPath.Text;

                // Starts the base form's update. The UpdateInfo override below is where
                // DoOperation runs.
                InitiateUpdate();
            }
            else
            {
                GenericMethods.GetMessageBox("No rows available for the specified operation.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Runs the whole conversion before the base update handling. DoOperation reports its
        /// outcome through UpdatedEventHandler.
        /// </summary>
        protected override void UpdateInfo(object sender, EventArgs e)
        {
            DoOperation();

            base.UpdateInfo(sender, e);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins: at least one unprocessed row, a
        /// non-empty output path, an existing directory (after trimming), and, when signing is
        /// ticked, a serial in Configuration.Instance rather than in the text box. On failure it
        /// returns false with the control to flag and the message.
        /// </summary>
        protected override bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
        {
            bool eligiblefile = false;

            for (int i = 0; i < m_FilesTable.Rows.Count; i++)
            {
                if ((m_FilesTable.Rows[i]["Action Status"] == DBNull.Value) || ((StatusFlag)(m_FilesTable.Rows[i]["Action Status"]) == StatusFlag.None))
                {
                    eligiblefile = true;
                    break;
                }
            }

            if (eligiblefile == false)
            {
                errorCtrl = gridControl1;
                errrorString = "None of the selected files are eligible for the operation!";
                return false;
            }
            if (txtOutputPath.Text == string.Empty)
            {
                errorCtrl = txtOutputPath;
                // Focus moves to Browse, while the text box is still returned as the error
                // control.
                buttonBrowse.Focus();
                errrorString = "Please select an output path first";
                return false;
            }
            if (Directory.Exists(txtOutputPath.Text.Trim()) == false)
            {
                errorCtrl = txtOutputPath;
                txtOutputPath.Focus();
                errrorString = "Please select a valid output path";
                return false;
            }
            if (chkSignfiles.Checked == true)
            {
                if (Configuration.Instance.SerialNo == String.Empty)
                {
                    errorCtrl = txtCertificateNo;
                    errrorString = "Please select a certificate first";
                    return false;
                }
            }
            errorCtrl = null;
            errrorString = "";
            return true;
        }
       
        /// <summary>
        /// Converts each unprocessed table row in turn and records its outcome. For each row,
        /// oResult is reset, the compressor is created on demand, and the branch follows the
        /// license entity type. Custodian files are validated and converted from text in memory;
        /// fundhouse files are converted by column layout straight to a file. The Message text
        /// doubles as a signal: the word "record" marks invalid lines moved aside, and "&amp;"
        /// separates a part to log from a part to show in the grid. isFailure gathers any failed or
        /// partial row for the final summary.
        /// </summary>
        private void DoOperation()
        {
            OperationResult oResult = new OperationResult(true);
            bool isFailure = false;
            string fileName = string.Empty;

            // SignFile and the zip steps share one compressor within a row. It is disposed and
            // nulled after custodian rows and after zipping an unsplit fundhouse file, and the
            // check at the top of each pass creates a new one only when it is null.
            XCeedCompressor comp = null;
             string sOutPutExptn = string.Empty;
            // The extension follows the radio buttons for both entity types. The same string is
            // later used to derive "_Signature" file names.
            if (this.rdbTXT.Checked == true)
            {
                sOutPutExptn = ".txt";
            }
            else
            {
                sOutPutExptn = ".iso";
            }
            for (int iCount = 0; iCount < m_FilesTable.Rows.Count; iCount++)
            {
                // Resetting here keeps one file's result or message from leaking into the next
                // row's status.
                oResult.Success = true;
                oResult.Message = "";

                try
                {
                    if (comp == null) { comp = new XCeedCompressor(); }

                    // Rows already marked Success, Failure or Partial are not converted again.
                    if ((m_FilesTable.Rows[iCount]["Action Status"] == DBNull.Value) || ((StatusFlag)(m_FilesTable.Rows[iCount]["Action Status"]) == StatusFlag.None))
                    {
                        fileName = m_FilesTable.Rows[iCount]["File Name"].ToString();
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Custodian)
                        {
                            //The type of the file is CSV file ...
                            string strMessageType = MessageType.Data.ToString();
                            //Usedto store the files to zip ...
                            List<string> zip = new List<string>(); 
                            StringBuilder sbInvalidCsvLines = new StringBuilder();
                            StringBuilder sbValidCsvLines = new StringBuilder();
                            string slocalPath = string.Empty;
                            //read the CSV file ...
                            string csvContent = Navigator.Common.GenericFunctions.ReadFileData(fileName);

                            // The With Remarks box sets the flag passed as the third argument to
                            // IsValidCSVHeader.
                            bool bSyntaxVlidation=false;
                            if (chkRemarks.Checked == true)
                            {
                                bSyntaxVlidation = true;
                            }
                            bool haveMessageOrdering = false;
                            // IsValidCSVHeader splits the content into valid and invalid lines,
                            // may write to oResult, and sets haveMessageOrdering, which is passed
                            // unchanged to CreateFile. Only the valid lines go on to conversion.
                            bool csvValid = Convertor.IsValidCSVHeader(csvContent, strMessageType, bSyntaxVlidation, ref sbValidCsvLines, ref sbInvalidCsvLines, ref oResult, ref haveMessageOrdering);
                            string validCSVLines = sbValidCsvLines.ToString();
                            //validation of the CSV file
                            if (csvValid == true)
                            {
                                //Valid CSV line
                                //Usecase changed  turns invalid only if no transaction is proper ..

                                string outPut = Convertor.CreateFile(validCSVLines, strMessageType,
                                    ref oResult, ref sbInvalidCsvLines, haveMessageOrdering);
                                // CreateFile can succeed yet return empty text, or text carrying
                                // the sender-number error. Both are treated as failures in the
                                // else branch further down.
                                if (oResult.Success == true)
                                {
                                    if (outPut != "" && !outPut.Contains("Invalid Sender SEBI No in the CSV File: "))
                                    {
                                        outPut = GenericFunctions.RemoveBlankEntries(outPut);
                                        outPut = GenericFunctions.RemoveEmptySequence(outPut);
                                        outPut = GenericFunctions.RemoveBlankEntries(outPut);// To remove blankllines created by RemoveEmptySequence Method.
                                        string sLocalPath = GenericFunctions.GetFolderName(txtOutputPath.Text);
                                        // Output goes to a dated subfolder for each receiver. For
                                        // example, output path D:\Out with receiver Fundhouse
                                        // gives D:\Out\<ddMMyyyy>\FundHouse\. A value other than
                                        // these two leaves slocalPath empty.
                                        if (Configuration.Instance.RecieverType == RECIEVERTYPE.Fundhouse)
                                        {
                                            slocalPath = txtOutputPath.Text + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\FundHouse\\";
                                        }
                                        else if (Configuration.Instance.RecieverType == RECIEVERTYPE.Custodian)
                                        {
                                            slocalPath = txtOutputPath.Text + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + RECIEVERTYPE.Custodian + "\\";
                                        }




                                        if (checkBoxSplit.Checked == true)
                                        {
                                            //spliitng the file to depending upon the no of transactions
                                            Dictionary<string, List<MessageBase>> dicFilesMessage = Convertor.SpilFiles(outPut, false);
                                            // SpilFiles groups the converted messages by name.
                                            // Each group is written as one or more files of at
                                            // most 50 messages.
                                            foreach (string strMessageName in dicFilesMessage.Keys)
                                            {
                                                string txtSplit = string.Empty;
                                                List<MessageBase> NewMessageBase = dicFilesMessage[strMessageName];
                                                // count is 1-based and shared by the inner for and
                                                // the outer while, so each chunk resumes where the
                                                // last one stopped; countNew numbers the chunks.
                                                // With 120 messages, the first chunk takes 1 to 50:
                                                // at 50 the remainder is 0, count becomes 51 and the
                                                // loop breaks. The second chunk takes 51 to 100. The
                                                // third takes 101 to 120 and ends at count 121,
                                                // which also ends the while. The files get no
                                                // suffix, then _1, then _2.
                                                int count = 1, countNew = 0;
                                                while (count <= NewMessageBase.Count && oResult.Success == true)
                                                {
                                                    txtSplit = string.Empty;
                                                    for (; count <= NewMessageBase.Count; count++)
                                                    {
                                                        txtSplit += NewMessageBase[count - 1].FileContent + Environment.NewLine;
                                                        int iModCheck = -1;
                                                        int iDivident = System.Math.DivRem(count, 50, out iModCheck);

                                                        if (iModCheck == 0)
                                                        {
                                                            // The increment is needed because break skips the
                                                            // for loop's own count++. Without it, message 50
                                                            // would open the next chunk again.
                                                            count++;
                                                            break;
                                                        }
                                                    }
                                                    string strSplitCount = string.Empty;
                                                    if (countNew > 0)
                                                    {
                                                        strSplitCount = "_" + countNew.ToString();
                                                    }

                                                    // The name is the receiver folder plus the message
                                                    // group name, passed through
                                                    // GetFileNameWithTimeStamp, then the chunk suffix
                                                    // and the extension.
                                                    string sOutputFileName2 = slocalPath + "\\" + strMessageName;
                                                    sOutputFileName2 = GenericFunctions.GetFileNameWithTimeStamp(sOutputFileName2) + strSplitCount + sOutPutExptn;

                                                    countNew++;
                                                    //Delete the single file created...
                                                    if (File.Exists(outPut) == true)
                                                    {
                                                        File.Delete(outPut);
                                                    }
                                                    //check if sign checkbox is marked ...
                                                    if (chkSignfiles.Checked == true && chkSignfiles.Visible == true)
                                                    {
                                                        //Sign the file ...
                                                        SignFile(ref comp, sOutputFileName2, txtSplit, string.Empty, ref oResult);
                                                    }
                                                    else
                                                    {
                                                        //Create the file and also create the sign
                                                        try
                                                        {
                                                            // Without signing, the chunk is written as is. A
                                                            // write failure fails the row, which also stops the
                                                            // chunk loop through its condition and the group
                                                            // loop through the break below.
                                                            GenericFunctions.WriteFileData(sOutputFileName2, txtSplit);
                                                            oResult.Success = true;
                                                        }
                                                        catch (Exception ex1)
                                                        {
                                                            oResult.Success = false;
                                                            oResult.Message = ex1.Message;
                                                            WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                                                            isFailure = true;
                                                        }

                                                    }

                                                    // When signing is off, the written file must be
                                                    // added to the compressor here. When signing is on,
                                                    // SignFile has already added it along with its
                                                    // signature, so this test leaves that case out to
                                                    // avoid adding it twice.
                                                    if (checkBoxZip.Checked == true && checkBoxZip.Visible == true && chkSignfiles.Visible == true && chkSignfiles.Checked == false)
                                                    {
                                                        comp.AddFilesToProcess(sOutputFileName2);
                                                    }
                                                    // zip records every output path, signed or not, so
                                                    // the files can be deleted once the zip has been
                                                    // built.
                                                    if (checkBoxZip.Checked == true)
                                                    {
                                                        zip.Add(sOutputFileName2);
                                                    }
                                                }
                                                // A failed chunk stops the remaining message groups
                                                // of this file.
                                                if (oResult.Success == false) { break; }
                                            }
                                            //Move the invalid File created ...
                                            if (sbInvalidCsvLines.ToString() != string.Empty)
                                            {
                                                // Invalid lines are saved under
                                                // <OutputFolderPath>\<ddMMyyyy>\<RecieverType>\InvalidFiles
                                                // as the input name plus _<ddMMyyyy>_<HHmmssfff> and
                                                // the input extension; for example, trades.csv
                                                // becomes trades_<ddMMyyyy>_<HHmmssfff>.csv. The
                                                // appended message contains "record", which later
                                                // turns a successful row into Partial.
                                                StringBuilder sbTemp = new StringBuilder();
                                                sbTemp.Append(sbInvalidCsvLines.ToString());
                                                sbTemp.AppendLine();

                                                string sInvalidPath = Configuration.Instance.OutputFolderPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + Configuration.Instance.RecieverType + "\\InvalidFiles";
                                                if (Directory.Exists(sInvalidPath) == false)
                                                {
                                                    Directory.CreateDirectory(sInvalidPath);
                                                }

                                                string sMovedFileName = Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy") + "_" + System.DateTime.Now.ToString("HHmmssfff") + Path.GetExtension(fileName);
                                                GenericFunctions.WriteFileData((sInvalidPath + "\\" + sMovedFileName), sbTemp.ToString());
                                                sbInvalidCsvLines = null;
                                                oResult.Message += "\r\nInvalid record(s) moved to InvalidFiles Folder " + sInvalidPath + "\\" + sMovedFileName;
                                            }
                                        }
                                        else
                                        {
                                            //All messages in asingle files
                                            string outP = Path.GetFileName(fileName);
                                            // Unsplit output keeps the input file's name inside
                                            // the receiver folder and then gets a timestamp and
                                            // the chosen extension. For example, C:\In\trades.csv
                                            // becomes <slocalPath>trades.csv passed through
                                            // GetFileNameWithTimeStamp, plus .iso.
                                            outP = slocalPath + outP;
                                            outP = GenericFunctions.GetFileNameWithTimeStamp(outP) + sOutPutExptn;
                                            if (chkSignfiles.Checked == true)
                                            {
                                                //Sign the file ...
                                                SignFile(ref comp, outP, outPut, string.Empty, ref oResult);
                                            }
                                            else
                                            {
                                                //Create the file and also create the sign
                                                try
                                                {
                                                    // A write failure is logged and fails the row. The
                                                    // zip step later is skipped, because it requires
                                                    // success.
                                                    GenericFunctions.WriteFileData(outP, outPut);
                                                    oResult.Success = true;
                                                }
                                                catch (Exception ex1)
                                                {
                                                    oResult.Success = false;
                                                    oResult.Message = ex1.Message;
                                                    WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                                                    isFailure = true;
                                                }
                                            }
                                            if (checkBoxZip.Checked == true && checkBoxZip.Visible == true && chkSignfiles.Visible == true && chkSignfiles.Checked == false)
                                            {
                                                comp.AddFilesToProcess(outP);
                                            }
                                            if (checkBoxZip.Checked == true)
                                            {
                                                zip.Add(outP);
                                            }

                                            //Move the invalid File created ...
                                            if (sbInvalidCsvLines.ToString() != string.Empty)
                                            {
                                                // This is the same invalid-line handling as in the
                                                // split branch. The "record" text added here makes a
                                                // successful conversion Partial.
                                                StringBuilder sbTemp = new StringBuilder();
                                                sbTemp.Append(sbInvalidCsvLines.ToString());
                                                sbTemp.AppendLine();

                                                string sInvalidPath = Configuration.Instance.OutputFolderPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + Configuration.Instance.RecieverType + "\\InvalidFiles";
                                                if (Directory.Exists(sInvalidPath) == false)
                                                {
                                                    Directory.CreateDirectory(sInvalidPath);
                                                }

                                                string sMovedFileName = Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy") + "_" + System.DateTime.Now.ToString("HHmmssfff") + Path.GetExtension(fileName);
                                                GenericFunctions.WriteFileData((sInvalidPath + "\\" + sMovedFileName), sbTemp.ToString());
                                                sbInvalidCsvLines = null;
                                                oResult.Message += "\r\nInvalid record(s) moved to InvalidFiles Folder " + sInvalidPath + "\\" + sMovedFileName;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Empty output, or output carrying the sender-number
                                        // error, fails the row. The "&" lets the final status step
                                        // log the earlier message with the file name and show the
                                        // text after it in the grid.
                                        oResult.Success = false;
                                        isFailure = true;
                                        oResult.Message += "&" + "Invalid Sender Sebi No";
                                        //Move the invalid File created ...
                                        if (sbInvalidCsvLines.ToString() != string.Empty)
                                        {
                                            // Invalid lines are still saved aside in this case.
                                            // Because the "&" part was appended first, the grid
                                            // text after the split includes this moved-records
                                            // note.
                                            StringBuilder sbTemp = new StringBuilder();
                                            sbTemp.Append(sbInvalidCsvLines.ToString());
                                            sbTemp.AppendLine();

                                            string sInvalidPath = Configuration.Instance.OutputFolderPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + Configuration.Instance.RecieverType + "\\InvalidFiles";
                                            if (Directory.Exists(sInvalidPath) == false)
                                            {
                                                Directory.CreateDirectory(sInvalidPath);
                                            }

                                            string sMovedFileName = Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy") + "_" + System.DateTime.Now.ToString("HHmmssfff") + Path.GetExtension(fileName);
                                            GenericFunctions.WriteFileData((sInvalidPath + "\\" + sMovedFileName), sbTemp.ToString());
                                            sbInvalidCsvLines = null;
                                            oResult.Message += "\r\nInvalid record(s) moved to InvalidFiles Folder " + sInvalidPath + "\\" + sMovedFileName;
                                        }
                                    }
                                }
                                else
                                {
                                    // CreateFile reported failure, so its own message stays in
                                    // oResult and any invalid lines are still saved aside.
                                    isFailure = true;
                                    //Move the invalid File created ...
                                    if (sbInvalidCsvLines.ToString() != string.Empty)
                                    {
                                        // Same InvalidFiles naming as above. The appended "record"
                                        // text routes this failed row through the detailed-failure
                                        // branch of the status step.
                                        StringBuilder sbTemp = new StringBuilder();
                                        sbTemp.Append(sbInvalidCsvLines.ToString());
                                        sbTemp.AppendLine();

                                        string sInvalidPath = Configuration.Instance.OutputFolderPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + Configuration.Instance.RecieverType + "\\InvalidFiles";
                                        if (Directory.Exists(sInvalidPath) == false)
                                        {
                                            Directory.CreateDirectory(sInvalidPath);
                                        }

                                        string sMovedFileName = Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy") + "_" + System.DateTime.Now.ToString("HHmmssfff") + Path.GetExtension(fileName);
                                        GenericFunctions.WriteFileData((sInvalidPath + "\\" + sMovedFileName), sbTemp.ToString());
                                        sbInvalidCsvLines = null;
                                        oResult.Message += "\r\nInvalid record(s) moved to InvalidFiles Folder " + sInvalidPath + "\\" + sMovedFileName;
                                    }
                                }
                            }
                            else//invalid CSV
                            {
                                // The header check failed, so the whole input, not just the
                                // invalid lines, is copied into InvalidFiles.
                                oResult.Success = false;
                                isFailure = true;
                                //Move the invalid File created ...
                                if (csvContent.ToString() != string.Empty)
                                {
                                    StringBuilder sbTemp = new StringBuilder();
                                    sbTemp.Append(csvContent.ToString());
                                    sbTemp.AppendLine();

                                    string sInvalidPath = Configuration.Instance.OutputFolderPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + Configuration.Instance.RecieverType + "\\InvalidFiles";
                                    if (Directory.Exists(sInvalidPath) == false)
                                    {
                                        Directory.CreateDirectory(sInvalidPath);
                                    }

                                    string sMovedFileName = Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy") + "_" + System.DateTime.Now.ToString("HHmmssfff") + Path.GetExtension(fileName);
                                    GenericFunctions.WriteFileData((sInvalidPath + "\\" + sMovedFileName), sbTemp.ToString());
                                    csvContent = null;
                                    oResult.Message += "\r\nInvalid record(s) moved to InvalidFiles Folder " + sInvalidPath + "\\" + sMovedFileName;
                                }
                                // A sender-number error found among the valid lines is appended
                                // after "&" so that it becomes the grid status. For example, a
                                // Message of "\r\nInvalid record(s) moved to ...&Invalid Sender
                                // Sebi No" is logged as "File : <name>" plus the part before "&",
                                // and the grid shows "Invalid Sender Sebi No".
                                if (validCSVLines.Contains("Invalid Sender Sebi No"))
                                {
                                    oResult.Message += "&" + "Invalid Sender Sebi No";
                                }
                            }
                            // Zipping happens only when the file succeeded. On failure the
                            // compressor is disposed without zipping, so the next file starts empty.
                            if (oResult.Success == true)
                            {
                                if (checkBoxZip.Visible == true && checkBoxZip.Checked == true)
                                {
                                    // The zip goes in the receiver folder, named after the input
                                    // file with a millisecond timestamp, and stores entries
                                    // without folder paths. Afterwards each output file and its
                                    // "_Signature" twin, such as X.iso and X_Signature.iso, are
                                    // deleted, so only the zip remains.
                                    comp.ZipFileName = slocalPath + "\\" + Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmssfff") + ".zip";
                                    comp.PreservePath = false;
                                    comp.Zip();
                                    for (int i = 0; i < zip.Count; i++)
                                    {
                                        if (File.Exists(zip[i]) == true)
                                        {
                                            File.Delete(zip[i]);
                                        }
                                        zip[i] = zip[i].Replace(sOutPutExptn, "_Signature" + sOutPutExptn);
                                        if (File.Exists(zip[i]) == true)
                                        {
                                            File.Delete(zip[i]);
                                        }
                                    }
                                    zip.Clear();
                                }
                                if (comp != null)
                                {
                                    comp.Dispose();
                                }
                                comp = null;
                            }
                            else
                            {
                                if (comp != null) { comp.Dispose(); }
                                comp = null;
                            }
                        }
                        //For fundhouse
                        else if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Fundhouse)
                        {
                            // Fundhouse files are checked only by their first line. The content is
                            // trimmed and split on line feeds with empty lines dropped, so an
                            // empty file has no element 0; the indexing below then throws into the
                            // row's catch, which marks the row failed.
                            string csvContent = Navigator.Common.GenericFunctions.ReadFileData(fileName);
                            csvContent = csvContent.Trim();
                            string[] strMessages = csvContent.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            string bizFileDt = string.Empty;
                            string action = string.Empty;
                            // These stamps are taken once for the unsplit output name. The split
                            // branch takes fresh ones for each message group.
                            bizFileDt = DateTime.Now.ToString("ddMMyyyy");
                            action = DateTime.Now.ToString("HHmmssfff");
                            string outPutPath = string.Empty;
                            outPutPath = Configuration.Instance.OutputFolderPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\";
                            string[] arrCheckColumns;
                            string header = string.Empty;
                            header = strMessages[0];
                            arrCheckColumns = header.Split(new string[] { "," }, StringSplitOptions.None);

                            // len counts the header columns, empty ones included.
                            int len = header.Split(new string[] { "," }, StringSplitOptions.None).Length;

                            // Each accepted layout pairs a column count with whether
                            // CLEARINGHOUSECODE sits at index 26 (29 or 30 columns) or at index 29
                            // (31, 32, 34 or 35 columns). The count with that column is one higher
                            // than without it. For example, 32 columns with CLEARINGHOUSECODE at
                            // index 29 is accepted, while 32 columns without it fails with "Format
                            // of input file is Invalid". Header text is trimmed and upper-cased
                            // before the comparison.
                            if ((len == 29 && arrCheckColumns[26].ToUpper().Trim() != @"CLEARINGHOUSECODE") ||
                                (len == 30 && arrCheckColumns[26].ToUpper().Trim() == @"CLEARINGHOUSECODE") ||
                                (len == 31 && arrCheckColumns[29].ToUpper().Trim() != @"CLEARINGHOUSECODE") ||
                                (len == 32 && arrCheckColumns[29].ToUpper().Trim() == @"CLEARINGHOUSECODE") ||
                                (len == 34 && arrCheckColumns[29].ToUpper().Trim() != @"CLEARINGHOUSECODE") ||
                                (len == 35 && arrCheckColumns[29].ToUpper().Trim() == @"CLEARINGHOUSECODE"))
                            {
                                string outpath = outPutPath + "\\" + Path.GetFileNameWithoutExtension(fileName) + "_" + bizFileDt + "_" + action + sOutPutExptn;
                                // The same pairs choose the writer: 34/35 columns go to
                                // Create59854xFileISO, 31/32 to Create54xFileISO and 29/30 to
                                // Create598FileISO. Each writer writes straight to outpath,
                                // reports through oResult and receives len.
                                if ((len == 34 && arrCheckColumns[29].ToUpper().Trim() != @"CLEARINGHOUSECODE") ||
                                    (len == 35 && arrCheckColumns[29].ToUpper().Trim() == @"CLEARINGHOUSECODE"))
                                {
                                    Convertor.Create59854xFileISO(fileName, outpath, ref oResult, false, len);
                                }
                                else if ((len == 31 && arrCheckColumns[29].ToUpper().Trim() != @"CLEARINGHOUSECODE") ||
                                    (len == 32 && arrCheckColumns[29].ToUpper().Trim() == @"CLEARINGHOUSECODE"))
                                {
                                    Convertor.Create54xFileISO(fileName, outpath, ref oResult, false, len);
                                }
                                else if ((len == 29 && arrCheckColumns[26].ToUpper().Trim() != @"CLEARINGHOUSECODE") ||
                                    (len == 30 && arrCheckColumns[26].ToUpper().Trim() == @"CLEARINGHOUSECODE"))
                                {
                                    Convertor.Create598FileISO(fileName, outpath, ref oResult, false, len);
                                }

                                // These lists track outputs to zip and then delete. Split pieces
                                // are grouped by whether their path contains IFN598 or IFN54, and
                                // the unsplit file goes in listOrignalFile.
                                List<string> list598 = new List<string>();
                                List<string> list54 = new List<string>();
                                List<string> listOrignalFile = new List<string>();
                                if (oResult.Success == true)
                                {
                                    string result = outpath.ToString();

                                    try
                                    {
                                        if (checkBoxSplit.Checked == true)
                                        {
                                            // Splitting reads the converted file back from outpath
                                            // rather than keeping the text in memory.
                                            Dictionary<string, List<MessageBase>> dicFilesMessage = Convertor.SpilFiles(Navigator.Common.GenericFunctions.ReadFileData(result), false);

                                            foreach (string strMessageName in dicFilesMessage.Keys)
                                            {
                                                string sFileName = string.Empty;
                                                string sPath = string.Empty;
                                                List<MessageBase> NewMessageBase = new List<MessageBase>();
                                                dicFilesMessage.TryGetValue(strMessageName, out NewMessageBase);
                                                bizFileDt = DateTime.Now.ToString("ddMMyyyy");
                                                action = DateTime.Now.ToString("HHmmssfff");
                                                sFileName = strMessageName + "_" + bizFileDt + "_" + action;
                                                sPath = Configuration.Instance.OutputFolderPath + "\\" + bizFileDt;

                                                string sOutputFileName2 = Configuration.Instance.OutputFolderPath + "\\" + bizFileDt + "\\" + strMessageName + "_" + bizFileDt + "_" + action + sOutPutExptn;
                                                // SplitMessages writes the group under the dated
                                                // folder. The scan below then finds the written
                                                // pieces by the group-name-and-stamp prefix rather
                                                // than by an exact name.
                                                GenericFunctions.SplitMessages(sOutputFileName2, NewMessageBase, null);

                                                foreach (string fileNm in Directory.GetFiles(sPath))
                                                {
                                                    {
                                                        if (fileNm.Contains(sFileName))
                                                        {
                                                            //Delete the single file created...
                                                            if (File.Exists(result) == true)
                                                            {
                                                                // Once a split piece exists, the unsplit converted
                                                                // file is removed.
                                                                File.Delete(result);
                                                            }

                                                            // Each piece is read back and signed. SignFile
                                                            // rewrites it with the same content and adds it and
                                                            // its signature to the shared compressor, though
                                                            // only the unsplit case builds its zip from that
                                                            // compressor.
                                                            if (chkSignfiles.Checked == true && chkSignfiles.Visible == true)
                                                            {
                                                                //Sign the file ...
                                                                SignFile(ref comp, fileNm, Navigator.Common.GenericFunctions.ReadFileData(fileNm), string.Empty, ref oResult);
                                                            }
                                                            if (checkBoxZip.Checked == true && checkBoxZip.Visible == true && chkSignfiles.Visible == true && chkSignfiles.Checked == false)
                                                            {
                                                                comp.AddFilesToProcess(fileNm);
                                                            }
                                                            if (checkBoxZip.Checked == true)
                                                            {
                                                                // A piece is zipped only if its path contains one of
                                                                // these markers. A piece with neither is left
                                                                // unzipped and undeleted.
                                                                if (fileNm.Contains("IFN598")) { list598.Add(fileNm); }
                                                                if (fileNm.Contains("IFN54")) { list54.Add(fileNm); }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Unsplit output is signed in place, which also queues
                                            // it and its signature in the shared compressor for
                                            // the zip further down.
                                            if (chkSignfiles.Checked == true && chkSignfiles.Visible == true)
                                            {
                                                //Sign the file ...
                                                SignFile(ref comp, result, Navigator.Common.GenericFunctions.ReadFileData(result), string.Empty, ref oResult);
                                            }
                                            if (checkBoxZip.Checked == true && checkBoxZip.Visible == true && chkSignfiles.Visible == true && chkSignfiles.Checked == false)
                                            {
                                                comp.AddFilesToProcess(result);
                                            }
                                            if (checkBoxZip.Checked == true)
                                            {
                                                listOrignalFile.Add(result);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any error while splitting or signing fails the row with
                                        // the exception text, and the zip step below is then
                                        // skipped.
                                        oResult.Success = false;
                                        oResult.Message = ex.Message;
                                        WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                                    }
                                }
                                // Zipping runs once per file after the lists are filled. IFN598
                                // pieces and IFN54 pieces each go into their own zip in the dated
                                // folder, with "_Signature" companions added when signing.
                                if (oResult.Success == true && checkBoxZip.Visible == true && checkBoxZip.Checked == true)
                                {
                                    if (list598.Count > 0)
                                    {
                                        XCeedCompressor comp1 = new XCeedCompressor();
                                        foreach (string k in list598)
                                        {
                                            comp1.AddFilesToProcess(k);
                                            if (chkSignfiles.Checked == true && chkSignfiles.Visible == true)
                                            {
                                                // Signature names are derived by inserting
                                                // "_Signature" before the extension text, for
                                                // example A.iso to A_Signature.iso. This must match
                                                // the name SignFile used for the signature file.
                                                string fileName1 = k.Replace(sOutPutExptn, "_Signature" + sOutPutExptn);
                                                comp1.AddFilesToProcess(fileName1);
                                            }
                                        }
                                        comp1.ZipFileName = txtOutputPath.Text + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + "IFN598" + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmssfff") + ".zip";
                                        comp1.PreservePath = false;
                                        comp1.Zip();

                                        // After zipping, each piece and its signature file are
                                        // deleted if they exist.
                                        for (int i = 0; i < list598.Count; i++)
                                        {
                                            if (File.Exists(list598[i]) == true)
                                            {
                                                File.Delete(list598[i]);
                                            }
                                            list598[i] = list598[i].Replace(sOutPutExptn, "_Signature" + sOutPutExptn);
                                            if (File.Exists(list598[i]) == true)
                                            {
                                                File.Delete(list598[i]);
                                            }
                                        }
                                        list598.Clear();
                                        comp1 = null;
                                    }
                                    if (list54.Count > 0)
                                    {
                                        XCeedCompressor comp2 = new XCeedCompressor();
                                        foreach (string k in list54)
                                        {
                                            comp2.AddFilesToProcess(k);
                                            if (chkSignfiles.Checked == true && chkSignfiles.Visible == true)
                                            {
                                                string fileName2 = k.Replace(sOutPutExptn, "_Signature" + sOutPutExptn);
                                                comp2.AddFilesToProcess(fileName2);
                                            }
                                        }
                                        // The zip name uses the fixed prefix IFN54X, whatever the
                                        // exact piece names were.
                                        comp2.ZipFileName = txtOutputPath.Text + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + "IFN54X" + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmssfff") + ".zip";
                                        comp2.PreservePath = false;
                                        comp2.Zip();

                                        for (int i = 0; i < list54.Count; i++)
                                        {
                                            if (File.Exists(list54[i]) == true)
                                            {
                                                File.Delete(list54[i]);
                                            }
                                            list54[i] = list54[i].Replace(sOutPutExptn, "_Signature" + sOutPutExptn);
                                            if (File.Exists(list54[i]) == true)
                                            {
                                                File.Delete(list54[i]);
                                            }
                                        }
                                        list54.Clear();
                                        comp2 = null;
                                    }
                                    // The unsplit file is zipped from the shared compressor, which
                                    // already holds it (and its signature) from SignFile or from
                                    // the AddFilesToProcess call above. The compressor is then
                                    // disposed so that the next row starts with a new one.
                                    if (listOrignalFile.Count > 0)
                                    {
                                        //zip the original file also
                                        comp.ZipFileName = this.txtOutputPath.Text + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "\\" + Path.GetFileNameWithoutExtension(fileName) + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmssfff") + ".zip";
                                        comp.PreservePath = false;
                                        comp.Zip();

                                        for (int i = 0; i < listOrignalFile.Count; i++)
                                        {
                                            if (File.Exists(listOrignalFile[i]) == true)
                                            {
                                                File.Delete(listOrignalFile[i]);
                                            }
                                            listOrignalFile[i] = listOrignalFile[i].Replace(sOutPutExptn, "_Signature" + sOutPutExptn);
                                            if (File.Exists(listOrignalFile[i]) == true)
                                            {
                                                File.Delete(listOrignalFile[i]);
                                            }
                                        }
                                        listOrignalFile.Clear();

                                        if (comp != null) { comp.Dispose(); }
                                        comp = null;
                                    }
                                }
                            }
                            else
                            {
                                // Any other header layout fails the row without writing any
                                // output.
                                oResult.Success = false;
                                oResult.Message = "Format of input file is Invalid";
                                isFailure = true;
                            }
                        }
                    }

                    // A successful row whose message contains "record" had invalid lines moved
                    // aside, so it is marked Partial and counted in isFailure; otherwise it is
                    // marked Success. Both get the same Message Status text, and only the colour
                    // rule tells them apart.
                    if (oResult.Success == true)
                    {
                        if (oResult.Message.Contains("record"))
                        {
                            oResult.Message = "File : " + fileName + " " + oResult.Message;
                            WriteLog(LogMessageType.Information, "frmCSVToISO_DoOperation", oResult.Message);
                            m_FilesTable.Rows[iCount]["Message Status"] = "Transformation completed";
                            m_FilesTable.Rows[iCount]["Action Status"] = StatusFlag.Partial;
                            oResult.Message = "File : " + fileName + " Files converted partially";
                            WriteLog(LogMessageType.Information, "frmCSVToISO_DoOperation", oResult.Message);
                            //Flag component failure to show failed file/s message also ...
                            isFailure = true;
                        }
                        else
                        {
                            m_FilesTable.Rows[iCount]["Message Status"] = "Transformation completed";
                            m_FilesTable.Rows[iCount]["Action Status"] = StatusFlag.Success;
                            oResult.Message = "File : " + fileName + " Files converted successfully";
                            WriteLog(LogMessageType.Success, "frmCSVToISO_DoOperation", oResult.Message);
                        }
                    }

                    else
                    {
                        // For failed rows that mention moved records, an "&" split logs the first
                        // part with the file name and shows the second part in the grid when it is
                        // non-empty. Without "&", the detail is logged and the grid shows the
                        // generic format message. Other failures show their message directly.
                        oResult.Success = false;
                        if (oResult.Message.Contains("record"))
                        {
                            if (oResult.Message.Contains("&"))
                            {
                                string[] splittext = oResult.Message.Split('&');
                                oResult.Message = "File : " + fileName + " " + splittext[0];
                                WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                                if(splittext[1]!= "")
                                {
                                    oResult.Message = splittext[1];
                                }
                            }
                            else
                            {
                                oResult.Message = "File : " + fileName + " " + oResult.Message;
                                WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                                oResult.Message = "Format of input file is Invalid";
                            }
                            m_FilesTable.Rows[iCount]["Message Status"] = oResult.Message;
                            m_FilesTable.Rows[iCount]["Action Status"] = StatusFlag.Failure;
                            WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                        }
                        else
                        {
                            m_FilesTable.Rows[iCount]["Message Status"] = oResult.Message;
                            m_FilesTable.Rows[iCount]["Action Status"] = StatusFlag.Failure;
                            oResult.Message = "File : " + fileName + " " + oResult.Message;
                            WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                        }
                        isFailure = true;
                    }
                }
                catch (Exception ex)
                {
                    // An unexpected exception fails only this row, and the loop continues with the
                    // next file.
                    m_FilesTable.Rows[iCount]["Message Status"] = "Error occured while conversion";
                    m_FilesTable.Rows[iCount]["Action Status"] = StatusFlag.Failure;
                    oResult.Success = false;
                    oResult.Message = ex.Message;
                    WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                    isFailure = true;
                }
            }

            // One summary is logged and raised per run. Any failed or partial row makes it the
            // error summary.
            if (isFailure == true)
            {
                oResult.Message = "Operation completed with errors";
                WriteLog(LogMessageType.Error, "frmCSVToISO_DoOperation", oResult.Message);
                this.UpdatedEventHandler(this, new UsableEventArgs(oResult));
            }
            else
            {
                oResult.Message = "Operation completed successfully";
                WriteLog(LogMessageType.Success, "frmCSVToISO_DoOperation", oResult.Message);
                this.UpdatedEventHandler(this, new UsableEventArgs(oResult));
            }
        }

        protected override void Updated(object sender, EventArgs e)
        {
            base.Updated(sender, e);
        }

        protected override void SetFocusAfterUpdate()
        {
            // Refits only when at least one data row exists, since row 0 is the header.
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1) { gridControl1.flexDataGrid.Fit2Size(); }
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // After confirmation, clears every row whatever its status. The table itself stays
            // bound to the grid.
            if (m_FilesTable.Rows.Count > 0)
            {
                if (DialogResult.No == GenericMethods.GetMessageBox("Do you want to Remove All?", ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                m_FilesTable.Rows.Clear();
            }
            else
            {
                GenericMethods.GetMessageBox("No rows available for the specified operation.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            gridControl1.flexDataGrid.Fit2Size();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // A new dialog replaces the designer instance on each click. It starts at the current
            // text box value when there is one.
            this.folderBrowserDialog1 = new FolderBrowserDialog();

            if (this.txtOutputPath.Text.Trim() != string.Empty)
            {
                this.folderBrowserDialog1.SelectedPath = this.txtOutputPath.Text.Trim();
            }
            else
            {
                if (Configuration.Instance.SignPath != string.Empty)
                {
                    this.folderBrowserDialog1.SelectedPath = Configuration.Instance.OutputFolderPath;
                }
                else
                {
                    this.folderBrowserDialog1.SelectedPath = string.Empty;
                }
            }
            DialogResult dr = this.folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The chosen folder still needs confirmation. Only then do the text box and
                // Configuration.OutputFolderPath change.
                if (DialogResult.No == GenericMethods.GetMessageBox("Do you want to change Output Path ?", ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                this.txtOutputPath.Text = folderBrowserDialog1.SelectedPath;
                SetoutPutPath(folderBrowserDialog1.SelectedPath);
            }
        }

        private void SetoutPutPath(string path)
        {
            Configuration.Instance.OutputFolderPath = path;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.ClosForm();
        }

        #endregion

        #region Cetificate Stuffs
        private void buttonSelectCertificate_Click(object sender, EventArgs e)
        {
            // Opens the signing form in select mode and listens for CertificateSelected to receive
            // the chosen certificate.
            frmSigning signatureForm = new frmSigning();
            signatureForm.Functionality = CapicomFunction.Select;
            signatureForm.CertificateSelected += new EventHandler(signatureForm_CertificateSelected);
            signatureForm.Icon = this.Icon;
            signatureForm.StartPosition = FormStartPosition.CenterScreen;
            signatureForm.ShowDialog();
            signatureForm.Close();
        }

        private void signatureForm_CertificateSelected(object sender, EventArgs e)
        {
            // The sender's ToString value is taken as the certificate serial. It is written both
            // to the first row of the in-memory configuration table and to Configuration.Instance.
            // The whole configuration DataSet is then saved as XML through EncryptedXMLWriter to
            // STPConfig.xml in the application folder.
            txtCertificateNo.Text = sender.ToString();
            DataRow dr = Navigator.Common.GenericFunctions.NavigatorConfiguration.Tables["NavigatorConfig"].Rows[0];
            dr["SerialNo"] = txtCertificateNo.Text.Trim();
            Navigator.Common.Configuration.Instance.SerialNo = txtCertificateNo.Text.Trim();

            EncryptedXMLWriter writer = new EncryptedXMLWriter((Navigator.Common.GenericFunctions.ApplicationPath + "\\" + "STPConfig.xml"));
            writer.Write(dr.Table.DataSet.GetXml());
            writer.Close();
        }

        private void SignFile(ref XCeedCompressor m_XceedZipClass, string outPutFileName, string isoContent, string outputPath, ref OperationResult oResult)
        {
            string encrs = string.Empty;
            // VerifySignature.SignFile returns the text "Success" when it worked and fills encrs
            // with the signature content. Any other returned text is treated as the error message.
            string signatureResult = VerifySignature.SignFile(isoContent, Configuration.Instance.SerialNo, ref encrs);
            if (signatureResult == "Success")
            {
                try
                {
                    // The content file is written and queued before the signature. A later failure
                    // writing the signature therefore leaves the content file written and queued.
                    GenericFunctions.WriteFileData(outPutFileName, isoContent);
                }
                catch (Exception ex1)
                {
                    oResult.Success = false;
                    oResult.Message = ex1.Message;
                    WriteLog(LogMessageType.Error, "SignFile", oResult.Message);
                    return;
                }
                m_XceedZipClass.AddFilesToProcess(outPutFileName);
                // The signature path comes from GetDownloadSignatureFilePath. The zip steps
                // elsewhere look for it under the name with "_Signature" before the extension.
                string downloadSignatureFilePath = GenericFunctions.GetDownloadSignatureFilePath(outPutFileName);
                try
                {
                    GenericFunctions.WriteFileData(downloadSignatureFilePath, encrs);
                }
                catch (Exception ex1)
                {
                    oResult.Success = false;
                    oResult.Message = ex1.Message;
                    WriteLog(LogMessageType.Error, "SignFile", oResult.Message);
                    return;
                }
                m_XceedZipClass.AddFilesToProcess(downloadSignatureFilePath);
            }
            else
            {
                // Signing failed, so the row fails with the returned text. The log entry carries
                // only a display message, without the module, class or method names that WriteLog
                // would set.
                oResult.Success = false;
                oResult.Message = signatureResult;
                LogsMessage logsMessage = new LogsMessage();
                logsMessage.DisplayMessage = signatureResult;
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(logsMessage));
                oResult.Message = signatureResult;
                return;
            }
        }

        #endregion

        private void btnRejectionCodes_Click(object sender, EventArgs e)
        {
            // Reachable only on fundhouse installations, where Load shows and enables this button.
            frmRejectionCodes frm = new frmRejectionCodes();
            frm.Icon = this.Icon;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            frm.Close();
        }

        private void chkSignfiles_CheckedChanged(object sender, EventArgs e)
        {

            // Both branches clear the displayed serial, but Configuration.Instance.SerialNo is
            // left unchanged. That stored value is what ValidateOnSubmit and SignFile use.
            if (((CheckBox)sender).Checked)
            {
                buttonSelectCertificate.Enabled = true;
                txtCertificateNo.Enabled = true;
                txtCertificateNo.Text = "";
            }
            else
            {
                buttonSelectCertificate.Enabled = false;
                txtCertificateNo.Enabled = false;
                txtCertificateNo.Text = "";
            }
        }

        #endregion
    }
}
