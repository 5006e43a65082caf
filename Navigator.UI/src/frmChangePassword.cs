using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Navigator.Common;

namespace Navigator.UI
{
    /// <summary>
    /// Change Password: sends the old and new password hashes of the logged (or expired) STP-Gate
    /// code to LicenseConstants.ChangePasswordURL, the same way frmLogin sends a login (an
    /// encrypted PARAM, answered through Transceiver.CheckLoginStatus). The new password follows
    /// frmLogin's rules (8 characters at least, letters, digits and ~!@#$%^&amp;*_+=); when the
    /// server's PasswordComplexityCheck is on ("1", "Y" or "TRUE") it must also hold an upper-case
    /// and a lower-case letter, a digit and one of those special characters.
    /// </summary>
    public class frmChangePassword : NavigatorBaseForm
    {
        /// <summary>
        /// Only these symbols are accepted besides letters and digits. A space or any other symbol
        /// fails as an invalid character, whether or not complexity checking is on.
        /// </summary>
        private const string SPECIAL_CHARACTERS = "~!@#$%^&*_+=";

        private Label lblCode;
        private Label lblOldPassword;
        private Label lblNewPassword;
        private Label lblConfirmPassword;
        private TextBox txtSTPGateCode;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private Button buttonSubmit;
        private Button buttonCancel;

        public frmChangePassword()
            : base()
        {
            InitializeComponent();
        }

        public override string ViewName
        {
            get { return "Change Password"; }
        }

        private void InitializeComponent()
        {
            this.lblCode = new Label();
            this.lblOldPassword = new Label();
            this.lblNewPassword = new Label();
            this.lblConfirmPassword = new Label();
            this.txtSTPGateCode = new TextBox();
            this.txtOldPassword = new TextBox();
            this.txtNewPassword = new TextBox();
            this.txtConfirmPassword = new TextBox();
            this.buttonSubmit = new Button();
            this.buttonCancel = new Button();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();

            Label[] labels = { lblCode, lblOldPassword, lblNewPassword, lblConfirmPassword };
            TextBox[] boxes = { txtSTPGateCode, txtOldPassword, txtNewPassword, txtConfirmPassword };
            string[] captions = { "STP-Gate Code", "Old Password", "New Password", "Confirm Password" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(20, 24 + i * 32);
                labels[i].Text = captions[i];
                boxes[i].Location = new Point(150, 20 + i * 32);
                boxes[i].Size = new Size(180, 20);
                boxes[i].MaxLength = 20;
                boxes[i].TabIndex = i;
                if (i > 0)
                {
                    boxes[i].PasswordChar = '*';
                }
                this.panelControls.Controls.Add(labels[i]);
                this.panelControls.Controls.Add(boxes[i]);
            }
            this.txtSTPGateCode.Name = "txtSTPGateCode";
            this.txtSTPGateCode.ReadOnly = true;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.Location = new Point(150, 152);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new Size(85, 25);
            this.buttonSubmit.TabIndex = 4;
            this.buttonSubmit.Text = "&Submit";
            this.buttonSubmit.Click += new EventHandler(this.buttonSubmit_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(245, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(85, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.panelControls.Controls.Add(this.buttonSubmit);
            this.panelControls.Controls.Add(this.buttonCancel);
            // 
            // frmChangePassword
            // 
            this.ClientSize = new Size(360, 225);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmChangePassword";
            this.Load += new EventHandler(this.frmChangePassword_Load);
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            txtSTPGateCode.Text = (Configuration.Instance.STPGateCode ?? string.Empty).Trim().ToUpper();
            txtOldPassword.Focus();
        }

        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            InitiateUpdate();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>True when the server asks for complex passwords.</summary>
        private static bool IsComplexityChecked
        {
            get
            {
                string check = (LicenseConstants.Instance.PasswordComplexityCheck ?? string.Empty).Trim().ToUpper();
                // A null setting counts as off. Case and surrounding spaces are ignored.
                return check == "1" || check == "Y" || check == "TRUE";
            }
        }

        protected override bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
        {
            string newPassword = txtNewPassword.Text;
            errorCtrl = null;
            errrorString = string.Empty;

            if (txtOldPassword.Text.Trim() == string.Empty || newPassword.Trim() == string.Empty)
            {
                // When both fields are blank, the error points at the old password.
                errorCtrl = txtOldPassword.Text.Trim() == string.Empty ? txtOldPassword : txtNewPassword;
                errrorString = "Password cannot be left blank.";
            }
            else if (newPassword.Length < 8)
            {
                errorCtrl = txtNewPassword;
                errrorString = "Password should not be less than 8 Characters.";
            }
            else if (newPassword != txtConfirmPassword.Text)
            {
                errorCtrl = txtConfirmPassword;
                errrorString = "New Password and Confirm Password do not match.";
            }
            else
            {
                bool upper = false, lower = false, digit = false, special = false, invalid = false;
                // Each character counts in the first class it matches. Char.IsUpper, IsLower and
                // IsDigit accept any Unicode letter or decimal digit, not only ASCII ones.
                foreach (char c in newPassword)
                {
                    if (Char.IsUpper(c)) upper = true;
                    else if (Char.IsLower(c)) lower = true;
                    else if (Char.IsDigit(c)) digit = true;
                    else if (SPECIAL_CHARACTERS.IndexOf(c) >= 0) special = true;
                    else invalid = true;
                }
                if (invalid)
                {
                    errorCtrl = txtNewPassword;
                    errrorString = "Invalid character(s) in Password.";
                }
                else if (IsComplexityChecked && !(upper && lower && digit && special))
                {
                    errorCtrl = txtNewPassword;
                    errrorString = "Password must contain an upper case letter, a lower case letter, a digit and one of " + SPECIAL_CHARACTERS;
                }
            }

            // StartValidation shows errrorString when errorCtrl is set.
            return errorCtrl == null;
        }

        /// <summary>
        /// Submit and Cancel stay disabled while the request runs, so neither can be pressed during
        /// it.
        /// </summary>
        protected override void LockControls()
        {
            base.LockControls();
            buttonSubmit.Enabled = false;
            buttonCancel.Enabled = false;
        }

        protected override void UnLockControls()
        {
            base.UnLockControls();
            buttonSubmit.Enabled = true;
            buttonCancel.Enabled = true;
        }

        protected override void UpdateInfo(object sender, EventArgs e)
        {
            // The result starts as a failure so that the catch path reports one, carrying the
            // exception text as its message.
            OperationResult result = new OperationResult(false);
            LogsMessage msg = new LogsMessage();
            string code = txtSTPGateCode.Text.Trim().ToUpper();
            try
            {
                // Each hash covers the password followed by the upper-cased code, so "Pass@123"
                // for code "AB1" is hashed as "Pass@123AB1". The code must be trimmed and
                // upper-cased the same way here as in Load, or the hashes will not match.
                string oldHash = frmLogin.HashPasswordForDBase(txtOldPassword.Text.Trim() + code);
                string newHash = frmLogin.HashPasswordForDBase(txtNewPassword.Text.Trim() + code);
                string param = "?PARAM=" + AESEncryptDecrypt.Cryptic("STPCode=" + code
                    + "&OldPwd=" + oldHash + "&NewPwd=" + newHash, true);
                result = Transceiver.CheckLoginStatus(LicenseConstants.Instance.ChangePasswordURL + param);

                if (result.Success)
                {
                    // The stored hash changes only after the server confirms the change.
                    LicenseConstants.Instance.STPPassword = newHash;
                    msg.DisplayMessage = "Password changed for " + code;
                    msg.LogMessageType = STPConstants.LogMessageType.INFO;
                    GenericMethods.GetMessageBox("Password changed successfully. Please login with the new password.", ViewName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    msg.DisplayMessage = "Password change failed for " + code + " : " + result.Message;
                    msg.LogMessageType = STPConstants.LogMessageType.ERROR;
                    GenericMethods.GetMessageBox(result.Message, ViewName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                msg.DisplayMessage = "Error in Change Password";
                msg.LogMessageType = STPConstants.LogMessageType.ERROR;
                msg.Exception = ex.Message;
                msg.ExceptionTime = DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                msg.ModuleName = "Navigator";
                msg.ClassName = "frmChangePassword.cs";
                msg.MethodName = "UpdateInfo()";
                result.Message = ex.Message;
            }

            Manager.LogsAddedMethod(null, new UsableEventArgs(msg));
            // On failure the three password boxes are emptied for a fresh try. The read-only code
            // box keeps its value.
            if (!result.Success)
            {
                txtOldPassword.Clear();
                txtNewPassword.Clear();
                txtConfirmPassword.Clear();
            }
            // This is raised on every path, including after an exception. result.Success carries
            // the outcome.
            UpdatedEventHandler(null, new UsableEventArgs(result));
        }

        /// <summary>The password is changed: the window closes without asking.</summary>
        protected override void Updated(object sender, EventArgs e)
        {
            ShowMessageBoxOnCLosing = false;
            Close();
        }
    }
}
