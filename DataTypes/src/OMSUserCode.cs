/*
 * Holds a user code as an inline array of 12 bytes, converting to and from text through
 * Methods.Instance. Every equality test, hash, comparison and text output decodes the bytes with
 * StringConversion first, so two codes compare by their decoded text and not byte by byte. The
 * struct keeps only a reference to its array, so copies of one instance share the same bytes. A
 * default instance has no array, and the indexer then throws NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	/// <summary>
	/// Converted from MarshalAs Attribute:
	///[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	[Serializable]
	public struct OMSUserCode : IDBInterface, System.IComparable, System.IConvertible
	{
		#region Private member variables
       /// <summary>
       /// Converted from MarshalAs Attribute:
       /// [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)m_nCapacity,
       /// ArraySubType = UnmanagedType.U1)]
       /// </summary>
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
       public byte[] m_ByteArray;
       /// <summary>
       /// Converted from C# const
       /// </summary>
       private const int m_nCapacity = 12;
		#endregion

         


		#region Constructors
		/// <summary>
		/// Constructor for OMSUserCode accepting string. Internally we convert to a byte[]
		/// </summary>
		/// <param name="sUserCode"></param>
		public OMSUserCode( string sUserCode)
		{
			// The array is sized to Length, which is 12, before the conversion fills it through
			// the ref parameter with the same capacity.
			m_ByteArray = new byte[Length];
			Methods.Instance.ConvertToByteArray( ref this.m_ByteArray, sUserCode, m_nCapacity );

		}
		/// <summary>
		/// A conversion from string to OMSUserCode
		/// </summary>
		/// <param name="sUserCode"></param>
		/// <returns></returns>
		public static implicit operator OMSUserCode(string sUserCode) 
		{
			// Each conversion builds a new instance with its own fresh 12-byte array.
			return new OMSUserCode(sUserCode);
		}
		#endregion




		#region Get/Set indexer for transparent access to the byte array
		/// <summary>
		/// Implements a get/set indexer for the underlying byte array, for convenience.
		/// </summary>
		public byte this[int index]
		{
			// A valid index runs from 0 to 11 for a constructed instance. Any other index throws
			// IndexOutOfRangeException from the array access.
			get
			{
				try 
				{
					return m_ByteArray[index];
				}
				catch( Exception e )
				{
					throw e;
				}
			}
			// Writes go straight into the shared array, so every copy of this struct sees the new
			// byte.
			set
			{
				try 
				{
					m_ByteArray[index] = value;
				}
				catch( Exception e )
				{
					throw e;
				}
			}
		}
		#endregion

		#region Implicit Casting to/from string
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSUserCode instance to string value.
		/// </summary>
		/// <param name="sOMSUserCode"></param>
		/// <returns></returns>
		public static implicit operator string( OMSUserCode stOMSUserCode )
		{
			return stOMSUserCode.StringConversion;
		}
		#endregion

		#region Conditional operators
		public override int GetHashCode()
		{
			// The hash comes from the decoded text, so it agrees with Equals for codes whose bytes
			// decode alike.
			return StringConversion.GetHashCode();
		}
		/// <summary>
		/// Overridden Equals for OMSUserCode objects
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals( object obj )
		{
			if ( null == obj )
			{
				return false;
			}
			if ( ! ( obj is OMSUserCode ) )
			{
				return false;
			}
			// Uses string equality on the decoded text of both codes, which is ordinal and
			// case-sensitive.
			return StringConversion.Equals( ( ( OMSUserCode )obj).StringConversion );
		}
		public static bool operator == ( OMSUserCode stOMSUserCode1, OMSUserCode stOMSUserCode2 )
		{
			// Passing the second code to Equals boxes it and goes through the full type check.
			return stOMSUserCode1.Equals( stOMSUserCode2 );
		}
		public static bool operator == ( OMSUserCode stOMSUserCode, string sUserCode )
		{
			// Compares the decoded text with a plain string. A null string gives false.
			return stOMSUserCode.StringConversion.Equals( sUserCode );
		}
		public static bool operator != ( OMSUserCode stOMSUserCode1, OMSUserCode stOMSUserCode2 )
		{
			return !stOMSUserCode1.Equals( stOMSUserCode2 );
		}
		public static bool operator != ( OMSUserCode stOMSUserCode, string sUserCode )
		{
			return ! stOMSUserCode.StringConversion.Equals( sUserCode );
		}
		#endregion

		#region Properties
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
				return Methods.Instance.ConvertToString( m_ByteArray );
			}
			set
			{
				// The value is written into this instance's array with the 12-byte capacity.
				Methods.Instance.ConvertToByteArray( ref m_ByteArray, value, m_nCapacity );
			}
		}
		#endregion

		#region Conversion methods
		public override string ToString()
		{
			return StringConversion;
		}
		public static OMSUserCode Parse( string sUserCode )
		{
			return new OMSUserCode( sUserCode );
		}
		public string ToDBString()
		{
			return StringConversion;
		}
		#endregion // Conversion methods

		#region IComparable Members

		public int CompareTo(object obj)
		{
			// The argument is cast without a check. Another type throws InvalidCastException, and
			// null throws NullReferenceException on unboxing. string.CompareTo orders the decoded
			// texts in a culture-sensitive way.
			return StringConversion.CompareTo( ((OMSUserCode)obj).StringConversion);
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
			// Calling ToString with a provider on a string returns that same string, so this
			// matches ToString().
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
