/*
 * Represents a trade number as a double paired with a text form, and that text is what the
 * database string and ToString(IFormatProvider) return. Building from a double derives the text
 * from double.ToString, while the string Parse overloads keep the caller's text, so the two can
 * differ for the same number. Equality, hashing and ordering look only at the double. The
 * IConvertible members throw except ToInt32 and ToString(IFormatProvider), and Dispose passes
 * through to the held text object.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSTradeNumber : IDBInterface, IConvertible, IComparable, IParsable<OMSTradeNumber>, IDisposable
    {
        #region Private Data
        double m_nTradeNumber;
        /// <summary>
        /// Text form kept alongside the number. The constructor sets it and the string Parse
        /// overloads overwrite it.
        /// </summary>
        OMSValueString m_nValueString;
        #endregion

        public OMSTradeNumber(double nTradeNumber)
        {
            m_nTradeNumber = nTradeNumber;
            // double.ToString uses the current culture, so 123.5 becomes "123.5", or "123,5" under
            // a culture with a decimal comma.
            m_nValueString = (OMSValueString)nTradeNumber.ToString();
        }
        #region Conversion Methods
        public static implicit operator OMSTradeNumber(double nTradeNumber)
        {
            return new OMSTradeNumber(nTradeNumber);
        }

        public static implicit operator double(OMSTradeNumber stOMSTradeNumber)
        {
            return stOMSTradeNumber.m_nTradeNumber;
        }
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSTradeNumber))
            {
                return false;
            }

            // Only the double is compared, so values parsed from "1.0" and "1" are equal although
            // their database strings differ. NaN compares unequal here, even with itself.
            return (m_nTradeNumber == ((OMSTradeNumber)obj).m_nTradeNumber);
        }

        public override int GetHashCode()
        {
            return m_nTradeNumber.GetHashCode();
        }

        public static bool operator ==(OMSTradeNumber stOMSTradeNumber1, OMSTradeNumber stOMSTradeNumber2)
        {
            return (stOMSTradeNumber1.m_nTradeNumber == stOMSTradeNumber2.m_nTradeNumber);
        }

        public static bool operator !=(OMSTradeNumber stOMSTradeNumber1, OMSTradeNumber stOMSTradeNumber2)
        {
            return !(stOMSTradeNumber1.m_nTradeNumber == stOMSTradeNumber2.m_nTradeNumber);
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            // Formats the double afresh rather than returning the stored text, so a value parsed
            // from "00123.50" prints "123.5" here but keeps "00123.50" in ToDBString.
            return m_nTradeNumber.ToString();
        }

        public static OMSTradeNumber Parse(string sTradeNumber)
        {
            // The object initializer runs after the constructor and replaces the derived text with
            // the input as given, so "00123.50" is stored as 123.5 with text "00123.50".
            // Double.Parse uses the current culture and throws on null, empty or non-numeric text.
            return new OMSTradeNumber(Double.Parse(sTradeNumber)) { m_nValueString = (OMSValueString)sTradeNumber };
        }

        public static OMSTradeNumber Parse(byte[] dataBytes, Int16 offset)
        {
            // Reads 8 bytes from offset in the machine's byte order, so the array must hold offset
            // plus 8 bytes. The text comes from double.ToString, not from the bytes.
            return new OMSTradeNumber(BitConverter.ToDouble(dataBytes, offset));
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            return m_nValueString.StringConversion;
        }
        #endregion

        #region IConvertible Members
        public TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double ToDouble(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 gives 2 and
            // 3.5 gives 4. Values outside the int range throw OverflowException, and the provider
            // is not used.
            return Convert.ToInt32(m_nTradeNumber);
        }

        public long ToInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(IFormatProvider provider)
        {
            return (String)m_nValueString;
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            if (obj == null || !(obj is OMSTradeNumber))
            {
                throw new InvalidCastException("object is not a OMSTradeNumber.");
            }

            // double.CompareTo puts NaN before every number and treats two NaNs as equal, unlike
            // Equals above.
            return m_nTradeNumber.CompareTo(((OMSTradeNumber)obj).m_nTradeNumber);
        }
        #endregion

        #region IParsable<OMSTradeNumber> Members

        public OMSTradeNumber Parse(string parseString, string formatString)
        {
            if (parseString == null)
            {
                // Null is read as "0", giving a zero number whose text is also "0". The format
                // string is not used.
                parseString = "0";
            }
            return new OMSTradeNumber(Double.Parse(parseString)) { m_nValueString = (OMSValueString)parseString };
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Forwards to the stored text object, since the double needs no cleanup.
            m_nValueString.Dispose();
            
        }

        #endregion
    }
}
