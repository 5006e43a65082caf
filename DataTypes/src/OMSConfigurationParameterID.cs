/*
 * Wraps one int configuration parameter ID in a value type with sequential, one-byte-packed
 * layout, so the ID can move freely between plain ints and this type through the two implicit
 * conversions. Equals, GetHashCode and both operators look only at the wrapped int. Parse and
 * ToDBString turn the ID into decimal text and back. A default instance holds 0.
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
	public struct OMSConfigurationParameterID : IDBInterface
	{
		#region Private member variables
		
		/// <summary>
		/// The only state, and the value every member compares, hashes and prints.
		/// </summary>
		private int m_nConfigurationParameterID;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSConfigurationParameterID
		/// </summary>
		/// <param name="enParameterID"></param>
		public OMSConfigurationParameterID( int nConfigurationParameterID )
		{
			this.m_nConfigurationParameterID = nConfigurationParameterID;
		}
		#endregion

		#region Implicit Casting to/from baseVar type
		/// <summary>
        /// Implicit cast operator to implicitly convert from int value to OMSConfigurationParameterID instance.
		/// </summary>
		/// <param name="nConfigurationParameterID"></param>
		/// <returns></returns>
		public static implicit operator OMSConfigurationParameterID( int nConfigurationParameterID )
		{
			return new OMSConfigurationParameterID( nConfigurationParameterID );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSConfigurationParameterID instance to int (Enum) value.
		/// </summary>
		/// <param name="stOMSConfigurationParameterID"></param>
		/// <returns></returns>
		public static implicit operator int( OMSConfigurationParameterID stOMSConfigurationParameterID )
		{
			return stOMSConfigurationParameterID.m_nConfigurationParameterID;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			// A boxed int is never equal, even with the same number: the is-test fails before any
			// conversion can run.
			if (	obj == null || ! ( obj is OMSConfigurationParameterID ) )
				return false;
			else
				return this.m_nConfigurationParameterID == ( ( OMSConfigurationParameterID ) obj ).m_nConfigurationParameterID; 
		}
		public override int GetHashCode()
		{
			// Hashing the int itself keeps equal IDs in the same hash bucket, as Equals requires.
			return m_nConfigurationParameterID.GetHashCode();
		}
		public static bool operator == ( OMSConfigurationParameterID stOMSConfigurationParameterID1,
			OMSConfigurationParameterID stOMSConfigurationParameterID2 )
		{
			return stOMSConfigurationParameterID1.m_nConfigurationParameterID == stOMSConfigurationParameterID2.m_nConfigurationParameterID; 
		}
		public static bool operator != ( OMSConfigurationParameterID stOMSConfigurationParameterID1,
			OMSConfigurationParameterID stOMSConfigurationParameterID2 )
		{
			return stOMSConfigurationParameterID1.m_nConfigurationParameterID != stOMSConfigurationParameterID2.m_nConfigurationParameterID; 
		}
		#endregion

		#region Conversion methods
		public static OMSConfigurationParameterID Parse( string sConfigurationParameterID )
		{
			// The ID 1001 comes from "1001". int.Parse throws on null, empty or non-numeric text,
			// and on values outside the int range.
			return new OMSConfigurationParameterID( int.Parse( sConfigurationParameterID ) );
		}
		public override string ToString()
		{
			// Prints the number in decimal, so 1001 gives "1001", the same text ToDBString
			// returns.
			return string.Format("{0}",m_nConfigurationParameterID);
		}
		public string ToDBString()
		{
			return m_nConfigurationParameterID.ToString();
		}
		#endregion // Conversion methods
	}
}
