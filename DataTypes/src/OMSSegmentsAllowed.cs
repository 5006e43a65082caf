using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	/// <summary>
	/// Converted from MarshalAs Attribute:
	///[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Segments")]
	[Serializable]
	public struct OMSSegmentsAllowed : IDBInterface
	{
		#region Private member variables
		
        /// <summary>
        /// Despite the name of the type, this holds one int value. It is not a list of segments.
        /// The documentation comments below still refer to OMSSegmentType and short, but the
        /// conversions actually use int.
        /// </summary>
        private int m_nSegAllowed;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSSegmentType
		/// </summary>
		/// <param name="nSegmentType"></param>
		public OMSSegmentsAllowed( int nSegAllowed )
		{
			this.m_nSegAllowed = nSegAllowed;
		}
		#endregion

		#region Implicit Casting to/from baseVar type
		/// <summary>
		/// Implicit cast operator to implicitly convert from short value to OMSSegmentType instance.
		/// </summary>
		/// <param name="nSegmentType"></param>
		/// <returns></returns>
		public static implicit operator OMSSegmentsAllowed( int nSegAllowed )
		{
			return new OMSSegmentsAllowed( nSegAllowed );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSSegmentType instance to short value.
		/// </summary>
		/// <param name="stOMSSegmentType"></param>
		/// <returns></returns>
		public static implicit operator int( OMSSegmentsAllowed stOMSSegmentsAllowed )
		{
			return stOMSSegmentsAllowed.m_nSegAllowed;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			if(	obj == null || ! ( obj is OMSSegmentsAllowed ) )
				return false;
			else
				return this.m_nSegAllowed == ( ( OMSSegmentsAllowed ) obj ).m_nSegAllowed; 
		}
		public override int GetHashCode()
		{
			return m_nSegAllowed.GetHashCode();
		}
		public static bool operator == ( OMSSegmentsAllowed stOMSSegAllowed1,
			OMSSegmentsAllowed stOMSSegAllowed2 )
		{
			return stOMSSegAllowed1.m_nSegAllowed == stOMSSegAllowed2.m_nSegAllowed; 
		}
		public static bool operator != ( OMSSegmentsAllowed stOMSSegAllowed1,
			OMSSegmentsAllowed stOMSSegAllowed2 )
		{
			return stOMSSegAllowed1.m_nSegAllowed != stOMSSegAllowed2.m_nSegAllowed; 
		}

		#endregion
		#region Conversion methods
		public override string ToString()
		{
			return string.Format("{0}",m_nSegAllowed);
		}
		public string ToDBString()
		{
			// This is the plain decimal text of the int, for example 3 becomes "3". It matches
			// what ToString returns for non-negative values.
			return m_nSegAllowed.ToString();
		}
		#endregion // Conversion methods
	}
}
