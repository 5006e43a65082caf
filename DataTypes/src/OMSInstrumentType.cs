using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	/// <summary>
	/// Summary description for OMSInstrumentType.
	/// </summary>
	[Serializable, StructLayout(LayoutKind.Sequential)]
	public struct OMSInstrumentType : IDBInterface
	{
		#region Private Members
		
		/// <summary>
		/// A 16-bit code, so values must fit between -32768 and 32767.
		/// </summary>
		private short m_nInstrumentType;
		#endregion Private Members

		#region Public Operators

		/// <summary>
		/// A conversion constructor, to convert a short object to an OMSInstrumentType one.
		/// </summary>
		/// <param name="nInstrumentType">The short value is assigned to the private member m_nInstrumentType.</param>
		/// <returns>An OMSInstrumentType object.</returns>
		public OMSInstrumentType(short nInstrumentType)
		{
			m_nInstrumentType = nInstrumentType;
		}

		/// <summary>
		/// A conversion constructor, to convert a short object to an OMSInstrumentType one.
		/// </summary>
		/// <param name="nInstrumentType">The short value is assigned to the private member m_nInstrumentType.</param>
		/// <returns>An OMSInstrumentType object.</returns>
		public static implicit operator OMSInstrumentType(short nInstrumentType)
		{
			// Only short converts implicitly, so int values need an explicit cast.
			return new OMSInstrumentType(nInstrumentType);
		}

		/// <summary>
		/// A conversion operator to convert an OMSInstrumentType object to a short one.
		/// </summary>
		/// <param name="stOMSInstrumentType">The first operand.</param>
		/// <returns>A short value.</returns>
		public static implicit operator short(OMSInstrumentType stOMSInstrumentType)
		{
			return stOMSInstrumentType.m_nInstrumentType;
		}
		
		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSInstrumentType object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSInstrumentType object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is OMSInstrumentType))
			{
				return false;
			}
		
			// Only another OMSInstrumentType can be equal. A boxed short of the same value gives
			// false.
			return m_nInstrumentType == ((OMSInstrumentType)obj).m_nInstrumentType;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override int GetHashCode()
		{
			// The hash follows the short value, consistent with Equals and ==.
			return m_nInstrumentType.GetHashCode();
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="stOMSInstrumentType1">The first operand.</param>
		/// <param name="stOMSInstrumentType2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSInstrumentType stOMSInstrumentType1, OMSInstrumentType stOMSInstrumentType2)
		{
			return stOMSInstrumentType1.m_nInstrumentType == stOMSInstrumentType2.m_nInstrumentType;
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="stOMSInstrumentType1">The first operand.</param>
		/// <param name="stOMSInstrumentType2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSInstrumentType stOMSInstrumentType1, OMSInstrumentType stOMSInstrumentType2)
		{
			return !(stOMSInstrumentType1.m_nInstrumentType == stOMSInstrumentType2.m_nInstrumentType);
		}

		/// <summary>
		/// Gets the string representation of OMSInstrumentType.
		/// </summary>
		/// <returns>A string containing the value of OMSInstrumentType.</returns>
		public override string ToString() 
		{
			// Plain decimal digits. This matches ToDBString for any short.
			return String.Format("{0}", m_nInstrumentType);
		}

		#endregion Public Operators

		#region IDBInterface Members

		/// <summary>
		/// Returns the string representation of the value contained in this object.
		/// </summary>
		/// <returns>A string containing the value of this OMSInstrumentType object.</returns>
		public string ToDBString()
		{
			return m_nInstrumentType.ToString();
		}

		/// <summary>
		/// Parses the input string and returns the OMSInstrumentType.
		/// </summary>
		public static OMSInstrumentType Parse(string instrumentType)
		{
			// Throws on null, non-numeric text or values outside the short range.
			return new OMSInstrumentType(Int16.Parse(instrumentType));
		}

		#endregion
	}
}
