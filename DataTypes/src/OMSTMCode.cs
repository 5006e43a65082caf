/*
 * Holds up to 140 characters of text as a value type with string conversions, ordinal equality and
 * database text, keeping letter case as given. Both constructors keep only the first 140
 * characters. Parsing goes through the string constructor, from either the static Parse or the
 * IParsable instance method.
 */
using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	[Serializable]
	public struct OMSTMCode : IDBInterface, IParsable<OMSTMCode>
	{
		private const int m_nCapacity = 140;

		/// <summary>
		/// ByValTStr with 141 characters leaves room for 140 characters plus a terminating null
		/// when marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr , SizeConst = m_nCapacity + 1)]
		private string m_sOMSTMCode;

		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}

		public OMSTMCode(string sOMSTMCode)
		{
			// A null argument throws NullReferenceException; a 200-character input keeps
			// characters 0 to 139.
			m_sOMSTMCode = sOMSTMCode.Substring (0, Math.Min(sOMSTMCode.Length, m_nCapacity));
		}

		public OMSTMCode(Char [] sOMSTMCode)
		{
			m_sOMSTMCode = new string(sOMSTMCode, 0, Math.Min(sOMSTMCode.Length, m_nCapacity));
		}

		public static implicit operator OMSTMCode(string sOMSTMCode)
		{
			return new OMSTMCode (sOMSTMCode);
		}

		public static implicit operator OMSTMCode(char [] sOMSTMCode)
		{
			return new OMSTMCode (sOMSTMCode);
		}

		public static implicit operator string(OMSTMCode stOMSTMCode)
		{
			if(stOMSTMCode.m_sOMSTMCode != null)
				return stOMSTMCode.m_sOMSTMCode;
			else
				return string.Empty;
		}

		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSTMCode))
			{
				return false;
			}

			// Ordinal, case-sensitive comparison of the stored text, so a default instance (null)
			// does not equal one built from "".
			return (m_sOMSTMCode == ((OMSTMCode)obj).m_sOMSTMCode);
		}

		public override int GetHashCode()
		{
			if (m_sOMSTMCode != null)
				return m_sOMSTMCode.GetHashCode();
			else
				return 0;
		}

		public static bool operator == (OMSTMCode stOMSTMCode1, OMSTMCode stOMSTMCode2) 
		{
			return (stOMSTMCode1.m_sOMSTMCode == stOMSTMCode2.m_sOMSTMCode);
		}

		public static bool operator == (OMSTMCode stOMSTMCode1, string sOMSTMCode) 
		{
			return (stOMSTMCode1.m_sOMSTMCode == sOMSTMCode);
		}

		public static bool operator != (OMSTMCode stOMSTMCode1, OMSTMCode stOMSTMCode2) 
		{
			return !(stOMSTMCode1.m_sOMSTMCode == stOMSTMCode2.m_sOMSTMCode);
		}

		public static bool operator != (OMSTMCode stOMSTMCode1, string sOMSTMCode) 
		{
			return !(stOMSTMCode1.m_sOMSTMCode == sOMSTMCode);
		}

		/// <summary>
		/// A default value gives an empty string here, as ToDBString
		/// and the string conversion do.
		/// </summary>
		public override string ToString()
		{
			if(m_sOMSTMCode != null)
				return m_sOMSTMCode;
			else
				return string.Empty;
		}

        public string ToDBString()
        {
            if (m_sOMSTMCode != null)
                return m_sOMSTMCode;
            else
                return string.Empty;
        }
        public static OMSTMCode Parse(string sTMCode)
        {
            return new OMSTMCode(sTMCode);
        }




        #region IParsable<OMSTMCode> Members

        /// <summary>
        /// Ignores formatString and the instance it is called on; the result equals the static
        /// Parse.
        /// </summary>
        public OMSTMCode Parse(string parseString, string formatString)
        {
            return new OMSTMCode(parseString);
        }

        #endregion
    }
}
