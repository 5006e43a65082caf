/*
 * Stores a short phone code as a fixed six-byte array, marshalled inline as six unsigned bytes,
 * and presents it as a string. Every text view (ToString, ToDBString, the string conversion,
 * equality, hashing and ordering) goes through StringConversion, which converts the array with
 * Methods.Instance, while the constructor and the setter convert text back into the array with the
 * capacity of six. Because the struct holds only an array reference, copies share the same bytes,
 * so writing through the indexer on one copy changes every copy.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	public struct OMSSTDPhoneCode : IDBInterface, IComparable, IConvertible
	{
		/// <summary>
		/// Byte capacity used for allocation, for marshalling and as the limit passed to the
		/// converter.
		/// </summary>
		private const int m_nCapacity = 6;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=m_nCapacity, ArraySubType=UnmanagedType.U1)]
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
			get
			{
				return Methods.Instance.ConvertToString(m_ByteArray);
			}
			set
			{
				// The array is passed by ref together with the six-byte limit, so the converter
				// may write into it or replace it.
				Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
			}
		}

		public OMSSTDPhoneCode(string sTelephoneNo)
		{
			// Allocates exactly Length bytes before converting, so every constructed value owns a
			// six-byte array; a default instance has none.
			m_ByteArray = new byte[Length];
			Methods.Instance.ConvertToByteArray(ref m_ByteArray, sTelephoneNo, m_nCapacity);
		}

		public static implicit operator OMSSTDPhoneCode(string sTelephoneNo)
		{
			return  new OMSSTDPhoneCode(sTelephoneNo);
		}
		
		/// <summary>
		/// Indexes the raw bytes; on a constructed value an index outside 0 to 5 throws
		/// IndexOutOfRangeException, which the catch blocks rethrow.
		/// </summary>
		public byte this[int index]
		{
			get
			{

				try
				{
					return m_ByteArray[index];
				}
				catch (Exception ex)
				{
					throw ex;
				}

			}
			set
			{
				try
				{
					m_ByteArray[index] = value;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

		
		public static implicit operator string(OMSSTDPhoneCode stOMSSTDPhoneCode)
		{

			return stOMSSTDPhoneCode.StringConversion;
		}

		public override int GetHashCode()
		{
			return StringConversion.GetHashCode();
		}

		/// <summary>
		/// Equal when the converted strings match by ordinal, case-sensitive comparison, which
		/// keeps it consistent with GetHashCode.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (!(obj is OMSSTDPhoneCode))
			{
				return false;
			}

			return (StringConversion.Equals(((OMSSTDPhoneCode)obj).StringConversion));
		}

		public static bool operator == (OMSSTDPhoneCode stOMSSTDPhoneCode1, OMSSTDPhoneCode stOMSSTDPhoneCode2) 
		{
			return stOMSSTDPhoneCode1.Equals(stOMSSTDPhoneCode2);
		}

		/// <summary>
		/// Compares the converted text with a plain string by ordinal equality; a null string gives
		/// false.
		/// </summary>
		public static bool operator == (OMSSTDPhoneCode stOMSSTDPhoneCode, string sTelephoneNo) 
		{
			return (stOMSSTDPhoneCode.StringConversion.Equals(sTelephoneNo));
		}

		public static bool operator != (OMSSTDPhoneCode stOMSSTDPhoneCode1, OMSSTDPhoneCode stOMSSTDPhoneCode2) 
		{
			return !(stOMSSTDPhoneCode1.Equals(stOMSSTDPhoneCode2));
		}

		public static bool operator != (OMSSTDPhoneCode stOMSSTDPhoneCode, string sTelephoneNo) 
		{
			return !(stOMSSTDPhoneCode.StringConversion.Equals(sTelephoneNo));
		}


		public override string ToString()
		{
			return this.StringConversion;
		}


        /// <summary>
        /// Same result as the constructor and the implicit conversion from string.
        /// </summary>
        public static OMSSTDPhoneCode Parse(string sTelephoneNo)
        {
            return new OMSSTDPhoneCode(sTelephoneNo);
        }


        public string ToDBString()
        {
            return this.StringConversion;
        }


        #region IComparable Members

        /// <summary>
        /// Throws InvalidCastException unless obj is a boxed OMSSTDPhoneCode, then orders by
        /// culture-sensitive comparison of the converted strings.
        /// </summary>
        public int CompareTo(object obj)
        {
            string sTelephoneNo = ((OMSSTDPhoneCode)obj).StringConversion;
            return this.StringConversion.CompareTo(sTelephoneNo);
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

        /// <summary>
        /// string.ToString(IFormatProvider) returns the string itself, so the provider has no
        /// effect.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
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
