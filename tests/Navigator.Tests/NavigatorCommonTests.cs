using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Common;
using Navigator.Common;
using Xunit;

namespace Navigator.Tests
{
    public class NavigatorCommonTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NavCommon_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Program.Main reads license.lic first; without the maker's key the load stops and sets nothing.
        [Fact]
        public void LicenceLoadStopsAtTheMakersKey()
        {
            string licence = Path.Combine(NewFolder(), "license.lic");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<License><ENTITYID>7</ENTITYID><ENTITYTYPE>1</ENTITYTYPE><LOCATION>S1;S2</LOCATION></License>");
            EncryptedXMLWriter writer = new EncryptedXMLWriter(licence);
            writer.Write(doc);
            writer.Close();
            int senders = LicenseConstants.Instance.SenderInfo.Count;
            Assert.Throws<InvalidOperationException>(() => GenericFunctions.ReadNavLicense(licence));
            Assert.Equal(senders, LicenseConstants.Instance.SenderInfo.Count);
        }

        // frmMain and frmNavigator disable the licensed menus and buttons once the expiry date is past.
        [Fact]
        public void LicenceIsValidUpToItsExpiryDay()
        {
            Assert.False(GenericFunctions.IsLicenseValid("31/12/2000"));
            Assert.True(GenericFunctions.IsLicenseValid(DateTime.Now.ToString("dd/MM/yyyy")));
            Assert.True(GenericFunctions.IsLicenseValid(DateTime.Now.AddYears(1).ToString("dd/MM/yyyy")));
        }

        // frmLogs shows the log through ReadFile, which deciphers what WriteFileAppend enciphered.
        [Fact]
        public void EncipheredLogReadsBack()
        {
            string log = Path.Combine(NewFolder(), "log.txt");
            Assert.True(GenericFunctions.WriteFileAppend(log, "File uploaded", true));
            Assert.DoesNotContain("uploaded", File.ReadAllText(log), StringComparison.OrdinalIgnoreCase);
            Assert.Equal("FILE UPLOADED", GenericFunctions.ReadFile(log));
        }

        // frmCSVToISO writes each message group in files of at most 50 messages, each noted with its CSV.
        [Fact]
        public void SplitMessagesPutsFiftyMessagesInAFile()
        {
            string iso = Path.Combine(NewFolder(), "IFN515_" + Guid.NewGuid().ToString("N") + ".iso");
            List<MessageBase> messages = Enumerable.Range(1, 51).Select(i => new MessageBase { FileContent = "{MSG" + i + "}" }).ToList();
            GenericFunctions.SplitMessages(iso, messages, "trades.csv");
            string first = File.ReadAllText(iso);
            Assert.Contains("{MSG50}", first);
            Assert.DoesNotContain("{MSG51}", first);
            Assert.Equal("trades.csv", CSVDetailHash.Instance.CSVDetailsHash.Get(Path.GetFileName(iso)));
        }

        // frmNavigator's Auto button starts and stops auto mode through ChangeProcessMode.
        [Fact]
        public void AutoButtonSwitchesAutoMode()
        {
            Configuration.Instance.ChangeProcessMode(Buttons.AUTO, Status.RUNNING);
            Assert.True(Configuration.Instance.AutoMode);
            Configuration.Instance.ChangeProcessMode(Buttons.AUTO, Status.NOTRUNNING);
            Assert.False(Configuration.Instance.AutoMode);
        }
    }
}
