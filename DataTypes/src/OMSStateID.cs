/*
 * Holds text in a fixed 50-byte array as a value type, converting between the bytes and a string
 * through the Methods.Instance helpers. Equality, hashing, comparison and both string forms all go
 * through StringConversion, so two values match when their decoded text matches, even if they use
 * different arrays. The array is a reference, so copies of an OMSStateID share the same bytes, and
 * a write through the indexer on one copy shows in the others.
 */
using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
	public struct OMSStateID : IDBInterface, IUniqueKey, IComparable, IConvertible
	{
        #region Public Members
        /// <summary>
        /// Marshalled inline as a fixed run of 50 unsigned bytes. A default instance holds null
        /// here until it is built through the constructor.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public Byte[] m_ByteArray;
        const int m_nCapacity = 50;

        #region Properties
        public static int Length
        {
            get { return m_nCapacity; }
        }

        /// <summary>
        /// Reads and writes both go through Methods.Instance with the 50-byte capacity. The setter
        /// passes the field by reference, so the helper may fill or replace the array.
        /// </summary>
        public string StringConversion
        {
            get { return Methods.Instance.ConvertToString(m_ByteArray); }
            set { Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity); }
        }
        #endregion //Properties

        #region Constructors
        /// <summary>
        /// Only constructor of the class.
        /// </summary>
        /// <param name="sStateID"></param>
        public OMSStateID(string sStateID)
        {
            // The array is allocated before the conversion call, so the helper receives a 50-byte
            // buffer to fill.
            m_ByteArray = new Byte[OMSStateID.Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sStateID, m_nCapacity);
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSStateID(string sStateID)
        {
            return new OMSStateID(sStateID);
        }

        #region Overloaded Operators
        public Byte this[int index]
        {
            get 
            {
                try
                {
                    // An index outside 0 to 49 raises IndexOutOfRangeException from the array
                    // access, and the catch passes it on to the caller.
                    return m_ByteArray[index];
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            set 
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        public static implicit operator string(OMSStateID stOMSStateID)
        {
            // Converts through StringConversion, so the result is whatever the byte helper
            // decodes.
            return stOMSStateID.StringConversion;
        }
        #endregion //Overloaded Operators

        public override int GetHashCode()
        {
            // The hash comes from the decoded text, matching Equals, so equal texts hash alike
            // even when they sit in different arrays.
            return (this.StringConversion.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (!(obj is OMSStateID))
            {
                return false;
            }
            else
            {
                // Compares decoded text with ordinal string Equals, so case matters.
                return this.StringConversion.Equals(((OMSStateID)obj).StringConversion);
            }
        }

        public static bool operator==(OMSStateID stOMSStateID1, OMSStateID stOMSStateID2)
        {
            // Delegates to Equals, so == and Equals always agree for two OMSStateID values.
            return stOMSStateID1.Equals(stOMSStateID2);
        }

        public static bool operator==(OMSStateID stOMSStateID, string sStateID)
        {
            // Ordinal comparison with the given string. A null string gives false.
            return stOMSStateID.StringConversion.Equals(sStateID);
        }

        public static bool operator!=(OMSStateID stOMSStateID1, OMSStateID stOMSStateID2)
        {
            return !(stOMSStateID1.Equals(stOMSStateID2));
        }

        public static bool operator!=(OMSStateID stOMSStateID, string sStateID)
        {
            return !(stOMSStateID.StringConversion.Equals(sStateID));
        }
        #endregion //Casting Operators

        public override string ToString()
        {
            return this.StringConversion;
        }

        /// <summary>
        /// Builds a new 50-byte array on each call, so the result shares no bytes with any other
        /// instance.
        /// </summary>
        public static OMSStateID Parse(string sStateID)
        {
            return new OMSStateID(sStateID);
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            return this.StringConversion;
        }
        #endregion

        #region Implementation of IComparable
        public int CompareTo(object obj)
        {
            // Orders by decoded text using the culture-sensitive string.CompareTo. obj must be a
            // boxed OMSStateID, or the unboxing throws.
            return StringConversion.CompareTo(((OMSStateID)obj).StringConversion);
        }
        #endregion IComparable

        #region Implementation of IConvertible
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
            // A format provider has no effect on a string, so this returns the decoded text.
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
        #endregion //Public Members
    }
}
