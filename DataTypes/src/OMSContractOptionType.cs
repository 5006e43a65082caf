using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	/// <summary>
	/// Converted from MarshalAs Attribute:
	///[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Contract")]
	[Serializable]
	public struct OMSContractOptionType : IDBInterface
	{
		#region Private member variables

       /// <summary>
       /// Converted from MarshalAs Attribute:
       /// [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
       /// [DefaultValue(null)]
       /// </summary>
       [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
       private string m_sContractOptionType;
       /// <summary>
       /// Converted from C# const
       /// </summary>
       private const int m_nCapacity = 2;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for StContractOptionType accepting string
		/// </summary>
		/// <param name="sContractOptionType"></param>
		public OMSContractOptionType( string sContractOptionType )
		{
			// The string is cut to at most 2 characters, so "CEX" becomes "CE". A null argument
			// throws NullReferenceException.
			this.m_sContractOptionType = sContractOptionType.Substring( 0, System.Math.Min( sContractOptionType.Length, m_nCapacity ) );
		}
		/// <summary>
		/// Constructor for StContractOptionType accepting char[]
		/// </summary>
		/// <param name="sContractOptionType"></param>
		public OMSContractOptionType( char[] sContractOptionType )
		{
            // This applies the same 2-character limit to an array, so {'P','E','X'} becomes "PE".
            // A null array throws.
            this.m_sContractOptionType = new string(sContractOptionType, 0, Math.Min(
                sContractOptionType.Length, m_nCapacity));
		}
		#endregion

		#region Implicit Casting to/from string/char[]
		/// <summary>
		/// Implicit cast operator to implicitly convert from string value to OMSContractOptionType instance.
		/// </summary>
		/// <param name="sContractOptionType"></param>
		/// <returns></returns>
		public static implicit operator OMSContractOptionType( string sContractOptionType )
		{
            return new OMSContractOptionType(sContractOptionType);
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from char[] value to OMSContractOptionType instance.
		/// </summary>
		/// <param name="sContractOptionType"></param>
		/// <returns></returns>
		public static implicit operator OMSContractOptionType( char[] sContractOptionType )
		{
            return new OMSContractOptionType(sContractOptionType);

		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSContractOptionType instance to string value.
		/// </summary>
		/// <param name="stOMSContractOptionType"></param>
		/// <returns></returns>
		public static implicit operator string( OMSContractOptionType stOMSContractOptionType )
		{
            // Only default(OMSContractOptionType) can hold a null string. It converts to
            // string.Empty so that callers never receive null.
            if (stOMSContractOptionType.m_sContractOptionType != null)
				return stOMSContractOptionType.m_sContractOptionType;
			else
				return string.Empty;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
            // The comparison is ordinal on the stored text. A default instance (null) is not equal
            // to one built from "" (empty), even though both print as an empty string.
            if (obj == null || !(obj is OMSContractOptionType))
				return false;
			else
                return this.m_sContractOptionType == ((OMSContractOptionType)obj).m_sContractOptionType; 
		}
		public override int GetHashCode()
		{
            if (m_sContractOptionType != null)
				return m_sContractOptionType.GetHashCode();
			else
				return 0;
		}
        public static bool operator == (OMSContractOptionType stOMSContractOptionType1,
            OMSContractOptionType stOMSContractOptionType2)
		{
            return stOMSContractOptionType1.m_sContractOptionType == stOMSContractOptionType2.m_sContractOptionType; 
		}

        public static bool operator ==(OMSContractOptionType stOMSContractOptionType, string sContractOptionType)
		{
            // The raw string is compared without the 2-character cut. An instance made from "CEX"
            // therefore does not equal "CEX", but it does equal "CE".
            return stOMSContractOptionType.m_sContractOptionType == sContractOptionType; 
		}

        public static bool operator !=(OMSContractOptionType stOMSContractOptionType1, 
            OMSContractOptionType stOMSContractOptionType2)
		{
            return stOMSContractOptionType1.m_sContractOptionType != stOMSContractOptionType2.m_sContractOptionType; 
		}
        public static bool operator !=(OMSContractOptionType stOMSContractOptionType, string sContractOptionType)
		{
            return stOMSContractOptionType.m_sContractOptionType != sContractOptionType; 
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
            if (m_sContractOptionType != null)
				return m_sContractOptionType;
			else
				return string.Empty;
		}
		public string ToDBString()
		{
            if (m_sContractOptionType != null)
				return m_sContractOptionType;
			else
				return string.Empty;
		}
		#endregion // Conversion methods
	}
}
