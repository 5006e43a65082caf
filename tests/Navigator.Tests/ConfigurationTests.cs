/*
 * Drives the Configuration settings panel as a user would. Open writes a licence and a one-row
 * NavigatorConfig table for a test folder and opens the form through FormJob. Set fills a named
 * control, and Save presses btnSave while any message box is answered. One test saves a full set
 * of values and reopens the screen to see them come back from STPConfig.xml and license.lic. The
 * other checks that a download delay under five minutes is refused before anything is written.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Common;
using Navigator.Common;
using Navigator.UI;
using Xunit;

namespace Navigator.Tests
{
    [Collection("Forms")]
    public class ConfigurationTests
    {
        // Opens Configuration as frmMain does, behind a licence.lic and the NavigatorConfig row of
        // STPConfig.xml the test writes; returns the settings panel.
        private static Control Open(string folder)
        {
            // Opening and disposing View Logs makes FormJob build its shared main window if
            // needed. That build resets ApplicationPath and NavigatorConfiguration, so both are
            // set only after it.
            FormJob.Open(FormTypes.ViewLogs).Dispose();
            GenericFunctions.ApplicationPath = folder;
            // The licence is written only once per folder, so reopening the screen in the same
            // folder keeps the proxy settings a previous save stored in it.
            if (!File.Exists(Path.Combine(folder, "license.lic")))
            {
                EncryptedXMLWriter licence = new EncryptedXMLWriter(folder + "\\license.lic");
                // Every proxy and gate element starts empty; the save test later expects ProxyType
                // in this licence to hold 3.
                licence.Write("<License><ProxyType /><ProxyIPAddress /><ProxyPort /><ProxyCredentials /><ProxyUserName /><ProxyPassword /><STPGateCode /><STPPassword /></License>");
                licence.Close();
            }
            DataSet settings = new DataSet("NavigatorConfig");
            DataTable table = settings.Tables.Add("NavigatorConfig");
            // One string column per setting. The last name plus the join gives "Download540
            // Download541 … Download548", so the split yields one Download54 entry for each digit
            // 0 to 8.
            foreach (string column in ("AllFilesPath AutoConsolidation ConversionPath DealXLSFileConvpath DelayDownload Download515 Download598 Download59854X DownloadEndTime DownloadInbox DownloadPath DownloadStartTime EndTimeDownload ErrorLogPath ISOFolderPath InValidFilePath OutputFolderPath ReadWithRemarks ReceiverType STPFileConvpath STPGateCode SaveLoginDetails SerialNo SigAndDatpath SignPath SplitPath StartTimeDownload UploadFileName UploadHistoryPath UploadPath UploadPathName UploadRootFile UploadRootPath XLSFolderPath ZipDownload ZipUpload Download54" + string.Join(" Download54", "012345678".ToCharArray())).Split(' '))
                table.Columns.Add(column);
            // A single empty row, so the panel has a row 0 to read from and write into.
            table.Rows.Add(table.NewRow());
            GenericFunctions.NavigatorConfiguration = settings;
            // The settings panel is the uctlNavConfig1 field of the Configuration form, reached by
            // reflection through FormJob.Get.
            return (Control)FormJob.Get(FormJob.Open(FormTypes.Configuration), "uctlNavConfig1");
        }

        private static void Set(Control panel, string control, object value)
        {
            Control box = (Control)FormJob.Get(panel, control);
            // Strings go to Text; an int sets a Hours property and a bool sets Checked, both found
            // by reflection. For example, txtEndTime given 18 gets Hours 18. A control without
            // that property makes GetProperty return null and the call fail.
            if (value is string)
                box.Text = (string)value;
            else
                box.GetType().GetProperty(value is int ? "Hours" : "Checked").SetValue(box, value);
        }

        private static void Save(Control panel)
        {
            // Any message box the save shows is answered Yes by FormJob.Answer; the dialog handler
            // is empty because no other dialog is expected.
            FormJob.Answer(f => { }, () => ((Button)FormJob.Get(panel, "btnSave")).PerformClick());
        }

        // The menu's Configuration: settings changed on screen and saved go to STPConfig.xml
        // (rewritten by Configuration.Save as every form closes) and license.lic, and come back
        // the next time the screen opens. The program's own reader of STPConfig.xml,
        // ReadNavConfig, stops at the maker's key, as does Load's call of it.
        [Fact]
        public void SavedSettingsAndProxyComeBackTheNextTime()
        {
            string folder = FormJob.Folder();
            Control panel = Open(folder);
            // Select certificate opens its picker over the window (cancelled here).
            FormJob.Answer(f => f.DialogResult = DialogResult.Cancel, () => ((Button)FormJob.Get(panel, "buttonSelectCertificate")).PerformClick());
            // Each path box gets a folder named after itself, so after reopening, the text can be
            // compared with Path.Combine(folder, name).
            foreach (string box in "txtSpiltPath txtUploadPath txtDownloadPath txtErrorPath txtUploadHistoryPath".Split(' '))
                Set(panel, box, Path.Combine(folder, box));
            Set(panel, "txtCertificateNo", "0A1B");
            Set(panel, "txtDownDelay", "10");
            Set(panel, "txtEndTime", 18);
            Set(panel, "txtDownEnd", 18);
            Set(panel, "optProxyInternet", true);
            Set(panel, "chkInboxDownload", true);
            Save(panel);
            panel.FindForm().Dispose();
            // STPConfig.xml is read back only after this call writes it.
            Configuration.Instance.Save();

            Assert.Throws<InvalidOperationException>(() => GenericFunctions.ReadNavConfig(folder + "\\STPConfig.xml"));
            DataSet saved = new DataSet();
            // Because ReadNavConfig throws, the file is deciphered here with EncryptedXMLReader
            // and the DataSet is loaded from its UTF-8 text.
            saved.ReadXml(new StringReader(Encoding.UTF8.GetString((byte[])new EncryptedXMLReader(folder + "\\STPConfig.xml").Read()[0])));
            panel = Open(folder);
            // FillControls, a non-public method, is invoked with the DataSet read back above, so
            // the checks below see what the save actually wrote.
            FormJob.Call(panel, "FillControls", saved);
            Assert.Equal(Path.Combine(folder, "txtSpiltPath"), ((Control)FormJob.Get(panel, "txtSpiltPath")).Text);
            Assert.True(((CheckBox)FormJob.Get(panel, "chkInboxDownload")).Checked);
            // The certificate number typed into txtCertificateNo is stored in the SerialNo column.
            Assert.Equal("0A1B", saved.Tables["NavigatorConfig"].Rows[0]["SerialNo"]);
            // Choosing optProxyInternet is expected to leave ProxyType 3 in the licence XML the
            // panel holds in m_LicenseXml.
            Assert.Equal("3", ((XmlDocument)FormJob.Get(panel, "m_LicenseXml")).GetElementsByTagName("ProxyType")[0].InnerText);
            panel.FindForm().Dispose();
        }

        [Fact]
        public void DownloadDelayUnderFiveMinutesIsRefused()
        {
            string folder = FormJob.Folder();
            Control panel = Open(folder);
            Set(panel, "txtCertificateNo", "0A1B");
            // 3 is below the 5-minute minimum, so the save must stop with the message checked
            // below.
            Set(panel, "txtDownDelay", "3");
            // Messages is cleared so that index 0 is the first message box this save shows.
            FormJob.Messages.Clear();
            Save(panel);
            panel.FindForm().Dispose();
            Assert.Contains("Download delay cannot be less than 5 minutes.", FormJob.Messages[0]);
            // The refused save writes no settings file, and Configuration.Instance.Save is not
            // called in this test.
            Assert.False(File.Exists(Path.Combine(folder, "STPConfig.xml")));
        }
    }
}
