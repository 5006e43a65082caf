using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	/// <summary>
	/// Converted from MarshalAs Attribute:
	///[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	[ System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Segment")]
	[Serializable]
	public struct OMSSegmentType : IDBInterface
	{
		#region Private member variables

       /// <summary>
       /// The segment code is held as a 16-bit value. Parse and the implicit conversion from short
       /// both keep to the range -32768 to 32767.
       /// </summary>
       private short m_nSegmentType;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSSegmentType
		/// </summary>
		/// <param name="nSegmentType"></param>
		public OMSSegmentType( short nSegmentType )
		{
			this.m_nSegmentType = nSegmentType;
		}
		#endregion

		#region Implicit Casting to/from baseVar type
		/// <summary>
		/// Implicit cast operator to implicitly convert from short value to OMSSegmentType instance.
		/// </summary>
		/// <param name="nSegmentType"></param>
		/// <returns></returns>
		public static implicit operator OMSSegmentType( short nSegmentType )
		{
			return new OMSSegmentType( nSegmentType );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSSegmentType instance to short value.
		/// </summary>
		/// <param name="stOMSSegmentType"></param>
		/// <returns></returns>
		public static implicit operator short( OMSSegmentType stOMSSegmentType )
		{
			return stOMSSegmentType.m_nSegmentType;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			if ( obj == null || ! ( obj is OMSSegmentType ) )
				return false;
			else
				return this.m_nSegmentType == ( ( OMSSegmentType ) obj ).m_nSegmentType; 
		}
		public override int GetHashCode()
		{
			return m_nSegmentType.GetHashCode();
		}
		public static bool operator == ( OMSSegmentType stOMSSegmentType1,
			OMSSegmentType stOMSSegmentType2 )
		{
			return stOMSSegmentType1.m_nSegmentType == stOMSSegmentType2.m_nSegmentType; 
		}
		public static bool operator != ( OMSSegmentType stOMSSegmentType1,
			OMSSegmentType stOMSSegmentType2 )
		{
			return stOMSSegmentType1.m_nSegmentType != stOMSSegmentType2.m_nSegmentType; 
		}
		#endregion

		#region Conversion methods
		public override string ToString()
		{
			// For a short, this produces the same digits as ToDBString. With the current culture,
			// a negative code could differ only in its sign symbol.
			return string.Format("{0}",m_nSegmentType);
		}
		public string ToDBString()
		{
			return m_nSegmentType.ToString();
		}
		public static OMSSegmentType Parse( string sSegmentType )
		{
			// short.Parse throws on null, on empty text, on non-numeric text, or on a value
			// outside the short range. For example, "40000" throws OverflowException.
			return new OMSSegmentType( short.Parse( sSegmentType ) );
		}
		#endregion // Conversion methods
	}
}
