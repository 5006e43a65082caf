/*
 * Stores a district name as a fixed 50-byte array in a serializable value type. Methods.Instance
 * converts between text and bytes, and its calls here receive the array, the text and the
 * capacity. Every text-facing member, including ToString, ToDBString, hashing, equality and
 * CompareTo, decodes the array through StringConversion on each call and caches no string. The
 * array is a reference, so copies of an instance share one buffer, and a write through the indexer
 * or the StringConversion setter on one copy can show in the others.
 */
using System;
using System.Runtime.InteropServices;
using Common;
using DataTypes;

namespace DataTypes
{
    [Serializable]
    public struct OMSDistrictID : IDBInterface, IUniqueKey, IComparable, IConvertible
    {
        private const int m_nCapacity = 50;

        /// <summary>
        /// Marshals as an inline block of exactly 50 unsigned bytes; the field is public, so
        /// callers can also replace the array directly.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        public string StringConversion
        {
            set
            {
                // Passes the buffer by ref with the 50-byte cap, so Methods.Instance may fill the
                // existing array or replace it.
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
            get
            {
                return Methods.Instance.ConvertToString(m_ByteArray);
            }
        }

        public OMSDistrictID(string  sDistrictName)
        {
            // Allocates a fresh 50-byte buffer first, so each constructed instance owns its own
            // array before the name is written into it.
            m_ByteArray = new byte[OMSDistrictID.Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sDistrictName, m_nCapacity);
        }
 
        public static implicit operator OMSDistrictID(string sDistrictName)
        {
            return new OMSDistrictID(sDistrictName);
        }

        /// <summary>
        /// Raw byte access: on a constructed instance an index outside 0 to 49 throws
        /// IndexOutOfRangeException, which is caught and thrown again to the caller; a default
        /// instance has no array and throws NullReferenceException.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                try
                {
                    return m_ByteArray[index];
                }
                catch (Exception exp)
                {

                    throw exp;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        public static implicit operator string(OMSDistrictID stOMSDistrictID)
        {
            return stOMSDistrictID.StringConversion;
        }

        #region Object Member's Override
        /// <summary>
        /// Hashes the decoded text, so instances that Equals treats as equal, whose arrays decode
        /// to the same string, also share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return StringConversion.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is OMSDistrictID))
            {
                return false;
            }

            // Equality is decided by the decoded text with ordinal String.Equals, not by comparing
            // the bytes.
            return StringConversion.Equals(((OMSDistrictID)obj).StringConversion);
        }
        #endregion

        #region Logical Operator Overloades
        public static bool operator ==(OMSDistrictID stOMSDistrictID1, OMSDistrictID stOMSDistrictID2)
        {
            return stOMSDistrictID1.Equals(stOMSDistrictID2);
        }
        public static bool operator ==(OMSDistrictID stOMSDistrictID, string sDistrictName)
        {
            // String.Equals is ordinal and returns false when sDistrictName is null.
            return (stOMSDistrictID.StringConversion.Equals(sDistrictName));
        }
        public static bool operator !=(OMSDistrictID stOMSDistrictID1, OMSDistrictID stOMSDistrictID2)
        {
            return !stOMSDistrictID1.Equals(stOMSDistrictID2);
        }
        public static bool operator !=(OMSDistrictID stOMSDistrictID, string sDistrictName)
        {
            return !(stOMSDistrictID.StringConversion.Equals(sDistrictName));
        }
        #endregion

        public override String ToString()
        {
            return StringConversion;
        }

        #region IParsable<OMSDistrictID> Members

        public static OMSDistrictID Parse(string sDistrictName)
        {
            return new OMSDistrictID(sDistrictName);
        }

        #endregion

        #region IDBInterface Members

        public string ToDBString()
        {
            return StringConversion;
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Unboxes obj directly, so a boxed value of another type throws InvalidCastException
            // and null throws NullReferenceException; the text order comes from the
            // culture-sensitive String.CompareTo.
            return this.StringConversion.CompareTo(((OMSDistrictID)obj).StringConversion);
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
            // String.ToString(provider) returns the decoded text itself, so the provider has no
            // effect.
            return this.StringConversion.ToString(provider);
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
