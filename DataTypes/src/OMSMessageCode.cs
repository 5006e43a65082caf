using System;
using Common;

namespace DataTypes
{
	/// <summary>
	/// Summary description for OMSMessageCode.
	/// </summary>
	[Serializable]
	public struct OMSMessageCode : IDBInterface
	{
		#region Private Members
		
		/// <summary>
		/// Stored as a 16-bit value, so codes range from -32768 to 32767.
		/// </summary>
		short m_nMessageCode;

		#endregion Private Members

		#region Public Operators

		/// <summary>
		/// A conversion constructor, to convert a short object to an OMSMessageCode one.
		/// </summary>
		/// <param name="nMessageCode">The short value is assigned to the private member m_nMessageCode.</param>
		/// <returns>An OMSMessageCode object.</returns>
		public OMSMessageCode(short nMessageCode)
		{
			m_nMessageCode = nMessageCode;
		}

		/// <summary>
		/// Read-only, so the code cannot change after construction.
		/// </summary>
		public short MessageCode
		{
			get { return m_nMessageCode;}
		}
		/// <summary>
		/// A conversion constructor, to convert a short object to an OMSMessageCode one.
		/// </summary>
		/// <param name="nMessageCode">The short value is assigned to the private member m_nMessageCode.</param>
		/// <returns>An OMSMessageCode object.</returns>
		public static implicit operator OMSMessageCode(short nMessageCode)
		{
			// Only short converts implicitly. An int literal needs a cast, for example (short)5.
			return new OMSMessageCode(nMessageCode);
		}

		/// <summary>
		/// A conversion operator to convert an OMSMessageCode object to a short one.
		/// </summary>
		/// <param name="stOMSMessageCode">The first operand.</param>
		/// <returns>A short value.</returns>
		public static implicit operator short(OMSMessageCode stOMSMessageCode)
		{
			return stOMSMessageCode.m_nMessageCode;
		}
		
		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSMessageCode object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSMessageCode object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is OMSMessageCode))
			{
				return false;
			}
		
			// Compares by value only. A boxed short is not an OMSMessageCode and so gives false.
			return m_nMessageCode == ((OMSMessageCode)obj).m_nMessageCode;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override int GetHashCode()
		{
			// The hash follows the short value, in line with Equals.
			return m_nMessageCode.GetHashCode();
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSMessageCode1">The first operand.</param>
		/// <param name="stOMSMessageCode2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSMessageCode stOMSMessageCode1, OMSMessageCode stOMSMessageCode2)
		{
			return stOMSMessageCode1.m_nMessageCode == stOMSMessageCode2.m_nMessageCode;
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSMessageCode1">The first operand.</param>
		/// <param name="stOMSMessageCode2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSMessageCode stOMSMessageCode1, OMSMessageCode stOMSMessageCode2)
		{
			return !(stOMSMessageCode1.m_nMessageCode == stOMSMessageCode2.m_nMessageCode);
		}

		/// <summary>
		/// Gets the string representation of OMSMessageCode.
		/// </summary>
		/// <returns>A string containing the value of OMSMessageCode.</returns>
		public override string ToString() 
		{
			return String.Format("{0}", m_nMessageCode);
		}

		#endregion Public Operators

		#region IDBInterface Members

		/// <summary>
		/// Returns the string representation of the value contained in this object.
		/// </summary>
		/// <returns>A string containing the value of this OMSMessageCode object.</returns>
		public string ToDBString()
		{
			return m_nMessageCode.ToString();
		}

		/// <summary>
		/// Parses the input string and returns the OMSMessageCode.
		/// </summary>
		public static OMSMessageCode Parse(string sMessageCode)
		{
			// Text outside the short range, such as "40000", throws OverflowException.
			return new OMSMessageCode(Int16.Parse(sMessageCode));
		}

		#endregion
	}
}
