/*
 * Main MDI window of the utility: it hosts every tool window as a child, builds its menus from the
 * login state and the licensed functionality, and handles connecting to the server and shutting
 * down. On load it checks the license issue and expiry dates. An invalid license clears all
 * subscribed functionality before the menus are built; a valid one initialises the shared Manager
 * and, for download-capable licenses, opens the login form or logs in automatically with the saved
 * details. InitializeMenus and UpdateStatus are called again after login, logout and child-form
 * closes, so menu visibility and the status bar follow Configuration.Instance.IsLogged. Every
 * child window is opened through DisplayForm, which reuses a live instance held in a field or
 * creates a new one, so each menu handler stores the returned form back into its own field.
 * Closing asks for confirmation, refuses while the Navigator window is visible, and otherwise
 * stops and disposes the Manager before exiting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Navigator.Common;
using C1.Win.C1FlexGrid;
using Common;

namespace Navigator.UI
{
    public partial class frmMain : Form
    {
        #region Properties

        /// <summary>
        /// Stores and returns the object of Business Handler class
        /// </summary>
        public Manager Manager
        {
            // Load calls this object before any login happens, so it must be set before the form
            // is shown; if it is still null, the first manager call in frmMain_Load throws a
            // NullReferenceException.
            get { return m_Manager; }
            // DisplayForm copies this reference into each child form only when that form is
            // created, so replacing the Manager later does not reach child windows that are
            // already open.
            set { m_Manager = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor - Initiate the Main Window with default settings
        /// </summary>
        public frmMain()
        {
            // Builds the menu tree and wires the Click and Load handlers, so it must run before
            // any menu field or handler in this class is used.
            InitializeComponent();
            // The window's own close (close box, Alt+F4 at the OS level) goes through this
            // handler, which can cancel the close; the Exit menu item uses a separate handler with
            // the same checks.
            this.FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
        }

        #endregion

        #region Utility Methods and Event Handlers

        /// <summary>
        /// Event Handler - Method which gets called when the application is closing
        /// </summary>
        /// <param name="sender">Object triggering the event</param>
        /// <param name="e"></param>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Yes/No prompt appears only when the close was not raised by an application-exit
            // call; for an application-exit close, or when the user answers No, control goes to
            // the else branch and the close is cancelled.
            if (e.CloseReason != CloseReason.ApplicationExitCall && GenericMethods.GetMessageBox("Are you sure you want to exit? ", LicenseConstants.Instance.DisplayTitle, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                // Only a visible Navigator window blocks the exit; a Navigator form that exists
                // but is hidden does not stop the shutdown below.
                if (objfrmNavigator != null && objfrmNavigator.Visible) //Check whether Navigator window is open
                {
                    // The close is cancelled and the method returns, so the Manager is neither
                    // stopped nor disposed and the application keeps running.
                    GenericMethods.GetMessageBox("Unable to exit application. Please close the Navigator window.", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Stop runs before Dispose so the Manager's work is halted before its
                    // resources are released; Program.ExitApplication is called last, after the
                    // Manager can no longer be used.
                    m_Manager.Stop();   //Stop the application
                    m_Manager.Dispose();
                    Program.ExitApplication(); //Exit the application

                }
            }
            else
            {
                // Reached when the user answers No or the close came from an application-exit
                // call; cancelling keeps the main window open in both cases.
                e.Cancel = true;
            }
            
            
        }

        /// <summary>
        /// Event Handler - Load Configuration Main Window when this event is triggered
        /// </summary>
        /// <param name="sender">The object which triggered the event</param>
        /// <param name="e"></param>
        private void tsmNavConfig_Click(object sender, EventArgs e)
        {
            // Reuses the live Configuration window if there is one; unlike LoadConfiguration, this
            // path does not check whether the Navigator window is open.
            objfrmConfig = (frmConfiguration) DisplayForm(objfrmConfig, FormTypes.Configuration);
        }

        /// <summary>
        /// Event Handler - Method which gets called when Configuration Window is closing
        /// </summary>
        /// <param name="sender">Object triggering the event</param>
        /// <param name="e"></param>
        private void objfrmConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Event Handler - Method which gets called when Logs Window is closing
        /// </summary>
        /// <param name="sender">Object triggering the event</param>
        /// <param name="e"></param>
        private void objfrmLogs_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Event Handler - Load Navigator Main Window when this event is triggered
        /// </summary>
        /// <param name="sender">The object which triggered the event</param>
        /// <param name="e"></param>
        private void tsmNavController_Click(object sender, EventArgs e)
        {
            // Set to true only when no live Configuration window exists or it is hidden; a visible
            // Configuration window keeps it false.
            bool bDisplayNavForm = false;

            //In case Configuration Window is not open, display Navigator Window. In case Configuration Window is open, ask user to close it first
            if (objfrmConfig != null && !objfrmConfig.IsDisposed && !objfrmConfig.Disposing)
            {
                // A Configuration form that still exists but is hidden does not block opening the
                // Navigator window.
                if (!objfrmConfig.Visible)
                {
                    bDisplayNavForm = true;
                }
                else
                {
                    // The user is told to close Configuration first, and the flag stays false, so
                    // no Navigator window is opened or restored.
                    GenericMethods.GetMessageBox("Please close Configuration window first!", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   
                }
            }
            else
            {
                // Reached when the Configuration field is null, disposed or in the middle of
                // disposing, so nothing blocks the Navigator window.
                bDisplayNavForm = true;
            }

            // Opening is deferred to this point so that the message branch above can skip it.
            if (bDisplayNavForm)
            {
                // DisplayForm restores an existing Navigator window instead of creating a second
                // one, and the result is stored for the exit and logout checks that inspect
                // objfrmNavigator.
                objfrmNavigator = (frmNavigator)DisplayForm(objfrmNavigator, FormTypes.Navigator);
            }
        }

        /// <summary>
        /// Event handler for event Form closing in case of Navigator Main Window.
        /// </summary>
        /// <param name="sender">Object triggering the event</param>
        /// <param name="e"></param>
        private void objfrmNavigator_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Event Handler - Method which gets called when Form closing event is triggered
        /// </summary>
        /// <param name="sender">Object triggering the event</param>
        /// <param name="e">Tells the reason for event trigger</param>
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler is attached only to Login forms in DisplayForm; m_Login is null if the
            // login form was never opened.
            if (m_Login != null)
            {
                // The closing login form is disabled when a login succeeded and left enabled when
                // it did not.
                m_Login.Enabled = !Configuration.Instance.IsLogged;
            }
            // When logged in, UpdateStatus also calls InitializeMenus, so closing the login form
            // after a successful login is what switches the menus to the logged-in layout; when
            // not logged in, only the status text is cleared.
            UpdateStatus();
        }


        /// <summary>
        /// Event Handler - Method which gets called when Change Password Form is closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ChangePassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refreshes the status bar and, if logged in, the menus once the Change Password
            // window closes, for example after a password change that followed an expired-password
            // login.
            UpdateStatus();
        }

        /// <summary>
        /// Handler for the designer item tsmExit, which the designer creates hidden; the method
        /// body is empty, so a click has no effect.
        /// </summary>
        private void tsmExit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Order matters here: the title and the license checks run first, and only a valid license
        /// reaches LoadNavigator and the login step.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Stored in a static field so code outside this form can reach it; here it is only
            // created and made a bottom-docked MDI child, not shown.
            objErrorDialoge = new ErrDialoge();
            objErrorDialoge.MdiParent = this;
            // Docking to the bottom makes the error dialog span the bottom edge of the MDI client
            // area once it is shown.
            objErrorDialoge.Dock = DockStyle.Bottom;
            DateTime dtLicenseIssueDate;
            String strIssueDate;
            

            // The issue date string is parsed with the en-GB culture, so its day comes before its
            // month regardless of the machine's regional settings.
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-GB");
                       
            // DateTime.Parse throws if IssueDate cannot be read in that culture; nothing here
            // catches it, so the load would fail with an unhandled exception.
            DateTime dt = DateTime.Parse(LicenseConstants.Instance.IssueDate, provider);
            // The parsed value is written out and read back with the current culture; both steps
            // use the same culture, and .Date then drops the time so only the calendar day is
            // compared below.
            strIssueDate = dt.ToString();
            dtLicenseIssueDate = Convert.ToDateTime(strIssueDate).Date;
            // The window title becomes the licensed display title followed by " | Ver " and the
            // configured version.
            this.Text = LicenseConstants.Instance.DisplayTitle + " | Ver " + Configuration.Instance.Version.ToString();
            // When the expiry check fails, all four subscription sets are set to None before the
            // menus are built, so for the Broker, FundHouse and Custodian types every licensed
            // feature menu and the Connect and Navigator items end up hidden.
            if (!GenericFunctions.IsLicenseValid(LicenseConstants.Instance.ExpiryDate))
            {
                // The user sees the message first; the same text is then written to the log
                // through the Manager.
                GenericMethods.GetMessageBox("License has Expired", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogsMessage oLogs = new LogsMessage();
                oLogs.DisplayMessage = "License has Expired";
                oLogs.LogMessageType = STPConstants.LogMessageType.Service;
                // The form itself is passed as sender; other log calls in this class pass null.
                m_Manager.LogsAddedMethod(this, new UsableEventArgs(oLogs));
                LicenseConstants.Instance.SubscribedFunctionality = DataTypes.NavigatorFunctionality.None;
                LicenseConstants.Instance.BrokerSubscribedFunctionality = DataTypes.BrokerFunctionality.None;
                LicenseConstants.Instance.FundHouseSubscribedFunctionality = DataTypes.FundHouseFunctionality.None;
                LicenseConstants.Instance.CustodianSubscribedFunctionality = DataTypes.CustodianFunctionality.None;
                // Menus are rebuilt with the cleared functionality; items that InitializeMenus
                // does not touch, such as View Logs and Exit, keep their designer state.
                InitializeMenus();
                return;
            }
            else if (dtLicenseIssueDate > DateTime.Now)
            {
                // A future issue date is handled the same way as an expired license: message, log
                // entry, all functionality cleared and menus rebuilt.
                GenericMethods.GetMessageBox("Issue date greater than current date", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogsMessage oLogs = new LogsMessage();
                oLogs.DisplayMessage = "Issue date greater than current date";
                oLogs.LogMessageType = STPConstants.LogMessageType.Service;
                m_Manager.LogsAddedMethod(this, new UsableEventArgs(oLogs));
                LicenseConstants.Instance.SubscribedFunctionality = DataTypes.NavigatorFunctionality.None;
                LicenseConstants.Instance.BrokerSubscribedFunctionality = DataTypes.BrokerFunctionality.None;
                LicenseConstants.Instance.FundHouseSubscribedFunctionality  = DataTypes.FundHouseFunctionality.None;
                LicenseConstants.Instance.CustodianSubscribedFunctionality = DataTypes.CustodianFunctionality.None;
                // Returning here skips LoadNavigator, so the Manager's Initialize is not called
                // for an invalid license.
                InitializeMenus();
                return;
            }
            else
            {

                //Load Navigator
                LoadNavigator();

                //Login (For All Entity Type) - Login Validation
                if ((LicenseConstants.Instance.BrokerSubscribedFunctionality & DataTypes.BrokerFunctionality.Download) == DataTypes.BrokerFunctionality.Download ||
                    (LicenseConstants.Instance.BrokerSubscribedFunctionality & DataTypes.BrokerFunctionality.CHFileDownloadByPass) == DataTypes.BrokerFunctionality.CHFileDownloadByPass ||
                    (LicenseConstants.Instance.FundHouseSubscribedFunctionality & DataTypes.FundHouseFunctionality.Download) == DataTypes.FundHouseFunctionality.Download ||
                    (LicenseConstants.Instance.FundHouseSubscribedFunctionality & DataTypes.FundHouseFunctionality.DealXLStoCSVDownload) == DataTypes.FundHouseFunctionality.DealXLStoCSVDownload ||
                    (LicenseConstants.Instance.FundHouseSubscribedFunctionality & DataTypes.FundHouseFunctionality.DealConfirmationFunctionality) == DataTypes.FundHouseFunctionality.DealConfirmationFunctionality ||
                    (LicenseConstants.Instance.FundHouseSubscribedFunctionality & DataTypes.FundHouseFunctionality.CHFileDownloadByPass) == DataTypes.FundHouseFunctionality.CHFileDownloadByPass ||
                    (LicenseConstants.Instance.FundHouseSubscribedFunctionality & DataTypes.FundHouseFunctionality.AckBackupDownload) == DataTypes.FundHouseFunctionality.AckBackupDownload ||
                    (LicenseConstants.Instance.CustodianSubscribedFunctionality & DataTypes.CustodianFunctionality.Download) == DataTypes.CustodianFunctionality.Download 
                    )
                {
                    //first check to see if login details is saved or not
                    if (!Configuration.Instance.IsLoginDetailsSaved)
                    {
                        // A login is only attempted when at least one download-type flag is
                        // licensed; without saved login details the user gets the login form,
                        // whose closing handler later refreshes the menus.
                        m_Login = (frmLogin)DisplayForm(m_Login, FormTypes.Login);
                    }
                    else
                    {
                        // In service mode, a running "STPGate Navigator" service logged in under
                        // another user code blocks auto-login; the configured code is trimmed and
                        // upper-cased, while the service's code is compared exactly as stored.
                        if (Configuration.Instance.WindowsServiceEnabled && GenericFunctions.IsServiceRunning("STPGate Navigator") && Configuration.Instance.ServiceLoggedInUserCode != Configuration.Instance.STPGateCode.ToString().Trim().ToUpper())
                        {
                            // The service has to be stopped before an auto-login with different
                            // credentials can go ahead.
                            GenericMethods.GetMessageBox("STPGate Navigator Service is currently running with different user credentials. Kindly stop the service before proceeding further.", "Connect To Server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Returning leaves the menus in the logged-out layout set by
                            // LoadNavigator, with no login attempt made.
                            return;
                        }
                        //Perform auto login in background
                        AutoLogin();
                        
                    }
                }
            }
        }

        /// <summary>
        /// Method to perform automatic login on application start based on supplied credentials
        /// </summary>
        private void AutoLogin()
        {
            #region Login

            // Starts as a failure so that, if anything throws before the request returns, the
            // ServiceConfig update that needs a successful result is never reached.
            OperationResult oResult = new OperationResult(false);
            try
            {
                LogsMessage oLogMessage = new LogsMessage();
                string strAppPath = (Environment.UserDomainName == null ? "" : Environment.UserDomainName + "\\") + Environment.UserName;
                // All login fields are joined into one key=value string separated by "&", with the
                // entity type sent as its integer value; the whole string goes through
                // AESEncryptDecrypt.Cryptic and the result becomes the single PARAM value.
                string strQueryString = "?PARAM=" + AESEncryptDecrypt.Cryptic("STPCode=" + Configuration.Instance.STPGateCode.ToString().Trim().ToUpper() + "&SegmentType=" + LicenseConstants.Instance.SegmentType + "&U=" + LicenseConstants.Instance.EntityCode + "&ET=" + Convert.ToInt32(LicenseConstants.Instance.EntityType) + "&STPPwd=" + LicenseConstants.Instance.STPPassword.ToString().Trim() + "&VER=" + Configuration.Instance.Version.ToString() + "&SN=" + Configuration.Instance.SerialNo + "&MAC=" + Configuration.Instance.MACAddress + "&AC=" + strAppPath , true);

                                        
                // The query string is appended directly, so LoginURL is expected to end where a
                // "?" query can begin.
                string strLoginURL = LicenseConstants.Instance.LoginURL + strQueryString;
                
                // Program.STPGATECode is set before the request, so it holds the trimmed code
                // whether or not the login succeeds.
                Program.STPGATECode = Configuration.Instance.STPGateCode.ToString().Trim();
                // The result's Success flag, Message and ErrorMsg drive every branch that follows.
                oResult = Transceiver.CheckLoginStatus(strLoginURL);
                
                if (oResult.Success)
                {
                    // The user counts as a sub-user when the configured STPGate code differs from
                    // the licensed entity code, ignoring case and surrounding spaces.
                    if (!Configuration.Instance.STPGateCode.ToString().Trim().ToUpper().Equals(LicenseConstants.Instance.EntityCode.Trim().ToUpper()))
                    {
                        LicenseConstants.Instance.IsSubUser = true;
                    }
                    else
                    {
                        LicenseConstants.Instance.IsSubUser = false;
                    }
                    // The success Message carries the comma-separated service URLs and IDs that
                    // SetLicenseConstantsURL reads by position.
                    SetLicenseConstantsURL(oResult);
                    Configuration.Instance.LogSTPGateCode = Configuration.Instance.STPGateCode.ToString().Trim().ToUpper();
                    // From here on, UpdateStatus and InitializeMenus treat the session as logged
                    // in.
                    Configuration.Instance.IsLogged = true;
                    oLogMessage.DisplayMessage = "Login Successful for " + Configuration.Instance.STPGateCode;

                }
                else
                {
                    // A failed login logs the server message, with ErrorMsg kept as the exception
                    // text.
                    oLogMessage.DisplayMessage = oResult.Message;
                    oLogMessage.Exception = oResult.ErrorMsg;
                    // An expired password is recognised by this exact phrase in ErrorMsg; any
                    // other failure shows the login form instead.
                    if (oResult.ErrorMsg.ToString().Trim().Contains("Your Password is Expired."))
                    {
                        // The same ErrorMsg is split on commas, and its second and third fields
                        // supply the change-password URL and the complexity rule.
                        SetPartialLicenseConstantsURL(oResult);
                        int iIndex = oResult.ErrorMsg.ToString().Trim().IndexOf("Your Password is Expired.");
                        int iEndIndex = oResult.ErrorMsg.ToString().Trim().IndexOf(",");
                        // Takes the text from the phrase up to the first comma: for "Your Password
                        // is Expired.,A,B" the phrase starts at 0 and the comma is at 25, giving
                        // the 25-character phrase; if no comma follows the phrase, the length is
                        // negative, Substring throws and the outer catch logs an auto-login error.
                        string ExpireIssue = oResult.ErrorMsg.ToString().Trim().Substring(iIndex, (iEndIndex - iIndex));
                        if(GenericMethods.GetMessageBox(ExpireIssue,LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
                        {
                            // Yes opens the Change Password window; No leaves the user logged out
                            // with no login form shown.
                            m_ChangePassword = (frmChangePassword)DisplayForm(m_ChangePassword, FormTypes.ChangePassword);
                        }
                    }
                    else
                    {
                        // Any other failure opens or restores the login form so the user can enter
                        // credentials by hand.
                        m_Login = (frmLogin)DisplayForm(m_Login, FormTypes.Login);
                    }
                    
                }
                
                // The success or failure message is logged through the Manager with the Service
                // type.
                oLogMessage.LogMessageType = STPConstants.LogMessageType.Service;
                m_Manager.LogsAddedMethod(null, new UsableEventArgs(oLogMessage));
                #region Write Configuration to ServiceConfig
                            
                            
                            // ServiceConfig is only rewritten in service mode and only after a
                            // successful login.
                            if (Configuration.Instance.WindowsServiceEnabled && oResult.Success)
                            {
                                try
                                {
                                    // Any exception thrown here is caught just below.
                                    GenericFunctions.UpdateServiceConfig("AutoLogin");
                                }
                                catch (Exception Ex)
                                {
                                    // The user sees the error, and an Error-type log entry names
                                    // the AutoLogin module.
                                    GenericMethods.GetMessageBox("Error while updating ServiceConfig File : " + Ex.Message.ToString(), "Navigator Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    LogsMessage oLogsMessage = new LogsMessage();
                                    oLogsMessage.DisplayMessage = "Please check your ServiceConfig file. Module : AutoLogin, Error : " + Ex.Message;
                                    oLogsMessage.LogMessageType = STPConstants.LogMessageType.Error;

                                    m_Manager.LogsAddedMethod(null, new UsableEventArgs(oLogsMessage));
                                    // Returning skips the UpdateStatus call at the end, so the
                                    // menus and status bar are not refreshed here even though
                                    // IsLogged is already true.
                                    return;
                                }
                            }
                            #endregion

            }
            catch(Exception ex)
            {
                // Any other exception inside the login block ends here, and the method then
                // carries on to UpdateStatus.
                LogsMessage oLogs = new LogsMessage();
                oLogs.DisplayMessage = "Error in Auto Login";
                oLogs.LogMessageType = STPConstants.LogMessageType.Error;
                oLogs.Exception = ex.Message.ToString();
                // Timestamp in day-month-two-digit-year form with milliseconds, for example
                // 14:05:09.123 after the date part.
                oLogs.ExceptionTime = DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                oLogs.ModuleName = "Navigator";
                oLogs.ClassName = "frmMain.cs";
                oLogs.MethodName = "AutoLogin()";
                // The error text is copied into oResult.Message; the method reads only Success
                // from oResult afterwards.
                oResult.Message = ex.Message.ToString();

                // sender is null for this log call.
                m_Manager.LogsAddedMethod(null, new UsableEventArgs(oLogs));
                
            }

            #endregion

            // When the login succeeded this switches the menus to the logged-in layout and sets
            // the connected text; otherwise it clears the status text.
            UpdateStatus();
        }

        

        /// <summary>
        /// Reads the success message as comma-separated fields by position: fields 1 to 8 and 10 to
        /// 16 are used, while fields 0 and 9 are skipped.
        /// </summary>
        private void SetLicenseConstantsURL(IOperationResult oResult)
        {
            try
            {
                // A URL that itself contains a comma would split into two fields and shift every
                // later position.
                string[] result = oResult.Message.Split(new char[] { ',' });
                // The message needs at least 17 fields; with fewer, indexing throws part-way
                // through and the catch logs it, leaving the fields assigned before the failure
                // set and the later ones unchanged.
                LicenseConstants.Instance.UploadPortalURL = result[1].ToString().Trim();
                LicenseConstants.Instance.ZipUploadPortalURL = result[2].ToString().Trim();
                LicenseConstants.Instance.UploadStatusURL = result[3].ToString().Trim();
                LicenseConstants.Instance.DownloadPortalURL = result[4].ToString().Trim();
                LicenseConstants.Instance.InboxDownloadPortalURL = result[5].ToString().Trim();
                LicenseConstants.Instance.CSVDownloadPortalURL = result[6].ToString().Trim();
                LicenseConstants.Instance.TickerInfoURL = result[7].ToString().Trim();
                // EntityId, IsNavigatorDownload and UserId must be plain integers; for example a
                // field " 12 " becomes 12 after Trim, while a non-numeric field makes Parse throw
                // into the catch.
                LicenseConstants.Instance.EntityId = int.Parse(result[8].ToString().Trim());
                // short.Parse also throws for values outside the range of a short, such as 40000.
                LicenseConstants.Instance.IsNavigatorDownload = short.Parse(result[10].ToString().Trim());
                LicenseConstants.Instance.UserId = int.Parse(result[11].ToString().Trim());
                LicenseConstants.Instance.InboxFilterURL = result[12].ToString().Trim();
                LicenseConstants.Instance.UploadStatusFilterURL = result[13].ToString().Trim();
                LicenseConstants.Instance.CHFileStatusFilterURL = result[14].ToString().Trim();
                LicenseConstants.Instance.ChangePasswordURL = result[15].ToString().Trim();
                LicenseConstants.Instance.PasswordComplexityCheck = result[16].ToString().Trim();
                
            }
            catch (Exception ex)
            {
                // A parse or index failure does not stop the login: IsLogged is still set by
                // AutoLogin after this returns.
                LogsMessage oLogs = new LogsMessage();
                oLogs.DisplayMessage = "Error in Main Page";
                oLogs.LogMessageType = STPConstants.LogMessageType.Error;
                oLogs.Exception = ex.Message.ToString();
                oLogs.ExceptionTime = DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                oLogs.ModuleName = "Navigator";
                oLogs.ClassName = "frmMain.cs";
                oLogs.MethodName = "SetLicenseConstantsURL()";


                m_Manager.LogsAddedMethod(null, new UsableEventArgs(oLogs));
                
            }
        }

        /// <summary>
        /// Same positional reading as above, but on ErrorMsg of a failed login: field 1 is the
        /// change-password URL and field 2 the complexity rule.
        /// </summary>
        private void SetPartialLicenseConstantsURL(IOperationResult oResult)
        {
            try
            {
                // Fewer than three fields makes the indexing throw into the catch, so the
                // change-password window would open without these values set.
                string[] result = oResult.ErrorMsg.Split(new char[] { ',' });
                LicenseConstants.Instance.ChangePasswordURL = result[1].ToString().Trim();
                LicenseConstants.Instance.PasswordComplexityCheck = result[2].ToString().Trim();

            }
            catch (Exception ex)
            {
                LogsMessage oLogs = new LogsMessage();
                oLogs.DisplayMessage = "Error in Main Page";
                oLogs.LogMessageType = STPConstants.LogMessageType.Error;
                oLogs.Exception = ex.Message.ToString();
                oLogs.ExceptionTime = DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                oLogs.ModuleName = "Navigator";
                oLogs.ClassName = "frmMain.cs";
                oLogs.MethodName = "SetPartialLicenseConstantsURL()";

                // As elsewhere, the failure is only logged and the caller carries on.
                m_Manager.LogsAddedMethod(null, new UsableEventArgs(oLogs));

            }
        }

        /// <summary>
        /// Public so other code can refresh the main window after a login state change; only the
        /// logged-in path rebuilds the menus.
        /// </summary>
        public void UpdateStatus()
        {
            if (Configuration.Instance.IsLogged)
            {
                // The logged-out branch below does not rebuild the menus, so callers that log out
                // must call InitializeMenus themselves, as the logout handler does.
                InitializeMenus();
                //If the Login URL is a valid absolute URL
                Uri uFinalURL;
                // The status text names only the URL's authority: host, plus the port when it is
                // not the scheme's default, such as "host:8443".
                if (Uri.TryCreate(LicenseConstants.Instance.LoginURL.ToString(), UriKind.Absolute, out uFinalURL))
                {
                    toolStripStatusLabel1.Text = Configuration.Instance.STPGateCode + " connected successfully to " + uFinalURL.Authority.ToString();
                }
                else
                {
                    // A LoginURL that is not a valid absolute URL still produces a connected
                    // message, with fixed text in place of the host.
                    toolStripStatusLabel1.Text = Configuration.Instance.STPGateCode + " connected successfully to STPGate Utilities";
                }
                
            }
            else
            {
                // Logged out: the status bar is left empty.
                toolStripStatusLabel1.Text = string.Empty;
            }
        }

        /// <summary>
        /// Method to Load Configuration 
        /// </summary>
        private void LoadConfiguration()
        {
            //In case Navigator Window is not open, display Configuration Window. In case Navigator Window is open, ask user to close it first
            bool bDisplayConfigForm = false;

            // A live Navigator window blocks Configuration only while it is visible; a hidden one
            // does not.
            if (objfrmNavigator != null && !objfrmNavigator.IsDisposed && !objfrmNavigator.Disposing)
            {
                if (!objfrmNavigator.Visible)
                {
                    bDisplayConfigForm = true;
                }
                else
                {
                    // This path uses MessageBox.Show directly rather than
                    // GenericMethods.GetMessageBox.
                    MessageBox.Show("Please close Navigator window first!", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                bDisplayConfigForm = true;
            }

            if (bDisplayConfigForm)
            {
                // Stored so later clicks restore this instance and so the Navigator handler can
                // see that Configuration is open.
                objfrmConfig = (frmConfiguration)DisplayForm(objfrmConfig, FormTypes.Configuration);
            }
        }

        /// <summary>
        /// Method to Load Navigator 
        /// </summary>
        private void LoadNavigator()
        {
            // Initialize is called once per application load, and only on the valid-license path
            // of frmMain_Load, before the menus are built.
            m_Manager.Initialize();
            InitializeMenus();
        }

        private void LogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One Logs window at a time: an open instance is restored and brought to the front.
            objfrmLogs = (frmLogs)DisplayForm(objfrmLogs, FormTypes.ViewLogs);
        }


        /// <summary>
        /// Method to setup menu titles on the Main Window
        /// </summary>
        public void InitializeMenus()
        {
            // Runs in two passes: the first sets the login-related items from IsLogged and the
            // service setting, then the entity pass overrides items by licensed flags. Each branch
            // sets only some items, so an untouched item keeps its state from the designer or an
            // earlier call, and an entity type other than Broker, FundHouse or Custodian gets only
            // the first pass.
            if (Configuration.Instance.IsLogged)
            {
                // Logged in: Connect is hidden, and Change Password, Configuration and Logout are
                // shown.
                logiToolStripMenuItem.Visible = false;
                logiToolStripMenuItem.Enabled = false;
                changepwdStripMenuItem.Visible = true;
                changepwdStripMenuItem.Enabled = true;
                configurationToolStripMenuItem.Visible = true;
                configurationToolStripMenuItem.Enabled = true;
                logoutStripMenuItem.Visible = true;
                logoutStripMenuItem.Enabled = true;
                // In service mode the Service Manager replaces the Navigator menu, which is hidden
                // and has its child items disabled.
                if (Configuration.Instance.WindowsServiceEnabled)
                {
                    servicemanagerStripMenuItem.Visible = true;
                    servicemanagerStripMenuItem.Enabled = true;
                    tsmNavigator.Visible = false;
                    tsmNavigator.Enabled = false;
                    EnableChildItems(tsmNavigator, false);
                }
                else
                {
                    // Without the service, the Navigator menu and its children are enabled and the
                    // Service Manager item is hidden.
                    tsmNavigator.Visible = true;
                    tsmNavigator.Enabled = true;
                    EnableChildItems(tsmNavigator, true);
                    servicemanagerStripMenuItem.Visible = false;
                    servicemanagerStripMenuItem.Enabled = false;
                }
               

            }
            else
            {
                // Logged out: only Connect To Server is offered among the session items; the
                // Navigator menu and its children are disabled. Configuration is not changed in
                // this branch.
                logiToolStripMenuItem.Visible = true;
                logiToolStripMenuItem.Enabled = true;
                changepwdStripMenuItem.Visible = false;
                changepwdStripMenuItem.Enabled = false;
                servicemanagerStripMenuItem.Visible = false;
                servicemanagerStripMenuItem.Enabled = false;
                logoutStripMenuItem.Visible = false;
                logoutStripMenuItem.Enabled = false;
                tsmNavigator.Visible = false;
                tsmNavigator.Enabled = false;
                EnableChildItems(tsmNavigator, false);
            }


           

            #region Entity

            // Brokers never get the Deal XLS item; each flag test below checks that all bits of
            // the named flag are present in the broker set.
            if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.Broker)
            {
                convertDealXLSToCSVToolStripMenuItem.Visible = false;
                convertDealXLSToCSVToolStripMenuItem.Enabled = false;

                #region Signing and Data Transformation

                if ((DataTypes.BrokerFunctionality.Signing & LicenseConstants.Instance.BrokerSubscribedFunctionality) != DataTypes.BrokerFunctionality.Signing)
                {
                    // Without Signing, both the Signing and Data Transformation menus are hidden;
                    // the Convert block below can show Data Transformation again.
                    signingToolStripMenuItem.Visible = false;
                    signingToolStripMenuItem.Enabled = false;
                    dataTransformationToolStripMenuItem.Visible = false;
                    dataTransformationToolStripMenuItem.Enabled = false;
                }
                else
                {

                    signingToolStripMenuItem.Visible = true;
                    signingToolStripMenuItem.Enabled = true;
                    dataTransformationToolStripMenuItem.Visible = true;
                    dataTransformationToolStripMenuItem.Enabled = true;
                    // With Signing, STP File To FT Format is the broker's Data Transformation
                    // entry, and the consolidation and Replace Receiver items stay hidden.
                    STPFileToFTFormatToolStripMenuItem.Visible = true;
                    STPFileToFTFormatToolStripMenuItem.Enabled = true;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Visible = false;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Enabled = false;
                    copyDataInOneFileToolStripMenuItem.Visible = false;
                    copyDataInOneFileToolStripMenuItem.Enabled = false;
                    replaToolStripMenuItem.Visible = false;
                    replaToolStripMenuItem.Enabled = false;
                }
                #endregion

                #region Convert

                // The broker flag name here is ConvertCSVToISO, spelled with a capital T.
                if ((DataTypes.BrokerFunctionality.ConvertCSVToISO & LicenseConstants.Instance.BrokerSubscribedFunctionality) != DataTypes.BrokerFunctionality.ConvertCSVToISO)
                {
                    // Only the CSV item is hidden; the parent menu keeps whatever the Signing
                    // block set.
                    convertCSVToISOToolStripMenuItem1.Visible = false;
                    convertCSVToISOToolStripMenuItem1.Enabled = false;
                }
                else
                {
                    // The CSV-to-ISO licence alone is enough to show Data Transformation, even
                    // when Signing is missing.
                    dataTransformationToolStripMenuItem.Visible = true;
                    dataTransformationToolStripMenuItem.Enabled = true;
                    convertCSVToISOToolStripMenuItem1.Visible = true;
                    convertCSVToISOToolStripMenuItem1.Enabled = true;

                    // Without Signing the STP item could still be visible from the designer
                    // default or an earlier call, so it is hidden explicitly here.
                    if ((DataTypes.BrokerFunctionality.Signing & LicenseConstants.Instance.BrokerSubscribedFunctionality) != DataTypes.BrokerFunctionality.Signing)
                    {
                        STPFileToFTFormatToolStripMenuItem.Visible = false;
                        STPFileToFTFormatToolStripMenuItem.Enabled = false;
                    }

                    copyDataAndSignatureInOneFileToolStripMenuItem.Visible = false;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Enabled = false;
                    copyDataInOneFileToolStripMenuItem.Visible = false;
                    copyDataInOneFileToolStripMenuItem.Enabled = false;
                    replaToolStripMenuItem.Visible = false;
                    replaToolStripMenuItem.Enabled = false;
                }

                #endregion

                #region Controller

                // With neither Download nor CHFileDownloadByPass, Connect and the Navigator menu
                // are hidden even when the login pass showed them; these are the same two broker
                // flags that let frmMain_Load attempt a login.
                if ((LicenseConstants.Instance.BrokerSubscribedFunctionality & DataTypes.BrokerFunctionality.Download) != DataTypes.BrokerFunctionality.Download &&
                    (LicenseConstants.Instance.BrokerSubscribedFunctionality & DataTypes.BrokerFunctionality.CHFileDownloadByPass) != DataTypes.BrokerFunctionality.CHFileDownloadByPass)
                {
                    logiToolStripMenuItem.Visible = false;
                    logiToolStripMenuItem.Enabled = false;
                    tsmNavigator.Visible = false;
                    tsmNavigator.Enabled = false;
                    EnableChildItems(tsmNavigator, false);
                }

                #endregion
            }
            else if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.FundHouse)
            {
                #region Signing

                // The Signing menu follows the FundHouse Signing flag here, but the blocks below
                // can show it again.
                if ((DataTypes.FundHouseFunctionality.Signing & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.Signing)
                {
                    signingToolStripMenuItem.Visible = false;
                    signingToolStripMenuItem.Enabled = false;
                }
                else
                {
                    signingToolStripMenuItem.Visible = true;
                    signingToolStripMenuItem.Enabled = true;
                }
                #endregion

                #region Data Transformation

                // Data Transformation is hidden only when neither ConvertCSVtoISO nor
                // AckBackupVerification is licensed; the Deal XLS block can still show it.
                if ((DataTypes.FundHouseFunctionality.ConvertCSVtoISO & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.ConvertCSVtoISO &&
                    (DataTypes.FundHouseFunctionality.AckBackupVerification & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.AckBackupVerification)
                {
                    dataTransformationToolStripMenuItem.Visible = false;
                    dataTransformationToolStripMenuItem.Enabled = false;
                }
                // AckBackupVerification shows Signing even without the Signing flag, and offers
                // Copy Data In One File with CSV to ISO hidden.
                if ((DataTypes.FundHouseFunctionality.AckBackupVerification & LicenseConstants.Instance.FundHouseSubscribedFunctionality) == DataTypes.FundHouseFunctionality.AckBackupVerification)
                {
                    signingToolStripMenuItem.Visible = true;
                    signingToolStripMenuItem.Enabled = true;
                    dataTransformationToolStripMenuItem.Visible = true;
                    dataTransformationToolStripMenuItem.Enabled = true;
                    STPFileToFTFormatToolStripMenuItem.Visible = false;
                    STPFileToFTFormatToolStripMenuItem.Enabled = false;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Visible = true;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Enabled = true;
                    copyDataInOneFileToolStripMenuItem.Visible = false;
                    copyDataInOneFileToolStripMenuItem.Enabled = false;
                    replaToolStripMenuItem.Visible = false;
                    replaToolStripMenuItem.Enabled = false;
                    convertCSVToISOToolStripMenuItem1.Visible = false;
                    convertCSVToISOToolStripMenuItem1.Enabled = false;
                }
                // Runs after the block above, so when both flags are licensed CSV to ISO ends up
                // visible; otherwise this sets the same layout with the CSV item shown.
                if ((DataTypes.FundHouseFunctionality.ConvertCSVtoISO & LicenseConstants.Instance.FundHouseSubscribedFunctionality) == DataTypes.FundHouseFunctionality.ConvertCSVtoISO)
                {
                    signingToolStripMenuItem.Visible = true;
                    signingToolStripMenuItem.Enabled = true;
                    dataTransformationToolStripMenuItem.Visible = true;
                    dataTransformationToolStripMenuItem.Enabled = true;
                    STPFileToFTFormatToolStripMenuItem.Visible = false;
                    STPFileToFTFormatToolStripMenuItem.Enabled = false;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Visible = true;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Enabled = true;
                    copyDataInOneFileToolStripMenuItem.Visible = false;
                    copyDataInOneFileToolStripMenuItem.Enabled = false;
                    replaToolStripMenuItem.Visible = false;
                    replaToolStripMenuItem.Enabled = false;
                    convertCSVToISOToolStripMenuItem1.Visible = true;
                    convertCSVToISOToolStripMenuItem1.Enabled = true;
                }

                #endregion

                #region Convert
                // Deal XLS on its own is enough to show the Data Transformation menu.
                if ((DataTypes.FundHouseFunctionality.DealXLStoCSV & LicenseConstants.Instance.FundHouseSubscribedFunctionality) == DataTypes.FundHouseFunctionality.DealXLStoCSV)
                {
                    dataTransformationToolStripMenuItem.Visible = true;
                    dataTransformationToolStripMenuItem.Enabled = true;
                    convertDealXLSToCSVToolStripMenuItem.Visible = true;
                    convertDealXLSToCSVToolStripMenuItem.Enabled = true;
                    
                    // With only the Deal XLS licence, every other Data Transformation item is
                    // hidden so that the submenu shows just Deal XLS.
                    if ((DataTypes.FundHouseFunctionality.ConvertCSVtoISO & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.ConvertCSVtoISO &&
                        (DataTypes.FundHouseFunctionality.AckBackupVerification & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.AckBackupVerification)
                    {

                        STPFileToFTFormatToolStripMenuItem.Visible = false;
                        STPFileToFTFormatToolStripMenuItem.Enabled = false;
                        copyDataAndSignatureInOneFileToolStripMenuItem.Visible = false;
                        copyDataAndSignatureInOneFileToolStripMenuItem.Enabled = false;
                        copyDataInOneFileToolStripMenuItem.Visible = false;
                        copyDataInOneFileToolStripMenuItem.Enabled = false;
                        replaToolStripMenuItem.Visible = false;
                        replaToolStripMenuItem.Enabled = false;
                        convertCSVToISOToolStripMenuItem1.Visible = false;
                        convertCSVToISOToolStripMenuItem1.Enabled = false;
                    }
                }
                else
                {
                    // Without the licence only the Deal XLS item is hidden; the parent menu keeps
                    // its state from the blocks above.
                    convertDealXLSToCSVToolStripMenuItem.Visible = false;
                    convertDealXLSToCSVToolStripMenuItem.Enabled = false;
                }

                #endregion

                #region Controller

                // Connect and Navigator are hidden only when none of these five flags is set; the
                // same five flags decide in frmMain_Load whether a login is attempted.
                if ((DataTypes.FundHouseFunctionality.Download & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.Download &&
                    (DataTypes.FundHouseFunctionality.DealXLStoCSVDownload & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.DealXLStoCSVDownload &&
                    (DataTypes.FundHouseFunctionality.DealConfirmationFunctionality & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.DealConfirmationFunctionality &&
                    (DataTypes.FundHouseFunctionality.CHFileDownloadByPass & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.CHFileDownloadByPass &&
                    (DataTypes.FundHouseFunctionality.AckBackupDownload & LicenseConstants.Instance.FundHouseSubscribedFunctionality) != DataTypes.FundHouseFunctionality.AckBackupDownload)
                {
                    logiToolStripMenuItem.Visible = false;
                    logiToolStripMenuItem.Enabled = false;
                    tsmNavigator.Visible = false;
                    tsmNavigator.Enabled = false;
                    EnableChildItems(tsmNavigator, false); 
                }

                #endregion
            }
            else if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.Custodian)
            {
                // Custodians never get the CSV to ISO or Deal XLS items.
                convertCSVToISOToolStripMenuItem1.Visible = false;
                convertCSVToISOToolStripMenuItem1.Enabled = false;
                convertDealXLSToCSVToolStripMenuItem.Visible = false;
                convertDealXLSToCSVToolStripMenuItem.Enabled = false;
                #region Signing

                // The else-if below tests the opposite of this condition, so it behaves as a plain
                // else.
                if ((DataTypes.CustodianFunctionality.Signing & LicenseConstants.Instance.CustodianSubscribedFunctionality) != DataTypes.CustodianFunctionality.Signing)
                {
                    signingToolStripMenuItem.Visible = false;
                    signingToolStripMenuItem.Enabled = false;
                }

                else if ((DataTypes.CustodianFunctionality.Signing & LicenseConstants.Instance.CustodianSubscribedFunctionality) == DataTypes.CustodianFunctionality.Signing)
                {
                    signingToolStripMenuItem.Visible = true;
                    signingToolStripMenuItem.Enabled = true;
                }
                
                #endregion

                #region Data Transformation

                // Consolidation shows Signing as well, even without the Signing flag, along with
                // the Consolidate Data and Replace Receiver items.
                if ((DataTypes.CustodianFunctionality.Consolidation & LicenseConstants.Instance.CustodianSubscribedFunctionality) != DataTypes.CustodianFunctionality.Consolidation)
                {
                    dataTransformationToolStripMenuItem.Visible = false;
                    dataTransformationToolStripMenuItem.Enabled = false;
                }
                else if ((DataTypes.CustodianFunctionality.Consolidation & LicenseConstants.Instance.CustodianSubscribedFunctionality) == DataTypes.CustodianFunctionality.Consolidation)
                {
                    signingToolStripMenuItem.Visible = true;
                    signingToolStripMenuItem.Enabled = true;
                    dataTransformationToolStripMenuItem.Visible = true;
                    dataTransformationToolStripMenuItem.Enabled = true;
                    STPFileToFTFormatToolStripMenuItem.Visible = false;
                    STPFileToFTFormatToolStripMenuItem.Enabled = false;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Visible = false;
                    copyDataAndSignatureInOneFileToolStripMenuItem.Enabled = false;
                    copyDataInOneFileToolStripMenuItem.Visible = true;
                    copyDataInOneFileToolStripMenuItem.Enabled = true;
                    replaToolStripMenuItem.Visible = true;
                    replaToolStripMenuItem.Enabled = true;

                }
                #endregion

                #region Controller

                // Without the custodian Download flag, Connect and the Navigator menu are hidden.
                if ((DataTypes.CustodianFunctionality.Download & LicenseConstants.Instance.CustodianSubscribedFunctionality) != DataTypes.CustodianFunctionality.Download)
                {
                    logiToolStripMenuItem.Visible = false;
                    logiToolStripMenuItem.Enabled = false;
                    tsmNavigator.Visible = false;
                    tsmNavigator.Enabled = false;
                    EnableChildItems(tsmNavigator, false);
                }

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Recursive function that applies enable property for the sub items.
        /// </summary>
        /// <param name="item">Top level item reference object.</param>
        /// <param name="enable">Enable/disable property.</param>
        private void EnableChildItems(ToolStripMenuItem item, bool enable)
        {
            // Only Enabled is changed, never Visible, and the whole subtree under the item is
            // walked recursively.
            if (item.HasDropDownItems)
            {   // Loop through the item's DropDownItems collection.
                for (int i = 0; i < item.DropDownItems.Count; i++)
                {
                    // Separators and other non-menu items give null from the cast and are skipped,
                    // including anything nested under them.
                    ToolStripMenuItem childItem = (item.DropDownItems[i] as ToolStripMenuItem);
                    if (childItem != null)
                    {
                        childItem.Enabled = enable;
                        // Recursively call the function with the item.
                        EnableChildItems(childItem, enable);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same confirmation and Navigator check as the window's closing handler; answering No
        /// simply leaves the method with nothing changed.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            if (GenericMethods.GetMessageBox("Are you sure you want to exit? ", LicenseConstants.Instance.DisplayTitle, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {

                if (objfrmNavigator != null && objfrmNavigator.Visible) //Check whether Navigator window is open
                {
                    // The main window stays open; there is no close event here to cancel, so
                    // returning is enough.
                    GenericMethods.GetMessageBox("Unable to exit application. Please close the Navigator window.", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Same order as the closing handler: stop, dispose, then exit.
                    m_Manager.Stop();   //Stop the application
                    m_Manager.Dispose();
                    Program.ExitApplication(); //Exit the application

                }
            }
        }

        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through the Navigator-window check rather than opening Configuration directly.
            LoadConfiguration();
        }

        private void logoutStripMenuItem_Click(object sender, EventArgs e)
        {
            // A non-modal child that closes is disposed, so a successful Close makes the check
            // below false.
            if (objfrmNavigator != null && !objfrmNavigator.IsDisposed && !objfrmNavigator.Disposing)
            {
                objfrmNavigator.Close();
            }

            // If the Navigator window is still alive, its own closing logic cancelled the close,
            // so the logout is abandoned and the user stays logged in.
            if (objfrmNavigator != null && !objfrmNavigator.IsDisposed && !objfrmNavigator.Disposing)
            {
                return;
            }
            else
            {
                // Logging out clears the flag before rebuilding the menus; UpdateStatus then
                // clears the status text.
                Configuration.Instance.IsLogged = false;
                InitializeMenus();
                UpdateStatus();
                LogsMessage oLogMessage = new LogsMessage();
                // The message uses the current STPGate code; nothing else in this method resets
                // the code or the saved login details.
                oLogMessage.DisplayMessage = "Logout Successful for " + Configuration.Instance.STPGateCode;
                oLogMessage.LogMessageType = STPConstants.LogMessageType.Service;
                m_Manager.LogsAddedMethod(null, new UsableEventArgs(oLogMessage));
            }
        }

        private void signToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
                // A flags enum value with several bits prints as names joined by ", ", so joining
                // the three sets and splitting on commas gives one trimmed name per licensed bit;
                // for example "Signing, Download" yields "Signing" and "Download".
                string strSubscribedFunctionality = LicenseConstants.Instance.BrokerSubscribedFunctionality.ToString() + "," + LicenseConstants.Instance.FundHouseSubscribedFunctionality.ToString() + "," + LicenseConstants.Instance.CustodianSubscribedFunctionality.ToString();

                string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < SubscribedFunctionality.Length; i++)
                {
                    // The comparison is exact and case-sensitive, and the four names are accepted
                    // from any of the three sets, whatever the entity type.
                    if (SubscribedFunctionality[i].ToString().Trim() == "Signing" || SubscribedFunctionality[i].ToString().Trim() == 
                        "ConvertCSVtoISO" || SubscribedFunctionality[i].ToString().Trim() == "Consolidation" || 
                        SubscribedFunctionality[i].ToString().Trim() == "AckBackupVerification")
                    {
                        // The loop stops at the first match, so the window is opened or restored
                        // once per click.
                        m_Signing = (frmSigning)DisplayForm(m_Signing, FormTypes.Signing);
                        break;
                    }
                }
        }

        private void verifySignToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same licence test as signing, but the window opened is a separate verification
            // instance.
            string strSubscribedFunctionality = LicenseConstants.Instance.BrokerSubscribedFunctionality.ToString() + "," + LicenseConstants.Instance.FundHouseSubscribedFunctionality.ToString() + "," + LicenseConstants.Instance.CustodianSubscribedFunctionality.ToString();

            string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < SubscribedFunctionality.Length; i++)
            {
                if (SubscribedFunctionality[i].ToString().Trim() == "Signing" || SubscribedFunctionality[i].ToString().Trim() == 
                    "ConvertCSVtoISO" || SubscribedFunctionality[i].ToString().Trim() == "Consolidation" || 
                    SubscribedFunctionality[i].ToString().Trim() == "AckBackupVerification")
                {
                    // Using its own field lets the Sign and Verify windows be open at the same
                    // time, each in its own mode.
                    m_VerifySig = (frmSigning)DisplayForm(m_VerifySig, FormTypes.SingVerification);
                    break;
                }
            }
        }

        private void copyDataInOneFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the custodian set is checked, and only the Consolidation name opens the window.
            string strSubscribedFunctionality = LicenseConstants.Instance.CustodianSubscribedFunctionality.ToString();
               string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < SubscribedFunctionality.Length; i++)
                {
                    if (SubscribedFunctionality[i].ToString().Trim() == "Consolidation")
                    {

                        ShowConsolidationForm(ConsolidationFunction.AllFilesInOneFile);

                        break;
                    }

                }
        }

        /// <summary>
        /// Each function keeps its own window field, so different consolidation modes can be open
        /// side by side.
        /// </summary>
        private void ShowConsolidationForm(ConsolidationFunction funcationality)
        {
            if (funcationality == ConsolidationFunction.AllFilesInOneFile)
            {
                m_DataConsolidation = (frmConsolidation)DisplayForm(m_DataConsolidation, FormTypes.MultiConsolidation);
            }
            else if (funcationality == ConsolidationFunction.STPFileToFTFormat)
            {
                m_STPFileToFTFormat = (frmConsolidation)DisplayForm(m_STPFileToFTFormat, FormTypes.STPFileToFTFormat);
            }
            else if (funcationality == ConsolidationFunction.DealXLSToCSV)
            {
                m_DealXLStoCSV = (frmConsolidation)DisplayForm(m_DealXLStoCSV, FormTypes.DealXLSToCSV);
            }
            else if (funcationality == ConsolidationFunction.DataAndSignatureInSingleFile)
            {
                m_SigandDataConsolidation = (frmConsolidation)DisplayForm(m_SigandDataConsolidation, FormTypes.SigAndDataConsolidation);
            }
            else
            {
                // Any other value, including CSVToISO, opens the data-and-signature window here.
                m_SigandDataConsolidation = (frmConsolidation)DisplayForm(m_SigandDataConsolidation, FormTypes.SigAndDataConsolidation);
            }
        }

        private void copyDataAndSignatureInOneFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the FundHouse set is checked; either ConvertCSVtoISO or AckBackupVerification
            // opens the window.
            string strSubscribedFunctionality = LicenseConstants.Instance.FundHouseSubscribedFunctionality.ToString();
            string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < SubscribedFunctionality.Length; i++)
            {
                if (SubscribedFunctionality[i].ToString().Trim() == "ConvertCSVtoISO" || SubscribedFunctionality[i].ToString().Trim() == "AckBackupVerification")
                {

                    ShowConsolidationForm(ConsolidationFunction.DataAndSignatureInSingleFile);

                    break;
                }

            }
        }

        /// <summary>
        /// Method to display/initialize popup window
        /// </summary>
        /// <param name="form">The form to be displayed</param>
        /// <param name="formType">Type of form (Enum)</param>
        /// <returns></returns>
        public Form DisplayForm(Form form, FormTypes formType)
        {
            // A new form is created when the field is null, disposed, being disposed, or
            // constructed but never shown; otherwise the existing window is restored.
            if (form == null || form.IsDisposed || form.Disposing || !form.Created)
            {
                // A formType with no case leaves form as it was passed in, so for a null form the
                // Manager assignment after the switch throws; the same happens for a form that is
                // not a NavigatorBaseForm.
                switch (formType)
                {
                    case FormTypes.Login:
                        form = new frmLogin();
                        form.StartPosition = FormStartPosition.CenterScreen;
                        // Only Login forms get this handler, which refreshes the menus and status
                        // when the login window closes.
                        form.FormClosing += new FormClosingEventHandler(form_FormClosing);
                        break;
                    case FormTypes.Signing:
                        // The mode is set before Show, so the form is in Sign mode when it loads.
                        form = new frmSigning();
                        (form as frmSigning).Functionality = DataTypes.CapicomFunction.Sign;
                        break;
                    case FormTypes.SingVerification:
                        // Same form class as Sign, set to the verification mode.
                        form = new frmSigning();
                        (form as frmSigning).Functionality = DataTypes.CapicomFunction.Verifiy;
                        break;
                    case FormTypes.MultiConsolidation:
                        // Every consolidation-type window is the same form class; only the
                        // Functionality value set here tells them apart.
                        form = new frmConsolidation();
                        (form as frmConsolidation).Functionality = ConsolidationFunction.AllFilesInOneFile;
                        break;
                    case FormTypes.SigAndDataConsolidation:
                        form = new frmConsolidation();
                        (form as frmConsolidation).Functionality = ConsolidationFunction.DataAndSignatureInSingleFile;
                        break;
                    case FormTypes.STPFileToFTFormat:
                        form = new frmConsolidation();
                        (form as frmConsolidation).Functionality = ConsolidationFunction.STPFileToFTFormat;
                        break;
                    case FormTypes.DealXLSToCSV:
                        form = new frmConsolidation();
                        (form as frmConsolidation).Functionality = ConsolidationFunction.DealXLSToCSV;
                        break;
                    case FormTypes.DataConversion:
                        form = new frmConsolidation();
                        (form as frmConsolidation).Functionality = ConsolidationFunction.CSVToISO;
                        break;
                    case FormTypes.Navigator:
                        // The Navigator window is placed at the top left and sized once from the
                        // main client area minus 10 wide and 55 high: a 1014x668 client area gives
                        // 1004x613; it is not resized later.
                        form = new frmNavigator();
                        form.Left = 0;
                        form.Top = 0;
                        Rectangle r = new Rectangle();
                        r = this.ClientRectangle;
                        r.Height -= 55;
                        r.Width -= 10;
                        form.Size = r.Size;
                        form.FormClosing += new FormClosingEventHandler(objfrmNavigator_FormClosing);
                        break;
                    case FormTypes.Configuration:
                        // Configuration gets the Manager before StartUp, because StartUp runs
                        // here, ahead of the general Manager assignment after the switch.
                        form = new frmConfiguration();
                        (form as NavigatorBaseForm).Manager = m_Manager;
                        (form as frmConfiguration).StartUp();
                        form.FormClosing += new FormClosingEventHandler(objfrmConfig_FormClosing);
                        form.StartPosition = FormStartPosition.CenterScreen;
                        break;
                    case FormTypes.ReplaceReceiver:
                        form = new frmReplaceReceiver();
                        form.StartPosition = FormStartPosition.CenterScreen;
                        break;
                    case FormTypes.CSVToISO:
                        form = new frmCSVToISO();
                        form.StartPosition = FormStartPosition.CenterScreen;
                        break;
                    case FormTypes.ViewLogs:
                        form = new frmLogs();
                        form.FormClosing += new FormClosingEventHandler(objfrmLogs_FormClosing);
                        break;
                    case FormTypes.ChangePassword:
                        form = new frmChangePassword();
                        form.StartPosition = FormStartPosition.CenterScreen;
                        // The closing handler refreshes the status and menus after a password
                        // change.
                        form.FormClosing += new FormClosingEventHandler(m_ChangePassword_FormClosing);
                        break;
                    case FormTypes.ServiceManager:
                        form = new frmServiceManager();
                        form.StartPosition = FormStartPosition.CenterScreen;
                        break;

                }

                (form as NavigatorBaseForm).Manager = m_Manager;
                // The Navigator window keeps its own icon; every other child takes the main
                // window's icon.
                if (formType != FormTypes.Navigator)
                {
                    form.Icon = this.Icon;
                }
                // Making each form an MDI child keeps every tool window inside the main window's
                // client area.
                form.MdiParent = this;
                // This overrides any StartPosition set in the switch cases above.
                form.StartPosition = FormStartPosition.CenterScreen;
                
                // Show is non-modal and returns at once, so the caller gets the form back while it
                // is open.
                form.Show();
            }
            else
            {
                // Restores a minimized window, but also returns a maximized one to normal size,
                // before bringing it to the front.
                form.WindowState = FormWindowState.Normal;
                // Restores form if it is minimized
                form.BringToFront();
            }
            // Callers must store this return value; otherwise the next call creates a new window
            // instead of reusing this one.
            return form;

        }

        private void logiToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Opened by hand from the Tools menu; this reuses the same field as the login form
            // shown at load and after a failed auto-login.
            m_Login = (frmLogin)DisplayForm(m_Login, FormTypes.Login);
        }

        private void convertCSVToISOToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Both the Broker and FundHouse sets are joined, because the two enums spell the
            // CSV-to-ISO flag with different case.
            string strSubscribedFunctionality = LicenseConstants.Instance.BrokerSubscribedFunctionality.ToString() + "," + LicenseConstants.Instance.FundHouseSubscribedFunctionality.ToString();
            string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < SubscribedFunctionality.Length; i++)
            {
                // Both spellings are listed so either entity's flag opens the standalone CSV to
                // ISO form, not the consolidation-based one.
                if (SubscribedFunctionality[i].ToString().Trim() == "ConvertCSVToISO" || SubscribedFunctionality[i].ToString().Trim() == "ConvertCSVtoISO")
                {
                    m_CSVToISO = (frmCSVToISO)DisplayForm(m_CSVToISO, FormTypes.CSVToISO);
                    break;
                }
            }
        }

        private void replaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replace Receiver is opened only when the custodian set includes Consolidation, the
            // same flag that shows its menu item.
            string strSubscribedFunctionality = LicenseConstants.Instance.CustodianSubscribedFunctionality.ToString();
            string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < SubscribedFunctionality.Length; i++)
            {
                if (SubscribedFunctionality[i].ToString().Trim() == "Consolidation")
                {

                    m_ReplaceReceiver = (frmReplaceReceiver)DisplayForm(m_ReplaceReceiver, FormTypes.ReplaceReceiver);
                    break;
                }
            }
        }

        private void STPFileToFTFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // Only the broker set is read, and the Signing flag is what allows the STP-to-FT
                // conversion.
                string strSubscribedFunctionality = LicenseConstants.Instance.BrokerSubscribedFunctionality.ToString();
                string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < SubscribedFunctionality.Length; i++)
                {
                    if (SubscribedFunctionality[i].ToString().Trim() == "Signing")
                    {

                        ShowConsolidationForm(ConsolidationFunction.STPFileToFTFormat);

                        break;
                    }

                }
        }

        private void convertDealXLSToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the FundHouse set is read, and DealXLStoCSV is the flag that opens the
            // converter.
            string strSubscribedFunctionality = LicenseConstants.Instance.FundHouseSubscribedFunctionality.ToString();
            string[] SubscribedFunctionality = strSubscribedFunctionality.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < SubscribedFunctionality.Length; i++)
            {
                if (SubscribedFunctionality[i].ToString().Trim() == "DealXLStoCSV")
                {

                    ShowConsolidationForm(ConsolidationFunction.DealXLSToCSV);

                    break;
                }

            }
        }

        /// <summary>
        /// The Navigator menu item's handler: a visible Configuration window blocks opening the
        /// Navigator, mirroring the check in LoadConfiguration.
        /// </summary>
        private void tsmNavigator_Click(object sender, EventArgs e)
        {
            bool bDisplayNavForm = false;

            //In case Configuration Window is not open, display Navigator Window. In case Configuration Window is open, ask user to close it first
            if (objfrmConfig != null && !objfrmConfig.IsDisposed && !objfrmConfig.Disposing)
            {
                if (!objfrmConfig.Visible)
                {
                    bDisplayNavForm = true;
                }
                else
                {
                    // The flag stays false, so a live Navigator window is not brought forward
                    // either.
                    GenericMethods.GetMessageBox("Please close Configuration window first!", LicenseConstants.Instance.DisplayTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   
                }
            }
            else
            {
                bDisplayNavForm = true;
            }

            if (bDisplayNavForm)
            {
                // The stored instance is what the exit and logout code inspect to decide whether
                // Navigator is still open.
                objfrmNavigator = (frmNavigator)DisplayForm(objfrmNavigator, FormTypes.Navigator);
            }
        }

        private void changepwdStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reachable after an expired-password auto-login, which uses the same field, so
            // only one Change Password window exists at a time.
            m_ChangePassword = (frmChangePassword)DisplayForm(m_ChangePassword, FormTypes.ChangePassword);
        }

        private void servicemanagerStripMenuItem_Click(object sender, EventArgs e)
        {
            // Available only in service mode after login, since InitializeMenus hides this item
            // otherwise.
            m_ServiceManager = (frmServiceManager)DisplayForm(m_ServiceManager, FormTypes.ServiceManager);
        }

        #endregion

            
    }
}
