/*
 * Collects input files in a grid and runs one of five file jobs on them, chosen by Functionality:
 * merging message files into per-type outputs with a CSV report, joining data and signature files,
 * converting STP files, turning deal spreadsheets into one CSV, or turning CSV into ISO text with
 * optional signing and zipping. Files enter m_FilesTable through buttonBrowse_Click and
 * AddToDatatable, and ValidateOnSubmit checks paths and pending rows. UpdateInfo queues
 * DoOperation, which moves itself onto the UI thread and branches on m_Functionality.
 * Consolidation goes through ProcessFile, ProcessTCLFiles or ProcessISOTXTFiles and
 * GetContractData, keeps writers open in m_ConsoldatedCollection until FlushAndClose, and reports
 * through UpdatedEventHandler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BaseForms;
using ControlLibrary;
using Common;
using RENBEMEXCommon = Common;
using RENBEMEX.Controls;
using UserControl= ControlLibrary.UserControlBase;
using Navigator.Common;
using System.Text;

namespace Navigator.UI
{
    /// <summary>
    /// One form serves every mode. The Functionality setter and frmConsolidation_Load both show or
    /// hide panels by m_Functionality, so the mode must be set before the form loads. Every
    /// processing method reads the same fields: the grid table, the open writers, the report writer
    /// and the progress counters.
    /// </summary>
    public class frmConsolidation : NavigatorBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelGrid;
        private GridControl gridControl1;
        private Panel panelControl;

        /// <summary>
        /// Used with Control.Invoke so that SetProgress runs on the thread that owns progressBar.
        /// Invoke waits for the call to finish, so the bar is current before the caller goes on.
        /// </summary>
        public delegate void SetProgressValue(int CurrentFileNo, int TotalFiles);

        /// <summary>
        /// Invoke wrapper for SetProgressLabel. Callers pass "File Name" as sFilename to restore
        /// the label's designer text after removing rows.
        /// </summary>
        public delegate void SetLabelValue(int CurrentFileNo, int TotalFiles, string sFilename);

        private Button buttonBrowse;
        private Button buttonGo;
        private Button buttonRemoveAll;
        private Button buttonRemove;
        private FolderBrowserDialog folderBrowserDialog1;
        private SaveFileDialog saveFileDialog1;
        private Panel panel1;
        private Button button1;
        private OpenFileDialog openFileDialog1;
        private Button buttonClose;
        /// <summary>
        /// CFiles counts files that processed successfully and TFiles counts files attempted.
        /// ProcessFile adds to them across every grid row of a run. Only buttonRemove_Click and
        /// buttonRemoveAll_Click set them back to zero, so totals carry over between runs while the
        /// grid keeps its rows.
        /// </summary>
        private int CFiles;
        private int TFiles;
        /// <summary>
        /// Holds the name last chosen in the open dialog. buttonBrowse_Click hands it back as the
        /// dialog's starting file name.
        /// </summary>
        private string filename = string.Empty;
        private GroupBox groupBox1;
        private Panel panelSign;
        private Panel panelCert;
        private Label labelCert;
        private RENBEMEXTextBox txtCertificateNo;
        private Button buttonSelectCertificate;
        /// <summary>
        /// The grid's data source. The primary key on "File Name" lets AddToDatatable reject
        /// duplicates through Rows.Find, lets the remove handlers locate rows, and lets LoadDataRow
        /// in DoOperation overwrite rows by name. "Action Status" is DBNull or NONE until a run
        /// records COMPLETE or ERROR.
        /// </summary>
        private DataTable m_FilesTable;
        /// <summary>
        /// One compressor shared by several steps. CheckZipValidContents creates it to unzip an
        /// input. The CSVToISO branch of DoOperation creates it to collect output files, and
        /// SignFile adds to it. DoOperation zips when allowed, then disposes it and sets it to null
        /// at the end of every run.
        /// </summary>
        private XCeedCompressor m_XceedZipClass = null;
        private RENBEMEXTextBox renbemexTextBox1;
        private Label label1;
        private Label labelSaveLocation;
        private CheckBox checkBoxSign;
        private CheckBox checkBoxZip;
        private Label lblXLSFolderPath;
        private Label lblOutputExtension;
        private RadioButton rdnTxt;
        private RadioButton rdnIso;
        private RadioButton rdnTcl;
        private GroupBox groupBox2;
        private RENBEMEXTextBox renbemexTextBoxXLSFolderPath;
        private Button buttonISOFolderPath;
        private Button buttonXLSFolderPath;
        private Panel panel2;
        private Panel panel3;
        private Label label3;
        private RENBEMEXTextBox renbemexTextBox3;
        private Button button4;
        private Label label5;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Panel panelProgreeBar;
        private Label labelProgressStatus;
        private ProgressBar progressBar;
        private Label labelFileName;
        /// <summary>
        /// Set to true by ProcessTCLFiles or ProcessISOTXTFiles when the message type cannot be
        /// parsed, is IFN598, or fails IsValidFile. DoOperation clears it before each grid row and
        /// reads it afterwards to treat a zip differently from a plain file.
        /// </summary>
        private bool isInvalid = false;
        /// <summary>
        /// Public and static, so every form instance and other classes share it. ProcessFile sets
        /// it to the upper-case extension of the input last handled, and to ".TXT" when a zip mixes
        /// .txt and .iso entries.
        /// </summary>
        public static string Extension = string.Empty;
        private Panel panelCopyDataInOne;
        private RENBEMEXTextBox renbemexTxtCDIOOutputPath;
        private Label label2;
        private Button button;
        private Button button2;
        /// <summary>
        /// Only Extracter is called on this instance. The other Convertor calls in DoOperation go
        /// through the type.
        /// </summary>
        Convertor objConverter = new Convertor();
        /// <summary>
        /// Writers stay open across all grid rows of one consolidation run. ProcessTCLFiles keys
        /// them "provider_type", for example "FT_540", and ProcessISOTXTFiles keys them by the bare
        /// type, for example "541". FlushAndClose closes them all and sets the field to null, and
        /// both processors create a new dictionary when they find it null.
        /// </summary>
        private Dictionary<string, StreamWriter> m_ConsoldatedCollection;
        /// <summary>
        /// Built once per input file, not once per message. GetContractData only sets the fields
        /// whose tags it finds, so a message that lacks a tag keeps the value from an earlier
        /// message of the same file.
        /// </summary>
        private STPConstants.ConslodationXLSData objXLSData;
        /// <summary>
        /// Writer for the CSV report, opened in the consolidation branch of DoOperation. The
        /// processors write a line only while it is non-null. FlushAndClose or the end of
        /// DoOperation flushes it, closes it and sets it to null.
        /// </summary>
        private StreamWriter sw_XLSData = null;
        private StreamReader sr_XLSData = null;
        private ConsolidationFunction m_Functionality;
        /// <summary>
        /// Set from strCSVSuffix for each grid row. FlushAndClose receives it so that the paths it
        /// rebuilds match the ones the processors opened.
        /// </summary>
        private string strFileSuffix = string.Empty;  
        private string strCSVSuffix = string.Empty;  // For CSV Files
        private string strSTPFileTimeStamp = string.Empty;  // For Original STP File Format
        private string strDealXLSFileTimeStamp = string.Empty; //For Written OriginalFileName in .XLS which is converted into CSV
        /// <summary>
        /// Static and shared across instances. ProcessISOTXTFiles appends each distinct target
        /// path, followed by a comma, while handling entries of a zip. DoOperation empties it after
        /// each successful file and after a run with no failure.
        /// </summary>
        private static string strEntireFile = string.Empty;  //For, Showing actually body of .ZIP file
        /// <summary>
        /// Static name of the zip whose targets strEntireFile now lists. A different zip name
        /// resets that list before its first target is added.
        /// </summary>
        private static string strCurrZipFile = string.Empty;
        /// <summary>
        /// Standard disposal pattern: designer components are released only on an explicit
        /// Dispose(true), and the base form always cleans up after.
        /// </summary>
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
        /// Designer-built layout, best edited through the designer. Sign and zip boxes start
        /// checked, the three extension radio buttons sit together in groupBox2, and both button
        /// and button2 route their clicks to button_Click. The grid fills panelGrid, and groupBox1
        /// holds the option panels at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsolidation));
            this.panelControl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.renbemexTextBox3 = new ControlLibrary.RENBEMEXTextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonGo = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.panelProgreeBar = new System.Windows.Forms.Panel();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelProgressStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelSign = new System.Windows.Forms.Panel();
            this.buttonISOFolderPath = new System.Windows.Forms.Button();
            this.buttonXLSFolderPath = new System.Windows.Forms.Button();
            this.lblXLSFolderPath = new System.Windows.Forms.Label();
            this.lblOutputExtension = new System.Windows.Forms.Label();
            this.rdnTxt = new System.Windows.Forms.RadioButton();
            this.rdnIso = new System.Windows.Forms.RadioButton();
            this.rdnTcl = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.renbemexTextBoxXLSFolderPath = new ControlLibrary.RENBEMEXTextBox();
            this.panelCert = new System.Windows.Forms.Panel();
            this.labelCert = new System.Windows.Forms.Label();
            this.txtCertificateNo = new ControlLibrary.RENBEMEXTextBox();
            this.buttonSelectCertificate = new System.Windows.Forms.Button();
            this.renbemexTextBox1 = new ControlLibrary.RENBEMEXTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSaveLocation = new System.Windows.Forms.Label();
            this.checkBoxSign = new System.Windows.Forms.CheckBox();
            this.checkBoxZip = new System.Windows.Forms.CheckBox();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.gridControl1 = new ControlLibrary.GridControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelCopyDataInOne = new System.Windows.Forms.Panel();
            this.button = new System.Windows.Forms.Button();
            this.renbemexTxtCDIOOutputPath = new ControlLibrary.RENBEMEXTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.basePanel.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelProgreeBar.SuspendLayout();
            this.panelSign.SuspendLayout();
            this.panelCert.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelCopyDataInOne.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Size = new System.Drawing.Size(921, 476);
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.panelGrid);
            this.panelControls.Size = new System.Drawing.Size(921, 450);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 450);
            this.statusPanel.Size = new System.Drawing.Size(921, 26);
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.panel2);
            this.panelControl.Controls.Add(this.panel1);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(3, 17);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(915, 87);
            this.panelControl.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.checkBox2);
            this.panel2.Location = new System.Drawing.Point(12, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(613, 66);
            this.panel2.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.renbemexTextBox3);
            this.panel3.Controls.Add(this.button4);
            this.panel3.Location = new System.Drawing.Point(4, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(343, 26);
            this.panel3.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Certificate No :";
            // 
            // renbemexTextBox3
            // 
            this.renbemexTextBox3.AllowBlanks = true;
            this.renbemexTextBox3.AllowCopyPaste = false;
            this.renbemexTextBox3.AllowMouseHover = true;
            this.renbemexTextBox3.AllowSpace = false;
            this.renbemexTextBox3.AllowSpecialChars = false;
            this.renbemexTextBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.renbemexTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.renbemexTextBox3.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTextBox3.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;
            this.renbemexTextBox3.Location = new System.Drawing.Point(81, 3);
            this.renbemexTextBox3.MaxCharLength = 255;
            this.renbemexTextBox3.Name = "renbemexTextBox3";
            this.renbemexTextBox3.Precision = 2;
            this.renbemexTextBox3.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBox3.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBox3.PromptText = "";
            this.renbemexTextBox3.ReadOnly = true;
            this.renbemexTextBox3.SelectTextOnEnter = false;
            this.renbemexTextBox3.Size = new System.Drawing.Size(215, 21);
            this.renbemexTextBox3.TabIndex = 34;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(301, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 21);
            this.button4.TabIndex = 35;
            this.button4.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-356, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "&Save Location :";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(352, 34);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(68, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "S&ign files";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(425, 34);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(62, 17);
            this.checkBox2.TabIndex = 16;
            this.checkBox2.TabStop = false;
            this.checkBox2.Text = "&Zip files";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonRemove);
            this.panel1.Controls.Add(this.buttonGo);
            this.panel1.Controls.Add(this.buttonRemoveAll);
            this.panel1.Controls.Add(this.buttonBrowse);
            this.panel1.Location = new System.Drawing.Point(651, -6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 223);
            this.panel1.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(14, 29);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "&Browse";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(162, 29);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(88, 6);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "&Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(88, 29);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 5;
            this.buttonGo.Text = "Co&nsolidate";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Location = new System.Drawing.Point(162, 6);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveAll.TabIndex = 2;
            this.buttonRemoveAll.Text = "Remove A&ll";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(14, 6);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 0;
            this.buttonBrowse.Text = "&Add";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // panelProgreeBar
            // 
            this.panelProgreeBar.Controls.Add(this.labelFileName);
            this.panelProgreeBar.Controls.Add(this.labelProgressStatus);
            this.panelProgreeBar.Controls.Add(this.progressBar);
            this.panelProgreeBar.Location = new System.Drawing.Point(6, 11);
            this.panelProgreeBar.Name = "panelProgreeBar";
            this.panelProgreeBar.Size = new System.Drawing.Size(642, 40);
            this.panelProgreeBar.TabIndex = 38;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileName.ForeColor = System.Drawing.Color.Maroon;
            this.labelFileName.Location = new System.Drawing.Point(123, 2);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(61, 13);
            this.labelFileName.TabIndex = 13;
            this.labelFileName.Text = "File Name";
            // 
            // labelProgressStatus
            // 
            this.labelProgressStatus.AutoSize = true;
            this.labelProgressStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgressStatus.ForeColor = System.Drawing.Color.Maroon;
            this.labelProgressStatus.Location = new System.Drawing.Point(460, 20);
            this.labelProgressStatus.Name = "labelProgressStatus";
            this.labelProgressStatus.Size = new System.Drawing.Size(130, 13);
            this.labelProgressStatus.TabIndex = 12;
            this.labelProgressStatus.Text = "0 of 0 Files Processed.";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(125, 18);
            this.progressBar.Name = "progressBar";
            this.progressBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.progressBar.Size = new System.Drawing.Size(329, 19);
            this.progressBar.TabIndex = 8;
            // 
            // panelSign
            // 
            this.panelSign.Controls.Add(this.buttonISOFolderPath);
            this.panelSign.Controls.Add(this.buttonXLSFolderPath);
            this.panelSign.Controls.Add(this.lblXLSFolderPath);
            this.panelSign.Controls.Add(this.lblOutputExtension);
            this.panelSign.Controls.Add(this.groupBox2);
            this.panelSign.Controls.Add(this.renbemexTextBoxXLSFolderPath);
            this.panelSign.Controls.Add(this.panelCert);
            this.panelSign.Controls.Add(this.renbemexTextBox1);
            this.panelSign.Controls.Add(this.label1);
            this.panelSign.Controls.Add(this.labelSaveLocation);
            this.panelSign.Controls.Add(this.checkBoxSign);
            this.panelSign.Controls.Add(this.checkBoxZip);
            this.panelSign.Location = new System.Drawing.Point(15, 50);
            this.panelSign.Name = "panelSign";
            this.panelSign.Size = new System.Drawing.Size(619, 88);
            this.panelSign.TabIndex = 6;
            // 
            // buttonISOFolderPath
            // 
            this.buttonISOFolderPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonISOFolderPath.Image = ((System.Drawing.Image)(resources.GetObject("buttonISOFolderPath.Image")));
            this.buttonISOFolderPath.Location = new System.Drawing.Point(574, 58);
            this.buttonISOFolderPath.Name = "buttonISOFolderPath";
            this.buttonISOFolderPath.Size = new System.Drawing.Size(32, 21);
            this.buttonISOFolderPath.TabIndex = 7;
            this.buttonISOFolderPath.UseVisualStyleBackColor = false;
            this.buttonISOFolderPath.Click += new System.EventHandler(this.buttonISOFolderPath_Click);
            // 
            // buttonXLSFolderPath
            // 
            this.buttonXLSFolderPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXLSFolderPath.Image = ((System.Drawing.Image)(resources.GetObject("buttonXLSFolderPath.Image")));
            this.buttonXLSFolderPath.Location = new System.Drawing.Point(574, 32);
            this.buttonXLSFolderPath.Name = "buttonXLSFolderPath";
            this.buttonXLSFolderPath.Size = new System.Drawing.Size(32, 21);
            this.buttonXLSFolderPath.TabIndex = 3;
            this.buttonXLSFolderPath.UseVisualStyleBackColor = false;
            this.buttonXLSFolderPath.Click += new System.EventHandler(this.buttonXLSFolderPath_Click);
            // 
            // lblXLSFolderPath
            // 
            this.lblXLSFolderPath.AutoSize = true;
            this.lblXLSFolderPath.Location = new System.Drawing.Point(23, 35);
            this.lblXLSFolderPath.Name = "lblXLSFolderPath";
            this.lblXLSFolderPath.Size = new System.Drawing.Size(89, 13);
            this.lblXLSFolderPath.TabIndex = 39;
            this.lblXLSFolderPath.Text = "XLS Folder Path :";
            // 
            // lblOutputExtension
            // 
            this.lblOutputExtension.AutoSize = true;
            this.lblOutputExtension.Location = new System.Drawing.Point(13, 10);
            this.lblOutputExtension.Name = "lblOutputExtension";
            this.lblOutputExtension.Size = new System.Drawing.Size(89, 13);
            this.lblOutputExtension.TabIndex = 39;
            this.lblOutputExtension.Text = "Output Extension :";
            // 
            // rdnTxt
            // 
            this.rdnTxt.AutoSize = true;
            this.rdnTxt.Location = new System.Drawing.Point(118, 8);
            this.rdnTxt.Name = "rdnTxt";
            this.rdnTxt.Size = new System.Drawing.Size(43, 17);
            this.rdnTxt.TabIndex = 40;
            this.rdnTxt.TabStop = true;
            this.rdnTxt.Text = "TXT";
            this.rdnTxt.UseVisualStyleBackColor = true;
            // 
            // rdnIso
            // 
            this.rdnIso.AutoSize = true;
            this.rdnIso.Location = new System.Drawing.Point(167, 8);
            this.rdnIso.Name = "rdnIso";
            this.rdnIso.Size = new System.Drawing.Size(50, 17);
            this.rdnIso.TabIndex = 41;
            this.rdnIso.TabStop = true;
            this.rdnIso.Text = "ISO";
            this.rdnIso.UseVisualStyleBackColor = true;
            // 
            // rdnTcl
            // 
            this.rdnTcl.AutoSize = true;
            this.rdnTcl.Location = new System.Drawing.Point(220, 8);
            this.rdnTcl.Name = "rdnTcl";
            this.rdnTcl.Size = new System.Drawing.Size(43, 17);
            this.rdnTcl.TabIndex = 42;
            this.rdnTcl.TabStop = true;
            this.rdnTcl.Text = "TCL";
            this.rdnTcl.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdnTxt);
            this.groupBox2.Controls.Add(this.rdnIso);
            this.groupBox2.Controls.Add(this.rdnTcl);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(200, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(30, 30);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // renbemexTextBoxXLSFolderPath
            // 
            this.renbemexTextBoxXLSFolderPath.AllowBlanks = true;
            this.renbemexTextBoxXLSFolderPath.AllowCopyPaste = true;
            this.renbemexTextBoxXLSFolderPath.AllowMouseHover = false;
            this.renbemexTextBoxXLSFolderPath.AllowSpace = true;
            this.renbemexTextBoxXLSFolderPath.AllowSpecialChars = true;
            this.renbemexTextBoxXLSFolderPath.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTextBoxXLSFolderPath.InputTypes = ((ControlLibrary.AllowedInputTypes)(((ControlLibrary.AllowedInputTypes.AlphaNumeric | ControlLibrary.AllowedInputTypes.Alphabetic) 
            | ControlLibrary.AllowedInputTypes.Numeric)));
            this.renbemexTextBoxXLSFolderPath.Location = new System.Drawing.Point(118, 31);
            this.renbemexTextBoxXLSFolderPath.MaxCharLength = 256;
            this.renbemexTextBoxXLSFolderPath.Name = "renbemexTextBoxXLSFolderPath";
            this.renbemexTextBoxXLSFolderPath.Precision = 2;
            this.renbemexTextBoxXLSFolderPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBoxXLSFolderPath.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBoxXLSFolderPath.PromptText = "";
            this.renbemexTextBoxXLSFolderPath.ReadOnly = false;
            this.renbemexTextBoxXLSFolderPath.SelectTextOnEnter = false;
            this.renbemexTextBoxXLSFolderPath.Size = new System.Drawing.Size(450, 21);
            this.renbemexTextBoxXLSFolderPath.TabIndex = 38;
            this.renbemexTextBoxXLSFolderPath.TabStop = true;
            // 
            // panelCert
            // 
            this.panelCert.Controls.Add(this.labelCert);
            this.panelCert.Controls.Add(this.txtCertificateNo);
            this.panelCert.Controls.Add(this.buttonSelectCertificate);
            this.panelCert.Location = new System.Drawing.Point(4, 63);
            this.panelCert.Name = "panelCert";
            this.panelCert.Size = new System.Drawing.Size(343, 26);
            this.panelCert.TabIndex = 37;
            // 
            // labelCert
            // 
            this.labelCert.AutoSize = true;
            this.labelCert.Location = new System.Drawing.Point(0, 6);
            this.labelCert.Name = "labelCert";
            this.labelCert.Size = new System.Drawing.Size(80, 13);
            this.labelCert.TabIndex = 36;
            this.labelCert.Text = "Certificate No :";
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
            this.txtCertificateNo.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;
            this.txtCertificateNo.Location = new System.Drawing.Point(81, 3);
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
            // 
            // buttonSelectCertificate
            // 
            this.buttonSelectCertificate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonSelectCertificate.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectCertificate.Image")));
            this.buttonSelectCertificate.Location = new System.Drawing.Point(301, 3);
            this.buttonSelectCertificate.Name = "buttonSelectCertificate";
            this.buttonSelectCertificate.Size = new System.Drawing.Size(32, 21);
            this.buttonSelectCertificate.TabIndex = 35;
            this.buttonSelectCertificate.UseVisualStyleBackColor = false;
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
            this.renbemexTextBox1.InputTypes = ((ControlLibrary.AllowedInputTypes)(((ControlLibrary.AllowedInputTypes.AlphaNumeric | ControlLibrary.AllowedInputTypes.Alphabetic) 
            | ControlLibrary.AllowedInputTypes.Numeric)));
            this.renbemexTextBox1.Location = new System.Drawing.Point(118, 57);
            this.renbemexTextBox1.MaxCharLength = 256;
            this.renbemexTextBox1.Name = "renbemexTextBox1";
            this.renbemexTextBox1.Precision = 2;
            this.renbemexTextBox1.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBox1.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBox1.PromptText = "";
            this.renbemexTextBox1.ReadOnly = false;
            this.renbemexTextBox1.SelectTextOnEnter = false;
            this.renbemexTextBox1.Size = new System.Drawing.Size(450, 21);
            this.renbemexTextBox1.TabIndex = 8;
            this.renbemexTextBox1.TabStop = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "ISO Folder Path :";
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
            // checkBoxSign
            // 
            this.checkBoxSign.AutoSize = true;
            this.checkBoxSign.Checked = true;
            this.checkBoxSign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSign.Location = new System.Drawing.Point(353, 69);
            this.checkBoxSign.Name = "checkBoxSign";
            this.checkBoxSign.Size = new System.Drawing.Size(68, 17);
            this.checkBoxSign.TabIndex = 0;
            this.checkBoxSign.Text = "S&ign files";
            this.checkBoxSign.UseVisualStyleBackColor = true;
            // 
            // checkBoxZip
            // 
            this.checkBoxZip.AutoSize = true;
            this.checkBoxZip.Checked = true;
            this.checkBoxZip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZip.Location = new System.Drawing.Point(426, 69);
            this.checkBoxZip.Name = "checkBoxZip";
            this.checkBoxZip.Size = new System.Drawing.Size(62, 17);
            this.checkBoxZip.TabIndex = 1;
            this.checkBoxZip.Text = "&Zip files";
            this.checkBoxZip.UseVisualStyleBackColor = true;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridControl1);
            this.panelGrid.Controls.Add(this.groupBox1);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(921, 450);
            this.panelGrid.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.ColumnNameForDefaultsort = "";
            this.gridControl1.DataSource = null;
            this.gridControl1.DefaultSortFlag = C1.Win.C1FlexGrid.SortFlags.UseColSort;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EligibleForDefaultSort = true;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.NumberOfRowsPerPage = 50;
            this.gridControl1.RefreshInterval = 0;
            this.gridControl1.Size = new System.Drawing.Size(921, 343);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.TimeFormat = ControlLibrary.DateFormat.None;
            this.gridControl1.ValueFormat = ControlLibrary.ValueFormat.None;
            this.gridControl1.ValueProfile = ControlLibrary.ValueProfile.None;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelCopyDataInOne);
            this.groupBox1.Controls.Add(this.panelProgreeBar);
            this.groupBox1.Controls.Add(this.panelSign);
            this.groupBox1.Controls.Add(this.panelControl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 343);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(921, 137);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // panelCopyDataInOne
            // 
            this.panelCopyDataInOne.Controls.Add(this.button);
            this.panelCopyDataInOne.Controls.Add(this.renbemexTxtCDIOOutputPath);
            this.panelCopyDataInOne.Controls.Add(this.label2);
            this.panelCopyDataInOne.Location = new System.Drawing.Point(3, 9);
            this.panelCopyDataInOne.Name = "panelCopyDataInOne";
            this.panelCopyDataInOne.Size = new System.Drawing.Size(656, 97);
            this.panelCopyDataInOne.TabIndex = 14;
            // 
            // button
            // 
            this.button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.button.Image = ((System.Drawing.Image)(resources.GetObject("button.Image")));
            this.button.Location = new System.Drawing.Point(586, 31);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(32, 21);
            this.button.TabIndex = 15;
            this.button.UseVisualStyleBackColor = false;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // renbemexTxtCDIOOutputPath
            // 
            this.renbemexTxtCDIOOutputPath.AllowBlanks = true;
            this.renbemexTxtCDIOOutputPath.AllowCopyPaste = true;
            this.renbemexTxtCDIOOutputPath.AllowMouseHover = false;
            this.renbemexTxtCDIOOutputPath.AllowSpace = true;
            this.renbemexTxtCDIOOutputPath.AllowSpecialChars = true;
            this.renbemexTxtCDIOOutputPath.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTxtCDIOOutputPath.InputTypes = ((ControlLibrary.AllowedInputTypes)(((ControlLibrary.AllowedInputTypes.AlphaNumeric | ControlLibrary.AllowedInputTypes.Alphabetic) 
            | ControlLibrary.AllowedInputTypes.Numeric)));
            this.renbemexTxtCDIOOutputPath.Location = new System.Drawing.Point(127, 31);
            this.renbemexTxtCDIOOutputPath.MaxCharLength = 256;
            this.renbemexTxtCDIOOutputPath.Name = "renbemexTxtCDIOOutputPath";
            this.renbemexTxtCDIOOutputPath.Precision = 2;
            this.renbemexTxtCDIOOutputPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTxtCDIOOutputPath.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTxtCDIOOutputPath.PromptText = "";
            this.renbemexTxtCDIOOutputPath.ReadOnly = false;
            this.renbemexTxtCDIOOutputPath.SelectTextOnEnter = false;
            this.renbemexTxtCDIOOutputPath.Size = new System.Drawing.Size(450, 21);
            this.renbemexTxtCDIOOutputPath.TabIndex = 13;
            this.renbemexTxtCDIOOutputPath.TabStop = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Output Path :";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmConsolidation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 476);
            this.MinimumSize = new System.Drawing.Size(815, 34);
            this.Name = "frmConsolidation";
            this.Text = "frmConsolidation";
            this.TopMost = true;
            this.ResizeBegin += new System.EventHandler(this.frmConsolidation_ResizeBegin);
            this.LocationChanged += new System.EventHandler(this.frmConsolidation_LocationChanged);
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.basePanel.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelProgreeBar.ResumeLayout(false);
            this.panelProgreeBar.PerformLayout();
            this.panelSign.ResumeLayout(false);
            this.panelSign.PerformLayout();
            this.panelCert.ResumeLayout(false);
            this.panelCert.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panelCopyDataInOne.ResumeLayout(false);
            this.panelCopyDataInOne.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Turns a file count into a percentage for the bar, whose range is 0 to 100. Example: 3 of
        /// 4 gives 0.75 * 100 = 75. A count above the total changes nothing, and DoEvents repaints
        /// because the caller may be in a long loop.
        /// </summary>
        private void SetProgress(int CurrentFileNo, int TotalFiles)
        {
            if (CurrentFileNo <= TotalFiles)
            {
                // Float division of 0 by 0 gives NaN. That happens when both counters are zero, as
                // after a removal, and the bar is then set to 0 rather than converting NaN.
                if (float.IsNaN((CurrentFileNo / (float)TotalFiles)) == true)
                {
                    progressBar.Value = 0;
                }
                else
                {
                    progressBar.Value = Convert.ToInt32((CurrentFileNo / (float)TotalFiles) * 100);
                }

                Application.DoEvents();
            }
        }
        /// <summary>
        /// Writes text such as "2 of 5 Files Processed." and the current file's short name.
        /// DoEvents makes both repaint at once.
        /// </summary>
        private void SetProgressLabel(int CurrentFileNo, int TotalFiles, string sFilename)
        {
            labelProgressStatus.Text = CurrentFileNo.ToString() + " of " + TotalFiles.ToString() + " Files Processed.";
            labelFileName.Text = sFilename;
            Application.DoEvents();
        }
        /// <summary>
        /// InitializeComponent must run first so that the controls exist for the Functionality
        /// setter and for the handlers wired here.
        /// </summary>
        public frmConsolidation()
        {
            InitializeComponent();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConsolidation_FormClosing);
            this.Load += new EventHandler(frmConsolidation_Load);
        }
        /// <summary>
        /// Saves the shared Configuration, which holds the paths written by SetOutPuthPath, the
        /// folder buttons and Load. A failure is only logged and does not stop the form from
        /// closing.
        /// </summary>
        void frmConsolidation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Configuration.Instance.Save();
            }
            catch (Exception objEx)
            {

                LogsMessage objLogsMessage = new LogsMessage();
                objLogsMessage.DisplayMessage = objEx.Message.ToString();
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
            }
        }

        /// <summary>
        /// The table must exist before it is bound and before the grid's expressions apply to it.
        /// The mode must already be set, because the panel choices below read m_Functionality and
        /// the output text box is filled by GetOutPuthPath.
        /// </summary>
        void frmConsolidation_Load(object sender, EventArgs e)
        {
            InitialiseFilesTable();
            gridControl1.DataSource = m_FilesTable;
            this.gridControl1.flexDataGrid.Grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.gridControl1.flexDataGrid.Grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gridControl1.flexDataGrid.Grid.Styles.Highlight.BackColor = System.Drawing.Color.Black;
            this.gridControl1.flexDataGrid.Grid.Styles.Highlight.ForeColor = System.Drawing.Color.White;
            this.gridControl1.flexDataGrid.Grid.Styles.Highlight.TextEffect = C1.Win.C1FlexGrid.TextEffectEnum.None; ;
            this.gridControl1.flexDataGrid.Grid.Styles.Focus.BackColor = System.Drawing.Color.Black;
            this.gridControl1.flexDataGrid.Grid.Styles.Focus.ForeColor = System.Drawing.Color.White;
            this.gridControl1.flexDataGrid.Grid.Styles.Focus.TextEffect = C1.Win.C1FlexGrid.TextEffectEnum.None;
            this.gridControl1.flexDataGrid.Grid.Styles.Normal.WordWrap = true;
            this.gridControl1.flexDataGrid.ShowGroups = false;
            this.gridControl1.flexDataGrid.Fit2Size();
            buttonBrowse.Focus();
            this.ActiveControl = buttonBrowse;
            button.Visible = false;
           
            // Assumes the configuration data set holds at least one row in "NavigatorConfig". Its
            // path columns fill the text boxes.
            DataRow dr = Common.GenericFunctions.NavigatorConfiguration.Tables["NavigatorConfig"].Rows[0];
            renbemexTextBox1.Text = dr["ISOFolderPath"].ToString();
            renbemexTextBoxXLSFolderPath.Text = dr["XLSFolderPath"].ToString();
            rdnTxt.Checked = true;
            // The processors and FlushAndClose build output paths from
            // Configuration.Instance.ISOFolderPath, not from the text box. Copying both boxes here
            // keeps those paths equal to what the user sees until a folder button changes them.
            Configuration.Instance.ISOFolderPath = renbemexTextBox1.Text;
            Configuration.Instance.XLSFolderPath = renbemexTextBoxXLSFolderPath.Text;
            // A fresh writer dictionary for the first run. After any run FlushAndClose leaves it
            // null, and the processors create it again when needed.
            m_ConsoldatedCollection = new Dictionary<string, StreamWriter>();
            // Consolidation hides both the duplicate certificate row and the output-path row,
            // because it writes under the ISO folder path instead.
            if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
            {
                panel3.Visible = false;
                panelCopyDataInOne.Visible = false;
            }
            //// This check is for CopyDataInOne
            if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                panel3.Visible = false;
                panelCopyDataInOne.Visible = true;
                button.Visible = true;
                buttonGo.Text = "Con&vert";
                renbemexTxtCDIOOutputPath.Text = dr["SigAndDatpath"].ToString();
            }
            if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
            {
                panel3.Visible = false;
                panelCopyDataInOne.Visible = true;
                button.Visible = true;
                buttonGo.Text = "Con&vert";
                renbemexTxtCDIOOutputPath.Text = GetOutPuthPath();
            }
            if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
            {
                panel3.Visible = false;
                panelCopyDataInOne.Visible = true;
                button.Visible = true;
                buttonGo.Text = "Con&vert";
                renbemexTxtCDIOOutputPath.Text = GetOutPuthPath();
            }
        }

        /// <summary>
        /// Text box first, saved configuration second. Example: in DealXLSToCSV with an empty
        /// output box the result is Configuration.Instance.DealXLSFileConvpath. The first two modes
        /// read renbemexTextBox1 and the last three read renbemexTxtCDIOOutputPath, and any other
        /// mode gives an empty string.
        /// </summary>
        private string GetOutPuthPath()
        {
            if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
            {
                if (renbemexTextBox1.Text.Trim() != string.Empty) return renbemexTextBox1.Text.Trim();
                else return Configuration.Instance.AllFilesInOnePath;
            }
            else if (m_Functionality == ConsolidationFunction.CSVToISO)
            {
                if (renbemexTextBox1.Text.Trim() != string.Empty) return renbemexTextBox1.Text.Trim();
                else return Configuration.Instance.ConversionPath;
            }
            else if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                if (renbemexTxtCDIOOutputPath.Text.Trim() != string.Empty) return renbemexTxtCDIOOutputPath.Text.Trim();
                else return Configuration.Instance.SigAndDataPath;
            }
            else if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
            {
                if (renbemexTxtCDIOOutputPath.Text.Trim() != string.Empty) return renbemexTxtCDIOOutputPath.Text.Trim();
                else return Configuration.Instance.STPFileConvpath;
            }
            else if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
            {
                if (renbemexTxtCDIOOutputPath.Text.Trim() != string.Empty) return renbemexTxtCDIOOutputPath.Text.Trim();
                else return Configuration.Instance.DealXLSFileConvpath;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the chosen path back into Configuration for the current mode. The STP and deal
        /// branches read folderBrowserDialog1.SelectedPath rather than a text box, so this method
        /// gives the right value only right after button_Click has shown that dialog.
        /// </summary>
        private void SetOutPuthPath()
        {
            if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
            {
                Configuration.Instance.AllFilesInOnePath = renbemexTextBox1.Text;
                Configuration.Instance.ISOFolderPath = renbemexTextBox1.Text;
                Configuration.Instance.XLSFolderPath = renbemexTextBoxXLSFolderPath.Text;
            }
            else if (m_Functionality == ConsolidationFunction.CSVToISO)
            {
                Configuration.Instance.ConversionPath = renbemexTextBox1.Text;
            }
            else if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                Configuration.Instance.SigAndDataPath = renbemexTxtCDIOOutputPath.Text;
            }
            else if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
            {
                Configuration.Instance.STPFileConvpath = folderBrowserDialog1.SelectedPath;
            }
            else if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
            {
                Configuration.Instance.DealXLSFileConvpath = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Used as the caption of every message box in this form. A mode not listed falls through
        /// to "Copy Data In One File".
        /// </summary>
        public override string ViewName
        {
            get
            {
                if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
                {
                    return "Consolidate Data";
                }
                else if (m_Functionality == ConsolidationFunction.CSVToISO)
                {
                    return "Convert CSV to ISO";
                }
                else if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
                {
                    return "Copy Data In One File";
                }
                else if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
                {
                    return "STP File To FT Format";
                }
                else if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
                {
                    return "Deal XLS To CSV";
                }
                return "Copy Data In One File";
            }
        }
         
         
        /// <summary>
        /// The setter changes visibility at once, so it needs the controls made in the constructor.
        /// frmConsolidation_Load later adjusts further panels for the same mode. Each branch only
        /// touches the controls it names, and all others keep their designer defaults.
        /// </summary>
        public ConsolidationFunction Functionality
        {
            get
            {
                return m_Functionality;
            }
            set
            {
                m_Functionality = value;
                // Consolidation writes neither signatures nor zips, so the sign and zip boxes and
                // the certificate row are hidden and disabled. The output-path row is hidden too.
                if (value == ConsolidationFunction.Equity_Consolidation)
                {
                    this.checkBoxSign.Enabled = false;
                    this.checkBoxSign.Visible = false;
                    this.checkBoxZip.Enabled = false;
                    this.checkBoxZip.Visible = false;
                    this.panelCert.Enabled = false;
                    this.panelCert.Visible = false;
                    this.panelCopyDataInOne.Enabled = false;
                    this.panelCopyDataInOne.Visible = false;
                }
                else if (value == ConsolidationFunction.DataAndSignatureInSingleFile)
                {
                    this.panelProgreeBar.Enabled = false;
                    this.panelProgreeBar.Visible = false;
                    this.panelSign.Enabled = false;
                    this.panelSign.Visible = false;
                    this.label2.Text = "Output Path :";
                }
                else if (value == ConsolidationFunction.STPFileToFTFormat)
                {
                    this.panelProgreeBar.Enabled = false;
                    this.panelProgreeBar.Visible = false;
                    this.panelSign.Enabled = false;
                    this.panelSign.Visible = false;
                    this.panelCopyDataInOne.Enabled = true;
                    this.panelCopyDataInOne.Visible = true;
                }
                else if (value == ConsolidationFunction.DealXLSToCSV)
                {
                    checkBoxSign.Enabled = false;
                    checkBoxSign.Visible = false;
                    checkBoxZip.Enabled = false;
                    checkBoxZip.Visible = false;
                    panelSign.Enabled = false;
                    panelSign.Visible = false;
                }
                else if (value == ConsolidationFunction.CSVToISO)
                {
                    this.panelCopyDataInOne.Enabled = false;
                    this.panelCopyDataInOne.Visible = false;
                    // Only the exchange and gateway entity types change the controls here, and any
                    // other type keeps the designer defaults.
                    if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.EXCHANGE)
                    {
                        this.checkBoxSign.Enabled = true;
                        this.checkBoxSign.Visible = true;
                        this.checkBoxZip.Enabled = true;
                        this.checkBoxZip.Visible = true;
                        // The bitwise test is true when the STP_DIGITAL_SIGNATURE bit is missing
                        // from the subscribed flags, so the certificate row is shown without that
                        // subscription and hidden with it.
                        if ((LicenseConstants.Instance.SubscribedFunctionality & DataTypes.NavigatorFunctionality.STP_DIGITAL_SIGNATURE) != DataTypes.NavigatorFunctionality.STP_DIGITAL_SIGNATURE)
                        {
                            this.panelCert.Enabled = true;
                            this.panelCert.Visible = true;
                            // Prefills the certificate box from Configuration.Instance.SerialNo,
                            // the serial SignFile signs with.
                            txtCertificateNo.Text = Configuration.Instance.SerialNo;
                        }
                        else
                        {
                            this.panelCert.Enabled = false;
                            this.panelCert.Visible = false;
                        }
                    }
                    else if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.GATE_FT)
                    {
                        this.checkBoxSign.Enabled = false;
                        this.checkBoxSign.Visible = false;
                        this.checkBoxZip.Enabled = false;
                        this.checkBoxZip.Visible = false;
                        this.panelCert.Enabled = false;
                        this.panelCert.Visible = false;
                        txtCertificateNo.Text = Configuration.Instance.SerialNo;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the three-column table the grid shows. The two expressions color the status cell
        /// white on green for COMPLETE and white on red for ERROR, so rows left DBNull or NONE stay
        /// uncolored.
        /// </summary>
        private void InitialiseFilesTable()
        {
            m_FilesTable = new DataTable();
            m_FilesTable.Columns.Add(new DataColumn("File Name", typeof(string)));
            m_FilesTable.Columns.Add(new DataColumn("Message Status", typeof(string)));
            m_FilesTable.Columns.Add(new DataColumn("Action Status", typeof(DataTypes.StatusFlag)));
            // A single-column key on the full path: Rows.Find in AddToDatatable and
            // buttonRemove_Click both depend on it.
            m_FilesTable.PrimaryKey = new DataColumn[1] { m_FilesTable.Columns["File Name"] };

            RENBEMEX.Controls.Expression expression = new RENBEMEX.Controls.Expression("Success",
                ComparisionType.Like,
                ExpressionType.AND,
                new string[] { "Action Status" },
                new object[] { DataTypes.StatusFlag.COMPLETE },
                new RENBEMEX.Controls.Condition[1]);
            expression.AddAction(new RENBEMEX.Controls.Action("Success",
                ActionType.CELL,
                System.Drawing.Color.White,
                System.Drawing.Color.Green,
                null,
                null,
                false));
            gridControl1.flexDataGrid.AddExpression(expression);

            RENBEMEX.Controls.Expression expressionFail = new RENBEMEX.Controls.Expression("Failure",
                ComparisionType.Like,
                ExpressionType.AND,
                new string[] { "Action Status" },
                new object[] { DataTypes.StatusFlag.ERROR },
                new RENBEMEX.Controls.Condition[1]);
            expressionFail.AddAction(new RENBEMEX.Controls.Action("Failure",
                ActionType.CELL,
                System.Drawing.Color.White,
                System.Drawing.Color.Red,
                null,
                null,
                false));
            gridControl1.flexDataGrid.AddExpression(expressionFail);

        }

        /// <summary>
        /// Shows a multi-select open dialog filtered for the mode, then passes the chosen names to
        /// AddToDatatable. The filter only guides the user, and AddToDatatable checks extensions
        /// again.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            LogsMessage objLogsMessage = new LogsMessage();
            openFileDialog1.FileName = string.Empty;
            openFileDialog1.Multiselect = true;
            // The name last chosen replaces the empty value just set, so the dialog opens on the
            // previous selection.
            openFileDialog1.FileName = filename;
            openFileDialog1.RestoreDirectory = true;
            // Consolidation, and any mode not named, accepts .txt, .iso, .tcl and .zip.
            if (m_Functionality != ConsolidationFunction.CSVToISO && m_Functionality != ConsolidationFunction.DataAndSignatureInSingleFile && m_Functionality != ConsolidationFunction.STPFileToFTFormat && m_Functionality != ConsolidationFunction.DealXLSToCSV)
            {
                openFileDialog1.Filter = "Text files (*.txt)|*.txt|ISO files (*.iso)|*.iso|TCL files (*.tcl)|*.tcl" + "|ZIP files (*.zip)|*.zip";
            }
            else if (m_Functionality == ConsolidationFunction.CSVToISO)
            {
                openFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            }
            else if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                openFileDialog1.Filter = "Text files (*.txt)|*.txt|ISO files (*.iso)|*.iso" + "|ZIP files (*.zip)|*.zip" + "|All files (*.*)|*.*";

            }
            else if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
            {
                openFileDialog1.Filter = "Text files (*.txt)|*.txt" + "|ISO files (*.iso)|*.iso";
            }
            else if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
            {
                openFileDialog1.Filter = "XLS files (*.xls)|*.xls" + "|XLSX files (*.xlsx)|*.xlsx";
            }
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                IOperationResult oResult = new OperationResult(true);
                if (oResult.Success == false)
                {
                    GenericMethods.GetMessageBox(oResult.Message, ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // In these three modes new files are accepted only while at least one listed
                    // row is still pending (DBNull or NONE). Example: two rows, both COMPLETE,
                    // give the message and nothing is added; one pending row lets the batch in. An
                    // empty table always accepts.
                    if (m_Functionality == ConsolidationFunction.Equity_Consolidation || m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile || m_Functionality == ConsolidationFunction.STPFileToFTFormat)
                    {
                        bool invalid = false;
                        if (m_FilesTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                            {
                                // Stops at the first pending row; invalid then stays true and the
                                // batch is added.
                                invalid = ((m_FilesTable.Rows[i]["Action Status"] == System.DBNull.Value
                                    || (DataTypes.StatusFlag)m_FilesTable.Rows[i]["Action Status"] == DataTypes.StatusFlag.NONE)
                                    ) ? true : false;
                                if (invalid)
                                    break;
                            }
                            if (!invalid)
                            {
                                GenericMethods.GetMessageBox("Processing for some of the files has already been completed, please remove these from the grid before adding new files",
                                    ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
                    else
                    {
                        AddToDatatable(openFileDialog1.FileNames);
                    }
                    filename = openFileDialog1.FileName;
                }

            }
            // Grid row 0 is the header, so a count above 1 means at least one file is listed and
            // the columns can be resized to fit.
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
            {
                gridControl1.flexDataGrid.Fit2Size();
            }
        }



        /// <summary>
        /// Applies the consolidation rule for extracted zip contents. The first file's extension
        /// decides: it must be .tcl, .iso or .txt. If it is .tcl every other file must be .tcl, and
        /// if it is .iso or .txt no other file may be .tcl. Example: a.txt and b.iso give true;
        /// a.txt and b.tcl give false. A folder that does not exist gives true.
        /// </summary>
        private bool IsValidZipFile(string strTempVerifyFolder)
        {
            if (Directory.Exists(strTempVerifyFolder))
            {
                string exten = string.Empty;
                string[] strLstFiles = Directory.GetFiles(strTempVerifyFolder);
                exten = Path.GetExtension(strLstFiles[0]);
                for (int i = 1; i < strLstFiles.Length; i++)
                {
                    if (exten.ToUpper() != ".TCL" && exten.ToUpper() != ".ISO" && exten.ToUpper() != ".TXT")
                    {
                        return false;
                    }
                    else if (exten.ToUpper() == ".TCL")
                    {
                        if (exten.ToUpper() != Path.GetExtension(strLstFiles[i]).ToUpper())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (Path.GetExtension(strLstFiles[i]).ToUpper() == ".TCL")
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Unzips one archive into a fresh VerifyZip folder under the start-up path and, in
        /// consolidation mode, checks the mix of extracted types through IsValidZipFile. The folder
        /// stays populated on return, because ProcessFile reads the extracted files from it and
        /// deletes them afterwards.
        /// </summary>
        private IOperationResult CheckZipValidContents(string strZipFileName)
        {
            string[] strFiles, strprocessedfiles;
            string strTempVerifyFolder = string.Empty; ;
            RENBEMEXCommon.xcdError xErrorCode;
            IOperationResult oResult = new OperationResult(true);
            try
            {
                frmMain.objErrorDialoge.DisplayActivityInfo
                                           ("Reading Process Started for Zip File [" + strZipFileName + "] ", STPConstants.LogMessageType.Info);
                // One fixed folder serves every zip, so zips are handled one at a time and each
                // call wipes the previous contents.
                strTempVerifyFolder = Application.StartupPath + Path.DirectorySeparatorChar + "VerifyZip";
                if (Directory.Exists(strTempVerifyFolder))
                {
                    foreach (string file in Directory.GetFiles(strTempVerifyFolder))
                    {
                        // Files go first because Directory.Delete without the recursive flag needs
                        // an empty folder.
                        File.Delete(file);
                    }
                    Directory.Delete(strTempVerifyFolder);
                }
                Directory.CreateDirectory(strTempVerifyFolder);
                m_XceedZipClass = new XCeedCompressor();
                m_XceedZipClass.ZipFileName = strZipFileName;
                m_XceedZipClass.UnZipFolderName = strTempVerifyFolder;
                // Entries are extracted flat, so the top-level Directory.GetFiles used by
                // IsValidZipFile and ProcessFile sees every file.
                m_XceedZipClass.PreservePath = false;
                xErrorCode = m_XceedZipClass.UnZip();
                // Any other error code fails the check; the message reaches the caller's log while
                // the result stays in the success-default OperationalState.
                if (xErrorCode == RENBEMEXCommon.xcdError.xcdSuccessful)
                {
                    frmMain.objErrorDialoge.DisplayActivityInfo
                                                 ("Zip File-" + strZipFileName + " opened Successfully.", STPConstants.LogMessageType.Info);
                    if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
                    {
                        if (!IsValidZipFile(strTempVerifyFolder))
                        {
                            frmMain.objErrorDialoge.DisplayActivityInfo
                            ("Zip File should contain either tcl or mix of txt & iso files", STPConstants.LogMessageType.Error);
                            oResult.Success = false;
                            oResult.OperationalState = OperationState.ERROR;
                            oResult.Message = "Zip File should contain either tcl or mix of txt & iso files";

                        }
                    }

                }
                else
                {
                    frmMain.objErrorDialoge.DisplayActivityInfo
                                                 ("ERROR While UnZipping File.", STPConstants.LogMessageType.Error);
                    oResult.Success = false;
                    oResult.Message = "ERROR While UnZipping File.";
                }
            }
            catch (Exception objex)
            {
                // The exception text goes to the activity log and the returned result carries only
                // Success = false, with no message.
                frmMain.objErrorDialoge.DisplayActivityInfo
                                         ("ERROR:" + objex.Message, STPConstants.LogMessageType.Info);
                oResult.Success = false;
                return oResult;
            }
            return oResult;
        }

        /// <summary>
        /// Sorts each chosen path into one of three groups: a wrong extension for the mode, a
        /// signature file (data-and-signature mode only), or a new row. A new row is then checked
        /// for a duplicate name and for an extension matching the first listed file. Names are
        /// gathered in comma lists, and one message box per kind appears after the loop, so a batch
        /// is partly accepted.
        /// </summary>
        private void AddToDatatable(string[] files)
        {
            string invalidFileNames = string.Empty;
            string differentExtension = string.Empty;
            string existingFiles = string.Empty;
            int Signaturecount = 0;
            for (int i = 0; i < files.Length; i++)
            {
                // Allowed extensions by mode: consolidation .txt .iso .zip .tcl; CSVToISO .csv;
                // DealXLSToCSV .xls .xlsx; data-and-signature .iso .txt .zip; STP .iso .txt.
                // Example: x.tcl in data-and-signature passes the first clause, because .tcl is in
                // that list, but the fourth clause marks it invalid.
                if ((Path.GetExtension(files[i]).ToUpper() != ".TXT"
                        && Path.GetExtension(files[i]).ToUpper() != ".ISO"
                        && Path.GetExtension(files[i]).ToUpper() != ".ZIP"
                        && Path.GetExtension(files[i]).ToUpper() != ".TCL"
                        && m_Functionality != ConsolidationFunction.CSVToISO
                        && m_Functionality != ConsolidationFunction.DealXLSToCSV)
                        || (Path.GetExtension(files[i]).ToUpper() != ".CSV" && m_Functionality == ConsolidationFunction.CSVToISO)
                        || (Path.GetExtension(files[i]).ToUpper() != ".XLS" && Path.GetExtension(files[i]).ToUpper() != ".XLSX" && m_Functionality == ConsolidationFunction.DealXLSToCSV)
                        || (Path.GetExtension(files[i]).ToUpper() != ".ISO"
                        && Path.GetExtension(files[i]).ToUpper() != ".TXT"
                        && Path.GetExtension(files[i]).ToUpper() != ".ZIP"
                        && m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
                        || (Path.GetExtension(files[i]).ToUpper() != ".ISO"
                        && Path.GetExtension(files[i]).ToUpper() != ".TXT"
                        && m_Functionality == ConsolidationFunction.STPFileToFTFormat))
                {
                    invalidFileNames = invalidFileNames + files[i] + ", ";
                }
                else if (files[i].ToString().Contains("_Signature") && m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
                {
                    Signaturecount++;
                    if (Signaturecount == 1)
                    {
                        GenericMethods.GetMessageBox("File - Cannot add signature file.",
                                    ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    DataRow dr = m_FilesTable.NewRow();
                    dr["File Name"] = files[i];
                    // Find on the primary key returns null only when this exact path is not listed
                    // yet; a second add of the same path goes to existingFiles.
                    if (m_FilesTable.Rows.Find(dr["File Name"]) == null)
                    {
                        if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
                        {
                            // Row 0 of the grid is the header, so Rows[1] is the first listed
                            // file, and its extension is the one others must match, compared
                            // without case. Data-and-signature mode skips this rule and may mix
                            // .txt, .iso and .zip.
                            string existingExtension = Path.GetExtension(gridControl1.flexDataGrid.Grid.Rows[1]["File Name"].ToString());
                            string newExtension = Path.GetExtension(files[i].ToString());
                            if (existingExtension.ToUpper() != newExtension.ToUpper()
                                && m_Functionality != ConsolidationFunction.DataAndSignatureInSingleFile)
                            {
                                differentExtension = differentExtension + files[i] + ", ";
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
                        existingFiles = existingFiles + files[i] + ", ";
                    }
                }
            }

            if (invalidFileNames != string.Empty)
            {
                // Drops the trailing ", ". Example: "a.doc, b.pdf, " becomes "a.doc, b.pdf".
                invalidFileNames = invalidFileNames.Remove(invalidFileNames.Length - 2, 2);
                // Default list for the message, used for every mode not changed just below.
                string Ext = "'.TXT','.ISO','.TCL'& '.ZIP'";
                if (m_Functionality == ConsolidationFunction.CSVToISO)
                {
                    Ext = "'.CSV'";
                }
                if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
                {
                    Ext = "'.TXT','.ISO'& '.ZIP'";
                }
                if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
                {
                    Ext = "'.XLS' & '.XLSX'";
                }
                GenericMethods.GetMessageBox("File - " + invalidFileNames + " is not valid " + Ext + " file",
                                    ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (existingFiles != string.Empty)
            {
                existingFiles = existingFiles.Remove(existingFiles.Length - 2, 2);
                GenericMethods.GetMessageBox("File(s) - " + existingFiles + " already exists in the grid",
                                    ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (differentExtension != string.Empty)
            {
                differentExtension = differentExtension.Remove(differentExtension.Length - 2, 2);
                GenericMethods.GetMessageBox("Files of different extension cannot be added.",
                                    ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Removes the selected block of rows after a confirmation. Selection.r1 is a grid row, and
        /// values above 0 mean the selection starts below the header.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (gridControl1.flexDataGrid.Grid.Selection.r1 > 0)
            {
                if (System.Windows.Forms.DialogResult.No == GenericMethods.GetMessageBox("Do you want to Remove?",
                                    ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                C1.Win.C1FlexGrid.CellRange cr = gridControl1.flexDataGrid.Grid.Selection;
                // The loop runs r2 - r1 + 1 times but always reads grid row r1; each removal from
                // the bound table shifts the next selected file up into that row. Example: r1 = 2,
                // r2 = 4 removes the files at rows 2, 3 and 4 in three passes.
                for (int i = cr.r2; i >= cr.r1; i--)
                {
                    m_FilesTable.Rows.Remove(m_FilesTable.Rows.Find(gridControl1.flexDataGrid.Grid.Rows[cr.r1]["File Name"]));
                    // Every removal zeroes both counters and redraws the bar and label through
                    // Invoke, which runs on the UI thread and returns when done.
                    CFiles = 0;
                    TFiles = 0;
                    progressBar.Invoke(new SetProgressValue(SetProgress), CFiles, TFiles);
                    labelFileName.Invoke(new SetLabelValue(SetProgressLabel), CFiles, TFiles, "File Name");
                    tlStripMessageLabel.Text = "";
                }
            }
            else
            {
                if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
                {
                    GenericMethods.GetMessageBox("No rows selected for the specified operation.",
                                ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    GenericMethods.GetMessageBox("No rows available for the specified operation.",
                                ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }

        /// <summary>
        /// Clears every row after a confirmation and resets the counters, bar, label and status
        /// text, the same reset buttonRemove_Click performs.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            if (m_FilesTable.Rows.Count > 0)
            {

                if (System.Windows.Forms.DialogResult.No == GenericMethods.GetMessageBox("Do you want to Remove All?",
                                    ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                CFiles = 0;
                TFiles = 0;
                m_FilesTable.Rows.Clear();
                progressBar.Invoke(new SetProgressValue(SetProgress), CFiles, TFiles);
                labelFileName.Invoke(new SetLabelValue(SetProgressLabel), CFiles, TFiles, "File Name");
                tlStripMessageLabel.Text = "";
            }
            else
            {
                GenericMethods.GetMessageBox("No rows available for the specified operation.",
                                ViewName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Clears isInvalid before handing over to the base form's update flow. DoOperation clears
        /// it again before every grid row.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            isInvalid = false;
            InitiateUpdate();
        }

        /// <summary>
        /// Disables every button that could change the list or the paths while a run is going, and
        /// hides the control box so the title bar offers no close during processing.
        /// </summary>
        protected override void LockControls()
        {
            this.button.Enabled = false;
            buttonBrowse.Enabled = false;
            buttonClose.Enabled = false;
            buttonGo.Enabled = false;
            buttonRemove.Enabled = false;
            buttonRemoveAll.Enabled = false;
            buttonISOFolderPath.Enabled = false;
            buttonXLSFolderPath.Enabled = false;
            this.ControlBox = false;
            base.LockControls();
        }
        /// <summary>
        /// Mirror of LockControls. Any exception while re-enabling is caught and dropped here.
        /// </summary>
        protected override void UnLockControls()
        {
            try
            {
                this.button.Enabled = true;
                buttonBrowse.Enabled = true;
                buttonClose.Enabled = true;
                buttonGo.Enabled = true;
                buttonRemove.Enabled = true;
                buttonRemoveAll.Enabled = true;
                buttonISOFolderPath.Enabled = true;
                buttonXLSFolderPath.Enabled = true;
                this.ControlBox = true;
                base.UnLockControls();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Ends each open consolidated output and then closes the CSV report. The path is rebuilt
        /// from the key the same way the processors built it. Example: key "FT_540" with suffix S
        /// and TXT chosen gives ISOFolderPath\FT\MT540\MT540_S.txt, and key "541" gives
        /// ISOFolderPath\MT541\MT541_S.txt. The radio choice therefore must not change between
        /// processing and this call.
        /// </summary>
        private IOperationResult FlushAndClose(string FileSuffix)
        {
            IOperationResult oResult = new OperationResult(true);
            StreamWriter sw = null;
            string key = string.Empty;
            string Outputfullpath = string.Empty;
            string[] aryKeyItems = null;
            string strFileData = string.Empty;
            try
            {
                // The same radio buttons chose the extension when the writers were opened. Load
                // checks TXT, so one of them is normally set.
                if (rdnTxt.Checked)
                    Outputfullpath = ".txt";
                if (rdnIso.Checked)
                    Outputfullpath = ".iso";
                if (rdnTcl.Checked)
                    Outputfullpath = ".tcl";
                foreach (KeyValuePair<string, StreamWriter> pair in m_ConsoldatedCollection)
                {
                    sw = pair.Value;
                    // With IsObreTro a newline is written instead of the closing "<EndData>"
                    // marker. The same choice is repeated when the tail is rewritten below.
                    if (!LicenseConstants.Instance.IsObreTro)
                    {
                        sw.Write("<EndData>");
                    }
                    else
                    {
                        sw.Write(Environment.NewLine);
                    }
                    // The writer is closed before the file is read back, so the text read includes
                    // everything written and the file is free to be rewritten.
                    sw.Flush();
                    sw.Close();
                    sw = null;

                    // TCL keys carry the provider before "_", ISO and TXT keys are the bare type,
                    // and the branch is chosen by how many parts the split gives.
                    aryKeyItems = pair.Key.ToString().Split("_".ToCharArray());
                    if (aryKeyItems.Length > 1)
                    {
                        key = Configuration.Instance.ISOFolderPath + Path.DirectorySeparatorChar + aryKeyItems[0];
                        key = key + Path.DirectorySeparatorChar + "MT" + aryKeyItems[1] + Path.DirectorySeparatorChar + "MT" + aryKeyItems[1].ToString() + "_" + FileSuffix + Outputfullpath;
                    }
                    else if (aryKeyItems.Length == 1)
                    {
                        key = Configuration.Instance.ISOFolderPath + Path.DirectorySeparatorChar + "MT" + aryKeyItems[0];
                        key = key + Path.DirectorySeparatorChar + "MT" + aryKeyItems[0] + "_" + FileSuffix + Outputfullpath;
                    }
                    // Writing last <EndData>
                    try
                    {
                        strFileData = GenericFunctions.ReadFileData(key);
                        int Ind = 0;
                        // The file is cut just after its last "-}" and one terminator is appended.
                        // Whatever the per-file writes left after the last record (newlines or an
                        // earlier terminator) is replaced, so the file ends with exactly one
                        // "<EndData>", or one newline under IsObreTro. If "-}" is absent, Ind is
                        // -1 and Substring(0, 1) keeps only the first character.
                        Ind = strFileData.LastIndexOf("-}");
                        strFileData = strFileData.Substring(0, Ind + 2);
                        if (!LicenseConstants.Instance.IsObreTro)
                        {
                            strFileData = strFileData + "<EndData>";
                        }
                        else
                        {
                            strFileData = strFileData + Environment.NewLine;

                        }
                        GenericFunctions.WriteFileData(key, strFileData);
                        strFileData = string.Empty;
                        Ind = 0;
                    }
                    catch (Exception objEx)
                    { }
                    frmMain.objErrorDialoge.DisplayActivityInfo("Successfully Written to -" + key,
                                                 STPConstants.LogMessageType.Info);
                }
                // Writers are closed now. The processors create a new dictionary on the next run.
                m_ConsoldatedCollection = null;
                if (sw_XLSData != null)
                {
                    sw_XLSData.Flush();
                    sw_XLSData.Close();
                    sw_XLSData = null;
                }
            }
            catch (Exception ex)
            {
                oResult.Success = false;
                oResult.Message = ex.Message.ToString();
            }
            return oResult;
        }

        /// <summary>
        /// Fills objXLSData from one message. The text is split into lines on "\n", and each line
        /// is matched against tag constants in a fixed else-if order, so the first tag found on a
        /// line wins. The tag is removed, the rest trimmed, and the remainder stored. Any exception
        /// is thrown again as a plain Exception carrying only the message.
        /// </summary>
        private void GetContractData(string ContractData, string MessageType)
        {
            string[] RecordSeparator = { "\n" };
            string[] strData;
            string[] strFieldData;
            int i;

            try
            {
                strData = ContractData.Split(RecordSeparator, StringSplitOptions.RemoveEmptyEntries);
                // The first line is split on "}". Example: "{A}{B}" gives "{A" and "{B", and token
                // 1 with braces removed is "B", the receiver number. A first line with fewer than
                // two tokens throws and ends parsing.
                strFieldData = strData[0].Split("}".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                objXLSData.ReceiverSebiNumber = strFieldData[1].Replace("{", string.Empty);
                objXLSData.ReceiverSebiNumber = objXLSData.ReceiverSebiNumber.Replace("}", string.Empty);
                for (i = 0; i < strData.Length; i++)
                {
                    if (strData[i].Contains(STPConstants.Equity_ISOTags.ContractNumber))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.ContractNumber, string.Empty);
                        objXLSData.ContractNumber = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.DIPDISNumber))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.DIPDISNumber, string.Empty);
                        objXLSData.DipDisNumber = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.SchemeNumber))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SchemeNumber, string.Empty);
                        objXLSData.SchemeNumber = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.TradeDate))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.TradeDate, string.Empty);
                        objXLSData.TradeDate = strData[i].Trim();
                    }
                    else if ((strData[i].Contains(STPConstants.ISO548Tags.PreparationDate)) && MessageType == "548")
                    {
                        strData[i] = strData[i].Replace(STPConstants.ISO548Tags.PreparationDate, string.Empty);
                        objXLSData.TradeDate = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.SettlementDate))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SettlementDate, string.Empty);
                        objXLSData.SettDate = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.InstrumentName))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.InstrumentName, string.Empty);
                        objXLSData.InstrumentName = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.Exchange))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.Exchange, string.Empty);
                        objXLSData.Exchange = strData[i].Trim();
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.MarketPrice))
                    {
                        // Amount clean-up, repeated for every amount and quantity field: commas
                        // become dots, "INR" is removed, and a trailing dot gets "00". Example:
                        // "1234," becomes "1234." and then "1234.00".
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.MarketPrice, string.Empty);
                        objXLSData.MktPrice = strData[i].Trim();
                        objXLSData.MktPrice = objXLSData.MktPrice.Replace(",", ".");
                        if (objXLSData.MktPrice.Contains("INR"))
                        {
                            objXLSData.MktPrice = objXLSData.MktPrice.Replace("INR", string.Empty);
                        }
                        if (objXLSData.MktPrice.EndsWith("."))
                        {
                            objXLSData.MktPrice = objXLSData.MktPrice + "00";
                        }
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.SettlementAmount))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SettlementAmount, string.Empty);
                        objXLSData.SettAmt = strData[i].Trim();
                        objXLSData.SettAmt = objXLSData.SettAmt.Replace(",", ".");
                        if (objXLSData.SettAmt.Contains("INR"))
                        {
                            objXLSData.SettAmt = objXLSData.SettAmt.Replace("INR", string.Empty);
                        }
                        if (objXLSData.SettAmt.EndsWith("."))
                        {
                            objXLSData.SettAmt = objXLSData.SettAmt + "00";
                        }
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.SettlementAmount_545547) & (MessageType == "545" || MessageType == "547"))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SettlementAmount_545547, string.Empty);
                        objXLSData.SettAmt = strData[i].Trim();
                        objXLSData.SettAmt = objXLSData.SettAmt.Replace(",", ".");
                        if (objXLSData.SettAmt.Contains("INR"))
                        {
                            objXLSData.SettAmt = objXLSData.SettAmt.Replace("INR", string.Empty);
                        }
                        if (objXLSData.SettAmt.EndsWith("."))
                        {
                            objXLSData.SettAmt = objXLSData.SettAmt + "00";
                        }
                    }
                    else if (strData[i].Contains(STPConstants.Equity_ISOTags.STTAmount))
                    {
                        strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.STTAmount, string.Empty);
                        objXLSData.STTAmt = strData[i].Trim();
                        objXLSData.STTAmt = objXLSData.STTAmt.Replace(",", ".");
                        if (objXLSData.STTAmt.Contains("INR"))
                        {
                            objXLSData.STTAmt = objXLSData.STTAmt.Replace("INR", string.Empty);
                        }
                        if (objXLSData.STTAmt.EndsWith("."))
                        {
                            objXLSData.STTAmt = objXLSData.STTAmt + "00";
                        }
                    }

                    // Compares with the last three characters of the enum name "IFN515", which is
                    // "515". MessageType here already has its "IFN" prefix removed by the caller.
                    if (MessageType.Trim() == DataTypes.MessageType.IFN515.ToString().Substring(DataTypes.MessageType.IFN515.ToString().Length - 3, 3))
                    {
                        if (strData[i].Contains(STPConstants.Equity_ISOTags.TransationType))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.TransationType, string.Empty);
                            objXLSData.TranType = strData[i].Trim();
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.SettlementMode))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SettlementMode, string.Empty);
                            objXLSData.SettMode = strData[i].Trim();
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Quantity_CONF))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.Quantity_CONF, string.Empty);
                            objXLSData.Qty = strData[i].Trim();
                            objXLSData.Qty = objXLSData.Qty.Replace(",", ".");
                            if (objXLSData.Qty.Contains("INR"))
                            {
                                objXLSData.Qty = objXLSData.Qty.Replace("INR", string.Empty);
                            }
                            if (objXLSData.Qty.EndsWith("."))
                            {
                                objXLSData.Qty = objXLSData.Qty + "00";
                            }
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_AR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_DI)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_DR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_OT)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_TT))
                        {
                            // The settlement number is the line with all five listed tags and
                            // every "/" removed, then trimmed.
                            objXLSData.SettNo = strData[i].Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_AR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_DI, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_DR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_OT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_TT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace("/", string.Empty).Trim();
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_AR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_DI)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_DR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_OT)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_TT))
                        {
                            objXLSData.SettNo = strData[i].Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_AR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_DI, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_DR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_OT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_TT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace("/", string.Empty).Trim();
                        }
                    }
                    else
                    {
                        // For every type other than 515, the transaction type is "MT" plus the
                        // type, for example "MT541". It is set again on each line, always to the
                        // same value.
                        objXLSData.TranType = "MT" + MessageType;
                        if (strData[i].Contains(STPConstants.Equity_ISOTags.SettlementMode_REAG))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SettlementMode_REAG, string.Empty);
                            objXLSData.SettMode = strData[i].Trim();
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.SettlementMode_DEAG))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.SettlementMode_DEAG, string.Empty);
                            objXLSData.SettMode = strData[i].Trim();
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Quantity_SETT))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.Quantity_SETT, string.Empty);
                            objXLSData.Qty = strData[i].Trim();
                            objXLSData.Qty = objXLSData.Qty.Replace(",", ".");
                            if (objXLSData.Qty.Contains("INR"))
                            {
                                objXLSData.Qty = objXLSData.Qty.Replace("INR", string.Empty);
                            }
                            if (objXLSData.Qty.EndsWith("."))
                            {
                                objXLSData.Qty = objXLSData.Qty + "00";
                            }
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Quantity_ESTT))
                        {
                            strData[i] = strData[i].Replace(STPConstants.Equity_ISOTags.Quantity_ESTT, string.Empty);
                            objXLSData.Qty = strData[i].Trim();
                            objXLSData.Qty = objXLSData.Qty.Replace(",", ".");
                            if (objXLSData.Qty.Contains("INR"))
                            {
                                objXLSData.Qty = objXLSData.Qty.Replace("INR", string.Empty);
                            }
                            if (objXLSData.Qty.EndsWith("."))
                            {
                                objXLSData.Qty = objXLSData.Qty + "00";
                            }
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_AR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_DI)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_DR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_OT)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_TPRO_TT))
                        {
                            objXLSData.SettNo = strData[i].Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_AR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_DI, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_DR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_OT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_TPRO_TT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace("/", string.Empty).Trim();
                        }
                        else if (strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_AR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_DI)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_DR)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_OT)
                            || strData[i].Contains(STPConstants.Equity_ISOTags.Settlement_SPRO_TT))
                        {
                            objXLSData.SettNo = strData[i].Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_AR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_DI, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_DR, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_OT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace(STPConstants.Equity_ISOTags.Settlement_SPRO_TT, string.Empty);
                            objXLSData.SettNo = objXLSData.SettNo.Replace("/", string.Empty).Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Handles one .tcl file. The header before "&lt;Data&gt;" names the message type (third
        /// line) and the sender (second line). The type is checked, each record's fields go to the
        /// CSV report, and the body, without any signature block, is appended to the writer for
        /// "provider_type". The first file for a key also writes the header and "&lt;Data&gt;", and
        /// later files add only their bodies.
        /// </summary>
        private IOperationResult ProcessTCLFiles(string ProcessingFileName, string FileSuffix, string OrginalFileName)
        {
            string Outputfilename = string.Empty;
            string Outputfullpath = string.Empty;
            string line = string.Empty;
            string FileHeader = string.Empty;
            string strFileContent = string.Empty;
            string strOwner = string.Empty;
            string MessageType = string.Empty;
            string key = string.Empty;
            string[] aryKeyItems = null;
            string[] aryLines;
            int hdrstart = 0;
            int hdrend = 0;

            // The output extension comes from the radio buttons, and FlushAndClose must see the
            // same choice to rebuild the path.
            if (rdnTxt.Checked)
                Outputfilename = ".txt";
            if (rdnIso.Checked)
                Outputfilename = ".iso";
            if (rdnTcl.Checked)
                Outputfilename = ".tcl";

            StreamWriter sw = null;
            FileInfo objFileInfo = null;
            IOperationResult oResult = new OperationResult(true);
            objXLSData = new STPConstants.ConslodationXLSData();
            try
            {
                strFileContent = GenericFunctions.ReadFileData(ProcessingFileName);
                // hdrstart stops one character before "<Data>", so the character just before the
                // marker stays out of FileHeader. If "<Data>" is missing the value is -2 and
                // Substring throws, which the outer catch reports as an invalid format.
                hdrstart = strFileContent.IndexOf("<Data>") - 1;
                hdrend = strFileContent.IndexOf("<EndData>");

                FileHeader = strFileContent.Substring(0, hdrstart);
                // Splitting on the characters '\r' and '\n' with empty entries removed means a
                // CRLF header still gives one entry per line, so [1] is the second line and [2]
                // the third.
                aryLines = FileHeader.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Example: a third header line "540" gives "IFN540", which must name a value of
                // DataTypes.MessageType for the parse below to succeed.
                MessageType = "IFN" + aryLines[2];

                //// This Function Used for Identifying MessageType
                try
                {
                    // Enum.Parse throws on an unknown name; that exception, IFN598, and a failed
                    // IsValidFile all end here with isInvalid set and an early return.
                    MessageType = DataTypes.MessageType.Parse(typeof(DataTypes.MessageType), MessageType).ToString();
                    if (MessageType == DataTypes.MessageType.IFN598.ToString() || IsValidFile(strFileContent, MessageType) == false)
                    {
                        throw new Exception("Format of input file is Invalid.");
                    }
                }
                catch (Exception objex)
                {
                    oResult.Success = false;
                    oResult.Message = "Format of input file is Invalid.";
                    oResult.OperationalState = OperationState.ERROR;
                    isInvalid = true;
                    return oResult;
                }
                // "IFN540" becomes "540", the form GetContractData and the writer key expect.
                MessageType = MessageType.Substring(3, 3);
                // The second header line is matched against four fixed codes to pick the provider
                // label used in the report and in the key. Any other code leaves the label as the
                // new ConslodationXLSData holds it.
                switch (aryLines[1])
                {
                    case "100036574":
                        this.objXLSData.SenderServiceProvider = "FT";
                        break;
                    case "100022103":
                        this.objXLSData.SenderServiceProvider = "NSE";
                        break;
                    case "100002519":
                        this.objXLSData.SenderServiceProvider = "BSE";
                        break;
                    case "100000018":
                        this.objXLSData.SenderServiceProvider = "NSDL";
                        break;
                    default:
                        break;
                }
                //// Removing Header and EndData for Processing
                strFileContent = strFileContent.Substring(hdrstart + ("<Data>").Length + 1, (hdrend - hdrstart - ("<EndData>").Length));

                // Example key "FT_540"; files of the same provider and type share one writer and
                // one output file.
                key = objXLSData.SenderServiceProvider + "_" + MessageType;
                string[] RecordSeparator = { "{IFN" + MessageType + "}" };
                // Records are split on the type's marker, for example "{IFN540}", with empty
                // pieces removed. The loop below starts at index 1, so piece 0 never reaches the
                // report.
                aryLines = strFileContent.Split(RecordSeparator, StringSplitOptions.RemoveEmptyEntries);

                for (int count = 1; count < aryLines.Length; count++)
                {
                    // Takes the text inside the record's first pair of braces when "{" is its
                    // first character. Example: "{ABC}..." has "{" at 0 and "}" at 4, so
                    // Substring(1, 3) gives "ABC".
                    objXLSData.SenderSebiNumber = aryLines[count].Substring(aryLines[count].IndexOf("{") + 1, aryLines[count].IndexOf("}") - 1);
                    GetContractData(aryLines[count], MessageType);
                    objXLSData.SourceFileName = ProcessingFileName;

                    objXLSData.TargetFileName = string.Empty;
                    objXLSData.TargetFileName = Configuration.Instance.ISOFolderPath + Path.DirectorySeparatorChar + objXLSData.SenderServiceProvider;
                    // Same path the writer uses. Example: ISOFolderPath\FT\MT540\MT540_suffix.txt.
                    objXLSData.TargetFileName = objXLSData.TargetFileName + Path.DirectorySeparatorChar + "MT" + MessageType + Path.DirectorySeparatorChar + "MT" + MessageType.ToString() + "_" + FileSuffix + Outputfilename;
                    objXLSData.CurrentDate = System.DateTime.Now.ToString("dd-MMM-yyyy");
                    // Only records with both a contract number and a scheme number become report
                    // lines. The 19 values follow the header row written in DoOperation.
                    if (objXLSData.ContractNumber != string.Empty && objXLSData.SchemeNumber != string.Empty)
                    {
                        strOwner = objXLSData.SenderServiceProvider + "," + objXLSData.ReceiverSebiNumber + ",";
                        strOwner = strOwner + objXLSData.SenderSebiNumber + "," + objXLSData.SchemeNumber + "," + objXLSData.ContractNumber + ",";
                        strOwner = strOwner + objXLSData.TradeDate + "," + objXLSData.SettDate + "," + objXLSData.TranType + ",";
                        strOwner = strOwner + objXLSData.SettMode + "," + objXLSData.InstrumentName + "," + objXLSData.Qty + ",";
                        strOwner = strOwner + objXLSData.Exchange + "," + objXLSData.SettNo + "," + objXLSData.MktPrice + ",";
                        strOwner = strOwner + objXLSData.SettAmt + "," + objXLSData.STTAmt + "," + objXLSData.SourceFileName + ",";
                        strOwner = strOwner + objXLSData.TargetFileName + "," + objXLSData.CurrentDate;

                        if (sw_XLSData != null)
                        {
                            sw_XLSData.Write(strOwner);
                            strOwner = string.Empty;
                            sw_XLSData.Write(Environment.NewLine);
                        }
                    }
                }
                // Cuts from one character before the signature marker, so the signature text never
                // reaches the consolidated output.
                if (strFileContent.Contains("---- PKCS7# Signature Starts ----"))
                {
                    strFileContent = (strFileContent.Substring(0, strFileContent.IndexOf("---- PKCS7# Signature Starts ----") - 1));
                }
                // Appends to the key's open writer when there is one. Otherwise the writer is
                // created with its header here.
                if (m_ConsoldatedCollection != null && m_ConsoldatedCollection.ContainsKey(key))
                {
                    sw = m_ConsoldatedCollection[key];
                    sw.Write(strFileContent);
                }
                else
                {
                    aryKeyItems = key.Split("_".ToCharArray());
                    Outputfullpath = Configuration.Instance.ISOFolderPath + Path.DirectorySeparatorChar + aryKeyItems[0];
                    Outputfullpath = Outputfullpath + Path.DirectorySeparatorChar + "MT" + aryKeyItems[1] + Path.DirectorySeparatorChar + "MT" + aryKeyItems[1].ToString() + "_" + FileSuffix + Outputfilename;
                    try
                    {
                        objFileInfo = new FileInfo(Outputfullpath);
                        if (!objFileInfo.Directory.Exists) objFileInfo.Directory.Create();

                        // Append mode means an existing file at this path, for example one from a
                        // run in the same second with the same suffix, is extended rather than
                        // replaced.
                        sw = new StreamWriter(Outputfullpath, true);

                        sw.Write(FileHeader);
                        sw.Write("\n");
                        sw.Write("<Data>");
                        sw.Write(strFileContent);
                        if (m_ConsoldatedCollection == null)
                        {
                            m_ConsoldatedCollection = new Dictionary<string, StreamWriter>();
                        }
                        // The writer stays open after this method returns. FlushAndClose writes
                        // the ending and closes it.
                        m_ConsoldatedCollection.Add(key, sw);
                    }
                    catch (Exception err)
                    {
                        oResult.Success = false;
                        oResult.Message = err.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                oResult.Success = false;
                oResult.Message = "Format of input file is Invalid.";
            }
            return oResult;
        }

        /// <summary>
        /// This funciton for checking unique file type.
        /// </summary>
        private bool IsValidFile(string fileData, string messageType)
        {
            //For FT and CM MarketTrasaction && Recon Files
            if (messageType == "IFN515")
            {
                // For IFN515 any "IFN54" text, which covers every type name from IFN540 to IFN548,
                // or "IFN598" rejects the file. Types not listed in this method always pass.
                if (fileData.Contains("IFN54"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For DealConfirmation-IFN540
            else if (messageType == "IFN540")
            {
                // Each 54x branch rejects a file that names IFN515, any other 54x type from the
                // list, or IFN598. Example: an IFN540 file containing "IFN541" anywhere, even
                // inside a field, gives false.
                if (fileData.Contains("IFN515") || fileData.Contains("IFN541") ||
                    fileData.Contains("IFN542") || fileData.Contains("IFN543") ||
                    fileData.Contains("IFN544") || fileData.Contains("IFN545") ||
                    fileData.Contains("IFN546") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For SettInstr-IFN541
            else if (messageType == "IFN541")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN542") || fileData.Contains("IFN543") ||
                    fileData.Contains("IFN544") || fileData.Contains("IFN545") ||
                    fileData.Contains("IFN546") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For SettInstrAffir-IFN542
            else if (messageType == "IFN542")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN543") ||
                    fileData.Contains("IFN544") || fileData.Contains("IFN545") ||
                    fileData.Contains("IFN546") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For FailSettInstr-IFN543
            else if (messageType == "IFN543")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN542") ||
                    fileData.Contains("IFN544") || fileData.Contains("IFN545") ||
                    fileData.Contains("IFN546") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For SettlConfirmBuySell-IFN544
            else if (messageType == "IFN544")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN542") ||
                    fileData.Contains("IFN543") || fileData.Contains("IFN545") ||
                    fileData.Contains("IFN546") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For SettlConfirmLend-IFN545
            else if (messageType == "IFN545")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN542") ||
                    fileData.Contains("IFN543") || fileData.Contains("IFN544") ||
                    fileData.Contains("IFN546") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For SettlConfirmBorrow-IFN546
            else if (messageType == "IFN546")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN542") ||
                    fileData.Contains("IFN543") || fileData.Contains("IFN544") ||
                    fileData.Contains("IFN545") || fileData.Contains("IFN547") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For FailConfLend-IFN547
            else if (messageType == "IFN547")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN542") ||
                    fileData.Contains("IFN543") || fileData.Contains("IFN544") ||
                    fileData.Contains("IFN545") || fileData.Contains("IFN546") ||
                    fileData.Contains("IFN548"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            //For Reg-IFN548
            else if (messageType == "IFN548")
            {
                if (fileData.Contains("IFN515") || fileData.Contains("IFN540") ||
                    fileData.Contains("IFN541") || fileData.Contains("IFN542") ||
                    fileData.Contains("IFN543") || fileData.Contains("IFN544") ||
                    fileData.Contains("IFN545") || fileData.Contains("IFN546") ||
                    fileData.Contains("IFN547"))
                {
                    return false;
                }
                else if (fileData.Contains("IFN598"))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Handles one .txt or .iso file. The type is read from the first "{IFN" marker and
        /// checked, every record's fields go to the CSV report, and zip entries also record their
        /// target path in strEntireFile. The body is trimmed to its last "-}" and appended to the
        /// writer keyed by the bare type, for example "541". Output goes to
        /// ISOFolderPath\MT541\MT541_suffix.ext, with no provider folder.
        /// </summary>
        private IOperationResult ProcessISOTXTFiles(string ProcessingFileName, string FileSuffix, string OrginalFileName)
        {
            string Outputfilename = string.Empty;
            string Outputfullpath = string.Empty;
            string line = string.Empty;
            string strFileContent = string.Empty;
            string MessageType = string.Empty;
            string strOwner = string.Empty;
            string key = string.Empty;
            string[] aryKeyItems = null;
            string[] aryLines = null;
            StreamWriter sw = null;
            FileInfo objFileInfo = null;
            if (rdnTxt.Checked)
                Outputfilename = ".txt";
            if (rdnIso.Checked)
                Outputfilename = ".iso";
            if (rdnTcl.Checked)
                Outputfilename = ".tcl";

            IOperationResult oResult = new OperationResult(true);
            objXLSData = new STPConstants.ConslodationXLSData();
            try
            {
                strFileContent = GenericFunctions.ReadFileData(ProcessingFileName);

                // Takes the six characters after "{", for example "IFN541" from "{IFN541}".
                // Without "{IFN" IndexOf gives -1 and the first six characters of the file are
                // taken, which then fail the enum parse.
                MessageType = strFileContent.Substring(strFileContent.IndexOf("{IFN") + 1, 6);
                //// Used for Identifying MessageType
                try
                {
                    MessageType = DataTypes.MessageType.Parse(typeof(DataTypes.MessageType), MessageType).ToString();
                    if (MessageType == DataTypes.MessageType.IFN598.ToString() || IsValidFile(strFileContent, MessageType) == false)
                    {
                        throw new Exception("Format of input file is Invalid.");
                    }
                }
                catch (Exception objex)
                {
                    oResult.OperationalState = OperationState.ERROR;
                    oResult.Success = false;
                    oResult.Message = "Format of input file is Invalid.";
                    isInvalid = true;
                    return oResult;
                }
                MessageType = MessageType.Substring(3, 3);
                string[] RecordSeparator = { "{IFN" + MessageType + "}" };

                aryLines = strFileContent.Split(RecordSeparator, StringSplitOptions.RemoveEmptyEntries);
                // Unlike ProcessTCLFiles, this loop starts at record 0, because the file has no
                // header before the first record.
                for (int count = 0; count < aryLines.Length; count++)
                {
                    objXLSData.SenderSebiNumber = aryLines[count].Substring(aryLines[count].IndexOf("{") + 1, aryLines[count].IndexOf("}") - 1);
                    GetContractData(aryLines[count], MessageType);
                    objXLSData.SourceFileName = ProcessingFileName;

                    objXLSData.TargetFileName = string.Empty;
                    // TargetFileName was just emptied, so this yields
                    // ISOFolderPath\MT541\MT541_suffix.txt, the same path the writer uses.
                    objXLSData.TargetFileName = Configuration.Instance.ISOFolderPath + Path.DirectorySeparatorChar + objXLSData.TargetFileName + "MT" + MessageType + Path.DirectorySeparatorChar + "MT" + MessageType.ToString() + "_" + FileSuffix + Outputfilename;

                    #region Functionality For XLS path update

                    if (System.IO.Path.GetExtension(OrginalFileName).ToUpper() == ".ZIP")
                    {
                        // A new zip name resets the list, so strEntireFile only names targets of
                        // the zip now being read.
                        if (strCurrZipFile != OrginalFileName)
                        {
                            strCurrZipFile = OrginalFileName;
                            strEntireFile = string.Empty;
                        }
                        // The Contains test keeps each target path once, although many records
                        // point at the same file.
                        if (!strEntireFile.Contains(objXLSData.TargetFileName.ToString()))
                        {
                            strEntireFile = strEntireFile + objXLSData.TargetFileName.ToString() + ",";
                        }
                    }
                    #endregion

                    objXLSData.CurrentDate = System.DateTime.Now.ToString("dd-MMM-yyyy");
                    if (objXLSData.ContractNumber != string.Empty && objXLSData.SchemeNumber != string.Empty)
                    {
                        strOwner = objXLSData.SenderServiceProvider + "," + objXLSData.ReceiverSebiNumber + ",";
                        strOwner = strOwner + objXLSData.SenderSebiNumber + "," + objXLSData.SchemeNumber + "," + objXLSData.ContractNumber + ",";
                        strOwner = strOwner + objXLSData.TradeDate + "," + objXLSData.SettDate + "," + objXLSData.TranType + ",";
                        strOwner = strOwner + objXLSData.SettMode + "," + objXLSData.InstrumentName + "," + objXLSData.Qty + ",";
                        strOwner = strOwner + objXLSData.Exchange + "," + objXLSData.SettNo + "," + objXLSData.MktPrice + ",";
                        strOwner = strOwner + objXLSData.SettAmt + "," + objXLSData.STTAmt + "," + objXLSData.SourceFileName + ",";
                        strOwner = strOwner + objXLSData.TargetFileName + "," + objXLSData.CurrentDate;

                        if (sw_XLSData != null)
                        {
                            sw_XLSData.Write(strOwner);
                            sw_XLSData.Write(Environment.NewLine);
                        }
                        strOwner = string.Empty;
                    }
                }
                // Drops everything after the last "-}", such as trailing blank lines or an end
                // marker, so appended bodies join cleanly.
                strFileContent = strFileContent.Substring(0, strFileContent.LastIndexOf("-}") + 2); 
                //// Displaying date in Byorder field
                if (LicenseConstants.Instance.IsObreTro && strFileContent.Contains(Navigator.Common.STPConstants.STR_IFN515))
                {
                    // Splitting on the newline characters with empty entries removed also drops
                    // blank lines, and each kept line is joined again with Environment.NewLine.
                    string[] aryLines1 = strFileContent.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    StringBuilder sb = new StringBuilder(strFileContent.Length);
                    strFileContent = string.Empty; 
                    for (int Trv = 0; Trv < aryLines1.Length; Trv++)
                    {
                        //Remove the Empty entries from BYOR field, refer ticket-6413
                        if (aryLines1[Trv].Contains(":SETPRTY"))
                        {
                            // Trimming only lines containing ":SETPRTY" removes their leading and
                            // trailing spaces and leaves every other line as it was.
                            aryLines1[Trv] = aryLines1[Trv].Trim();
                        }
                        sb.Append(aryLines1[Trv]);
                        sb.Append(Environment.NewLine);
                    }
                    
                    // Cutting at the last "-}" again drops the final Environment.NewLine added by
                    // the loop.
                    strFileContent = sb.ToString().Substring(0, sb.ToString().LastIndexOf("-}") + 2);
                }
                
                // WriteLine appends each later file's body followed by a line break; a new writer
                // gets "\r\n" after its first body, so every body ends on its own line.
                if (m_ConsoldatedCollection != null && m_ConsoldatedCollection.ContainsKey(MessageType))
                {
                    sw = m_ConsoldatedCollection[MessageType];
                    sw.WriteLine(strFileContent);
                }
                else
                {
                    // The key has no "_", so the split gives one element, the bare type.
                    aryKeyItems = MessageType.Split("_".ToCharArray());
                    Outputfullpath = Configuration.Instance.ISOFolderPath + Path.DirectorySeparatorChar + "MT" + aryKeyItems[0];
                    Outputfullpath = Outputfullpath + Path.DirectorySeparatorChar + "MT" + aryKeyItems[0].ToString() + "_" + FileSuffix + Outputfilename;
                    try
                    {
                        objFileInfo = new FileInfo(Outputfullpath);
                        if (!objFileInfo.Directory.Exists) objFileInfo.Directory.Create();

                        sw = new StreamWriter(Outputfullpath, true);

                        sw.Write(strFileContent);
                        if (m_ConsoldatedCollection == null)
                        {
                            m_ConsoldatedCollection = new Dictionary<string, StreamWriter>();
                        }
                        m_ConsoldatedCollection.Add(MessageType, sw);
                        sw.Write("\r\n");
                    }
                    catch (Exception err)
                    {
                        oResult.Success = false;
                        oResult.Message = err.Message;
                        return oResult;
                    }
                }
            }
            catch (Exception ex)
            {
                oResult.Success = false;
                oResult.Message = "Format of input file is Invalid.";
            }
            return oResult;
        }

        /// <summary>
        /// Dispatches one grid row by extension. A zip is unzipped and checked, each non-signature
        /// entry is passed to the matching processor, and progress updates per entry. A .tcl, .txt
        /// or .iso file is processed directly. A success adds 1 to CFiles, and TFiles grows by 1
        /// per file or by the entry count per zip. The VerifyZip folder is emptied and removed at
        /// the end.
        /// </summary>
        private IOperationResult ProcessFile(string strORGFileName, string strFileSuffix)
        {
            IOperationResult oResult = new OperationResult(true);
            string strTempVerifyFolder =
                                      Application.StartupPath + Path.DirectorySeparatorChar + "VerifyZip";
            bool isValidSubContent = false;
            bool isValidCSV = false;
            string fileExtension = string.Empty;
            #region CheckRelatedTasks
            try
            {
                if (System.IO.Path.GetExtension(strORGFileName).ToUpper() == ".ZIP")
                {
                    string[] strFiles = null;
                    // On success the extracted files are in strTempVerifyFolder; on failure the
                    // block below logs, cleans up and returns.
                    oResult = (OperationResult)CheckZipValidContents(strORGFileName);
                    if (oResult.Success)
                    {
                        strFiles = Directory.GetFiles(strTempVerifyFolder);

                        for (int i = 0; i < strFiles.Length; i++)
                        {
                            string strExtFirstFile = Path.GetExtension(strFiles[0].ToString().ToUpper());
                            string strExtCurrFile = Path.GetExtension(strFiles[i].ToString().ToUpper());
                            // When the first entry is .txt or .iso, a later entry with a different
                            // extension must also be .txt or .iso. The first mismatch sets
                            // Extension to ".TXT" and isValidSubContent, after which no more
                            // entries are checked. Example: [a.iso, b.txt] sets ".ISO" at i = 0
                            // and ".TXT" at i = 1.
                            if (strExtFirstFile.ToUpper() == ".TXT" || strExtFirstFile.ToUpper() == ".ISO")
                            {
                                if (!isValidSubContent)
                                {
                                    if (strExtFirstFile != strExtCurrFile)
                                    {
                                        if (strExtCurrFile == ".TXT" || strExtCurrFile == ".ISO")
                                        {
                                            Extension = ".TXT";
                                            oResult.Success = true;
                                            isValidSubContent = true;
                                            continue;
                                        }
                                        else
                                        {
                                            oResult.Success = false;
                                            oResult.Message = "Format of input file is Invalid.";
                                            foreach (string file in Directory.GetFiles(strTempVerifyFolder))
                                            {
                                                File.Delete(file);
                                            }
                                            return oResult;
                                        }
                                    }
                                    else
                                    {
                                        Extension = strExtFirstFile;
                                        oResult.Success = true;
                                    }
                                }
                            }
                            else if (strExtFirstFile.ToUpper() == ".TCL")
                            {
                                if (strExtFirstFile == strExtCurrFile)
                                {
                                    Extension = strExtFirstFile;
                                    oResult.Success = true;
                                    continue;
                                }
                                else
                                {
                                    oResult.Success = false;
                                    oResult.Message = "Format of input file is Invalid.";
                                    foreach (string file in Directory.GetFiles(strTempVerifyFolder))
                                    {
                                        File.Delete(file);
                                    }
                                    return oResult;
                                }
                            }
                            else if (strExtFirstFile.ToUpper() != ".TCL"
                             && strExtFirstFile.ToUpper() != ".TXT"
                             && strExtFirstFile.ToUpper() != ".ISO")
                            {
                                oResult.Success = false;
                                oResult.Message = "Format of input file is Invalid.";
                                foreach (string file in Directory.GetFiles(strTempVerifyFolder))
                                {
                                    File.Delete(file);
                                }
                                return oResult;
                            }
                        }
                    }

                    // A failed zip is logged, its extracted files and folder are removed, and the
                    // method returns before any entry is processed.
                    if (oResult.Success == false)
                    {
                        LogsMessage objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = oResult.Message;
                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        foreach (string file in Directory.GetFiles(strTempVerifyFolder))
                        {
                            File.Delete(file);
                        }
                        Directory.Delete(strTempVerifyFolder);
                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                 (" occured while reading Zip File-" + strORGFileName, STPConstants.LogMessageType.Error);
                        return oResult;
                    }
                    else
                    {
                        for (int i = 0; i < strFiles.Length; i++)
                        {
                            // Signature entries are skipped here, yet TFiles below adds
                            // strFiles.Length, which still counts them. Example: two data and two
                            // signature entries add at most 2 to CFiles and 4 to TFiles.
                            if (!(strFiles[i].Contains("_Signature")))
                            {
                                if (Path.GetExtension(strFiles[i]).ToUpper() == ".TCL")
                                {
                                    oResult = (OperationResult)ProcessTCLFiles(strFiles[i].Trim(), strFileSuffix, strORGFileName);
                                    if (!oResult.Success)
                                    {
                                        // Set on any failed entry. It turns the whole zip's result
                                        // into a failure at the end, even when the last entry
                                        // succeeded.
                                        isValidCSV = true;
                                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                                 (oResult.Message + " in Reading .TCL File:" + strFiles[i], STPConstants.LogMessageType.Error);
                                    }
                                    else
                                    {
                                        LogsMessage objLogsMessage = new LogsMessage();
                                        objLogsMessage.DisplayMessage = ".TCL File" + strFiles[i] + " Reading Completed Successfully.";
                                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                    }
                                }
                                if (Path.GetExtension(strFiles[i]).ToUpper() == ".TXT")
                                {
                                    oResult = (OperationResult)ProcessISOTXTFiles(strFiles[i].Trim(), strFileSuffix, strORGFileName);
                                    if (!oResult.Success)
                                    {
                                        isValidCSV = true;
                                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                                 (oResult.Message + " in Reading .TXT File :" + strFiles[i], STPConstants.LogMessageType.Error);
                                    }
                                    else
                                    {
                                        LogsMessage objLogsMessage = new LogsMessage();
                                        objLogsMessage.DisplayMessage = ".TXT File" + strFiles[i] + " Reading Completed Successfully.";
                                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                    }
                                }
                                if (Path.GetExtension(strFiles[i]).ToUpper() == ".ISO")
                                {
                                    oResult = (OperationResult)ProcessISOTXTFiles(strFiles[i].Trim(), strFileSuffix, strORGFileName);
                                    if (!oResult.Success)
                                    {
                                        isValidCSV = true;
                                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                                 (oResult.Message + " in Reading .ISO File :" + strFiles[i], STPConstants.LogMessageType.Error);
                                    }
                                    else
                                    {
                                        LogsMessage objLogsMessage = new LogsMessage();
                                        objLogsMessage.DisplayMessage = ".ISO File" + strFiles[i] + " Reading Completed Successfully.";
                                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                    }
                                }
                                if (oResult.Success)
                                {
                                    CFiles = CFiles + 1;
                                }

                                // TFiles grows only after this loop, so during the first zip
                                // CurrentFileNo can exceed TotalFiles; SetProgress then leaves the
                                // bar as it is while the label still updates.
                                progressBar.Invoke(new SetProgressValue(SetProgress), CFiles, TFiles);
                                labelFileName.Invoke(new SetLabelValue(SetProgressLabel), CFiles, TFiles, Path.GetFileName(strFiles[i]));
                            }
                        }
                        TFiles = TFiles + strFiles.Length;
                    }
                }
                else if (System.IO.Path.GetExtension(strORGFileName).ToUpper() == ".TCL")
                {
                    Extension = Path.GetExtension(strORGFileName).ToUpper();
                    oResult = (OperationResult)ProcessTCLFiles(strORGFileName, strFileSuffix, strORGFileName);
                    if (!oResult.Success)
                    {
                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                     (oResult.Message + " in Reading .TCL File :" + strORGFileName, STPConstants.LogMessageType.Error);
                    }
                    else
                    {
                        LogsMessage objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = ".TCL File" + strORGFileName + " Reading Completed Successfully.";
                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));

                        CFiles = CFiles + 1;
                    }
                    TFiles = TFiles + 1;
                }
                else if (System.IO.Path.GetExtension(strORGFileName).ToUpper() == ".TXT")
                {
                    Extension = Path.GetExtension(strORGFileName).ToUpper();
                    oResult = (OperationResult)ProcessISOTXTFiles(strORGFileName, strFileSuffix, strORGFileName);
                    if (!oResult.Success)
                    {
                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                     (oResult.Message + " in Reading .TXT File :" + strORGFileName, STPConstants.LogMessageType.Error);
                    }
                    else
                    {
                        LogsMessage objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = ".TXT File" + strORGFileName + " Reading Completed Successfully.";
                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        CFiles = CFiles + 1;
                    }
                    TFiles = TFiles + 1;
                }
                else if (System.IO.Path.GetExtension(strORGFileName).ToUpper() == ".ISO")
                {
                    Extension = Path.GetExtension(strORGFileName).ToUpper();
                    oResult = (OperationResult)ProcessISOTXTFiles(strORGFileName, strFileSuffix, strORGFileName);
                    if (!oResult.Success)
                    {
                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                     (oResult.Message + " in Reading .ISO File :" + strORGFileName, STPConstants.LogMessageType.Error);
                    }
                    else
                    {
                        LogsMessage objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = ".ISO File" + strORGFileName + " Reading Completed Successfully.";
                        objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Info;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        CFiles = CFiles + 1;
                    }
                    TFiles = TFiles + 1;
                }
                // Turns the earlier per-entry failure into the zip's overall result after every
                // entry has been tried.
                if (isValidCSV)
                {
                    oResult.Success = false;
                    oResult.Message = "Format of input file is Invalid.";
                }
                // Runs for every input type. For a plain file the folder normally does not exist,
                // so nothing is deleted.
                if (Directory.Exists(strTempVerifyFolder))
                {
                    foreach (string file in Directory.GetFiles(strTempVerifyFolder))
                    {
                        File.Delete(file);
                    }
                    Directory.Delete(strTempVerifyFolder);
                }
            }
            catch (Exception objex)
            {
                LogsMessage objLogsMessage = new LogsMessage();
                objLogsMessage.DisplayMessage = objex.Message;
                objLogsMessage.LogMessageType = Navigator.Common.STPConstants.LogMessageType.Error;
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                oResult.Success = false;
                oResult.Message = objex.Message;
            }
            #endregion
            return oResult;
        }
        private void DoOperation(object state)
        {
            // The grid rows and the path controls belong to the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitCallback(DoOperation), new object[] { state });
                return;
            }
            // The three newer modes write to the path in renbemexTxtCDIOOutputPath, and
            // consolidation and CSVToISO use renbemexTextBox1.
            string fullPath = string.Empty;
            if (m_Functionality == (ConsolidationFunction.DataAndSignatureInSingleFile))
            {
                fullPath = renbemexTxtCDIOOutputPath.Text;
            }
            else if (m_Functionality == (ConsolidationFunction.STPFileToFTFormat))
            {
                fullPath = renbemexTxtCDIOOutputPath.Text;
            }
            else if (m_Functionality == (ConsolidationFunction.DealXLSToCSV))
            {
                fullPath = renbemexTxtCDIOOutputPath.Text;
            }
            else
            {
                fullPath = renbemexTextBox1.Text;
            }

            bool fail = false;
            OperationResult oResult = new OperationResult(true);
            string strFolderPath = string.Empty;
            FileInfo objFileInfo = null;
            int countFSelect;
            int countFProcessedCompSuccess;
            LogsMessage objLogsMessage;
            #region Consolidation
            if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
            {
                try
                {
                    countFSelect = m_FilesTable.Rows.Count;
                    countFSelect = 0;             //// For Counting Total File Selected
                    countFProcessedCompSuccess = 0;                  ////For Counting Total File Processed With Out ERROR
                    // The format ddMMMyyyy_HHmmss gives day, abbreviated month, year and time to
                    // the second. The same suffix names the report and every consolidated output
                    // of this run.
                    this.strCSVSuffix = System.DateTime.Now.ToString("ddMMMyyyy_HHmmss");
                    //// This Code for writing Data for MIS Report in .csv Format
                    strFolderPath = Configuration.Instance.XLSFolderPath + Path.DirectorySeparatorChar + this.strCSVSuffix + ".CSV";
                    objFileInfo = null;
                    try
                    {
                        objFileInfo = new FileInfo(strFolderPath);
                        if (!objFileInfo.Directory.Exists) objFileInfo.Directory.Create();
                        sw_XLSData = new StreamWriter(strFolderPath, true);
                        sw_XLSData.Write("Sender Service Provider ,Receiver SEBI Reg No ,Sender Sebi No. ,Mapin No ,Contract Ref No/DIP-DIS No ,TradeDate ,Settlement Date ,TransactionType ,Mode of Settlement ,Instrument Name ,Quantity ,Exchange ,Settlement No ,Market Price ,Settlement Amt ,STT Amt ,Source File Name ,Target File Name ,Date");
                        sw_XLSData.Write(Environment.NewLine);
                    }
                    catch (Exception err)
                    {
                        oResult.Success = false;
                        oResult.Message = err.Message;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while accessing file - " + oResult.Message;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + oResult.Message, "Consolidate Data");
                        frmMain.objErrorDialoge.DisplayActivityInfo
                                                      ("ERROR In Consoldation Process :-" + oResult.Message, STPConstants.LogMessageType.Error);
                        UpdatedEventHandler(this, new UsableEventArgs(oResult));
                        // Even this early exit reports through UpdatedEventHandler, so the base
                        // form is told the run ended.
                        return;
                    }
                    if (oResult.Success)
                    {
                        for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                        {
                            strFileSuffix = this.strCSVSuffix;
                            isInvalid = false;
                            oResult = (OperationResult)ProcessFile(m_FilesTable.Rows[i]["File Name"].ToString(), strFileSuffix);
                            string fileExtention = m_FilesTable.Rows[i]["File Name"].ToString();
                            // A zip rejected by the message-type check is marked COMPLETE in the
                            // grid, but the run is flagged as failed and the file is not counted
                            // as successful.
                            if (isInvalid && System.IO.Path.GetExtension(fileExtention).ToString().ToUpper() == ".ZIP")
                            {
                                oResult.Success = true;
                                fail = true;
                            }
                            if (oResult.Success)
                            {
                                m_FilesTable.Rows[i]["Message Status"] = "Transformation completed";
                                m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.COMPLETE;
                                strEntireFile = string.Empty;
                                if (!isInvalid)
                                {
                                    countFProcessedCompSuccess++;       //// For Counting File Processed With Out ERROR
                                }
                            }
                            else
                            {
                                m_FilesTable.Rows[i]["Message Status"] = oResult.Message;
                                m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                                fail = true;
                            }
                            progressBar.Invoke(new SetProgressValue(SetProgress), CFiles, TFiles);
                            labelFileName.Invoke(new SetLabelValue(SetProgressLabel), CFiles, TFiles, Path.GetFileName(m_FilesTable.Rows[i]["File Name"].ToString()));
                        }
                        // Called once after all rows, so every row has appended to the same
                        // writers before they are ended. Its returned result is not inspected.
                        FlushAndClose(strFileSuffix);
                    }
                    countFSelect = m_FilesTable.Rows.Count;
                    this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) selected: " + countFSelect.ToString(), "ConolidateData");
                    this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) processed successfully: " + countFProcessedCompSuccess, "ConolidateData");
                }
                catch (IOException err)
                {
                    oResult.Success = false;
                    oResult.Message = err.Message;
                    fail = true;
                    objLogsMessage = new LogsMessage();
                    objLogsMessage.DisplayMessage = err.Message;
                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                    this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", err.Message, "Consolidate Data");
                    frmMain.objErrorDialoge.DisplayActivityInfo
                                                     ("ERROR In Consoldation Process :-" + oResult.Message, STPConstants.LogMessageType.Error);
                }
                catch (Exception err)
                {
                    oResult.Success = false;
                    oResult.Message = err.Message;
                    fail = true;
                    objLogsMessage = new LogsMessage();
                    objLogsMessage.DisplayMessage = err.Message;
                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                    this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", err.Message, "Consolidate Data");
                    frmMain.objErrorDialoge.DisplayActivityInfo
                                                     ("ERROR In Consoldation Process :-" + oResult.Message, STPConstants.LogMessageType.Error);
                }
            }
            #endregion
            #region CopyDataInOneTask
            else if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                // Sorts the rows into zip and non-zip tables that copy the grid's schema and key.
                // Zips go to Extracter as one batch, and the other files are merged one by one
                // through ConsolidateDataAndSignature.
                int fileCountSeletedCSO = 0;//// For Counting Total File Selected
                int fileCountProcessedCompSuccessfullyCSO = 0;////For Counting Total File Processed With Out ERROR
                bool isISO = false;
                string outPath = string.Empty;
                string orgFileName = string.Empty;
                string fileData = string.Empty;
                DataTable dtZipFilesCSO = new DataTable();
                dtZipFilesCSO.Columns.Add(new DataColumn("File Name", typeof(string)));
                dtZipFilesCSO.Columns.Add(new DataColumn("Message Status", typeof(string)));
                dtZipFilesCSO.Columns.Add(new DataColumn("Action Status", typeof(DataTypes.StatusFlag)));
                dtZipFilesCSO.PrimaryKey = new DataColumn[1] { dtZipFilesCSO.Columns["File Name"] };

                DataTable dtNonZipFilesCSO = new DataTable();
                dtNonZipFilesCSO.Columns.Add(new DataColumn("File Name", typeof(string)));
                dtNonZipFilesCSO.Columns.Add(new DataColumn("Message Status", typeof(string)));
                dtNonZipFilesCSO.Columns.Add(new DataColumn("Action Status", typeof(DataTypes.StatusFlag)));
                dtNonZipFilesCSO.PrimaryKey = new DataColumn[1] { dtNonZipFilesCSO.Columns["File Name"] };

                for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                {
                    orgFileName = m_FilesTable.Rows[i]["File Name"].ToString();
                    if (Path.GetExtension(orgFileName).ToString().ToUpper() == ".ZIP")
                    {
                        DataRow nRow = dtZipFilesCSO.NewRow();
                        nRow["File Name"] = orgFileName;
                        dtZipFilesCSO.Rows.Add(nRow);
                    }
                    else
                    {
                        DataRow nRow = dtNonZipFilesCSO.NewRow();
                        nRow["File Name"] = orgFileName;
                        dtNonZipFilesCSO.Rows.Add(nRow);
                    }
                }
                if (dtZipFilesCSO.Rows.Count > 0)
                {
                    isISO = true;
                    // Cuts the executable path at its last "\", leaving its folder. Example:
                    // "X\Y\app.exe" gives "X\Y".
                    string serverAppDir = System.Windows.Forms.Application.ExecutablePath.Remove(System.Windows.Forms.Application.ExecutablePath.LastIndexOf(@"\"), System.Windows.Forms.Application.ExecutablePath.Length - System.Windows.Forms.Application.ExecutablePath.LastIndexOf(@"\"));// This giving Exe Path 
                    oResult = objConverter.Extracter(dtZipFilesCSO, fullPath, serverAppDir);

                    DataTable dtTemp = new DataTable();
                    // Extracter returns its per-file status table in oResult.Obj, and each row is
                    // logged. A COMPLETE row counts as a success only when it is not itself a
                    // .zip.
                    dtTemp = (DataTable)oResult.Obj;
                    for (int Trv = 0; Trv < dtTemp.Rows.Count; Trv++)
                    {
                        // Compares the status as text with the enum's numeric value as text, for
                        // example "1" against "1" if COMPLETE equals 1.
                        if (dtTemp.Rows[Trv]["Action Status"].ToString() == ((int)DataTypes.StatusFlag.COMPLETE).ToString())
                        {
                            this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", dtTemp.Rows[Trv]["File Name"].ToString() + " - " + dtTemp.Rows[Trv]["Message Status"].ToString(), "CopyDataInOne");
                            if (Path.GetExtension(dtTemp.Rows[Trv]["File Name"].ToString()).ToString().ToUpper() != ".ZIP")
                            {
                                fileCountProcessedCompSuccessfullyCSO++;
                            }
                        }
                        else if (dtTemp.Rows[Trv]["Action Status"].ToString() == ((int)DataTypes.StatusFlag.ERROR).ToString())
                        {
                            this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", dtTemp.Rows[Trv]["File Name"].ToString() + " - " + dtTemp.Rows[Trv]["Message Status"].ToString(), "CopyDataInOne");
                            fail = true;
                        }
                        else
                        {
                            this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", dtTemp.Rows[Trv]["File Name"].ToString() + " - " + dtTemp.Rows[Trv]["Message Status"].ToString(), "CopyDataInOne");
                        }
                    }
                }
                if (dtNonZipFilesCSO.Rows.Count > 0)
                {
                    #region CopyDataInOneTaskAndSignature
                    fileCountSeletedCSO = dtNonZipFilesCSO.Rows.Count;//// For Counting Total File Selected
                    for (int i = 0; i < dtNonZipFilesCSO.Rows.Count; i++)
                    {
                        try
                        {
                            // Creates an empty output file on first use so it can be read back. An
                            // empty file sets isISO to true and a non-empty one sets it to false,
                            // and the value is passed to ConsolidateDataAndSignature for each
                            // file.
                            if (!File.Exists(fullPath))
                            {
                                System.IO.FileStream fs = File.Create(fullPath);
                                fs.Close();
                            }
                            fileData = GenericFunctions.ReadFileData(fullPath);
                            if (fileData.Length == 0)
                            {
                                isISO = true;
                            }
                            else
                            {
                                isISO = false;
                            }
                            bool actual = false;
                            oResult = (OperationResult)Convertor.ConsolidateDataAndSignature(dtNonZipFilesCSO.Rows[i]["File Name"].ToString().Trim(), fullPath, isISO, actual);

                            if (oResult.Success)
                            {
                                dtNonZipFilesCSO.Rows[i]["Message Status"] = "Transformation completed";
                                dtNonZipFilesCSO.Rows[i]["Action Status"] = DataTypes.StatusFlag.COMPLETE;
                                objLogsMessage = new LogsMessage();
                                objLogsMessage.DisplayMessage = "Transformation completed";
                                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                oResult.Message = "Transformation completed";
                                strEntireFile = string.Empty;
                                fileCountProcessedCompSuccessfullyCSO++;// For Counting File Processed With Out ERROR
                                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "File - " + dtNonZipFilesCSO.Rows[i]["File Name"] + " processed successfully", "CopyDataInOne");
                            }
                            else
                            {
                                dtNonZipFilesCSO.Rows[i]["Message Status"] = oResult.Message;
                                dtNonZipFilesCSO.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                                oResult.Success = false;
                                fail = true;
                                objLogsMessage = new LogsMessage();
                                objLogsMessage.DisplayMessage = oResult.Message;
                                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                oResult.Message = oResult.Message;
                                this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + dtNonZipFilesCSO.Rows[i]["File Name"] + " processing failed", "CopyDataInOne");
                            }
                        }
                        catch (IOException objIOEx)
                        {
                            dtNonZipFilesCSO.Rows[i]["Message Status"] = "Error occured while accessing file";
                            dtNonZipFilesCSO.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                            oResult.Success = false;
                            fail = true;
                            objLogsMessage = new LogsMessage();
                            objLogsMessage.DisplayMessage = "Error occured while accessing file - " + dtNonZipFilesCSO.Rows[i]["File Name"].ToString(); ;
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                            oResult.Message = "Operation completed with errors";
                            this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", objLogsMessage.DisplayMessage, "CopyDataInOne");

                        }
                        catch (Exception err)
                        {
                            dtNonZipFilesCSO.Rows[i]["Message Status"] = "Error occured while transforming file";
                            dtNonZipFilesCSO.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                            oResult.Success = false;
                            fail = true;
                            objLogsMessage = new LogsMessage();
                            objLogsMessage.DisplayMessage = "Error occured while transforming file - " + dtNonZipFilesCSO.Rows[i]["File Name"].ToString(); ;
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                            oResult.Message = "Operation completed with errors.";
                            this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", objLogsMessage.DisplayMessage, "CopyDataInOne");
                        }
                    }
                    #endregion
                }
                // LoadDataRow with OverwriteChanges finds each row by its "File Name" key in
                // m_FilesTable and overwrites its values with this table's row.
                for (int Trv = 0; Trv < dtZipFilesCSO.Rows.Count; Trv++)
                {
                    m_FilesTable.LoadDataRow(dtZipFilesCSO.Rows[Trv].ItemArray, LoadOption.OverwriteChanges);
                }
                for (int Trv = 0; Trv < dtNonZipFilesCSO.Rows.Count; Trv++)
                {
                    m_FilesTable.LoadDataRow(dtNonZipFilesCSO.Rows[Trv].ItemArray, LoadOption.OverwriteChanges);
                }
                fileCountSeletedCSO = dtZipFilesCSO.Rows.Count + dtNonZipFilesCSO.Rows.Count;
                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) selected: " + fileCountSeletedCSO.ToString(), "CopyDataInOne");
                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) processed successfully: " + fileCountProcessedCompSuccessfullyCSO, "CopyDataInOne");
            }
            #endregion
            #region UNCExpressTask
            else if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
            {
                int fileCountSeletedSTP = 0;//// For Counting Total File Selected
                int fileCountProcessedCompSuccessfullySTP = 0;////For Counting Total File Processed With Out ERROR
                bool isFirst = false;
                string outPath = string.Empty;
                string orgFileName = string.Empty;
                this.strSTPFileTimeStamp = System.DateTime.Now.ToString("ddMMMyyyy_HHmmss");
                fileCountSeletedSTP = m_FilesTable.Rows.Count;
                for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                {
                    try
                    {
                        // isFirst is true only for the first grid row; the converter also receives
                        // the row index.
                        if (i == 0)
                            isFirst = true;
                        else
                            isFirst = false;
                        orgFileName = m_FilesTable.Rows[i]["File Name"].ToString();

                        oResult = (OperationResult)Convertor.STPFileConverter(orgFileName, fullPath, isFirst, i);

                        if (oResult.Success)
                        {
                            m_FilesTable.Rows[i]["Message Status"] = "Transformation completed";
                            m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.COMPLETE;
                            fileCountProcessedCompSuccessfullySTP++;// For Counting File Processed With Out ERROR
                            objLogsMessage = new LogsMessage();
                            objLogsMessage.DisplayMessage = "Transformation completed";
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                            oResult.Message = "Transformation completed";
                            this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + " processed successfully", "STPFileToFTFormat");
                            strEntireFile = string.Empty;
                        }
                        else
                        {
                            m_FilesTable.Rows[i]["Message Status"] = oResult.Message;
                            m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                            oResult.Success = false;
                            fail = true;
                            objLogsMessage = new LogsMessage();
                            objLogsMessage.DisplayMessage = oResult.Message;
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                            oResult.Message = oResult.Message;
                            this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + m_FilesTable.Rows[i]["Message Status"].ToString(), "STPFileToFTFormat");
                        }
                    }
                    catch (IOException objIOEx)
                    {
                        m_FilesTable.Rows[i]["Message Status"] = "Error occured while accessing file";
                        m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                        oResult.Success = false;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while accessing file - " + m_FilesTable.Rows[i]["File Name"].ToString(); ;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed with errors";
                        this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + m_FilesTable.Rows[i]["Message Status"].ToString(), "STPFileToFTFormat");
                    }
                    catch (Exception err)
                    {
                        m_FilesTable.Rows[i]["Message Status"] = "Error occured while transforming file";
                        m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                        oResult.Success = false;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while transforming file - " + m_FilesTable.Rows[i]["File Name"].ToString(); ;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed with errors.";
                        this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + m_FilesTable.Rows[i]["Message Status"].ToString(), "STPFileToFTFormat");
                    }
                }
                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) selected: " + fileCountSeletedSTP.ToString(), "STPFileToFTFormat");
                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) processed successfully: " + fileCountProcessedCompSuccessfullySTP, "STPFileToFTFormat");
            }
            #endregion
            #region DealXLStoCSV
            else if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
            {
                int fileCountSeletedDXTOSTP = 0;//// For Counting Total File Selected DealXLStoCSV
                int FileCountProcessedCompSuccessfullyDXTOSTP = 0;////For Counting Total File Processed With Out ERROR DealXLStoCSV
                bool isFirst = false;
                string outPathDXTOSTP = string.Empty;
                string orgFileNameDXTOSTP = string.Empty;
                // One CSV receives every row of this run, named from the date and the time to
                // milliseconds. Example: fullPath\ddMMyyyy_HHmmssfff.csv.
                string xlsCSVFilePath = fullPath + "\\" + System.DateTime.Now.ToString("ddMMyyyy") + "_" + System.DateTime.Now.ToString("HHmmssfff") + ".csv";
                fileCountSeletedDXTOSTP = m_FilesTable.Rows.Count;
                for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                {
                    try
                    {
                        if (i == 0)
                            isFirst = true;
                        else
                            isFirst = false;
                        orgFileNameDXTOSTP = m_FilesTable.Rows[i]["File Name"].ToString();

                        oResult = (OperationResult)Convertor.DealXLStoCSVFileConverter(orgFileNameDXTOSTP, xlsCSVFilePath, isFirst, i);

                        if (oResult.Success)
                        {
                            m_FilesTable.Rows[i]["Message Status"] = "Transformation completed";
                            m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.COMPLETE;
                            FileCountProcessedCompSuccessfullyDXTOSTP++;// For Counting File Processed With Out ERROR
                            objLogsMessage = new LogsMessage();
                            objLogsMessage.DisplayMessage = "Transformation completed";
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                            oResult.Message = "Transformation completed";
                            this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + " processed successfully", "DealXLStoCSV");
                            strEntireFile = string.Empty;
                        }
                        else
                        {
                            m_FilesTable.Rows[i]["Message Status"] = oResult.Message;
                            m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                            oResult.Success = false;
                            fail = true;
                            objLogsMessage = new LogsMessage();
                            objLogsMessage.DisplayMessage = oResult.Message;
                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                            oResult.Message = oResult.Message;
                            this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + m_FilesTable.Rows[i]["Message Status"].ToString(), "DealXLStoCSV");
                        }
                    }
                    catch (IOException objIOEx)
                    {
                        m_FilesTable.Rows[i]["Message Status"] = "Error occured while accessing file";
                        m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                        oResult.Success = false;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while accessing file - " + m_FilesTable.Rows[i]["File Name"].ToString(); ;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed with errors";
                        this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + m_FilesTable.Rows[i]["Message Status"].ToString(), "DealXLStoCSV");
                    }
                    catch (Exception err)
                    {
                        m_FilesTable.Rows[i]["Message Status"] = "Error occured while transforming file";
                        m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                        oResult.Success = false;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while transforming file - " + m_FilesTable.Rows[i]["File Name"].ToString(); ;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed with errors.";
                        this.WriteLog(STPConstants.LogMessageType.Error, "DoOperation", "File - " + m_FilesTable.Rows[i]["File Name"].ToString() + m_FilesTable.Rows[i]["Message Status"].ToString(), "DealXLStoCSV");
                    }
                }
                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) selected: " + fileCountSeletedDXTOSTP.ToString(), "DealXLStoCSV");
                this.WriteLog(STPConstants.LogMessageType.Info, "DoOperation", "No. of file(s) processed successfully: " + FileCountProcessedCompSuccessfullyDXTOSTP, "DealXLStoCSV");
            }
            #endregion
            #region CSVToISOConvert
            else if (m_Functionality == ConsolidationFunction.CSVToISO)
            {
                string orgFileName = string.Empty;
                // A new compressor collects files for the optional zip made after the loop, and
                // SignFile adds to it too.
                m_XceedZipClass = new XCeedCompressor();
                for (int i = 0; i < m_FilesTable.Rows.Count; i++)
                {
                    try
                    {
                        // Rows already COMPLETE or ERROR are skipped, so only pending rows are
                        // converted.
                        if (m_FilesTable.Rows[i]["Action Status"] == System.DBNull.Value
                            || (DataTypes.StatusFlag)m_FilesTable.Rows[i]["Action Status"] == DataTypes.StatusFlag.NONE)
                        {
                            orgFileName = m_FilesTable.Rows[i]["File Name"].ToString();
                            string messageType = string.Empty;
                            // The entity type picks the message type: IFN515 for GATE_FT and
                            // IFN540 for EXCHANGE. Any other type leaves it empty for the header
                            // check.
                            if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.GATE_FT)
                            {
                                messageType = DataTypes.MessageType.IFN515.ToString();

                            }
                            else if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.EXCHANGE)
                            {
                                messageType = DataTypes.MessageType.IFN540.ToString();
                            }
                            string tradeContent = GenericFunctions.ReadFileData(orgFileName);

                            bool isValid = Convertor.IsValidCSVHeader(tradeContent, messageType);
                            if (isValid)
                            {
                                string strConvertContent = Convertor.CreateFile(tradeContent, messageType, ref oResult);
                                // CreateFile reports a bad sender number inside its returned text,
                                // so that marker is checked before the content is used.
                                if (strConvertContent != "" && !strConvertContent.Contains("Invalid Sender SEBI No in the CSV File: "))
                                {
                                    // Blank entries are removed both before and after empty
                                    // sequences, so entries emptied by the second step are removed
                                    // as well.
                                    strConvertContent = GenericFunctions.RemoveBlankEntries(strConvertContent);
                                    strConvertContent = GenericFunctions.RemoveEmptySequence(strConvertContent);
                                    strConvertContent = GenericFunctions.RemoveBlankEntries(strConvertContent);

                                    bool textFilesInZip = false;
                                    strFolderPath = GenericFunctions.GetFolderName(fullPath);
                                    if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.EXCHANGE)
                                    {
                                        // For the exchange type, output goes to a folder named
                                        // after the CSV file, and messages are grouped by the keys
                                        // returned from SpilFiles.
                                        strFolderPath = fullPath + "\\" + Path.GetFileNameWithoutExtension(orgFileName);

                                        Dictionary<string, List<MessageBase>> dictionary = Convertor.SpilFiles(strConvertContent, textFilesInZip);
                                        foreach (string key in dictionary.Keys)
                                        {
                                            string fileContent = string.Empty;
                                            List<MessageBase> lstMsgs = dictionary[key];
                                            int msgCount = 1;
                                            int spilfilecount = 0;
                                            // Writes each group in chunks of 50 messages. Example:
                                            // 120 messages give chunks 1 to 50, 51 to 100 and 101
                                            // to 120. At msgCount 50 the remainder is 0, msgCount
                                            // becomes 51 and the inner loop breaks. Files after
                                            // the first get "_1", "_2" before ".txt".
                                            while (msgCount <= lstMsgs.Count)
                                            {
                                                fileContent = string.Empty;
                                                for (; msgCount <= lstMsgs.Count; msgCount++)
                                                {
                                                    fileContent = fileContent + lstMsgs[msgCount - 1].FileContent + Environment.NewLine;
                                                    int output = -1;
                                                    Math.DivRem(msgCount, 50, out output);
                                                    if (output == 0)
                                                    {
                                                        // break skips the for loop's own increment, so the
                                                        // increment here moves msgCount past the message
                                                        // just written before the next chunk starts.
                                                        msgCount++;
                                                        break;
                                                    }
                                                }
                                                string filecountcheck = string.Empty;
                                                if (spilfilecount > 0)
                                                {
                                                    filecountcheck = "_" + spilfilecount.ToString();
                                                }
                                                string strFilePath = strFolderPath + "\\" + key;
                                                strFilePath = GenericFunctions.GetFileNameWithTimeStamp(strFilePath) + filecountcheck + ".txt";
                                                spilfilecount++;
                                                // Signing happens only when the sign box is both
                                                // visible and checked. SignFile then writes the data
                                                // and signature files and adds both to the zip list
                                                // itself.
                                                if (checkBoxSign.Checked && checkBoxSign.Visible)
                                                {
                                                    SignFile(strFilePath, fileContent, string.Empty, ref oResult);
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        GenericFunctions.WriteFileData(strFilePath, fileContent);
                                                        oResult.Success = true;
                                                    }
                                                    catch (Exception objEx)
                                                    {
                                                        oResult.Success = false;
                                                        oResult.Message = objEx.Message;
                                                        fail = true;
                                                        objLogsMessage = new LogsMessage();
                                                        objLogsMessage.DisplayMessage = objEx.Message;
                                                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                                        oResult.Message = objEx.Message;
                                                    }
                                                }
                                                // Unsigned files join the zip list only while the
                                                // sign box is visible and unchecked. When that box
                                                // is hidden, nothing is added here.
                                                if (checkBoxZip.Checked && checkBoxZip.Visible
                                                    && checkBoxSign.Visible && !checkBoxSign.Checked)
                                                {
                                                    m_XceedZipClass.AddFilesToProcess(strFilePath);
                                                }
                                            }
                                        }
                                    }
                                    else if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.GATE_FT)
                                    {
                                        // The gateway type writes the whole converted content to
                                        // fullPath\csvname.txt, with no splitting, signing or zip
                                        // entry.
                                        strFolderPath = fullPath + "\\" + Path.GetFileNameWithoutExtension(orgFileName) + ".txt";
                                        try
                                        {
                                            GenericFunctions.WriteFileData(strFolderPath, strConvertContent);
                                            oResult.Success = true;
                                            objLogsMessage = new LogsMessage();
                                            objLogsMessage.DisplayMessage = "Output File " + strFolderPath + " written Successfully";
                                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                            oResult.Message = "Output File " + strFolderPath + " written Successfully";
                                        }
                                        catch (Exception err)
                                        {
                                            oResult.Success = false;
                                            oResult.Message = err.Message;
                                            fail = true;
                                            objLogsMessage = new LogsMessage();
                                            objLogsMessage.DisplayMessage = "Error while Writing File " + strFolderPath + " because of follwoing ERROR :-" + err.Message.ToString();
                                            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                            oResult.Message = "Error while Writing File " + strFolderPath;
                                        }
                                    }
                                }
                                else
                                {
                                    oResult.Success = false;
                                    fail = true;
                                    if (strConvertContent.Contains("Invalid Sender SEBI No in the CSV File: "))
                                    {
                                        oResult.Message = "Invalid Sender SEBI No in the CSV File: " + orgFileName;
                                    }
                                    else
                                    {
                                        oResult.Message = "Error in conversion of CSV file: " + orgFileName;
                                    }
                                }


                            }
                            else
                            {
                                // The header check failed. The log message built here is not sent,
                                // and the failure is recorded in the row by the block below.
                                oResult.Success = false;
                                fail = true;
                                oResult.Message = "Invalid CSV file provided";
                                objLogsMessage = new LogsMessage();
                                objLogsMessage.DisplayMessage = "Invalid CSV file provided";
                                oResult.Message = "Invalid CSV file provided";
                            }
                            if (oResult.Success)
                            {
                                m_FilesTable.Rows[i]["Message Status"] = "Transformation completed";
                                m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.COMPLETE;
                                objLogsMessage = new LogsMessage();
                                objLogsMessage.DisplayMessage = "Transformation completed";
                                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                oResult.Message = "Transformation completed";
                                strEntireFile = string.Empty;
                            }
                            else
                            {
                                m_FilesTable.Rows[i]["Message Status"] = oResult.Message;
                                m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                                oResult.Success = false;
                                fail = true;
                                objLogsMessage = new LogsMessage();
                                objLogsMessage.DisplayMessage = "The following error occured for file - " + m_FilesTable.Rows[i]["File Name"] + " - " + oResult.Message;
                                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                                oResult.Message = oResult.Message;
                            }
                        }
                    }
                    catch (IOException objIOEx)
                    {
                        m_FilesTable.Rows[i]["Message Status"] = "Error occured while accessing file";
                        m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                        oResult.Success = false;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while accessing file - " + m_FilesTable.Rows[i]["File Name"].ToString(); ;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed with errors";
                    }
                    catch (Exception err)
                    {
                        m_FilesTable.Rows[i]["Message Status"] = "Error occured while conversion";
                        m_FilesTable.Rows[i]["Action Status"] = DataTypes.StatusFlag.ERROR;
                        oResult.Success = false;
                        fail = true;
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Error occured while conversion file - " + m_FilesTable.Rows[i]["File Name"].ToString(); ;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed with errors";
                    }
                }
            }
            #endregion
            // The zip is made only when the zip box is visible and checked and no row failed.
            // Example: fullPath "X:\Out\Iso" gives "X:\Out\Iso\Iso_ddMMyyyy_HHmmssfff.zip".
            if (checkBoxZip.Visible == true && checkBoxZip.Checked == true && fail == false)
            {
                m_XceedZipClass.ZipFileName = fullPath + "\\" + fullPath.Remove(0, fullPath.LastIndexOf("\\") + 1) + "_" + System.DateTime.Now.ToString("ddMMyyyy_HHmmssfff") + ".zip";
                m_XceedZipClass.PreservePath = false;
                m_XceedZipClass.Zip();
            }
            // The compressor is released and cleared every run, so CheckZipValidContents and the
            // CSVToISO branch each start with a new one.
            if ((object)m_XceedZipClass != null)
            {
                m_XceedZipClass.Dispose();
            }
            m_XceedZipClass = null;
            {
                {
                    if (fail)
                    {
                        // Modes other than data-and-signature and STP may still hold the report
                        // writer. It is closed here when FlushAndClose has not already done so.
                        if (m_Functionality != ConsolidationFunction.DataAndSignatureInSingleFile && m_Functionality != ConsolidationFunction.STPFileToFTFormat)
                        {
                            if (sw_XLSData != null)
                            {
                                sw_XLSData.Flush();
                                sw_XLSData.Close();
                                sw_XLSData = null;
                            }
                        }
                        string[] aryEntireFiles = strEntireFile.Split(Convert.ToChar(","));
                        oResult.Message = "Operation completed with errors.";
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Operation completed with errors.";
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        
                        oResult.Message = "Operation completed with errors.";
                    }
                    else
                    {
                        // A run without failure clears the list of zip targets.
                        strEntireFile = string.Empty;//// set to empty untill this field is properly used
                        if (m_Functionality != ConsolidationFunction.DataAndSignatureInSingleFile && m_Functionality != ConsolidationFunction.STPFileToFTFormat)
                        {
                            if (sw_XLSData != null)
                            {
                                sw_XLSData.Flush();
                                sw_XLSData.Close();
                                sw_XLSData = null;
                            }
                        }
                        oResult.Message = "Operation completed successfully.";
                        objLogsMessage = new LogsMessage();
                        objLogsMessage.DisplayMessage = "Operation completed successfully.";
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                        oResult.Message = "Operation completed successfully.";
                    }
                   
                    // Reached by every path that does not return early, carrying the final summary
                    // message back to the base form.
                    UpdatedEventHandler(this, new UsableEventArgs(oResult));
                }
            }
        }

        /// <summary>
        /// After a run, focus goes to the grid and its columns are refitted when at least one file
        /// is listed.
        /// </summary>
        protected override void SetFocusAfterUpdate()
        {
            gridControl1.Focus();
            this.ActiveControl = gridControl1;
            if (gridControl1.flexDataGrid.Grid.Rows.Count > 1)
            {
                gridControl1.flexDataGrid.Fit2Size();
            }
        }
        protected override void UpdateInfo(object sender, EventArgs e)
        {
            // The work is queued on a thread-pool thread; DoOperation passes itself on to the UI
            // thread, which owns the controls and the grid's m_FilesTable.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoOperation));
            // The base call does not wait for DoOperation; the end of the work is reported through
            // UpdatedEventHandler at the end of DoOperation.
            base.UpdateInfo(sender, e);
        }

        /// <summary>
        /// Signs the content with the certificate serial from Configuration. On "Success" it writes
        /// the data file and adds it to the zip list, then writes the signature to the path from
        /// GetDownloadSignatureFilePath and adds that too. m_XceedZipClass must already exist, as
        /// it does in the CSVToISO branch. Any other SignFile result is the error text stored in
        /// oResult.
        /// </summary>
        private void SignFile(string outPutFileName, string isoContent, string outputPath, ref OperationResult oResult)
        {
            string outputSign = string.Empty;
            LogsMessage objLogsMessage;
            string SignResult = VerifySignature.SignFile(isoContent, Configuration.Instance.SerialNo, ref outputSign);
            if (SignResult == "Success")
            {
                try
                {
                    // A write failure returns at once, so neither this file nor its signature is
                    // queued for the zip.
                    GenericFunctions.WriteFileData(outPutFileName, isoContent);
                }
                catch (Exception objEx)
                {
                    oResult.Success = false;
                    oResult.Message = objEx.Message;
                    objLogsMessage = new LogsMessage();
                    objLogsMessage.DisplayMessage = "ERROR : while writing File :- " + outPutFileName.ToString().Trim() + " ";
                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                    oResult.Message = "File : " + outPutFileName.ToString().Trim() + " writing failed";
                    return;
                }
                m_XceedZipClass.AddFilesToProcess(outPutFileName);
                string strSignFilePath = Common.GenericFunctions.GetDownloadSignatureFilePath(outPutFileName);
                try
                {
                    GenericFunctions.WriteFileData(strSignFilePath, outputSign);
                }
                catch (Exception objEx)
                {
                    oResult.Success = false;
                    oResult.Message = objEx.Message;
                    objLogsMessage = new LogsMessage();
                    objLogsMessage.DisplayMessage = "ERROR : while writing File :- " + strSignFilePath.ToString().Trim() + " because of Following Error :" + objEx.Message;
                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                    oResult.Message = "File : " + strSignFilePath.ToString().Trim() + " writing failed";
                    return;
                }
                m_XceedZipClass.AddFilesToProcess(strSignFilePath);
                oResult.Success = true;
                oResult.Message = "Operation completed successfully";
                objLogsMessage = new LogsMessage();
                objLogsMessage.DisplayMessage = "Operation completed successfully";
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
                oResult.Message = "Operation completed successfully";
            }
            else
            {
                oResult.Success = false;
                oResult.Message = SignResult;
                LogsMessage objLogsMessageTrv = new LogsMessage();
                objLogsMessageTrv.DisplayMessage = SignResult;
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessageTrv));
                oResult.Message = SignResult;
            }
        }

        /// <summary>
        /// Lets the user pick an output target for the current mode. The consolidation and
        /// data-and-signature modes use a save dialog for one file, and the STP, deal and CSVToISO
        /// modes use a folder dialog. Each branch stores the choice in its text box and calls
        /// SetOutPuthPath.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
            {
                saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = string.Empty;
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
                DialogResult dr = saveFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Only a .txt target is accepted, compared without case; any other choice
                    // shows an error and keeps the old path.
                    if (Path.GetExtension(saveFileDialog1.FileName).ToUpper().ToString() != ".TXT")
                    {
                        GenericMethods.GetMessageBox("File :-" + saveFileDialog1.FileName + " is not valid .txt file.",
                          ViewName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    renbemexTextBox1.Text = saveFileDialog1.FileName;
                    SetOutPuthPath();
                }
            }
            else if (m_Functionality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = renbemexTxtCDIOOutputPath.Text;
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt|ISO files (*.iso)|*.iso";
                DialogResult dr = saveFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Holds the upper-case extension, not a name; only .TXT and .ISO pass.
                    string outPutFileName = Path.GetExtension(saveFileDialog1.FileName).ToUpper().ToString();
                    if (outPutFileName != ".TXT" && outPutFileName != ".ISO")
                    {
                        GenericMethods.GetMessageBox("File :-" + saveFileDialog1.FileName + " is not valid" + outPutFileName + " file.",
                          ViewName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    renbemexTxtCDIOOutputPath.Text = saveFileDialog1.FileName;
                    SetOutPuthPath();
                }
            }
            else if (m_Functionality == ConsolidationFunction.STPFileToFTFormat)
            {
                folderBrowserDialog1 = new FolderBrowserDialog();
                if (renbemexTxtCDIOOutputPath.Text.Trim() != string.Empty)
                {
                    folderBrowserDialog1.SelectedPath = renbemexTxtCDIOOutputPath.Text;
                }
                else if (Configuration.Instance.STPFileConvpath != string.Empty)
                {
                    folderBrowserDialog1.SelectedPath = Configuration.Instance.STPFileConvpath;
                }
                else
                {
                    folderBrowserDialog1.SelectedPath = string.Empty;
                }
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    renbemexTxtCDIOOutputPath.Text = folderBrowserDialog1.SelectedPath;
                    // The configuration is set here and again inside SetOutPuthPath, from the same
                    // SelectedPath.
                    Configuration.Instance.STPFileConvpath = folderBrowserDialog1.SelectedPath.ToString().Trim();
                    SetOutPuthPath();
                }
            }
            else if (m_Functionality == ConsolidationFunction.DealXLSToCSV)
            {
                folderBrowserDialog1 = new FolderBrowserDialog();
                if (renbemexTxtCDIOOutputPath.Text.Trim() != string.Empty)
                {
                    folderBrowserDialog1.SelectedPath = renbemexTxtCDIOOutputPath.Text;
                }
                else if (Configuration.Instance.DealXLSFileConvpath != string.Empty)
                {
                    folderBrowserDialog1.SelectedPath = Configuration.Instance.DealXLSFileConvpath;
                }
                else
                {
                    folderBrowserDialog1.SelectedPath = string.Empty;
                }
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    renbemexTxtCDIOOutputPath.Text = folderBrowserDialog1.SelectedPath;
                    Configuration.Instance.DealXLSFileConvpath = folderBrowserDialog1.SelectedPath.ToString().Trim();
                    SetOutPuthPath();
                }
            }
            else if (m_Functionality == ConsolidationFunction.CSVToISO)
            {
                folderBrowserDialog1 = new FolderBrowserDialog();
                if (renbemexTextBox1.Text.Trim() != string.Empty)
                {
                    folderBrowserDialog1.SelectedPath = renbemexTextBox1.Text;
                }
                else if (Configuration.Instance.ConversionPath != string.Empty)
                {
                    folderBrowserDialog1.SelectedPath = Configuration.Instance.ConversionPath;
                }
                else
                {
                    folderBrowserDialog1.SelectedPath = string.Empty;
                }
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    renbemexTextBox1.Text = folderBrowserDialog1.SelectedPath;
                    SetOutPuthPath();
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClosForm();
        }

        private void frmConsolidation_ResizeBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs in a fixed order: at least one listed row must be pending (DBNull or NONE), then
        /// the output paths are checked for the mode. The first rule that fails names the control
        /// and message, and the method returns false.
        /// </summary>
        protected override bool ValidateOnSubmit(out System.Windows.Forms.Control errorCtrl, out string errrorString)
        {
            bool bFound = false;
            for (int i = 0; i < m_FilesTable.Rows.Count; i++)
            {
                if ((m_FilesTable.Rows[i]["Action Status"] == System.DBNull.Value
                    || (DataTypes.StatusFlag)m_FilesTable.Rows[i]["Action Status"] == DataTypes.StatusFlag.NONE)
                    )
                {
                    bFound = true;
                    break;
                }
            }
            // A table with rows but none pending gives "None of the selected files are eligible";
            // an empty table skips this test and is caught just below.
            if (!bFound && m_FilesTable.Rows.Count != 0)
            {
                errorCtrl = gridControl1;
                errrorString = "None of the selected files are eligible for the operation!";
                return false;
            }
            else if (m_FilesTable.Rows.Count == 0)
            {
                errorCtrl = gridControl1;
                errrorString = "Please add files to process!";
                return false;
            }
            else if (m_Functionality != ConsolidationFunction.DataAndSignatureInSingleFile && m_Functionality != ConsolidationFunction.STPFileToFTFormat && m_Functionality != ConsolidationFunction.DealXLSToCSV)
            {
                if (renbemexTextBox1.Text == string.Empty)
                {
                    errorCtrl = renbemexTextBox1;
                    errrorString = "Please select an output path first";
                    return false;
                }
                    //// This check added for CSV TO ISO
                else if (!(System.IO.Directory.Exists(renbemexTextBox1.Text.Trim())))
                {
                    errorCtrl = renbemexTextBox1;
                    errrorString = "Please select a valid output path";
                    return false;
                }
                else if (m_Functionality == ConsolidationFunction.Equity_Consolidation)
                {
                    if (renbemexTextBoxXLSFolderPath.Text == string.Empty)
                    {
                        errorCtrl = renbemexTextBoxXLSFolderPath;
                        errrorString = "Please select an XLS path first";
                        return false;
                    }
                    //// This check added for CSV TO ISO
                    else if (!(System.IO.Directory.Exists(renbemexTextBoxXLSFolderPath.Text.Trim())))
                    {
                        errorCtrl = renbemexTextBoxXLSFolderPath;
                        errrorString = "Please select a valid XLS path";
                        return false;
                    }
                }

                // A certificate is required only when its row is shown and signing is visible and
                // checked.
                if (panelCert.Visible && checkBoxSign.Visible && checkBoxSign.Checked
                    && txtCertificateNo.Text == string.Empty)
                {
                    errorCtrl = txtCertificateNo;
                    errrorString = "Please select a certificate first";
                    return false;
                }
            }
            else
            {
                
                if (renbemexTxtCDIOOutputPath.Text == string.Empty)
                {
                    errorCtrl = renbemexTxtCDIOOutputPath;
                    errrorString = "Please select an output path first";
                    return false;
                }
                //// This check added for Data And Sign
                FileInfo outpath = new FileInfo(renbemexTxtCDIOOutputPath.Text.Trim());
                 if (!(System.IO.Directory.Exists(outpath.DirectoryName)))
                {
                    errorCtrl = renbemexTxtCDIOOutputPath;
                    errrorString = "Please select a valid output path";
                    return false;
                }
            }
            errorCtrl = null;
            errrorString = "";
            return true;
        }

        /// <summary>
        /// Shows the signing form modally; the chosen certificate comes back through
        /// signatureForm_CertificateSelected before ShowDialog returns.
        /// </summary>
        private void buttonSelectCertificate_Click(object sender, EventArgs e)
        {
            frmSigning objfrmSigning = new frmSigning();
            objfrmSigning.Functionality = DataTypes.CapicomFunction.SignCertificate;
            objfrmSigning.CertificateSelected += new EventHandler(signatureForm_CertificateSelected);
            objfrmSigning.Icon = this.Icon;
            objfrmSigning.StartPosition = FormStartPosition.CenterScreen;
            objfrmSigning.ShowDialog();
            objfrmSigning.Close();
            
        }
        /// <summary>
        /// The sender's ToString gives the serial. It is stored in configuration row 0, in
        /// Configuration.Instance.SerialNo for SignFile, and in STPConfig.xml, which
        /// EncryptedXMLWriter rewrites from the whole configuration data set.
        /// </summary>
        private void signatureForm_CertificateSelected(object sender, EventArgs e)
        {
            txtCertificateNo.Text = sender.ToString();

            #region Adding Certificate Serial No in Configuration

            DataRow drConfigRow = Common.GenericFunctions.NavigatorConfiguration.Tables["NavigatorConfig"].Rows[0];
            drConfigRow["SerialNo"] = txtCertificateNo.Text.Trim();
            Configuration.Instance.SerialNo = txtCertificateNo.Text.Trim();
            EncryptedXMLWriter objWriter = new EncryptedXMLWriter(Common.GenericFunctions.ApplicationPath + "\\STPConfig.xml");
            objWriter.Write(drConfigRow.Table.DataSet.GetXml());
            objWriter.Close();
            #endregion
            
        }
#region UpdateButton
        /// <summary>
        /// Starts the folder dialog from the text box, then the saved XLS path, then nothing. After
        /// a confirmation it updates both the box and Configuration.Instance.XLSFolderPath, the
        /// folder the next consolidation report is written to.
        /// </summary>
        private void buttonXLSFolderPath_Click(object sender, EventArgs e)
        {
            if (renbemexTextBoxXLSFolderPath.Text.Trim() != string.Empty)
            {
                folderBrowserDialog1.SelectedPath = renbemexTextBoxXLSFolderPath.Text.Trim();
            }
            else if (Configuration.Instance.XLSFolderPath != string.Empty)
            {
                folderBrowserDialog1.SelectedPath = Configuration.Instance.XLSFolderPath;
            }
            else
            {
                folderBrowserDialog1.SelectedPath = string.Empty;
            }
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (System.Windows.Forms.DialogResult.No == GenericMethods.GetMessageBox("Do You want to change output Path?",
                              ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                renbemexTextBoxXLSFolderPath.Text = folderBrowserDialog1.SelectedPath.ToString().Trim();
                Configuration.Instance.XLSFolderPath = folderBrowserDialog1.SelectedPath.ToString().Trim();
            }
        }
        /// <summary>
        /// Same flow for the ISO folder. Configuration.Instance.ISOFolderPath is the root that
        /// ProcessTCLFiles, ProcessISOTXTFiles and FlushAndClose build output paths from, so a
        /// change applies to the next run.
        /// </summary>
        private void buttonISOFolderPath_Click(object sender, EventArgs e)
        {
            if (renbemexTextBox1.Text.Trim() != string.Empty)
            {
                folderBrowserDialog1.SelectedPath = renbemexTextBox1.Text.Trim();
            }
            else if (Configuration.Instance.ISOFolderPath != string.Empty)
            {
                folderBrowserDialog1.SelectedPath = Configuration.Instance.ISOFolderPath;
            }
            else
            {
                folderBrowserDialog1.SelectedPath = string.Empty;
            }
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                if (System.Windows.Forms.DialogResult.No == GenericMethods.GetMessageBox("Do you want to change Output Path ?",
                              ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                renbemexTextBox1.Text = folderBrowserDialog1.SelectedPath.ToString().Trim();
                Configuration.Instance.ISOFolderPath = folderBrowserDialog1.SelectedPath.ToString().Trim();
            }
        }
#endregion

        private void frmConsolidation_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every log entry from this form carries the fixed class name "frmConsolidation.cs", the
        /// calling method and the module label chosen by the caller.
        /// </summary>
        protected void WriteLog(STPConstants.LogMessageType logMessageType,
                                      string methodName, string displayMessage, string ModuleName)
        {
            LogsMessage objLogsMessage = new LogsMessage();
            objLogsMessage.ModuleName = ModuleName;
            objLogsMessage.ClassName = "frmConsolidation.cs";
            objLogsMessage.LogMessageType = logMessageType;
            objLogsMessage.MethodName = methodName;
            objLogsMessage.DisplayMessage = displayMessage;
            this.Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
        }
    }
}
