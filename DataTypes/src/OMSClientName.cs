/*
 * Holds a client name as a fixed 12-byte array so the struct can be marshaled inline into
 * unmanaged memory, while managed callers work with it as a string. Text goes in and out through
 * StringConversion, which hands the bytes and the capacity to Methods.Instance. Equality, hashing,
 * ordering and the database string all compare that converted text rather than the raw bytes.
 * Implicit conversions in both directions let a string stand in for the struct, and the indexer
 * exposes single bytes of the same buffer.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSClientName.cs
    /// </summary>
	[System.Serializable]
	public struct OMSClientName : IDBInterface, IComparable, IConvertible
	{
		/// <summary>
		/// Fixes the buffer size used by the marshaling attribute, by the constructor's allocation
		/// and by every conversion call, so all three change together.
		/// </summary>
		private const int m_nCapacity = 12;

		/// <summary>
		/// ByValArray with SizeConst lays the field out as exactly m_nCapacity unsigned bytes
		/// inline in the unmanaged structure.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,SizeConst=m_nCapacity,ArraySubType=System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]		m_ByteArray;

		public static int Length
		{
			get
			{
				return OMSClientName.m_nCapacity;
			}
		}

		public string StringConversion
		{
			get
			{
				// Each read converts the bytes afresh, so the text reflects the current buffer
				// contents, including bytes written through the indexer.
				return Methods.Instance.ConvertToString(m_ByteArray);
			}

			set
			{
				Methods.Instance.ConvertToByteArray( ref m_ByteArray, value, m_nCapacity);
			}
		}

		/// <summary>
		/// Allocates the buffer at full capacity before filling it, so a struct built this way
		/// carries a 12-byte array, whereas default(OMSClientName) has a null array.
		/// </summary>
		public OMSClientName(string sClientName)
		{
			m_ByteArray = new byte[OMSClientName.Length];
			
			Methods.Instance.ConvertToByteArray( ref m_ByteArray, sClientName, m_nCapacity );
		}

		public static implicit operator OMSClientName(string sClientName)
		{	
			return new OMSClientName(sClientName);
		}

		/// <summary>
		/// Because the array is a reference, copies of the struct share one buffer: writing a byte
		/// through a copy changes what the original's StringConversion returns. Indexes outside
		/// 0..11 throw IndexOutOfRangeException from the array access.
		/// </summary>
		public byte this[int index]
		{
			get
			{
				try
				{
					return m_ByteArray[index];
				}
				catch(Exception o)
				{
					throw o;
				}
			}

			set
			{
				try
				{
					m_ByteArray[index] = value;
				}
				catch(Exception o)
				{
					throw o;
				}
			}
		}

		public static implicit operator string(OMSClientName stOMSClientName)
		{
			return (stOMSClientName.StringConversion);
		}
		#region Overidden Methods
		
		/// <summary>
		/// Hashes the converted text, which is also what Equals compares, so equal names land in
		/// the same bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return this.StringConversion.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if( obj == null )
				return false;

			if( ! (obj is OMSClientName) )
				return false;

			return (StringConversion.Equals(((OMSClientName)obj).StringConversion));
		}

		public static bool operator ==(OMSClientName stOMSClientName1, OMSClientName stOMSClientName2)
		{
			return stOMSClientName1.Equals(stOMSClientName2);
		}

		/// <summary>
		/// Lets a client name be compared with a string directly, using ordinal string equality on
		/// the converted text.
		/// </summary>
		public static bool operator ==(OMSClientName stOMSClientName, string sClientName)
		{
			return stOMSClientName.StringConversion.Equals(sClientName);
		}

		public static bool operator !=(OMSClientName stOMSClientName1, OMSClientName stOMSClientName2)
		{
			return ! stOMSClientName1.Equals( stOMSClientName2 );
		}

		public static bool operator !=(OMSClientName stOMSClientName, string sClientName)
		{
			return ! ( stOMSClientName.StringConversion.Equals( sClientName ) );
		}

        public override string ToString()
        {
            return StringConversion;
        }

		#endregion

		public static OMSClientName Parse( string sClientName )
		{
			OMSClientName stOMSClientName = new OMSClientName( sClientName );
			return( stOMSClientName );
		}

		#region IDBInterface Members

		public string ToDBString()
		{
			return ( StringConversion );
		}

		#endregion

		#region IComparable Members

        /// <summary>
        /// Orders by the converted text using the current culture's string comparison; unboxing
        /// throws if obj is null or not an OMSClientName.
        /// </summary>
        public int CompareTo(object obj)
        {
            OMSClientName mys = (OMSClientName)obj;
            return (StringConversion.CompareTo(mys.StringConversion));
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
        /// string.ToString(IFormatProvider) returns the same string, so the provider has no effect
        /// on the result.
        /// </summary>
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
		#endregion
    }
}
