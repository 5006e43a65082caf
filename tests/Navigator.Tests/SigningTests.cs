/*
 * Tests the Sign File and Sign Verify forms through FormJob. Each test writes its input files into
 * a folder that has a sibling _out folder. It then opens a form, sets its check boxes and runs its
 * operation button on those files. Finally it reads the result table's Action Status and Message
 * Status columns. TestCertificate.Ensure supplies the serial number that is placed in
 * Configuration before signing.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataTypes;
using Navigator.Common;
using Navigator.UI;
using Xunit;

namespace Navigator.Tests
{
    /// <summary>
    /// xUnit does not run tests in the same collection in parallel, so these tests do not share the
    /// form singletons concurrently with other tests in the Forms collection.
    /// </summary>
    [Collection("Forms")]
    public class SigningTests
    {
        // Splitting by message kind reads the sender through hidden strings, so it is left off.
        private static DataTable Sign(bool zip, params string[] files)
        {
            Form form = FormJob.Open(FormTypes.Signing);
            ((CheckBox)FormJob.Get(form, "checkBoxSplit")).Checked = false;
            ((CheckBox)FormJob.Get(form, "checkBoxZip")).Checked = zip;
            // The output folder is the first file's folder with _out appended, which Input has
            // already created.
            return FormJob.Run(form, "buttonOperation", Path.GetDirectoryName(files[0]) + "_out", files);
        }

        private static string Input(string name, string content)
        {
            string folder = FormJob.Folder();
            // The _out sibling must exist before a signing run writes into it.
            Directory.CreateDirectory(folder + "_out");
            File.WriteAllText(Path.Combine(folder, name), content);
            return Path.Combine(folder, name);
        }

        // Sign File (frmSigning from the Signing menu) signs with the configured certificate; Sign
        // Verify checks each file against its signature file and shows the signer.
        [Fact]
        public void SignTwoFilesThenVerifyThemAndCatchAChangedOne()
        {
            // Ensure returns the serial number of the test certificate, and signing uses whatever
            // serial is configured.
            Configuration.Instance.SerialNo = TestCertificate.Ensure();
            string a = Input("a.txt", "{IFN515}{S1}{R1}\r\n:20C::SEME//1\r\n-}");
            string b = Path.Combine(Path.GetDirectoryName(a), "b.txt");
            File.WriteAllText(b, "{IFN515}{S1}{R1}\r\n:20C::SEME//2\r\n-}");
            DataTable signed = Sign(false, a, b);
            Assert.All(signed.Rows.Cast<DataRow>(), r => Assert.Equal(StatusFlag.Processed, (StatusFlag)r["Action Status"]));
            string output = Path.GetDirectoryName(a) + "_out";
            // The signature goes into output as <name>_Signature.txt, next to a copy of the signed
            // file, which is verified below.
            Assert.True(File.Exists(Path.Combine(output, "a_Signature.txt")));

            // Appending one space to b after signing must make its verification fail, while a
            // still passes.
            File.AppendAllText(Path.Combine(output, "b.txt"), " ");
            DataTable verified = FormJob.Run(FormJob.Open(FormTypes.SingVerification), "buttonOperation", null, Path.Combine(output, "a.txt"), Path.Combine(output, "b.txt"));
            Assert.Equal(StatusFlag.Processed, (StatusFlag)verified.Rows[0]["Action Status"]);
            Assert.Equal("Navigator Test Signer", verified.Rows[0]["Certificate Subject Name"]);
            Assert.Equal(StatusFlag.Failed, (StatusFlag)verified.Rows[1]["Action Status"]);
        }

        // A zip comes out as <zip>_Signed.zip holding each file with its signature, and verifies
        // as one row.
        [Fact]
        public void SignAndVerifyAZip()
        {
            Configuration.Instance.SerialNo = TestCertificate.Ensure();
            string data = Input("c.iso", "{IFN540}{S1}{R1}\r\n:20C::SEME//1\r\n-}");
            string output = Path.GetDirectoryName(data) + "_out";
            string zip = Path.Combine(Path.GetDirectoryName(data), "batch.zip");
            // This builds batch.zip holding c.iso without folder paths.
            global::Common.XCeedCompressor compressor = new global::Common.XCeedCompressor { ZipFileName = zip, PreservePath = false };
            compressor.AddFilesToProcess(data);
            compressor.Zip();
            // A zip holding another kind of file is refused; the zip picked after it still comes
            // in. Folders named like the zips, beside them, are the user's and stay.
            string bad = Path.Combine(Path.GetDirectoryName(data), "bad.zip");
            compressor = new global::Common.XCeedCompressor { ZipFileName = bad, PreservePath = false };
            // bad.zip holds only a csv file, which is the kind of content signing refuses.
            compressor.AddFilesToProcess(Input("x.csv", "x"));
            compressor.Zip();
            // This creates two folders holding keep.txt: one named batch beside batch.zip, and one
            // named batch_Signed in the output. They must survive signing and verifying.
            foreach (string folder in new[] { Path.ChangeExtension(zip, null), Path.Combine(output, "batch_Signed") })
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "keep.txt"), "k");
            }
            // bad.zip is passed first, yet the result holds exactly one row, for batch.zip.
            Assert.Equal("batch.zip", Path.GetFileName((string)Sign(true, bad, zip).Rows.Cast<DataRow>().Single()["File Name"]));
            Form verify = FormJob.Open(FormTypes.SingVerification);
            DataTable verified = FormJob.Run(verify, "buttonOperation", null, Path.Combine(output, "batch_Signed.zip"));
            Assert.Equal(StatusFlag.Processed, (StatusFlag)verified.Rows[0]["Action Status"]);
            Assert.True(File.Exists(Path.Combine(Path.ChangeExtension(zip, null), "keep.txt")));
            Assert.True(File.Exists(Path.Combine(output, "batch_Signed", "keep.txt")));

            // A double-click on the verified zip row shows the files it held.
            DataTable contents = null;
            C1.Win.C1FlexGrid.C1FlexGrid grid = ((ControlLibrary.GridControl)FormJob.Get(verify, "gridControl1")).flexDataGrid.Grid;
            // Grid row 0 is the header, so row 1 is the first data row.
            grid.Select(1, 0);
            // The first delegate handles the dialog opened by the second delegate. It reads the
            // dialog's file table and then closes the dialog.
            FormJob.Answer(dialog =>
            {
                contents = (DataTable)FormJob.Get(dialog, "m_FilesTable");
                dialog.Close();
            }, () => FormJob.Call(verify, "Grid_Click", grid, EventArgs.Empty));
            Assert.EndsWith("c.txt", (string)contents.Rows.Cast<DataRow>().Single()["File Name"]);
        }

        [Fact]
        public void SigningWithASerialNumberTheStoreLacksIsReported()
        {
            TestCertificate.Ensure();
            // This serial number matches no certificate in the store, so signing fails with the
            // store message and writes nothing.
            Configuration.Instance.SerialNo = "00";
            string a = Input("a.txt", "{IFN515}{S1}{R1}\r\n-}");
            DataTable signed = Sign(false, a);
            Assert.Equal(StatusFlag.Failed, (StatusFlag)signed.Rows[0]["Action Status"]);
            Assert.Equal("There are not certificates available in the store.", signed.Rows[0]["Message Status"]);
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(a) + "_out"));
        }

        // The picker lists the store's certificates; the one picked becomes Configuration.SerialNo
        // (frmCSVToISO's Select certificate).
        [Fact]
        public void PickedCertificateBecomesTheConfiguredSerial()
        {
            string serial = TestCertificate.Ensure();
            // The serial is cleared so the final assert proves that picking the certificate is
            // what set it.
            Configuration.Instance.SerialNo = "";
            Form form = FormJob.Open(FormTypes.CSVToISO);
            FormJob.Answer(picker =>
            {
                DataTable certificates = (DataTable)FormJob.Get(picker, "m_FilesTable");
                int row = certificates.Rows.IndexOf(certificates.Rows.Cast<DataRow>().First(r => (string)r["Serial Number"] == serial));
                C1.Win.C1FlexGrid.C1FlexGrid grid = ((ControlLibrary.GridControl)FormJob.Get(picker, "gridControl1")).flexDataGrid.Grid;
                // One is added because grid row 0 is the header and data rows start at 1.
                grid.Select(row + 1, 0);
                FormJob.Call(picker, "Grid_Click", grid, EventArgs.Empty);
            }, () => FormJob.Call(form, "buttonSelectCertificate_Click", null, EventArgs.Empty));
            Assert.Equal(serial, Configuration.Instance.SerialNo);
        }
    }
}
