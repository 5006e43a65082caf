/*
 * A borderless form shows a running, colour-coded activity log in a read-only rich text box and
 * also forwards each message to the shared manager's log. Callers on any thread use
 * DisplayActivityInfo, which hands off to SetTextMsg on the text box's UI thread. SetTextMsg
 * appends a timestamp and status tag coloured by message type, then the message itself in white,
 * and then raises the manager's log event.
 */
namespace Navigator.UI
{
    using global::Common;
    using Navigator.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ErrDialoge : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true.
        /// </summary>
        private IContainer components = null;
        private RichTextBox txtErrorDisplay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.txtErrorDisplay = new RichTextBox();
            base.SuspendLayout();
            this.txtErrorDisplay.BackColor = SystemColors.InfoText;
            this.txtErrorDisplay.Dock = DockStyle.Fill;
            this.txtErrorDisplay.Font = new Font("Courier New", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtErrorDisplay.Location = new Point(0x00, 0x00);
            this.txtErrorDisplay.Name = "txtErrorDisplay";
            this.txtErrorDisplay.ReadOnly = true;
            this.txtErrorDisplay.Size = new Size(0x3fc, 200);
            this.txtErrorDisplay.TabIndex = 0;
            this.txtErrorDisplay.Text = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonShadow;
            base.ClientSize = new Size(0x3fc, 200);
            base.Controls.Add(this.txtErrorDisplay);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = "ErrDialoge";
            this.Text = "ErrDialoge";
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrDialoge()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTextMsg(string sErrorMessage, STPConstants.LogMessageType MType)
        {
            string str = string.Empty;
            // The timestamp uses a 12-hour clock with an AM/PM suffix.
            str = DateTime.Now.ToString("ddMMMyyyy hh:mm:sstt");
            this.txtErrorDisplay.ReadOnly = true;
            // Putting the selection at the end of the text makes each SelectedText assignment
            // append rather than overwrite.
            this.txtErrorDisplay.SelectionStart = this.txtErrorDisplay.Text.Length;
            // Any other message type gets no timestamp tag, only the white message line.
            if (MType == STPConstants.LogMessageType.Incoming)
            {
                this.txtErrorDisplay.SelectionLength = str.Length;
                this.txtErrorDisplay.SelectionColor = Color.LawnGreen;
                this.txtErrorDisplay.SelectedText = str + ":SUCCESS";
            }
            else if (MType == STPConstants.LogMessageType.Error)
            {
                this.txtErrorDisplay.SelectionLength = str.Length;
                this.txtErrorDisplay.SelectionColor = Color.Red;
                this.txtErrorDisplay.SelectedText = str + ":ERROR" + "";
            }
            else if (MType == STPConstants.LogMessageType.Warning)
            {
                this.txtErrorDisplay.SelectionLength = str.Length;
                this.txtErrorDisplay.SelectionColor = Color.Orange;
                this.txtErrorDisplay.SelectedText = str + ":ERROR" + "";
            }
            // The selection is moved to the end again because the tag has just lengthened the
            // text.
            this.txtErrorDisplay.SelectionStart = this.txtErrorDisplay.Text.Length;
            this.txtErrorDisplay.SelectionLength = sErrorMessage.Length;
            this.txtErrorDisplay.SelectionColor = Color.White;
            this.txtErrorDisplay.SelectedText = "-" + sErrorMessage + "" + "\n";
            LogsMessage message = new LogsMessage();
            message.DisplayMessage = sErrorMessage;
            // The forwarded entry is always marked Error, whatever MType was.
            message.LogMessageType = STPConstants.LogMessageType.Error;
            Manager.GetInstance().LogsAddedMethod(null, new UsableEventArgs(message));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisplayActivityInfo(string sErrorMessage, STPConstants.LogMessageType MType)
        {
            try
            {
                // Invoke runs SetTextMsg synchronously on the text box's owning thread; any
                // exception it raises is caught and ignored.
                this.txtErrorDisplay.Invoke(new SetText(this.SetTextMsg), new object[] { sErrorMessage, MType });
            }
            catch (Exception)
            {
            }
        }
    }
}
