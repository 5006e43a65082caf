/*
 * Holds up to 40 characters of state text, upper-cased on construction, as a value type with
 * string conversions, ordinal equality, ordering and database text. Both constructors cut input to
 * its first 40 characters before upper-casing; a default instance holds null, which ToString,
 * ToDBString and the string conversion show as an empty string.
 */
using System;
using System.Runtime.InteropServices;


namespace DataTypes
{
	[Serializable]
	public struct OMSStateDetails : IDBInterface , IComparable
	{
		/// <summary>
		/// Limit applied by both constructors; the marshalled buffer is one larger to hold the
		/// terminating null.
		/// </summary>
		private const int m_nCapacity = 40;

		// max 40 char long
		[MarshalAs(UnmanagedType.ByValTStr , SizeConst = m_nCapacity + 1)]
		private string m_sStateDetails;

		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}

		public OMSStateDetails(string sStateDetails)
		{
			// A null string throws NullReferenceException here; a 50-character input keeps its
			// first 40 characters.
			m_sStateDetails = sStateDetails.Substring(0, Math.Min(sStateDetails.Length, m_nCapacity));
            // Upper-casing uses the current culture and runs after truncation.
            m_sStateDetails = m_sStateDetails.ToUpper();
		}

		public OMSStateDetails(Char [] sStateDetails)
		{
			m_sStateDetails = new string(sStateDetails, 0, Math.Min(sStateDetails.Length, m_nCapacity));
            m_sStateDetails = m_sStateDetails.ToUpper();
		}

		public static implicit operator OMSStateDetails(string sStateDetails)
		{
			return new OMSStateDetails(sStateDetails);
		}

		public static implicit operator OMSStateDetails(char [] sStateDetails)
		{
			return new OMSStateDetails(sStateDetails);
		}

		public static implicit operator string(OMSStateDetails stOMSStateDetails)
		{
			if(stOMSStateDetails.m_sStateDetails != null)
				return stOMSStateDetails.m_sStateDetails;
			else
				return string.Empty;
		}

		/// <summary>
		/// Ordinal comparison of the stored text, so a default instance (null) and one built from
		/// "" are not equal even though both print as empty.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSStateDetails))
			{
				return false;
			}

			return (m_sStateDetails == ((OMSStateDetails)obj).m_sStateDetails);
		}

		public override int GetHashCode()
		{
			if (m_sStateDetails != null)
				return m_sStateDetails.GetHashCode();
			else
				return 0;
		}

		public static bool operator == (OMSStateDetails stOMSStateDetails1, OMSStateDetails stOMSStateDetails2) 
		{
			return (stOMSStateDetails1.m_sStateDetails == stOMSStateDetails2.m_sStateDetails);
		}

		/// <summary>
		/// The string operand is not upper-cased, so a value built from "Goa" equals "GOA" here but
		/// not "Goa".
		/// </summary>
		public static bool operator == (OMSStateDetails stOMSStateDetails, string sStateDetails) 
		{
			return (stOMSStateDetails.m_sStateDetails == sStateDetails);
		}

		public static bool operator != (OMSStateDetails stOMSStateDetails1, OMSStateDetails stOMSStateDetails2) 
		{
			return !(stOMSStateDetails1.m_sStateDetails == stOMSStateDetails2.m_sStateDetails);
		}

		public static bool operator != (OMSStateDetails stOMSStateDetails, string sStateDetails) 
		{
			return !(stOMSStateDetails.m_sStateDetails == sStateDetails);
		}

		public override string ToString()
		{
			if(m_sStateDetails != null)
				return m_sStateDetails;
			else
				return string.Empty;
		}

        /// <summary>
        /// Same as the string constructor, including truncation and upper-casing; null throws.
        /// </summary>
        public static OMSStateDetails Parse(string sStateDetails)
        {
            return new OMSStateDetails(sStateDetails);
        }

        public string ToDBString()
        {
            if (m_sStateDetails != null)
                return m_sStateDetails;
            else
                return string.Empty;
        }


        #region IComparable Members

        /// <summary>
        /// A default-constructed value, whose text is null, sorts first; any argument that is not
        /// OMSStateDetails throws.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSStateDetails stOMSStateDetails = (OMSStateDetails)o;
            return string.Compare(this.m_sStateDetails, stOMSStateDetails.m_sStateDetails);
        }

        #endregion
    }
}
