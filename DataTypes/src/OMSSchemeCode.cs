/*
 * Holds a scheme code of at most 35 characters in a serializable value type, truncating longer
 * string or char-array input. Construction, the implicit string conversion and both Parse
 * overloads go through the same truncating constructors, so every path stores the same value. Text
 * accessors map the null field of a default instance to an empty string, except
 * ToString(IFormatProvider), which returns the field as is. Equality and hashing use ordinal
 * comparison of the raw field, so CompareTo returning 0 coincides with == being true.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Common;
using DataTypes;

namespace DataTypes
{
    [Serializable]
    public struct OMSSchemeCode : IDBInterface, IConvertible, IUniqueKey, IComparable, IParsable<OMSSchemeCode>
    {
        private const int m_nCapacity = 35;

        /// <summary>
        /// Marshals as an inline 36-character buffer, one beyond the 35 kept characters, leaving
        /// room for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sSchemeCode;

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        public OMSSchemeCode(string sSchemeCode)
        {
            // Keeps Math.Min(length, 35) characters: a 40-character code keeps its first 35, and a
            // 3-character code such as "ABC" is stored whole. A null argument throws
            // NullReferenceException at the Length read.
            m_sSchemeCode = sSchemeCode.Substring(0, Math.Min(sSchemeCode.Length, m_nCapacity));
        }

        public OMSSchemeCode(char[] sSchemeCode)
        {
            // Same 35-character cut for a char array, copied from index 0.
            m_sSchemeCode = new string(sSchemeCode, 0, Math.Min(sSchemeCode.Length, m_nCapacity));
        }

        public static implicit operator OMSSchemeCode(string sSchemeCode)
        {
            return new OMSSchemeCode(sSchemeCode);
        }

        public static implicit operator OMSSchemeCode(char[] sSchemeCode)
        {
            return new OMSSchemeCode(sSchemeCode);
        }

        public static implicit operator string(OMSSchemeCode stSTPSchemeCode)
        {
            if (stSTPSchemeCode.m_sSchemeCode != null)
            {
                return stSTPSchemeCode.m_sSchemeCode;
            }
            return string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSSchemeCode))
            {
                return false;
            }
            // Ordinal and case-sensitive: "abc" and "ABC" are different codes, and two default
            // instances are equal since both fields are null.
            return m_sSchemeCode == ((OMSSchemeCode)obj).m_sSchemeCode;
        }

        public override int GetHashCode()
        {
            // Null maps to 0, so default instances hash alike, consistent with Equals.
            if (m_sSchemeCode != null)
            {
                return m_sSchemeCode.GetHashCode();
            }
            return 0;
        }

        public static bool operator ==(OMSSchemeCode stSTPSchemeCode1, OMSSchemeCode stSTPSchemeCode2)
        {
            return stSTPSchemeCode1.m_sSchemeCode == stSTPSchemeCode2.m_sSchemeCode;
        }

        public static bool operator ==(OMSSchemeCode stSTPSchemeCode1, string sSchemeCode)
        {
            // Compares the raw field, so a default instance matches a null string but not
            // string.Empty, even though its string conversion gives string.Empty.
            return stSTPSchemeCode1.m_sSchemeCode == sSchemeCode;
        }

        public static bool operator !=(OMSSchemeCode stSTPSchemeCode1, OMSSchemeCode stSTPSchemeCode2)
        {
            return stSTPSchemeCode1.m_sSchemeCode != stSTPSchemeCode2.m_sSchemeCode;
        }

        public static bool operator !=(OMSSchemeCode stSTPSchemeCode1, string sSchemeCode)
        {
            return stSTPSchemeCode1.m_sSchemeCode != sSchemeCode;
        }

        public override String ToString()
        {
            if (m_sSchemeCode != null)
            {
                return m_sSchemeCode;
            }
            return string.Empty;
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sSchemeCode != null)
            {
                return m_sSchemeCode;
            }
            return string.Empty;

        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Null or any other boxed type, including a plain string, throws InvalidCastException;
            // only another OMSSchemeCode can be compared.
            if (obj == null || !(obj is OMSSchemeCode))
            {
                throw new InvalidCastException("object is not a STPSchemeCode.");
            }

            // If this instance is default its field is null and sorts first. The comparison is
            // ordinal.
            return string.CompareOrdinal(m_sSchemeCode, ((OMSSchemeCode)obj).m_sSchemeCode);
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
            // Unlike ToString(), this returns the raw field, so a default instance yields null
            // here and not an empty string; the provider is not used.
            return m_sSchemeCode;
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

        #region IParsable<OMSSchemeCode> Members

        /// <summary>
        /// Gives the same result as the string constructor: "ABC" parses to ABC, longer text is cut
        /// to 35 characters, and null throws NullReferenceException.
        /// </summary>
        public static OMSSchemeCode Parse(string sSchemeCode)
        {
            return new OMSSchemeCode(sSchemeCode);
        }

        /// <summary>
        /// Instance overload that ignores both the current instance and formatString and just
        /// builds a new code from parseString, truncated to 35 characters.
        /// </summary>
        public OMSSchemeCode Parse(string parseString, string formatString)
        {
            return new OMSSchemeCode(parseString);
        }

        #endregion
    }
}
