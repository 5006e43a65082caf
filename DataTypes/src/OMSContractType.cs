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
	public struct OMSContractType : IDBInterface
	{
		#region Private member variables
      /// <summary>
      /// Although the field is named as a status, it holds the contract type code as a single char.
      /// </summary>
      private char m_cContractStatus;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSContractType accepting char
		/// </summary>
		/// <param name="cContractType"></param>
		public OMSContractType( char cContractStatus )
		{
			this.m_cContractStatus = cContractStatus;
		}
        //This constructor can be used to convert string to contract type as
        // the ContractType will only be of one character, this variant has 
        // also been introduced
        public OMSContractType(string cContractStatus)
        {
            // Only the first character of the string is kept, and the rest is dropped, so "FUT"
            // becomes 'F'. A null string throws NullReferenceException. An empty string throws
            // IndexOutOfRangeException.
            this.m_cContractStatus = cContractStatus.ToCharArray()[0];

        }
		#endregion

		#region Implicit Casting to/from baseVar type
		/// <summary>
		/// Implicit cast operator to implicitly convert from char value to OMSContractType instance.
		/// </summary>
		/// <param name="cContractType"></param>
		/// <returns></returns>
		public static implicit operator OMSContractType( char cContractStatus )
		{
			return new OMSContractType( cContractStatus );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSContractType instance to char value.
		/// </summary>
		/// <param name="stOMSContractType"></param>
		/// <returns></returns>
		public static implicit operator char( OMSContractType stOMSContractType )
		{
			return stOMSContractType.m_cContractStatus;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			if ( obj == null || ! ( obj is OMSContractType ) )
				return false;
			else
				return this.m_cContractStatus == ( ( OMSContractType ) obj ).m_cContractStatus; 
		}
		public override int GetHashCode()
		{
			return m_cContractStatus.GetHashCode();
		}
		public static bool operator == ( OMSContractType stOMSContractType1,
			OMSContractType stOMSContractType2 )
		{
			return stOMSContractType1.m_cContractStatus == stOMSContractType2.m_cContractStatus; 
		}
		public static bool operator == ( OMSContractType stOMSContractType, char cContractStatus )
		{
			return stOMSContractType.m_cContractStatus == cContractStatus; 
		}
		public static bool operator != ( OMSContractType stOMSContractType1, OMSContractType stOMSContractType2 )
		{
			return stOMSContractType1.m_cContractStatus != stOMSContractType2.m_cContractStatus; 
		}
		public static bool operator != ( OMSContractType stOMSContractType, char cContractStatus )
		{
			return stOMSContractType.m_cContractStatus != cContractStatus; 
		}
		#endregion

		#region Conversion methods
		public override string ToString()
		{
			return m_cContractStatus.ToString();
		}
		public string ToDBString()
		{
			// The database form is always exactly one character, because the value is a single
			// char.
			return m_cContractStatus.ToString();
		}
		#endregion // Conversion methods
	}
}
