using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	/// <summary>
	/// Summary description for OMSKeyID.
	/// </summary>
	[Serializable, StructLayout(LayoutKind.Sequential)]
	public struct OMSKeyID : IDBInterface
	{
		#region Private Members
		
		/// <summary>
		/// Holds the key as a 64-bit value. The default value is 0.
		/// </summary>
		private long baseVar;
		#endregion Private Members

		#region Public Operators

		/// <summary>
		/// A conversion constructor, to convert a long object to an OMSKeyID one.
		/// </summary>
		/// <param name="keyID">The long value is assigned to the private member baseVar.</param>
		/// <returns>An OMSKeyID object.</returns>
		public OMSKeyID(long keyID)
		{
			baseVar = keyID;
		}

		/// <summary>
		/// A conversion constructor, to convert a long object to an OMSKeyID one.
		/// </summary>
		/// <param name="keyID">The value is assigned to the private member baseVar.</param>
		/// <returns>An OMSKeyID object.</returns>
		public static implicit operator OMSKeyID(long keyID)
		{
			// Implicit conversions both ways mean any long, including an int widened to long, can
			// be passed where a key is expected.
			return new OMSKeyID(keyID);
		}

		/// <summary>
		/// A conversion operator to convert an OMSKeyID object to a long one.
		/// </summary>
		/// <param name="omsKeyID">The first operand.</param>
		/// <returns>A long value.</returns>
		public static implicit operator long(OMSKeyID omsKeyID)
		{
			return omsKeyID.baseVar;
		}
		
		/// <summary>
		/// Tests if the object passed in the parameter and the current OMSKeyID object is equal.
		/// </summary>
		/// <param name="obj">The second operand.</param>
		/// <returns>True, if the current OMSKeyID object is equal to the object passed in the parameter. False, otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is OMSKeyID))
			{
				return false;
			}
		
			// Compares by value. A boxed long with the same number still gives false.
			return baseVar == ((OMSKeyID)obj).baseVar;
		}

		/// <summary>
		/// Generates the hash code from the hash values of the members.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override int GetHashCode()
		{
			// Uses the long hash, so keys that differ only in their high bits can collide.
			return baseVar.GetHashCode();
		}

		/// <summary>
		/// The equality operator checking the equality of the two operands.
		/// </summary>
		/// <param name="omsKeyID1">The first operand.</param>
		/// <param name="omsKeyID2">The second operand.</param>
		/// <returns>True if equal, false otherwise.</returns>
		public static bool operator ==(OMSKeyID omsKeyID1, OMSKeyID omsKeyID2)
		{
			return omsKeyID1.baseVar == omsKeyID2.baseVar;
		}

		/// <summary>
		/// The inequality operator checking the inequality of the two operands.
		/// </summary>
		/// <param name="omsKeyID1">The first operand.</param>
		/// <param name="omsKeyID2">The second operand.</param>
		/// <returns>True if not equal, false otherwise.</returns>
		public static bool operator !=(OMSKeyID omsKeyID1, OMSKeyID omsKeyID2)
		{
			return !(omsKeyID1.baseVar == omsKeyID2.baseVar);
		}

		/// <summary>
		/// Gets the string representation of OMSKeyID.
		/// </summary>
		/// <returns>A string containing the value of OMSKeyID.</returns>
		public override string ToString() 
		{
			return String.Format("{0}", baseVar);
		}

		#endregion Public Operators

		#region IDBInterface Members

		/// <summary>
		/// Returns the string representation of the value contained in this object.
		/// </summary>
		/// <returns>A string containing the value of this OMSKeyID object.</returns>
		public string ToDBString()
		{
			// Plain digits with a leading minus for negative keys and no grouping separators.
			return baseVar.ToString();
		}

		#endregion
	}
}
