/*
 * Shows a running log in a read-only rich text box: each entry is a white timestamp followed by
 * the message, coloured LightSalmon for errors and GreenYellow otherwise. ActivityLog and the
 * LogsMessage and string-plus-type WriteLog overloads move calls from other threads onto the
 * thread that owns the control before any text is written. Those two WriteLog overloads then pass
 * the entry to Manager.LogsAddedMethod, so Manager must be set first or the call throws after the
 * text is already shown. The single-string WriteLog appends a bare GreenYellow line with no
 * timestamp and no notification.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Navigator.Common;
using Common;

namespace Navigator.UI
{
    /// <summary>
    /// Summary description for uctlLog.
    /// </summary>
    public class uctlLog : System.Windows.Forms.UserControl
    {
        #region Constructor & Initialization

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static, so one value is shared by every uctlLog instance; the first constructed instance
        /// sets it and later ones leave it as it is.
        /// </summary>
        private static bool m_bIsInitialized;
        private System.Windows.Forms.RichTextBox rtxtLogs;
        /// <summary>
        /// Receives a notification for each timestamped entry; it is only assigned through the
        /// Manager property, never created here.
        /// </summary>
        private Manager m_Manager;



        public uctlLog()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (!m_bIsInitialized)
            {
                m_bIsInitialized = true;
            }
        }

        public Manager Manager
        {
            get
            {
                return this.m_Manager;
            }
            set
            {
                this.m_Manager = value;
            }
        }

        #endregion

        /// <summary>
        /// Calls from a thread other than the one that owns rtxtLogs are passed to that thread
        /// before writing.
        /// </summary>
        public void ActivityLog(string Log, STPConstants.LogMessageType MType)
        {

            // Invoke is synchronous, so the calling thread waits until WriteLog finishes on the UI
            // thread, and an exception thrown there comes back to the caller.
            if (rtxtLogs.InvokeRequired)
                rtxtLogs.Invoke(new MethodInvoker(delegate { WriteLog(Log, MType); }));
            else
                WriteLog(Log, MType);
        }

        public void ActivityLog(LogsMessage message)
        {
            if (rtxtLogs.InvokeRequired)
                rtxtLogs.Invoke(new MethodInvoker(delegate { WriteLog(message); }));
            else
                WriteLog(message);
        }


        /// <summary>
        /// Reads the text and type from the message and, on the UI thread, hands that same message
        /// object to the Manager.
        /// </summary>
        public void WriteLog(LogsMessage message)
        {
            string Content = message.DisplayMessage;
            STPConstants.LogMessageType MType = message.LogMessageType;

            // Off the UI thread this reaches ActivityLog, which passes the entry to the UI thread.
            if (this.InvokeRequired)
            {
                // The forwarded call carries only text and type, so after the thread switch the
                // string overload builds a new LogsMessage for the notification, and the original
                // object's other fields are not passed on.
                this.ActivityLog(message.DisplayMessage, message.LogMessageType);
            }
            else
            {
                rtxtLogs.ReadOnly = true;

                try
                {
                    // Placing the selection start at the end of the text makes the SelectedText
                    // assignment append instead of replacing, and the colour set now applies to
                    // the inserted timestamp.
                    rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
                    rtxtLogs.SelectionLength = Content.Length;
                    rtxtLogs.SelectionColor = Color.White;

                    // hh is a 12-hour clock with tt adding the designator, so 2 PM shows as 02 and
                    // PM; the month abbreviation and designator follow the current culture.
                    string timeString = DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss tt ");

                    rtxtLogs.SelectedText = timeString;

                    rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
                    rtxtLogs.SelectionLength = DateTime.Now.ToString().Length;

                    // Moving back to the new end after the timestamp keeps the next colour from
                    // changing the timestamp already written.
                    rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
                    rtxtLogs.SelectionLength = Content.Length;

                    if (MType == STPConstants.LogMessageType.Error)
                    {
                        rtxtLogs.SelectionColor = Color.LightSalmon;
                    }
                    else
                    {
                        rtxtLogs.SelectionColor = Color.GreenYellow;
                    }

                    // For Content "Connected" this appends " - Connected" and a line break, so
                    // each entry takes one line.
                    rtxtLogs.SelectedText = " - " + Content + "\n";
                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(message));

                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public void WriteLog(string Content, STPConstants.LogMessageType MType)
        {
            if (this.InvokeRequired)
            {
                this.ActivityLog(Content, MType);
            }
            else
            {
                rtxtLogs.ReadOnly = true;

                try
                {
                    rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
                    rtxtLogs.SelectionLength = Content.Length;
                    rtxtLogs.SelectionColor = Color.White;

                    string timeString = DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss tt ");

                    rtxtLogs.SelectedText = timeString;

                    rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
                    rtxtLogs.SelectionLength = DateTime.Now.ToString().Length;

                    rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
                    rtxtLogs.SelectionLength = Content.Length;

                    if (MType == STPConstants.LogMessageType.Error)
                    {
                        rtxtLogs.SelectionColor = Color.LightSalmon;
                    }
                    else
                    {
                        rtxtLogs.SelectionColor = Color.GreenYellow;
                    }

                    rtxtLogs.SelectedText = " - " + Content + "\n";

                    // The notification needs a LogsMessage, so one is built from the arguments;
                    // only errors get an empty Exception, while other types keep what LogsMessage
                    // starts with.
                    LogsMessage message = new LogsMessage();
                    message.LogMessageType = MType;
                    message.DisplayMessage = Content;
                    if (MType == STPConstants.LogMessageType.Error)
                    {
                        message.Exception = "";
                    }

                    this.Manager.LogsAddedMethod(null, new UsableEventArgs(message));

                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        // This only writes a message without doing anything else
        public void WriteLog(string Content)
        {
            // There is no InvokeRequired check here, so this overload must be called on the thread
            // that owns rtxtLogs.
            rtxtLogs.ReadOnly = true;

            rtxtLogs.SelectionStart = rtxtLogs.Text.Length;
            rtxtLogs.SelectionLength = Content.Length;
            rtxtLogs.SelectionColor = Color.GreenYellow;

            rtxtLogs.SelectedText = Content + "\n";

        }

        private void rtxtLogs_Disposed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The components container is disposed only when disposing is true; base.Dispose then
        /// disposes the child controls, rtxtLogs among them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtxtLogs = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtxtLogs
            // 
            this.rtxtLogs.BackColor = System.Drawing.Color.CornflowerBlue;
            this.rtxtLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtLogs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rtxtLogs.Location = new System.Drawing.Point(0, 0);
            this.rtxtLogs.Name = "rtxtLogs";
            this.rtxtLogs.ReadOnly = true;
            this.rtxtLogs.Size = new System.Drawing.Size(503, 150);
            this.rtxtLogs.TabIndex = 0;
            this.rtxtLogs.Text = "";
            // 
            // uctlLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtxtLogs);
            this.Name = "uctlLog";
            this.Size = new System.Drawing.Size(503, 150);
            this.ResumeLayout(false);

            rtxtLogs.Disposed += new EventHandler(rtxtLogs_Disposed);
        }
        #endregion
    }
}
