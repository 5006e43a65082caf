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
	public struct OMSContractName : IDBInterface , IComparable
	{
		#region Private member variables

       /// <summary>
       /// Converted from MarshalAs Attribute:
       /// [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
       /// [DefaultValue(null)]
       /// </summary>
       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
       private string m_sContractName;
       /// <summary>
       /// Converted from C# const
       /// </summary>
       private const int m_nCapacity = 10;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSContractName accepting string
		/// </summary>
		/// <param name="sContractName"></param>
		public OMSContractName( string sContractName )
		{
			// Names longer than 10 characters are cut, so "NIFTY50JAN24" becomes "NIFTY50JAN". Two
			// different long names can therefore become the same value. A null argument throws.
			this.m_sContractName = sContractName.Substring( 0, System.Math.Min( sContractName.Length, m_nCapacity ) );
		}
		/// <summary>
		/// Constructor for OMSContractName accepting char[]
		/// </summary>
		/// <param name="sContractName"></param>
		public OMSContractName( char[] sContractName )
		{
            this.m_sContractName = new string(sContractName, 0, 
                Math.Min( sContractName.Length, m_nCapacity ) );
		}
		#endregion

		#region Implicit Casting to/from string/char[]
		/// <summary>
		/// Implicit cast operator to implicitly convert from string value to OMSContractName instance.
		/// </summary>
		/// <param name="sContractName"></param>
		/// <returns></returns>
		public static implicit operator OMSContractName( string sContractName )
		{
			return new OMSContractName( sContractName );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from char[] value to OMSContractName instance.
		/// </summary>
		/// <param name="sContractName"></param>
		/// <returns></returns>
		public static implicit operator OMSContractName( char[] sContractName )
		{
			return new OMSContractName( sContractName );

		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSContractName instance to string value.
		/// </summary>
		/// <param name="stOMSContractName"></param>
		/// <returns></returns>
		public static implicit operator string( OMSContractName stOMSContractName )
		{
            if (stOMSContractName.m_sContractName != null)
				return stOMSContractName.m_sContractName;
			else
				return string.Empty;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			// Equality is ordinal and uses the stored, cut text. Null (default) and empty are not
			// treated as the same value here.
			if ( obj == null || ! ( obj is OMSContractName ) )
				return false;
			else
				return this.m_sContractName == ( ( OMSContractName ) obj ).m_sContractName; 
		}
		public override int GetHashCode()
		{
            if (m_sContractName != null)
				return m_sContractName.GetHashCode();
			else
				return 0;
		}
		public static bool operator == ( OMSContractName stOMSContractName1, OMSContractName stOMSContractName2 )
		{
			return stOMSContractName1.m_sContractName == stOMSContractName2.m_sContractName; 
		}
		public static bool operator == ( OMSContractName stOMSContractName, string sContractName )
		{
			// The comparison is against the raw, uncut string. An instance built from an
			// 11-character name is therefore never equal to that same 11-character string.
			return stOMSContractName.m_sContractName == sContractName; 
		}
		public static bool operator != ( OMSContractName stOMSContractName1, OMSContractName stOMSContractName2 )
		{
			return stOMSContractName1.m_sContractName != stOMSContractName2.m_sContractName; 
		}
		public static bool operator != ( OMSContractName stOMSContractName, string sContractName )
		{
			return stOMSContractName.m_sContractName != sContractName; 
		}
		#endregion
		/// <summary>
		/// This is the maximum number of characters kept. The marshalled ByValTStr size is one more
		/// than this, to leave room for a terminator.
		/// </summary>
		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}
		#region Conversion methods
		public override string ToString()
		{
            if (m_sContractName != null)
				return m_sContractName;
			else
				return string.Empty;
		}
		public string ToDBString()
		{
            if (m_sContractName != null)
				return m_sContractName;
			else
				return string.Empty;
		}
		#endregion // Conversion methods

		#region IComparable Members

		/// <summary>
		/// The argument is cast without a check, so a value of another type throws
		/// InvalidCastException. A default instance's null name sorts first. The ordering is
		/// culture-sensitive.
		/// </summary>
		public int CompareTo(object o)
		{
			OMSContractName item = (OMSContractName)o;

			return string.Compare(this.m_sContractName, item.m_sContractName);
		}

		#endregion
	}
}
