/*
 * Carries an order number as a double together with a text form, in a serializable value type that
 * implements IDBInterface, IConvertible, IComparable and Common.IParsable. The double drives
 * equality, hashing, ordering, ComponentID and the conversion to double, while the text form, kept
 * in an OMSValueString, feeds ToDBString and the provider-taking ToString. When built from a
 * double the text is the double's default formatting; when parsed from a string the caller's text
 * is kept, so the two forms can differ.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSOrderNumber : IDBInterface, IConvertible, IComparable, Common.IParsable<OMSOrderNumber>
    {
        private double m_nOrderNumber;
        /// <summary>
        /// Text form of the number; see the string Parse methods for when it differs from the
        /// double's own formatting.
        /// </summary>
        private OMSValueString m_nValueString;

        public OMSOrderNumber(double nOrderNumber)
        {
            m_nOrderNumber = nOrderNumber;
            // The text uses current-culture default formatting, e.g. 1001.5 gives "1001.5" in a
            // culture whose decimal separator is a period.
            m_nValueString = (OMSValueString)nOrderNumber.ToString();
        }

        public static implicit operator OMSOrderNumber(double nOrderNumber)
        {
            return new OMSOrderNumber(nOrderNumber);
        }

        public static implicit operator double(OMSOrderNumber stOMSOrderNumber)
        {
            return stOMSOrderNumber.m_nOrderNumber;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSOrderNumber))
            {
                return false;
            }
            // Compares only the doubles, so Parse("1001.50") equals Parse("1001.5") even though
            // their ToDBString results differ.
            return this.m_nOrderNumber == ((OMSOrderNumber)obj).m_nOrderNumber;
        }

        public override int GetHashCode()
        {
            return this.m_nOrderNumber.GetHashCode();
        }

        public static bool operator ==(OMSOrderNumber stOMSOrderNumber1, OMSOrderNumber stOMSOrderNumber2)
        {
            return stOMSOrderNumber1.m_nOrderNumber == stOMSOrderNumber2.m_nOrderNumber;
        }

        public static bool operator !=(OMSOrderNumber stOMSOrderNumber1, OMSOrderNumber stOMSOrderNumber2)
        {
            return stOMSOrderNumber1.m_nOrderNumber != stOMSOrderNumber2.m_nOrderNumber;
        }

        public override string ToString()
        {
            return String.Format("{0}", m_nOrderNumber);
        }

        public string ToDBString()
        {
            return m_nValueString.StringConversion;
        }

        public static OMSOrderNumber Parse(string sOrderNumber)
        {
            OMSOrderNumber stOMSOrderNumber = new OMSOrderNumber(Double.Parse(sOrderNumber));
            // Replaces the generated text with the caller's string, so ToDBString returns
            // "1001.50" exactly as given rather than "1001.5". Double.Parse runs first and throws
            // on null or non-numeric text, so no instance is produced then.
            stOMSOrderNumber.m_nValueString = (OMSValueString)sOrderNumber;
            return stOMSOrderNumber;
        }

        public static OMSOrderNumber Parse(byte[] dataBytes, short offset)
        {
            // Reads eight bytes starting at offset in the machine's byte order; the text form is
            // the double's default formatting. It throws if fewer than eight bytes remain after
            // offset.
            OMSOrderNumber stOMSOrderNumber = new OMSOrderNumber(BitConverter.ToDouble(dataBytes, offset));
            return stOMSOrderNumber;
        }

        public int ComponentID
        {
            get
            {
                int componentId;
                try
                {
                    // Reads the first two characters of the number's default text: 12345678 gives
                    // "12", so 12. A single-digit number like 7 has no second character, and 1.5
                    // gives "1."; both throw and end as -1.
                    componentId = int.Parse(m_nOrderNumber.ToString().Substring(0, 2));
                }
                catch
                {
                    componentId = -1;
                }

                return componentId;
            }
        }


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
            return m_nOrderNumber;
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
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
            // Returns the stored text form; the provider is not used.
            return (string)m_nValueString;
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

        public int CompareTo(object obj)
        {
            // Anything other than an OMSOrderNumber, null included, raises InvalidCastException
            // instead of returning an ordering.
            if (obj == null || !(obj is OMSOrderNumber))
            {
                throw new InvalidCastException("object is not a OMSOrderNumber.");
            }
            return this.m_nOrderNumber.CompareTo(((OMSOrderNumber)obj).m_nOrderNumber);
        }

        public OMSOrderNumber Parse(string parseString, string formatString)
        {
            // Null text is treated as "0", giving a zero order number; formatString is not read,
            // and the result does not depend on this instance.
            if (parseString == null)
            { parseString = "0"; }
            OMSOrderNumber stOMSOrderNumber = new OMSOrderNumber(Double.Parse(parseString));
            stOMSOrderNumber.m_nValueString = (OMSValueString)parseString;
            return stOMSOrderNumber;
        }

        #endregion

        #region IParsable Members

        /// <summary>
        /// Passes disposal on to the stored text form.
        /// </summary>
        public void Dispose()
        {
            m_nValueString.Dispose();
        }

        #endregion

    }
}
