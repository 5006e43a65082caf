/*
 * Keeps remark text in a fixed 100-byte array that Methods.Instance converts to and from strings,
 * and offers an indexer for direct byte access. Every string view goes through StringConversion,
 * including ToString, the implicit string conversion, equality, hashing and ordering. Each call
 * decodes the bytes afresh. The byte array is a public field marshalled inline as 100 single
 * bytes, and the constructor allocates it at exactly that size. The array is a reference, so
 * copies of a struct value share one buffer.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSRemarks : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// A shared static instance with its own buffer; because struct copies share the array,
        /// writing bytes through a copy of Empty changes what Empty holds.
        /// </summary>
        public static OMSRemarks Empty = new OMSRemarks(string.Empty);

        public OMSRemarks(string sRemarks)
        {
            // Allocates exactly Length (100) bytes before conversion so the buffer matches the
            // marshalled size; the buffer, the string and the capacity are then handed to
            // Methods.Instance.ConvertToByteArray.
            m_ByteArray = new byte[Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray,
                                                sRemarks,
                                                m_nCapacity);
        }

        public static implicit operator OMSRemarks(string sRemarks)
        {
            return new OMSRemarks(sRemarks);
        }

        /// <summary>
        /// Reads or writes one raw byte. Valid indexes run from 0 to 99, and any other index throws
        /// IndexOutOfRangeException; a default instance, which has no buffer, throws
        /// NullReferenceException. A write changes the text that every later StringConversion call
        /// returns.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                try
                {
                    return m_ByteArray[index];
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception exception)
                {
                    throw exception;
                }

            }
        }

        public static implicit operator string(OMSRemarks stOMSRemarks)
        {
            return stOMSRemarks.StringConversion;
        }

        public override int GetHashCode()
        {
            // Hashes the decoded string, so two remarks with equal text hash alike even when their
            // buffers are separate arrays.
            return StringConversion.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if ((obj is OMSRemarks) == false)
                return false;

            // Compares decoded text, not array references, so two values built from "Late fill"
            // are equal although each owns a new buffer.
            return StringConversion.Equals(((OMSRemarks)obj).StringConversion);
        }

        public static bool operator == (OMSRemarks stOMSRemarks1, OMSRemarks stOMSRemarks2)
        {
            return stOMSRemarks1.Equals(stOMSRemarks2);
        }

        public static bool operator == (OMSRemarks stOMSRemarks, string sRemarks)
        {
            // A null string is never equal, since string.Equals(null) returns false.
            return stOMSRemarks.StringConversion.Equals(sRemarks);
        }

        public static bool operator != (OMSRemarks stOMSRemarks1, OMSRemarks stOMSRemarks2)
        {
            return stOMSRemarks1.Equals(stOMSRemarks2) == false;
        }

        public static bool operator != (OMSRemarks stOMSRemarks, string sRemarks)
        {
            return stOMSRemarks.StringConversion.Equals(sRemarks) == false;
        }

        public override string ToString()
        {
            return StringConversion;
        }

        public static OMSRemarks Parse(string sRemarks)
        {
            return sRemarks;
        }

        public string ToDBString()
        {
            return ToString();
        }

        /// <summary>
        /// Each get decodes the whole buffer through Methods.Instance.ConvertToString. Each set
        /// passes the new text, the buffer and the 100-byte capacity to ConvertToByteArray.
        /// </summary>
        public string StringConversion
        {
            get
            {
                string sString = Methods.Instance.ConvertToString(m_ByteArray);
                return sString;
            }
            set
            {
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
        }

        public int CompareTo(object obj)
        {
            // The argument must be an OMSRemarks or the unboxing cast throws; ordering uses
            // culture-sensitive string.CompareTo on the decoded text.
            return StringConversion.CompareTo(((OMSRemarks)obj).StringConversion);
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

        /// <summary>
        /// Marshalled as an inline block of 100 unsigned bytes, matching the size the constructor
        /// allocates.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] m_ByteArray;

        static public int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        /// <summary>
        /// Byte capacity, passed to every conversion call and reported through Length.
        /// </summary>
        private const int m_nCapacity = 100;
    }
}
