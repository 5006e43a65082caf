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
	public struct OMSProcessID : IDBInterface
	{
		#region Private member variables
		
		/// <summary>
		/// The process id is stored as a plain int with no range check. A zero value, including
		/// default(OMSProcessID), is accepted like any other value.
		/// </summary>
		private int baseVar;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSProcessID
		/// </summary>
		/// <param name="processID"></param>
		public OMSProcessID( int processID )
		{
			this.baseVar = processID;
		}
		#endregion

		#region Implicit Casting to/from baseVar type
		/// <summary>
        /// Implicit cast operator to implicitly convert from int value to OMSProcessID instance.
		/// </summary>
		/// <param name="stOMSProcessID"></param>
		/// <returns></returns>
		public static implicit operator OMSProcessID( int processID )
		{
			return new OMSProcessID( processID );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSProcessID instance to int value.
		/// </summary>
		/// <param name="stOMSProcessID"></param>
		/// <returns></returns>
		public static implicit operator int( OMSProcessID omsProcessID )
		{
			return omsProcessID.baseVar;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			if ( obj == null || ! ( obj is OMSProcessID ) )
				return false;
			else
				return this.baseVar == ( ( OMSProcessID ) obj ).baseVar; 
		}
		public override int GetHashCode()
		{
			return baseVar.GetHashCode();
		}
		public static bool operator == ( OMSProcessID omsProcessID1, OMSProcessID omsProcessID2 )
		{
			return omsProcessID1.baseVar == omsProcessID2.baseVar; 
		}
		public static bool operator != ( OMSProcessID omsProcessID1, OMSProcessID omsProcessID2 )
		{
			return omsProcessID1.baseVar != omsProcessID2.baseVar; 
		}
		#endregion

		#region Conversion methods
		public override string ToString()
		{
			return string.Format("{0}",baseVar);
		}
		public string ToDBString()
		{
			// The database form is the unformatted decimal text of the id, so 1204 is written as
			// "1204".
			return baseVar.ToString();
		}
		#endregion // Conversion methods

	}
}
