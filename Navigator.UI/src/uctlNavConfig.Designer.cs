#region Namespaces
using System;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
#endregion Namespaces
namespace Navigator.UI
{
	/// <summary>
	/// The User Control for Nav Configuration 
	/// </summary>
	public partial class uctlNavConfig : UserControl
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Navigator.UI.uctlNavConfig));

			this.btnDownloadPath = new System.Windows.Forms.Button();

			this.btnUploadPath = new System.Windows.Forms.Button();

			this.lblPort = new System.Windows.Forms.Label();

			this.lblIPAddress = new System.Windows.Forms.Label();

			this.btnErrorPath = new System.Windows.Forms.Button();

			this.lblErrorPath = new System.Windows.Forms.Label();

			this.lblDownloadPath = new System.Windows.Forms.Label();

			this.btnCancel = new System.Windows.Forms.Button();

			this.btnSave = new System.Windows.Forms.Button();

			this.lblUploadPath = new System.Windows.Forms.Label();

			this.optAuto = new System.Windows.Forms.RadioButton();

			this.lblSplitPath = new System.Windows.Forms.Label();

			this.optManual = new System.Windows.Forms.RadioButton();

			this.fldrBrDialog = new System.Windows.Forms.FolderBrowserDialog();

			this.grbxProxy = new System.Windows.Forms.GroupBox();

			this.optProxyManual = new System.Windows.Forms.RadioButton();

			this.optProxyInternet = new System.Windows.Forms.RadioButton();

			this.pnlManualProxy = new System.Windows.Forms.Panel();

			this.txtProxyIP = new ControlLibrary.RENBEMEXTextBox();

			this.txtProxyPort = new ControlLibrary.PortTextBox();

			this.optProxyNoProxy = new System.Windows.Forms.RadioButton();

			this.pnlCredential = new System.Windows.Forms.Panel();

			this.chkBxProxyCred = new System.Windows.Forms.CheckBox();

			this.lblProxyPassword = new System.Windows.Forms.Label();

			this.lblProxyUsername = new System.Windows.Forms.Label();

			this.txtProxyPassword = new ControlLibrary.RENBEMEXTextBox();

			this.txtProxyUserName = new ControlLibrary.RENBEMEXTextBox();

			this.grpPath = new System.Windows.Forms.GroupBox();

			this.textBoxSRN = new System.Windows.Forms.Label();

			this.textBoxExpiry = new System.Windows.Forms.Label();

			this.textBoxIssue = new System.Windows.Forms.Label();

			this.label3 = new System.Windows.Forms.Label();

			this.label2 = new System.Windows.Forms.Label();

			this.label1 = new System.Windows.Forms.Label();

			this.btnInvalidFilePath = new System.Windows.Forms.Button();

			this.txtInvalidFilePath = new ControlLibrary.RENBEMEXTextBox();

			this.lblInvalidFilePath = new System.Windows.Forms.Label();

			this.btnUploadHistoryPath = new System.Windows.Forms.Button();

			this.txtUploadHistoryPath = new ControlLibrary.RENBEMEXTextBox();

			this.lblUploadHistory = new System.Windows.Forms.Label();

			this.txtErrorPath = new ControlLibrary.RENBEMEXTextBox();

			this.txtDownloadPath = new ControlLibrary.RENBEMEXTextBox();

			this.txtUploadPath = new ControlLibrary.RENBEMEXTextBox();

			this.txtSpiltPath = new ControlLibrary.RENBEMEXTextBox();

			this.btnSplitPath = new System.Windows.Forms.Button();

			this.grbExecutionMode = new System.Windows.Forms.GroupBox();

			this.grbxReceiver = new System.Windows.Forms.GroupBox();

			this.optFundHouse = new System.Windows.Forms.RadioButton();

			this.optCustodian = new System.Windows.Forms.RadioButton();

			this.chkInboxDownload = new System.Windows.Forms.CheckBox();

			this.chk59854xDownload = new System.Windows.Forms.CheckBox();

			this.grbxDownloadOption = new System.Windows.Forms.GroupBox();

			this.chkZipUpload = new System.Windows.Forms.CheckBox();

			this.checkBoxZip = new System.Windows.Forms.CheckBox();

			this.grbxCertNo = new System.Windows.Forms.GroupBox();

			this.buttonSelectCertificate = new System.Windows.Forms.Button();

			this.txtCertificateNo = new ControlLibrary.RENBEMEXTextBox();

			this.chkSaveLoginDetails = new System.Windows.Forms.CheckBox();

			this.groupBox1 = new System.Windows.Forms.GroupBox();

			this.rdbtnCustodian = new System.Windows.Forms.RadioButton();

			this.rdbtnFundHouse = new System.Windows.Forms.RadioButton();

			this.panel1 = new System.Windows.Forms.Panel();

			this.groupBox2 = new System.Windows.Forms.GroupBox();

			this.chkRemarks = new System.Windows.Forms.CheckBox();

			this.grpDownloadTime = new System.Windows.Forms.GroupBox();

			this.lblEndTime = new System.Windows.Forms.Label();

			this.lblStartTime = new System.Windows.Forms.Label();

			this.chkAutoMsgType = new System.Windows.Forms.CheckBox();

			this.grpBoxAutoFHService = new System.Windows.Forms.GroupBox();

			this.pnlAutoDIPDIS = new System.Windows.Forms.Panel();

			this.lblNextDIPDIS = new System.Windows.Forms.Label();

			this.lblDIPDIS = new System.Windows.Forms.Label();

			this.cmbAutoCHAR = new System.Windows.Forms.ComboBox();

			this.lblAutoMachineChar = new System.Windows.Forms.Label();

			this.pnlAutoMsgType = new System.Windows.Forms.Panel();

			this.cmbAutoSELL = new System.Windows.Forms.ComboBox();

			this.cmbAutoBUY = new System.Windows.Forms.ComboBox();

			this.lblBUY = new System.Windows.Forms.Label();

			this.lblSELL = new System.Windows.Forms.Label();

			this.chkAutoDIPDIS = new System.Windows.Forms.CheckBox();

			this.pnlLog = new System.Windows.Forms.Panel();

			this.grpDownloadMsgType = new System.Windows.Forms.GroupBox();

			this.chkMsgCustodian = new System.Windows.Forms.CheckedListBox();

			this.chkMsgFundhouse = new System.Windows.Forms.CheckedListBox();

			this.chkMsgBroker = new System.Windows.Forms.CheckedListBox();

			this.grpDownloadScheduler = new System.Windows.Forms.GroupBox();

			this.txtDownDelay = new ControlLibrary.RENBEMEXTextBox();

			this.lblDownDelay = new System.Windows.Forms.Label();

			this.lblDownEndTime = new System.Windows.Forms.Label();

			this.lblDownStartTime = new System.Windows.Forms.Label();

			this.tabControl1 = new System.Windows.Forms.TabControl();

			this.tabProxy = new System.Windows.Forms.TabPage();

			this.tabDownloadSetting = new System.Windows.Forms.TabPage();

			this.tabBrokOther = new System.Windows.Forms.TabPage();

			this.tabSIConversion = new System.Windows.Forms.TabPage();

			this.tabCustOther = new System.Windows.Forms.TabPage();

			this.grpConsolidation = new System.Windows.Forms.GroupBox();

			this.chkConsolidation = new System.Windows.Forms.CheckBox();

			this.pnlConsolidation = new System.Windows.Forms.Panel();

			this.lblConType = new System.Windows.Forms.Label();

			this.lblConFileType = new System.Windows.Forms.Label();

			this.cmbConType = new System.Windows.Forms.ComboBox();

			this.cmbConFileType = new System.Windows.Forms.ComboBox();

			this.txtDownEnd = new Navigator.UI.TimePicker();

			this.txtDownStart = new Navigator.UI.TimePicker();

			this.txtEndTime = new Navigator.UI.TimePicker();

			this.txtStartTime = new Navigator.UI.TimePicker();

			this.uctlLog1 = new Navigator.UI.uctlLog();

			this.grbxProxy.SuspendLayout();

			this.pnlManualProxy.SuspendLayout();

			this.pnlCredential.SuspendLayout();

			this.grpPath.SuspendLayout();

			this.grbExecutionMode.SuspendLayout();

			this.grbxReceiver.SuspendLayout();

			this.grbxDownloadOption.SuspendLayout();

			this.grbxCertNo.SuspendLayout();

			this.groupBox1.SuspendLayout();

			this.groupBox2.SuspendLayout();

			this.grpDownloadTime.SuspendLayout();

			this.grpBoxAutoFHService.SuspendLayout();

			this.pnlAutoDIPDIS.SuspendLayout();

			this.pnlAutoMsgType.SuspendLayout();

			this.grpDownloadMsgType.SuspendLayout();

			this.grpDownloadScheduler.SuspendLayout();

			this.tabControl1.SuspendLayout();

			this.tabProxy.SuspendLayout();

			this.tabDownloadSetting.SuspendLayout();

			this.tabBrokOther.SuspendLayout();

			this.tabSIConversion.SuspendLayout();

			this.tabCustOther.SuspendLayout();

			this.grpConsolidation.SuspendLayout();

			this.pnlConsolidation.SuspendLayout();

			this.SuspendLayout();

			this.btnDownloadPath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnDownloadPath.Image = ((System.Drawing.Image)(resources.GetObject("btnDownloadPath.Image")));

			this.btnDownloadPath.Location = new System.Drawing.Point(568, 71);

			this.btnDownloadPath.Name = "btnDownloadPath";

			this.btnDownloadPath.Size = new System.Drawing.Size(32, 21);

			this.btnDownloadPath.TabIndex = 11;

			this.btnDownloadPath.UseVisualStyleBackColor = false;

			this.btnDownloadPath.Click += new System.EventHandler(this.btnDownloadPath_Click);

			this.btnUploadPath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnUploadPath.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadPath.Image")));

			this.btnUploadPath.Location = new System.Drawing.Point(568, 46);

			this.btnUploadPath.Name = "btnUploadPath";

			this.btnUploadPath.Size = new System.Drawing.Size(32, 21);

			this.btnUploadPath.TabIndex = 9;

			this.btnUploadPath.UseVisualStyleBackColor = false;

			this.btnUploadPath.Click += new System.EventHandler(this.btnUploadPath_Click);

			this.lblPort.AutoSize = true;

			this.lblPort.ForeColor = System.Drawing.Color.Blue;

			this.lblPort.Location = new System.Drawing.Point(237, 11);

			this.lblPort.Name = "lblPort";

			this.lblPort.Size = new System.Drawing.Size(29, 15);

			this.lblPort.TabIndex = 26;

			this.lblPort.Text = "Port";

			this.lblIPAddress.AutoSize = true;

			this.lblIPAddress.ForeColor = System.Drawing.Color.Blue;

			this.lblIPAddress.Location = new System.Drawing.Point(3, 10);

			this.lblIPAddress.Name = "lblIPAddress";

			this.lblIPAddress.Size = new System.Drawing.Size(66, 15);

			this.lblIPAddress.TabIndex = 25;

			this.lblIPAddress.Text = "IP Address";

			this.btnErrorPath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnErrorPath.Image = ((System.Drawing.Image)(resources.GetObject("btnErrorPath.Image")));

			this.btnErrorPath.Location = new System.Drawing.Point(568, 96);

			this.btnErrorPath.Name = "btnErrorPath";

			this.btnErrorPath.Size = new System.Drawing.Size(32, 21);

			this.btnErrorPath.TabIndex = 13;

			this.btnErrorPath.UseVisualStyleBackColor = false;

			this.btnErrorPath.Click += new System.EventHandler(this.btnErrorPath_Click);

			this.lblErrorPath.AutoSize = true;

			this.lblErrorPath.Location = new System.Drawing.Point(3, 99);

			this.lblErrorPath.Name = "lblErrorPath";

			this.lblErrorPath.Size = new System.Drawing.Size(94, 15);

			this.lblErrorPath.TabIndex = 28;

			this.lblErrorPath.Text = "Log Folder Path";

			this.lblDownloadPath.AutoSize = true;

			this.lblDownloadPath.Location = new System.Drawing.Point(3, 74);

			this.lblDownloadPath.Name = "lblDownloadPath";

			this.lblDownloadPath.Size = new System.Drawing.Size(129, 15);

			this.lblDownloadPath.TabIndex = 26;

			this.lblDownloadPath.Text = "Download Folder Path";

			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnCancel.Location = new System.Drawing.Point(528, 647);

			this.btnCancel.Name = "btnCancel";

			this.btnCancel.Size = new System.Drawing.Size(87, 27);

			this.btnCancel.TabIndex = 37;

			this.btnCancel.Text = "&Close";

			this.btnCancel.UseVisualStyleBackColor = false;

			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnSave.Location = new System.Drawing.Point(437, 647);

			this.btnSave.Name = "btnSave";

			this.btnSave.Size = new System.Drawing.Size(86, 27);

			this.btnSave.TabIndex = 36;

			this.btnSave.Text = "&Save";

			this.btnSave.UseVisualStyleBackColor = false;

			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

			this.lblUploadPath.AutoSize = true;

			this.lblUploadPath.Location = new System.Drawing.Point(3, 48);

			this.lblUploadPath.Name = "lblUploadPath";

			this.lblUploadPath.Size = new System.Drawing.Size(113, 15);

			this.lblUploadPath.TabIndex = 25;

			this.lblUploadPath.Text = "Upload Folder Path";

			this.optAuto.AutoSize = true;

			this.optAuto.Location = new System.Drawing.Point(108, 53);

			this.optAuto.Name = "optAuto";

			this.optAuto.Size = new System.Drawing.Size(49, 19);

			this.optAuto.TabIndex = 13;

			this.optAuto.TabStop = true;

			this.optAuto.Text = "&Auto";

			this.optAuto.UseVisualStyleBackColor = true;

			this.lblSplitPath.AutoSize = true;

			this.lblSplitPath.Location = new System.Drawing.Point(3, 25);

			this.lblSplitPath.Name = "lblSplitPath";

			this.lblSplitPath.Size = new System.Drawing.Size(120, 15);

			this.lblSplitPath.TabIndex = 24;

			this.lblSplitPath.Text = "Split File Folder Path";

			this.optManual.AutoSize = true;

			this.optManual.Checked = true;

			this.optManual.Location = new System.Drawing.Point(10, 53);

			this.optManual.Name = "optManual";

			this.optManual.Size = new System.Drawing.Size(65, 19);

			this.optManual.TabIndex = 12;

			this.optManual.TabStop = true;

			this.optManual.Text = "&Manual";

			this.optManual.UseVisualStyleBackColor = true;

			this.fldrBrDialog.SelectedPath = "`";

			this.grbxProxy.Controls.Add(this.optProxyManual);

			this.grbxProxy.Controls.Add(this.optProxyInternet);

			this.grbxProxy.Controls.Add(this.pnlManualProxy);

			this.grbxProxy.Controls.Add(this.optProxyNoProxy);

			this.grbxProxy.Controls.Add(this.pnlCredential);

			this.grbxProxy.Location = new System.Drawing.Point(8, 18);

			this.grbxProxy.Name = "grbxProxy";

			this.grbxProxy.Size = new System.Drawing.Size(581, 107);

			this.grbxProxy.TabIndex = 18;

			this.grbxProxy.TabStop = false;

			this.grbxProxy.Text = "Proxy Settings";

			this.optProxyManual.AutoSize = true;

			this.optProxyManual.Location = new System.Drawing.Point(8, 20);

			this.optProxyManual.Name = "optProxyManual";

			this.optProxyManual.Size = new System.Drawing.Size(65, 19);

			this.optProxyManual.TabIndex = 19;

			this.optProxyManual.Text = "Manual";

			this.optProxyManual.UseVisualStyleBackColor = true;

			this.optProxyManual.CheckedChanged += new System.EventHandler(this.optProxyManual_CheckedChanged);

			this.optProxyInternet.AutoSize = true;

			this.optProxyInternet.Location = new System.Drawing.Point(8, 80);

			this.optProxyInternet.Name = "optProxyInternet";

			this.optProxyInternet.Size = new System.Drawing.Size(119, 19);

			this.optProxyInternet.TabIndex = 26;

			this.optProxyInternet.Text = "Browser Settings";

			this.optProxyInternet.UseVisualStyleBackColor = true;

			this.optProxyInternet.CheckedChanged += new System.EventHandler(this.optProxyInternet_CheckedChanged);

			this.pnlManualProxy.Controls.Add(this.txtProxyIP);

			this.pnlManualProxy.Controls.Add(this.txtProxyPort);

			this.pnlManualProxy.Controls.Add(this.lblIPAddress);

			this.pnlManualProxy.Controls.Add(this.lblPort);

			this.pnlManualProxy.Location = new System.Drawing.Point(131, 12);

			this.pnlManualProxy.Name = "pnlManualProxy";

			this.pnlManualProxy.Size = new System.Drawing.Size(445, 32);

			this.pnlManualProxy.TabIndex = 20;

			this.pnlManualProxy.Visible = false;

			this.txtProxyIP.AllowBlanks = true;

			this.txtProxyIP.AllowCopyPaste = false;

			this.txtProxyIP.AllowMouseHover = true;

			this.txtProxyIP.AllowSpace = true;

			this.txtProxyIP.AllowSpecialChars = true;

			this.txtProxyIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtProxyIP.Decorator = ControlLibrary.DecoratorType.None;

			this.txtProxyIP.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtProxyIP.Location = new System.Drawing.Point(78, 6);

			this.txtProxyIP.MaxCharLength = 15;

			this.txtProxyIP.Name = "txtProxyIP";

			this.txtProxyIP.Precision = 2;

			this.txtProxyIP.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtProxyIP.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtProxyIP.PromptText = "";

			this.txtProxyIP.SelectTextOnEnter = false;

			this.txtProxyIP.Size = new System.Drawing.Size(126, 21);

			this.txtProxyIP.TabIndex = 20;

			this.txtProxyIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyIP_KeyPress);

			this.txtProxyPort.AllowBlanks = false;

			this.txtProxyPort.AllowCopyPaste = false;

			this.txtProxyPort.AllowMouseHover = true;

			this.txtProxyPort.AllowSpace = false;

			this.txtProxyPort.AllowSpecialChars = false;

			this.txtProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtProxyPort.Cursor = System.Windows.Forms.Cursors.Default;

			this.txtProxyPort.Decorator = ControlLibrary.DecoratorType.IP;

			this.txtProxyPort.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtProxyPort.Location = new System.Drawing.Point(306, 6);

			this.txtProxyPort.MaxCharLength = 5;

			this.txtProxyPort.Name = "txtProxyPort";

			this.txtProxyPort.Precision = 5;

			this.txtProxyPort.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtProxyPort.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtProxyPort.PromptText = "";

			this.txtProxyPort.SelectTextOnEnter = false;

			this.txtProxyPort.Size = new System.Drawing.Size(51, 21);

			this.txtProxyPort.TabIndex = 21;

			this.txtProxyPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			this.optProxyNoProxy.AutoSize = true;

			this.optProxyNoProxy.Checked = true;

			this.optProxyNoProxy.Location = new System.Drawing.Point(8, 50);

			this.optProxyNoProxy.Name = "optProxyNoProxy";

			this.optProxyNoProxy.Size = new System.Drawing.Size(73, 19);

			this.optProxyNoProxy.TabIndex = 25;

			this.optProxyNoProxy.TabStop = true;

			this.optProxyNoProxy.Text = "No Proxy";

			this.optProxyNoProxy.UseVisualStyleBackColor = true;

			this.pnlCredential.Controls.Add(this.chkBxProxyCred);

			this.pnlCredential.Controls.Add(this.lblProxyPassword);

			this.pnlCredential.Controls.Add(this.lblProxyUsername);

			this.pnlCredential.Controls.Add(this.txtProxyPassword);

			this.pnlCredential.Controls.Add(this.txtProxyUserName);

			this.pnlCredential.Location = new System.Drawing.Point(131, 45);

			this.pnlCredential.Name = "pnlCredential";

			this.pnlCredential.Size = new System.Drawing.Size(445, 57);

			this.pnlCredential.TabIndex = 31;

			this.pnlCredential.Visible = false;

			this.chkBxProxyCred.AutoSize = true;

			this.chkBxProxyCred.Location = new System.Drawing.Point(6, 3);

			this.chkBxProxyCred.Name = "chkBxProxyCred";

			this.chkBxProxyCred.Size = new System.Drawing.Size(200, 19);

			this.chkBxProxyCred.TabIndex = 22;

			this.chkBxProxyCred.Text = "Check to enter proxy credentials";

			this.chkBxProxyCred.UseVisualStyleBackColor = true;

			this.chkBxProxyCred.CheckedChanged += new System.EventHandler(this.chkBxProxyCred_CheckedChanged);

			this.lblProxyPassword.AutoSize = true;

			this.lblProxyPassword.ForeColor = System.Drawing.Color.Blue;

			this.lblProxyPassword.Location = new System.Drawing.Point(237, 30);

			this.lblProxyPassword.Name = "lblProxyPassword";

			this.lblProxyPassword.Size = new System.Drawing.Size(63, 15);

			this.lblProxyPassword.TabIndex = 35;

			this.lblProxyPassword.Text = "Password";

			this.lblProxyUsername.AutoSize = true;

			this.lblProxyUsername.ForeColor = System.Drawing.Color.Blue;

			this.lblProxyUsername.Location = new System.Drawing.Point(3, 30);

			this.lblProxyUsername.Name = "lblProxyUsername";

			this.lblProxyUsername.Size = new System.Drawing.Size(71, 15);

			this.lblProxyUsername.TabIndex = 34;

			this.lblProxyUsername.Text = "User Name";

			this.txtProxyPassword.AllowBlanks = true;

			this.txtProxyPassword.AllowCopyPaste = false;

			this.txtProxyPassword.AllowMouseHover = false;

			this.txtProxyPassword.AllowSpace = true;

			this.txtProxyPassword.AllowSpecialChars = true;

			this.txtProxyPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtProxyPassword.Decorator = ControlLibrary.DecoratorType.None;

			this.txtProxyPassword.Enabled = false;

			this.txtProxyPassword.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtProxyPassword.Location = new System.Drawing.Point(306, 26);

			this.txtProxyPassword.MaxCharLength = 25;

			this.txtProxyPassword.Name = "txtProxyPassword";

			this.txtProxyPassword.PasswordChar = '*';

			this.txtProxyPassword.Precision = 2;

			this.txtProxyPassword.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtProxyPassword.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtProxyPassword.PromptText = "";

			this.txtProxyPassword.SelectTextOnEnter = false;

			this.txtProxyPassword.Size = new System.Drawing.Size(115, 21);

			this.txtProxyPassword.TabIndex = 24;

			this.txtProxyPassword.UseSystemPasswordChar = true;

			this.txtProxyUserName.AllowBlanks = true;

			this.txtProxyUserName.AllowCopyPaste = false;

			this.txtProxyUserName.AllowMouseHover = true;

			this.txtProxyUserName.AllowSpace = true;

			this.txtProxyUserName.AllowSpecialChars = true;

			this.txtProxyUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtProxyUserName.Decorator = ControlLibrary.DecoratorType.None;

			this.txtProxyUserName.Enabled = false;

			this.txtProxyUserName.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtProxyUserName.Location = new System.Drawing.Point(77, 26);

			this.txtProxyUserName.MaxCharLength = 25;

			this.txtProxyUserName.Name = "txtProxyUserName";

			this.txtProxyUserName.Precision = 2;

			this.txtProxyUserName.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtProxyUserName.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtProxyUserName.PromptText = "";

			this.txtProxyUserName.SelectTextOnEnter = false;

			this.txtProxyUserName.Size = new System.Drawing.Size(127, 21);

			this.txtProxyUserName.TabIndex = 23;

			this.grpPath.Controls.Add(this.textBoxSRN);

			this.grpPath.Controls.Add(this.textBoxExpiry);

			this.grpPath.Controls.Add(this.textBoxIssue);

			this.grpPath.Controls.Add(this.label3);

			this.grpPath.Controls.Add(this.label2);

			this.grpPath.Controls.Add(this.label1);

			this.grpPath.Controls.Add(this.btnInvalidFilePath);

			this.grpPath.Controls.Add(this.txtInvalidFilePath);

			this.grpPath.Controls.Add(this.lblInvalidFilePath);

			this.grpPath.Controls.Add(this.btnUploadHistoryPath);

			this.grpPath.Controls.Add(this.txtUploadHistoryPath);

			this.grpPath.Controls.Add(this.lblUploadHistory);

			this.grpPath.Controls.Add(this.lblErrorPath);

			this.grpPath.Controls.Add(this.lblDownloadPath);

			this.grpPath.Controls.Add(this.lblUploadPath);

			this.grpPath.Controls.Add(this.lblSplitPath);

			this.grpPath.Controls.Add(this.btnErrorPath);

			this.grpPath.Controls.Add(this.btnDownloadPath);

			this.grpPath.Controls.Add(this.btnUploadPath);

			this.grpPath.Controls.Add(this.txtErrorPath);

			this.grpPath.Controls.Add(this.txtDownloadPath);

			this.grpPath.Controls.Add(this.txtUploadPath);

			this.grpPath.Controls.Add(this.txtSpiltPath);

			this.grpPath.Controls.Add(this.btnSplitPath);

			this.grpPath.Location = new System.Drawing.Point(10, 72);

			this.grpPath.Name = "grpPath";

			this.grpPath.Size = new System.Drawing.Size(606, 223);

			this.grpPath.TabIndex = 2;

			this.grpPath.TabStop = false;

			this.grpPath.Text = "File Path Settings";

			this.textBoxSRN.AutoSize = true;

			this.textBoxSRN.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.textBoxSRN.Location = new System.Drawing.Point(153, 201);

			this.textBoxSRN.Name = "textBoxSRN";

			this.textBoxSRN.Size = new System.Drawing.Size(13, 14);

			this.textBoxSRN.TabIndex = 41;

			this.textBoxSRN.Text = "3";

			this.textBoxExpiry.AutoSize = true;

			this.textBoxExpiry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.textBoxExpiry.Location = new System.Drawing.Point(154, 177);

			this.textBoxExpiry.Name = "textBoxExpiry";

			this.textBoxExpiry.Size = new System.Drawing.Size(13, 14);

			this.textBoxExpiry.TabIndex = 40;

			this.textBoxExpiry.Text = "2";

			this.textBoxIssue.AutoSize = true;

			this.textBoxIssue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.textBoxIssue.Location = new System.Drawing.Point(154, 153);

			this.textBoxIssue.Name = "textBoxIssue";

			this.textBoxIssue.Size = new System.Drawing.Size(13, 14);

			this.textBoxIssue.TabIndex = 39;

			this.textBoxIssue.Text = "1";

			this.label3.AutoSize = true;

			this.label3.Location = new System.Drawing.Point(3, 200);

			this.label3.Name = "label3";

			this.label3.Size = new System.Drawing.Size(77, 15);

			this.label3.TabIndex = 38;

			this.label3.Text = "Sebi Reg No";

			this.label2.AutoSize = true;

			this.label2.Location = new System.Drawing.Point(3, 176);

			this.label2.Name = "label2";

			this.label2.Size = new System.Drawing.Size(115, 15);

			this.label2.TabIndex = 36;

			this.label2.Text = "License Expiry Date";

			this.label1.AutoSize = true;

			this.label1.Location = new System.Drawing.Point(3, 151);

			this.label1.Name = "label1";

			this.label1.Size = new System.Drawing.Size(114, 15);

			this.label1.TabIndex = 34;

			this.label1.Text = "License Issue Date";

			this.btnInvalidFilePath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnInvalidFilePath.Image = ((System.Drawing.Image)(resources.GetObject("btnInvalidFilePath.Image")));

			this.btnInvalidFilePath.Location = new System.Drawing.Point(568, 148);

			this.btnInvalidFilePath.Name = "btnInvalidFilePath";

			this.btnInvalidFilePath.Size = new System.Drawing.Size(32, 21);

			this.btnInvalidFilePath.TabIndex = 17;

			this.btnInvalidFilePath.UseVisualStyleBackColor = false;

			this.btnInvalidFilePath.Visible = false;

			this.btnInvalidFilePath.Click += new System.EventHandler(this.btnInvalidFilePath_Click);

			this.txtInvalidFilePath.AllowBlanks = true;

			this.txtInvalidFilePath.AllowCopyPaste = false;

			this.txtInvalidFilePath.AllowMouseHover = true;

			this.txtInvalidFilePath.AllowSpace = true;

			this.txtInvalidFilePath.AllowSpecialChars = true;

			this.txtInvalidFilePath.BackColor = System.Drawing.SystemColors.Window;

			this.txtInvalidFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtInvalidFilePath.Decorator = ControlLibrary.DecoratorType.None;

			this.txtInvalidFilePath.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtInvalidFilePath.Location = new System.Drawing.Point(157, 146);

			this.txtInvalidFilePath.MaxCharLength = 520;

			this.txtInvalidFilePath.Name = "txtInvalidFilePath";

			this.txtInvalidFilePath.Precision = 2;

			this.txtInvalidFilePath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtInvalidFilePath.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtInvalidFilePath.PromptText = "";

			this.txtInvalidFilePath.ReadOnly = true;

			this.txtInvalidFilePath.SelectTextOnEnter = false;

			this.txtInvalidFilePath.Size = new System.Drawing.Size(405, 21);

			this.txtInvalidFilePath.TabIndex = 16;

			this.txtInvalidFilePath.TabStop = false;

			this.txtInvalidFilePath.Visible = false;

			this.lblInvalidFilePath.AutoSize = true;

			this.lblInvalidFilePath.Location = new System.Drawing.Point(3, 148);

			this.lblInvalidFilePath.Name = "lblInvalidFilePath";

			this.lblInvalidFilePath.Size = new System.Drawing.Size(93, 15);

			this.lblInvalidFilePath.TabIndex = 32;

			this.lblInvalidFilePath.Text = "Invalid File Path";

			this.lblInvalidFilePath.Visible = false;

			this.btnUploadHistoryPath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnUploadHistoryPath.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadHistoryPath.Image")));

			this.btnUploadHistoryPath.Location = new System.Drawing.Point(568, 121);

			this.btnUploadHistoryPath.Name = "btnUploadHistoryPath";

			this.btnUploadHistoryPath.Size = new System.Drawing.Size(32, 21);

			this.btnUploadHistoryPath.TabIndex = 15;

			this.btnUploadHistoryPath.UseVisualStyleBackColor = false;

			this.btnUploadHistoryPath.Click += new System.EventHandler(this.btnUploadHistoryPath_Click);

			this.txtUploadHistoryPath.AllowBlanks = true;

			this.txtUploadHistoryPath.AllowCopyPaste = false;

			this.txtUploadHistoryPath.AllowMouseHover = true;

			this.txtUploadHistoryPath.AllowSpace = true;

			this.txtUploadHistoryPath.AllowSpecialChars = true;

			this.txtUploadHistoryPath.BackColor = System.Drawing.SystemColors.Window;

			this.txtUploadHistoryPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtUploadHistoryPath.Decorator = ControlLibrary.DecoratorType.None;

			this.txtUploadHistoryPath.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtUploadHistoryPath.Location = new System.Drawing.Point(157, 121);

			this.txtUploadHistoryPath.MaxCharLength = 520;

			this.txtUploadHistoryPath.Name = "txtUploadHistoryPath";

			this.txtUploadHistoryPath.Precision = 2;

			this.txtUploadHistoryPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtUploadHistoryPath.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtUploadHistoryPath.PromptText = "";

			this.txtUploadHistoryPath.ReadOnly = true;

			this.txtUploadHistoryPath.SelectTextOnEnter = false;

			this.txtUploadHistoryPath.Size = new System.Drawing.Size(405, 21);

			this.txtUploadHistoryPath.TabIndex = 14;

			this.txtUploadHistoryPath.TabStop = false;

			this.lblUploadHistory.AutoSize = true;

			this.lblUploadHistory.Location = new System.Drawing.Point(3, 124);

			this.lblUploadHistory.Name = "lblUploadHistory";

			this.lblUploadHistory.Size = new System.Drawing.Size(154, 15);

			this.lblUploadHistory.TabIndex = 29;

			this.lblUploadHistory.Text = "Upload History Folder Path";

			this.txtErrorPath.AllowBlanks = true;

			this.txtErrorPath.AllowCopyPaste = false;

			this.txtErrorPath.AllowMouseHover = true;

			this.txtErrorPath.AllowSpace = true;

			this.txtErrorPath.AllowSpecialChars = true;

			this.txtErrorPath.BackColor = System.Drawing.SystemColors.Window;

			this.txtErrorPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtErrorPath.Decorator = ControlLibrary.DecoratorType.None;

			this.txtErrorPath.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtErrorPath.Location = new System.Drawing.Point(157, 96);

			this.txtErrorPath.MaxCharLength = 520;

			this.txtErrorPath.Name = "txtErrorPath";

			this.txtErrorPath.Precision = 2;

			this.txtErrorPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtErrorPath.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtErrorPath.PromptText = "";

			this.txtErrorPath.ReadOnly = true;

			this.txtErrorPath.SelectTextOnEnter = false;

			this.txtErrorPath.Size = new System.Drawing.Size(405, 21);

			this.txtErrorPath.TabIndex = 12;

			this.txtErrorPath.TabStop = false;

			this.txtDownloadPath.AllowBlanks = true;

			this.txtDownloadPath.AllowCopyPaste = false;

			this.txtDownloadPath.AllowMouseHover = true;

			this.txtDownloadPath.AllowSpace = true;

			this.txtDownloadPath.AllowSpecialChars = true;

			this.txtDownloadPath.BackColor = System.Drawing.SystemColors.Window;

			this.txtDownloadPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtDownloadPath.Decorator = ControlLibrary.DecoratorType.None;

			this.txtDownloadPath.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtDownloadPath.Location = new System.Drawing.Point(157, 71);

			this.txtDownloadPath.MaxCharLength = 520;

			this.txtDownloadPath.Name = "txtDownloadPath";

			this.txtDownloadPath.Precision = 2;

			this.txtDownloadPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtDownloadPath.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtDownloadPath.PromptText = "";

			this.txtDownloadPath.ReadOnly = true;

			this.txtDownloadPath.SelectTextOnEnter = false;

			this.txtDownloadPath.Size = new System.Drawing.Size(405, 21);

			this.txtDownloadPath.TabIndex = 10;

			this.txtDownloadPath.TabStop = false;

			this.txtUploadPath.AllowBlanks = true;

			this.txtUploadPath.AllowCopyPaste = false;

			this.txtUploadPath.AllowMouseHover = true;

			this.txtUploadPath.AllowSpace = true;

			this.txtUploadPath.AllowSpecialChars = true;

			this.txtUploadPath.BackColor = System.Drawing.SystemColors.Window;

			this.txtUploadPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtUploadPath.Decorator = ControlLibrary.DecoratorType.None;

			this.txtUploadPath.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtUploadPath.Location = new System.Drawing.Point(157, 46);

			this.txtUploadPath.MaxCharLength = 520;

			this.txtUploadPath.Name = "txtUploadPath";

			this.txtUploadPath.Precision = 2;

			this.txtUploadPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtUploadPath.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtUploadPath.PromptText = "";

			this.txtUploadPath.ReadOnly = true;

			this.txtUploadPath.SelectTextOnEnter = false;

			this.txtUploadPath.Size = new System.Drawing.Size(405, 21);

			this.txtUploadPath.TabIndex = 8;

			this.txtUploadPath.TabStop = false;

			this.txtSpiltPath.AllowBlanks = true;

			this.txtSpiltPath.AllowCopyPaste = false;

			this.txtSpiltPath.AllowMouseHover = true;

			this.txtSpiltPath.AllowSpace = true;

			this.txtSpiltPath.AllowSpecialChars = true;

			this.txtSpiltPath.BackColor = System.Drawing.SystemColors.Window;

			this.txtSpiltPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtSpiltPath.Decorator = ControlLibrary.DecoratorType.None;

			this.txtSpiltPath.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtSpiltPath.Location = new System.Drawing.Point(157, 22);

			this.txtSpiltPath.MaxCharLength = 520;

			this.txtSpiltPath.Name = "txtSpiltPath";

			this.txtSpiltPath.Precision = 2;

			this.txtSpiltPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtSpiltPath.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtSpiltPath.PromptText = "";

			this.txtSpiltPath.ReadOnly = true;

			this.txtSpiltPath.SelectTextOnEnter = false;

			this.txtSpiltPath.Size = new System.Drawing.Size(405, 21);

			this.txtSpiltPath.TabIndex = 6;

			this.txtSpiltPath.TabStop = false;

			this.btnSplitPath.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.btnSplitPath.Image = ((System.Drawing.Image)(resources.GetObject("btnSplitPath.Image")));

			this.btnSplitPath.Location = new System.Drawing.Point(568, 22);

			this.btnSplitPath.Name = "btnSplitPath";

			this.btnSplitPath.Size = new System.Drawing.Size(32, 21);

			this.btnSplitPath.TabIndex = 7;

			this.btnSplitPath.UseVisualStyleBackColor = false;

			this.btnSplitPath.Click += new System.EventHandler(this.btnSplitPath_Click);

			this.grbExecutionMode.Controls.Add(this.optAuto);

			this.grbExecutionMode.Controls.Add(this.optManual);

			this.grbExecutionMode.Controls.Add(this.grbxReceiver);

			this.grbExecutionMode.Location = new System.Drawing.Point(10, 336);

			this.grbExecutionMode.Name = "grbExecutionMode";

			this.grbExecutionMode.Size = new System.Drawing.Size(206, 72);

			this.grbExecutionMode.TabIndex = 18;

			this.grbExecutionMode.TabStop = false;

			this.grbExecutionMode.Text = "Execution Mode";

			this.grbExecutionMode.Visible = false;

			this.grbxReceiver.Controls.Add(this.optFundHouse);

			this.grbxReceiver.Controls.Add(this.optCustodian);

			this.grbxReceiver.Location = new System.Drawing.Point(74, 90);

			this.grbxReceiver.Name = "grbxReceiver";

			this.grbxReceiver.Size = new System.Drawing.Size(10, 19);

			this.grbxReceiver.TabIndex = 24;

			this.grbxReceiver.TabStop = false;

			this.grbxReceiver.Text = "Receiver";

			this.grbxReceiver.Visible = false;

			this.optFundHouse.AutoSize = true;

			this.optFundHouse.Location = new System.Drawing.Point(98, 27);

			this.optFundHouse.Name = "optFundHouse";

			this.optFundHouse.Size = new System.Drawing.Size(93, 19);

			this.optFundHouse.TabIndex = 15;

			this.optFundHouse.TabStop = true;

			this.optFundHouse.Text = "&Fund House";

			this.optFundHouse.UseVisualStyleBackColor = true;

			this.optCustodian.AutoSize = true;

			this.optCustodian.Checked = true;

			this.optCustodian.Location = new System.Drawing.Point(10, 27);

			this.optCustodian.Name = "optCustodian";

			this.optCustodian.Size = new System.Drawing.Size(82, 19);

			this.optCustodian.TabIndex = 14;

			this.optCustodian.TabStop = true;

			this.optCustodian.Text = "&Custodian";

			this.optCustodian.UseVisualStyleBackColor = true;

			this.chkInboxDownload.AutoSize = true;

			this.chkInboxDownload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

			this.chkInboxDownload.Location = new System.Drawing.Point(6, 15);

			this.chkInboxDownload.Name = "chkInboxDownload";

			this.chkInboxDownload.Size = new System.Drawing.Size(135, 18);

			this.chkInboxDownload.TabIndex = 2;

			this.chkInboxDownload.Text = "Download &Inbox File";

			this.chkInboxDownload.UseVisualStyleBackColor = true;

			this.chkInboxDownload.CheckedChanged += new System.EventHandler(this.chkInboxDownload_CheckedChanged);

			this.chk59854xDownload.AutoSize = true;

			this.chk59854xDownload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

			this.chk59854xDownload.Location = new System.Drawing.Point(6, 37);

			this.chk59854xDownload.Name = "chk59854xDownload";

			this.chk59854xDownload.Size = new System.Drawing.Size(154, 18);

			this.chk59854xDownload.TabIndex = 4;

			this.chk59854xDownload.Text = "Download 5&98N54X Link";

			this.chk59854xDownload.UseVisualStyleBackColor = true;

			this.grbxDownloadOption.Controls.Add(this.chkZipUpload);

			this.grbxDownloadOption.Controls.Add(this.checkBoxZip);

			this.grbxDownloadOption.Controls.Add(this.chkInboxDownload);

			this.grbxDownloadOption.Controls.Add(this.chk59854xDownload);

			this.grbxDownloadOption.Location = new System.Drawing.Point(281, 6);

			this.grbxDownloadOption.Name = "grbxDownloadOption";

			this.grbxDownloadOption.Size = new System.Drawing.Size(335, 61);

			this.grbxDownloadOption.TabIndex = 1;

			this.grbxDownloadOption.TabStop = false;

			this.grbxDownloadOption.Text = "Download Option(s)";

			this.chkZipUpload.AutoSize = true;

			this.chkZipUpload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);

			this.chkZipUpload.Location = new System.Drawing.Point(156, 37);

			this.chkZipUpload.Name = "chkZipUpload";

			this.chkZipUpload.Size = new System.Drawing.Size(128, 18);

			this.chkZipUpload.TabIndex = 5;

			this.chkZipUpload.Text = "Upload Files as Zip";

			this.chkZipUpload.UseVisualStyleBackColor = true;

			this.checkBoxZip.AutoSize = true;

			this.checkBoxZip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

			this.checkBoxZip.Location = new System.Drawing.Point(156, 15);

			this.checkBoxZip.Name = "checkBoxZip";

			this.checkBoxZip.Size = new System.Drawing.Size(145, 18);

			this.checkBoxZip.TabIndex = 3;

			this.checkBoxZip.Text = "Download Files as &Zip";

			this.checkBoxZip.UseVisualStyleBackColor = true;

			this.grbxCertNo.Controls.Add(this.buttonSelectCertificate);

			this.grbxCertNo.Controls.Add(this.txtCertificateNo);

			this.grbxCertNo.Location = new System.Drawing.Point(10, 5);

			this.grbxCertNo.Name = "grbxCertNo";

			this.grbxCertNo.Size = new System.Drawing.Size(265, 62);

			this.grbxCertNo.TabIndex = 0;

			this.grbxCertNo.TabStop = false;

			this.grbxCertNo.Text = "Certificate Serial Number";

			this.buttonSelectCertificate.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);

			this.buttonSelectCertificate.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectCertificate.Image")));

			this.buttonSelectCertificate.Location = new System.Drawing.Point(226, 20);

			this.buttonSelectCertificate.Name = "buttonSelectCertificate";

			this.buttonSelectCertificate.Size = new System.Drawing.Size(32, 21);

			this.buttonSelectCertificate.TabIndex = 1;

			this.buttonSelectCertificate.UseVisualStyleBackColor = false;

			this.buttonSelectCertificate.Click += new System.EventHandler(this.buttonSelectCertificate_Click);

			this.txtCertificateNo.AllowBlanks = true;

			this.txtCertificateNo.AllowCopyPaste = false;

			this.txtCertificateNo.AllowMouseHover = true;

			this.txtCertificateNo.AllowSpace = false;

			this.txtCertificateNo.AllowSpecialChars = false;

			this.txtCertificateNo.BackColor = System.Drawing.SystemColors.Window;

			this.txtCertificateNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.txtCertificateNo.Decorator = ControlLibrary.DecoratorType.None;

			this.txtCertificateNo.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtCertificateNo.Location = new System.Drawing.Point(6, 20);

			this.txtCertificateNo.MaxCharLength = 255;

			this.txtCertificateNo.Name = "txtCertificateNo";

			this.txtCertificateNo.Precision = 2;

			this.txtCertificateNo.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtCertificateNo.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtCertificateNo.PromptText = "";

			this.txtCertificateNo.ReadOnly = true;

			this.txtCertificateNo.SelectTextOnEnter = false;

			this.txtCertificateNo.Size = new System.Drawing.Size(215, 21);

			this.txtCertificateNo.TabIndex = 0;

			this.txtCertificateNo.TabStop = false;

			this.txtCertificateNo.TextChanged += new System.EventHandler(this.txtCertificateNo_TextChanged);

			this.chkSaveLoginDetails.AutoSize = true;

			this.chkSaveLoginDetails.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

			this.chkSaveLoginDetails.Location = new System.Drawing.Point(20, 653);

			this.chkSaveLoginDetails.Name = "chkSaveLoginDetails";

			this.chkSaveLoginDetails.Size = new System.Drawing.Size(126, 18);

			this.chkSaveLoginDetails.TabIndex = 35;

			this.chkSaveLoginDetails.Text = "Save Login &Details";

			this.chkSaveLoginDetails.UseVisualStyleBackColor = true;

			this.groupBox1.Controls.Add(this.rdbtnCustodian);

			this.groupBox1.Controls.Add(this.rdbtnFundHouse);

			this.groupBox1.Location = new System.Drawing.Point(8, 18);

			this.groupBox1.Name = "groupBox1";

			this.groupBox1.Size = new System.Drawing.Size(337, 46);

			this.groupBox1.TabIndex = 27;

			this.groupBox1.TabStop = false;

			this.groupBox1.Text = "Receiver Type";

			this.rdbtnCustodian.AutoSize = true;

			this.rdbtnCustodian.Location = new System.Drawing.Point(170, 20);

			this.rdbtnCustodian.Name = "rdbtnCustodian";

			this.rdbtnCustodian.Size = new System.Drawing.Size(82, 19);

			this.rdbtnCustodian.TabIndex = 29;

			this.rdbtnCustodian.Text = "Custodian";

			this.rdbtnCustodian.UseVisualStyleBackColor = true;

			this.rdbtnCustodian.CheckedChanged += new System.EventHandler(this.rdbtnCustodian_CheckedChanged);

			this.rdbtnFundHouse.AutoSize = true;

			this.rdbtnFundHouse.Checked = true;

			this.rdbtnFundHouse.Location = new System.Drawing.Point(10, 20);

			this.rdbtnFundHouse.Name = "rdbtnFundHouse";

			this.rdbtnFundHouse.Size = new System.Drawing.Size(93, 19);

			this.rdbtnFundHouse.TabIndex = 28;

			this.rdbtnFundHouse.TabStop = true;

			this.rdbtnFundHouse.Text = "Fund House";

			this.rdbtnFundHouse.UseVisualStyleBackColor = true;
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			this.panel1.Location = new System.Drawing.Point(3, 678);

			this.panel1.Name = "panel1";

			this.panel1.Size = new System.Drawing.Size(615, 1);

			this.panel1.TabIndex = 26;

			this.groupBox2.Controls.Add(this.chkRemarks);

			this.groupBox2.Location = new System.Drawing.Point(8, 72);

			this.groupBox2.Name = "groupBox2";

			this.groupBox2.Size = new System.Drawing.Size(337, 46);

			this.groupBox2.TabIndex = 33;

			this.groupBox2.TabStop = false;

			this.groupBox2.Text = "Remarks Selection";

			this.chkRemarks.AutoSize = true;

			this.chkRemarks.Location = new System.Drawing.Point(11, 20);

			this.chkRemarks.Name = "chkRemarks";

			this.chkRemarks.Size = new System.Drawing.Size(135, 19);

			this.chkRemarks.TabIndex = 34;

			this.chkRemarks.Text = "Read with Remarks";

			this.chkRemarks.UseVisualStyleBackColor = true;

			this.grpDownloadTime.Controls.Add(this.txtEndTime);

			this.grpDownloadTime.Controls.Add(this.txtStartTime);

			this.grpDownloadTime.Controls.Add(this.lblEndTime);

			this.grpDownloadTime.Controls.Add(this.lblStartTime);

			this.grpDownloadTime.Location = new System.Drawing.Point(8, 18);

			this.grpDownloadTime.Name = "grpDownloadTime";

			this.grpDownloadTime.Size = new System.Drawing.Size(580, 48);

			this.grpDownloadTime.TabIndex = 30;

			this.grpDownloadTime.TabStop = false;

			this.grpDownloadTime.Text = "Download Time";

			this.lblEndTime.AutoSize = true;

			this.lblEndTime.Location = new System.Drawing.Point(272, 19);

			this.lblEndTime.Name = "lblEndTime";

			this.lblEndTime.Size = new System.Drawing.Size(60, 15);

			this.lblEndTime.TabIndex = 40;

			this.lblEndTime.Text = "End Time";

			this.lblStartTime.AutoSize = true;

			this.lblStartTime.Location = new System.Drawing.Point(8, 20);

			this.lblStartTime.Name = "lblStartTime";

			this.lblStartTime.Size = new System.Drawing.Size(63, 15);

			this.lblStartTime.TabIndex = 39;

			this.lblStartTime.Text = "Start Time";

			this.chkAutoMsgType.AutoSize = true;

			this.chkAutoMsgType.Location = new System.Drawing.Point(9, 27);

			this.chkAutoMsgType.Name = "chkAutoMsgType";

			this.chkAutoMsgType.Size = new System.Drawing.Size(105, 19);

			this.chkAutoMsgType.TabIndex = 27;

			this.chkAutoMsgType.Text = "Message Type";

			this.chkAutoMsgType.UseVisualStyleBackColor = true;

			this.chkAutoMsgType.CheckedChanged += new System.EventHandler(this.chkAutoMsgType_CheckedChanged);

			this.grpBoxAutoFHService.Controls.Add(this.pnlAutoDIPDIS);

			this.grpBoxAutoFHService.Controls.Add(this.pnlAutoMsgType);

			this.grpBoxAutoFHService.Controls.Add(this.chkAutoDIPDIS);

			this.grpBoxAutoFHService.Controls.Add(this.chkAutoMsgType);

			this.grpBoxAutoFHService.Location = new System.Drawing.Point(8, 18);

			this.grpBoxAutoFHService.Name = "grpBoxAutoFHService";

			this.grpBoxAutoFHService.Size = new System.Drawing.Size(575, 99);

			this.grpBoxAutoFHService.TabIndex = 27;

			this.grpBoxAutoFHService.TabStop = false;

			this.grpBoxAutoFHService.Text = "SI Conversion Settings";

			this.grpBoxAutoFHService.Visible = false;

			this.pnlAutoDIPDIS.Controls.Add(this.lblNextDIPDIS);

			this.pnlAutoDIPDIS.Controls.Add(this.lblDIPDIS);

			this.pnlAutoDIPDIS.Controls.Add(this.cmbAutoCHAR);

			this.pnlAutoDIPDIS.Controls.Add(this.lblAutoMachineChar);

			this.pnlAutoDIPDIS.Location = new System.Drawing.Point(131, 57);

			this.pnlAutoDIPDIS.Name = "pnlAutoDIPDIS";

			this.pnlAutoDIPDIS.Size = new System.Drawing.Size(420, 32);

			this.pnlAutoDIPDIS.TabIndex = 30;

			this.lblNextDIPDIS.AutoSize = true;

			this.lblNextDIPDIS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

			this.lblNextDIPDIS.ForeColor = System.Drawing.Color.Blue;

			this.lblNextDIPDIS.Location = new System.Drawing.Point(222, 9);

			this.lblNextDIPDIS.Name = "lblNextDIPDIS";

			this.lblNextDIPDIS.Size = new System.Drawing.Size(100, 15);

			this.lblNextDIPDIS.TabIndex = 30;

			this.lblNextDIPDIS.Text = "YYYYMMDDA001";

			this.lblDIPDIS.AutoSize = true;

			this.lblDIPDIS.ForeColor = System.Drawing.SystemColors.ControlText;

			this.lblDIPDIS.Location = new System.Drawing.Point(122, 9);

			this.lblDIPDIS.Name = "lblDIPDIS";

			this.lblDIPDIS.Size = new System.Drawing.Size(96, 15);

			this.lblDIPDIS.TabIndex = 30;

			this.lblDIPDIS.Text = "Next DIPDIS No.";

			this.cmbAutoCHAR.BackColor = System.Drawing.SystemColors.Window;

			this.cmbAutoCHAR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			this.cmbAutoCHAR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

			this.cmbAutoCHAR.FormattingEnabled = true;

			this.cmbAutoCHAR.Items.AddRange(new object[] {
																										"0", 
																										"1", 
																										"2", 
																										"3", 
																										"4", 
																										"5", 
																										"6", 
																										"7", 
																										"8", 
																										"9", 
																										"A", 
																										"B", 
																										"C", 
																										"D", 
																										"E", 
																										"F", 
																										"G", 
																										"H", 
																										"I", 
																										"J", 
																										"K", 
																										"L", 
																										"M", 
																										"N", 
																										"O", 
																										"P", 
																										"Q", 
																										"R", 
																										"S", 
																										"T", 
																										"U", 
																										"V", 
																										"W", 
																										"X", 
																										"Y", 
																										"Z"});

			this.cmbAutoCHAR.Location = new System.Drawing.Point(53, 5);

			this.cmbAutoCHAR.Name = "cmbAutoCHAR";

			this.cmbAutoCHAR.Size = new System.Drawing.Size(59, 23);

			this.cmbAutoCHAR.TabIndex = 30;

			this.cmbAutoCHAR.SelectedIndexChanged += new System.EventHandler(this.cmbAutoCHAR_SelectedIndexChanged);

			this.lblAutoMachineChar.AutoSize = true;

			this.lblAutoMachineChar.ForeColor = System.Drawing.SystemColors.ControlText;

			this.lblAutoMachineChar.Location = new System.Drawing.Point(7, 9);

			this.lblAutoMachineChar.Name = "lblAutoMachineChar";

			this.lblAutoMachineChar.Size = new System.Drawing.Size(43, 15);

			this.lblAutoMachineChar.TabIndex = 30;

			this.lblAutoMachineChar.Text = "Series";

			this.pnlAutoMsgType.Controls.Add(this.cmbAutoSELL);

			this.pnlAutoMsgType.Controls.Add(this.cmbAutoBUY);

			this.pnlAutoMsgType.Controls.Add(this.lblBUY);

			this.pnlAutoMsgType.Controls.Add(this.lblSELL);

			this.pnlAutoMsgType.Location = new System.Drawing.Point(131, 17);

			this.pnlAutoMsgType.Name = "pnlAutoMsgType";

			this.pnlAutoMsgType.Size = new System.Drawing.Size(420, 32);

			this.pnlAutoMsgType.TabIndex = 28;

			this.cmbAutoSELL.BackColor = System.Drawing.SystemColors.Window;

			this.cmbAutoSELL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			this.cmbAutoSELL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

			this.cmbAutoSELL.FormattingEnabled = true;

			this.cmbAutoSELL.Items.AddRange(new object[] {
																										"542", 
																										"543"});

			this.cmbAutoSELL.Location = new System.Drawing.Point(165, 5);

			this.cmbAutoSELL.Name = "cmbAutoSELL";

			this.cmbAutoSELL.Size = new System.Drawing.Size(59, 23);

			this.cmbAutoSELL.TabIndex = 28;

			this.cmbAutoBUY.BackColor = System.Drawing.SystemColors.Window;

			this.cmbAutoBUY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			this.cmbAutoBUY.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

			this.cmbAutoBUY.FormattingEnabled = true;

			this.cmbAutoBUY.Items.AddRange(new object[] {
																										"540", 
																										"541"});

			this.cmbAutoBUY.Location = new System.Drawing.Point(53, 5);

			this.cmbAutoBUY.Name = "cmbAutoBUY";

			this.cmbAutoBUY.Size = new System.Drawing.Size(59, 23);

			this.cmbAutoBUY.TabIndex = 27;

			this.lblBUY.AutoSize = true;

			this.lblBUY.ForeColor = System.Drawing.SystemColors.ControlText;

			this.lblBUY.Location = new System.Drawing.Point(7, 10);

			this.lblBUY.Name = "lblBUY";

			this.lblBUY.Size = new System.Drawing.Size(31, 15);

			this.lblBUY.TabIndex = 28;

			this.lblBUY.Text = "BUY";

			this.lblSELL.AutoSize = true;

			this.lblSELL.ForeColor = System.Drawing.SystemColors.ControlText;

			this.lblSELL.Location = new System.Drawing.Point(122, 9);

			this.lblSELL.Name = "lblSELL";

			this.lblSELL.Size = new System.Drawing.Size(37, 15);

			this.lblSELL.TabIndex = 28;

			this.lblSELL.Text = "SELL";

			this.chkAutoDIPDIS.AutoSize = true;

			this.chkAutoDIPDIS.Location = new System.Drawing.Point(9, 65);

			this.chkAutoDIPDIS.Name = "chkAutoDIPDIS";

			this.chkAutoDIPDIS.Size = new System.Drawing.Size(66, 19);

			this.chkAutoDIPDIS.TabIndex = 29;

			this.chkAutoDIPDIS.Text = "DIPDIS";

			this.chkAutoDIPDIS.UseVisualStyleBackColor = true;

			this.chkAutoDIPDIS.CheckedChanged += new System.EventHandler(this.chkAutoDIPDIS_CheckedChanged);

			this.pnlLog.Location = new System.Drawing.Point(3, 687);

			this.pnlLog.Name = "pnlLog";

			this.pnlLog.Size = new System.Drawing.Size(621, 169);

			this.pnlLog.TabIndex = 38;

			this.grpDownloadMsgType.Controls.Add(this.chkMsgCustodian);

			this.grpDownloadMsgType.Controls.Add(this.chkMsgFundhouse);

			this.grpDownloadMsgType.Controls.Add(this.chkMsgBroker);

			this.grpDownloadMsgType.Location = new System.Drawing.Point(8, 18);

			this.grpDownloadMsgType.Name = "grpDownloadMsgType";

			this.grpDownloadMsgType.Size = new System.Drawing.Size(580, 80);

			this.grpDownloadMsgType.TabIndex = 38;

			this.grpDownloadMsgType.TabStop = false;

			this.grpDownloadMsgType.Text = "Message Type";

			this.chkMsgCustodian.BackColor = System.Drawing.Color.WhiteSmoke;

			this.chkMsgCustodian.BorderStyle = System.Windows.Forms.BorderStyle.None;

			this.chkMsgCustodian.FormattingEnabled = true;

			this.chkMsgCustodian.Items.AddRange(new object[] {
																												"IFN515", 
																												"IFN540", 
																												"IFN541", 
																												"IFN542", 
																												"IFN543", 
																												"IFN544", 
																												"IFN545", 
																												"IFN546", 
																												"IFN547", 
																												"IFN548"});

			this.chkMsgCustodian.Location = new System.Drawing.Point(9, 18);

			this.chkMsgCustodian.MultiColumn = true;

			this.chkMsgCustodian.Name = "chkMsgCustodian";

			this.chkMsgCustodian.Size = new System.Drawing.Size(565, 48);

			this.chkMsgCustodian.TabIndex = 2;

			this.chkMsgFundhouse.BackColor = System.Drawing.Color.WhiteSmoke;

			this.chkMsgFundhouse.BorderStyle = System.Windows.Forms.BorderStyle.None;

			this.chkMsgFundhouse.FormattingEnabled = true;

			this.chkMsgFundhouse.Items.AddRange(new object[] {
																												 "IFN515", 
																												 "IFN598", 
																												 "IFN540", 
																												 "IFN541", 
																												 "IFN542", 
																												 "IFN543", 
																												 "IFN544", 
																												 "IFN545", 
																												 "IFN546", 
																												 "IFN547", 
																												 "IFN548"});

			this.chkMsgFundhouse.Location = new System.Drawing.Point(9, 18);

			this.chkMsgFundhouse.MultiColumn = true;

			this.chkMsgFundhouse.Name = "chkMsgFundhouse";

			this.chkMsgFundhouse.Size = new System.Drawing.Size(565, 48);

			this.chkMsgFundhouse.TabIndex = 1;

			this.chkMsgBroker.BackColor = System.Drawing.Color.WhiteSmoke;

			this.chkMsgBroker.BorderStyle = System.Windows.Forms.BorderStyle.None;

			this.chkMsgBroker.FormattingEnabled = true;

			this.chkMsgBroker.Items.AddRange(new object[] {
																											"IFN515", 
																											"IFN598", 
																											"IFN548"});

			this.chkMsgBroker.Location = new System.Drawing.Point(9, 18);

			this.chkMsgBroker.MultiColumn = true;

			this.chkMsgBroker.Name = "chkMsgBroker";

			this.chkMsgBroker.RightToLeft = System.Windows.Forms.RightToLeft.No;

			this.chkMsgBroker.Size = new System.Drawing.Size(565, 48);

			this.chkMsgBroker.TabIndex = 0;

			this.grpDownloadScheduler.Controls.Add(this.txtDownDelay);

			this.grpDownloadScheduler.Controls.Add(this.lblDownDelay);

			this.grpDownloadScheduler.Controls.Add(this.txtDownEnd);

			this.grpDownloadScheduler.Controls.Add(this.lblDownEndTime);

			this.grpDownloadScheduler.Controls.Add(this.txtDownStart);

			this.grpDownloadScheduler.Controls.Add(this.lblDownStartTime);

			this.grpDownloadScheduler.Location = new System.Drawing.Point(8, 108);

			this.grpDownloadScheduler.Name = "grpDownloadScheduler";

			this.grpDownloadScheduler.Size = new System.Drawing.Size(580, 51);

			this.grpDownloadScheduler.TabIndex = 39;

			this.grpDownloadScheduler.TabStop = false;

			this.grpDownloadScheduler.Text = "Scheduler";

			this.txtDownDelay.AllowBlanks = true;

			this.txtDownDelay.AllowCopyPaste = false;

			this.txtDownDelay.AllowMouseHover = true;

			this.txtDownDelay.AllowSpace = false;

			this.txtDownDelay.AllowSpecialChars = false;

			this.txtDownDelay.Decorator = ControlLibrary.DecoratorType.None;

			this.txtDownDelay.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;

			this.txtDownDelay.Location = new System.Drawing.Point(526, 20);

			this.txtDownDelay.MaxCharLength = 10;

			this.txtDownDelay.MaxLength = 2;

			this.txtDownDelay.Name = "txtDownDelay";

			this.txtDownDelay.Precision = 2;

			this.txtDownDelay.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.txtDownDelay.PromptForeColor = System.Drawing.SystemColors.GrayText;

			this.txtDownDelay.PromptText = "";

			this.txtDownDelay.SelectTextOnEnter = false;

			this.txtDownDelay.Size = new System.Drawing.Size(50, 21);

			this.txtDownDelay.TabIndex = 5;

			this.txtDownDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDownDelay_KeyPress);

			this.lblDownDelay.AutoSize = true;

			this.lblDownDelay.Location = new System.Drawing.Point(444, 23);

			this.lblDownDelay.Name = "lblDownDelay";

			this.lblDownDelay.Size = new System.Drawing.Size(73, 15);

			this.lblDownDelay.TabIndex = 4;

			this.lblDownDelay.Text = "Delay (min):";

			this.lblDownEndTime.AutoSize = true;

			this.lblDownEndTime.Location = new System.Drawing.Point(231, 23);

			this.lblDownEndTime.Name = "lblDownEndTime";

			this.lblDownEndTime.Size = new System.Drawing.Size(113, 15);

			this.lblDownEndTime.TabIndex = 2;

			this.lblDownEndTime.Text = "End Time (hh:mm):";

			this.lblDownStartTime.AutoSize = true;

			this.lblDownStartTime.Location = new System.Drawing.Point(12, 23);

			this.lblDownStartTime.Name = "lblDownStartTime";

			this.lblDownStartTime.Size = new System.Drawing.Size(116, 15);

			this.lblDownStartTime.TabIndex = 0;

			this.lblDownStartTime.Text = "Start Time (hh:mm):";

			this.tabControl1.Controls.Add(this.tabProxy);

			this.tabControl1.Controls.Add(this.tabDownloadSetting);

			this.tabControl1.Controls.Add(this.tabBrokOther);

			this.tabControl1.Controls.Add(this.tabSIConversion);

			this.tabControl1.Controls.Add(this.tabCustOther);

			this.tabControl1.Location = new System.Drawing.Point(10, 301);

			this.tabControl1.Name = "tabControl1";

			this.tabControl1.SelectedIndex = 0;

			this.tabControl1.Size = new System.Drawing.Size(600, 335);

			this.tabControl1.TabIndex = 32;

			this.tabControl1.BackColor = System.Drawing.Color.WhiteSmoke;

			this.tabProxy.BackColor = System.Drawing.Color.WhiteSmoke;

			this.tabProxy.Controls.Add(this.grbxProxy);

			this.tabProxy.Location = new System.Drawing.Point(4, 24);

			this.tabProxy.Name = "tabProxy";

			this.tabProxy.Padding = new System.Windows.Forms.Padding(3);

			this.tabProxy.Size = new System.Drawing.Size(592, 307);

			this.tabProxy.TabIndex = 0;

			this.tabProxy.Text = "Proxy";

			this.tabDownloadSetting.BackColor = System.Drawing.Color.WhiteSmoke;

			this.tabDownloadSetting.Controls.Add(this.grpConsolidation);

			this.tabDownloadSetting.Controls.Add(this.grpDownloadMsgType);

			this.tabDownloadSetting.Controls.Add(this.grpDownloadScheduler);

			this.tabDownloadSetting.Location = new System.Drawing.Point(4, 24);

			this.tabDownloadSetting.Name = "tabDownloadSetting";

			this.tabDownloadSetting.Padding = new System.Windows.Forms.Padding(3);

			this.tabDownloadSetting.Size = new System.Drawing.Size(592, 307);

			this.tabDownloadSetting.TabIndex = 1;

			this.tabDownloadSetting.Text = "Download";

			this.tabBrokOther.BackColor = System.Drawing.Color.WhiteSmoke;

			this.tabBrokOther.Controls.Add(this.groupBox1);

			this.tabBrokOther.Controls.Add(this.groupBox2);

			this.tabBrokOther.Location = new System.Drawing.Point(4, 24);

			this.tabBrokOther.Name = "tabBrokOther";

			this.tabBrokOther.Size = new System.Drawing.Size(592, 307);

			this.tabBrokOther.TabIndex = 2;

			this.tabBrokOther.Text = "Other";

			this.tabSIConversion.BackColor = System.Drawing.Color.WhiteSmoke;

			this.tabSIConversion.Controls.Add(this.grpBoxAutoFHService);

			this.tabSIConversion.Location = new System.Drawing.Point(4, 24);

			this.tabSIConversion.Name = "tabSIConversion";

			this.tabSIConversion.Size = new System.Drawing.Size(592, 307);

			this.tabSIConversion.TabIndex = 3;

			this.tabSIConversion.Text = "SI Conversion";

			this.tabCustOther.BackColor = System.Drawing.Color.WhiteSmoke;

			this.tabCustOther.Controls.Add(this.grpDownloadTime);

			this.tabCustOther.Location = new System.Drawing.Point(4, 24);

			this.tabCustOther.Name = "tabCustOther";

			this.tabCustOther.Size = new System.Drawing.Size(592, 307);

			this.tabCustOther.TabIndex = 4;

			this.tabCustOther.Text = "Other";

			this.grpConsolidation.Controls.Add(this.pnlConsolidation);

			this.grpConsolidation.Controls.Add(this.chkConsolidation);

			this.grpConsolidation.Location = new System.Drawing.Point(8, 172);

			this.grpConsolidation.Name = "grpConsolidation";

			this.grpConsolidation.Size = new System.Drawing.Size(579, 82);

			this.grpConsolidation.TabIndex = 40;

			this.grpConsolidation.TabStop = false;

			this.grpConsolidation.Text = "Consolidation";

			this.chkConsolidation.AutoSize = true;

			this.chkConsolidation.Location = new System.Drawing.Point(15, 35);

			this.chkConsolidation.Name = "chkConsolidation";

			this.chkConsolidation.Size = new System.Drawing.Size(103, 19);

			this.chkConsolidation.TabIndex = 0;

			this.chkConsolidation.Text = "Consolidation";

			this.chkConsolidation.UseVisualStyleBackColor = true;

			this.chkConsolidation.CheckedChanged += new System.EventHandler(this.chkConsolidation_CheckedChanged);

			this.pnlConsolidation.Controls.Add(this.cmbConFileType);

			this.pnlConsolidation.Controls.Add(this.cmbConType);

			this.pnlConsolidation.Controls.Add(this.lblConFileType);

			this.pnlConsolidation.Controls.Add(this.lblConType);

			this.pnlConsolidation.Location = new System.Drawing.Point(134, 17);

			this.pnlConsolidation.Name = "pnlConsolidation";

			this.pnlConsolidation.Size = new System.Drawing.Size(426, 54);

			this.pnlConsolidation.TabIndex = 1;

			this.lblConType.AutoSize = true;

			this.lblConType.Location = new System.Drawing.Point(12, 20);

			this.lblConType.Name = "lblConType";

			this.lblConType.Size = new System.Drawing.Size(35, 15);

			this.lblConType.TabIndex = 0;

			this.lblConType.Text = "Type:";

			this.lblConFileType.AutoSize = true;

			this.lblConFileType.Location = new System.Drawing.Point(214, 20);

			this.lblConFileType.Name = "lblConFileType";

			this.lblConFileType.Size = new System.Drawing.Size(58, 15);

			this.lblConFileType.TabIndex = 1;

			this.lblConFileType.Text = "Output File Type:";

			this.cmbConType.FormattingEnabled = true;

			this.cmbConType.Items.AddRange(new object[] {
																										"Full", 
																										"Incremental"});

			this.cmbConType.Location = new System.Drawing.Point(59, 16);

			this.cmbConType.Name = "cmbConType";

			this.cmbConType.Size = new System.Drawing.Size(100, 23);

			this.cmbConType.TabIndex = 2;

			this.cmbConFileType.FormattingEnabled = true;

			this.cmbConFileType.Items.AddRange(new object[] {
																												"ISO", 
																												"TXT"});

			this.cmbConFileType.Location = new System.Drawing.Point(321, 16);

			this.cmbConFileType.Name = "cmbConFileType";

			this.cmbConFileType.Size = new System.Drawing.Size(60, 23);

			this.cmbConFileType.TabIndex = 3;

			this.txtDownEnd.Hours = 0;

			this.txtDownEnd.Location = new System.Drawing.Point(353, 20);

			this.txtDownEnd.Minutes = 0;

			this.txtDownEnd.Name = "txtDownEnd";

			this.txtDownEnd.Size = new System.Drawing.Size(60, 20);

			this.txtDownEnd.TabIndex = 3;

			this.txtDownEnd.Value = System.TimeSpan.Parse("00:00:00");

			this.txtDownStart.Hours = 0;

			this.txtDownStart.Location = new System.Drawing.Point(139, 20);

			this.txtDownStart.Minutes = 0;

			this.txtDownStart.Name = "txtDownStart";

			this.txtDownStart.Size = new System.Drawing.Size(60, 20);

			this.txtDownStart.TabIndex = 1;

			this.txtDownStart.Value = System.TimeSpan.Parse("00:00:00");

			this.txtEndTime.Hours = 0;

			this.txtEndTime.Location = new System.Drawing.Point(360, 16);

			this.txtEndTime.Minutes = 0;

			this.txtEndTime.Name = "txtEndTime";

			this.txtEndTime.Size = new System.Drawing.Size(87, 23);

			this.txtEndTime.TabIndex = 32;

			this.txtEndTime.Value = System.TimeSpan.Parse("00:00:00");

			this.txtStartTime.Hours = 0;

			this.txtStartTime.Location = new System.Drawing.Point(108, 16);

			this.txtStartTime.Minutes = 0;

			this.txtStartTime.Name = "txtStartTime";

			this.txtStartTime.Size = new System.Drawing.Size(75, 20);

			this.txtStartTime.TabIndex = 31;

			this.txtStartTime.Value = System.TimeSpan.Parse("00:00:00");

			this.uctlLog1.Location = new System.Drawing.Point(3, 684);

			this.uctlLog1.Manager = null;

			this.uctlLog1.Name = "uctlLog1";

			this.uctlLog1.Size = new System.Drawing.Size(615, 88);

			this.uctlLog1.TabIndex = 31;

			this.uctlLog1.TabStop = false;

			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.BackColor = System.Drawing.Color.WhiteSmoke;

			this.Controls.Add(this.tabControl1);

			this.Controls.Add(this.chkSaveLoginDetails);

			this.Controls.Add(this.grbxCertNo);

			this.Controls.Add(this.panel1);

			this.Controls.Add(this.grbxDownloadOption);

			this.Controls.Add(this.btnCancel);

			this.Controls.Add(this.btnSave);

			this.Controls.Add(this.grpPath);

			this.Controls.Add(this.uctlLog1);

			this.Controls.Add(this.grbExecutionMode);

			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

			this.MaximumSize = new System.Drawing.Size(627, 775);

			this.Name = "uctlNavConfig";

			this.Size = new System.Drawing.Size(627, 775);

			this.Load += new System.EventHandler(this.uctlNavConfig_Load);

			this.grbxProxy.ResumeLayout(false);

			this.grbxProxy.PerformLayout();

			this.pnlManualProxy.ResumeLayout(false);

			this.pnlManualProxy.PerformLayout();

			this.pnlCredential.ResumeLayout(false);

			this.pnlCredential.PerformLayout();

			this.grpPath.ResumeLayout(false);

			this.grpPath.PerformLayout();

			this.grbExecutionMode.ResumeLayout(false);

			this.grbExecutionMode.PerformLayout();

			this.grbxReceiver.ResumeLayout(false);

			this.grbxReceiver.PerformLayout();

			this.grbxDownloadOption.ResumeLayout(false);

			this.grbxDownloadOption.PerformLayout();

			this.grbxCertNo.ResumeLayout(false);

			this.grbxCertNo.PerformLayout();

			this.groupBox1.ResumeLayout(false);

			this.groupBox1.PerformLayout();

			this.groupBox2.ResumeLayout(false);

			this.groupBox2.PerformLayout();

			this.grpDownloadTime.ResumeLayout(false);

			this.grpDownloadTime.PerformLayout();

			this.grpBoxAutoFHService.ResumeLayout(false);

			this.grpBoxAutoFHService.PerformLayout();

			this.pnlAutoDIPDIS.ResumeLayout(false);

			this.pnlAutoDIPDIS.PerformLayout();

			this.pnlAutoMsgType.ResumeLayout(false);

			this.pnlAutoMsgType.PerformLayout();

			this.grpDownloadMsgType.ResumeLayout(false);

			this.grpDownloadScheduler.ResumeLayout(false);

			this.grpDownloadScheduler.PerformLayout();

			this.tabControl1.ResumeLayout(false);

			this.tabProxy.ResumeLayout(false);

			this.tabDownloadSetting.ResumeLayout(false);

			this.tabBrokOther.ResumeLayout(false);

			this.tabSIConversion.ResumeLayout(false);

			this.tabCustOther.ResumeLayout(false);

			this.grpConsolidation.ResumeLayout(false);

			this.grpConsolidation.PerformLayout();

			this.pnlConsolidation.ResumeLayout(false);

			this.pnlConsolidation.PerformLayout();

			this.ResumeLayout(false);

			this.PerformLayout();
		}
	}
}
