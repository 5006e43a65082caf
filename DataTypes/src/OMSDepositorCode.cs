/*
 * Holds a depositor code as a string cut to at most 12 characters, built implicitly from a string
 * or a char array, or through Parse from any object's text. Equality, hashing and ordering work on
 * the stored string. The string conversion and ToString turn a default instance's null field into
 * an empty string. The field is marshalled as a fixed inline text buffer of 13 characters, so the
 * 12-character cap keeps the code within the unmanaged layout with room for the terminator.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSDepositorCode : IDBInterface, IConvertible, IUniqueKey, IComparable
    {
        public OMSDepositorCode(string sDepositorCode)
        {
            // Long input is truncated rather than rejected: "ABCDEFGHIJKLMNOP" (16 characters) is
            // stored as "ABCDEFGHIJKL", while a shorter string is stored whole. A null argument
            // throws NullReferenceException when its Length is read.
            int iLength = Math.Min(sDepositorCode.Length, m_nCapacity);
            m_sDepositorCode = sDepositorCode.Substring(0, iLength);
        }

        public OMSDepositorCode(char[] sDepositorCode)
        {
            int iLength = Math.Min(sDepositorCode.Length, m_nCapacity);
            // Applies the same 12-character cap to a char array; only the leading characters are
            // copied into a new string, so later changes to the array do not affect the code.
            m_sDepositorCode = new string(sDepositorCode, 0, iLength);
        }

        public static implicit operator OMSDepositorCode(string sDepositorCode)
        {
            return new OMSDepositorCode(sDepositorCode);
        }

        public static implicit operator OMSDepositorCode(char[] sDepositorCode)
        {
            return new OMSDepositorCode(sDepositorCode);
        }

        public static implicit operator string(OMSDepositorCode stOMSDepositorCode)
        {
            // Turns the null field of a default instance into an empty string so callers never
            // receive null.
            return stOMSDepositorCode.m_sDepositorCode != null ? stOMSDepositorCode.m_sDepositorCode : string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj is OMSDepositorCode) == false)
                return false;

            // Ordinal string equality of the stored text; because the constructors truncate, two
            // inputs that differ only after the twelfth character compare equal.
            return m_sDepositorCode == ((OMSDepositorCode)obj).m_sDepositorCode;
        }

        public override int GetHashCode()
        {
            // A default instance hashes to 0; otherwise the hash follows the stored string,
            // matching Equals.
            return m_sDepositorCode != null ? m_sDepositorCode.GetHashCode() : 0;
        }

        public static bool operator == (OMSDepositorCode stOMSDepositorCode1, OMSDepositorCode stOMSDepositorCode2)
        {
            return stOMSDepositorCode1.m_sDepositorCode == stOMSDepositorCode2.m_sDepositorCode;
        }

        /// <summary>
        /// Compares the raw field with the string as given, without truncating it, so a
        /// 13-character string never matches; a default instance matches only a null string, not an
        /// empty one.
        /// </summary>
        public static bool operator == (OMSDepositorCode stOMSDepositorCode, string sDepositorCode)
        {
            return stOMSDepositorCode.m_sDepositorCode == sDepositorCode;
        }

        public static bool operator !=(OMSDepositorCode stOMSDepositorCode1, OMSDepositorCode stOMSDepositorCode2)
        {
            return stOMSDepositorCode1.m_sDepositorCode != stOMSDepositorCode2.m_sDepositorCode;
        }

        public static bool operator !=(OMSDepositorCode stOMSDepositorCode, string sDepositorCode)
        {
            return stOMSDepositorCode.m_sDepositorCode != sDepositorCode;
        }

        public override string ToString()
        {
            return m_sDepositorCode != null ? m_sDepositorCode : string.Empty;
        }

        public string ToDBString()
        {
            return ToString();
        }

        public static OMSDepositorCode Parse(object obj)
        {
            // Goes through the object's ToString and the implicit string conversion, so the result
            // is cut to 12 characters: the number 1234567890123456 becomes "123456789012". A null
            // argument throws NullReferenceException.
            return obj.ToString();
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // The argument must be an OMSDepositorCode or the cast throws; a default instance's
            // null field sorts first.
            return string.Compare(m_sDepositorCode, ((OMSDepositorCode)obj).m_sDepositorCode);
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
            return m_sDepositorCode.ToString(provider);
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

        /// <summary>
        /// Maximum number of characters kept; it is also exposed through Length and used for the
        /// marshalled size.
        /// </summary>
        private const int m_nCapacity = 12;
        /// <summary>
        /// ByValTStr with SizeConst 13 reserves 13 characters inline, the last of which holds the
        /// terminating null, leaving exactly 12 for the code.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sDepositorCode;

        /// <summary>
        /// Returns the 12-character cap so callers can check input length before building a code.
        /// </summary>
        static public int Length
        {
            get
            {
                return m_nCapacity;
            }
        }
    }
}
