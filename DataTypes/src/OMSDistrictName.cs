/*
 * Represents a district name as a 50-byte array that marshals inline into unmanaged structures and
 * is exposed to managed code as text. StringConversion is the single path between bytes and
 * string, delegating to Methods.Instance with the 50-byte capacity. The constructor, the string
 * conversion operators, Parse, ToString and ToDBString all go through it. Equality, the hash code
 * and CompareTo act on the converted string rather than on the raw bytes.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSDistrictName.cs
    /// </summary>
	[System.Serializable]
	public struct OMSDistrictName : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// Sets the array length for the marshaling attribute, the constructor's allocation and
        /// every conversion call.
        /// </summary>
        private const int m_nCapacity = 50;

		/// <summary>
		/// Marshaled as exactly 50 unsigned bytes inline; the field is public, so code outside the
		/// struct can also replace or edit the buffer.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,SizeConst=m_nCapacity,ArraySubType=System.Runtime.InteropServices.UnmanagedType.U1)]
		public byte[]		m_ByteArray;

		public static int Length
		{
			get
			{
				return OMSDistrictName.m_nCapacity;
			}
		}

		/// <summary>
		/// The getter converts on each read, so it reflects writes made through the indexer or
		/// directly to m_ByteArray; the setter passes the buffer by ref together with the 50-byte
		/// capacity.
		/// </summary>
		public string StringConversion
		{
			get
			{
				return Methods.Instance.ConvertToString(m_ByteArray);

			}

			set
			{
				Methods.Instance.ConvertToByteArray( ref m_ByteArray, value, m_nCapacity);
			}
		}

		/// <summary>
		/// Allocates the full 50-byte buffer before conversion; default(OMSDistrictName) skips this
		/// step and holds a null array.
		/// </summary>
		public OMSDistrictName(string sDistrictName)
		{
			m_ByteArray = new byte[OMSDistrictName.Length];

			Methods.Instance.ConvertToByteArray( ref m_ByteArray, sDistrictName, m_nCapacity);
		}

		public static implicit operator OMSDistrictName(string sDistrictName)
		{
			return new OMSDistrictName(sDistrictName);
		}

		/// <summary>
		/// Struct copies share the same array reference, so a byte written through one copy is seen
		/// by all of them; an index outside 0..49 throws IndexOutOfRangeException.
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

		public static implicit operator string(OMSDistrictName stOMSDistrictName)
		{
			return (stOMSDistrictName.StringConversion);
		}
		#region Overidden Methods
		
		public override int GetHashCode()
		{
			return this.StringConversion.GetHashCode() ;
		}

		/// <summary>
		/// Two instances are equal when their converted strings are equal by ordinal comparison,
		/// whatever buffers they use.
		/// </summary>
		public override bool Equals(object obj)
		{
			if( obj == null )
				return false;

			if( ! (obj is OMSDistrictName) )
                return false;

			return (StringConversion.Equals(((OMSDistrictName)obj).StringConversion)) ;
		}

        public static bool operator ==(OMSDistrictName stOMSDistrictName1, OMSDistrictName stOMSDistrictName2)
        {
			return stOMSDistrictName1.Equals(stOMSDistrictName2) ;
        }

        /// <summary>
        /// Lets a district name be compared with a literal directly, using ordinal string equality
        /// on the converted text.
        /// </summary>
        public static bool operator ==(OMSDistrictName stOMSDistrictName, string sDistrictName)
        {
            return stOMSDistrictName.StringConversion.Equals( sDistrictName );
        }

        public static bool operator !=(OMSDistrictName stOMSDistrictName1, OMSDistrictName stOMSDistrictName2)
        {
            return !stOMSDistrictName1.Equals(stOMSDistrictName2) ;
        }

        public static bool operator !=(OMSDistrictName stOMSDistrictName, string sDistrictName)
        {
            return ! ( stOMSDistrictName.StringConversion.Equals( sDistrictName ) );
        }

		public override string ToString()
		{
			return StringConversion ;
		}

		#endregion

		public static OMSDistrictName Parse( string sDistrictName )
		{
			OMSDistrictName stOMSDistrictName = new OMSDistrictName( sDistrictName );
			return( stOMSDistrictName );
		}

		#region IDBInterface Members

		public string ToDBString()
		{
			return ( StringConversion );
		}

		#endregion

		#region IComparable Members

		/// <summary>
		/// Sorts by culture-sensitive comparison of the converted text; obj must be a boxed
		/// OMSDistrictName, since unboxing null or another type throws.
		/// </summary>
		public int CompareTo(object obj)
		{
            OMSDistrictName mys = (OMSDistrictName)obj;
            return(StringConversion.CompareTo(mys.StringConversion));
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
		/// string.ToString(IFormatProvider) returns the string itself, so this gives the same text
		/// as ToString().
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
