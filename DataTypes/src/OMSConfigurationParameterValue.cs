/*
 * Keeps a configuration parameter value as a string capped at 64 characters, laid out for
 * unmanaged marshaling as a fixed-size character field. Both constructors, also reached through
 * the implicit conversions from string and char[], keep only the first 64 characters. A default
 * instance holds a null string, which the string operator, ToString and ToDBString each turn into
 * string.Empty, while equality and hashing use the stored string as it is.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSConfigurationParameterValue.cs
    /// </summary>
	[System.Serializable]
	public struct OMSConfigurationParameterValue : IDBInterface
    {
        private const int m_nCapacity = 64;
		
		/// <summary>
		/// ByValTStr with SizeConst 65 marshals a fixed inline character buffer one longer than the
		/// 64-character cap, leaving room for the terminating null.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr,SizeConst=65)]
		private string  m_sConfigurationParameterValue;
		
		public static int Length 
		{ 
			get 
			{
				return OMSConfigurationParameterValue.m_nCapacity; 
			}
		}

        public OMSConfigurationParameterValue(string sConfigurationParameterValue)
        {
            // Truncates to the cap: a 70-character input keeps characters 0 to 63, while a
            // 10-character input is kept whole; a null argument throws NullReferenceException when
            // Length is read.
            m_sConfigurationParameterValue = sConfigurationParameterValue.Substring(0, Math.Min(sConfigurationParameterValue.Length, m_nCapacity));
        }

		public OMSConfigurationParameterValue(char[] sConfigurationParameterValue)
		{
			// Copies at most the first 64 characters of the array into a new string; a null array
			// throws.
			m_sConfigurationParameterValue = new String( sConfigurationParameterValue, 0, Math.Min( sConfigurationParameterValue.Length, m_nCapacity ) );
		}

		public static implicit operator OMSConfigurationParameterValue(string sConfigurationParameterValue)
        {
            return new OMSConfigurationParameterValue(sConfigurationParameterValue);
        }

		public static implicit operator OMSConfigurationParameterValue(char[] sConfigurationParameterValue)
		{
			return new OMSConfigurationParameterValue( sConfigurationParameterValue );
		}

		public static implicit operator string(OMSConfigurationParameterValue stOMSConfigurationParameterValue)
        {
            if (stOMSConfigurationParameterValue.m_sConfigurationParameterValue != null)
                return stOMSConfigurationParameterValue.m_sConfigurationParameterValue;
            else
                return string.Empty;
        }

        #region Overidden Methods
        /// <summary>
        /// Compares the stored strings with ordinal ==, so a default instance (null) does not equal
        /// one built from an empty string, even though both convert to string.Empty.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSConfigurationParameterValue))
                return false;
            else
                return m_sConfigurationParameterValue == ((OMSConfigurationParameterValue)obj).m_sConfigurationParameterValue;
        }

        /// <summary>
        /// Returns 0 for the null default so that hashing agrees with Equals, where two nulls are
        /// equal.
        /// </summary>
        public override int GetHashCode()
        {
            if (m_sConfigurationParameterValue != null)
                return m_sConfigurationParameterValue.GetHashCode();

            return 0;
        }

		public static bool operator ==(OMSConfigurationParameterValue stOMSConfigurationParameterValue1, OMSConfigurationParameterValue stOMSConfigurationParameterValue2)
        {
            return stOMSConfigurationParameterValue1.m_sConfigurationParameterValue == stOMSConfigurationParameterValue2.m_sConfigurationParameterValue;
        }

		public static bool operator ==(OMSConfigurationParameterValue stOMSConfigurationParameterValue1, string sConfigurationParameterValue)
        {
            return stOMSConfigurationParameterValue1.m_sConfigurationParameterValue == sConfigurationParameterValue;
        }

		public static bool operator !=(OMSConfigurationParameterValue stOMSConfigurationParameterValue1, OMSConfigurationParameterValue stOMSConfigurationParameterValue2)
        {
            return stOMSConfigurationParameterValue1.m_sConfigurationParameterValue != stOMSConfigurationParameterValue2.m_sConfigurationParameterValue;
        }

		public static bool operator !=(OMSConfigurationParameterValue stOMSConfigurationParameterValue1, string sConfigurationParameterValue)
        {
            return stOMSConfigurationParameterValue1.m_sConfigurationParameterValue != sConfigurationParameterValue;
        }

        public override string ToString()
        {
            if (m_sConfigurationParameterValue != null)
                return m_sConfigurationParameterValue;
            else
                return string.Empty;
        }

        #endregion

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sConfigurationParameterValue != null)
                return m_sConfigurationParameterValue;
            else
                return string.Empty;
        }
        #endregion
    }
}
