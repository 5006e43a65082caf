/*
 * Zips two files flat with XCeedCompressor, unzips them back and checks that bad archives are
 * refused. It also round-trips a settings document through EncryptedXMLWriter and
 * EncryptedXMLReader. Each test works in its own new temporary folder from NewFolder, so the tests
 * do not share files.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Common;
using Xunit;

namespace Navigator.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) gives every call a folder name of its
        /// own under the system temp path.
        /// </summary>
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "CommonTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Zipped as frmCSVToISO zips a data file and its signature, unzipped as frmConsolidation
        // and frmReplaceReceiver check a zip's contents.
        [Fact]
        public void ZipOfSignedFilesUnzipsFlatAndBadZipsAreRefused()
        {
            string folder = NewFolder();
            string data = Path.Combine(folder, "IFN598.iso"), signature = Path.Combine(folder, "IFN598_Signature.iso");
            File.WriteAllText(data, "{1:F01}");
            File.WriteAllText(signature, "SIGNATURE");
            XCeedCompressor comp = new XCeedCompressor();
            comp.AddFilesToProcess(data);
            comp.AddFilesToProcess(signature);
            comp.ZipFileName = Path.Combine(folder, "IFN598_out.zip");
            // With PreservePath false the two files are stored without their folder, which is why
            // the unzip below finds them directly under verify.
            comp.PreservePath = false;
            comp.Zip();
            comp.Dispose();

            XCeedCompressor unzip = new XCeedCompressor();
            unzip.ZipFileName = Path.Combine(folder, "IFN598_out.zip");
            unzip.UnZipFolderName = Path.Combine(folder, "verify");
            unzip.PreservePath = false;
            // UnZip reports through an xcdError value rather than throwing, and only xcdSuccessful
            // counts as success here.
            Assert.Equal(xcdError.xcdSuccessful, unzip.UnZip());
            Assert.Equal("{1:F01}", File.ReadAllText(Path.Combine(folder, "verify", "IFN598.iso")));
            Assert.Equal("SIGNATURE", File.ReadAllText(Path.Combine(folder, "verify", "IFN598_Signature.iso")));

            // The same instance is reused on a plain text file and then on a path that does not
            // exist; each must give a value other than xcdSuccessful.
            unzip.ZipFileName = data;
            Assert.NotEqual(xcdError.xcdSuccessful, unzip.UnZip());
            unzip.ZipFileName = Path.Combine(folder, "missing.zip");
            Assert.NotEqual(xcdError.xcdSuccessful, unzip.UnZip());
        }

        // Written as Configuration.Save and UpdateServiceConfig write a settings file, read back
        // as UpdateServiceConfig and frmLogin read it.
        [Fact]
        public void SettingsFileIsProtectedOnDiskAndReadsBack()
        {
            string path = Path.Combine(NewFolder(), "ServiceSettings.xml");
            XmlDocument settings = new XmlDocument();
            settings.LoadXml("<ServiceSettings><ServerName>127.0.0.1</ServerName></ServiceSettings>");
            EncryptedXMLWriter writer = new EncryptedXMLWriter(path);
            writer.Write(settings);
            writer.Close();

            // The element name must not appear in the file on disk, so what the writer stores
            // differs from the XML it was given.
            Assert.DoesNotContain("ServerName", File.ReadAllText(path));
            EncryptedXMLReader reader = new EncryptedXMLReader(path);
            // Read returns an object array whose first item holds the document as UTF-8 bytes;
            // decoding them gives back the XML text.
            string settingsXml = Encoding.UTF8.GetString(((object[])reader.Read())[0] as byte[]);
            reader.Close();
            XmlDocument readBack = new XmlDocument();
            readBack.LoadXml(settingsXml);
            Assert.Equal("127.0.0.1", readBack.GetElementsByTagName("ServerName")[0].InnerText);
        }
    }
}
