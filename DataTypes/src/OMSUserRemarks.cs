using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	/// <summary>
	/// A struct used for OMS user remarks.
	/// </summary>
	[Serializable, StructLayout(LayoutKind.Sequential)]
	public struct OMSUserRemarks: IDBInterface, IComparable, IConvertible, IParsable<OMSUserRemarks>
	{
		#region PrivateMembers
		
		/// <summary>
		/// User remarks take 1000 bytes, and longer input is cut off at that limit.
		/// </summary>
		private const int m_nCapacity = 1000;
		#endregion PrivateMembers
		
		/// <summary>
		/// Marshalled inline as exactly 1000 bytes, so the managed array must keep that length.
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
		/// Returns a string containing the value of this OMSUserRemarks object.
		/// </summary>
		public string StringConversion
		{
			get
			{
				return Methods.Instance.ConvertToString(m_ByteArray);
			}

			set
			{
				// Overwrites only as many bytes as the new text has, so a shorter remark leaves
				// the tail of the longer one visible.
				Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
			}
		}

		/// <summary>
		/// Returns the substring of the userRemarks.
		/// </summary>
		/// <param name="index">From where to retrieve.</param>
		/// <param name="count">till what count to be retrived.</param>
		/// <returns>The Substring</returns>
		public string SubString(int index, int count)
		{
			// Reads at most count bytes from index, ending early at a zero byte.
			return Methods.Instance.SubString(m_ByteArray, index, count);
		}

		/// <summary>
		/// An overloaded constructor.
		/// </summary>
		public OMSUserRemarks(string sUserRemarks)
		{
			m_ByteArray    = new byte[Length];

			// A null remark leaves every byte zero.
			Methods.Instance.ConvertToByteArray(ref m_ByteArray, sUserRemarks, m_nCapacity);
		}

		/// <summary>
		/// A conversion constructor, to convert a String object to an OMSUserRemarks one.
		/// </summary>
		/// <param name="sUserRemarks">The length of string cannot exceed 1000 characters.</param>
		/// <returns>An OMSUserRemarks object.</returns>
		public static implicit operator OMSUserRemarks (string sUserRemarks)
		{
			return new OMSUserRemarks(sUserRemarks);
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
					// The buffer is null for a default-constructed value, and access then throws.
					return m_ByteArray[index];
				}
				catch( Exception ex )
				{
					// "throw ex" replaces the stack trace with this location.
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
		/// A conversion operator to convert an OMSUserRemarks object to a String one.
		/// </summary>
		/// <param name="stOMSUserRemarks">The first operand.</param>
		/// <returns>A string object.</returns>
		public static implicit operator string (OMSUserRemarks stOMSUserRemarks)
		{
			return stOMSUserRemarks.StringConversion;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override Int32 GetHashCode()
		{
			// Hashing matches Equals through the decoded text.
			return StringConversion.GetHashCode();
		}

		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSUserRemarks object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSUserRemarks object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			if(!(obj is OMSUserRemarks))
			{
				return false;
			}

			// The compared text ends at the first zero byte.
			return StringConversion.Equals(((OMSUserRemarks)obj).StringConversion);
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSUserRemarks1">The first operand.</param>
		/// <param name="stOMSUserRemarks2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSUserRemarks stOMSUserRemarks1, OMSUserRemarks stOMSUserRemarks2)
		{
			return stOMSUserRemarks1.Equals(stOMSUserRemarks2);
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSUserRemarks">The first operand.</param>
		/// <param name="sUserRemarks">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSUserRemarks stOMSUserRemarks, string sUserRemarks)
		{
			// A null string is never equal, not even to an empty remark.
			return stOMSUserRemarks.StringConversion.Equals(sUserRemarks);
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSUserRemarks1">The first operand.</param>
		/// <param name="stOMSUserRemarks2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSUserRemarks stOMSUserRemarks1, OMSUserRemarks stOMSUserRemarks2)
		{
			return !(stOMSUserRemarks1.Equals(stOMSUserRemarks2));
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSUserRemarks">The first operand.</param>
		/// <param name="sUserRemarks">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSUserRemarks stOMSUserRemarks, String sUserRemarks)
		{
			return !(stOMSUserRemarks.StringConversion.Equals(sUserRemarks));
		}

		/// <summary>
		/// Gets the string representation of OMSUserRemarks.
		/// </summary>
		/// <returns>A string containing the value of OMSUserRemarks.</returns>
		public override string ToString() 
		{
			return this.StringConversion;
		}

		/// <summary>
		/// Parses the input string and returns the OMSUserRemarks.
		/// </summary>
		/// <returns>An OMSUserRemarks containing the given string.</returns>
		public static OMSUserRemarks Parse(string sUserRemarks) 
		{
			return new OMSUserRemarks(sUserRemarks);
		}
		#endregion Public Methods

		#region IDBInterface Members

		/// <summary>
		/// The full remark text, up to 1000 ASCII characters, with no escaping.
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

		#region IComparable Implementation

		public int CompareTo(object obj)
		{
			// A null or wrongly typed argument throws on the cast.
			return this.StringConversion.CompareTo(((OMSUserRemarks)obj).StringConversion);
		}

		#endregion IComparable Implementation

		#region IParsable Implementation

		public OMSUserRemarks Parse(string parseString, string formatString)
		{
			// Unlike the reference type, null is passed straight through, which also gives an
			// all-zero buffer.
			return new OMSUserRemarks(parseString);
		}

		#endregion IParsable Implementation
	}
}
