/*
 * Holds a key alias of at most 20 characters in a serializable struct whose fixed-size ANSI layout
 * suits marshalling. Input from a string or char array is truncated to 20 characters and otherwise
 * stored unchanged. Equality, hashing and text output all use that stored value, and the null
 * field of a default instance is shown as an empty string. There is no Parse method; values come
 * from the constructors and implicit operators.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct OMSKeyAlias : IDBInterface
	{
		private const int capacity = 20;

		/// <summary>
		/// Marshalled as a 21-character inline buffer: 20 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=capacity+1)]
		private string m_RootString;

		public static int Length
		{
			get
			{
				return capacity;
			}
		}

		public OMSKeyAlias(string sKeyAlias)
		{
			// For example, "ABCDEFGHIJKLMNOPQRSTUVWXYZ" becomes "ABCDEFGHIJKLMNOPQRST". A null
			// argument throws.
			m_RootString = sKeyAlias.Substring(0,Math.Min(sKeyAlias.Length, capacity));
		}

		public OMSKeyAlias(char[] sKeyAlias)
		{
			m_RootString = new string(sKeyAlias, 0, Math.Min(sKeyAlias.Length, capacity));
		}

		public static implicit operator OMSKeyAlias(string sKeyAlias)
		{
			return new OMSKeyAlias(sKeyAlias);
		}

		public static implicit operator OMSKeyAlias(char[] sKeyAlias)
		{
			return new OMSKeyAlias(sKeyAlias);
		}

		public static implicit operator string(OMSKeyAlias sKeyAlias)
		{
			if(sKeyAlias.m_RootString == null)
				return string.Empty;
			else
				return sKeyAlias.m_RootString;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSKeyAlias)))
				return false;

			return m_RootString == ((OMSKeyAlias) obj).m_RootString;
		}

		public override int GetHashCode()
		{
			if(m_RootString != null)
				return m_RootString.GetHashCode();
			else
				return 0;
		}

		public static bool operator ==(OMSKeyAlias sKeyAlias1, OMSKeyAlias sKeyAlias2)
		{
			return sKeyAlias1.m_RootString == sKeyAlias2.m_RootString;
		}

		/// <summary>
		/// Compares ordinally with the raw string. A default instance holds null, so it is not
		/// equal to "".
		/// </summary>
		public static bool operator ==(OMSKeyAlias sKeyAlias, string strKeyAlias)
		{
			return sKeyAlias.m_RootString == strKeyAlias;
		}

		public static bool operator !=(OMSKeyAlias sKeyAlias1, OMSKeyAlias sKeyAlias2)
		{
			return sKeyAlias1.m_RootString != sKeyAlias2.m_RootString;
		}

		public static bool operator !=(OMSKeyAlias sKeyAlias, string sString)
		{
			return sKeyAlias.m_RootString != sString;
		}

		public override string ToString()
		{
			if(m_RootString == null)
				return string.Empty;
			else
				return m_RootString;
		}

        public string ToDBString()
        {
            if(m_RootString == null)
                return string.Empty;
            else
                return m_RootString;
        }

    }
}
