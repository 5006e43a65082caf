using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTypes;
using Navigator.Common;
using Navigator.UI;
using Xunit;

namespace Navigator.Tests
{
    /// <summary>
    /// Opens the forms of frmMain's menu behind the licence (with what the licence and
    /// STPConfig.xml would hold set here), fills them and presses their buttons, answering Yes to
    /// the message boxes they show.
    /// </summary>
    internal static class FormJob
    {
        private static frmMain s_Main;
        public static readonly List<string> Messages = new List<string>();

        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NavJob_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The "NavigatorConfig" row of STPConfig.xml.</summary>
        public static DataRow Settings
        {
            get
            {
                Open(FormTypes.ViewLogs).Dispose();
                return GenericFunctions.NavigatorConfiguration.Tables[0].Rows[0];
            }
        }

        public static Form Open(FormTypes type, ENTITYTYPE entity = ENTITYTYPE.Custodian)
        {
            if (s_Main == null || s_Main.IsDisposed)
            {
                GenericFunctions.ApplicationPath = Folder();
                DataSet settings = new DataSet("NavigatorConfig");
                DataTable table = settings.Tables.Add("NavigatorConfig");
                foreach (string column in new[] { "SerialNo", "ISOFolderPath", "XLSFolderPath", "SigAndDatpath" })
                    table.Columns.Add(column);
                table.Rows.Add(table.NewRow());
                GenericFunctions.NavigatorConfiguration = settings;
                LicenseConstants.Instance.IssueDate = "01/01/2020";
                LicenseConstants.Instance.ExpiryDate = "31/12/2099";
                Configuration.Instance.Version = new Version(1, 0);
                s_Main = new frmMain();
                s_Main.Manager = new Manager();
                s_Main.Show();
            }
            LicenseConstants.Instance.EntityType = entity;
            return s_Main.DisplayForm(null, type);
        }

        public static object Get(object form, string field)
        {
            FieldInfo info = null;
            for (Type type = form.GetType(); info == null && type != null; type = type.BaseType)
                info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return info == null ? null : info.GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>Runs start; a dialog it opens goes to onDialog, a message box is answered Yes.</summary>
        public static void Answer(Action<Form> onDialog, Action start)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                    {
                        object text = Get(form, "msgbox_text");
                        if (text != null)
                        {
                            Messages.Add((string)text);
                            form.DialogResult = DialogResult.Yes;
                        }
                        else
                            onDialog(form);
                    }
                };
                timer.Start();
                start();
            }
        }

        /// <summary>Sets the form's output folder, adds the files and presses the button;
        /// returns the grid's table once the job is done.</summary>
        public static DataTable Run(Form form, string button, string output, params string[] files)
        {
            foreach (string box in new[] { "renbemexTextBox1", "txtOutputPath", "renbemexTxtCDIOOutputPath", "renbemexTextBoxOutputFolderPath" })
                if (output != null && Get(form, box) != null)
                    ((Control)Get(form, box)).Text = output;
            Button go = (Button)Get(form, button);
            Answer(f => { }, () =>
            {
                Call(form, "AddToDatatable", new object[] { files });
                go.PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(30); !go.Enabled && DateTime.Now < end;)
                    Application.DoEvents();
            });
            return (DataTable)Get(form, "m_FilesTable");
        }
    }

    /// <summary>The form tests share frmMain on one thread; it is closed after them.</summary>
    [CollectionDefinition("Forms")]
    public class FormsCollection : ICollectionFixture<FormsCollection>, IDisposable
    {
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }

    [Collection("Forms")]
    public class ConversionFormsTests
    {
        private static string Input(string name, string content)
        {
            string path = Path.Combine(FormJob.Folder(), name);
            File.WriteAllText(path, content);
            return path;
        }

        private static StatusFlag Status(DataRow row)
        {
            return (StatusFlag)row["Action Status"];
        }

        // Consolidate Data (custodian): the files are merged per message type into the ISO folder
        // and a line per record goes to the MIS csv; a file mixing message types is refused.
        [Fact]
        public void ConsolidateDataMergesFilesPerMessageType()
        {
            string iso = FormJob.Folder(), xls = FormJob.Folder();
            FormJob.Settings["ISOFolderPath"] = iso;
            FormJob.Settings["XLSFolderPath"] = xls;
            DataTable rows = FormJob.Run(FormJob.Open(FormTypes.MultiConsolidation), "buttonGo", null,
                Input("a.txt", "{IFN515}{S1}{R1}\r\n:20C::SEME//1\r\n-}"), Input("b.txt", "{IFN515}{S2}{R1}\r\n:20C::SEME//2\r\n-}"),
                Input("c.txt", "{IFN515}{S1}{R1}\r\n-}\r\n{IFN540}{S1}{R1}\r\n-}"));
            Assert.Equal(new[] { StatusFlag.COMPLETE, StatusFlag.COMPLETE, StatusFlag.ERROR }, rows.Rows.Cast<DataRow>().Select(Status).ToArray());
            string merged = File.ReadAllText(Directory.GetFiles(Path.Combine(iso, "MT515")).Single());
            Assert.Matches("(?s)SEME//1.*SEME//2.*<EndData>$", merged);
            Assert.StartsWith("Sender Service Provider", File.ReadAllText(Directory.GetFiles(xls).Single()));
        }

        // Copy Data In One File (fund house): the header of each data file goes into the one file.
        [Fact]
        public void CopyDataInOneFileWritesTheHeader()
        {
            string output = Path.Combine(FormJob.Folder(), "one.txt");
            DataTable rows = FormJob.Run(FormJob.Open(FormTypes.SigAndDataConsolidation), "buttonGo", output,
                Input("d.txt", "FILE123 Start:  10:00\r\n{IFN515}{S1}{R1}\r\n-}"));
            Assert.Equal(StatusFlag.COMPLETE, Status(rows.Rows[0]));
            Assert.Equal("FILE123 S", File.ReadAllText(output));
        }

        // Convert CSV to ISO/TXT (custodian): a file the header check refuses is failed and copied
        // to the InvalidFiles folder; files of two extensions are not added together.
        [Fact]
        public void CsvToIsoWritesARefusedFileToInvalidFiles()
        {
            Configuration.Instance.SerialNo = "01";
            string output = FormJob.Folder(), header = string.Join(",", Enumerable.Range(1, 34));
            Form form = FormJob.Open(FormTypes.CSVToISO);
            DataTable rows = FormJob.Run(form, "buttonConvert", output, Input("f.csv", header + "\r\n" + header), Input("g.txt", header));
            Assert.Equal(StatusFlag.Failure, Status(rows.Rows.Cast<DataRow>().Single()));
            Assert.Contains("Files of different extension cannot be added.", FormJob.Messages);
            Assert.StartsWith(header, File.ReadAllText(Directory.GetFiles(output, "f_*.csv", SearchOption.AllDirectories).Single()));
        }

        // Its Rejection Codes button (fund house) lists the codes of Rejections_Codes.txt.
        [Fact]
        public void RejectionCodesListsTheShippedCodes()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rejections_Codes.txt"), Path.Combine(Application.StartupPath, "Rejections_Codes.txt"), true);
            Form form = FormJob.Open(FormTypes.CSVToISO, ENTITYTYPE.FundHouse);
            object[] codes = null;
            FormJob.Answer(dialog =>
            {
                codes = ((ListBox)FormJob.Get(dialog, "lstRejectionCodes")).Items.Cast<object>().ToArray();
                dialog.Close();
            }, () => ((Button)FormJob.Get(form, "btnRejectionCodes")).PerformClick());
            Assert.Equal(new object[] { "1" }, codes);
        }

        // Replace Receiver: SPEEDE becomes the seller of a LINK 515 message and the space leaves
        // the sender.
        [Fact]
        public void ReplaceReceiverFillsTheReceiver()
        {
            string output = FormJob.Folder();
            DataTable rows = FormJob.Run(FormJob.Open(FormTypes.ReplaceReceiver), "buttonProcess", output,
                Input("r.txt", "{IFN548}{S 1}{SPEEDE}\r\n:13A::LINK//515\r\n:95Q::SELL//INB123\r\n-}"));
            Assert.Equal(StatusFlag.Success, Status(rows.Rows[0]));
            Assert.StartsWith("{IFN548}{S1}{INB123}", File.ReadAllText(Directory.GetFiles(output, "r.txt", SearchOption.AllDirectories).Single(f => !f.Contains("InvalidFiles"))));
        }

        // Service Manager opens with the service window in hh:mm (the service itself is Windows').
        [Fact]
        public void ServiceManagerOpens()
        {
            Form form = FormJob.Open(FormTypes.ServiceManager);
            Assert.True(form.Visible);
            Assert.Equal("00:00", ((Control)FormJob.Get(form, "txtStartTime")).Text);
        }
    }
}
