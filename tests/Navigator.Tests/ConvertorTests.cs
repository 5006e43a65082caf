/*
 * Calls static Convertor methods directly, without any form, to see what they accept and refuse.
 * The cases are the CSV header column count, a missing bank-code map, a sender the licence lacks,
 * a 54x CSV with the wrong header, and the day-based DIP/DIS numbering. Each test sets the shared
 * singletons it needs (GenericFunctions.ApplicationPath, LicenseConstants, Configuration) just
 * before its call.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Navigator.Common;
using Xunit;

namespace Navigator.Tests
{
    public class ConvertorTests
    {
        /// <summary>
        /// For example, Header(3, "C") gives "C01,C02,C03"; the "00" format pads each index to two
        /// digits.
        /// </summary>
        private static string Header(int columns, string prefix)
        {
            return string.Join(",", Enumerable.Range(1, columns).Select(i => prefix + i.ToString("00")));
        }

        // frmConsolidation checks the header of a CSV before converting it.
        [Fact]
        public void HeaderCheckWantsOneColumnCountOnEveryRow()
        {
            // A data row of 29 values. The second case adds a 30th value to the row only. The
            // third has 31 in both header and row yet is refused, so for IFN515 equal counts alone
            // are not enough.
            string row = string.Join(",", Enumerable.Repeat("1", 29));
            Assert.True(Convertor.IsValidCSVHeader(Header(29, "C") + "\r\n" + row, "IFN515"));
            Assert.False(Convertor.IsValidCSVHeader(Header(29, "C") + "\r\n" + row + ",2", "IFN515"));
            Assert.False(Convertor.IsValidCSVHeader(Header(31, "C") + "\r\n" + row + ",2,3", "IFN515"));
        }

        // Without its bank-code map CreateFile converts nothing and says why.
        [Fact]
        public void CreateFileStopsWithoutTheBankcodeMap()
        {
            // A new empty folder as ApplicationPath means no bank-code map can be found there.
            GenericFunctions.ApplicationPath = Path.Combine(Path.GetTempPath(), "conv_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(GenericFunctions.ApplicationPath);
            OperationResult result = new OperationResult(true);
            string csv = string.Join(",", Enumerable.Repeat("1", 15));
            // CreateFile returns an empty string and puts its reason in result.Message instead of
            // throwing.
            Assert.Equal(string.Empty, Convertor.CreateFile(csv, "IFN515", ref result));
            Assert.NotEqual(string.Empty, result.Message);
        }

        // SpilFiles takes only messages whose sender the licence lists.
        [Fact]
        public void SpilFilesRefusesASenderTheLicenceDoesNotList()
        {
            // SENDER1 is added to the licence's senders but SENDER9, the sender in the message's
            // second field, is not.
            LicenseConstants.Instance.SenderInfo.Add("SENDER1");
            Exception ex = Assert.Throws<Exception>(() => Convertor.SpilFiles("IFN515}SENDER9}RECEIVER1}\r\nbody", false));
            Assert.Equal(CommonMessages.SENDER_REG_NO_NOT_VALID, ex.Message);
        }

        // A 54x CSV without the COL_nn header of its layout gives no file and a failed result.
        [Fact]
        public void Converter54xRefusesAFileWithoutItsHeader()
        {
            string folder = Path.Combine(Path.GetTempPath(), "conv_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string csv = Path.Combine(folder, "in.csv"), output = Path.Combine(folder, "out.iso");
            // The header uses X01 to X32 instead of the layout's names, so the file is refused
            // even though every row has 32 values.
            File.WriteAllLines(csv, new[] { Header(32, "X"), string.Join(",", Enumerable.Repeat("A", 32)) });
            OperationResult result = new OperationResult(true);
            Convertor.Create54xFileISO(csv, output, ref result, false, 32);
            Assert.False(result.Success);
            // A failed conversion leaves no output file behind.
            Assert.False(File.Exists(output));
        }

        // DIP/DIS numbers run on within a day and start again at 1 on a new day.
        [Fact]
        public void SaveDIPDISNumbersByDayAndCounter()
        {
            // A number is the ddMMyyyy date, the letter, then a seven-digit counter. With today's
            // date stored and 41 as the last counter, the next number is today + "A0000042".
            string today = DateTime.Now.ToString("ddMMyyyy");
            string no = null;
            bool expired;
            Configuration.Instance.DIPDISUpdateDate = today;
            Convertor.SaveDIPDIS(ref no, false, "A", 41, out expired);
            Assert.Equal(today + "A0000042", no);
            // A stored date from another day restarts the counter, so 41 is ignored and B gets
            // 0000001.
            Configuration.Instance.DIPDISUpdateDate = "01011999";
            Convertor.SaveDIPDIS(ref no, false, "B", 41, out expired);
            Assert.Equal(today + "B0000001", no);
            Configuration.Instance.DIPDISUpdateDate = today;
            // The next counter after 9999999 would be 10000000, eight digits; SaveDIPDIS is
            // expected to set expired and return an empty number.
            Convertor.SaveDIPDIS(ref no, false, "A", 9999999, out expired);
            Assert.True(expired);
            Assert.Equal(string.Empty, no);
        }
    }
}
