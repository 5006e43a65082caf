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
            // AL groups in lakhs (3 digits, then pairs), AM in thousands.
            Assert.Equal("1,23,45,678.90", price.ToString("AL", null));
            Assert.Equal("12,345,678.90", price.ToString("AM", null));
            // ML shows 1234567890000 as 12,34,567.89, a millionth of the stored value.
            Assert.Equal("12,34,567.89", OMSPriceValue.Parse("1234567890000").ToString("ML", null));
            Assert.Equal("12,345,678.90", price.ToString("N2", System.Globalization.CultureInfo.InvariantCulture));
            // The DB string keeps the digits as parsed; the UI string always shows two decimals.
            Assert.Equal("12345678.9", price.ToDBString());
            Assert.Equal("12345678.90", price.ToUIString());
        }

        [Fact]
        public void SebiRegistrationNumberIsCutToItsCapacity()
        {
            // Thirty characters are cut down to Length.
            OMSSebiRegNo regNo = new string('A', 30);
            Assert.Equal(new string('A', OMSSebiRegNo.Length), regNo.ToString());
            // Twenty-six characters parse to the same value, so Length is at most 26.
            Assert.Equal(regNo, new OMSSebiRegNo().Parse(new string('A', 26), null));
        }

        [Fact]
        public void IfnMessageTypeIsParsedFromItsName()
        {
            Assert.Equal(MessageType.IFN598, (MessageType)System.Enum.Parse(typeof(MessageType), "IFN" + "598"));
        }
    }
}
