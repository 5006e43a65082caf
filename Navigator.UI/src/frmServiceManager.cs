/*
 * Edits the background download service's settings and starts or stops that Windows service from
 * one screen. On load, the folder paths, the daily start and end times and the delay are copied
 * from the shared Configuration.Instance into the controls, and the status label and Start/Stop
 * buttons are set from one ServiceController. Save first checks whether the service is running,
 * then hands off to the base form's InitiateUpdate. The overrides ValidateOnSubmit and UpdateInfo
 * hold the checks and the write to the service config file. One folder dialog is shared by both
 * browse buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Navigator.Common;
using System.Diagnostics;
using C1.Win.C1FlexGrid; 
using System.ServiceProcess;
using Common;

namespace Navigator.UI
{	
	/// <summary>
	/// Settings screen for the background download service: edits the folders, the daily download
	/// window and the polling delay, saves them to the service config file, and starts or stops the
	/// Windows service.
	/// </summary>
	public class frmServiceManager : NavigatorBaseForm
	{
		#region Member Declaration
		/// <summary>
		/// Created once in the constructor and used for the form's lifetime. Start, Stop and
		/// GetServiceStatus all read and drive the service through this one instance.
		/// </summary>
		private System.ServiceProcess.ServiceController myService;
		/// <summary>
		/// Created on the first browse click and then reused by both path buttons. ShowFolderDialog
		/// resets SelectedPath on every call, so a folder picked for one box does not carry over as
		/// the preset for the other.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog fbdlg;
		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpConfiguration;
		private System.Windows.Forms.Label lblDownloadPath;
		private System.Windows.Forms.Button btnDownloadPath;
		private System.Windows.Forms.Button btnErrorPath;
		private System.Windows.Forms.Label lblErrorPath;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.Label lblDownloadDelay;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.GroupBox grpServiceStatus;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Label lblStatus;
		/// <summary>
		/// Read-only in the designer, so this box changes only through the Load handler or the
		/// browse button.
		/// </summary>
		private ControlLibrary.RENBEMEXTextBox txtErrorPath;
		/// <summary>
		/// Read-only in the designer, like txtErrorPath, so only Load and its browse button set it.
		/// </summary>
		private ControlLibrary.RENBEMEXTextBox txtDownload;
		private System.Windows.Forms.Label lblNoteDelay;
		private System.Windows.Forms.Label lblNoteEnd;
		private System.Windows.Forms.Label lblNoteStart;
		private ControlLibrary.RENBEMEXTextBox txtDelay;
		/// <summary>
		/// Two values are kept on each picker: Value is what UpdateInfo saves, and Hours and
		/// Minutes are what ValidateOnSubmit compares.
		/// </summary>
		private TimePicker txtStartTime;
		private TimePicker txtEndTime;
		#endregion

		#region Constructor

		/// <summary>
		/// Only the controller object is built here. The service status is first read when the Load
		/// handler calls GetServiceStatus.
		/// </summary>
		public frmServiceManager ()
		{
			// This service name must match the one passed to IsServiceRunning in btnSave_Click, or
			// the running-service check on save and these Start/Stop buttons will act on different
			// services.
			myService = new ServiceController("STPGate Navigator");
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// The dialog is shown modally and its DialogResult is discarded. The two browse handlers
		/// read fbdlg.SelectedPath after this returns to find out what was chosen.
		/// </summary>
		private void ShowFolderDialog (string DefaultPath)
		{
			if(fbdlg == null)
			{			
				fbdlg = new FolderBrowserDialog();
			}

			// A path that does not exist is not passed to the dialog. The dialog starts with no
			// preselection instead.
			if (Directory.Exists(DefaultPath))
			{
				fbdlg.SelectedPath = DefaultPath;		
			}
			else
			{
				fbdlg.SelectedPath = "";
			}

			fbdlg.ShowDialog();
		}
		
		/// <summary>
		/// The text box is read-only, so this handler and the Load handler are the only places that
		/// set the download path.
		/// </summary>
		private void btnDownloadPath_Click(object sender, System.EventArgs e)
		{
			ShowFolderDialog(txtDownload.Text);	
			// The warning shows only when the box is empty and no folder was picked. In every
			// other case the box takes the dialog's path. If the current path no longer exists and
			// nothing is chosen, the box is cleared.
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtDownload.Text == string.Empty)
			{
				MessageBox.Show("Please select the Download directory.");
				return;
			}
			txtDownload.Text = fbdlg.SelectedPath;
		}


		/// <summary>
		/// Mirrors btnDownloadPath_Click for the error log folder, with its own warning text.
		/// </summary>
		private void btnErrorPath_Click(object sender, System.EventArgs e)
		{
			ShowFolderDialog(txtErrorPath.Text);	
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtErrorPath.Text == string.Empty)
			{
				MessageBox.Show("Please select the Error log Path directory.");
				return;
			}
			txtErrorPath.Text = fbdlg.SelectedPath;
		}



		/// <summary>
		/// Any exception thrown by Start, including a WaitForStatus timeout, ends up in the catch
		/// below. The user gets a message box there and the error is logged.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// One message object per click. It is filled with either the success text or the error
			// text and passed to Manager.LogsAddedMethod with a null sender.
			LogsMessage objLogsMessage = new LogsMessage();
			try
			{
				Start();
				objLogsMessage.DisplayMessage = "STPGate Navigator service started successfully.";
				objLogsMessage.LogMessageType = STPConstants.LogMessageType.Info;
				Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));	
			}
			catch (Exception Ex)
			{
				// On failure the error is both shown to the user and sent to the application log,
				// with the module name for tracing.
				GenericMethods.GetMessageBox("Error while starting the Service : " + Ex.Message.ToString(), "Navigator Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
				objLogsMessage.DisplayMessage = "Error while starting the Service. Module : Service Manager, Error : " + Ex.Message;
				objLogsMessage.LogMessageType = STPConstants.LogMessageType.Error;
				Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));		
				return;
			}
		}
        
		/// <summary>
		/// Same pattern as btnStart_Click, with Stop in place of Start.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			LogsMessage objLogsMessage = new LogsMessage();
			try
			{
				Stop();
				objLogsMessage.DisplayMessage = "STPGate Navigator service stopped successfully.";
				objLogsMessage.LogMessageType = STPConstants.LogMessageType.Info;
				Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));	
			}
			catch (Exception Ex)
			{
				GenericMethods.GetMessageBox("Error while stopping the Service : " + Ex.Message.ToString(), "Navigator Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
				objLogsMessage.DisplayMessage = "Error while stopping the Service. Module : Service Manager, Error : " + Ex.Message;
				objLogsMessage.LogMessageType = STPConstants.LogMessageType.Error;
				Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));		
				return;
			}
		}

		private void Start()
		{
			// Start acts only from Stopped, and Stop only from Running. In any other state the
			// call just refreshes the status display.
			if(myService.Status.Equals(ServiceControllerStatus.Stopped))
			{
				myService.Start();
				// WaitForStatus blocks the UI thread until the service reaches the target state.
				// A service that does not get there within the timeout throws, and the click
				// handler reports it.
				myService.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
			}
			// This runs only when no exception was thrown. After a WaitForStatus timeout the label
			// and buttons keep the state they had before the click.
			GetServiceStatus();
		}

		/// <summary>
		/// Mirror of Start: it waits up to 30 seconds for Stopped, then refreshes the display.
		/// </summary>
		private void Stop()
		{
			if(myService.Status.Equals(ServiceControllerStatus.Running))
			{
				myService.Stop();
				myService.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
			}
			GetServiceStatus();
		}

		/// <summary>
		/// Start is enabled only when the service is Stopped, and Stop only when it is Running.
		/// Pending or paused states disable both, so only one transition can be requested at a
		/// time.
		/// </summary>
		private void GetServiceStatus()
		{
			// Convert.ToString gives the enum member's name, so a service that is shutting down
			// shows as "Current Status: StopPending".
			lblStatus.Text = "Current Status: " + Convert.ToString(myService.Status);

			if (myService.Status.Equals(ServiceControllerStatus.Stopped) == true)
			{				
				btnStart.Enabled = true;
				btnStop.Enabled = false;
			}
			else if (myService.Status.Equals(ServiceControllerStatus.Running)== true)
			{								
				btnStart.Enabled = false;
				btnStop.Enabled = true;
			}
			else
			{
				btnStart.Enabled = false;
				btnStop.Enabled = false;
			}
		}	

		#endregion		
	
		#region Events

		/// <summary>
		/// The order of steps matters here. Text is filled first, then the pickers' Hours and
		/// Minutes are parsed from that text, then the service buttons are set, and last the
		/// sub-user rules are applied to the edit controls.
		/// </summary>
		private void frmServiceManager_Load(object sender, System.EventArgs e)
		{	
			// The base form's status panel is not used on this screen.
			statusPanel.Hide();		
		
			txtDownload.Text = Configuration.Instance.ServiceDownloadFolder;	
			txtErrorPath.Text = Configuration.Instance.ServiceErrorLogFolder;		
			// The stored times are cut to their first five characters, "hh:mm". This needs the
			// stored value to be at least five characters long, with the hours at positions 0-1
			// and the minutes at 3-4.
			txtStartTime.Text = Configuration.Instance.ServiceDownloadStartTime.Substring(0,5);
			txtEndTime.Text = Configuration.Instance.ServiceDownloadEndTime.Substring(0,5);
			// The delay is held as a number in the configuration and shown here as its decimal
			// string, for example 15 becomes "15".
			txtDelay.Text = Convert.ToString(Configuration.Instance.ServiceDownloadDelay);

			// When the text is empty, Hours and Minutes keep the designer value 0. For a stored
			// "09:30:00" the text is "09:30", which gives Hours 9 and Minutes 30.
			if (this.txtStartTime.Text != "")
			{
				// The picker's Hours and Minutes are set separately from its Text because the
				// validation in ValidateOnSubmit reads Hours and Minutes, not Text.
				this.txtStartTime.Hours = Convert.ToInt32(this.txtStartTime.Text.Substring(0,2));
				this.txtStartTime.Minutes = Convert.ToInt32(this.txtStartTime.Text.Substring(3,2));
			}

			if (this.txtEndTime.Text != "")
			{
				this.txtEndTime.Hours = Convert.ToInt32(this.txtEndTime.Text.Substring(0,2));
				this.txtEndTime.Minutes = Convert.ToInt32(this.txtEndTime.Text.Substring(3,2));
			}

			GetServiceStatus();	

			// Sub-users can only view the settings: every edit control and Save are disabled. The
			// Start and Stop buttons are left as GetServiceStatus set them.
			if (LicenseConstants.Instance.IsSubUser)
			{
				this.btnDownloadPath.Enabled = false;
				this.btnErrorPath.Enabled = false;
				this.txtStartTime.Enabled = false;
				this.txtEndTime.Enabled = false;
				this.txtDelay.ReadOnly = true;
				this.btnSave.Enabled = false;
			}
			else
			{
				this.btnDownloadPath.Enabled = true;
				this.btnErrorPath.Enabled = true;
				this.txtStartTime.Enabled = true;
				this.txtEndTime.Enabled = true;
				this.txtDelay.ReadOnly = false;
				this.btnSave.Enabled = true;
			}
		}

		/// <summary>
		/// When WindowsServiceEnabled is false, the running check is skipped and the save goes
		/// straight ahead.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The config file is not written while the service is running. The user is asked
				// to stop it first, so the service never runs with a file that changed underneath
				// it.
				if (Configuration.Instance.WindowsServiceEnabled == true && GenericFunctions.IsServiceRunning("STPGate Navigator"))
				{
					GenericMethods.GetMessageBox("STPGate Navigator Service is currently running. Kindly stop the service before proceeding further."
                        , "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// Closing is blocked while the update runs. UnLockControls and ValidateOnSubmit
				// set m_CanClose back to true.
				m_CanClose = false;
				// UpdateInfo catches its own exceptions, so failures while writing the file are
				// reported there. Errors from the running check or InitiateUpdate come to the
				// catch below.
				InitiateUpdate();
			}
			catch (Exception SaveEx)
			{
                GenericMethods.GetMessageBox("Error while saving details : " + SaveEx.Message.ToString(), "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				LogsMessage objLogsMessage = new LogsMessage();
				objLogsMessage.DisplayMessage = "Error while saving details. Module : Service Manager, Error : " + SaveEx.Message;
				objLogsMessage.LogMessageType = STPConstants.LogMessageType.Error;
				Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));		
			}	
		}	
		 	
		/// <summary>
		/// Each value is assigned to the shared Configuration.Instance before the file is written.
		/// If a later step throws, the earlier assignments stay in memory and the catch below
		/// reports the error.
		/// </summary>
		protected override void UpdateInfo(object sender, EventArgs e)
		{
			try
			{
				Configuration.Instance.ServiceDownloadFolder = Convert.ToString(txtDownload.Text);
				Configuration.Instance.ServiceErrorLogFolder = Convert.ToString(txtErrorPath.Text);
				// The TimeSpan is saved through Convert.ToString, giving "hh:mm:ss" for a time
				// under one day, for example "09:30:00". The load step trims this back to "09:30".
				Configuration.Instance.ServiceDownloadStartTime = Convert.ToString(this.txtStartTime.Value);
				Configuration.Instance.ServiceDownloadEndTime = Convert.ToString(this.txtEndTime.Value);
				// Convert.ToInt32 throws on empty or non-numeric text. That exception lands in
				// this method's catch, not in btnSave_Click.
				Configuration.Instance.ServiceDownloadDelay = Convert.ToInt32(this.txtDelay.Text);
				// The file is written first and then read back, so the in-memory configuration
				// matches what is now on disk.
				GenericFunctions.UpdateServiceConfig("ServiceManager"); //Update Service Config File
				GenericFunctions.ReadServiceConfig(GenericFunctions.ApplicationPath + @"\ServiceConfig.xml");
                GenericMethods.GetMessageBox("Configuration details saved successfully.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}			
			catch (Exception UpdateFileCopierEx)
			{
                GenericMethods.GetMessageBox("Error while updating ServiceConfig File : " + UpdateFileCopierEx.Message.ToString(), "Navigator Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
				LogsMessage objLogsMessage = new LogsMessage();
				objLogsMessage.DisplayMessage = "Please check your ServiceConfig file. Module : Service Manager, Error : " + UpdateFileCopierEx.Message;
				objLogsMessage.LogMessageType = STPConstants.LogMessageType.Error;
				Manager.LogsAddedMethod(null, new UsableEventArgs(objLogsMessage));
			}			
		}	
	    		
		/// <summary>
		/// Closes without touching Configuration. Edits live only in the controls until UpdateInfo
		/// copies them across.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{			
			this.Close();			
		}

		/// <summary>
		/// Returns true only if every check passes. On failure the method shows the message, sets
		/// the focus itself and returns false. errorCtrl is always left null.
		/// </summary>
		protected override bool ValidateOnSubmit (out Control errorCtrl, out string errrorString)
		{
			bool bStatus = true;
			errorCtrl = null;
			errrorString = string.Empty;
			// This resets the flag that btnSave_Click cleared, so the form can close again whether
			// validation passes or fails.
			this.m_CanClose  = true;

			// The checks run in this order and stop at the first failure, so only one message is
			// shown and focus moves to the control that needs fixing.
			if (this.txtDownload.Text.ToString().Trim() == string.Empty)
			{
                GenericMethods.GetMessageBox("Download Folder Path cannot be left blank.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errrorString = "Download Folder Path cannot be left blank.";
				// Focus goes to the browse button rather than the text box, because the box is
				// read-only and can only be filled through the button.
				btnDownloadPath.Focus();
				bStatus = false;
				return bStatus;
			}

			if (this.txtErrorPath.Text.ToString().Trim() == string.Empty)
			{
                GenericMethods.GetMessageBox("Error Log Path cannot be left blank.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errrorString = "Error Log Path cannot be left blank.";
				btnErrorPath.Focus();
				bStatus = false;
				return bStatus;
			}

			if (this.txtDelay.Text.ToString().Trim() == string.Empty)
			{
                GenericMethods.GetMessageBox("Download delay cannot be left blank.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errrorString = "Download Delay cannot be left blank.";
				this.txtDelay.Focus();
				bStatus = false;
				return bStatus;
			}

			// The KeyPress handler lets only digits and backspace through and MaxLength is 2, so
			// the text here is at most "99". That is well within Int16, and the accepted range is
			// 5 to 60 minutes inclusive.
			if (Convert.ToInt16(this.txtDelay.Text) < 5)
			{
                GenericMethods.GetMessageBox("Download delay cannot be less than 5 minutes.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errrorString = "Download delay cannot be less than 5 minutes.";
				this.txtDelay.Focus();
				bStatus = false;
				return bStatus;
			}

			if (Convert.ToInt16(this.txtDelay.Text) > 60)
			{
                GenericMethods.GetMessageBox("Download delay cannot be greater than 60 minutes.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errrorString = "Download delay cannot be greater than 60 minutes.";
				this.txtDelay.Focus();
				bStatus = false;
				return bStatus;
			}

			string StrTime = this.txtStartTime.Value.ToString();
			string EndTime = this.txtEndTime.Value.ToString();

			// Both times go on the same fixed date, so only the time of day is compared. The
			// window therefore cannot cross midnight, and equal times are rejected too: 09:00 to
			// 09:00 fails, as does 22:00 to 02:00.
			DateTime dt1 = new DateTime(1990,1,1,this.txtStartTime.Hours,this.txtStartTime.Minutes,0);
			DateTime dt2 = new DateTime(1990,1,1,this.txtEndTime.Hours,this.txtEndTime.Minutes,0);

			// A valid window is, for example, 08:00 to 18:00: dt1 is earlier than dt2, so the
			// check passes.
			if (dt1 >= dt2)
			{
                GenericMethods.GetMessageBox("Download Start Time cannot be greater than or equal to Download End Time.", "Service Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errrorString = "Download Start Time cannot be greater than or equal to Download End Time.";
				// On this failure the focus goes to the end time, whichever of the two times the
				// user meant to change.
				this.txtEndTime.Focus();
				bStatus = false;
				return bStatus;
			}			
			
			return bStatus;
		}
	
		/// <summary>
		/// This override and the four that follow only call the base form's version.
		/// </summary>
		public override void SetFocusAfterRefresh ()
		{
			base.SetFocusAfterRefresh();
		}

		protected override void SetFocusAfterUpdate()
		{
			base.SetFocusAfterUpdate();
		}

		protected override void SetFoucusAfterFailedValidation ()
		{
			base.SetFoucusAfterFailedValidation();
		}

		protected override void LockControls ()
		{
			base.LockControls();
		}

		protected override void UnLockControls ()
		{
			// m_CanClose is set after the base call, so it is true once the controls are unlocked.
			base.UnLockControls();
			//This is to allow the the form to close.
			m_CanClose = true;
		}
		
		public override string ViewName 
		{
			get { return "Service Manager"; }
		}

		/// <summary>
		/// Works together with txtDelay's MaxLength of 2 and copy-paste being turned off, so the
		/// box can hold at most two digits. For example, 'a' is swallowed and '7' passes. The
		/// Delete key raises no KeyPress, so this handler does not affect it.
		/// </summary>
		private void txtDelay_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char keyPressed = e.KeyChar;
			// (char)8 is backspace. It is let through so the user can still delete digits.
			if(!((keyPressed >= '0' && keyPressed <= '9') || keyPressed == (char)8))
			{
				e.Handled = true;
			}
		}
		
		#endregion		

		#region Dispose

		/// <summary>
		/// components is disposed only on an explicit Dispose call, and the base form is always
		/// disposed afterwards.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose (disposing);
		}
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceManager));
            this.grpConfiguration = new System.Windows.Forms.GroupBox();
            this.txtEndTime = new Navigator.UI.TimePicker();
            this.txtStartTime = new Navigator.UI.TimePicker();
            this.txtDelay = new ControlLibrary.RENBEMEXTextBox();
            this.lblNoteDelay = new System.Windows.Forms.Label();
            this.lblNoteEnd = new System.Windows.Forms.Label();
            this.lblNoteStart = new System.Windows.Forms.Label();
            this.txtErrorPath = new ControlLibrary.RENBEMEXTextBox();
            this.txtDownload = new ControlLibrary.RENBEMEXTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblDownloadDelay = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.btnErrorPath = new System.Windows.Forms.Button();
            this.lblErrorPath = new System.Windows.Forms.Label();
            this.btnDownloadPath = new System.Windows.Forms.Button();
            this.lblDownloadPath = new System.Windows.Forms.Label();
            this.grpServiceStatus = new System.Windows.Forms.GroupBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.basePanel.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.grpConfiguration.SuspendLayout();
            this.grpServiceStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Size = new System.Drawing.Size(650, 371);
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.grpServiceStatus);
            this.panelControls.Controls.Add(this.grpConfiguration);
            this.panelControls.Size = new System.Drawing.Size(650, 361);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 361);
            this.statusPanel.Size = new System.Drawing.Size(650, 10);
            // 
            // grpConfiguration
            // 
            this.grpConfiguration.Controls.Add(this.txtEndTime);
            this.grpConfiguration.Controls.Add(this.txtStartTime);
            this.grpConfiguration.Controls.Add(this.txtDelay);
            this.grpConfiguration.Controls.Add(this.lblNoteDelay);
            this.grpConfiguration.Controls.Add(this.lblNoteEnd);
            this.grpConfiguration.Controls.Add(this.lblNoteStart);
            this.grpConfiguration.Controls.Add(this.txtErrorPath);
            this.grpConfiguration.Controls.Add(this.txtDownload);
            this.grpConfiguration.Controls.Add(this.btnCancel);
            this.grpConfiguration.Controls.Add(this.btnSave);
            this.grpConfiguration.Controls.Add(this.lblDownloadDelay);
            this.grpConfiguration.Controls.Add(this.lblEndTime);
            this.grpConfiguration.Controls.Add(this.lblStartTime);
            this.grpConfiguration.Controls.Add(this.btnErrorPath);
            this.grpConfiguration.Controls.Add(this.lblErrorPath);
            this.grpConfiguration.Controls.Add(this.btnDownloadPath);
            this.grpConfiguration.Controls.Add(this.lblDownloadPath);
            this.grpConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.grpConfiguration.Location = new System.Drawing.Point(13, 13);
            this.grpConfiguration.Name = "grpConfiguration";
            this.grpConfiguration.Size = new System.Drawing.Size(625, 252);
            this.grpConfiguration.TabIndex = 0;
            this.grpConfiguration.TabStop = false;
            this.grpConfiguration.Text = "Configuration";
            // 
            // txtEndTime
            // 
            this.txtEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndTime.Hours = 0;
            this.txtEndTime.Location = new System.Drawing.Point(157, 135);
            this.txtEndTime.Minutes = 0;
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(75, 20);
            this.txtEndTime.TabIndex = 6;
            this.txtEndTime.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // txtStartTime
            // 
            this.txtStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartTime.Hours = 0;
            this.txtStartTime.Location = new System.Drawing.Point(157, 98);
            this.txtStartTime.Minutes = 0;
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(75, 20);
            this.txtStartTime.TabIndex = 5;
            this.txtStartTime.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // txtDelay
            // 
            this.txtDelay.AllowBlanks = false;
            this.txtDelay.AllowCopyPaste = false;
            this.txtDelay.AllowMouseHover = true;
            this.txtDelay.AllowSpace = false;
            this.txtDelay.AllowSpecialChars = true;
            this.txtDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelay.Decorator = ControlLibrary.DecoratorType.None;
            this.txtDelay.Font = new System.Drawing.Font("Arial", 9F);
            this.txtDelay.InputTypes = ControlLibrary.AllowedInputTypes.Digit;
            this.txtDelay.Location = new System.Drawing.Point(157, 172);
            this.txtDelay.MaxCharLength = 10;
            this.txtDelay.MaxLength = 2;
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Precision = 2;
            this.txtDelay.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDelay.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtDelay.PromptText = "";
            this.txtDelay.SelectTextOnEnter = true;
            this.txtDelay.Size = new System.Drawing.Size(75, 21);
            this.txtDelay.TabIndex = 7;
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay_KeyPress);
            // 
            // lblNoteDelay
            // 
            this.lblNoteDelay.AutoSize = true;
            this.lblNoteDelay.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNoteDelay.Location = new System.Drawing.Point(240, 175);
            this.lblNoteDelay.Name = "lblNoteDelay";
            this.lblNoteDelay.Size = new System.Drawing.Size(36, 15);
            this.lblNoteDelay.TabIndex = 22;
            this.lblNoteDelay.Text = "(min)";
            // 
            // lblNoteEnd
            // 
            this.lblNoteEnd.AutoSize = true;
            this.lblNoteEnd.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNoteEnd.Location = new System.Drawing.Point(240, 138);
            this.lblNoteEnd.Name = "lblNoteEnd";
            this.lblNoteEnd.Size = new System.Drawing.Size(54, 15);
            this.lblNoteEnd.TabIndex = 21;
            this.lblNoteEnd.Text = "(hh:mm)";
            // 
            // lblNoteStart
            // 
            this.lblNoteStart.AutoSize = true;
            this.lblNoteStart.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNoteStart.Location = new System.Drawing.Point(240, 101);
            this.lblNoteStart.Name = "lblNoteStart";
            this.lblNoteStart.Size = new System.Drawing.Size(54, 15);
            this.lblNoteStart.TabIndex = 20;
            this.lblNoteStart.Text = "(hh:mm)";
            // 
            // txtErrorPath
            // 
            this.txtErrorPath.AllowBlanks = true;
            this.txtErrorPath.AllowCopyPaste = false;
            this.txtErrorPath.AllowMouseHover = true;
            this.txtErrorPath.AllowSpace = true;
            this.txtErrorPath.AllowSpecialChars = true;
            this.txtErrorPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtErrorPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtErrorPath.Decorator = ControlLibrary.DecoratorType.None;
            this.txtErrorPath.Font = new System.Drawing.Font("Arial", 9F);
            this.txtErrorPath.InputTypes = ControlLibrary.AllowedInputTypes.Digit;
            this.txtErrorPath.Location = new System.Drawing.Point(157, 61);
            this.txtErrorPath.MaxCharLength = 1000;
            this.txtErrorPath.Name = "txtErrorPath";
            this.txtErrorPath.Precision = 2;
            this.txtErrorPath.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtErrorPath.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtErrorPath.PromptText = "";
            this.txtErrorPath.ReadOnly = true;
            this.txtErrorPath.SelectTextOnEnter = false;
            this.txtErrorPath.Size = new System.Drawing.Size(405, 21);
            this.txtErrorPath.TabIndex = 3;
            // 
            // txtDownload
            // 
            this.txtDownload.AllowBlanks = true;
            this.txtDownload.AllowCopyPaste = false;
            this.txtDownload.AllowMouseHover = true;
            this.txtDownload.AllowSpace = true;
            this.txtDownload.AllowSpecialChars = true;
            this.txtDownload.BackColor = System.Drawing.SystemColors.Window;
            this.txtDownload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDownload.Decorator = ControlLibrary.DecoratorType.None;
            this.txtDownload.Font = new System.Drawing.Font("Arial", 9F);
            this.txtDownload.InputTypes = ControlLibrary.AllowedInputTypes.Digit;
            this.txtDownload.Location = new System.Drawing.Point(157, 24);
            this.txtDownload.MaxCharLength = 1000;
            this.txtDownload.Name = "txtDownload";
            this.txtDownload.Precision = 2;
            this.txtDownload.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDownload.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtDownload.PromptText = "";
            this.txtDownload.ReadOnly = true;
            this.txtDownload.SelectTextOnEnter = false;
            this.txtDownload.Size = new System.Drawing.Size(405, 21);
            this.txtDownload.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(327, 209);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(244, 209);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblDownloadDelay
            // 
            this.lblDownloadDelay.AutoSize = true;
            this.lblDownloadDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadDelay.Location = new System.Drawing.Point(10, 175);
            this.lblDownloadDelay.Name = "lblDownloadDelay";
            this.lblDownloadDelay.Size = new System.Drawing.Size(100, 15);
            this.lblDownloadDelay.TabIndex = 19;
            this.lblDownloadDelay.Text = "Download Delay:";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndTime.Location = new System.Drawing.Point(10, 138);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(122, 15);
            this.lblEndTime.TabIndex = 17;
            this.lblEndTime.Text = "Download End Time:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartTime.Location = new System.Drawing.Point(10, 101);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(125, 15);
            this.lblStartTime.TabIndex = 15;
            this.lblStartTime.Text = "Download Start Time:";
            // 
            // btnErrorPath
            // 
            this.btnErrorPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnErrorPath.Image = ((System.Drawing.Image)(resources.GetObject("btnErrorPath.Image")));
            this.btnErrorPath.Location = new System.Drawing.Point(576, 61);
            this.btnErrorPath.Name = "btnErrorPath";
            this.btnErrorPath.Size = new System.Drawing.Size(32, 21);
            this.btnErrorPath.TabIndex = 4;
            this.btnErrorPath.UseVisualStyleBackColor = false;
            this.btnErrorPath.Click += new System.EventHandler(this.btnErrorPath_Click);
            // 
            // lblErrorPath
            // 
            this.lblErrorPath.AutoSize = true;
            this.lblErrorPath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorPath.Location = new System.Drawing.Point(10, 64);
            this.lblErrorPath.Name = "lblErrorPath";
            this.lblErrorPath.Size = new System.Drawing.Size(144, 15);
            this.lblErrorPath.TabIndex = 12;
            this.lblErrorPath.Text = "Error / Process Log Path:";
            // 
            // btnDownloadPath
            // 
            this.btnDownloadPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnDownloadPath.Image = ((System.Drawing.Image)(resources.GetObject("btnDownloadPath.Image")));
            this.btnDownloadPath.Location = new System.Drawing.Point(576, 24);
            this.btnDownloadPath.Name = "btnDownloadPath";
            this.btnDownloadPath.Size = new System.Drawing.Size(32, 21);
            this.btnDownloadPath.TabIndex = 2;
            this.btnDownloadPath.UseVisualStyleBackColor = false;
            this.btnDownloadPath.Click += new System.EventHandler(this.btnDownloadPath_Click);
            // 
            // lblDownloadPath
            // 
            this.lblDownloadPath.AutoSize = true;
            this.lblDownloadPath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadPath.Location = new System.Drawing.Point(10, 27);
            this.lblDownloadPath.Name = "lblDownloadPath";
            this.lblDownloadPath.Size = new System.Drawing.Size(94, 15);
            this.lblDownloadPath.TabIndex = 0;
            this.lblDownloadPath.Text = "Download Path:";
            // 
            // grpServiceStatus
            // 
            this.grpServiceStatus.Controls.Add(this.btnStop);
            this.grpServiceStatus.Controls.Add(this.btnStart);
            this.grpServiceStatus.Controls.Add(this.lblStatus);
            this.grpServiceStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpServiceStatus.Location = new System.Drawing.Point(13, 271);
            this.grpServiceStatus.Name = "grpServiceStatus";
            this.grpServiceStatus.Size = new System.Drawing.Size(625, 88);
            this.grpServiceStatus.TabIndex = 1;
            this.grpServiceStatus.TabStop = false;
            this.grpServiceStatus.Text = "Service";
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(329, 45);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(246, 45);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(251, 22);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(41, 15);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "label1";
            // 
            // frmServiceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 371);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmServiceManager";
            this.Text = "frmServiceManager";
            this.Load += new System.EventHandler(this.frmServiceManager_Load);
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.basePanel.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.grpConfiguration.ResumeLayout(false);
            this.grpConfiguration.PerformLayout();
            this.grpServiceStatus.ResumeLayout(false);
            this.grpServiceStatus.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
