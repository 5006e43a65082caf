using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	/// <summary>
	/// A struct used for OMS Status Code.
	/// </summary>
	[Serializable, StructLayout(LayoutKind.Sequential)]
	public struct OMSStatusCode : IDBInterface
	{
		#region PrivateMembers
		
		/// <summary>
		/// The default value is 0, the same as a status code constructed with 0.
		/// </summary>
		private int                             m_nStatusCode;
		#endregion PrivateMembers

		#region Public Operators

		/// <summary>
		/// A conversion constructor, to convert a int object to an OMSStatusCode one.
		/// </summary>
		/// <param name="nStatusCode">The int value is assigned to the private member m_nStatusCode.</param>
		/// <returns>An OMSStatusCode object.</returns>
		public OMSStatusCode(int nStatusCode)
		{
			m_nStatusCode = nStatusCode;
		}

		/// <summary>
		/// A conversion constructor, to convert a int object to an OMSStatusCode one.
		/// </summary>
		/// <param name="nStatusCode">The value is assigned to the private member m_nStatusCode.</param>
		/// <returns>An OMSStatusCode object.</returns>
		public static implicit operator OMSStatusCode(int nStatusCode)
		{
			// Together with the conversion back to int, this lets status codes be compared and
			// mixed freely with integers.
			return new OMSStatusCode(nStatusCode);
		}

		/// <summary>
		/// A conversion operator to convert an OMSStatusCode object to a int one.
		/// </summary>
		/// <param name="stOMSStatusCode">The first operand.</param>
		/// <returns>A int value.</returns>
		public static implicit operator int(OMSStatusCode stOMSStatusCode)
		{
			return stOMSStatusCode.m_nStatusCode;
		}
		
		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSStatusCode object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSStatusCode object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			// A boxed int is not equal even when its value matches, because only OMSStatusCode
			// passes the type check.
			if (obj == null || !(obj is OMSStatusCode))
			{
				return false;
			}
		
			return m_nStatusCode == ((OMSStatusCode)obj).m_nStatusCode;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override int GetHashCode()
		{
			return m_nStatusCode.GetHashCode();
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSStatusCode1">The first operand.</param>
		/// <param name="stOMSStatusCode2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSStatusCode stOMSStatusCode1, OMSStatusCode stOMSStatusCode2)
		{
			return stOMSStatusCode1.m_nStatusCode == stOMSStatusCode2.m_nStatusCode;
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSStatusCode1">The first operand.</param>
		/// <param name="stOMSStatusCode2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSStatusCode stOMSStatusCode1, OMSStatusCode stOMSStatusCode2)
		{
			return !(stOMSStatusCode1.m_nStatusCode == stOMSStatusCode2.m_nStatusCode);
		}

		/// <summary>
		/// Gets the string representation of OMSStatusCode.
		/// </summary>
		/// <returns>A string containing the value of OMSStatusCode.</returns>
		public override string ToString() 
		{
			// Formats with the current culture, while ToDBString uses int.ToString. Both give
			// plain digits for an int.
			return String.Format("{0}", m_nStatusCode);
		}

		/// <summary>
		/// Returns the int value of the OMSStatusCode.
		/// </summary>
		public string ToDBString()
		{
			return m_nStatusCode.ToString();
		}

		/// <summary>
		/// Parses the input string and returns the OMSStatusCode.
		/// </summary>
		public static OMSStatusCode Parse(string sValue)
		{
			// Null, non-numeric text or a value outside the int range throws instead of returning
			// a default.
			return new OMSStatusCode(Int32.Parse(sValue));
		}
		#endregion Public Operators
	}
}
