/*
 * Runs the main window's server jobs end to end against a local server process. The constructor
 * picks a free loopback port, writes a users file and a download tree under a new temp folder, and
 * starts the server on them. It then fills the licence, the settings table and the Configuration
 * singleton that the forms read. Each test builds frmMain under a
 * WindowsFormsSynchronizationContext and reaches private controls by reflection. It clicks buttons
 * while a timer answers modal dialogs, then pumps messages until the background jobs finish.
 * Dispose closes the window, kills the server and restores the context captured at construction.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DataTypes;
using Navigator.Common;
using Navigator.UI;
using Xunit;

namespace Navigator.Tests
{
    // The jobs that talk to the server, against the stand-in (stubs/NavigatorServer) on a free
    // port of 127.0.0.1, behind the licence: the test sets what license.lic and STPConfig.xml hold.
    public class ServerJobsTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, so runs never share users, uploads, downloads or
        /// logs.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "NavServer_" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Server;
        /// <summary>
        /// This is captured before any test installs its own context, so that Dispose can put it
        /// back.
        /// </summary>
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;
        private frmMain m_Main;

        public ServerJobsTests()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped at once so
            // the server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Directory.CreateDirectory(Path.Combine(m_Dir, "down", "ABC", "IFN515"));
            // Each line holds a code, the hash of the password followed by that code, and an
            // optional EXPIRED flag. For example, ABC stores the hash of "Password1ABC".
            File.WriteAllText(Path.Combine(m_Dir, "users.txt"), "ABC," + frmLogin.HashPasswordForDBase("Password1ABC")
                + "\nOLD," + frmLogin.HashPasswordForDBase("Password1OLD") + ",EXPIRED\n");
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/NavigatorServer/bin/Debug/net48/NavigatorServer.exe"));
            // The arguments are the port, the users file, the upload root and the download root.
            // Standard output is redirected so the next line can wait on it.
            m_Server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + m_Dir + "/users.txt\" \"" + m_Dir + "/up\" \"" + m_Dir + "/down\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // This blocks until the server writes its first line, which keeps the tests from
            // starting before the server has output anything.
            m_Server.StandardOutput.ReadLine();

            LicenseConstants licence = LicenseConstants.Instance;
            // The tests expect the other server addresses to follow from this one. For example,
            // the upload portal is this URL with "login" replaced by "upload".
            licence.LoginURL = "http://127.0.0.1:" + port + "/login";
            licence.IssueDate = "01/01/2020";
            licence.ExpiryDate = "31/12/2099";
            licence.EntityType = ENTITYTYPE.Broker;
            licence.EntityCode = "ABC";
            licence.BrokerSubscribedFunctionality = BrokerFunctionality.Download | BrokerFunctionality.Ticker | BrokerFunctionality.Login;
            GenericFunctions.ApplicationPath = m_Dir;
            // This writes license.lic under the application path with an empty STPPassword
            // element. The saved-login test sets the password on the singleton instead.
            EncryptedXMLWriter writer = new EncryptedXMLWriter(m_Dir + "\\license.lic");
            writer.Write("<License><STPPassword /></License>");
            writer.Close();

            DataSet settings = new DataSet("NavigatorConfig");
            DataTable table = settings.Tables.Add("NavigatorConfig");
            // Each setting name becomes an untyped column, and a single empty row is added, so the
            // forms find every setting present but blank.
            foreach (string column in ("Download598 ErrorLogPath InValidFilePath ConversionPath Download515 Download540 Download541 Download542 Download543 Download544 Download545 Download546 Download547 Download548 Download59854X DownloadPath DownloadInbox STPFileConvpath ISOFolderPath AllFilesPath OutputFolderPath ReadWithRemarks STPGateCode SaveLoginDetails SerialNo SigAndDatpath SignPath SplitPath UploadFileName UploadPath UploadHistoryPath UploadPathName UploadRootFile UploadRootPath DealXLSFileConvpath XLSFolderPath ZipDownload ZipUpload").Split(' '))
                table.Columns.Add(column);
            table.Rows.Add(table.NewRow());
            GenericFunctions.NavigatorConfiguration = settings;

            Configuration config = Configuration.Instance;
            config.Version = new Version(1, 0);
            config.IsLoginDetailsSaved = false;
            config.WindowsServiceEnabled = false;
            config.IsLogged = false;
            config.ErrorLogFolder = Path.Combine(m_Dir, "logs");
            config.UploadFolder = Path.Combine(m_Dir, "upload");
            config.UploadHistoryFolder = Path.Combine(m_Dir, "history");
            config.DownloadFolder = Path.Combine(m_Dir, "download");
            // The chained assignment turns on both message kinds. The download test expects files
            // from both the IFN515 and IFN598 folders.
            config.Download515 = config.Download598 = true;
        }

        public void Dispose()
        {
            // This is null when the test never reached Login or never built a main window.
            if (m_Main != null)
                m_Main.Dispose();
            // Waiting for the exit makes sure the process has ended before the next test starts
            // another server.
            m_Server.Kill();
            m_Server.WaitForExit();
            SynchronizationContext.SetSynchronizationContext(m_Context);
        }

        /// <summary>
        /// This walks from the runtime type up through its base types until some type declares a
        /// field with this name, at any visibility. The forms keep their controls in such fields,
        /// so the name must exist somewhere in the hierarchy.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            FieldInfo info = null;
            for (Type type = form.GetType(); info == null; type = type.BaseType)
                info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)info.GetValue(form);
        }

        // Every dialog that comes up is answered Yes (OK).
        private void Answering(Action action)
        {
            // The timer ticks on the UI thread every 100 ms, and it also ticks inside a modal
            // dialog's own message loop. That lets it close dialogs that would otherwise block the
            // action.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answer.Tick += delegate
                {
                    // The list is copied first because setting DialogResult closes the modal form,
                    // which changes OpenForms during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        dialog.DialogResult = DialogResult.Yes;
                };
                answer.Start();
                // The using block disposes the timer once the action returns, so dialogs that
                // appear later are not answered.
                action();
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            // This polls every 20 ms for up to 30 seconds and pumps messages, so background jobs
            // can post their completions back to this thread. The final assert fails the test on a
            // timeout.
            for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            Assert.True(done());
        }

        // The main window opens Connect To Server (no saved login); the code and password are
        // typed and Login pressed. The callbacks come on the UI thread as under Application.Run.
        private frmLogin Login(string code, string password)
        {
            // The context is installed before frmMain is built, so callbacks posted from async
            // work run when this thread pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            m_Main = new frmMain();
            m_Main.Manager = new Manager();
            m_Main.Show();
            // Single fails if no login window opened, for example when a saved login is still
            // configured.
            frmLogin login = m_Main.MdiChildren.OfType<frmLogin>().Single();
            Field<TextBox>(login, "txtSTPGateCodeNew").Text = code;
            Field<TextBox>(login, "renbemexTextBoxPassword").Text = password;
            Answering(() => Field<Button>(login, "buttonLogin").PerformClick());
            return login;
        }

        // A saved login logs in as the main window opens, and its log goes to the code's folder,
        // where View Logs looks.
        [Fact]
        public void SavedLoginLogsInAtStartAndLogsUnderItsCode()
        {
            // The code is stored in lower case, but the assert below expects the log code in upper
            // case ("ABC").
            Configuration.Instance.IsLoginDetailsSaved = true;
            Configuration.Instance.STPGateCode = "abc";
            Configuration.Instance.LogSTPGateCode = null;
            // The saved password is the hash of the password followed by the upper-case code,
            // which matches the ABC line in users.txt.
            LicenseConstants.Instance.STPPassword = frmLogin.HashPasswordForDBase("Password1ABC");
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            m_Main = new frmMain();
            m_Main.Manager = new Manager();
            // Show runs inside Answering because logging in at startup may raise dialogs.
            Answering(m_Main.Show);
            Assert.True(Configuration.Instance.IsLogged);
            Assert.Equal("ABC", Configuration.Instance.LogSTPGateCode);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(m_Dir, "logs", "ABC"), "*.enc"));
        }

        [Fact]
        public void LoginAcceptedTakesTheServerUrlsAndRefusedStaysOut()
        {
            // Code "abc" with "Password1" is accepted, because the upper-cased code "ABC" is what
            // gets appended to the password before hashing.
            frmLogin login = Login("abc", "Password1");
            Assert.True(Configuration.Instance.IsLogged);
            Assert.Equal(LicenseConstants.Instance.LoginURL.Replace("login", "upload"), LicenseConstants.Instance.UploadPortalURL);
            Assert.Equal(frmLogin.HashPasswordForDBase("Password1ABC"), LicenseConstants.Instance.STPPassword);
            Assert.True(login.IsDisposed || !login.Visible);

            // A fresh main window and reset state let the refused login show that it sets neither
            // IsLogged nor the upload URL.
            m_Main.Dispose();
            LicenseConstants.Instance.UploadPortalURL = null;
            Configuration.Instance.IsLogged = false;
            login = Login("abc", "Password2");
            Assert.False(Configuration.Instance.IsLogged);
            Assert.Null(LicenseConstants.Instance.UploadPortalURL);
            Assert.Contains("Invalid STP-Gate Code or Password", Field<ToolStripStatusLabel>(login, "tlStripMessageLabel").Text);
        }

        [Fact]
        public void ExpiredPasswordOpensChangePasswordWhichUpdatesTheServer()
        {
            // OLD is flagged EXPIRED, so the login does not complete and the change-password form
            // opens instead.
            Login("old", "Password1");
            Assert.False(Configuration.Instance.IsLogged);
            frmChangePassword change = Application.OpenForms.OfType<frmChangePassword>().Single();
            Field<TextBox>(change, "txtOldPassword").Text = "Password1";
            Field<TextBox>(change, "txtNewPassword").Text = Field<TextBox>(change, "txtConfirmPassword").Text = "NewPass1#";
            Answering(() => Field<Button>(change, "buttonSubmit").PerformClick());
            // The server rewrites the user's line with the hash of the new password plus the code.
            Assert.Contains("OLD," + frmLogin.HashPasswordForDBase("NewPass1#OLD"), File.ReadAllText(Path.Combine(m_Dir, "users.txt")));
        }

        [Fact]
        public void NavigatorUploadsAndDownloadsTwoFiles()
        {
            Directory.CreateDirectory(Configuration.Instance.UploadFolder);
            File.WriteAllText(Path.Combine(Configuration.Instance.UploadFolder, "one.txt"), "1");
            File.WriteAllText(Path.Combine(Configuration.Instance.UploadFolder, "two.txt"), "2");
            Directory.CreateDirectory(Path.Combine(m_Dir, "down", "ABC", "IFN598"));
            File.WriteAllText(Path.Combine(m_Dir, "down", "ABC", "IFN515", "a.txt"), "a");
            File.WriteAllText(Path.Combine(m_Dir, "down", "ABC", "IFN598", "b.txt"), "b");
            Login("ABC", "Password1");
            m_Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmNavigator").PerformClick();
            frmNavigator navigator = m_Main.MdiChildren.OfType<frmNavigator>().Single();

            Field<Button>(navigator, "btnUploadStart").PerformClick();
            // UploadStatus is already true right after the click, which shows the upload runs in
            // the background.
            Assert.True(Configuration.Instance.UploadStatus);
            WaitFor(() => !Configuration.Instance.UploadStatus);
            // The server stores uploads under up/<code>.
            Assert.Equal(new[] { "one.txt", "two.txt" }, Directory.GetFiles(Path.Combine(m_Dir, "up", "ABC")).Select(Path.GetFileName).OrderBy(f => f));
            // Each uploaded file moves into the history folder, which leaves the upload folder
            // empty.
            Assert.Equal(2, Directory.GetFiles(Configuration.Instance.UploadHistoryFolder).Length);
            Assert.Empty(Directory.GetFiles(Configuration.Instance.UploadFolder));

            Field<Button>(navigator, "btnDownloadStart").PerformClick();
            WaitFor(() => !Configuration.Instance.DownloadStatus);
            // Downloads land in a folder per day, named as day, month and four-digit year with no
            // separators. Each message kind gets its own subfolder.
            string day = Path.Combine(Configuration.Instance.DownloadFolder, DateTime.Now.ToString("ddMMyyyy"));
            Assert.Equal("a", File.ReadAllText(Path.Combine(day, "IFN515", "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(day, "IFN598", "b.txt")));
            Assert.Contains("Navigator server", Field<PelteVex.Ticker>(navigator, "tickerNavigator").Caption);

            // Consolidate stops at a zip it cannot open and keeps the last consolidation time.
            File.WriteAllText(Path.Combine(day, "IFN515", "c.zip"), "not a zip");
            // A FULL consolidation with no previous date makes the handler process the whole day's
            // folder, including the bad zip.
            Configuration.Instance.AutoConsolidationType = "FULL";
            Configuration.Instance.LastConsolidationDate = "";
            // The handler is private, so it is invoked by reflection with a null sender.
            typeof(frmNavigator).GetMethod("btnConsolidate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(navigator, new object[] { null, EventArgs.Empty });
            Assert.Equal("", Configuration.Instance.LastConsolidationDate);
        }
    }
}
