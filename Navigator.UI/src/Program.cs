/*
 * Starts the application by checking, in order, for a second running instance, the license file
 * and STPConfig.xml, optionally the Windows service and ServiceConfig.xml, and whether CAPICOM
 * objects can be created, then runs the main form. A failed check shows a message box and ends the
 * process, mostly through ExitApplication, which logs an "exited" entry when the form and its
 * manager exist. Two global handlers catch unhandled exceptions, log them and exit. Every log call
 * here goes through the shared m_MDI field's Manager.
 */
using Navigator.Common;
using System;
using System.Windows.Forms;
using Common;
using System.IO;
using System.Threading;
using System.ServiceProcess;
using BaseForms;

namespace Navigator.UI
{
    static class Program
    {
        /// <summary>
        /// This is null until Main creates the form; every handler checks it before logging except
        /// CheckForRegisterDll, which runs only after it is set.
        /// </summary>
        private static frmMain m_MDI = null;
        public static string STPGATECode = string.Empty;

        [STAThread]
        static void Main()
        {
            // Every file the program reads or writes beside the executable is found through this.
            GenericFunctions.ApplicationPath = Application.StartupPath;

            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before frmMain is
            // constructed.
            Application.SetCompatibleTextRenderingDefault(false);

            // This catches exceptions thrown on the Windows Forms UI thread during event handling
            // for the whole session.
            Application.ThreadException
            += new ThreadExceptionEventHandler(Application_ThreadException);

            // This catches exceptions from any other thread; its handler ends the process.
            AppDomain.CurrentDomain.UnhandledException 
                += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // m_MDI is still null here, so ExitApplication writes no log entry for a second
            // instance.
            if (GenericMethods.AppPrevInstanceExists())
            {
                GenericMethods.GetMessageBox("Application already running.", 
                    "STPGate Utility", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                ExitApplication();
            }

            Manager manager = new Manager();

            m_MDI = new frmMain();

            // The license must exist and be non-empty; a zero-length file gets the same message as
            // a missing one.
            if (!File.Exists(GenericFunctions.ApplicationPath + "\\license.lic"))
            {
                GenericMethods.GetMessageBox("License File not found. Please contact system administrator.", 
                    "STPGate Utility", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                ExitApplication();
            }

            else if (new FileInfo(GenericFunctions.ApplicationPath + "\\license.lic").Length <= 0)
            {
                GenericMethods.GetMessageBox("License File not found. Please contact system administrator.",
                    "STPGate Utility", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                ExitApplication();
            }

            // This is reached only when the checks pass, because ExitApplication ends the process
            // through Environment.Exit and never returns.
            GenericFunctions.ReadNavLicense(GenericFunctions.ApplicationPath + "\\license.lic");
            
            if (!File.Exists(GenericFunctions.ApplicationPath + "\\STPConfig.xml"))
            {
                GenericMethods.GetMessageBox("Configuration File not found. Please contact system administrator.",
                    "STPGate Utility", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                ExitApplication();
            }

            // The exception handlers use this title as their message box caption; it is taken
            // after the license has been read.
            BaseForm.DisplayTitle = LicenseConstants.Instance.DisplayTitle;

            try
            {
                GenericFunctions.ReadNavConfig(GenericFunctions.ApplicationPath + "\\STPConfig.xml");
            }
            catch (Exception exp)
            {
                GenericMethods.GetMessageBox("Configuration File not valid. Please contact system administrator. - Error: " + exp.Message.ToString(),
                    "STPGate Utility", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // These paths exit directly rather than through ExitApplication, so no "exited"
                // entry is logged for an invalid configuration.
                Application.Exit();
                Environment.Exit(0);
            }

            // This depends on ReadNavConfig having run; when the service is disabled, the service
            // and ServiceConfig.xml checks are skipped.
            if (Configuration.Instance.WindowsServiceEnabled)
            {
                if (!GenericFunctions.IsServiceExist("STPGate Navigator"))
                {
                    GenericMethods.GetMessageBox("STPGate Navigator Service not installed. Kindly install service first.",
                        "STPGate Utility", 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    ExitApplication();
                }

                if (!File.Exists(GenericFunctions.ApplicationPath + "\\ServiceConfig.xml"))
                {
                    GenericMethods.GetMessageBox("Service Configuration File not found. Please contact system administrator.",
                        "STPGate Utility", 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    ExitApplication();
                }

                try
                {
                    GenericFunctions.ReadServiceConfig(GenericFunctions.ApplicationPath + "\\ServiceConfig.xml");
                }
                catch (Exception exp)
                {
                    GenericMethods.GetMessageBox("Service Configuration File not valid. Please contact system administrator. - Error: " + exp.Message.ToString(),
                        "STPGate Utility",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    Application.Exit();
                    Environment.Exit(0);
                }
            }

            m_MDI.Manager = manager;

            // This must follow the Manager assignment, because its failure branch calls
            // m_MDI.Manager.LogsAddedMethod without a null check.
            CheckForRegisterDll();

            LogsMessage message = new LogsMessage();
            // The same message object is filled twice: first with a dashed separator line, then
            // with the start entry naming LogSTPGateCode.
            message.DisplayMessage = "--------------------------------------------------------------------------------";
            message.LogMessageType = STPConstants.LogMessageType.Information;
            m_MDI.Manager.LogsAddedMethod(null, new UsableEventArgs(message));

            message.DisplayMessage = Configuration.Instance.LogSTPGateCode + " started.";
            message.LogMessageType = STPConstants.LogMessageType.Information;
            m_MDI.Manager.LogsAddedMethod(null, new UsableEventArgs(message));

            Application.Run(m_MDI);
        }
        /// <summary>
        /// Builds a log entry from ExceptionMgr's formatted text and the raw exception message,
        /// shows a generic error box captioned with DisplayTitle, then ends the process through
        /// ExitApplication.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogsMessage logsMessage = new LogsMessage();
            logsMessage.DisplayMessage = "The following exception was encountered - " + ExceptionMgr.GetExceptionMessage(e.ExceptionObject as Exception);
            logsMessage.Exception = ((Exception)e.ExceptionObject).Message.ToString();
            logsMessage.LogMessageType = STPConstants.LogMessageType.Information;

            // m_MDI is null if the failure happens before it is created, and its Manager until it
            // is attached.
            if (m_MDI != null && m_MDI.Manager != null)
            {
                m_MDI.Manager.LogsAddedMethod(null, new UsableEventArgs(logsMessage));
            }

            GenericMethods.GetMessageBox("An unrecognized error occured. Please contact system administrator.",
                BaseForm.DisplayTitle, 
                MessageBoxButtons.OK, MessageBoxIcon.Hand);

            ExitApplication();
        }
        /// <summary>
        /// Takes the same steps as the handler above, but e.Exception is already typed as
        /// Exception.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogsMessage logsMessage = new LogsMessage();
            logsMessage.DisplayMessage = "The following exception was encountered - " + ExceptionMgr.GetExceptionMessage(e.Exception);
            logsMessage.Exception = e.Exception.Message.ToString();
            logsMessage.LogMessageType = STPConstants.LogMessageType.Information;
            
            if (m_MDI != null && m_MDI.Manager != null)
            {
                m_MDI.Manager.LogsAddedMethod(null, new UsableEventArgs(logsMessage));
            }
            
            GenericMethods.GetMessageBox("An unrecognized error occured. Please contact system administrator.",
                BaseForm.DisplayTitle, MessageBoxButtons.OK, 
                MessageBoxIcon.Hand);

            ExitApplication();
        }
        /// <summary>
        /// Writes the "exited" entry only when both the form and its manager exist.
        /// Environment.Exit(0) then ends the process with exit code 0 on every path, failures
        /// included, and does not return to the caller.
        /// </summary>
        public static void ExitApplication()
        {
            if (m_MDI != null)
            {
                LogsMessage logsMessage = new LogsMessage();
                logsMessage.DisplayMessage = Configuration.Instance.LogSTPGateCode + " exited.";
                logsMessage.LogMessageType = STPConstants.LogMessageType.Information;

                if (m_MDI.Manager != null)
                {
                    m_MDI.Manager.LogsAddedMethod(null, new UsableEventArgs(logsMessage));
                }
            }

            Application.Exit();
            Environment.Exit(0);
            STPGATECode = string.Empty;
           
        }

        /// <summary>
        /// Creates one instance of each of four CAPICOM classes only to test that the COM library
        /// can be created, then discards them. A failure is shown to the user, logged as an error
        /// with module, class, method and time, and the process exits.
        /// </summary>
        public static void CheckForRegisterDll()
        {
            try
            {
                CAPICOM.Store store = new CAPICOM.Store();
                CAPICOM.SignedData signedData = new CAPICOM.SignedData();
                CAPICOM.Signer signer = new CAPICOM.Signer();
                CAPICOM.Attribute attribute = new CAPICOM.Attribute();
            }
            catch (Exception exp)
            {
                GenericMethods.GetMessageBox("Capicom is not registered or access is denied. Please contact system administrator.",
                    "STPGate Utility", 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                LogsMessage message = new LogsMessage();
                message.DisplayMessage = "Capicom is not registered or access is denied. Please contact system administrator.";
                message.LogMessageType = STPConstants.LogMessageType.Error;
                message.Exception = exp.Message.ToString();
                // The format is two-digit day, month and year, then 24-hour time with
                // milliseconds.
                message.ExceptionTime = DateTime.Now.ToString("dd-MM-yy HH:mm:ss.fff");
                message.ModuleName = "Navigator";
                message.ClassName = "Program.cs";
                message.MethodName = "CheckForRegisterDll()";

                m_MDI.Manager.LogsAddedMethod(null, new UsableEventArgs(message));

                ExitApplication();
            }
        }
    }
}
