/*
 * Provides the "View Logs" form, where the user picks an .enc file through an open-file dialog and
 * its contents, as returned by GenericFunctions.ReadFile, appear in a read-only rich text box. The
 * dialog starts in a folder taken from the configuration, which depends on whether service mode is
 * enabled. Any exception during this is passed as text to the Manager's log.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Common;
using Navigator.Common;

namespace Navigator.UI
{
    public partial class frmLogs : NavigatorBaseForm
    {
        #region Declarations

        delegate void delParallelProcess(IOperationResult objResult);

        #endregion Declarations

        #region Construction

        public frmLogs()
        {
            InitializeComponent();
        }

        #region private void btnSelectPath_Click(object sender, EventArgs e)
        /// <summary>
        /// Used to read log text 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog logBrowser = new System.Windows.Forms.OpenFileDialog();
                string logForCode = string.Empty;
                string logsFolder = string.Empty;
                string currLogFolder = string.Empty;

                // In service mode the service user code and service log folder are used; otherwise
                // LogSTPGateCode and ErrorLogFolder are used. For example, folder "Logs" and code
                // " abc " give "Logs\ABC", since the code is upper-cased and trimmed.
                if (Configuration.Instance.WindowsServiceEnabled)
                {
                    logForCode = Configuration.Instance.ServiceLoggedInUserCode;
                    logsFolder = Configuration.Instance.ServiceErrorLogFolder;
                    currLogFolder = logsFolder + "\\" + logForCode.ToUpper().Trim();
                }
                else
                {
                    logForCode = Configuration.Instance.LogSTPGateCode;
                    logsFolder = Configuration.Instance.ErrorLogFolder;
                    currLogFolder = logsFolder + "\\" + logForCode.ToUpper().Trim();
                }

                // If the per-code folder is missing, the dialog falls back to the parent log
                // folder, and then to its own default.
                if (Directory.Exists(currLogFolder))
                {
                    logBrowser.InitialDirectory = currLogFolder;
                }
                else
                    if (Directory.Exists(logsFolder))
                    {
                        logBrowser.InitialDirectory = logsFolder;
                    }

                logBrowser.Filter = "Log files (*.enc)|*.enc";
                logBrowser.ShowDialog();

                // A new dialog is created on each click, so FileName is empty on cancel. A file
                // already shown stays displayed, and the message appears only when nothing was
                // loaded before.
                if (logBrowser.FileName == string.Empty)
                {
                    if (txtLogFilePath.Text == string.Empty)
                    {
                        txtLogFilePath.Text = string.Empty;
                        rtxtReadLog.Text = string.Empty;
                        MessageBox.Show("No File Selected", "STP-Gate Navigator", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    txtLogFilePath.Text = logBrowser.FileName;
                    rtxtReadLog.Text = GenericFunctions.ReadFile(logBrowser.FileName);
                }

                logBrowser = null;
            }
            catch (Exception exp)
            {
                // Only the exception message is logged; no message type is set here.
                LogsMessage loglogsMessage = new LogsMessage();
                loglogsMessage.DisplayMessage = exp.Message.ToString();

                Manager.LogsAddedMethod(null, new UsableEventArgs(loglogsMessage));
            }
        }
        #endregion private void btnSelectPath_Click(object sender, EventArgs e)

        #endregion Construction

        #region Properties

        public override string ViewName
        {
            get { return "View Logs"; }
        }

        #endregion Properties
    }
}
