using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	/// <summary>
	/// A struct used for OMS receipt number.
	/// </summary>
	[Serializable, StructLayout(LayoutKind.Sequential)]
	public struct OMSRference: IDBInterface, IUniqueKey, IComparable, System.IConvertible, IParsable<OMSRference>
	{
		#region PrivateMembers
		
		/// <summary>
		/// Receipt numbers are held in 16 bytes. Longer input is truncated silently.
		/// </summary>
		private const int m_nCapacity = 16;
		#endregion PrivateMembers
		
		/// <summary>
		/// Marshals as an inline 16-byte block, so the array must be exactly that length when the
		/// struct is passed to unmanaged code.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, ArraySubType=UnmanagedType.U1, SizeConst=m_nCapacity)]

		public byte[] m_ByteArray;
		
		#region Public Operators

		/// <summary>
		/// Returns the length of the string.
		/// </summary>
		public static int Length
		{
			get { return m_nCapacity; }
		}

		/// <summary>
		/// Returns a string containing the value of this OMSRference object.
		/// </summary>
		public string StringConversion
		{
			get
			{
				return Methods.Instance.ConvertToString(m_ByteArray);
			}

			set
			{
				Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
			}
		}

		/// <summary>
		/// Returns the substring from the byte array.
		/// </summary>
		/// <param name="index">From where to retrieve.</param>
		/// <param name="count">till what count to be retrived.</param>
		/// <returns>The Substring.</returns>
		public string SubString(int index, int count)
		{
			// Stops at the first zero byte or after count bytes, whichever comes first, and starts
			// at index.
			return Methods.Instance.SubString(m_ByteArray, index, count);
		}

		/// <summary>
		/// An overloaded constructor.
		/// </summary>
		public OMSRference(string sReceiptNo)
		{
			m_ByteArray    = new byte[Length];

			// A null or empty number leaves all 16 bytes zero, which reads back as an empty
			// string.
			Methods.Instance.ConvertToByteArray(ref m_ByteArray, sReceiptNo, m_nCapacity);
		}

		/// <summary>
		/// A conversion constructor, to convert a String object to an OMSRference one.
		/// </summary>
		/// <param name="sReceiptNo">The length of string cannot exceed 16 characters.</param>
		/// <returns>An OMSRference object.</returns>
		public static implicit operator OMSRference (string sReceiptNo)
		{
			return new OMSRference(sReceiptNo);
		}

		/// <summary>
		/// Gets or sets the value of the given index.
		/// </summary>
		public Byte this[int index]
		{
			get 
			{
				try
				{
					// Indexes the raw bytes, so positions past the text's end read as 0.
					return m_ByteArray[index];
				}
				catch( Exception ex )
				{
					// "throw ex" loses the original stack trace.
					throw ex;
				}
			}
			set 
			{
				try
				{
					m_ByteArray[index] = value;
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}		
		#endregion Public Operators

		#region Public Methods

		/// <summary>
		/// A conversion operator to convert an OMSRference object to a String one.
		/// </summary>
		/// <param name="stOMSReceiptNo">The first operand.</param>
		/// <returns>A string object.</returns>
		public static implicit operator string (OMSRference stOMSReceiptNo)
		{
			return stOMSReceiptNo.StringConversion;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override Int32 GetHashCode()
		{
			// Hashing the decoded text matches Equals, so keys that differ only after a zero byte
			// collide and compare equal.
			return StringConversion.GetHashCode();
		}

		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSRference object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSRference object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			if(!(obj is OMSRference))
			{
				return false;
			}

			// Ordinal string equality, so the comparison is case-sensitive.
			return StringConversion.Equals(((OMSRference)obj).StringConversion);
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSReceiptNo1">The first operand.</param>
		/// <param name="stOMSReceiptNo2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSRference stOMSReceiptNo1, OMSRference stOMSReceiptNo2)
		{
			return stOMSReceiptNo1.Equals(stOMSReceiptNo2);
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSReceiptNo">The first operand.</param>
		/// <param name="sReceiptNo">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSRference stOMSReceiptNo, string sReceiptNo)
		{
			// Null on the string side always compares as unequal, even for an empty reference.
			return stOMSReceiptNo.StringConversion.Equals(sReceiptNo);
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSReceiptNo1">The first operand.</param>
		/// <param name="stOMSReceiptNo2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSRference stOMSReceiptNo1, OMSRference stOMSReceiptNo2)
		{
			return !(stOMSReceiptNo1.Equals(stOMSReceiptNo2));
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSReceiptNo">The first operand.</param>
		/// <param name="sReceiptNo">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSRference stOMSReceiptNo, String sReceiptNo)
		{
			return !(stOMSReceiptNo.StringConversion.Equals(sReceiptNo));
		}

		/// <summary>
		/// Gets the string representation of OMSReceiptNo.
		/// </summary>
		/// <returns>A string containing the value of OMSReceiptNo.</returns>
		public override string ToString() 
		{
			return this.StringConversion;
		}

		/// <summary>
		/// Parses the input string and returns the OMSRference.
		/// </summary>
		/// <returns>An OMSRference containing the given string.</returns>
		public static OMSRference Parse(string sReceiptNo) 
		{
			return new OMSRference(sReceiptNo);
		}
		#endregion Public Methods

		#region IDBInterface Members

		/// <summary>
		/// Returns the text without any quoting or escaping.
		/// </summary>
		public string ToDBString()
		{
			return this.StringConversion;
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
			return ToString();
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

		#region IComparable

		public int CompareTo(object obj)
		{
			// The cast throws for a null argument or a different type. The order comes from
			// culture-sensitive string comparison.
			return this.StringConversion.CompareTo(((OMSRference)obj).StringConversion);
		}

		#endregion

		#region IParsable<OMSRference> Implementation

		/// <summary>
		/// This is an instance method, so a caller needs some value to call it on. The receiver's
		/// contents are not used.
		/// </summary>
		public OMSRference Parse(string parseString, string formatString)
		{
			if(parseString == null)
			{
				// Null is turned into an empty string so the result is an all-zero buffer.
				parseString = String.Empty;
			}

			return new OMSRference(parseString);
		}

		#endregion IParsable<OMSRference> Implementation
	}
}
