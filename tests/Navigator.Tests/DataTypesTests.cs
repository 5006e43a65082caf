/*
 * Checks the DataTypes value types: grouped price formats, database strings that do not depend on
 * culture, rounding, the timestamp parse fallback, SEBI number truncation and parsing an enum by
 * name.
 */
using DataTypes;
using Xunit;

namespace Navigator.Tests
{
    public class DataTypesTests
    {
        [Fact]
        public void PriceValueFormatsInLakhAndThousandGroupsAndParsesBack()
        {
            OMSPriceValue price = OMSPriceValue.Parse("12345678.9");
            // AL groups the integer part in the lakh style, three digits and then pairs; AM groups
            // in threes.
            Assert.Equal("1,23,45,678.90", price.ToString("AL", null));
            Assert.Equal("12,345,678.90", price.ToString("AM", null));
            // ML shows the value divided by a million: 1234567890000 becomes 1234567.89, then
            // lakh-grouped.
            Assert.Equal("12,34,567.89", OMSPriceValue.Parse("1234567890000").ToString("ML", null));
            Assert.Equal("12,345,678.90", price.ToString("N2", System.Globalization.CultureInfo.InvariantCulture));
            // The database string keeps the parsed digits, while the UI string pads to two
            // decimals.
            Assert.Equal("12345678.9", price.ToDBString());
            Assert.Equal("12345678.90", price.ToUIString());
        }

        // Amounts go to the database with a point under any culture, round at their precision,
        // and a time that does not match its format parses as timestamp 0.
        [Fact]
        public void AmountsRoundAndKeepTheirPointAndBadTimesParseAsZero()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Assert.Equal("1234.5", new OMSDebitCredit(1234.5).ToDBString()); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            Assert.Equal(1.23, (double)OMSValue.Round(1.2349, 2, System.MidpointRounding.AwayFromZero));
            // The double 2.675 is stored just below 2.675, yet it still rounds up to 2.68 here.
            Assert.Equal(2.68, (double)OMSValue.Round(2.675, 2, System.MidpointRounding.AwayFromZero));
            Assert.Equal(0, (int)new OMSTimeStamp().Parse("not a date", ""));
        }

        [Fact]
        public void SebiRegistrationNumberIsCutToItsCapacity()
        {
            OMSSebiRegNo regNo = new string('A', 30);
            Assert.Equal(new string('A', OMSSebiRegNo.Length), regNo.ToString());
            // Thirty letters and twenty-six letters cut down to the same value, so Length is at
            // most 26.
            Assert.Equal(regNo, new OMSSebiRegNo().Parse(new string('A', 26), null));
        }

        [Fact]
        public void IfnMessageTypeIsParsedFromItsName()
        {
            Assert.Equal(MessageType.IFN598, (MessageType)System.Enum.Parse(typeof(MessageType), "IFN" + "598"));
        }
    }
}
