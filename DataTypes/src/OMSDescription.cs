/*
 * Holds description text capped at 225 characters in a serializable struct with a fixed-size ANSI
 * layout for marshalling. String and char-array inputs, whether by constructor, implicit
 * conversion or Parse, are truncated but otherwise kept as given, case included. Equality and
 * hashing use the stored text. A default instance's null field is reported as an empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct OMSDescription : IDBInterface
	{
		/// <summary>
		/// 255 - 30 = 225 characters; the marshalled buffer holds 226 to leave room for the
		/// terminator.
		/// </summary>
		private const int m_nCapacity = 255-30;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=m_nCapacity+1)]
		private string m_sDescription;
		
		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}

		public OMSDescription(string sRemarks)
		{
			// Keeps the first 225 characters, so a 300-character input loses its last 75. A null
			// argument throws.
			m_sDescription = sRemarks.Substring(0,Math.Min(sRemarks.Length, m_nCapacity));
		}

		public OMSDescription(char[] sRemarks)
		{
			m_sDescription = new string(sRemarks, 0, Math.Min(sRemarks.Length, m_nCapacity));
		}

		public static implicit operator OMSDescription(string sRemarks)
		{
			return new OMSDescription(sRemarks);
		}

		public static implicit operator OMSDescription(char[] sRemarks)
		{
			return new OMSDescription(sRemarks);
		}

		public static implicit operator string(OMSDescription stOMSDescription)
		{
			if(stOMSDescription.m_sDescription == null)
				return string.Empty;
			else
				return stOMSDescription.m_sDescription;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSDescription)))
				return false;

			return m_sDescription == ((OMSDescription) obj).m_sDescription;
		}

		public override int GetHashCode()
		{
			if(m_sDescription != null)
				return m_sDescription.GetHashCode();
			else
				return 0;
		}

		public static bool operator ==(OMSDescription stOMSDescription, OMSDescription stOMSDescription2)
		{
			return stOMSDescription.m_sDescription == stOMSDescription2.m_sDescription;
		}

		/// <summary>
		/// Compares ordinally with the raw string. A default instance holds null, so it is not
		/// equal to "".
		/// </summary>
		public static bool operator ==(OMSDescription stOMSDescription, string sRemarks)
		{
			return stOMSDescription.m_sDescription == sRemarks;
		}

		public static bool operator !=(OMSDescription stOMSDescription, OMSDescription stOMSDescription2)
		{
			return stOMSDescription.m_sDescription != stOMSDescription2.m_sDescription;
		}

		public static bool operator !=(OMSDescription stOMSDescription, string sRemarks)
		{
			return stOMSDescription.m_sDescription != sRemarks;
		}

		public override string ToString()
		{
			if(m_sDescription == null)
				return string.Empty;
			else
				return m_sDescription;
		}

		public static OMSDescription Parse(string sRemarks)
		{
			return new OMSDescription(sRemarks);
		}

		public string ToDBString()
		{
			if(m_sDescription == null)
				return string.Empty;
			else
				return m_sDescription;
		}
	}
}
