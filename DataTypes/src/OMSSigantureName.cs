/*
 * Holds a name of at most 50 characters in a serializable value type, truncating longer string or
 * char-array input at construction. The implicit string conversion and ToString() return the
 * stored text untouched, mapping a default instance's null field to an empty string.
 * ToString(IFormatProvider) also trims leading and trailing white space. Equality, the operators
 * and hashing compare the raw untrimmed field ordinally, while CompareTo may order names
 * differently from that equality.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using DataTypes;

namespace DataTypes
{
    [Serializable]
    public struct OMSSigantureName : IComparable, IConvertible
    {
        private const int m_nCapacity = 50;

        /// <summary>
        /// Marshals as an inline 51-character buffer, one beyond the 50 kept characters, leaving
        /// room for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sFormatName;

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        public OMSSigantureName(string  sFormatName)
        {
            // Keeps Math.Min(length, 50) characters and cuts before any trimming, so a
            // 55-character name with trailing spaces keeps its first 50, spaces included. A null
            // argument throws NullReferenceException at the Length read.
            m_sFormatName = sFormatName.Substring(0, Math.Min(sFormatName.Length, m_nCapacity));
        }

        public OMSSigantureName(char[] sFormatName)
        {
            // Same 50-character cut for a char array, starting at index 0.
            m_sFormatName = new string(sFormatName, 0, Math.Min(sFormatName.Length, m_nCapacity));
        }

        public static implicit operator OMSSigantureName(string sFormatName)
        {
            return new OMSSigantureName(sFormatName);
        }

        public static implicit operator OMSSigantureName(char[] sFormatName)
        {
            return new OMSSigantureName(sFormatName);
        }

        public static implicit operator string(OMSSigantureName stOMsFormatName)
        {
            // Converts a default instance to string.Empty, so callers never receive null from this
            // conversion.
            if (stOMsFormatName.m_sFormatName != null)
            {
                return stOMsFormatName.m_sFormatName;
            }
            return string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSSigantureName))
            {
                return false;
            }
            // Compares untrimmed text ordinally, so " A1" and "A1" are different names even though
            // ToString(provider) gives "A1" for both.
            return m_sFormatName == ((OMSSigantureName)obj).m_sFormatName;
        }

        public override int GetHashCode()
        {
            if (m_sFormatName != null)
            {
                // Hashes the untrimmed text, which keeps it consistent with Equals above; a null
                // field gives 0.
                return m_sFormatName.GetHashCode();
            }
            return 0;
        }

        public static bool operator ==(OMSSigantureName stOMsFormatName1, OMSSigantureName stOMsFormatName2)
        {
            return stOMsFormatName1.m_sFormatName == stOMsFormatName2.m_sFormatName;
        }

        public static bool operator ==(OMSSigantureName stOMsFormatName, string sFormatName)
        {
            // A default instance matches a null string but not string.Empty.
            return stOMsFormatName.m_sFormatName == sFormatName;
        }

        public static bool operator !=(OMSSigantureName stOMsFormatName1, OMSSigantureName stOMsFormatName2)
        {
            return stOMsFormatName1.m_sFormatName != stOMsFormatName2.m_sFormatName;
        }

        public static bool operator !=(OMSSigantureName stOMsFormatName, string sFormatName)
        {
            return stOMsFormatName.m_sFormatName != sFormatName;
        }


        public override String ToString()
        {
            if (m_sFormatName != null)
            {
                return m_sFormatName;
            }
            return string.Empty;
        }

        #region IParsable<OMSSigantureName> Members

        /// <summary>
        /// Same as the string constructor: text longer than 50 characters is cut, and null throws
        /// NullReferenceException.
        /// </summary>
        public static OMSSigantureName Parse(string sFormatName)
        {
            return new OMSSigantureName(sFormatName);
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object o)
        {
            // Unboxes the argument directly, so another boxed type throws InvalidCastException and
            // null throws NullReferenceException.
            OMSSigantureName sInput = (OMSSigantureName)o;

            // On a default instance the field is null and sorts first. The comparison is
            // culture-sensitive.
            return string.Compare(m_sFormatName, sInput.m_sFormatName);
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
            // Trims white space at both ends: "  A1 " becomes "A1", whereas ToString() would
            // return "  A1 " unchanged.
            if (m_sFormatName != null)
            {
                return m_sFormatName.Trim();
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
    }
}
