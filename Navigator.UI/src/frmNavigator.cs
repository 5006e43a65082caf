using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseForms;
using Interfaces;
using Common;
using Navigator.Common;
using System.ServiceProcess;
using DataTypes;

namespace Navigator.UI
{
    /// <summary>
    /// Main console form. It switches between auto and manual upload/download, shows the inbox and
    /// status web pages, and merges the day's downloaded message files. buttonAuto.Tag holds the
    /// auto-mode state as a Status value. Configuration.Instance holds the AutoMode, UploadStatus
    /// and DownloadStatus flags that drive every button.
    /// </summary>
    public class frmNavigator : NavigatorBaseForm
    {
        /// <summary>
        /// Cleared by the Load handler when the license has expired. While false, the inbox and
        /// status pages are never loaded.
        /// </summary>
        private bool bLicenseValid = true;
        /// <summary>
        /// Set only when the operator presses Upload Stop. The STOP callback reads it to log
        /// "Stopped" rather than "Completed", then clears it.
        /// </summary>
        private bool bUploadStopPressed = false;
        private bool bDownloadStopPressed = false;
        /// <summary>
        /// These flags make each status tab load its page only on the first visit. After that, the
        /// page is reloaded only with F5.
        /// </summary>
        private bool bUploadStatusLoad = false;
        private bool bCHFileStatusLoad = false;
        /// <summary>
        /// Holds the delegate that HandleCallBack uses to run SetTickerInfoForEntity on the UI
        /// thread through Invoke.
        /// </summary>
        private delParallelProcess m_objParaPro;

        public override string ViewName { get { return "Navigator"; } }

        public frmNavigator()
            : base()
        {
            InitializeComponent();
        }

        private void WriteLog(string Content, Navigator.Common.STPConstants.LogMessageType MType)
        {
            uctlActivityLog.WriteLog(Content, MType);
        }

        delegate void delParallelProcess(IOperationResult objResult);
        /// <summary>
        /// Fills the ticker from a ticker GET result. On success, Obj is a comma-separated list.
        /// The last two entries are the scroll speed and a colour name, and every entry before them
        /// is caption text. For example, "Market open, Settle by 5,3,Yellow" gives the caption
        /// "Market open,Settle by 5", speed 3 and yellow text. The parts are trimmed, so spaces
        /// after the commas are lost.
        /// </summary>
        private void SetTickerInfoForEntity(IOperationResult objResult)
        {
            string[] arrLicInfo = new string[3];

            try
            {
                if (objResult.Success)
                {
                    //Now pick up the license info sent
                    arrLicInfo = (objResult.Obj.ToString().Split(','));

                    tickerNavigator.Caption = string.Empty;
                    // The loop stops two short of the end so the speed and colour entries stay out
                    // of the caption. With fewer than three entries the caption stays empty.
                    for (int i = 0; i < arrLicInfo.Length - 2; i++)
                    {
                        tickerNavigator.Caption += arrLicInfo[i].ToString().Trim();
                        // A comma goes between caption parts only, never after the last one.
                        if (i < (arrLicInfo.Length - 3))
                        {
                            tickerNavigator.Caption += ",";
                        }
                    }

                    // int.Parse throws on a non-numeric speed. The general catch below logs that
                    // and leaves the ticker scrolling with whatever caption was set so far.
                    tickerNavigator.Speed = int.Parse(arrLicInfo[arrLicInfo.Length - 2].ToString().Trim());
                    tickerNavigator.BackColor = System.Drawing.Color.DodgerBlue;
                    // Color.FromName does not throw on an unknown name. It returns a colour with
                    // zero alpha, so the text can become invisible.
                    tickerNavigator.ForeColor = System.Drawing.Color.FromName(arrLicInfo[arrLicInfo.Length - 1].ToString().Trim());
                    tickerNavigator.IsScrolling = true;
                }
                else
                {
                    tickerNavigator.IsScrolling = true;
                    tickerNavigator.BackColor = System.Drawing.Color.DodgerBlue;
                    tickerNavigator.Caption = "Disconnected";
                    tickerNavigator.ForeColor = System.Drawing.Color.White;
                }

            }
            catch (System.Net.WebException)
            {
                LogsMessage objLogs = new LogsMessage();
                objLogs.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLogs.Exception = "<ERROR>The following error occurred while executing request : Connection could not be established with the server";
                objLogs.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLogs.ModuleName = "Navigator";
                objLogs.MethodName = "SetTickerInfoForEntity()";
                Manager.LogsAddedMethod(null, new UsableEventArgs(objLogs));

                tickerNavigator.IsScrolling = true;
            }
            catch (System.Exception exception)
            {
                LogsMessage objLogs = new LogsMessage();
                objLogs.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLogs.Exception = exception.Message.ToString();
                objLogs.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLogs.ModuleName = "Navigator";
                objLogs.MethodName = "SetTickerInfoForEntity()";
                Manager.LogsAddedMethod(null, new UsableEventArgs(objLogs));

                tickerNavigator.IsScrolling = true;
            }
        }

        /// <summary>
        /// Form load handler. Setup Controls and Buttons
        /// </summary>
        private void frmNavigator_Load(object sender, EventArgs e)
        {
            try
            {
                int height = this.Size.Height;
                int width = this.Size.Width;

                // The ticker panel is 15 pixels narrower than the form and the tabs are 10 pixels
                // narrower. The tabs are also 137 pixels shorter, which leaves room for the button
                // strip and the ticker above them.
                panelTicker.Size = new System.Drawing.Size(width - 15, 32);
                tabNav.Size = new System.Drawing.Size(width - 10, height - 137);

                // KeyPreview lets frmNavigator_KeyDown see Ctrl+E and F5 before the focused
                // control does.
                this.KeyPreview = true;

                tickerNavigator.BackColor = System.Drawing.Color.DodgerBlue;
                tickerNavigator.BackColor = System.Drawing.Color.White;


                if (Configuration.Instance.AutoConsolidation)
                {
                    grbxConsolidation.Visible = true;
                    btnConsolidate.Visible = true;
                }
                else
                {
                    grbxConsolidation.Visible = false;
                    btnConsolidate.Visible = false;
                }

                // Each entity type checks its own subscription bit: 32 for a broker, 128 for a
                // fund house and 16 for a custodian. When the bit is clear, the ticker is hidden,
                // and the hidden ticker also stops the ticker request below.
                if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
                {
                    if (((int)LicenseConstants.Instance.BrokerSubscribedFunctionality & 32) != 32)
                    {
                        tickerNavigator.Visible = false;
                    }
                }
                else if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH)
                {
                    if (((int)LicenseConstants.Instance.FundHouseSubscribedFunctionality & 128) != 128)
                    {
                        tickerNavigator.Visible = false;
                    }
                }
                else if (LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                {
                    if (((int)LicenseConstants.Instance.CustodianSubscribedFunctionality & 16) != 16)
                    {
                        tickerNavigator.Visible = false;
                    }
                }

                //Get the Ticker Message
                if (tickerNavigator.Visible)
                {
                    TickerManager objTickerMessage = new TickerManager();
                    objTickerMessage.OPERATIONS = Operations.GET;
                    Manager.ProcessRequest(objTickerMessage, this, Program.STPGATECode);
                }
                uctlActivityLog.Manager = Manager;
                // The download date cannot be later than the moment the form loads.
                dtpDownloadDate.MaxDate = DateTime.Now;
                this.ContextMenu = new ContextMenu();
                // These registrations are removed in frmNavigator_FormClosing. Any new event
                // subscription must be removed there too.
                Manager.RegisterForLogEvent(LogsAddedEventHandler);
                Manager.RegisterForProcessExitEvent(ProcessExitedEventHandler);
                // The Tag starts as NOTRUNNING. buttonAuto_Click reads it as a Status, so it must
                // always hold one.
                buttonAuto.Tag = Status.NOTRUNNING;

                GenericFunctions.ReadNavConfig(Application.StartupPath + "\\STPConfig.xml");

                uctlActivityLog.ActivityLog("Checking License validity…", Navigator.Common.STPConstants.LogMessageType.Normal);

                // An expired license disables all four upload/download buttons. The later code in
                // this handler can turn Download Start back on again.
                if (GenericFunctions.IsLicenseValid(LicenseConstants.Instance.ExpiryDate))
                {
                    uctlActivityLog.ActivityLog("License is Valid", Navigator.Common.STPConstants.LogMessageType.Normal);
                }
                else
                {
                    bLicenseValid = false;
                    uctlActivityLog.ActivityLog("License has Expired", Navigator.Common.STPConstants.LogMessageType.Error);
                    btnDownloadStart.Enabled = false;
                    btnDownloadStop.Enabled = false;
                    btnUploadStart.Enabled = false;
                    btnUploadStop.Enabled = false;
                }

                // This runs after the license check, and UpdateButtonState may re-enable buttons
                // disabled above. The STPGate-code and IsTORRELIACust checks below run last, so
                // they win.
                UpdateButtonState(UploadDownloadFunctions.BOTH, Operations.STOP);
                // Stores the picker's starting date as ticks for the download process. Download
                // Start and the auto button store it again when pressed.
                Configuration.Instance.InboxDateTicks = dtpDownloadDate.Value.Ticks.ToString();
                buttonAuto.Focus();
                this.ActiveControl = buttonAuto;

                // When the configured gate code differs from this program's code, download is
                // allowed only if the license's IsNavigatorDownload is not 0. Download Stop stays
                // disabled either way.
                if (Configuration.Instance.STPGateCode != Program.STPGATECode)
                {
                    if (LicenseConstants.Instance.IsNavigatorDownload == 0)
                    {
                        btnDownloadStart.Enabled = false;
                        btnDownloadStop.Enabled = false;
                    }
                    else
                    {
                        btnDownloadStart.Enabled = true;
                        btnDownloadStop.Enabled = false;
                    }
                }

                // IsTORRELIACust licenses never get manual upload. Auto mode also sends DOWNLOAD
                // only for them, in buttonAuto_Click.
                if (LicenseConstants.Instance.IsTORRELIACust)
                {
                    btnUploadStart.Enabled = false;
                    btnUploadStop.Enabled = false;
                }
            }

            catch (Exception ee)
            {
                uctlActivityLog.ActivityLog("Please check your configurations!" + ee.Message, Navigator.Common.STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// This handler is wired to the form's Activated event, not Shown. The inbox page therefore
        /// reloads every time the form regains focus.
        /// </summary>
        private void frmNavigator_Shown(object sender, EventArgs e)
        {
            InboxRefresh();


        }

        /// <summary>
        /// Points the inbox browser at the inbox URL with the entity type in plain text. The
        /// entity, sub-user and selected date ticks go in PARAM, encrypted with
        /// AESEncryptDecrypt.Cryptic. Example of the plain PARAM before encryption:
        /// "ET=1&amp;U=&lt;entity&gt;&amp;SU=&lt;user&gt;&amp;DT=&lt;ticks&gt;". Nothing happens
        /// while bLicenseValid is false.
        /// </summary>
        public void InboxRefresh()
        {
            try
            {
                if (bLicenseValid)
                {
                    string strParam = "ET=" + Convert.ToInt32(LicenseConstants.Instance.EntityType);
                    strParam = strParam + "&U=" + LicenseConstants.Instance.EntityId;
                    strParam = strParam + "&SU=" + LicenseConstants.Instance.UserId;
                    strParam = strParam + "&DT=" + dtpDownloadDate.Value.Ticks;

                    //make the url
                    string URL = LicenseConstants.Instance.InboxFilterURL + "?ET=" + Convert.ToInt32(LicenseConstants.Instance.EntityType) + "&PARAM=" + AESEncryptDecrypt.Cryptic(strParam, true);

                    UriBuilder u = new UriBuilder(URL);
                    // The browser is recreated only if it is null. A new instance is not added to
                    // the tab page here.
                    if (wbrwInbox == null)
                    {
                        wbrwInbox = new WebBrowser();
                    }
                    wbrwInbox.Url = u.Uri;
                    wbrwInbox.Show();
                }

            }
            catch (System.Exception ex)
            {
                LogsMessage objLog = new LogsMessage();
                objLog.DisplayMessage = "Error in Inbox Page";
                objLog.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLog.Exception = ex.Message.ToString();
                objLog.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLog.ModuleName = "Navigator";
                objLog.ClassName = "frmNavigator.cs";
                objLog.MethodName = "InboxRefresh()";
            }
        }


        /// <summary>
        /// Same parameters and encryption as InboxRefresh, but the URL carries only PARAM, with no
        /// plain ET.
        /// </summary>
        public void UploadStatusRefresh()
        {
            try
            {
                if (bLicenseValid)
                {

                    string strParam = "ET=" + Convert.ToInt32(LicenseConstants.Instance.EntityType);
                    strParam = strParam + "&U=" + LicenseConstants.Instance.EntityId;
                    strParam = strParam + "&SU=" + LicenseConstants.Instance.UserId;
                    strParam = strParam + "&DT=" + dtpDownloadDate.Value.Ticks;

                    string URL = LicenseConstants.Instance.UploadStatusFilterURL + "?PARAM=" + AESEncryptDecrypt.Cryptic(strParam, true);

                    UriBuilder u = new UriBuilder(URL);
                    if (wbrwUploadStatus == null)
                    {
                        wbrwUploadStatus = new WebBrowser();
                    }
                    wbrwUploadStatus.Url = u.Uri;
                    wbrwUploadStatus.Show();
                }

            }
            catch (System.Exception ex)
            {
                LogsMessage objLog = new LogsMessage();
                objLog.DisplayMessage = "Error in Upload Status Page";
                objLog.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLog.Exception = ex.Message.ToString();
                objLog.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLog.ModuleName = "Navigator";
                objLog.ClassName = "frmNavigator.cs";
                objLog.MethodName = "UploadStatusRefresh()";
            }
        }

        /// <summary>
        /// Same as UploadStatusRefresh, but for the CH file status page and its own URL.
        /// </summary>
        public void CHFileStatusRefresh()
        {
            try
            {
                if (bLicenseValid)
                {

                    string strParam = "ET=" + Convert.ToInt32(LicenseConstants.Instance.EntityType);
                    strParam = strParam + "&U=" + LicenseConstants.Instance.EntityId;
                    strParam = strParam + "&SU=" + LicenseConstants.Instance.UserId;
                    strParam = strParam + "&DT=" + dtpDownloadDate.Value.Ticks;

                    string URL = LicenseConstants.Instance.CHFileStatusFilterURL + "?PARAM=" + AESEncryptDecrypt.Cryptic(strParam, true);

                    UriBuilder u = new UriBuilder(URL);
                    if (wbrwCHFileStatus == null)
                    {
                        wbrwCHFileStatus = new WebBrowser();
                    }
                    wbrwCHFileStatus.Url = u.Uri;
                    wbrwCHFileStatus.Show();
                }

            }
            catch (System.Exception ex)
            {
                LogsMessage objLog = new LogsMessage();
                objLog.DisplayMessage = "Error in CH File Status Page";
                objLog.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLog.Exception = ex.Message.ToString();
                objLog.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLog.ModuleName = "Navigator";
                objLog.ClassName = "frmNavigator.cs";
                objLog.MethodName = "CHFileStatusRefresh()";
            }
        }

        /// <summary>
        /// Puts the auto button into the running state and asks the manager to start both upload
        /// and download. It records auto mode in Configuration before sending the request.
        /// </summary>
        private void InitAutoMode()
        {
            UploadDownloadMessage req = new UploadDownloadMessage();

            buttonAuto.Tag = Status.RUNNING;
            buttonAuto.Text = "Start M&anual Mode";
            req.OPERATIONS = Operations.GET;
            req.UploadDownloadFunctions = UploadDownloadFunctions.BOTH;
            Configuration.Instance.ChangeProcessMode(Buttons.AUTO, Status.RUNNING);
            Manager.ProcessRequest(req, this, Program.STPGATECode);
        }

        //Event Handlers -------------

        /// <summary>
        /// This event handler will get fired when logs are added
        /// </summary>     
        private void LogsAddedEventHandler(object sender, UsableEventArgs args)
        {
            LogsMessage objLogMessage;
            if (InvokeRequired)
            {
                UsableEventHandler eventHandler = new UsableEventHandler(LogsAddedEventHandler);
                Invoke(eventHandler, new object[] { sender, args });
                return;
            }
            objLogMessage = args.Args as LogsMessage;
            uctlActivityLog.ActivityLog(objLogMessage);
        }

        /// <summary>
        /// This event will get fired when processes are changed
        /// </summary>     
        private void ProcessExitedEventHandler(object sender, UsableEventArgs args)
        {
            if (InvokeRequired)
            {
                UsableEventHandler eventHandler = new UsableEventHandler(ProcessExitedEventHandler);
                Invoke(eventHandler, new object[] { sender, args });
                return;
            }

            Handler objHandler = (Handler)sender;

            if (!Configuration.Instance.AutoMode)
            {
                if (objHandler.ProcessName == "Upload")
                {
                    UploadDownloadMessage req = new UploadDownloadMessage();
                    req.OPERATIONS = Operations.STOP;
                    req.UploadDownloadFunctions = UploadDownloadFunctions.UPLOAD;
                    Manager.ProcessRequest(req, this, Program.STPGATECode);
                }
                else if (objHandler.ProcessName == "DownLoad")
                {
                    UploadDownloadMessage req = new UploadDownloadMessage();
                    req.OPERATIONS = Operations.STOP;
                    req.UploadDownloadFunctions = UploadDownloadFunctions.DOWNLOAD;
                    Manager.ProcessRequest(req, this, Program.STPGATECode);
                }
            }
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (bLicenseValid)
                {
                    // This builds the upload status URL with plain query values, not the encrypted
                    // PARAM used by UploadStatusRefresh.
                    string URL = LicenseConstants.Instance.UploadStatusURL + "?U=" + LicenseConstants.Instance.EntityId + "&DT=" + dtpDownloadDate.Value.Ticks + "&ET=" + Convert.ToInt32(LicenseConstants.Instance.EntityType);

                    UriBuilder u = new UriBuilder(URL);

                    if (wbrwUploadStatus == null)
                    {
                        wbrwUploadStatus = new WebBrowser();
                    }
                    wbrwUploadStatus.Url = u.Uri;
                    wbrwUploadStatus.Show();
                }
            }
            catch (System.Exception ex)
            {
                LogsMessage objLog = new LogsMessage();
                objLog.DisplayMessage = "Error in UploadStatus Page";
                objLog.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLog.Exception = ex.Message.ToString();
                objLog.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLog.ModuleName = "Navigator";
                objLog.ClassName = "frmNavigator.cs";
                objLog.MethodName = "btnRefresh_Click()";
            }
        }

        private void mcalCtrl_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Upload Start button click handler
        /// </summary>
        private void btnUploadStart_Click(object sender, EventArgs e)
        {


            // Repeats the gate-code download rule from the Load handler. Pressing Upload Start
            // resets the download buttons by that rule.
            if (Configuration.Instance.STPGateCode != Program.STPGATECode)
            {
                if (LicenseConstants.Instance.IsNavigatorDownload == 0)
                {
                    btnDownloadStart.Enabled = false;
                    btnDownloadStop.Enabled = false;
                }
                else
                {
                    btnDownloadStart.Enabled = true;
                    btnDownloadStop.Enabled = false;
                }
            }


            // Manual start is refused while auto mode is on. The request goes to the manager, and
            // the buttons update when the callback arrives.
            if (!Configuration.Instance.AutoMode)
            {
                UploadDownloadMessage req = new UploadDownloadMessage();

                pbUpload.Image = global::Navigator.UI.Properties.Resources.upload;
                req.OPERATIONS = Operations.GET;
                req.UploadDownloadFunctions = UploadDownloadFunctions.UPLOAD;
                Manager.ProcessRequest(req, this, Program.STPGATECode);
            }
            else
            {
                uctlActivityLog.ActivityLog("Auto Mode: Upload already Started.", STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// Download Start button click handler
        /// </summary>
        private void btnDownloadStart_Click(object sender, EventArgs e)
        {
            if (!Configuration.Instance.AutoMode)
            {

                pbDownload.Image = global::Navigator.UI.Properties.Resources.download;
                // The selected date is stored before the request, so the download process picks up
                // the date shown in the picker.
                Configuration.Instance.InboxDateTicks = dtpDownloadDate.Value.Ticks.ToString();
                tabNav.SelectedTab = tabpgLogs;
                UploadDownloadMessage req = new UploadDownloadMessage();
                req.OPERATIONS = Operations.GET;
                req.UploadDownloadFunctions = UploadDownloadFunctions.DOWNLOAD;
                Manager.ProcessRequest(req, this, Program.STPGATECode);
            }
            else
            {
                uctlActivityLog.ActivityLog("Auto Mode: Download already Started.", STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// Upload Stop button click handler
        /// </summary>
        private void btnUploadStop_Click(object sender, EventArgs e)
        {
            if (!Configuration.Instance.AutoMode)
            {
                // Marks this STOP as operator-initiated so the callback logs "Stopped" rather than
                // "Completed".
                bUploadStopPressed = true;
                pbUpload.Image = global::Navigator.UI.Properties.Resources.upload_stopt;
                UploadDownloadMessage req = new UploadDownloadMessage();
                req.OPERATIONS = Operations.STOP;
                req.UploadDownloadFunctions = UploadDownloadFunctions.UPLOAD;
                Manager.ProcessRequest(req, this, Program.STPGATECode);
            }
            else
            {
                uctlActivityLog.ActivityLog("Auto Mode: Upload already Started.", STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// Download Stop button click handler
        /// </summary>
        private void btnDownloadStop_Click(object sender, EventArgs e)
        {
            if (!Configuration.Instance.AutoMode)
            {
                try
                {
                    bDownloadStopPressed = true;
                    pbDownload.Image = global::Navigator.UI.Properties.Resources.download_stop;
                    UploadDownloadMessage req = new UploadDownloadMessage();
                    req.OPERATIONS = Operations.STOP;
                    req.UploadDownloadFunctions = UploadDownloadFunctions.DOWNLOAD;
                    Manager.ProcessRequest(req, this, Program.STPGATECode);
                }
                catch (System.Exception ee)
                {
                    System.Windows.Forms.MessageBox.Show(ee.Message);
                }
            }
            else
            {
                uctlActivityLog.ActivityLog("Auto Mode: Download already Started.", STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// Form closing handler
        /// </summary>
        private void frmNavigator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form cannot close while auto mode, upload or download is running. Handlers are
            // unregistered only when the close goes ahead.
            if (Configuration.Instance.AutoMode || Configuration.Instance.UploadStatus || Configuration.Instance.DownloadStatus)
            {
                GenericMethods.GetMessageBox("Upload/Download process is in progress. First stop the Upload/Download process.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                e.Cancel = true;
                return;
            }
            Manager.DeRegisterForLogEvent(LogsAddedEventHandler);
            Manager.DeRegisterForProcessExitEvent(ProcessExitedEventHandler);
        }

        /// <summary>
        /// Auto/Start Manual Mode button click handler
        /// </summary>
        private void buttonAuto_Click(object sender, EventArgs e)
        {
            Configuration.Instance.InboxDateTicks = dtpDownloadDate.Value.Ticks.ToString();
            // Only manual transfers block the toggle. While auto mode is on, the button must stay
            // usable so it can stop auto mode.
            if ((Configuration.Instance.UploadStatus && !Configuration.Instance.AutoMode) || (Configuration.Instance.DownloadStatus && !Configuration.Instance.AutoMode))
            {
                GenericMethods.GetMessageBox("Upload/Download process is in progress. First stop the Upload/Download process.", this.ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            UploadDownloadMessage objMessage = new UploadDownloadMessage();
            if ((Status)buttonAuto.Tag == Status.RUNNING)
            {
                pbAuto.Image = global::Navigator.UI.Properties.Resources.Manual;
                buttonAuto.Tag = Status.NOTRUNNING;
                buttonAuto.Text = "Start";
                objMessage.OPERATIONS = Operations.STOP;
            }
            else
            {
                buttonAuto.Tag = Status.RUNNING;
                pbAuto.Image = global::Navigator.UI.Properties.Resources.Auto;
                buttonAuto.Text = "Stop";
                objMessage.OPERATIONS = Operations.GET;
            }

            if (!LicenseConstants.Instance.IsTORRELIACust)
            {
                objMessage.UploadDownloadFunctions = UploadDownloadFunctions.BOTH;
            }
            else
            {
                objMessage.UploadDownloadFunctions = UploadDownloadFunctions.DOWNLOAD;
            }
            Configuration.Instance.ChangeProcessMode(Buttons.AUTO, (Status)buttonAuto.Tag);
            Manager.ProcessRequest(objMessage, this, Program.STPGATECode);
        }

        /// <summary>
        /// Upadte Button enable/disable status
        /// </summary>
        /// <param name="button">Operating Button</param>
        /// <param name="status">Button Operation</param>
        private void UpdateButtonState(UploadDownloadFunctions button, Operations status)
        {
            if (Configuration.Instance.AutoMode)
            {
                btnDownloadStart.Enabled = false;
                btnDownloadStart.Visible = true;
                btnUploadStart.Enabled = false;
                btnUploadStart.Visible = true;
                btnDownloadStop.Enabled = false;
                btnDownloadStop.Visible = false;
                btnUploadStop.Enabled = false;
                btnUploadStop.Visible = false;
                dtpDownloadDate.Enabled = false;

                return;
            }
            else
            {
                dtpDownloadDate.Enabled = true;
            }

            if (!LicenseConstants.Instance.IsTORRELIACust)
            {
                if (Configuration.Instance.UploadStatus)
                {
                    btnUploadStart.Enabled = false;
                    btnUploadStart.Visible = false;
                    btnUploadStop.Enabled = true;
                    btnUploadStop.Visible = true;
                }
                else
                {
                    btnUploadStart.Enabled = true;
                    btnUploadStart.Visible = true;
                    btnUploadStop.Enabled = false;
                    btnUploadStop.Visible = false;
                }
            }

            if (Configuration.Instance.DownloadStatus)
            {
                btnDownloadStart.Enabled = false;
                btnDownloadStart.Visible = false;
                btnDownloadStop.Enabled = true;
                btnDownloadStop.Visible = true;
                // The date is locked while a download runs, so the stored InboxDateTicks cannot
                // drift from the picker.
                dtpDownloadDate.Enabled = false;
            }
            else
            {
                if (LicenseConstants.Instance.IsSubUser)
                {
                    if (LicenseConstants.Instance.IsNavigatorDownload == 0)
                    {
                        btnDownloadStart.Enabled = false;
                        btnDownloadStart.Visible = true;
                        btnDownloadStop.Enabled = false;
                        btnDownloadStop.Visible = false;
                        dtpDownloadDate.Enabled = false;
                    }
                    else
                    {
                        btnDownloadStart.Enabled = true;
                        btnDownloadStart.Visible = true;
                        btnDownloadStop.Enabled = false;
                        btnDownloadStop.Visible = false;
                        dtpDownloadDate.Enabled = true;
                    }
                }
                else
                {
                    btnDownloadStart.Enabled = true;
                    btnDownloadStart.Visible = true;
                    btnDownloadStop.Enabled = false;
                    btnDownloadStop.Visible = false;
                    dtpDownloadDate.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Switch the auto mode button back to manual mode
        /// </summary>
        public void SetManualMode()
        {
            try
            {
                if ((Status)buttonAuto.Tag == Status.RUNNING)
                {
                    buttonAuto.Tag = Status.NOTRUNNING;
                    buttonAuto.Text = "Start";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Call Back method 
        /// </summary>
        public override void HandleCallBack(IOperationResult result, Interfaces.Message requestMessage, Interfaces.Message response)
        {
            try
            {
                // Every request that is not a TickerManager is treated as an
                // UploadDownloadMessage.
                if (!(requestMessage is TickerManager))
                {
                    UpdateButtonState((requestMessage as UploadDownloadMessage).UploadDownloadFunctions, (requestMessage as UploadDownloadMessage).OPERATIONS);
                    if (result.Success)
                    {
                        // Response for UPLOAD
                        if ((requestMessage as UploadDownloadMessage).UploadDownloadFunctions == UploadDownloadFunctions.UPLOAD)
                        {
                            if ((requestMessage as UploadDownloadMessage).OPERATIONS == Operations.GET)
                            {
                                pbUpload.Image = global::Navigator.UI.Properties.Resources.upload;
                                uctlActivityLog.ActivityLog("Upload Started In Manual Mode.", STPConstants.LogMessageType.Normal);
                            }
                            else if ((requestMessage as UploadDownloadMessage).OPERATIONS == Operations.STOP)
                            {
                                pbUpload.Image = global::Navigator.UI.Properties.Resources.upload_stopt;
                                if (bUploadStopPressed)
                                {
                                    uctlActivityLog.ActivityLog("Upload Process Stopped...", STPConstants.LogMessageType.Normal);
                                    bUploadStopPressed = false;
                                }
                                else
                                {
                                    uctlActivityLog.ActivityLog("Upload Process Completed...", STPConstants.LogMessageType.Normal);
                                }
                                // The CSV detail cache is cleared whenever upload stops and
                                // whenever auto mode stops.
                                CSVDetailHash.Instance.CSVDetailsHash.Clear();
                            }
                        }

                        // Response for DOWNLOAD
                        if ((requestMessage as UploadDownloadMessage).UploadDownloadFunctions == UploadDownloadFunctions.DOWNLOAD)
                        {
                            if ((requestMessage as UploadDownloadMessage).OPERATIONS == Operations.GET)
                            {
                                if (LicenseConstants.Instance.IsTORRELIACust)
                                {
                                    // For IsTORRELIACust, auto mode sends DOWNLOAD rather than
                                    // BOTH. By the time this callback runs, buttonAuto_Click has
                                    // already set the text to "Stop" when starting auto mode, so
                                    // "Start" here means the request came from the manual Download
                                    // Start.
                                    if (buttonAuto.Text.Equals("Stop"))
                                    {
                                        pbAuto.Image = global::Navigator.UI.Properties.Resources.Auto;
                                        uctlActivityLog.ActivityLog("Download Process Started In Auto mode", STPConstants.LogMessageType.Normal);
                                    }
                                    else
                                    {
                                        pbDownload.Image = global::Navigator.UI.Properties.Resources.download;
                                        uctlActivityLog.ActivityLog("Download Process Started In Manual mode", STPConstants.LogMessageType.Normal);
                                    }
                                }
                                else
                                {
                                    pbAuto.Image = global::Navigator.UI.Properties.Resources.Manual;
                                    uctlActivityLog.ActivityLog("Download Process Started In Manual mode", STPConstants.LogMessageType.Normal);

                                }
                            }
                            else if ((requestMessage as UploadDownloadMessage).OPERATIONS == Operations.STOP)
                            {
                                pbDownload.Image = global::Navigator.UI.Properties.Resources.download_stop;
                                if (bDownloadStopPressed)
                                {
                                    uctlActivityLog.ActivityLog("Download Process Stopped... ", STPConstants.LogMessageType.Normal);
                                    bDownloadStopPressed = false;
                                }
                                else
                                {
                                    uctlActivityLog.ActivityLog("Download Process Completed... ", STPConstants.LogMessageType.Normal);
                                }
                                SetManualMode();
                            }
                        }

                        //Reponse for MODE CHANGE
                        if ((requestMessage as UploadDownloadMessage).UploadDownloadFunctions == UploadDownloadFunctions.BOTH)
                        {
                            // In Auto mode
                            if ((requestMessage as UploadDownloadMessage).OPERATIONS == Operations.GET)
                            {
                                pbAuto.Image = global::Navigator.UI.Properties.Resources.Auto;
                                uctlActivityLog.ActivityLog("Navigator is running in Auto Mode", STPConstants.LogMessageType.Normal);
                            }
                            // In Manual mode
                            else if ((requestMessage as UploadDownloadMessage).OPERATIONS == Operations.STOP)
                            {
                                pbAuto.Image = global::Navigator.UI.Properties.Resources.Manual;
                                uctlActivityLog.ActivityLog("Navigator is running in Manual Mode", STPConstants.LogMessageType.Normal);
                                CSVDetailHash.Instance.CSVDetailsHash.Clear();
                            }
                        }

                        if (Configuration.Instance.AutoConsolidation)
                        {
                            grbxConsolidation.Visible = true;
                            btnConsolidate.Visible = true;

                            // Consolidation is blocked while anything is running, because it reads
                            // the same download folder.
                            if (Configuration.Instance.AutoMode || Configuration.Instance.UploadStatus || Configuration.Instance.DownloadStatus)
                            {
                                btnConsolidate.Enabled = false;
                            }
                            else
                            {
                                btnConsolidate.Enabled = true;
                            }
                        }
                        else
                        {
                            grbxConsolidation.Visible = false;
                            btnConsolidate.Visible = false;
                        }

                    }
                    else
                    {
                        // The failure text is logged as a Normal entry, not an Error.
                        uctlActivityLog.ActivityLog(result.Message.ToString(), STPConstants.LogMessageType.Normal);
                    }
                }
                else
                {
                    if ((requestMessage as TickerManager).OPERATIONS == Operations.GET)
                    {
                        m_objParaPro = new delParallelProcess(SetTickerInfoForEntity);
                        this.Invoke(m_objParaPro, new object[] { result });
                    }
                }
            }
            catch (System.Exception ee)
            {
            }
        }

        /// <summary>
        /// To varify the active tab for update log
        /// </summary>
        private void tabNav_TabIndexChanged(object sender, EventArgs e)
        {
            if (tabNav.SelectedTab == tabpgUploadStatus)
            {
                if (!bUploadStatusLoad)
                {
                    bUploadStatusLoad = true;
                    UploadStatusRefresh();
                }
            }
            else if (tabNav.SelectedTab == tabCHFileStatus)
            {
                if (!bCHFileStatusLoad)
                {
                    bCHFileStatusLoad = true;
                    CHFileStatusRefresh();
                }
            }
        }

        private void frmNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+E goes back to the inbox tab and focuses the auto button. F5 reloads the web
            // page of the current tab. On the log tab, F5 does nothing.
            if (e.Control && e.KeyCode == Keys.E)
            {

                tabNav.SelectTab(0);
                e.Handled = true;
                buttonAuto.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                if (tabNav.SelectedTab == tabpgControl)
                {
                    InboxRefresh();
                }
                else if (tabNav.SelectedTab == tabpgUploadStatus)
                {
                    UploadStatusRefresh();
                }
                else if (tabNav.SelectedTab == tabCHFileStatus)
                {
                    CHFileStatusRefresh();
                }

            }
        }

        /// <summary>
        /// Merges today's downloaded files, for each enabled message type, into one file per type.
        /// The run covers a time window. A "FULL" type, or a first run on a new day, starts from
        /// midnight. Otherwise it resumes from the last saved run time. The end time is saved so
        /// the next run picks up from there. The buttons are disabled during the run and re-enabled
        /// in finally. Only WebException is caught here.
        /// </summary>
        private void btnConsolidate_Click(object sender, EventArgs e)
        {
            DateTime dtStart, dtEnd;
            string outputConsolFldr, outPath;
            int nMsgProcessed;

            try
            {
                tabNav.SelectedTab = tabpgLogs;
                btnConsolidate.Enabled = false;
                buttonAuto.Enabled = false;
                btnUploadStart.Enabled = false;
                btnDownloadStart.Enabled = false;
                uctlActivityLog.ActivityLog("Consolidation process started", STPConstants.LogMessageType.Normal);

                string dateString = System.DateTime.Now.ToString("yyyyMMdd");

                // LastConsolidationDate is compared as text in yyyyMMdd form, the same form it is
                // saved in below.
                if (dateString != Configuration.Instance.LastConsolidationDate.ToString() || Configuration.Instance.AutoConsolidationType.ToUpper() == "FULL")
                {
                    dtStart = System.DateTime.Now.Date;
                }
                else
                {
                    // LastConsolidationTime is read as "HH:mm:ss" from fixed positions. For
                    // example, "14:05:30" gives a start of today at 14:05:30. Any other layout
                    // throws from Substring or Convert.
                    dtStart = System.DateTime.Now.Date;
                    dtStart = dtStart.AddHours(Convert.ToInt16(Configuration.Instance.LastConsolidationTime.Substring(0, 2)));
                    dtStart = dtStart.AddMinutes(Convert.ToInt16(Configuration.Instance.LastConsolidationTime.Substring(3, 2)));
                    dtStart = dtStart.AddSeconds(Convert.ToInt16(Configuration.Instance.LastConsolidationTime.Substring(6, 2)));
   
                }

                dtEnd = System.DateTime.Now;
                // The source folder is the download folder plus today's date as ddMMyyyy. Only
                // today's files are ever consolidated, whatever date the picker shows.
                string strSourcePath = GenericFunctions.GetFolderPath(Configuration.Instance.DownloadFolder) + "\\" + System.DateTime.Now.Date.ToString("ddMMyyyy");

                if (System.IO.Directory.Exists(strSourcePath))
                {
                    outPath = string.Empty;
                    nMsgProcessed = 0;

                    outPath = GenericFunctions.GetFolderPath(Configuration.Instance.DownloadFolder) + "\\" + System.DateTime.Now.Date.ToString("ddMMyyyy") + "\\Consolidation";

                    if (!System.IO.Directory.Exists(outPath))
                        System.IO.Directory.CreateDirectory(outPath);
                    // 515 is consolidated for every entity type. 598 is for brokers and fund
                    // houses. The 540–547 types are for fund houses and custodians. nMsgProcessed
                    // counts the types attempted, not the files found.
                    if (Configuration.Instance.Download515)
                    {
                        nMsgProcessed = nMsgProcessed + 1;
                        uctlActivityLog.ActivityLog("Consolidation of Message 515 started", STPConstants.LogMessageType.Normal);
                        ConsolidateData("515", strSourcePath, outPath, dtStart, dtEnd);
                        uctlActivityLog.ActivityLog("Consolidation of Message 515 completed", STPConstants.LogMessageType.Normal);
                    }

                    if (Configuration.Instance.Download598)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER || LicenseConstants.Instance.EntityType == ENTITYTYPE.FH)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 598 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("598", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 598 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download540)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 540 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("540", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 540 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download541)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 541 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("541", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 541 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download542)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 542 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("542", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 542 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download543)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 543 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("543", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 543 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download544)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 544 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("544", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 544 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download545)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 545 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("545", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 545 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download546)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 546 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("546", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 546 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    if (Configuration.Instance.Download547)
                    {
                        if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FH || LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
                        {
                            nMsgProcessed = nMsgProcessed + 1;
                            uctlActivityLog.ActivityLog("Consolidation of Message 547 started", STPConstants.LogMessageType.Normal);
                            ConsolidateData("547", strSourcePath, outPath, dtStart, dtEnd);
                            uctlActivityLog.ActivityLog("Consolidation of Message 547 completed", STPConstants.LogMessageType.Normal);
                        }
                    }

                    // The end time is saved even when no type was selected, so the next
                    // incremental run starts after this one.
                    Configuration.Instance.LastConsolidationDate = dtEnd.ToString("yyyyMMdd");
                    Configuration.Instance.LastConsolidationTime = dtEnd.ToString("HH:mm:ss"); 
                    GenericFunctions.UpdateConsolidationTimeinConfig();
                    
                    if (nMsgProcessed == 0)
                        uctlActivityLog.ActivityLog("No Message type selected for Consolidation", STPConstants.LogMessageType.Normal);
                    else
                        uctlActivityLog.ActivityLog("Consolidation process completed", STPConstants.LogMessageType.Normal);
                }
                else
                    uctlActivityLog.ActivityLog("No Download files available for Consolidation", STPConstants.LogMessageType.Normal);

                uctlActivityLog.ActivityLog("Consolidation process stopped", STPConstants.LogMessageType.Normal);

            }
            // A file that cannot be read or unzipped also ends the run here: the error is logged
            // and the consolidation time is not saved.
            catch (Exception exception)
            {
                LogsMessage objLogs = new LogsMessage();
                objLogs.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLogs.Exception = exception.Message.ToString();
                objLogs.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLogs.ModuleName = "Navigator";
                objLogs.MethodName = "btnConsolidate_Click()";
                Manager.LogsAddedMethod(null, new UsableEventArgs(objLogs));

                tickerNavigator.IsScrolling = true;
            }

            finally
            {
                btnConsolidate.Enabled = true;
                buttonAuto.Enabled = true;
                btnUploadStart.Enabled = true;
                btnDownloadStart.Enabled = true;
            }
        }

        /// <summary>
        /// Appends every .txt or .iso file in inPath\IFN&lt;msgType&gt; into a single output file,
        /// including the contents of zip files. Only files created within [dtStart, dtEnd] are
        /// used, and both ends are included. Files with "_SIGNATURE." in the name are skipped. Each
        /// file is trimmed and followed by a newline.
        /// </summary>
        private void ConsolidateData(string msgType, string inPath, string outPath, DateTime dtStart, DateTime dtEnd)
        {
            System.IO.DirectoryInfo inDir;
            System.IO.FileInfo[] fiInpFiles;
            string outFileName;
            System.IO.StreamReader objReader;
            string fileContents = "", fileNameZip, currFile;
            string[] sFileNames;
            int nMsgProcessed;
            XCeedCompressor objCprsr;
            System.IO.FileInfo fDto;


            try
            {
                fileContents = "";
                nMsgProcessed = 0;
                // For example, if msgType is "515", the window runs from 09:00:00 to 17:30:15, and
                // the type is "txt", the output is IFN515_<ddMMyyyy>_090000_173015.txt. A rerun
                // with the same window appends to the same file.
                outFileName = "IFN" + msgType + "_" + dtEnd.ToString("ddMMyyyy") + "_" + dtStart.ToString("HHmmss") + "_" + dtEnd.ToString("HHmmss") + "." + Configuration.Instance.AutoConsolidationFileType;
                inDir = new System.IO.DirectoryInfo(inPath + "\\IFN" + msgType);

                if (System.IO.Directory.Exists(inPath + "\\IFN" + msgType))
                {
                    fiInpFiles = inDir.GetFiles();
                    foreach (System.IO.FileInfo fi in fiInpFiles)
                    {
                        if ((fi.CreationTime >= dtStart) && (fi.CreationTime <= dtEnd))
                        {
                            //append the file content to the consolidated file
                            if (fi.Extension.ToUpper() == ".TXT" || fi.Extension.ToUpper() == ".ISO")
                            {
                                if (!fi.Name.ToUpper().Contains("_SIGNATURE."))
                                {
                                    objReader = new System.IO.StreamReader(fi.FullName);
                                    fileContents = objReader.ReadToEnd().Trim();
                                    System.IO.File.AppendAllText(outPath + "\\" + outFileName, fileContents);
                                    System.IO.File.AppendAllText(outPath + "\\" + outFileName, System.Environment.NewLine);
                                    objReader.Close();
                                    fileContents = "";
                                    nMsgProcessed = 1;
                                }
                            }
                            if (fi.Extension.ToUpper() == ".ZIP")
                            {
                                // Every zip in one run gets the same temporary name, built from
                                // dtEnd to the millisecond. The copy therefore overwrites, and
                                // TempZip is deleted after each zip so the next one starts empty.
                                fileNameZip = "IFN" + msgType + "_" + dtEnd.ToString("HHmmssfff") + ".zip";
                                currFile = outPath + "\\TempZip\\" + fileNameZip;

                                // To Unzip the files      
                                if (!System.IO.Directory.Exists(outPath + "\\TempZip"))
                                    System.IO.Directory.CreateDirectory(outPath + "\\TempZip");

                                fi.CopyTo(currFile, true);

                                objCprsr = new XCeedCompressor();
                                objCprsr.ZipFileName = currFile;
                                // The extract folder is the temp zip path with ".zip" replaced by
                                // "_Unzip", inside TempZip. It is searched recursively, then
                                // removed together with TempZip.
                                objCprsr.UnZipFolderName = currFile.Replace(".zip", "_Unzip");
                                objCprsr.UnZip();

                                sFileNames = System.IO.Directory.GetFiles(currFile.Replace(".zip", "_Unzip"), "*.*", System.IO.SearchOption.AllDirectories);
                                foreach (string thisFile in sFileNames)
                                {
                                    fDto = new System.IO.FileInfo(thisFile);

                                    if (fDto.Extension.ToUpper() == ".TXT" || fDto.Extension.ToUpper() == ".ISO")
                                    {
                                        if (!fDto.Name.ToUpper().Contains("_SIGNATURE."))
                                        {
                                            objReader = new System.IO.StreamReader(fDto.FullName);
                                            fileContents = objReader.ReadToEnd().Trim();
                                            System.IO.File.AppendAllText(outPath + "\\" + outFileName, fileContents);
                                            System.IO.File.AppendAllText(outPath + "\\" + outFileName, System.Environment.NewLine);
                                            objReader.Close();
                                            fileContents = "";
                                            nMsgProcessed = 1;
                                        }
                                    }
                                }

                                System.IO.Directory.Delete(outPath + "\\TempZip", true);
                                objCprsr = null;
                            }
                        }
                    }
                }

                // nMsgProcessed is a 0/1 flag here, set once any file was appended.
                if (nMsgProcessed == 0)
                    uctlActivityLog.ActivityLog("No " + msgType + " file available for Consolidation", STPConstants.LogMessageType.Normal);
                else
                    uctlActivityLog.ActivityLog(outPath + "\\" + outFileName + " file created successfully", STPConstants.LogMessageType.Normal);


            }
            catch (System.Net.WebException webException)
            {
                LogsMessage objLogs = new LogsMessage();
                objLogs.LogMessageType = Common.STPConstants.LogMessageType.Error;
                objLogs.Exception = webException.Message.ToString();
                objLogs.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                objLogs.ModuleName = "Navigator";
                objLogs.MethodName = "ConsolidateData()";
                Manager.LogsAddedMethod(null, new UsableEventArgs(objLogs));

                tickerNavigator.IsScrolling = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNavigator));
            this.tabNav = new System.Windows.Forms.TabControl();
            this.tabpgControl = new System.Windows.Forms.TabPage();
            this.wbrwInbox = new System.Windows.Forms.WebBrowser();
            this.tabpgLogs = new System.Windows.Forms.TabPage();
            this.pnlActivityLog = new System.Windows.Forms.Panel();           
            this.uctlActivityLog = new uctlLog();
            this.tabpgUploadStatus = new System.Windows.Forms.TabPage();
            this.wbrwUploadStatus = new System.Windows.Forms.WebBrowser();
            this.tabCHFileStatus = new System.Windows.Forms.TabPage();
            this.wbrwCHFileStatus = new System.Windows.Forms.WebBrowser();
            this.dtpDownloadDate = new System.Windows.Forms.DateTimePicker();
            this.tickerNavigator = new PelteVex.Ticker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbAuto = new System.Windows.Forms.PictureBox();
            this.buttonAuto = new System.Windows.Forms.Button();
            this.grbxUpload = new System.Windows.Forms.GroupBox();
            this.pbUpload = new System.Windows.Forms.PictureBox();
            this.btnUploadStart = new System.Windows.Forms.Button();
            this.btnUploadStop = new System.Windows.Forms.Button();
            this.btnDownloadStop = new System.Windows.Forms.Button();
            this.btnDownloadStart = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pbDownload = new System.Windows.Forms.PictureBox();
            this.panelTicker = new System.Windows.Forms.Panel();
            this.btnConsolidate = new System.Windows.Forms.Button();
            this.grbxConsolidation = new System.Windows.Forms.GroupBox();
            this.basePanel.SuspendLayout();
            this.tabNav.SuspendLayout();
            this.tabpgControl.SuspendLayout();
            this.tabpgLogs.SuspendLayout();
            this.pnlActivityLog.SuspendLayout();
            this.tabpgUploadStatus.SuspendLayout();
            this.tabCHFileStatus.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuto)).BeginInit();
            this.grbxUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpload)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDownload)).BeginInit();
            this.panelTicker.SuspendLayout();
            this.grbxConsolidation.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(229)))), ((int)(((byte)(233)))));
            this.basePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("basePanel.BackgroundImage")));
            this.basePanel.Controls.Add(this.grbxConsolidation);
            this.basePanel.Controls.Add(this.groupBox6);
            this.basePanel.Controls.Add(this.groupBox1);
            this.basePanel.Controls.Add(this.grbxUpload);
            this.basePanel.Controls.Add(this.panelTicker);
            this.basePanel.Size = new System.Drawing.Size(1026, 748);
            this.basePanel.Controls.SetChildIndex(this.panelTicker, 0);
            this.basePanel.Controls.SetChildIndex(this.grbxUpload, 0);
            this.basePanel.Controls.SetChildIndex(this.groupBox1, 0);
            this.basePanel.Controls.SetChildIndex(this.groupBox6, 0);
            this.basePanel.Controls.SetChildIndex(this.panelControls, 0);
            this.basePanel.Controls.SetChildIndex(this.statusPanel, 0);
            this.basePanel.Controls.SetChildIndex(this.grbxConsolidation, 0);
            // 
            // panelControls
            // 
            this.panelControls.Dock = System.Windows.Forms.DockStyle.None;
            this.panelControls.Location = new System.Drawing.Point(0, 245);
            this.panelControls.Size = new System.Drawing.Size(643, 408);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 722);
            this.statusPanel.Size = new System.Drawing.Size(1026, 26);
            // 
            // tabNav
            // 
            this.tabNav.Controls.Add(this.tabpgControl);
            this.tabNav.Controls.Add(this.tabpgLogs);
            this.tabNav.Controls.Add(this.tabpgUploadStatus);
            this.tabNav.Controls.Add(this.tabCHFileStatus);
            this.tabNav.Location = new System.Drawing.Point(0, 106);
            this.tabNav.Name = "tabNav";
            this.tabNav.SelectedIndex = 0;
            this.tabNav.Size = new System.Drawing.Size(1026, 642);
            this.tabNav.TabIndex = 0;
            this.tabNav.SelectedIndexChanged += new System.EventHandler(this.tabNav_TabIndexChanged);
            this.tabNav.TabIndexChanged += new System.EventHandler(this.tabNav_TabIndexChanged);
            // 
            // tabpgControl
            // 
            this.tabpgControl.BackColor = System.Drawing.Color.Gainsboro;
            this.tabpgControl.Controls.Add(this.wbrwInbox);
            this.tabpgControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpgControl.Location = new System.Drawing.Point(4, 22);
            this.tabpgControl.Name = "tabpgControl";
            this.tabpgControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgControl.Size = new System.Drawing.Size(1018, 616);
            this.tabpgControl.TabIndex = 0;
            this.tabpgControl.Text = "Post Contract Inbox";
            // 
            // wbrwInbox
            // 
            this.wbrwInbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbrwInbox.IsWebBrowserContextMenuEnabled = false;
            this.wbrwInbox.Location = new System.Drawing.Point(3, 3);
            this.wbrwInbox.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrwInbox.Name = "wbrwInbox";
            this.wbrwInbox.Size = new System.Drawing.Size(1012, 610);
            this.wbrwInbox.TabIndex = 0;
            // 
            // tabpgLogs
            // 
            this.tabpgLogs.BackColor = System.Drawing.Color.Gainsboro;
            this.tabpgLogs.Controls.Add(this.pnlActivityLog);

            this.tabpgLogs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabpgLogs.Location = new System.Drawing.Point(4, 22);
            this.tabpgLogs.Name = "tabpgLogs";
            this.tabpgLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgLogs.Size = new System.Drawing.Size(1018, 616);
            this.tabpgLogs.TabIndex = 1;
            this.tabpgLogs.Text = "Activity Logs";
            // 
            // pnlActivityLog
            // 
            this.pnlActivityLog.Controls.Add(this.uctlActivityLog);
            this.pnlActivityLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActivityLog.Location = new System.Drawing.Point(3, 3);
            this.pnlActivityLog.Name = "pnlActivityLog";
            this.pnlActivityLog.Size = new System.Drawing.Size(1012, 610);
            this.pnlActivityLog.TabIndex = 5;
            // 
            // uctlActivityLog
            // 
            this.uctlActivityLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctlActivityLog.Location = new System.Drawing.Point(0, 0);
            this.uctlActivityLog.Manager = null;
            this.uctlActivityLog.Name = "uctlActivityLog";
            this.uctlActivityLog.Size = new System.Drawing.Size(1012, 610);
            this.uctlActivityLog.TabIndex = 5;
            this.uctlActivityLog.TabStop = false;
            // 
            // tabpgUploadStatus
            // 
            this.tabpgUploadStatus.BackColor = System.Drawing.Color.Gainsboro;
            this.tabpgUploadStatus.Controls.Add(this.wbrwUploadStatus);
            this.tabpgUploadStatus.Location = new System.Drawing.Point(4, 22);
            this.tabpgUploadStatus.Name = "tabpgUploadStatus";
            this.tabpgUploadStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgUploadStatus.Size = new System.Drawing.Size(1018, 616);
            this.tabpgUploadStatus.TabIndex = 2;
            this.tabpgUploadStatus.Text = "Upload Status";
            // 
            // wbrwUploadStatus
            // 
            this.wbrwUploadStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbrwUploadStatus.IsWebBrowserContextMenuEnabled = false;
            this.wbrwUploadStatus.Location = new System.Drawing.Point(3, 3);
            this.wbrwUploadStatus.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrwUploadStatus.Name = "wbrwUploadStatus";
            this.wbrwUploadStatus.Size = new System.Drawing.Size(1012, 610);
            this.wbrwUploadStatus.TabIndex = 0;
            //
            // tabCHFileStatus
            // 
            this.tabCHFileStatus.BackColor = System.Drawing.Color.Gainsboro;
            this.tabCHFileStatus.Controls.Add(this.wbrwCHFileStatus);
            this.tabCHFileStatus.Location = new System.Drawing.Point(4, 22);
            this.tabCHFileStatus.Name = "tabCHFileStatus";
            this.tabCHFileStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabCHFileStatus.Size = new System.Drawing.Size(1018, 616);
            this.tabCHFileStatus.TabIndex = 3;
            this.tabCHFileStatus.Text = "CH File Status";
            // 
            // wbrwCHFileStatus
            // 
            this.wbrwCHFileStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbrwCHFileStatus.IsWebBrowserContextMenuEnabled = false;
            this.wbrwCHFileStatus.Location = new System.Drawing.Point(3, 3);
            this.wbrwCHFileStatus.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrwCHFileStatus.Name = "wbrwCHFileStatus";
            this.wbrwCHFileStatus.Size = new System.Drawing.Size(1012, 610);
            this.wbrwCHFileStatus.TabIndex = 0;
            //
            // dtpDownloadDate
            // 
            this.dtpDownloadDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDownloadDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDownloadDate.Location = new System.Drawing.Point(55, 25);
            this.dtpDownloadDate.Name = "dtpDownloadDate";
            this.dtpDownloadDate.Size = new System.Drawing.Size(100, 20);
            this.dtpDownloadDate.TabIndex = 2;
            // 
            // tickerNavigator
            // 
            this.tickerNavigator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tickerNavigator.Caption = "Welcome To Navigator";
            this.tickerNavigator.Direction = PelteVex.ScrollDirection.RightToLeft;
            this.tickerNavigator.IsScrolling = false;
            this.tickerNavigator.Location = new System.Drawing.Point(0, 0);
            this.tickerNavigator.Name = "tickerNavigator";
            this.tickerNavigator.Size = new System.Drawing.Size(500, 32);
            this.tickerNavigator.Speed = 3;
            this.tickerNavigator.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(178)))), ((int)(((byte)(200)))));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.pbAuto);
            this.groupBox1.Controls.Add(this.buttonAuto);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(133, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto Mode";
            // 
            // pbAuto
            // 
            this.pbAuto.Image = global::Navigator.UI.Properties.Resources.Manual;
            this.pbAuto.Location = new System.Drawing.Point(12, 18);
            this.pbAuto.Name = "pbAuto";
            this.pbAuto.Size = new System.Drawing.Size(32, 32);
            this.pbAuto.TabIndex = 2;
            this.pbAuto.TabStop = false;
            //
            // buttonAuto
            // 
            this.buttonAuto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAuto.Location = new System.Drawing.Point(57, 22);
            this.buttonAuto.Name = "buttonAuto";
            this.buttonAuto.Size = new System.Drawing.Size(64, 25);
            this.buttonAuto.TabIndex = 1;
            this.buttonAuto.Text = "Start";
            this.buttonAuto.UseVisualStyleBackColor = true;
            this.buttonAuto.Click += new System.EventHandler(this.buttonAuto_Click);
            // 
            // grbxUpload
            // 
            this.grbxUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(178)))), ((int)(((byte)(200)))));
            this.grbxUpload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbxUpload.BackgroundImage")));
            this.grbxUpload.Controls.Add(this.pbUpload);
            this.grbxUpload.Controls.Add(this.btnUploadStart);
            this.grbxUpload.Controls.Add(this.btnUploadStop);
            this.grbxUpload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbxUpload.Location = new System.Drawing.Point(140, 3);
            this.grbxUpload.Name = "grbxUpload";
            this.grbxUpload.Size = new System.Drawing.Size(133, 63);
            this.grbxUpload.TabIndex = 2;
            this.grbxUpload.TabStop = false;
            this.grbxUpload.Text = "Manual Upload";
            // 
            // pbUpload
            // 
            this.pbUpload.Image = global::Navigator.UI.Properties.Resources.upload_stopt;
            this.pbUpload.Location = new System.Drawing.Point(12, 18);
            this.pbUpload.Name = "pbUpload";
            this.pbUpload.Size = new System.Drawing.Size(32, 32);
            this.pbUpload.TabIndex = 3;
            this.pbUpload.TabStop = false;
            // 
            // btnUploadStart
            // 
            this.btnUploadStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUploadStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUploadStart.Location = new System.Drawing.Point(57, 22);
            this.btnUploadStart.Name = "btnUploadStart";
            this.btnUploadStart.Size = new System.Drawing.Size(64, 25);
            this.btnUploadStart.TabIndex = 3;
            this.btnUploadStart.Text = "Start";
            this.btnUploadStart.UseVisualStyleBackColor = true;
            this.btnUploadStart.Click += new System.EventHandler(this.btnUploadStart_Click);
            // 
            // btnUploadStop
            // 
            this.btnUploadStop.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUploadStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUploadStop.Location = new System.Drawing.Point(57, 22);
            this.btnUploadStop.Name = "btnUploadStop";
            this.btnUploadStop.Size = new System.Drawing.Size(64, 25);
            this.btnUploadStop.TabIndex = 4;
            this.btnUploadStop.Text = "Sto&p";
            this.btnUploadStop.UseVisualStyleBackColor = true;
            this.btnUploadStop.Click += new System.EventHandler(this.btnUploadStop_Click);
            // 
            // btnDownloadStop
            // 
            this.btnDownloadStop.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownloadStop.Location = new System.Drawing.Point(164, 22);
            this.btnDownloadStop.Name = "btnDownloadStop";
            this.btnDownloadStop.Size = new System.Drawing.Size(64, 25);
            this.btnDownloadStop.TabIndex = 6;
            this.btnDownloadStop.Text = "St&op";
            this.btnDownloadStop.UseVisualStyleBackColor = true;
            this.btnDownloadStop.Click += new System.EventHandler(this.btnDownloadStop_Click);
            // 
            // btnDownloadStart
            // 
            this.btnDownloadStart.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownloadStart.Location = new System.Drawing.Point(163, 22);
            this.btnDownloadStart.Name = "btnDownloadStart";
            this.btnDownloadStart.Size = new System.Drawing.Size(64, 25);
            this.btnDownloadStart.TabIndex = 5;
            this.btnDownloadStart.Text = "Start";
            this.btnDownloadStart.UseVisualStyleBackColor = true;
            this.btnDownloadStart.Click += new System.EventHandler(this.btnDownloadStart_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(178)))), ((int)(((byte)(200)))));
            this.groupBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox6.BackgroundImage")));
            this.groupBox6.Controls.Add(this.dtpDownloadDate);
            this.groupBox6.Controls.Add(this.pbDownload);
            this.groupBox6.Controls.Add(this.btnDownloadStart);
            this.groupBox6.Controls.Add(this.btnDownloadStop);
            this.groupBox6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(275, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(235, 63);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Manual Download";
            // 
            // pbDownload
            // 
            this.pbDownload.Image = Navigator.UI.Properties.Resources.download_stop;
            this.pbDownload.Location = new System.Drawing.Point(12, 18);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(32, 32);
            this.pbDownload.TabIndex = 3;
            this.pbDownload.TabStop = false;
            // 
            // panelTicker
            // 
            this.panelTicker.Controls.Add(this.tickerNavigator);
            this.panelTicker.Location = new System.Drawing.Point(3, 70);
            this.panelTicker.Name = "panelTicker";
            this.panelTicker.Size = new System.Drawing.Size(500, 32);
            this.panelTicker.TabIndex = 7;
            // 
            // btnConsolidate
            // 
            this.btnConsolidate.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.btnConsolidate.Location = new System.Drawing.Point(25, 22);
            this.btnConsolidate.Name = "btnConsolidate";
            this.btnConsolidate.Size = new System.Drawing.Size(85, 25);
            this.btnConsolidate.TabIndex = 8;
            this.btnConsolidate.Text = "Consolidate";
            this.btnConsolidate.UseVisualStyleBackColor = true;
            this.btnConsolidate.Click += new System.EventHandler(this.btnConsolidate_Click);
            // 
            // grbxConsolidation
            // 
            this.grbxConsolidation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(178)))), ((int)(((byte)(200)))));
            this.grbxConsolidation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox6.BackgroundImage")));
            this.grbxConsolidation.Controls.Add(this.btnConsolidate);
            this.grbxConsolidation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbxConsolidation.Location = new System.Drawing.Point(512, 3);
            this.grbxConsolidation.Name = "grbxConsolidation";
            this.grbxConsolidation.Size = new System.Drawing.Size(133, 63);
            this.grbxConsolidation.TabIndex = 9;
            this.grbxConsolidation.TabStop = false;
            this.grbxConsolidation.Text = "Consolidation";
            // 
            // frmNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 748);
            this.Controls.Add(this.tabNav);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNavigator";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.Text = "STP-Gate Navigator";
            this.Activated += new System.EventHandler(this.frmNavigator_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNavigator_FormClosing);
            this.Load += new System.EventHandler(this.frmNavigator_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNavigator_KeyDown);
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.Controls.SetChildIndex(this.tabNav, 0);
            this.basePanel.ResumeLayout(false);
            this.tabNav.ResumeLayout(false);
            this.tabpgControl.ResumeLayout(false);
            this.tabpgLogs.ResumeLayout(false);
            this.pnlActivityLog.ResumeLayout(false);
            this.tabpgUploadStatus.ResumeLayout(false);
            this.tabCHFileStatus.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAuto)).EndInit();
            this.grbxUpload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbUpload)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDownload)).EndInit();
            this.panelTicker.ResumeLayout(false);
            this.grbxConsolidation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabNav;
        private System.Windows.Forms.TabPage tabpgControl;
        private System.Windows.Forms.TabPage tabpgLogs;
        private System.Windows.Forms.GroupBox grbxUpload;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnUploadStart;
        private System.Windows.Forms.Button btnUploadStop;
        private System.Windows.Forms.Button btnDownloadStart;
        private System.Windows.Forms.Button btnDownloadStop;

        private PelteVex.Ticker tickerNavigator;
        private System.Windows.Forms.TabPage tabpgUploadStatus;
        private System.Windows.Forms.WebBrowser wbrwUploadStatus;
        private System.Windows.Forms.WebBrowser wbrwCHFileStatus;
        private System.Windows.Forms.WebBrowser wbrwInbox;
        private System.Windows.Forms.PictureBox pbAuto;
        private System.Windows.Forms.PictureBox pbUpload;
        private System.Windows.Forms.PictureBox pbDownload;
        private System.Windows.Forms.DateTimePicker dtpDownloadDate;
        private System.Windows.Forms.Panel pnlActivityLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonAuto;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel panelTicker;
        private uctlLog uctlActivityLog;
        private System.Windows.Forms.TabPage tabCHFileStatus;
        private System.Windows.Forms.Button btnConsolidate;
        private System.Windows.Forms.GroupBox grbxConsolidation;
    }
}
