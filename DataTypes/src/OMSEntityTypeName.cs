/*
 * Stores an entity type name as text limited to 50 characters, created implicitly from a string or
 * char array and read back implicitly as a string. Construction truncates over-long input, and
 * equality, hashing and ordering then work on the stored text exactly as kept. ToString and the
 * implicit string conversion report a default instance as an empty string. ToString with a format
 * provider also trims surrounding whitespace. The field is marshalled as an inline 51-character
 * buffer, so the 50-character limit plus its terminator fit the unmanaged layout.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSEntityTypeName : IDBInterface, IComparable, IConvertible
    {
        public OMSEntityTypeName(string sEntityTypeName)
        {
            // A 60-character name keeps only its first 50 characters; a null argument throws
            // NullReferenceException when Length is read.
            int iLength = Math.Min(sEntityTypeName.Length, m_nCapacity);
            m_sEntityTypeName = sEntityTypeName.Substring(0, iLength);
        }

        public OMSEntityTypeName(char[] sEntityTypeName)
        {
            int iLength = Math.Min(sEntityTypeName.Length, m_nCapacity);
            // The char array is copied into a new string up to the cap, so the struct keeps no
            // reference to the caller's array.
            m_sEntityTypeName = new string(sEntityTypeName, 0, iLength);
        }

        public static implicit operator OMSEntityTypeName(string sEntityTypeName)
        {
            return new OMSEntityTypeName(sEntityTypeName);
        }

        public static implicit operator OMSEntityTypeName(char[] sEntityTypeName)
        {
            return new OMSEntityTypeName(sEntityTypeName);
        }

        public static implicit operator string(OMSEntityTypeName stOMSEntityTypeName)
        {
            // Maps the default instance's null field to an empty string.
            return stOMSEntityTypeName.m_sEntityTypeName != null ? stOMSEntityTypeName.m_sEntityTypeName : string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj is OMSEntityTypeName) == false)
                return false;

            // Ordinal comparison of the stored text, so "Fund" and "fund" differ, and leading or
            // trailing spaces count.
            return m_sEntityTypeName == ((OMSEntityTypeName)obj).m_sEntityTypeName;
        }

        public override int GetHashCode()
        {
            // Matches Equals: equal stored strings give equal hashes, and a default instance
            // hashes to 0.
            return m_sEntityTypeName != null ? m_sEntityTypeName.GetHashCode() : 0;
        }
        
        public static bool operator == (OMSEntityTypeName stOMSEntityTypeName1, OMSEntityTypeName stOMSEntityTypeName2)
        {
            return stOMSEntityTypeName1.m_sEntityTypeName == stOMSEntityTypeName2.m_sEntityTypeName;
        }

        public static bool operator == (OMSEntityTypeName stOMSEntityTypeName, string sEntityTypeName)
        {
            // Compares the stored field with the string unchanged, so a string longer than 50
            // characters can never match, and a default instance equals only null.
            return stOMSEntityTypeName.m_sEntityTypeName == sEntityTypeName;
        }

        public static bool operator !=(OMSEntityTypeName stOMSEntityTypeName1, OMSEntityTypeName stOMSEntityTypeName2)
        {
            return stOMSEntityTypeName1.m_sEntityTypeName != stOMSEntityTypeName2.m_sEntityTypeName;
        }

        public static bool operator !=(OMSEntityTypeName stOMSEntityTypeName, string sEntityTypeName)
        {
            return stOMSEntityTypeName.m_sEntityTypeName != sEntityTypeName;
        }

        public override string ToString()
        {
            return m_sEntityTypeName != null ? m_sEntityTypeName : string.Empty;
        }

        public static OMSEntityTypeName Parse(string sEntityTypeName)
        {
            // Relies on the implicit conversion, so parsing truncates to 50 characters just as the
            // constructor does and throws on null.
            return sEntityTypeName;
        }

        public string ToDBString()
        {
            return ToString();
        }

        /// <summary>
        /// The argument must be an OMSEntityTypeName; the unboxing cast throws otherwise. A default
        /// instance's null field sorts first.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSEntityTypeName stOMSEntityTypeName = (OMSEntityTypeName)o;
            // string.Compare uses culture-sensitive rules, unlike the ordinal test in Equals, so
            // sort order follows the current culture.
            return string.Compare(m_sEntityTypeName, stOMSEntityTypeName.m_sEntityTypeName);
        }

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

        public Int16 ToInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Int64 ToInt64(IFormatProvider provider)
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
            // Unlike ToString(), this trims whitespace and does not use the provider, so " Fund "
            // gives "Fund" here but " Fund " from ToString().
            return m_sEntityTypeName != null ? m_sEntityTypeName.Trim() : string.Empty;
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public UInt16 ToUInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public UInt32 ToUInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public UInt64 ToUInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Character limit applied by both constructors and reported by Length; the marshalled size
        /// adds one for the terminator.
        /// </summary>
        private const int m_nCapacity = 50;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sEntityTypeName;

        /// <summary>
        /// Returns 50, letting callers check input length before it is silently truncated.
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
