namespace Navigator.UI
{
    using System;
    using System.Data;
    using System.Configuration;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Text;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Resources;
    using System.Xml.XPath;
    using Microsoft.Win32;
    using BaseForms;
    using global::Common;
    using DataTypes;
    using Navigator.Common;
    using CAPICOM;
    using C1.Win.C1FlexGrid;
    using Interfaces;
    using ControlLibrary;
    using RENBEMEX.Controls;
    using LogMessageType = Navigator.Common.STPConstants.LogMessageType;

    public class frmSigning : NavigatorBaseForm
    {
        #region Control variable declaration...
        private System.ComponentModel.IContainer components;
        #endregion
        #region Control variable declaration...
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOperation;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private ControlLibrary.GridControl gridControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.CheckBox checkBoxSplit;
        private System.Windows.Forms.CheckBox checkBoxZip;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelSaveLocation;
        private ControlLibrary.RENBEMEXTextBox renbemexTextBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Panel panelSign;
        private Label label1;
        private Button buttonClose;
        private GroupBox groupBox1;
        private Panel panel3;
        private Label labelCert;
        private Button buttonSelectCertificate;
        private ControlLibrary.RENBEMEXTextBox txtCertificateNo;
        private Panel panelCert;
        private GroupBox gbExtension;
        private RadioButton rdnIso;
        private RadioButton rdnTxt;
        private Label lblExtension;
        #endregion


        public static DataTable dt;
        public static DataSet ds;
        public static string selectedZipFile;
        private global::Common.XCeedCompressor m_XceedZipClass;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSigning));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelSign = new System.Windows.Forms.Panel();
            this.panelCert = new System.Windows.Forms.Panel();
            this.gbExtension = new System.Windows.Forms.GroupBox();
            this.rdnIso = new System.Windows.Forms.RadioButton();
            this.rdnTxt = new System.Windows.Forms.RadioButton();
            this.lblExtension = new System.Windows.Forms.Label();
            this.labelCert = new System.Windows.Forms.Label();
            this.txtCertificateNo = new ControlLibrary.RENBEMEXTextBox();
            this.buttonSelectCertificate = new System.Windows.Forms.Button();
            this.renbemexTextBox1 = new ControlLibrary.RENBEMEXTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSaveLocation = new System.Windows.Forms.Label();
            this.checkBoxSplit = new System.Windows.Forms.CheckBox();
            this.checkBoxZip = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonOperation = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.gridControl1 = new ControlLibrary.GridControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.basePanel.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelSign.SuspendLayout();
            this.panelCert.SuspendLayout();
            this.gbExtension.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Size = new System.Drawing.Size(783, 482);
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.gridControl1);
            this.panelControls.Controls.Add(this.panel1);
            this.panelControls.Size = new System.Drawing.Size(783, 456);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 456);
            this.statusPanel.Size = new System.Drawing.Size(783, 26);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 388);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(783, 68);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(783, 68);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelSign);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(777, 48);
            this.panel2.TabIndex = 3;
            // 
            // panelCert
            // 
            this.panelCert.Controls.Add(this.gbExtension);
            this.panelCert.Controls.Add(this.lblExtension);
            // 
            // panelSign
            // 
            this.panelSign.Controls.Add(this.panelCert);
            this.panelSign.Controls.Add(this.renbemexTextBox1);
            this.panelSign.Controls.Add(this.label1);
            this.panelSign.Controls.Add(this.labelSaveLocation);
            this.panelSign.Controls.Add(this.checkBoxSplit);
            this.panelSign.Controls.Add(this.checkBoxZip);
            this.panelSign.Location = new System.Drawing.Point(-3, -4);
            this.panelSign.Name = "panelSign";
            this.panelSign.Size = new System.Drawing.Size(549, 54);
            this.panelSign.TabIndex = 0;
            // 
            // panelCert
            // 
            this.panelCert.Controls.Add(this.labelCert);
            this.panelCert.Controls.Add(this.txtCertificateNo);
            this.panelCert.Controls.Add(this.buttonSelectCertificate);
            this.panelCert.Location = new System.Drawing.Point(0, 1);
            this.panelCert.Name = "panelCert";
            this.panelCert.Size = new System.Drawing.Size(343, 26);
            this.panelCert.TabIndex = 37;
            // 
            // gbExtension
            // 
            this.gbExtension.Controls.Add(this.rdnIso);
            this.gbExtension.Controls.Add(this.rdnTxt);
            this.gbExtension.Location = new System.Drawing.Point(110, 0);
            this.gbExtension.Name = "gbExtension";
            this.gbExtension.Size = new System.Drawing.Size(85, 19);
            this.gbExtension.TabIndex = 38;
            this.gbExtension.TabStop = false;
            this.gbExtension.Text = "groupBox2";
            // 
            // rdnIso
            // 
            this.rdnIso.AutoSize = true;
            this.rdnIso.Location = new System.Drawing.Point(43, 3);
            this.rdnIso.Name = "rdnIso";
            this.rdnIso.Size = new System.Drawing.Size(43, 17);
            this.rdnIso.TabIndex = 1;
            this.rdnIso.TabStop = true;
            this.rdnIso.Text = "ISO";
            this.rdnIso.UseVisualStyleBackColor = true;
            // 
            // rdnTxt
            // 
            this.rdnTxt.AutoSize = true;
            this.rdnTxt.Location = new System.Drawing.Point(0, 3);
            this.rdnTxt.Name = "rdnTxt";
            this.rdnTxt.Size = new System.Drawing.Size(43, 17);
            this.rdnTxt.TabIndex = 0;
            this.rdnTxt.TabStop = true;
            this.rdnTxt.Text = "TXT";
            this.rdnTxt.UseVisualStyleBackColor = true;
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new System.Drawing.Point(6, 4);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(101, 13);
            this.lblExtension.TabIndex = 37;
            this.lblExtension.Text = "Output Extension : ";
            // 
            // labelCert
            // 
            this.labelCert.AutoSize = true;
            this.labelCert.Location = new System.Drawing.Point(5, 7);
            this.labelCert.Name = "labelCert";
            this.labelCert.Size = new System.Drawing.Size(80, 13);
            this.labelCert.TabIndex = 36;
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
            this.txtCertificateNo.InputTypes = ControlLibrary.AllowedInputTypes.Text;
            this.txtCertificateNo.Location = new System.Drawing.Point(86, 3);
            this.txtCertificateNo.MaxCharLength = 255;
            this.txtCertificateNo.Name = "txtCertificateNo";
            this.txtCertificateNo.Precision = 2;
            this.txtCertificateNo.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertificateNo.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtCertificateNo.PromptText = "";
            this.txtCertificateNo.ReadOnly = true;
            this.txtCertificateNo.SelectTextOnEnter = false;
            this.txtCertificateNo.Size = new System.Drawing.Size(215, 21);
            this.txtCertificateNo.TabIndex = 34;
            this.txtCertificateNo.TabStop = false;
            this.txtCertificateNo.Visible = false;
            // 
            // buttonSelectCertificate
            // 
            this.buttonSelectCertificate.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonSelectCertificate.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectCertificate.Image")));
            this.buttonSelectCertificate.Location = new System.Drawing.Point(306, 3);
            this.buttonSelectCertificate.Name = "buttonSelectCertificate";
            this.buttonSelectCertificate.Size = new System.Drawing.Size(32, 21);
            this.buttonSelectCertificate.TabIndex = 0;
            this.buttonSelectCertificate.UseVisualStyleBackColor = false;
            this.buttonSelectCertificate.Visible = false;
            this.buttonSelectCertificate.Click += new System.EventHandler(this.buttonSelectCertificate_Click);
            // 
            // renbemexTextBox1
            // 
            this.renbemexTextBox1.AllowBlanks = true;
            this.renbemexTextBox1.AllowCopyPaste = true;
            this.renbemexTextBox1.AllowMouseHover = false;
            this.renbemexTextBox1.AllowSpace = true;
            this.renbemexTextBox1.AllowSpecialChars = true;
            this.renbemexTextBox1.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTextBox1.InputTypes = ((ControlLibrary.AllowedInputTypes)((ControlLibrary.AllowedInputTypes.Char | ControlLibrary.AllowedInputTypes.DateTime)));
            this.renbemexTextBox1.Location = new System.Drawing.Point(86, 30);
            this.renbemexTextBox1.MaxCharLength = 256;
            this.renbemexTextBox1.Name = "renbemexTextBox1";
            this.renbemexTextBox1.Precision = 2;
            this.renbemexTextBox1.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBox1.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBox1.PromptText = "";
            this.renbemexTextBox1.SelectTextOnEnter = false;
            this.renbemexTextBox1.Size = new System.Drawing.Size(450, 21);
            this.renbemexTextBox1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Output Path :";
            // 
            // labelSaveLocation
            // 
            this.labelSaveLocation.AutoSize = true;
            this.labelSaveLocation.Location = new System.Drawing.Point(-356, 7);
            this.labelSaveLocation.Name = "labelSaveLocation";
            this.labelSaveLocation.Size = new System.Drawing.Size(81, 13);
            this.labelSaveLocation.TabIndex = 9;
            this.labelSaveLocation.Text = "&Save Location :";
            // 
            // checkBoxSplit
            // 
            this.checkBoxSplit.AutoSize = true;
            this.checkBoxSplit.Checked = true;
            this.checkBoxSplit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSplit.Location = new System.Drawing.Point(402, 6);
            this.checkBoxSplit.Name = "checkBoxSplit";
            this.checkBoxSplit.Size = new System.Drawing.Size(68, 17);
            this.checkBoxSplit.TabIndex = 0;
            this.checkBoxSplit.Text = "S&plit files";
            this.checkBoxSplit.UseVisualStyleBackColor = true;
            // 
            // checkBoxZip
            // 
            this.checkBoxZip.AutoSize = true;
            this.checkBoxZip.Checked = true;
            this.checkBoxZip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZip.Location = new System.Drawing.Point(477, 6);
            this.checkBoxZip.Name = "checkBoxZip";
            this.checkBoxZip.Size = new System.Drawing.Size(62, 17);
            this.checkBoxZip.TabIndex = 1;
            this.checkBoxZip.Text = "&Zip files";
            this.checkBoxZip.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonAdd);
            this.panel3.Controls.Add(this.buttonBrowse);
            this.panel3.Controls.Add(this.buttonClose);
            this.panel3.Controls.Add(this.buttonRemove);
            this.panel3.Controls.Add(this.buttonOperation);
            this.panel3.Controls.Add(this.buttonRemoveAll);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(546, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(231, 48);
            this.panel3.TabIndex = 8;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(3, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(3, 26);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 3;
            this.buttonBrowse.Text = "&Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(153, 26);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(79, 3);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "&Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonOperation
            // 
            this.buttonOperation.Location = new System.Drawing.Point(78, 26);
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.Size = new System.Drawing.Size(75, 23);
            this.buttonOperation.TabIndex = 4;
            this.buttonOperation.Text = "Operation";
            this.buttonOperation.UseVisualStyleBackColor = true;
            this.buttonOperation.Click += new System.EventHandler(this.buttonOperation_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Location = new System.Drawing.Point(153, 3);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveAll.TabIndex = 2;
            this.buttonRemoveAll.Text = "Remove A&ll";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.ColumnNameForDefaultsort = "";
            this.gridControl1.DataSource = null;
            this.gridControl1.DefaultSortFlag = C1.Win.C1FlexGrid.SortFlags.Descending;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EligibleForDefaultSort = true;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.NumberOfRowsPerPage = 50;
            this.gridControl1.RefreshInterval = 0;
            this.gridControl1.Size = new System.Drawing.Size(783, 388);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.TimeFormat = ControlLibrary.DateFormat.yyyy_MM_dd_hh_mm_ss;
            this.gridControl1.ValueFormat = ControlLibrary.ValueFormat.EnhancedWithoutPrecision;
            this.gridControl1.ValueProfile = ControlLibrary.ValueProfile.RoundWithSuccessor;
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmSigning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 482);
            this.MinimumSize = new System.Drawing.Size(791, 38);
            this.Name = "frmSigning";
            this.Text = "CapicomTest";
            this.Load += new System.EventHandler(this.CapicomTest_Load);
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.basePanel.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelSign.ResumeLayout(false);
            this.panelSign.PerformLayout();
            this.panelCert.ResumeLayout(false);
            this.panelCert.PerformLayout();
            this.gbExtension.ResumeLayout(false);
            this.gbExtension.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public frmSigning()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            rdnTxt.Checked = true;

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSigning_FormClosing);
        }

        #region Lock and Unlock control...
        /// <summary>
        /// This method is used to lock the controls on the form.
        /// It should be used to active locking on form
        /// </summary>
        protected override void LockControls()
        {
            buttonAdd.Enabled = false;
            buttonBrowse.Enabled = false;
            buttonClose.Enabled = false;
            buttonOperation.Enabled = false;
            buttonRemove.Enabled = false;
            buttonRemoveAll.Enabled = false;
            
            base.LockControls();
        }

        /// <summary>
        /// This method is used to unlock the controls on the form.
        /// It should be used to active unlocking on form
        /// </summary>
        protected override void UnLockControls()
        {
            buttonAdd.Enabled = true;
            buttonBrowse.Enabled = true;
            buttonClose.Enabled = true;
            buttonOperation.Enabled = true;
            buttonRemove.Enabled = true;
            buttonRemoveAll.Enabled = true;
            base.UnLockControls();
        } 
        #endregion

        /// <summary>
        /// A failed configuration save on close is logged and does not stop the form from closing.
        /// </summary>
        private void frmSigning_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                Navigator.Common.Configuration.Instance.Save();
            }
            catch (Exception ex)
            {
                LogsMessage logsMessage = new LogsMessage();
                logsMessage.DisplayMessage = ex.Message.ToString();
                Navigator.Manager.GetInstance().LogsAddedMethod(null, new UsableEventArgs(logsMessage));
            }
        }

        #region Properties...
        /// <summary>
        /// It is an abstract read only property and it returns 
        /// the string containing the name of the current form.
        /// </summary> 
        public override string ViewName
        {
            get
            {
                if (m_Functionality == CapicomFunction.SelectCert)
                {
                    return "Select Certificate";
                }
                else if (m_Functionality == CapicomFunction.File)
                {
                    return "Sign File";
                }
                else if (m_Functionality == CapicomFunction.Verify)
                {
                    return "Sign Verify";
                }
                else
                {
                    return "Sign Verify";
                }
            }
        }
        #endregion

        

        #region Events

        /// <summary>
        /// Event to get the selected certificate no 
        /// </summary>
        public event EventHandler CertificateSelected;
        /// <summary>
        /// Event to get the selected zip file
        /// </summary>
        public event EventHandler ZipFileSelected;
        #endregion
               

        #region member variables...
        /// <summary>
        /// Capiocm functionlity
        /// </summary>
        private CapicomFunction m_Functionality;
        private DataTable m_FilesTable;
        #endregion

        #region Form Event Handling...
        /// <summary>
        /// Capicom functionlity
        /// </summary>
        public CapicomFunction Functionality
        {
            get
            {
                return m_Functionality;
            }
            // Setting the mode changes which panels show. The certificate panel appears in sign
            // mode only when a broker, fund-house or custodian licence includes Signature.
            set
            {
                m_Functionality = value;
                if (value == CapicomFunction.SelectCert)
                {
                    panel1.Visible = false;
                    panelCert.Visible = false;
                }
                else if (value == CapicomFunction.File)
                {
                    panel1.Visible = true;
                    panelSign.Visible = true;                 
                    buttonOperation.Text = "Sig&n";
                    buttonBrowse.Visible = true;

                    if ((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerFunctionality.Signing) == BrokerFunctionality.Signing || (LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundHouseFunctionality.Signing) == FundHouseFunctionality.Signing
                       || (LicenseConstants.Instance.CustodianSubscribedFunctionality & CustodianFunctionality.Signing) == CustodianFunctionality.Signing)
                       
                    {
                        panelCert.Visible = true;
                        txtCertificateNo.Text = Configuration.Instance.SerialNo;
                    }
                    else
                    {
                        panelCert.Visible = false;
                    }
                }
                else if (value == CapicomFunction.Verify)
                {
                    panel1.Visible = true;
                    panelSign.Visible = false;
                    buttonOperation.Text = "&Verify";
                    buttonBrowse.Visible = false;  
                    panelCert.Visible = false;                 
                }
                else if (value == CapicomFunction.IndividualZipContents)
                {
                    panel1.Visible = false;
                    // In IndividualZipContents mode the grid fills the form and the status bar is
                    // hidden.
                    gridControl1.flexDataGrid.Fit2Size();
                    panelCert.Visible = false; ;
                    statusPanel.Visible = false;
                }
            }
        }
        #endregion

        #region Initialisation
        /// <summary>
        /// Builds the column layout for the current mode, fills it for certificate selection, and
        /// binds the grid. Functionality must be set before the form loads, or no table is created.
        /// </summary>
        private void CapicomTest_Load(object sender, System.EventArgs e)
        {
            InitialiseFilesTable();
            if (m_Functionality == CapicomFunction.SelectCert)
            {
                // Lists certificates from the current user's "My" store, opened read-only. The
                // CAPICOM collection is 1-based, so the loop runs from 1 to Count.
                CAPICOM.Store MyStore = new CAPICOM.StoreClass();
                MyStore.Open(CAPICOM_STORE_LOCATION.CAPICOM_CURRENT_USER_STORE, "My", CAPICOM_STORE_OPEN_MODE.CAPICOM_STORE_OPEN_READ_ONLY);

                CAPICOM.Certificates Filtered = (CAPICOM.Certificates)MyStore.Certificates;
                for (int i = 1; i <= Filtered.Count; i++)
                {
                    CAPICOM.Certificate Cert = (CAPICOM.Certificate)Filtered[i];
                    CertificateDetails certDetails = new CertificateDetails(Cert.IssuerName, Cert.SerialNumber, Cert.SubjectName, Cert.Thumbprint);
                    DataRow Row = m_FilesTable.NewRow();
                    Row[0] = certDetails.IssuerName;
                    Row[1] = certDetails.SerialNumber;
                    m_FilesTable.Rows.Add(Row);


                }

            }
            // This reads the static selectedZipFile and ds that the parent verify form set; the
            // zip's table is then bound like the form's own a few lines below.
            if (m_Functionality == CapicomFunction.IndividualZipContents)
            {
                // The file name without extension is used as the key, matching the table name set
                // in DoOperation.
                string indivZipFileName = Path.GetFileNameWithoutExtension(selectedZipFile.Remove(0, selectedZipFile.LastIndexOf("\\") + 1));

                m_FilesTable = ds.Tables[indivZipFileName];
            }
            
            // The handler is attached to DoubleClick, so a single click does not select a
            // certificate or open zip contents.
            gridControl1.FlexDataGrid.Grid.DoubleClick += new System.EventHandler(this.Grid_Click);
            gridControl1.DataSource = m_FilesTable;
            gridControl1.flexDataGrid.Grid.SelectionMode = SelectionModeEnum.ListBox;
            gridControl1.flexDataGrid.Grid.FocusRect = FocusRectEnum.None;
            gridControl1.flexDataGrid.Grid.Styles.Highlight.BackColor=Color.Black;
            gridControl1.flexDataGrid.Grid.Styles.Highlight.ForeColor = Color.White;
            gridControl1.flexDataGrid.Grid.Styles.Highlight.TextEffect = TextEffectEnum.Flat;
            gridControl1.flexDataGrid.ShowGroups = false;
            buttonAdd.Focus();
            this.ActiveControl = buttonAdd;
            gridControl1.flexDataGrid.Fit2Size();
            renbemexTextBox1.Text = GetOutPuthPath();

        }

        /// <summary>
        /// In sign mode a typed path takes priority over the saved SignPath. Other modes use no
        /// output path.
        /// </summary>
        private string GetOutPuthPath()
        {

            if (this.Functionality == CapicomFunction.File)
            {
                return (renbemexTextBox1.Text.Trim() == string.Empty) ? Configuration.Instance.SignPath : renbemexTextBox1.Text.Trim();
            }
            return string.Empty;
        }

        private void Grid_Click(object sender, System.EventArgs e)
        {
            if (m_Functionality == CapicomFunction.SelectCert)
            {
                // A selection row of 0 is the header, so only data rows act.
                if (gridControl1.flexDataGrid.Grid.Selection.r1 > 0)
                {
                    // Column 1 holds the serial number. It is passed as the event sender, and the
                    // form then closes.
                    string certificateNo = gridControl1.flexDataGrid.Grid.GetData(gridControl1.flexDataGrid.Grid.Selection.TopRow, 1).ToString();
                    if (CertificateSelected != null)
                    {
                        CertificateSelected(certificateNo, EventArgs.Empty);

                    }
                    this.Close();
                }

            }
            else if (m_Functionality == CapicomFunction.Verify)
            {

                if ((gridControl1.flexDataGrid).Grid.Selection.r1 > 0)
                {
                    // Cell values are read by column name, so these lookups rely on the names from
                    // FileDetails.
                    selectedZipFile = ((gridControl1.flexDataGrid).Grid.GetData((gridControl1.flexDataGrid).Grid.Selection.TopRow, "File Name")).ToString();
                    string actionStatus = (((gridControl1.flexDataGrid).Grid.GetData((gridControl1.flexDataGrid).Grid.Selection.TopRow, "Message Status"))).ToString();
                    if (this.ZipFileSelected != null)
                    {
                        this.ZipFileSelected(selectedZipFile, EventArgs.Empty);
                    }

                    // A contents window opens only for a zip row that already has a status,
                    // meaning it has been verified.
                    if (actionStatus != "" && (Path.GetExtension(selectedZipFile)).ToUpper() == ".ZIP")
                    {
                        frmSigning indiZipContents = new frmSigning();
                        indiZipContents.Functionality = CapicomFunction.IndividualZipContents;
                        indiZipContents.ZipFileSelected += new EventHandler(zipIndiForm_zipFileSelected);
                        indiZipContents.Icon = this.Icon;
                        indiZipContents.StartPosition = FormStartPosition.CenterScreen;
                        gridControl1.flexDataGrid.Fit2Size();
                        indiZipContents.ShowDialog(); 
                        indiZipContents.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The columns depend on the mode. Sign and verify tables are keyed on File Name so
        /// duplicates are refused. The colour rules then mark Processed rows in green and Failed
        /// rows in red.
        /// </summary>
        private void InitialiseFilesTable()
        {
            if (m_Functionality == CapicomFunction.SelectCert)
            {
                m_FilesTable = new DataTable();
                m_FilesTable.Columns.Add(new DataColumn("Certificate Issuer Name", typeof(System.String)));
                m_FilesTable.Columns.Add(new DataColumn("Serial Number", typeof(System.String)));
            }
            else if (m_Functionality == CapicomFunction.Verify)
            {
                m_FilesTable = new DataTable();
                DataTableManupilator.InitializeDataColumns(m_FilesTable, typeof(FileDetails));
                m_FilesTable.PrimaryKey = new DataColumn[] { m_FilesTable.Columns["File Name"] };


            }
            else if (m_Functionality == CapicomFunction.File)
            {
                m_FilesTable = new DataTable();
                m_FilesTable.Columns.Add(new DataColumn("File Name", typeof(System.String)));
                m_FilesTable.Columns.Add(new DataColumn("Message Status", typeof(System.String)));
                m_FilesTable.Columns.Add(new DataColumn("Action Status", typeof(StatusFlag)));
                m_FilesTable.PrimaryKey = new DataColumn[] { m_FilesTable.Columns["File Name"] };


            }

            RENBEMEX.Controls.Expression condition1 = new RENBEMEX.Controls.Expression("Success", ComparisionType.Equal, ExpressionType.AND, new string[] { "Action Status" }, new object[] { StatusFlag.Processed }, new RENBEMEX.Controls.Condition[1]);
            condition1.AddAction(new RENBEMEX.Controls.Action("Success", ActionType.ForeColor, Color.White, Color.Green,null,null,false));
            gridControl1.flexDataGrid.AddExpression(condition1);

            RENBEMEX.Controls.Expression condition2 = new RENBEMEX.Controls.Expression("Failure", ComparisionType.Equal, ExpressionType.AND, new string[] { "Action Status" }, new object[] { StatusFlag.Failed }, new RENBEMEX.Controls.Condition[1]);
            condition2.AddAction(new RENBEMEX.Controls.Action("Failure", ActionType.ForeColor, Color.White, Color.Red,null,null,false));
            gridControl1.flexDataGrid.AddExpression(condition2);


        }
        #endregion

        #region Control Events

        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|ISO files (*.iso)|*.iso|ZIP files (*.zip)|*.zip|All files (*.*)|*.*";
            openFileDialog1.FileName = string.Empty;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                IOperationResult operationResult = new OperationResult(true); ;
                if (!operationResult.Success)
                {
                    GenericMethods.GetMessageBox(operationResult.Message, this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                bool isprocesscompleted = false;
                if (m_FilesTable.Rows.Count > 0)
                {
                    for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                    {
                        // New files may be added only while at least one existing row still has no
                        // status or is Waiting. A grid whose rows are all finished must be cleared
                        // first.
                        isprocesscompleted = ((m_FilesTable.Rows[i]["Action Status"] == DBNull.Value) || ((StatusFlag)m_FilesTable.Rows[i]["Action Status"] == StatusFlag.Waiting));
                        if (isprocesscompleted)
                        {
                            break;
                        }
                    }
                    if (!isprocesscompleted)
                    {
                        GenericMethods.GetMessageBox("Processing for some of the files has already been completed, please remove these from the grid before adding new files", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            // Grid row 0 is the header, so a count above 1 means the grid holds data.
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
            {
                gridControl1.flexDataGrid.Fit2Size();
                if (gridControl1.flexDataGrid.Grid.Cols[1].Width < 10)
                {
                    // A column narrower than 10 pixels after fitting is taken as collapsed and
                    // widened to 105.
                    gridControl1.flexDataGrid.Grid.Cols[1].Width = 105;
                }
                gridControl1.flexDataGrid.Grid.Cols[2].Width = 50;
            }
            
        }

        /// <summary>
        /// Adds picked files to the grid table after checking them. Each kind of rejection is
        /// gathered and reported in one message box at the end, with no per-file prompt except for
        /// signature files.
        /// </summary>
        private void AddToDatatable(string[] files)
        {

            string alreadyExisting = string.Empty;
            string invalidFiles = string.Empty;
            string containsInvalidFiles = string.Empty;
            string diffrentExtension = string.Empty;
            gridControl1.flexDataGrid.Grid.ExtendLastCol = true;
            string directoryName = string.Empty;
            for (int count = 0; count < files.Length; count++)
            {
                // Only .txt, .iso and .zip files are accepted. The check ignores case because the
                // extension is upper-cased first.
                if (Path.GetExtension(files[count]).ToUpper() != ".ISO" && Path.GetExtension(files[count]).ToUpper() != ".TXT" && Path.GetExtension(files[count]).ToUpper() != ".ZIP")
                {
                    invalidFiles += files[count] + ", ";

                }
                else if (files[count].ToString().Contains("_Signature"))
                {
                    GenericMethods.GetMessageBox("File - Cannot add signature file.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DataRow row = m_FilesTable.NewRow();
                    row["File Name"] = files[count];
                    string invalidBefore = containsInvalidFiles;
                    // A zip is unpacked into a new temporary folder only to check what it
                    // contains. The folder is then deleted, and the zip is added as one row.
                    if ((Path.GetExtension(files[count]).ToUpper() == ".ZIP"))
                    {
                        string zipfilename = Convert.ToString(files[count]);
                        directoryName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }


                        XCeedCompressor m_XceedZipClass = new XCeedCompressor();
                        m_XceedZipClass.ZipFileName = zipfilename;
                        m_XceedZipClass.UnZipFolderName = directoryName;
                        m_XceedZipClass.UnZip();
                        string[] subfiles = Directory.GetFiles(directoryName, "*.*", SearchOption.AllDirectories);
                        foreach (string subfile in subfiles)
                        {
                            if (Path.GetExtension(subfile).ToUpper() != ".TXT" && Path.GetExtension(subfile).ToUpper() != ".ISO")
                            {
                                // The zip's name is added once for each bad entry, so the message
                                // can list the same zip more than once.
                                containsInvalidFiles += zipfilename + ", ";
                            }
                        }
                        foreach (string subfileToBeDeleted in Directory.GetFiles(directoryName))
                        {
                            File.Delete(subfileToBeDeleted);
                        }

                        if (Directory.Exists(directoryName))
                        {
                            Directory.Delete(directoryName, true);
                        }
                        
                    }
                    // Only a zip that was itself listed as holding a bad entry is left out.
                    if (containsInvalidFiles == invalidBefore)
                    {
                        // File Name is the primary key, so Find spots a duplicate before Add would
                        // throw ConstraintException.
                        if ((m_FilesTable.Rows.Find(row["File Name"]) == null))
                        {
                            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
                            {


                                m_FilesTable.Rows.Add(row);
                                if ((Path.GetExtension(files[count]).ToUpper() == ".ZIP"))
                                {
                                    // The zip option is disabled once a zip has been added, and
                                    // removing rows enables it again.
                                    checkBoxZip.Enabled = false;
                                }
                                else
                                {
                                    // Columns from index 3 onward are made visible again for
                                    // non-zip files.
                                    for (int k = 3; k < gridControl1.flexDataGrid.Grid.Cols.Count; k++)
                                    {
                                        gridControl1.flexDataGrid.Grid.Cols[k].Visible = true;
                                    }
                                    checkBoxZip.Enabled = true;
                                }
                            }

                            else
                            {
                                m_FilesTable.Rows.Add(row);

                                if ((Path.GetExtension(files[count]).ToUpper() == ".ZIP"))
                                {
                                    checkBoxZip.Enabled = false;
                                }
                                else
                                {
                                    for (int k = 3; k < gridControl1.flexDataGrid.Grid.Cols.Count; k++)
                                    {
                                        gridControl1.flexDataGrid.Grid.Cols[k].Visible = true;
                                    }
                                    checkBoxZip.Enabled = true;
                                }

                            }
                           

                        }
                        else
                        {
                            alreadyExisting += files[count] + ", ";
                        }
                    }
                }

            }
            if (invalidFiles != string.Empty)
            {
                // This trims the trailing ", " separator. The same is done for each list below.
                invalidFiles = invalidFiles.Remove(invalidFiles.Length - 2, 2);
                GenericMethods.GetMessageBox("File :- " + invalidFiles + " is not valid .txt or .iso or .zip file.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            if (containsInvalidFiles != string.Empty)
            {
                containsInvalidFiles = containsInvalidFiles.Remove(containsInvalidFiles.Length - 2, 2);
                GenericMethods.GetMessageBox("File :- " + containsInvalidFiles + " contains file(s) with extension other than .txt or .iso.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            if (alreadyExisting != string.Empty)
            {
                alreadyExisting = alreadyExisting.Remove(alreadyExisting.Length - 2, 2);
                GenericMethods.GetMessageBox("File(s) - " + alreadyExisting + " already exists in the grid.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            if (diffrentExtension != string.Empty)
            {
                diffrentExtension = diffrentExtension.Remove(diffrentExtension.Length - 2, 2);
                GenericMethods.GetMessageBox("Files of different extension cannot be added.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }



        private void buttonRemove_Click(object sender, System.EventArgs e)
        {
            if ((gridControl1.flexDataGrid.Grid).Selection.r1 > 0)
            {
                if (DialogResult.No == GenericMethods.GetMessageBox("Do you want to Remove?", this.ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                CellRange currentCell = (gridControl1.flexDataGrid.Grid).Selection;
                // The loop runs once for each selected row but always removes the row at r1. After
                // each removal the next selected row moves up into r1.
                for (int currentRow = currentCell.r2; currentRow >= currentCell.r1; currentRow--)
                {
                    m_FilesTable.Rows.Remove(m_FilesTable.Rows.Find((gridControl1.flexDataGrid.Grid).Rows[currentCell.r1]["File Name"]));
                }
                checkBoxZip.Enabled = true;
                this.tlStripMessageLabel.Text = "";
                return;
            }
            if ((gridControl1.flexDataGrid.Grid).Rows.Count > 1)
            {
                GenericMethods.GetMessageBox("No rows selected for the specified operation.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                GenericMethods.GetMessageBox("No rows available for the specified operation.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }

        private void buttonOperation_Click(object sender, System.EventArgs e)
        {
            this.InitiateUpdate();
        }

        /// <summary>
        /// Updates the data to be saved.
        /// </summary>
        protected override void UpdateInfo(object sender, EventArgs e)
        {
            this.DoOperation();
            base.UpdateInfo(sender, e);
        }

        /// <summary>
        /// This blocks the operation unless at least one row is waiting. In sign mode it also needs
        /// an output path that already exists.
        /// </summary>
        protected override bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
        {
            bool isReadyForOperation = false;
            if (m_Functionality == CapicomFunction.File || m_Functionality == CapicomFunction.Verify)
            {
                for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                {
                    if ((m_FilesTable.Rows[i]["Action Status"] == DBNull.Value) || ((StatusFlag)m_FilesTable.Rows[i]["Action Status"] == StatusFlag.Waiting))
                    {
                        isReadyForOperation = true;
                        break;
                    }

                }

                if (!isReadyForOperation)
                {
                    errorCtrl = gridControl1;
                    errrorString = "None of the selected files are eligible for the operation!";
                    return false;

                }
                if (m_Functionality == CapicomFunction.File)
                {
                    // The empty check uses the text as typed, while the existence check trims it
                    // first.
                    if (this.renbemexTextBox1.Text == string.Empty)
                    {
                        errorCtrl = this.renbemexTextBox1;
                        buttonBrowse.Focus();
                        errrorString = "Please select an output path first";
                        return false;
                    }
                    if (!Directory.Exists(this.renbemexTextBox1.Text.Trim()))
                    {
                        errorCtrl = this.renbemexTextBox1;
                        this.renbemexTextBox1.Focus();
                        errrorString = "Please select a valid output path";
                        return false;
                    }
                    
                }
            }
            errorCtrl = null;
            errrorString = "";
            return true;
        }
        /// <summary>
        /// Runs the chosen operation over every row of the files table and raises the update event
        /// with one summary result. In sign mode zip rows and plain rows are signed in two separate
        /// batches. In verify mode each waiting row is checked and its outcome is written back into
        /// the same row.
        /// </summary>
        private void DoOperation()
        {

            StringBuilder content = new StringBuilder();
            OperationResult result = new OperationResult(true);
            result.Message = "Operation completed successfully";
            LogsMessage logMessage = new LogsMessage();
            logMessage.LogMessageType = STPConstants.LogMessageType.Status_Messages;
            bool isOperationLogInformation = false;
            bool isOperationLogWanring = false;
            string zippingStatus = string.Empty;
            string[] unzipfiles;
            string sourceZipFileSignature=string.Empty;
            string sourceZipFile=string.Empty;
            int noOfFilesSelected = 0;
            int noOfFilesProcessed = 0;
            int noOffilesFailed = 0;
            ds = new DataSet();
            if (this.m_Functionality == CapicomFunction.File)
            {
                string extension = string.Empty;
                // The output extension follows the radio buttons. The constructor checks TXT, so
                // it is never empty unless both buttons are cleared.
                if (rdnTxt.Checked) extension = ".txt";
                if (rdnIso.Checked) extension = ".iso";
                DataTable dtZip = new DataTable();
                DataTable dtOthers = new DataTable();
                // Copy keeps the schema, including the primary key on File Name, and Clear then
                // empties the rows. Rows are added with the file name alone and the other columns
                // stay null.
                dtZip = m_FilesTable.Copy();
                dtOthers  = m_FilesTable.Copy();
                dtZip.Rows.Clear();
                dtOthers.Rows.Clear();
                for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                {
                    string filename = m_FilesTable.Rows[i]["File Name"].ToString();
                    if ((Path.GetExtension(filename).ToUpper() == ".ZIP"))
                    {
                        dtZip.NewRow();
                        dtZip.Rows.Add(filename);

                    }
                    else
                    {
                        dtOthers.NewRow();
                        dtOthers.Rows.Add(filename);
                    }
                }
                // Zip and plain files are signed in separate Signer calls. Each call replaces
                // result, so when both kinds are present only the later result survives.
                if (dtZip.Rows.Count > 0)
                {
                    Signer signer = new Signer(this.checkBoxZip.Checked, this.checkBoxSplit.Checked, extension);
                    result = (OperationResult)signer.Sign(dtZip, this.renbemexTextBox1.Text, this.Manager);
                    // The first zip row is used to name the log entry. With several zips, only the
                    // first zip's name appears in the "_Signed.zip" message.
                    string filenamedt = dtZip.Rows[0]["File Name"].ToString();
                    string filename = string.Empty;
                    string fileExtension = (Path.GetExtension(filenamedt));
                    DataTable dt = new DataTable();
                  
                    dt = (DataTable)result.Obj;
                    for (int rowcount = 0; rowcount < dt.Rows.Count; rowcount++)
                    {
                        // Result rows are either contained files or the zip itself. Only contained
                        // files are counted as selected, processed or failed.
                        if (Path.GetExtension(dt.Rows[rowcount]["File Name"].ToString()).ToUpper() != ".ZIP")
                        {
                            string[] split = dt.Rows[rowcount]["File Name"].ToString().Split(Convert.ToChar(@"\"));
                            filename = split[split.Length - 1].ToString();
                            noOfFilesSelected++;
                        }
                        else
                        {
                            filename = dt.Rows[rowcount]["File Name"].ToString();
                        }
                        // Action Status is compared by its string form. "2" counts as success and
                        // "1" as a warning, and anything else is logged as an error.
                        if (dt.Rows[rowcount]["Action Status"].ToString() == "2")
                        {
                            WriteLog(LogMessageType.Status_Messages, filename + " - " + dt.Rows[rowcount]["Message Status"].ToString());
                            if (Path.GetExtension(dt.Rows[rowcount]["File Name"].ToString()).ToString().ToUpper() != ".ZIP")
                            {
                                noOfFilesProcessed++;
                            }
                        }
                        else
                        {
                            WriteLog(LogMessageType.Error_Messages, filename + " - " + dt.Rows[rowcount]["Message Status"].ToString());

                            if (Path.GetExtension(dt.Rows[rowcount]["File Name"].ToString()).ToString().ToUpper() != ".ZIP")
                            {
                                noOffilesFailed++;
                            }
                        }
                        if (dt.Rows[rowcount]["Action Status"].ToString() == "1")
                        {
                            isOperationLogWanring = true;
                        }

                    }
                    // The success line names "<zip name>_Signed.zip" in the output folder. It is
                    // written only when no contained file failed.
                    if (noOffilesFailed == 0)
                    {
                        string[] splitzipfilesourcename = filenamedt.ToString().Split(Convert.ToChar(@"\"));
                        string zipfilesourcename = splitzipfilesourcename[splitzipfilesourcename.Length - 1];
                        zipfilesourcename = Path.GetFileNameWithoutExtension(zipfilesourcename) + "_Signed.zip";
                        logMessage.DisplayMessage = "Signing successful. File generated : " + this.renbemexTextBox1.Text + "\\" + zipfilesourcename;
                        Navigator.Manager.GetInstance().LogsAddedMethod(null, new UsableEventArgs(logMessage));
                    }


                }
                if (dtOthers.Rows.Count > 0)
                {
                    Signer signer = new Signer(this.checkBoxZip.Checked, this.checkBoxSplit.Checked, extension);
                    result = (OperationResult)signer.Sign(dtOthers, this.renbemexTextBox1.Text, this.Manager);

                    for (int rowcount = 0; rowcount < dtOthers.Rows.Count; rowcount++)
                    {
                        if (dtOthers.Rows[rowcount]["Action Status"].ToString() == "2")
                        {
                            WriteLog(LogMessageType.Status_Messages, dtOthers.Rows[rowcount]["File Name"].ToString() + " - " + dtOthers.Rows[rowcount]["Message Status"].ToString());
                            // A file counts as processed only when the Signer returned a result
                            // object, even if the row says success.
                            if (result.Obj != null)
                            {
                                noOfFilesProcessed++;
                            }
                        }
                        else
                        {
                            WriteLog(LogMessageType.Error_Messages, dtOthers.Rows[rowcount]["File Name"].ToString() + " - " + dtOthers.Rows[rowcount]["Message Status"].ToString());
                            noOffilesFailed++;
                        }
                    }
                    noOfFilesSelected += dtOthers.Rows.Count;
                }
                
                 // Outcomes are copied back into m_FilesTable by matching file names, because the
                 // signing tables are copies and changing them does not touch the grid's table.
                 for (int mainfilerowcount = 0; mainfilerowcount < m_FilesTable.Rows.Count; mainfilerowcount++)
                {
                    for (int zipfilerowcount = 0; zipfilerowcount < dtZip.Rows.Count; zipfilerowcount++)
                    {
                        if (Convert.ToString(m_FilesTable.Rows[mainfilerowcount]["File Name"]) == Convert.ToString(dtZip.Rows[zipfilerowcount]["File Name"]))
                        {
                            m_FilesTable.Rows[mainfilerowcount]["Message Status"] = dtZip.Rows[zipfilerowcount]["Message Status"];
                            m_FilesTable.Rows[mainfilerowcount]["Action Status"] = dtZip.Rows[zipfilerowcount]["Action Status"];
                        }
                    }
                    for (int othersfilerowcount = 0; othersfilerowcount < dtOthers.Rows.Count; othersfilerowcount++)
                    {
                        if (Convert.ToString(m_FilesTable.Rows[mainfilerowcount]["File Name"]) == Convert.ToString(dtOthers.Rows[othersfilerowcount]["File Name"]))
                        {
                            m_FilesTable.Rows[mainfilerowcount]["Message Status"] = dtOthers.Rows[othersfilerowcount]["Message Status"];
                            m_FilesTable.Rows[mainfilerowcount]["Action Status"] = dtOthers.Rows[othersfilerowcount]["Action Status"];
                        }
                    }
                }

                WriteLog(LogMessageType.Status_Messages, "No. of file(s) selected for signing - " + (noOfFilesSelected));
                WriteLog(LogMessageType.Status_Messages, "No. of file(s) signed - " + (noOfFilesProcessed));
                if (noOffilesFailed != 0)
                {
                    WriteLog(LogMessageType.Error_Messages, "No. of file(s) unsigned - " + (noOffilesFailed));
                    result.Message = "Operation completed with errors.";
                }
                else
                {
                    result.Message = "Operation completed successfully.";
                }
                // A warning row forces the error message even when nothing failed outright.
                if (isOperationLogWanring)
                {
                    result.Message = "Operation completed with errors.";
                }
            }
            else if (this.m_Functionality == CapicomFunction.Verify)
            {
                string individualFileName = string.Empty;
                string sourceDir = string.Empty;
                string deleteDirPath = string.Empty;
                bool checkZipForTxtIso = false;
                int noOfFilesVerified = 0;
                
                for (int index = 0; index < m_FilesTable.Rows.Count; index++)
                {
                    isOperationLogInformation = false;
                    // Only rows with no status yet, or still Waiting, are processed, so rows
                    // already marked Processed or Failed are left untouched on a second run.
                    if ((m_FilesTable.Rows[index]["Action Status"] == DBNull.Value) || ((StatusFlag)m_FilesTable.Rows[index]["Action Status"] == StatusFlag.Waiting))
                    {
                        // A fresh table with the same columns is built for each file. It is added
                        // to the shared DataSet, where an IndividualZipContents form later finds
                        // it by the zip's base name.
                        dt = new DataTable();
                        dt = m_FilesTable.Copy();
                        dt.Rows.Clear();

                        try
                        {
                            string filename = m_FilesTable.Rows[index]["File Name"].ToString();
                            if ((Path.GetExtension(filename).ToUpper() == ".ZIP"))
                            {

                                // The zip is unpacked into a folder that takes the zip's name
                                // without extension, inside a new temporary folder, for example
                                // C:\in\batch.zip goes to <temp>\<random>\batch. That folder is
                                // deleted again after the row is processed.
                                deleteDirPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "\\" + Path.GetFileNameWithoutExtension(filename);

                                // The table name is the last path segment of the unzip folder,
                                // such as "batch". This must match the name that CapicomTest_Load
                                // derives from selectedZipFile, or the contents grid will not find
                                // it.
                                dt.TableName = deleteDirPath.Remove(0, deleteDirPath.LastIndexOf("\\") + 1);
                                if (!Directory.Exists(deleteDirPath))
                                {
                                    Directory.CreateDirectory(deleteDirPath);
                                }
                                XCeedCompressor m_XceedZipClass = new XCeedCompressor();
                                m_XceedZipClass.ZipFileName = filename;
                                m_XceedZipClass.UnZipFolderName = deleteDirPath;
                                m_XceedZipClass.UnZip();
                                dt.Columns[0].ColumnName = "File Name";
                                unzipfiles = Directory.GetFiles(deleteDirPath, "*.*", SearchOption.AllDirectories);
                                // When nothing lands directly in the folder, the code tries one
                                // nested level with the same name, such as C:\in\batch\batch, to
                                // allow for archives that wrap their contents in a folder.
                                if (unzipfiles.Length == 0)
                                {
                                    // The outer folder is kept in sourceDir because deleteDirPath
                                    // now points at the inner folder. Both are removed after the
                                    // row is processed.
                                    sourceDir = deleteDirPath.ToString(); ;
                                    deleteDirPath = deleteDirPath + "\\" + dt.TableName;
                                    if (Directory.Exists(deleteDirPath))
                                    {
                                        unzipfiles = Directory.GetFiles(deleteDirPath, "*.*", SearchOption.AllDirectories);
                                        if (unzipfiles.Length == 0)
                                        {
                                            result.Success = false;
                                            result.Message = "Format of input file is Invalid.";
                                            isOperationLogInformation = true;

                                            m_FilesTable.Rows[index]["Message Status"] = result.Message;
                                            logMessage.DisplayMessage = "Operation completed with errors";
                                            WriteLog(LogMessageType.Error_Messages, m_FilesTable.Rows[index]["File Name"].ToString() + " - " + logMessage.DisplayMessage);
                                            
                                            m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                        }
                                        else
                                        {
                                            checkZipForTxtIso = true ;
                                        }
                                    }
                                    else
                                    {
                                        checkZipForTxtIso = false;
                                        isOperationLogInformation = true;
                                        result.Success = false;
                                        result.Message = "Error while Unzipping file.";
                                        m_FilesTable.Rows[index]["Message Status"] = result.Message;
                                        logMessage.DisplayMessage = "Operation completed with errors";
                                        WriteLog(LogMessageType.Error_Messages, m_FilesTable.Rows[index]["File Name"].ToString() + " - " + logMessage.DisplayMessage);

                                        m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                    }
                                }
                                else
                                {
                                    checkZipForTxtIso = true;
                                }
                                if (checkZipForTxtIso)
                                {
                                    for (int i = 0; i < unzipfiles.Length; i++)
                                    {
                                        // Signature files are skipped here. Each remaining data
                                        // file is paired with its own signature file when it is
                                        // verified.
                                        if (!unzipfiles[i].Contains("_Signature"))
                                        {
                                            
                                            dt.NewRow();
                                            dt.Rows.Add(unzipfiles[i]);
                                        }
                                    }
                                    if (dt.Rows.Count > 0)
                                    {
                                        isOperationLogInformation = false;
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            if (Path.GetExtension(dt.Rows[i]["File Name"].ToString()).ToUpper() != ".TXT" && Path.GetExtension(dt.Rows[i]["File Name"].ToString()).ToUpper() != ".ISO")
                                            {

                                                // This reuses i as its loop variable, so once one
                                                // bad extension is found every entry is marked
                                                // Failed and the outer loop stops.
                                                for (i = 0; i < dt.Rows.Count; i++)
                                                {
                                                    result.Success = false;
                                                    result.Message = "Zip file contains file(s) with extension other than txt/iso";
                                                    isOperationLogInformation = true;
                                                    dt.Rows[i]["Message Status"] = result.Message;
                                                    dt.Rows[i]["Action Status"] = StatusFlag.Failed;
                                                    dt.Rows[i]["File Name"] = dt.Rows[i]["File Name"].ToString().Remove(0, dt.Rows[i]["File Name"].ToString().LastIndexOf("\\") + 1).ToString();
                                                    logMessage.DisplayMessage = dt.Rows[i]["File Name"].ToString() + " - " + result.Message;
                                                    WriteLog(LogMessageType.Error_Messages, logMessage.DisplayMessage);
                                                }
                                            }

                                        }
                                        // One bad entry fails the whole zip row, and the extracted
                                        // files are removed at once.
                                        if (isOperationLogInformation)
                                        {
                                            for (int zipcount = 0; zipcount < dt.Rows.Count; zipcount++)
                                            {
                                                if (dt.Rows[zipcount]["File Name"].ToString().Contains("\\"))
                                                {
                                                    dt.Rows[zipcount]["File Name"] = dt.Rows[zipcount]["File Name"].ToString().Remove(0, dt.Rows[zipcount]["File Name"].ToString().LastIndexOf("\\") + 1).ToString();
                                                }

                                            }

                                            m_FilesTable.Rows[index]["Message Status"] = "Format of input file is Invalid.";
                                            logMessage.DisplayMessage = "Operation completed with errors";
                                            WriteLog(LogMessageType.Error_Messages, m_FilesTable.Rows[index]["File Name"].ToString() + " - " + logMessage.DisplayMessage);
                                            m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                            foreach (string subfileToBeDeleted in Directory.GetFiles(deleteDirPath))
                                            {
                                                File.Delete(subfileToBeDeleted);
                                            }
                                            if (Directory.Exists(deleteDirPath))
                                            {
                                                Directory.Delete(deleteDirPath, true);
                                            }
                                        }
                                    }
                                    else
                                    {

                                        result.Success = false;
                                        result.Message = "Format of input file is Invalid.";
                                        isOperationLogInformation = true;
                                        m_FilesTable.Rows[index]["Message Status"] = result.Message;
                                        logMessage.DisplayMessage = "Operation completed with errors";
                                        m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                        WriteLog(LogMessageType.Error_Messages, m_FilesTable.Rows[index]["File Name"].ToString() + " - " + logMessage.DisplayMessage);
                                    }
                                }
                            }
                            // The extension is checked a second time, so a zip whose extraction
                            // already failed still reaches this block. The
                            // isOperationLogInformation flag then skips verification.
                            if ((Path.GetExtension(filename).ToUpper() == ".ZIP"))
                            {
                                if (!isOperationLogInformation)
                                {
                                    // Any single failed entry sets the flag, and the parent zip
                                    // row is then marked Failed as a whole.
                                    for (int all = 0; all < dt.Rows.Count; all++)
                                    {
                                        if (!dt.Rows[all]["File Name"].ToString().Contains("_Signature"))
                                        {
                                            try
                                            {
                                                sourceZipFile = GenericFunctions.ReadFileData(dt.Rows[all]["File Name"].ToString());
                                                sourceZipFileSignature = GenericFunctions.ReadFileData(GenericFunctions.GetDownloadSignatureFilePath(dt.Rows[all]["File Name"].ToString()));
                                                // A null result means the signature did not verify.
                                                // A missing signature file instead throws
                                                // FileNotFoundException, which is caught below.
                                                CertificateDetails certificateDetails = VerifySignature.VerifyAndGetCertificateDetails(sourceZipFile, sourceZipFileSignature,true);
                                                if (certificateDetails == null)
                                                {
                                                    isOperationLogInformation = true;
                                                    // Only the file name is kept for display, since the
                                                    // extracted path is deleted after this row is
                                                    // processed.
                                                    dt.Rows[all]["File Name"] = dt.Rows[all]["File Name"].ToString().Remove(0, dt.Rows[all]["File Name"].ToString().LastIndexOf("\\") + 1).ToString();
                                                    dt.Rows[all]["Message Status"] = "Sign file verification failed ";
                                                    dt.Rows[all]["Action Status"] = StatusFlag.Failed;
                                                    result.Success = false;
                                                    result.Message = "Operation completed with errors";
                                                    logMessage.DisplayMessage = dt.Rows[all]["File Name"].ToString() + " - " + dt.Rows[all]["Message Status"].ToString();
                                                    WriteLog(LogMessageType.Error_Messages, dt.Rows[all]["File Name"].ToString() + " - " + dt.Rows[all]["Message Status"].ToString());
                                                }
                                                else
                                                {
                                                    dt.Rows[all]["File Name"] = dt.Rows[all]["File Name"].ToString().Remove(0, dt.Rows[all]["File Name"].ToString().LastIndexOf("\\") + 1).ToString();
                                                    dt.Rows[all]["Message Status"] = "Sign verification successful";
                                                    dt.Rows[all]["Action Status"] = StatusFlag.Processed;
                                                    dt.Rows[all]["Certificate Issuer Name"] = certificateDetails.IssuerName;
                                                    dt.Rows[all]["Certificate Serial Number"] = certificateDetails.SerialNumber;
                                                    dt.Rows[all]["Certificate Subject Name"] = certificateDetails.SubjectName;
                                                    dt.Rows[all]["Certificate Thumbprint"] = certificateDetails.ThumbPrint;
                                                    noOfFilesVerified++;
                                                    logMessage.DisplayMessage = dt.Rows[all]["File Name"].ToString() + " - " + dt.Rows[all]["Message Status"].ToString();
                                                    WriteLog(LogMessageType.Status_Messages, dt.Rows[all]["File Name"].ToString() + " - " + dt.Rows[all]["Message Status"].ToString());
                                                }
                                            }
                                            catch (System.IO.FileNotFoundException)
                                            {
                                                isOperationLogInformation = true;
                                                dt.Rows[all]["Message Status"] = "Sign file verification failed, signature file not found";
                                                dt.Rows[all]["Action Status"] = StatusFlag.Failed;
                                                result.Success = false;
                                                dt.Rows[all]["File Name"] = dt.Rows[all]["File Name"].ToString().Remove(0, dt.Rows[all]["File Name"].ToString().LastIndexOf("\\") + 1).ToString();
                                                logMessage.DisplayMessage = dt.Rows[all]["File Name"].ToString() + " - " + dt.Rows[all]["Message Status"].ToString();
                                                result.Message = "Operation completed with errors";
                                                WriteLog(LogMessageType.Error_Messages, dt.Rows[all]["File Name"].ToString() + " - " + dt.Rows[all]["Message Status"].ToString());
                                            }
                                        }
                                    }
                                    if (isOperationLogInformation)
                                    {
                                        m_FilesTable.Rows[index]["Message Status"] = result.Message = "Operation completed with errors";
                                        m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                        result.Success = false;
                                        result.Message = "Operation completed with errors";
                                        logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - " + result.Message ;
                                        WriteLog(LogMessageType.Error_Messages, logMessage.DisplayMessage);
                                    }
                                    else
                                    {
                                        result.Success = true;
                                        result.Message = "Operation completed successfully";
                                        m_FilesTable.Rows[index]["Message Status"] = result.Message = "Operation completed successfully";
                                        m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Processed;
                                        logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - " + result.Message;
                                        WriteLog(LogMessageType.Status_Messages, logMessage.DisplayMessage);

                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    // For a plain file the signature path comes from
                                    // GetDownloadSignatureFilePath, and the certificate details
                                    // are copied into the row's certificate columns.
                                    sourceZipFile = GenericFunctions.ReadFileData(m_FilesTable.Rows[index]["File Name"].ToString());
                                    sourceZipFileSignature = GenericFunctions.ReadFileData(GenericFunctions.GetDownloadSignatureFilePath(m_FilesTable.Rows[index]["File Name"].ToString()));
                                    CertificateDetails certificateDetails = VerifySignature.VerifyAndGetCertificateDetails(sourceZipFile, sourceZipFileSignature,true);
                                    if (certificateDetails != null)
                                    {
                                        m_FilesTable.Rows[index]["Message Status"] = "Sign verification successful";
                                        m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Processed;
                                        m_FilesTable.Rows[index]["Certificate Issuer Name"] = certificateDetails.IssuerName;
                                        m_FilesTable.Rows[index]["Certificate Serial Number"] = certificateDetails.SerialNumber;
                                        m_FilesTable.Rows[index]["Certificate Subject Name"] = certificateDetails.SubjectName;
                                        m_FilesTable.Rows[index]["Certificate Thumbprint"] = certificateDetails.ThumbPrint;
                                        noOfFilesVerified++;
                                        logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - " + m_FilesTable.Rows[index]["Message Status"].ToString();
                                        WriteLog(LogMessageType.Status_Messages, m_FilesTable.Rows[index]["File Name"].ToString() + " - " + m_FilesTable.Rows[index]["Message Status"].ToString());
                                       
                                    }
                                    else
                                    {
                                        m_FilesTable.Rows[index]["Message Status"] = "Sign file verfication failed ";
                                        m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                        result.Success = false;
                                        result.Message = "Operation completed with errors";
                                        logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - " + m_FilesTable.Rows[index]["Message Status"].ToString() + " - Invalid Signature File";
                                        WriteLog(LogMessageType.Error_Messages, m_FilesTable.Rows[index]["File Name"].ToString() + " - " + m_FilesTable.Rows[index]["Message Status"].ToString() + " - Invalid Signature File");
                                   }
                                    
                                }
                                catch (Exception e)
                                {
                                    m_FilesTable.Rows[index]["Message Status"] = "Sign file verfication failed ";
                                    m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                                    result.Success = false;
                                    result.Message = "Operation completed with errors";
                                    logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - " + m_FilesTable.Rows[index]["Message Status"].ToString() + " - "+ e.Message;
                                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(logMessage));
                                    WriteLog(LogMessageType.Error_Messages,m_FilesTable.Rows[index]["File Name"].ToString() + " - " + m_FilesTable.Rows[index]["Message Status"].ToString() + " - " + e.Message);
                                }
                            }
                        }
                        catch (System.IO.FileNotFoundException fileNotFoundException)
                        {
                            m_FilesTable.Rows[index]["Message Status"] = "Sign file verfication failed, signature file not found";
                            m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                            result.Success = false;
                            logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - Sign file verification failed, signature file not found";
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(logMessage));
                            result.Message = "Operation completed with errors";
                            WriteLog(LogMessageType.Error_Messages, logMessage.DisplayMessage);
                        }
                        catch (IOException IOException)
                        {
                            m_FilesTable.Rows[index]["Message Status"] = "Sign file verification failed, error occured while accessing file";
                            m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                            result.Success = false;
                            logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - Sign file verification failed, error occured while accessing file";
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(logMessage));
                            result.Message = "Operation completed with errors";
                            WriteLog(LogMessageType.Error_Messages, logMessage.DisplayMessage);
                        }
                        catch (UnauthorizedAccessException UnauthorizedAccessException)
                        {
                            m_FilesTable.Rows[index]["Message Status"] = "Sign file verification failed, error occured while accessing file";
                            m_FilesTable.Rows[index]["Action Status"] = StatusFlag.Failed;
                            result.Success = false;
                            logMessage.DisplayMessage = m_FilesTable.Rows[index]["File Name"].ToString() + " - Sign file verification failed, error occured while accessing file";
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(logMessage));
                            result.Message = "Operation completed with errors";
                            WriteLog(LogMessageType.Error_Messages, logMessage.DisplayMessage);
                        }
                    }
                    // This table is added even for rows that were skipped, so ds can hold empty
                    // tables alongside those for zip files.
                    ds.Tables.Add(dt);
                    ds.AcceptChanges();
                    // Temporary extraction folders are removed after every row, whatever its
                    // outcome.
                    if (Directory.Exists(deleteDirPath))
                    {
                        foreach (string subfileToBeDeleted in Directory.GetFiles(deleteDirPath))
                        {
                            File.Delete(subfileToBeDeleted);
                        }
                        Directory.Delete(deleteDirPath, true);
                    }

                    if (Directory.Exists(sourceDir))
                    {
                        foreach (string subfileToBeDeleted in Directory.GetFiles(sourceDir))
                        {
                            File.Delete(subfileToBeDeleted);
                        }
                        Directory.Delete(sourceDir, true);
                    }

                    // An Action Status of "1" is treated as a warning state, and the overall
                    // message is downgraded to report errors.
                    if (m_FilesTable.Rows[index]["Action Status"].ToString() == "1")
                    {
                        result.Message = "Operation completed with errors.";
                    }
                }
               
                WriteLog(LogMessageType.Status_Messages, "No. of file(s) selected : " + m_FilesTable.Rows.Count);
                WriteLog(LogMessageType.Status_Messages, "No. of file(s) verified : " + noOfFilesVerified);
            }

            // This checks every row once more, including rows left over from earlier runs, so any
            // row still in status "1" sets the final message.
            for (int index = 0; index < m_FilesTable.Rows.Count; index++)
            {
                
                if (m_FilesTable.Rows[index]["Action Status"].ToString() == "1")
                {
                    result.Message = "Operation completed with errors.";
                }
            }
            
            UpdatedEventHandler(null, new UsableEventArgs(result));
        }

        protected override void Updated(object sender, EventArgs e)
        {
            base.Updated(sender, e);
        }

        protected override void SetFocusAfterUpdate()
        {
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
            {
                gridControl1.flexDataGrid.Fit2Size();
            }
        }

        private void buttonRemoveAll_Click(object sender, System.EventArgs e)
        {
            if (m_FilesTable.Rows.Count > 0)
            {
                if (DialogResult.No == GenericMethods.GetMessageBox("Do you want to Remove All?", this.ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                m_FilesTable.Rows.Clear();
                checkBoxZip.Enabled = true;
                this.tlStripMessageLabel.Text = "";
                return;
            }

            GenericMethods.GetMessageBox("No rows available for the specified operation.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // A new dialog is made each time. It starts at the typed path, then the saved sign
            // path, then nothing.
            folderBrowserDialog1 = new FolderBrowserDialog();
            if (renbemexTextBox1.Text.Trim() != string.Empty)
            {
                folderBrowserDialog1.SelectedPath = renbemexTextBox1.Text.Trim();
            }
            else if (Configuration.Instance.SignPath != string.Empty)
            {
                folderBrowserDialog1.SelectedPath = Configuration.Instance.SignPath;
            }
            else { folderBrowserDialog1.SelectedPath = string.Empty; }
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                renbemexTextBox1.Text = folderBrowserDialog1.SelectedPath;
                SetoutPutPath(folderBrowserDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// The output path is saved to configuration only in sign mode.
        /// </summary>
        private void SetoutPutPath(string path)
        {
            if (this.m_Functionality == CapicomFunction.File)
            {
                Configuration.Instance.SignPath = path;
            }
            
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.ClosForm();
        }

        private void buttonSelectCertificate_Click(object sender, EventArgs e)
        {
            frmSigning signatureForm = new frmSigning();
            signatureForm.Functionality = CapicomFunction.SelectCert;
            signatureForm.CertificateSelected += new EventHandler(this.signatureForm_CertificateSelected);
            signatureForm.Icon = this.Icon;
            signatureForm.StartPosition = FormStartPosition.CenterScreen;
            signatureForm.ShowDialog();
            signatureForm.Close();
        }
        /// <summary>
        /// The sender is the serial number string. It is written both into the open configuration
        /// and into the encrypted STPConfig.xml beside the application.
        /// </summary>
        private void signatureForm_CertificateSelected(object sender, EventArgs e)
        {
            txtCertificateNo.Text = sender.ToString();

            //add to config
             DataRow dr = GenericFunctions.NavigatorConfiguration.Tables["NavigatorConfig"].Rows[0];
             dr["SerialNo"] = txtCertificateNo.Text.Trim();
             Configuration.Instance.SerialNo = txtCertificateNo.Text.Trim();
            EncryptedXMLWriter writer = new EncryptedXMLWriter(GenericFunctions.ApplicationPath+"\\STPConfig.xml");
            writer.Write(dr.Table.DataSet.GetXml());
            writer.Close();

        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
            frmSigning indiZipContents = new frmSigning();
            // This sets the field directly instead of the property, so the panel visibility
            // changes in the setter do not run.
            indiZipContents.m_Functionality = CapicomFunction.IndividualZipContents;
            indiZipContents.ZipFileSelected += new EventHandler(zipIndiForm_zipFileSelected);
            indiZipContents.Icon = this.Icon;
            indiZipContents.StartPosition = FormStartPosition.CenterScreen;
            indiZipContents.ShowDialog();
            indiZipContents.Close();
                   }
        /// <summary>
        /// DataTable.Select returns rows without changing the table, and the result here is
        /// discarded.
        /// </summary>
        private void zipIndiForm_zipFileSelected(object sender, EventArgs e)
        {
            string selectedZipFileName = sender.ToString();
            dt.Select(dt.Columns["Zip File Name"].ToString(), selectedZipFileName);
        }
        /// <summary>
        /// Writes to log view
        /// </summary>
        /// <param name="logMessageType"></param>
        /// <param name="displayMessage"></param>
        protected void WriteLog(LogMessageType logMessageType, string displayMessage)
        {
            LogsMessage logMessage = new LogsMessage();
            logMessage.LogMessageType = logMessageType;
            logMessage.DisplayMessage = displayMessage;
            frmMain.objErrorDialoge.DisplayActivityInfo(displayMessage, logMessageType);

        }
    }
    #endregion


}
