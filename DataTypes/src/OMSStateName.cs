/*
 * Stores a state name as a fixed 50-byte array laid out inline for unmanaged interop, converting
 * between text and bytes through the helper Methods.Instance. Text enters through the constructor,
 * the implicit conversion, Parse or the StringConversion setter. Every read as text, including
 * equality, hashing, ordering and the database string, goes through the StringConversion getter,
 * so comparisons work on decoded text rather than on raw bytes. The indexer gives direct access to
 * single bytes. The IConvertible members throw, apart from ToString(IFormatProvider).
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    [Serializable]
    public struct OMSStateName : IDBInterface, IComparable, IConvertible
    {
        #region Private Data
        /// <summary>
        /// Byte capacity of the array. Length exposes it, and the constructor allocates exactly
        /// this many bytes.
        /// </summary>
        private const int m_nCapacity = 50;

        /// <summary>
        /// ByValArray marshals the array inline as 50 single bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;
        #endregion

        public string StringConversion
        {
            get
            {
                // Decoded on every read, so each comparison or hash decodes both operands again.
                return Methods.Instance.ConvertToString(m_ByteArray);
            }
            set
            {
                // Passed by ref so the helper can assign the field itself. The 50-byte capacity is
                // handed to it along with the text.
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
        }
        #region Constructors
        public OMSStateName(String sStateName)
        {
            // The array is allocated before conversion, so the helper receives a buffer of full
            // capacity rather than null.
            m_ByteArray = new byte[Length];

            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sStateName, m_nCapacity);
        }
        #endregion

        #region Conversion Methods
        public static implicit operator OMSStateName(String sStateName)
        {
            return new OMSStateName(sStateName);
        }

        public static implicit operator String(OMSStateName stOMSStateName)
        {
            return stOMSStateName.StringConversion;
        }

        public byte this[int index]
        {
            get
            {
                try
                {
                    // An index outside 0 to 49 throws IndexOutOfRangeException, and a default
                    // instance's null array throws NullReferenceException. Both pass on to the
                    // caller.
                    return m_ByteArray[index];
                }
                catch (Exception oException)
                {
                    throw oException;
                }
            }
            set
            {
                try
                {
                    // Writes straight into the shared array, so the change is visible through
                    // every copy of this value.
                    m_ByteArray[index] = value;
                }
                catch (Exception oException)
                {
                    throw oException;
                }
            }
        }

        #endregion

        #region Operators
        public override int GetHashCode()
        {
            // Hashes the decoded text, matching Equals, which also compares decoded text.
            return StringConversion.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is OMSStateName))
            {
                return false;
            }

            // Compares decoded strings with ordinal String.Equals, so two values holding different
            // array objects are equal when both decode to the same text.
            return StringConversion.Equals(((OMSStateName)obj).StringConversion);
        }

        public static bool operator ==(OMSStateName stOMSStateName1, OMSStateName stOMSStateName2)
        {
            return (stOMSStateName1.Equals(stOMSStateName2));
        }

        public static bool operator ==(OMSStateName stOMSStateName, string sStateName)
        {
            return (stOMSStateName.StringConversion.Equals(sStateName));
        }

        public static bool operator !=(OMSStateName stOMSStateName1, OMSStateName stOMSStateName2)
        {
            return (!(stOMSStateName1.Equals(stOMSStateName2)));
        }

        public static bool operator !=(OMSStateName stOMSStateName, string sStateName)
        {
            return (!(stOMSStateName.StringConversion.Equals(sStateName)));
        }
        #endregion

        #region Overrides
        public override String ToString()
        {
            return StringConversion;
        }

        public static OMSStateName Parse(string sStateName)
        {
            return new OMSStateName(sStateName);
        }
        #endregion

        #region IDBInterface Members
        public String ToDBString()
        {
            return StringConversion;
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            // The cast is unchecked, so null or another type throws. Ordering is
            // culture-sensitive, unlike the ordinal Equals.
            return StringConversion.CompareTo(((OMSStateName)obj).StringConversion);
        }
        #endregion

        #region IConvertible Members
        public TypeCode GetTypeCode()
        {
            // Convert calls that go through IConvertible, such as Convert.ToInt32(object), throw
            // for this type.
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
            // String.ToString(provider) returns the string itself, so the provider has no effect.
            return StringConversion.ToString(provider);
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

        public static int Length
        {
            get { return m_nCapacity; }
        }

        #endregion
    }
}
