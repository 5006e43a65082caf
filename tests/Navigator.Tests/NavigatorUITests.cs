/*
 * Checks the program's start-up and its main window. One theory launches Navigator.UI.exe as a
 * separate mono process and reads which message box it reaches. The menu tests build frmMain for a
 * chosen licence through MainWindow, which sets the licence and configuration singletons and then
 * calls InitializeMenus, so the items shown depend on what was set. The log test sends a line
 * through the Manager and reads it back in frmLogs. Find and Descendants walk the menu and control
 * trees recursively so items and controls can be reached by name or type.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DataTypes;
using Navigator.Common;
using Navigator.UI;
using Xunit;

namespace Navigator.Tests
{
    public class NavigatorUITests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NavUI_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Program.Main refuses to go on without a licence it can read; the message box it shows
        // blocks, so the program runs in its own process under mono's trace of GetMessageBox.
        [Theory]
        [InlineData(false, "License File not found")]
        [InlineData(true, "An unrecognized error occured")]
        public void ProgramStopsAtTheLicenceCheck(bool withLicence, string shown)
        {
            // The program's .dll and .exe files are copied into a new folder, so it starts beside
            // either no licence or only the one the test writes.
            string folder = NewFolder();
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            if (withLicence)
                File.WriteAllText(Path.Combine(folder, "license.lic"), "<License />");

            // mono's --trace option prints an ENTER line, with its arguments, each time
            // GetMessageBox is called. The message therefore shows on standard output without the
            // box being closed.
            ProcessStartInfo start = new ProcessStartInfo("mono", "--trace=M:Common.GenericMethods:GetMessageBox \"" + Path.Combine(folder, "Navigator.UI.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = folder;
            using (Process program = Process.Start(start))
            {
                string line;
                // Output is read up to the first GetMessageBox entry; if the process ends first,
                // ReadLine gives null and the check below fails.
                while ((line = program.StandardOutput.ReadLine()) != null && !line.Contains("ENTER: Common.GenericMethods:GetMessageBox"))
                {
                }
                // Killed as soon as the line is found, since nothing will ever answer the box.
                program.Kill();
                Assert.Contains(shown, line);
            }
        }

        private static frmMain MainWindow(ENTITYTYPE entity, BrokerFunctionality broker, FundHouseFunctionality fundHouse, CustodianFunctionality custodian)
        {
            // The entity and all three subscription sets live on the shared
            // LicenseConstants.Instance, so each call overwrites what the previous window set.
            LicenseConstants.Instance.EntityType = entity;
            LicenseConstants.Instance.BrokerSubscribedFunctionality = broker;
            LicenseConstants.Instance.FundHouseSubscribedFunctionality = fundHouse;
            LicenseConstants.Instance.CustodianSubscribedFunctionality = custodian;
            // Logged in with the Windows service off; InitializeMenus is called explicitly below,
            // so it sees these values.
            Configuration.Instance.IsLogged = true;
            Configuration.Instance.WindowsServiceEnabled = false;
            frmMain main = new frmMain();
            main.Manager = new Manager();
            main.InitializeMenus();
            return main;
        }

        private static bool Shown(frmMain main, string item)
        {
            // Available is checked rather than Visible, because Visible is false for every item
            // whose owner is not shown, while Available reports the item's own setting.
            return Find(main.MainMenuStrip.Items, item).Available;
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                // An item matches by Name; otherwise only menu items are searched further, through
                // their drop-downs, depth first.
                ToolStripItem found = item.Name == name ? item : menu == null ? null : Find(menu.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Behind the licence: each entity's subscription shows the menu items it unlocks only.
        [Fact]
        public void MenusFollowTheLicence()
        {
            // A broker with only Signing and Download sees no CSV-to-ISO or deal XLS item, because
            // no conversion bit is set.
            using (frmMain main = MainWindow(ENTITYTYPE.Broker, BrokerFunctionality.Signing | BrokerFunctionality.Download, FundHouseFunctionality.None, CustodianFunctionality.None))
            {
                Assert.True(Shown(main, "signingToolStripMenuItem"));
                Assert.True(Shown(main, "STPFileToFTFormatToolStripMenuItem"));
                Assert.False(Shown(main, "convertCSVToISOToolStripMenuItem1"));
                Assert.False(Shown(main, "convertDealXLSToCSVToolStripMenuItem"));
                Assert.True(Shown(main, "tsmNavigator"));
                Assert.False(Shown(main, "logiToolStripMenuItem"));
            }
            // A fund house with only DealXLStoCSV gets that item and no tsmNavigator menu.
            using (frmMain main = MainWindow(ENTITYTYPE.FundHouse, BrokerFunctionality.None, FundHouseFunctionality.DealXLStoCSV, CustodianFunctionality.None))
            {
                Assert.False(Shown(main, "signingToolStripMenuItem"));
                Assert.True(Shown(main, "convertDealXLSToCSVToolStripMenuItem"));
                Assert.False(Shown(main, "convertCSVToISOToolStripMenuItem1"));
                Assert.False(Shown(main, "tsmNavigator"));
            }
            // A custodian with Consolidation and Download gets Replace Receiver and Copy Data In
            // One File, but not the broker's STP file item.
            using (frmMain main = MainWindow(ENTITYTYPE.Custodian, BrokerFunctionality.None, FundHouseFunctionality.None, CustodianFunctionality.Consolidation | CustodianFunctionality.Download))
            {
                Assert.True(Shown(main, "replaToolStripMenuItem"));
                Assert.True(Shown(main, "copyDataInOneFileToolStripMenuItem"));
                Assert.False(Shown(main, "STPFileToFTFormatToolStripMenuItem"));
                Assert.False(Shown(main, "convertCSVToISOToolStripMenuItem1"));
                Assert.True(Shown(main, "tsmNavigator"));
            }
        }

        // Each conversion or signing item a licence shows opens its own form when clicked, also
        // with the licence's module and configuration bits set.
        [Fact]
        public void ShownItemsOpenTheirForms()
        {
            // Ensures FormJob's setup has run, so ApplicationPath and a NavigatorConfiguration row
            // exist before any form below is opened.
            FormJob.Open(FormTypes.ViewLogs).Dispose();
            // The literal 0 is the empty flag set for the entity kinds a licence does not use.
            foreach (Func<frmMain> open in new Func<frmMain>[] {
                () => MainWindow(ENTITYTYPE.Broker, BrokerFunctionality.Signing | BrokerFunctionality.ConvertCSVToISO | BrokerFunctionality.ALLOW_SUB_USERS_BROKER, 0, 0),
                () => MainWindow(ENTITYTYPE.FundHouse, 0, FundHouseFunctionality.ConvertCSVtoISO | FundHouseFunctionality.DealXLStoCSV | FundHouseFunctionality.FeatureDownloadConfigSaveLogin, 0),
                () => MainWindow(ENTITYTYPE.FundHouse, 0, FundHouseFunctionality.AckBackupVerification, 0),
                () => MainWindow(ENTITYTYPE.Custodian, 0, 0, CustodianFunctionality.Consolidation | CustodianFunctionality.ALLOW_SUB_USERS_CUSTODIAN) })
                using (frmMain main = open())
                    foreach (string menu in new[] { "signingToolStripMenuItem", "dataTransformationToolStripMenuItem" })
                        foreach (ToolStripItem item in ((ToolStripMenuItem)Find(main.MainMenuStrip.Items, menu)).DropDownItems.Cast<ToolStripItem>().Where(i => i.Available))
                        {
                            // MdiChildren is taken before the click so the one new child can be
                            // picked out afterwards; a click that opens none or two fails
                            // Assert.Single.
                            Form[] before = main.MdiChildren;
                            FormJob.Answer(f => { }, item.PerformClick);
                            BaseForms.BaseForm opened = (BaseForms.BaseForm)Assert.Single(main.MdiChildren.Except(before));
                            // The item text, with its & access-key marks removed, must end with
                            // the form's ViewName, ignoring case.
                            Assert.EndsWith(opened.ViewName, item.Text.Replace("&", ""), StringComparison.OrdinalIgnoreCase);
                            // drawn inside a usable MDI area of the main window
                            MdiClient area = main.Controls.OfType<MdiClient>().Single();
                            // A client area 8 pixels or less in width or height counts as
                            // collapsed.
                            Assert.True(area.ClientSize.Width > 8 && area.ClientSize.Height > 8, "MDI area " + area.Bounds);
                            Assert.True(area.ClientRectangle.IntersectsWith(opened.Bounds), opened.Bounds + " outside " + area.ClientRectangle);
                            // Each opened form is disposed before the next item, so the next click
                            // again adds exactly one new child.
                            opened.Dispose();
                        }
        }

        // A line logged through the Manager is written to the day's .enc log, which View Logs
        // (frmLogs, its file dialog answered by a timer) shows.
        [Fact]
        public void ViewLogsShowsWhatTheManagerLogged()
        {
            // The log lands in a subfolder of ErrorLogFolder named by the gate code in capitals:
            // "tst1" gives TST1, where exactly one .enc file is expected.
            Configuration.Instance.ErrorLogFolder = NewFolder();
            Configuration.Instance.LogSTPGateCode = "tst1";
            Manager manager = new Manager();
            LogsMessage message = new LogsMessage();
            message.DisplayMessage = "Upload started";
            // LogsAddedMethod is the Manager's handler, called directly here with a null sender.
            manager.LogsAddedMethod(null, new UsableEventArgs(message));
            string log = Directory.GetFiles(Path.Combine(Configuration.Instance.ErrorLogFolder, "TST1"), "*.enc").Single();

            using (frmLogs logs = new frmLogs())
            using (Timer answer = new Timer())
            {
                logs.Manager = manager;
                logs.Show();
                answer.Interval = 200;
                // Any visible form other than frmLogs is taken to be the file dialog; the timer
                // stops once it is found, so the dialog is answered only once.
                answer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != logs && f.Visible);
                    if (dialog == null)
                        return;
                    answer.Stop();
                    Control[] all = Descendants(dialog).ToArray();
                    // The log path goes into the first visible, enabled, editable combo box, then
                    // the button whose text without & is "Open" is pressed.
                    all.OfType<ComboBox>().First(c => c.Visible && c.Enabled && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = log;
                    all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                };
                answer.Start();
                // The timer runs on the same thread inside the dialog's message loop, so
                // PerformClick returns only after the dialog is answered. The text is then already
                // loaded, in capitals as ReadFile returns it.
                Descendants(logs).OfType<Button>().Single(b => b.Name == "btnSelectPath").PerformClick();
                Assert.Contains("UPLOAD STARTED", Descendants(logs).OfType<RichTextBox>().Single().Text);
                logs.ShowMessageBoxOnCLosing = false;
            }
        }

        /// <summary>
        /// Depth first: each child is yielded before its own children, through nested iterators, so
        /// the tree is walked lazily.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
