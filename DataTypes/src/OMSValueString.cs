using System;

namespace DataTypes
{
	/// <summary>
	/// A struct used for status msgs, company name, trans reply text, exchange name and remarks.
	/// </summary>
	[Serializable]
	public struct OMSValueString : IDisposable
	{
		#region PrivateMembers
		
		/// <summary>
		/// Fixed field width in bytes. Input longer than this is cut off, not rejected, so a
		/// 45-character reply text keeps only its first 40 bytes.
		/// </summary>
		private const int m_nCapacity = 40;
		#endregion PrivateMembers
		
		/// <summary>
		/// Null for a default-constructed struct and after Dispose. Reading then gives an empty
		/// string, but the indexer and the StringConversion setter fail.
		/// </summary>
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
		/// Returns a string containing the value of this OMSValueString object.
		/// </summary>
		public string StringConversion
		{
			get
			{
				return Methods.Instance.ConvertToString(m_ByteArray);
			}

			set
			{
				// The current buffer is cleared before the bytes are copied. Writing "AB"
				// over "ABCDE" leaves "AB", and a null or empty value leaves an empty string.
				if (m_ByteArray != null)
				{
					Array.Clear(m_ByteArray, 0, m_ByteArray.Length);
				}
				Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
			}
		}

		/// <summary>
		/// An overloaded constructor.
		/// </summary>
		public OMSValueString(string sTransReplyText)
		{
			// Allocated at full width so the zero padding ends the text when it is read back.
			m_ByteArray    = new byte[Length];

			Methods.Instance.ConvertToByteArray(ref m_ByteArray, sTransReplyText, m_nCapacity);
		}

		/// <summary>
		/// A conversion constructor, to convert a String object to an OMSValueString one.
		/// </summary>
		/// <param name="sTransReplyText">The length of string cannot exceed 40 characters.</param>
		/// <returns>An OMSValueString object.</returns>
		public static implicit operator OMSValueString (string sTransReplyText)
		{
			return new OMSValueString(sTransReplyText);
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
					// Byte-level access skips the ASCII encoding, so writing a zero byte here cuts
					// off the string at that position.
					return m_ByteArray[index];
				}
				catch( Exception ex )
				{
					// Rethrowing with "throw ex" resets the stack trace to this line.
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
		/// A conversion operator to convert an OMSValueString object to a String one.
		/// </summary>
		/// <param name="stOMSTransReplyText">The first operand.</param>
		/// <returns>A string object.</returns>
		public static implicit operator string (OMSValueString stOMSTransReplyText)
		{
			return stOMSTransReplyText.StringConversion;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override Int32 GetHashCode()
		{
			// The hash is taken from the decoded text, so two values with the same text up to the
			// first zero byte hash alike, whatever bytes follow.
			return StringConversion.GetHashCode();
		}

		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSValueString object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSValueString object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			if(!(obj is OMSValueString))
			{
				return false;
			}

			// Equality compares the decoded text, not the raw bytes, which keeps it in line with
			// GetHashCode.
			return StringConversion.Equals(((OMSValueString)obj).StringConversion);
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSTransReplyText1">The first operand.</param>
		/// <param name="stOMSTransReplyText2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSValueString stOMSTransReplyText1, OMSValueString stOMSTransReplyText2)
		{
			return stOMSTransReplyText1.Equals(stOMSTransReplyText2);
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSTransReplyText">The first operand.</param>
		/// <param name="sTransReplyText">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSValueString stOMSTransReplyText, string sTransReplyText)
		{
			// An OMSValueString whose buffer is null reads as an empty string, so it is never
			// equal to a null string.
			return stOMSTransReplyText.StringConversion.Equals(sTransReplyText);
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSTransReplyText1">The first operand.</param>
		/// <param name="stOMSTransReplyText2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSValueString stOMSTransReplyText1, OMSValueString stOMSTransReplyText2)
		{
			return !(stOMSTransReplyText1.Equals(stOMSTransReplyText2));
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSTransReplyText">The first operand.</param>
		/// <param name="sTransReplyText">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSValueString stOMSTransReplyText, String sTransReplyText)
		{
			return !(stOMSTransReplyText.StringConversion.Equals(sTransReplyText));
		}

		/// <summary>
		/// Gets the string representation of OMSValueString.
		/// </summary>
		/// <returns>A string containing the value of OMSValueString.</returns>
		public override string ToString() 
		{
			return this.StringConversion;
		}

		/// <summary>
		/// Parses the input string and returns the OMSValueString.
		/// </summary>
		/// <returns>An OMSValueString containing the given string.</returns>
		public static OMSValueString Parse(String sTransReplyText) 
		{
			return new OMSValueString(sTransReplyText);
		}

		/// <summary>
		/// Release the memory for the byte array.
		/// </summary>
		public void Dispose()
		{
			// Copies of a struct share the same array reference, so this only clears this copy's
			// field. Other copies keep the buffer.
			m_ByteArray = null;
		}		
		#endregion Public Methods
	}
}
