/*
 * Holds an exchange code as an upper-cased value type of at most 15 characters, sized to fit a
 * fixed-length unmanaged text field. Text enters through the constructors, the implicit
 * conversions or Parse, and each of these truncates it and then upper-cases it. Reading it back
 * through the string conversion, ToString or ToDBString gives the stored text, with null read as
 * empty. Equality and hashing are ordinal on that stored text and ordering is culture-sensitive.
 * The IConvertible members throw, apart from ToString(IFormatProvider), which also trims.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    [Serializable]
    public struct OMSExchangeCode : IDBInterface, IComparable, IConvertible
    {
        #region Private Data
        /// <summary>
        /// Cap on stored characters, exposed through Length.
        /// </summary>
        private const int m_nCapacity = 15;
        /// <summary>
        /// ByValTStr counts the terminator within SizeConst, hence one more than the cap.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        string m_sExchangeCode;
        #endregion

        #region Constructors
        public OMSExchangeCode(String sExchangeCode)
        {
            // Truncation runs first, so the 15-character limit applies to the text as given. A
            // null argument throws here.
            m_sExchangeCode = sExchangeCode.Substring(0, Math.Min(sExchangeCode.Length, m_nCapacity));
            // ToUpper uses the current culture, so the stored form can depend on it. Under a
            // Turkish culture, for example, "i" becomes a dotted capital I.
            m_sExchangeCode = m_sExchangeCode.ToUpper();
        }

        public OMSExchangeCode(char[] sExchangeCode)
        {
            // The char array is copied into a new string before upper-casing, so the same
            // 15-character cap and casing apply as for the string constructor.
            m_sExchangeCode = new String(sExchangeCode, 0, Math.Min(sExchangeCode.Length, m_nCapacity));
            m_sExchangeCode = m_sExchangeCode.ToUpper();
        }
        #endregion

        #region Conversion Methods
        public static implicit operator OMSExchangeCode(String sExchangeCode)
        {
            return new OMSExchangeCode(sExchangeCode);
        }

        public static implicit operator OMSExchangeCode(Char[] sExchangeCode)
        {
            return new OMSExchangeCode(sExchangeCode);
        }

        public static implicit operator String(OMSExchangeCode stSTPExchangeCode)
        {
            // Never null: a default instance converts to an empty string.
            if (stSTPExchangeCode.m_sExchangeCode != null)
            {
                return stSTPExchangeCode.m_sExchangeCode;
            }

            return String.Empty;
        }
        #endregion

        #region Operators
        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSExchangeCode))
            {
                return false;
            }

            // Both sides are stored upper-case, so codes built from "abc" and "ABC" are equal.
            return (m_sExchangeCode == ((OMSExchangeCode)obj).m_sExchangeCode);
        }

        public override int GetHashCode()
        {
            if (m_sExchangeCode != null)
            {
                // A null field falls through to 0, which agrees with Equals on two default
                // instances.
                return m_sExchangeCode.GetHashCode();
            }

            return 0;
        }

        public static bool operator ==(OMSExchangeCode stSTPExchangeCode1, OMSExchangeCode stSTPExchangeCode2)
        {
            // Same ordinal comparison as Equals, so a default instance (null) differs from one
            // built from an empty string.
            return (stSTPExchangeCode1.m_sExchangeCode == stSTPExchangeCode2.m_sExchangeCode);
        }

        public static bool operator ==(OMSExchangeCode stSTPExchangeCode, String sExchangeCode)
        {
            // The string side is not upper-cased: a code built from "abc" holds "ABC", so it
            // equals "ABC" but not "abc".
            return (stSTPExchangeCode.m_sExchangeCode == sExchangeCode);
        }

        public static bool operator !=(OMSExchangeCode stSTPExchangeCode1, OMSExchangeCode stSTPExchangeCode2)
        {
            return (stSTPExchangeCode1.m_sExchangeCode != stSTPExchangeCode2.m_sExchangeCode);
        }

        public static bool operator !=(OMSExchangeCode stSTPExchangeCode, String sExchangeCode)
        {
            return (stSTPExchangeCode.m_sExchangeCode != sExchangeCode);
        }
        #endregion

        #region Overrides
        public override String ToString()
        {
            if (m_sExchangeCode != null)
            {
                return m_sExchangeCode;
            }

            return String.Empty;
        }

        /// <summary>
        /// Same path as the constructor, so Parse("abc") yields "ABC" and null throws.
        /// </summary>
        public static OMSExchangeCode Parse(string sExchangeCode)
        {
            return new OMSExchangeCode(sExchangeCode);
        }
        #endregion

        #region IDBInterface Members
        public String ToDBString()
        {
            if (m_sExchangeCode != null)
            {
                return m_sExchangeCode;
            }

            return String.Empty;
        }
        #endregion

        #region IComparable Members
        /// <summary>
        /// The unchecked cast throws on null or on another type; a default instance's null string
        /// sorts first.
        /// </summary>
        public Int32 CompareTo(Object o)
        {
            OMSExchangeCode stOMSExchangeCode = (OMSExchangeCode)o;

            // The ordering is culture-sensitive, whereas Equals is ordinal.
            return string.Compare(m_sExchangeCode, stOMSExchangeCode.m_sExchangeCode);
        }
        #endregion

        #region IConvertible Members
        /// <summary>
        /// Convert.ToInt32(object) and similar Convert calls reach these members and throw for this
        /// type.
        /// </summary>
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
            if (m_sExchangeCode != null)
            {
                // Trims leading and trailing white space, which ToString() keeps: a code built
                // from " abc " gives " ABC " there but "ABC" here.
                return m_sExchangeCode.Trim();
            }

            return string.Empty;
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

        public static int Length
        {
            get { return m_nCapacity; }
        }
    }
}
