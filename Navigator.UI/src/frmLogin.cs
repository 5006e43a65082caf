/*
 * Runs the login dialog that checks a code and password on screen and sends them to the login URL
 * held in the license data. On success it saves the session to Configuration and LicenseConstants
 * and writes the password hash back into the license file. frmLogin_Load decodes license.lic into
 * m_LicenseXml, and UpdateInfo later rewrites the file from that same document, so Load must run
 * before a login succeeds. A click on Login goes to InitiateUpdate in the base form. UpdateInfo
 * hands its OperationResult to UpdatedEventHandler, and Updated expects that result wrapped in
 * UsableEventArgs, reading the server's comma-separated fields from its Message. m_CanClose is set
 * to false while an attempt is under way, and each exit path sets it back to true.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataTypes;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Diagnostics;
using System.Threading;

using Navigator.Common;
using Common;

#region Reference For APICOM
using CAPICOM;
#endregion Reference For APICOM

#endregion Using Directives

namespace Navigator.UI
{
    #region Class frmLogin
    /// <summary>
    /// Class for the Login Form
    /// </summary>
    public class frmLogin : NavigatorBaseForm
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmLogin()
        {
            m_LicenseString = string.Empty;
            InitializeComponent();
        }
        #endregion Constructor
        #region Interface Controls
        #region Declaration

        /// <summary>
        /// Container released in Dispose; InitializeComponent never assigns it, so the null check
        /// in Dispose is what keeps Dispose from failing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Password entry, masked with '*' and capped at 25 characters; special characters are
        /// allowed so the symbols accepted in ValidateOnSubmit can be typed.
        /// </summary>
        private ControlLibrary.RENBEMEXTextBox renbemexTextBoxPassword;
        private System.Windows.Forms.Label lblSTPGatePassword;
        /// <summary>
        /// Read-only, disabled display of the license entity code, filled in frmLogin_Load and
        /// never used to log in.
        /// </summary>
        private ControlLibrary.RENBEMEXTextBox renbemexTextBoxSTPGateCode;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Label lblSTPGateCode;
        
        /// <summary>
        /// Replace Entity code with Sub user Entity code
        /// </summary>
        private ControlLibrary.RENBEMEXTextBox txtSTPGateCodeNew;

        
        /// <summary>
        /// License document decoded in frmLogin_Load; UpdateInfo assumes it is loaded and has at
        /// least one STPPassword element.
        /// </summary>
        private string m_LicenseString;
        private XmlDocument m_LicenseXml;
        #endregion Declaration
        /// <summary>
        /// Handling Releasing for the controls of the This Interface
        /// </summary>
        /// <param name="disposing">
        /// Bool containing the booleing value
        /// </param>
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, that is, on an explicit
            // Dispose rather than from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer generated code
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSTPGateCodeNew = new ControlLibrary.RENBEMEXTextBox();
            this.lblSTPGateCode = new System.Windows.Forms.Label();
            this.renbemexTextBoxPassword = new ControlLibrary.RENBEMEXTextBox();
            this.lblSTPGatePassword = new System.Windows.Forms.Label();
            this.renbemexTextBoxSTPGateCode = new ControlLibrary.RENBEMEXTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.basePanel.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Margin = new System.Windows.Forms.Padding(4);
            this.basePanel.Size = new System.Drawing.Size(425, 281);
            // 
            // panelControls
            // 
            this.panelControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.panelControls.Controls.Add(this.groupBox2);
            this.panelControls.Margin = new System.Windows.Forms.Padding(4);
            this.panelControls.Size = new System.Drawing.Size(425, 248);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 248);
            this.statusPanel.Margin = new System.Windows.Forms.Padding(4);
            this.statusPanel.Size = new System.Drawing.Size(425, 33);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.groupBox1.Controls.Add(this.txtSTPGateCodeNew);
            this.groupBox1.Controls.Add(this.lblSTPGateCode);
            this.groupBox1.Controls.Add(this.renbemexTextBoxPassword);
            this.groupBox1.Controls.Add(this.lblSTPGatePassword);
            this.groupBox1.Controls.Add(this.renbemexTextBoxSTPGateCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(409, 178);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtSTPGateCodeNew
            // 
            this.txtSTPGateCodeNew.AllowBlanks = false;
            this.txtSTPGateCodeNew.AllowCopyPaste = false;
            this.txtSTPGateCodeNew.AllowMouseHover = true;
            this.txtSTPGateCodeNew.AllowSpace = false;
            this.txtSTPGateCodeNew.AllowSpecialChars = false;
            this.txtSTPGateCodeNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.txtSTPGateCodeNew.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSTPGateCodeNew.Decorator = ControlLibrary.DecoratorType.None;
            this.txtSTPGateCodeNew.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;
            this.txtSTPGateCodeNew.Location = new System.Drawing.Point(175, 31);
            this.txtSTPGateCodeNew.Margin = new System.Windows.Forms.Padding(4);
            this.txtSTPGateCodeNew.MaxCharLength = 12;
            this.txtSTPGateCodeNew.MaxLength = 12;
            this.txtSTPGateCodeNew.Name = "txtSTPGateCodeNew";
            this.txtSTPGateCodeNew.Precision = ((byte)(2));
            this.txtSTPGateCodeNew.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTPGateCodeNew.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtSTPGateCodeNew.PromptText = "";
            this.txtSTPGateCodeNew.SelectTextOnEnter = true;
            this.txtSTPGateCodeNew.Size = new System.Drawing.Size(215, 24);
            this.txtSTPGateCodeNew.TabIndex = 2;
            // 
            // lblSTPGateCode
            // 
            this.lblSTPGateCode.AutoSize = true;
            this.lblSTPGateCode.Location = new System.Drawing.Point(23, 35);
            this.lblSTPGateCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSTPGateCode.Name = "lblSTPGateCode";
            this.lblSTPGateCode.Size = new System.Drawing.Size(110, 17);
            this.lblSTPGateCode.TabIndex = 1;
            this.lblSTPGateCode.Text = "STP-&Gate Code :";
            this.lblSTPGateCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // renbemexTextBoxPassword
            // 
            this.renbemexTextBoxPassword.AllowBlanks = false;
            this.renbemexTextBoxPassword.AllowCopyPaste = false;
            this.renbemexTextBoxPassword.AllowMouseHover = false;
            this.renbemexTextBoxPassword.AllowSpace = false;
            this.renbemexTextBoxPassword.AllowSpecialChars = true;
            this.renbemexTextBoxPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.renbemexTextBoxPassword.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTextBoxPassword.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;
            this.renbemexTextBoxPassword.Location = new System.Drawing.Point(175, 78);
            this.renbemexTextBoxPassword.Margin = new System.Windows.Forms.Padding(4);
            this.renbemexTextBoxPassword.MaxCharLength = 25;
            this.renbemexTextBoxPassword.MaxLength = 25;
            this.renbemexTextBoxPassword.Name = "renbemexTextBoxPassword";
            this.renbemexTextBoxPassword.PasswordChar = '*';
            this.renbemexTextBoxPassword.Precision = ((byte)(2));
            this.renbemexTextBoxPassword.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBoxPassword.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBoxPassword.PromptText = "";
            this.renbemexTextBoxPassword.SelectTextOnEnter = true;
            this.renbemexTextBoxPassword.Size = new System.Drawing.Size(215, 24);
            this.renbemexTextBoxPassword.TabIndex = 4;
            // 
            // lblSTPGatePassword
            // 
            this.lblSTPGatePassword.AutoSize = true;
            this.lblSTPGatePassword.Location = new System.Drawing.Point(23, 82);
            this.lblSTPGatePassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSTPGatePassword.Name = "lblSTPGatePassword";
            this.lblSTPGatePassword.Size = new System.Drawing.Size(136, 17);
            this.lblSTPGatePassword.TabIndex = 3;
            this.lblSTPGatePassword.Text = "STP-Gate Passwor&d :";
            this.lblSTPGatePassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // renbemexTextBoxSTPGateCode
            // 
            this.renbemexTextBoxSTPGateCode.AllowBlanks = true;
            this.renbemexTextBoxSTPGateCode.AllowCopyPaste = false;
            this.renbemexTextBoxSTPGateCode.AllowMouseHover = true;
            this.renbemexTextBoxSTPGateCode.AllowSpace = false;
            this.renbemexTextBoxSTPGateCode.AllowSpecialChars = false;
            this.renbemexTextBoxSTPGateCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.renbemexTextBoxSTPGateCode.Decorator = ControlLibrary.DecoratorType.None;
            this.renbemexTextBoxSTPGateCode.Enabled = false;
            this.renbemexTextBoxSTPGateCode.InputTypes = ControlLibrary.AllowedInputTypes.AlphaNumeric;
            this.renbemexTextBoxSTPGateCode.Location = new System.Drawing.Point(175, 128);
            this.renbemexTextBoxSTPGateCode.Margin = new System.Windows.Forms.Padding(4);
            this.renbemexTextBoxSTPGateCode.MaxCharLength = 15;
            this.renbemexTextBoxSTPGateCode.Name = "renbemexTextBoxSTPGateCode";
            this.renbemexTextBoxSTPGateCode.Precision = ((byte)(2));
            this.renbemexTextBoxSTPGateCode.PromptFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renbemexTextBoxSTPGateCode.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.renbemexTextBoxSTPGateCode.PromptText = "";
            this.renbemexTextBoxSTPGateCode.ReadOnly = true;
            this.renbemexTextBoxSTPGateCode.SelectTextOnEnter = false;
            this.renbemexTextBoxSTPGateCode.Size = new System.Drawing.Size(215, 24);
            this.renbemexTextBoxSTPGateCode.TabIndex = 0;
            this.renbemexTextBoxSTPGateCode.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 132);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Entity Code :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonCancel);
            this.groupBox2.Controls.Add(this.buttonLogin);
            this.groupBox2.Location = new System.Drawing.Point(8, 186);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(409, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = global::Navigator.UI.Properties.Resources.button_bg1;
            this.buttonCancel.Location = new System.Drawing.Point(208, 18);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.BackgroundImage = global::Navigator.UI.Properties.Resources.button_bg1;
            this.buttonLogin.Location = new System.Drawing.Point(100, 18);
            this.buttonLogin.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(100, 30);
            this.buttonLogin.TabIndex = 5;
            this.buttonLogin.Text = "&Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 281);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.Text = "";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Controls.SetChildIndex(this.basePanel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.basePanel.ResumeLayout(false);
            this.panelControls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
        #endregion Interface Controls

        #region Events
        #region Form Load Event
        /// <summary>
        /// Sets up the form from the license. For broker, fund house and custodian entities, when
        /// the license lacks the matching sub-user flag, the code box is filled with the entity
        /// code and disabled, so only that code can be used. Otherwise any code may be typed.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            this.statusPanel.BackColor = Color.Gainsboro;
            this.statusStrip.BackColor = Color.FromArgb(191, 200, 215);
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
            {
                // The mask-and-compare is true when the flag bit is absent; for a broker license
                // without ALLOW_SUB_USERS_BROKER, the box is locked to the entity code.
                if ((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerModuleFunctionality.ALLOW_SUB_USERS_BROKER) != BrokerModuleFunctionality.ALLOW_SUB_USERS_BROKER)
                {
                    txtSTPGateCodeNew.Text = LicenseConstants.Instance.EntityCode;
                    txtSTPGateCodeNew.Enabled = false;
                }
            }

            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.UTIAMC)
            {
                if ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundHouseModuleFunctionality.ALLOW_SUB_USERS_UTIAMC) != FundHouseModuleFunctionality.ALLOW_SUB_USERS_UTIAMC)
                {
                    txtSTPGateCodeNew.Text = LicenseConstants.Instance.EntityCode;
                    txtSTPGateCodeNew.Enabled = false;
                }
            }

            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.CUSTODIAN)
            {
                if ((LicenseConstants.Instance.CustodianSubscribedFunctionality & CustodianModuleFunctionality.ALLOW_SUB_USERS_CUSTODIAN) != CustodianModuleFunctionality.ALLOW_SUB_USERS_CUSTODIAN)
                {
                    txtSTPGateCodeNew.Text = LicenseConstants.Instance.EntityCode;
                    txtSTPGateCodeNew.Enabled = false;
                }
            }
            
            // Filled for every entity type, whether or not the editable box was locked.
            renbemexTextBoxSTPGateCode.Text = LicenseConstants.Instance.EntityCode;

            txtSTPGateCodeNew.Focus();

            // Reads license.lic from the application folder; Read returns an object array whose
            // first element is the payload bytes, decoded as ASCII. There is no try here, so a
            // missing or unreadable file raises out of the Load handler.
            EncryptedXMLReader licenseReader = new EncryptedXMLReader(GenericFunctions.ApplicationPath + @"\license.lic");
            string licenseDataXml = Encoding.ASCII.GetString(((object[])licenseReader.Read())[0] as byte[]);
            licenseReader.Close();
            m_LicenseXml = new XmlDocument();
            // Assigning InnerXml parses the text; the document is kept so UpdateInfo can change
            // the STPPassword element and write it back.
            m_LicenseXml.InnerXml = licenseDataXml;
        }
        #endregion

        #region Login Button Click Event
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // Marks a login attempt as under way; the rejection path below and UpdateInfo's
            // finally block set it back.
            m_CanClose = false;

            // When service mode is on and the named Windows service is running, only the code the
            // service was logged in with may log in. The typed code is trimmed and upper-cased
            // before the comparison, so " abc" is compared as "ABC".
            if (Configuration.Instance.WindowsServiceEnabled)
            {
                if (GenericFunctions.IsServiceRunning("STPGate Navigator")) //if service is running and user other than that logged in service try to login
                {
                    if (Configuration.Instance.ServiceLoggedInUserCode != txtSTPGateCodeNew.Text.ToString().Trim().ToUpper())
                    {
                        GenericMethods.GetMessageBox("STPGate Navigator Service is currently running with different user credentials. Kindly stop the service before proceeding further.",
                        "Connect To Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_CanClose = true;
                        return;
                    }
                }
            }
            // Inherited entry point that starts the base form's submit sequence.
            InitiateUpdate();
        }
        #endregion

        #region Cancel Button Click
        /// <summary>
        /// Close the form when the Cancel Button Clicked
        /// </summary>
        /// <param name="sender">
        /// Object that handle the Method
        /// </param>
        /// <param name="e">
        /// Event parameter that ...
        /// </param>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion Cancel Button Click
        #endregion Events

        #region User Defined Method

        #region Validate On Submit
        /// <summary>
        /// Checks, in this order, that the code is not blank, the password is not blank, the
        /// password is at least 8 characters, and every password character is allowed. The first
        /// failing check shows a message box and makes the result false. On every path the out
        /// values end as null and empty, so the message box is the only place the reason appears.
        /// </summary>
        protected override bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
        {
            bool close = true;
            if (txtSTPGateCodeNew.Text.ToString().Trim() == string.Empty)
            {
                GenericMethods.GetMessageBox("STP-Gate Code cannot be left blank.", "Connect To Server",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errrorString = "STP-Gate Code cannot be left blank.";
                close = false;
            }
            else if (renbemexTextBoxPassword.Text.ToString().Trim() == string.Empty)
            {
                GenericMethods.GetMessageBox("STP-Gate password cannot be left blank.", "Connect To Server",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errrorString = "STP-Gate password cannot be left blank.";
                close = false;
            }

            else if (renbemexTextBoxPassword.Text.ToString().Length < 8)
            {
                GenericMethods.GetMessageBox("Password should not be less than 8 Characters.", "Connect To Server",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errrorString = "Password should not be less than 8 Characters.";
                close = false;
            }
            else
            {
                string passwordString = renbemexTextBoxPassword.Text;
                int noOfInvalidChar = 0;
                // Counts characters that are not a letter, not a digit and not one of the twelve
                // listed symbols. Char.IsLetter accepts any Unicode letter. "Pass-word1" counts 1
                // for '-' and is rejected.
                for (int index = 0; index < passwordString.Length; index++)
                {
                    char password = passwordString[index];

                    if (!Char.IsLetter(passwordString[index]))
                    {
                        if (!Char.IsDigit(passwordString[index]))
                        {
                            if ((password != '~') && (password != '!') && (password != '@') && (password != '#') && (password != '$') && (password != '%') && (password != '^') && (password != '&') && (password != '*') && (password != '_') && (password != '+') && (password != '='))
                            {
                                noOfInvalidChar++;
                            }
                        }
                    }

                }

                if (noOfInvalidChar > 0)
                {
                    GenericMethods.GetMessageBox("Invalid character(s) in Password.", "Connect To Server",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    errrorString = "Invalid character(s) in Password.";
                    close = false;
                }
            }

            errorCtrl = null;
            errrorString = string.Empty;
            m_CanClose = true;
            return close;
        }
        #endregion

        #region SetFocusAfterRefresh
        /// <summary>
        /// Set focus on Username Textbox
        /// </summary>
        public override void SetFocusAfterRefresh()
        {
            // Empties and focuses the code box after the base refresh, so the next attempt starts
            // from a blank code.
            base.SetFocusAfterRefresh();
            txtSTPGateCodeNew.Clear();
            txtSTPGateCodeNew.Focus();
        }
        #endregion

        #region To Disable Controls after validation and before reaching database
        protected override void SetFocusAfterUpdate()
        {
            base.SetFocusAfterUpdate();
        }

        /// <summary>
        /// After a failed validation, only the password is cleared; the typed code is kept.
        /// </summary>
        protected override void SetFoucusAfterFailedValidation()
        {
            base.SetFoucusAfterFailedValidation();
            renbemexTextBoxPassword.Clear();
            renbemexTextBoxPassword.Focus();
        }
        #endregion

        #region Lock Controls
        /// <summary>
        /// Disables both buttons and the code box while a request is in flight; the password box is
        /// not touched here.
        /// </summary>
        protected override void LockControls()
        {
            base.LockControls();
            this.buttonCancel.Enabled = false;
            this.buttonLogin.Enabled = false;
            this.txtSTPGateCodeNew.Enabled = false;
        }
        #endregion Lock Controls

        #region UnLock Controls
        /// <summary>
        /// Re-enables the same controls and allows the form to close again.
        /// </summary>
        protected override void UnLockControls()
        {
            base.UnLockControls();
            m_CanClose = true;
            this.buttonCancel.Enabled = true;
            this.buttonLogin.Enabled = true;
            this.txtSTPGateCodeNew.Enabled = true;
        }
        #endregion UnLock Controls


        #region UpdateInfo
        /// <summary>
        /// Builds the login request, sends it, and handles the result. The password is hashed
        /// together with the upper-cased code, packed into one encrypted PARAM value with license
        /// and machine details, and appended to the license login URL. On success, the session
        /// state and license file are updated. On password expiry, the change-password form can be
        /// opened. Any other failure shows the server's message.
        /// </summary>
        protected override void UpdateInfo(object sender, EventArgs e)
        {
            OperationResult result = new OperationResult(false);
            
            try
            {
                LogsMessage msg = new LogsMessage();
                // Set before the request, so it holds the last code tried even when the login
                // fails.
                Program.STPGATECode = txtSTPGateCodeNew.Text.ToString().Trim().ToUpper();
                string passwordHash = null;
                string txtPassword = renbemexTextBoxPassword.Text.ToString().Trim();
                if (txtPassword != null)
                {
                    // The hash input is the trimmed password followed by the upper-cased code, so
                    // "secret12" under "ABC1" hashes "secret12ABC1"; the same password under
                    // another code gives a different hash.
                    string hashString = txtPassword.ToString().Trim() + Program.STPGATECode;
                    passwordHash = HashPasswordForDBase(hashString);
                }

                string loginUserDetail = (System.Environment.UserDomainName == null ? "" : System.Environment.UserDomainName + @"\")
                    + System.Environment.UserName;

                // All parameters are joined as name=value pairs with '&', and the whole string is
                // passed through AESEncryptDecrypt.Cryptic before being placed after "?PARAM=".
                string loginString = "?PARAM=" + AESEncryptDecrypt.Cryptic("STPCode=" + txtSTPGateCodeNew.Text.ToString().Trim().ToUpper()
                    + "&SegmentType=" + LicenseConstants.Instance.SegmentType
                    + "&U=" + LicenseConstants.Instance.EntityCode + "&ET="
                    + Convert.ToInt32(LicenseConstants.Instance.EntityType) + "&STPPwd=" + passwordHash
                    + "&VER=" + Configuration.Instance.Version.ToString()
                    + "&SN=" + Configuration.Instance.SerialNo
                    + "&MAC=" + Configuration.Instance.MACAddress
                    + "&AC=" + loginUserDetail, true);
                string url = LicenseConstants.Instance.LoginURL + loginString;
                result = Transceiver.CheckLoginStatus(url);

                
                if (result.Success)
                {
                    // Typed code equal to the license entity code, ignoring case and surrounding
                    // spaces, marks the main entity user; any other code marks a sub-user.
                    if (txtSTPGateCodeNew.Text.ToString().Trim().ToUpper().Equals(LicenseConstants.Instance.EntityCode.Trim().ToUpper()))
                    {
                        LicenseConstants.Instance.IsSubUser = false;
                    }
                    else
                    {
                        LicenseConstants.Instance.IsSubUser = true;
                    }

                    Configuration.Instance.STPGateCode = txtSTPGateCodeNew.Text.ToString().Trim().ToUpper();
                    Configuration.Instance.LogSTPGateCode = txtSTPGateCodeNew.Text.ToString().Trim().ToUpper();
                    Configuration.Instance.IsLogged = true;
                    LicenseConstants.Instance.STPPassword = passwordHash;
                    // The first STPPassword element receives the new hash so the rewritten license
                    // matches LicenseConstants.STPPassword.
                    m_LicenseXml.GetElementsByTagName("STPPassword")[0].InnerText = passwordHash;
                    // Configuration is saved before the license is written. If the write below
                    // fails, the saved state keeps IsLogged true, and the method returns without
                    // raising UpdatedEventHandler.
                    Configuration.Instance.Save();

                    try
                    {
                        EncryptedXMLWriter licenseWriter = new EncryptedXMLWriter(GenericFunctions.ApplicationPath + @"\license.lic");
                        licenseWriter.Write(m_LicenseXml);
                        licenseWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        GenericMethods.GetMessageBox("Error while writing data in XML File : " + ex.Message.ToString(), "Navigator Utility",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogsMessage log = new LogsMessage();
                        log.DisplayMessage = "Please check your License. Error : " + ex.Message;
                        log.LogMessageType = STPConstants.LogMessageType.ERROR;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(log));
                        return;
                    }

                    // Base handling runs only after both files are persisted.
                    base.UpdateInfo(sender, e);

                    m_CanClose = true;
                    base.ShowMessageBoxOnCLosing = false;
                    // Passes the result on; Updated reads its Message for the portal URLs.
                    UpdatedEventHandler(null, new UsableEventArgs(result));
                    msg.DisplayMessage = "Login Successful for " + Configuration.Instance.STPGateCode;
                }
                else
                {
                    msg.DisplayMessage = "Login Failed for " + txtSTPGateCodeNew.Text.ToString().Trim().ToUpper();

                    // An expiry reply is read as comma-separated text: the expiry sentence first,
                    // then the change-password URL and the complexity rule. For "Your Password is
                    // Expired.,A,B", iSTPCode is 0 and the first comma is at 25. The dialog then
                    // shows "Your Password is Expired.", ChangePasswordURL becomes "A" and
                    // PasswordComplexityCheck becomes "B".
                    if (result.ErrorMsg.Contains("Your Password is Expired."))
                    {
                        string[] urlVariables = new string[4];
                        urlVariables = result.ErrorMsg.Split(',');

                        PartialLicenseConstantsURL(urlVariables);
                        int iSTPCode = result.ErrorMsg.IndexOf("Your Password is Expired.");
                        int iPasswordExpired = result.ErrorMsg.IndexOf(",");
                        string sMessage = result.ErrorMsg.Substring(iSTPCode, iPasswordExpired - iSTPCode);

                        DialogResult dlgResult = GenericMethods.GetMessageBox(sMessage, LicenseConstants.Instance.DisplayTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dlgResult == DialogResult.Yes)
                        {
                            // On Yes, the code is kept for the change-password form, which opens
                            // as a child of the same MDI parent with the same Manager before this
                            // form closes.
                            Configuration.Instance.STPGateCode = txtSTPGateCodeNew.Text.ToString().Trim().ToUpper();

                            frmChangePassword changePassword = new frmChangePassword();
                            changePassword.Manager = this.Manager;
                            changePassword.MdiParent = this.MdiParent;
                            changePassword.StartPosition = FormStartPosition.CenterScreen;
                            changePassword.Show();

                            m_CanClose = true;
                            base.ShowMessageBoxOnCLosing = false;
                            this.Close();
                        }
                    }
                    else
                    {
                        // Shows the server message with the "ERROR : Login Failure : " prefix
                        // removed.
                        GenericMethods.GetMessageBox(result.Message.Replace("ERROR : Login Failure : ", ""), "Connect To Server",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Runs for every failure, including after the change-password branch has
                    // closed the form; it marks the user logged out and clears the password.
                    base.UpdateInfo(sender, e);
                    Configuration.Instance.IsLogged = false;
                    UpdatedEventHandler(null, new UsableEventArgs(result));
                    renbemexTextBoxPassword.Clear();
                }

                // One INFO entry records the success or failure text for the code that was tried.
                msg.LogMessageType = STPConstants.LogMessageType.INFO;
                msg.ModuleName = "Navigator";
                msg.ClassName = "frmLogin.cs";
                msg.MethodName = "UpdateInfo()";
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(msg));

                // Only after a successful login in service mode is the service configuration
                // updated for "Login"; a failure there is reported and logged.
                if (Configuration.Instance.WindowsServiceEnabled && result.Success)
                {
                    try
                    {
                        GenericFunctions.UpdateServiceConfig("Login");
                    }
                    catch (Exception ex)
                    {
                        GenericMethods.GetMessageBox("Error while updating ServiceConfig File : " + ex.Message.ToString(), "Navigator Utility",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogsMessage log = new LogsMessage();
                        log.DisplayMessage = "Please check your ServiceConfig file. Module : Login, Error : " + ex.Message;
                        log.LogMessageType = STPConstants.LogMessageType.ERROR;
                        this.Manager.LogsAddedMethod(null, new UsableEventArgs(log));
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                LogsMessage log = new LogsMessage();
                log.DisplayMessage = "Error in Login Page";
                log.LogMessageType = STPConstants.LogMessageType.ERROR;
                log.Exception = ex.Message.ToString();
                log.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                log.ModuleName = "Navigator";
                log.ClassName = "frmLogin.cs";
                log.MethodName = "UpdateInfo()";
                result.Message = ex.Message.ToString();

                base.UpdateInfo(sender, e);
                UpdatedEventHandler(null, new UsableEventArgs(result));
                renbemexTextBoxPassword.Focus();

                LogsMessage msg = new LogsMessage();
                msg.DisplayMessage = result.Message;
                msg.LogMessageType = STPConstants.LogMessageType.INFO;
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(msg));
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns, so the form can always close
                // after an attempt.
                m_CanClose = true;
            }
        }
        #endregion


        #region HashPasswordForDBase
        /// <summary>
        /// Hashes the string with SHA-1 through a CAPICOM HashedData object and returns the Value
        /// string CAPICOM produces; it holds no state and is static.
        /// </summary>
        public static string HashPasswordForDBase(string strPassword)
        {
            HashedData objHashedData = new HashedDataClass();
            objHashedData.Algorithm = CAPICOM_HASH_ALGORITHM.CAPICOM_HASH_ALGORITHM_SHA1;
            objHashedData.Hash(strPassword);
            string result = objHashedData.Value;
            return result;
        }
        #endregion HashPasswordForDBase

        #region Updated
        /// <summary>
        /// On success, closes the form, marks the user logged in, and maps the comma-separated
        /// server Message onto LicenseConstants. A cast or other exception is logged, and
        /// base.Updated is then skipped.
        /// </summary>
        protected override void Updated(object sender, EventArgs e)
        {
            try
            {
                UsableEventArgs eventArgs = (UsableEventArgs)e;
                OperationResult result = (OperationResult)eventArgs.Args;

                if (result.Success)
                {
                    ClosForm();
                    Configuration.Instance.IsLogged = true;
                    string[] urlVariables = new string[11];
                    urlVariables = result.Message.Split(',');
                    LicenseConstantsURL(urlVariables);
                }
                base.Updated(sender, e);
            }
            catch (Exception ex)
            {
                LogsMessage log = new LogsMessage();
                log.DisplayMessage = "Error in Login Page";
                log.LogMessageType = STPConstants.LogMessageType.ERROR;
                log.Exception = ex.Message.ToString();
                log.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                log.ModuleName = "Navigator";
                log.ClassName = "frmLogin.cs";
                log.MethodName = "Updated()";
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(log));
            }
        }
        #endregion

        #region LicenseConstantsURL
        /// <summary>
        /// Maps fields by position: indexes 1–7 are portal URLs, 8 is the entity id, 10 the
        /// download flag, 11 the user id, and 12–16 filter URLs, the change-password URL and the
        /// complexity rule. Indexes 0 and 9 are not read. A Message with fewer than 17 fields, or a
        /// non-numeric id, throws part-way; the error is logged, and the fields assigned before
        /// that point stay set.
        /// </summary>
        private void LicenseConstantsURL(string[] URLDetails)
        {
            try
            {
                LicenseConstants.Instance.UploadPortalURL = URLDetails[1].ToString().Trim();
                LicenseConstants.Instance.ZipUploadPortalURL = URLDetails[2].ToString().Trim();
                LicenseConstants.Instance.UploadStatusURL = URLDetails[3].ToString().Trim();
                LicenseConstants.Instance.DownloadPortalURL = URLDetails[4].ToString().Trim();
                LicenseConstants.Instance.InboxDownloadPortalURL = URLDetails[5].ToString().Trim();
                LicenseConstants.Instance.CSVDownloadPortalURL = URLDetails[6].ToString().Trim();
                LicenseConstants.Instance.TickerInfoURL = URLDetails[7].ToString().Trim();
                LicenseConstants.Instance.EntityId = int.Parse(URLDetails[8].ToString().Trim());
                LicenseConstants.Instance.IsNavigatorDownload = Int16.Parse(URLDetails[10].ToString().Trim());
                LicenseConstants.Instance.UserId = int.Parse(URLDetails[11].ToString().Trim());
                LicenseConstants.Instance.InboxFilterURL = URLDetails[12].ToString().Trim();
                LicenseConstants.Instance.UploadStatusFilterURL=URLDetails[13].ToString().Trim();
                LicenseConstants.Instance.CHFileStatusFilterURL=URLDetails[14].ToString().Trim();
                LicenseConstants.Instance.ChangePasswordURL = URLDetails[15].ToString().Trim();
                LicenseConstants.Instance.PasswordComplexityCheck = URLDetails[16].ToString().Trim();
            }
            catch (Exception ex)
            {
                LogsMessage log = new LogsMessage();
                log.DisplayMessage = "Error in Login Page";
                log.LogMessageType = STPConstants.LogMessageType.ERROR;
                log.Exception = ex.Message.ToString();
                log.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                log.ModuleName = "Navigator";
                log.ClassName = "frmLogin.cs";
                log.MethodName = "LicenseConstantsURL()";
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(log));
            }

        }
        #endregion LicenseConstantsURL

        #region Partial LicenseConstantsURL
        /// <summary>
        /// Used on the expiry path, where the reply carries only the change-password URL and the
        /// complexity rule at indexes 1 and 2.
        /// </summary>
        private void PartialLicenseConstantsURL(string[] URLDetails)
        {
            try
            {
                LicenseConstants.Instance.ChangePasswordURL = URLDetails[1].ToString().Trim();
                LicenseConstants.Instance.PasswordComplexityCheck = URLDetails[2].ToString().Trim();
            }
            catch (Exception ex)
            {
                LogsMessage log = new LogsMessage();
                log.DisplayMessage = "Error in Login Page";
                log.LogMessageType = STPConstants.LogMessageType.ERROR;
                log.Exception = ex.Message.ToString();
                log.ExceptionTime = System.DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                log.ModuleName = "Navigator";
                log.ClassName = "frmLogin.cs";
                log.MethodName = "PartialLicenseConstantsURL()";
                this.Manager.LogsAddedMethod(null, new UsableEventArgs(log));
            }

        }
        #endregion Partial LicenseConstantsURL
        #endregion

        /// <summary>
        /// The title names the server host when LoginURL parses as an absolute URI. Authority
        /// includes a non-default port, so host h on port 8443 gives "Connect To Server : h:8443".
        /// </summary>
        public override string ViewName
        {
            get
            {
                Uri myUri;
                if (Uri.TryCreate(LicenseConstants.Instance.LoginURL.ToString(), UriKind.Absolute, out myUri))
                { 
                    return "Connect To Server : " + myUri.Authority.ToString();
                    
                }
                return "Connect To Server";
               
            }
        }

    }
    #endregion Class frmLogin
}
