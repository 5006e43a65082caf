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
	public struct OMSLogonStatus : IDBInterface
	{
		#region Private member variables
		
		/// <summary>
		/// One UTF-16 char holds the status code. default(OMSLogonStatus) holds '\0', and
		/// ToDBString turns it into a one-character string that contains that NUL.
		/// </summary>
		private char m_cLogonStatus;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for OMSLogonStatus
		/// </summary>
		/// <param name="cLogonStatus"></param>
		public OMSLogonStatus( char cLogonStatus )
		{
			this.m_cLogonStatus = cLogonStatus;
		}
		#endregion

		#region Implicit Casting to/from baseVar type
		/// <summary>
		/// Implicit cast operator to implicitly convert from char value to OMSLogonStatus instance.
		/// </summary>
		/// <param name="cLogonStatus"></param>
		/// <returns></returns>
		public static implicit operator OMSLogonStatus( char cLogonStatus )
		{
			return new OMSLogonStatus( cLogonStatus );
		}
		/// <summary>
		/// Implicit cast operator to implicitly convert from OMSLogonStatus instance to char value.
		/// </summary>
		/// <param name="stOMSLogonStatus"></param>
		/// <returns></returns>
		public static implicit operator char( OMSLogonStatus stOMSLogonStatus )
		{
			return stOMSLogonStatus.m_cLogonStatus;
		}
		#endregion

		#region Conditional operators
		public override bool Equals( object obj )
		{
			if ( obj == null || ! ( obj is OMSLogonStatus ) )
				return false;
			else
				return this.m_cLogonStatus == ( ( OMSLogonStatus ) obj ).m_cLogonStatus; 
		}
		public override int GetHashCode()
		{
			return m_cLogonStatus.GetHashCode();
		}
		public static bool operator == ( OMSLogonStatus stOMSLogonStatus1,
			OMSLogonStatus stOMSLogonStatus2 )
		{
			return stOMSLogonStatus1.m_cLogonStatus == stOMSLogonStatus2.m_cLogonStatus; 
		}
		/// <summary>
		/// This overload lets a status be tested directly against a char literal, with no
		/// conversion. The comparison is exact and case-sensitive.
		/// </summary>
		public static bool operator == ( OMSLogonStatus stOMSLogonStatus, char cLogonStatus )
		{
			return stOMSLogonStatus.m_cLogonStatus == cLogonStatus; 
		}
		public static bool operator != ( OMSLogonStatus stOMSLogonStatus1, OMSLogonStatus stOMSLogonStatus2 )
		{
			return stOMSLogonStatus1.m_cLogonStatus != stOMSLogonStatus2.m_cLogonStatus; 
		}
		public static bool operator != ( OMSLogonStatus stOMSLogonStatus, char cLogonStatus )
		{
			return stOMSLogonStatus.m_cLogonStatus != cLogonStatus; 
		}
		#endregion

		#region Conversion methods
		public override string ToString()
		{
			return m_cLogonStatus.ToString();
		}
		public string ToDBString()
		{
			return m_cLogonStatus.ToString();
		}
		#endregion // Conversion methods
	}
}
