/*
 * Wraps the name of a configuration parameter's data type as a value type capped at 25 characters,
 * so that it fits a fixed-size unmanaged text field. Strings and char arrays convert in implicitly
 * through the constructors. The conversion back to string, ToString and ToDBString all read a
 * default instance (null field) as empty. Equality and hashing are ordinal on the stored text, and
 * the type defines no ordering.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSConfigurationParameterDataType : IDBInterface
    {
        #region Private Data
        /// <summary>
        /// Stored length cap, exposed through Length.
        /// </summary>
        private const int m_nCapacity = 25;
        /// <summary>
        /// The literal 26 is the 25-character cap plus the terminator that ByValTStr counts within
        /// SizeConst, so changing the cap means changing this value with it.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 26)]
        string m_sConfigurationParameterDataType;
        #endregion

        #region Constructors
        public OMSConfigurationParameterDataType(string sConfigurationParameterDataType)
        {
            // Longer text is cut: a 30-character name keeps its first 25. Null throws when Length
            // is read.
            m_sConfigurationParameterDataType = sConfigurationParameterDataType.Substring(0, Math.Min(sConfigurationParameterDataType.Length, m_nCapacity));
        }

        public OMSConfigurationParameterDataType(char[] sConfigurationParameterDataType)
        {
            // The characters are copied into a new string, so later changes to the array do not
            // change this value.
            m_sConfigurationParameterDataType = new string(sConfigurationParameterDataType, 0, Math.Min(sConfigurationParameterDataType.Length, m_nCapacity));
        }
        #endregion

        #region Conversion Methods
        public static implicit operator OMSConfigurationParameterDataType(string sConfigurationParameterDataType)
        {
            return new OMSConfigurationParameterDataType(sConfigurationParameterDataType);
        }

        public static implicit operator OMSConfigurationParameterDataType(char[] sConfigurationParameterDataType)
        {
            return new OMSConfigurationParameterDataType(sConfigurationParameterDataType);
        }

        /// <summary>
        /// Never returns null: a default instance converts to an empty string.
        /// </summary>
        public static implicit operator string(OMSConfigurationParameterDataType stOMSConfigurationParameterDataType)
        {
            if (stOMSConfigurationParameterDataType.m_sConfigurationParameterDataType != null)
            {
                return stOMSConfigurationParameterDataType.m_sConfigurationParameterDataType;
            }

            return string.Empty;
        }
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSConfigurationParameterDataType))
            {
                return false;
            }

            // Ordinal, case-sensitive comparison. A default instance's null field differs from an
            // empty string.
            return (m_sConfigurationParameterDataType == ((OMSConfigurationParameterDataType)obj).m_sConfigurationParameterDataType);
        }

        public override int GetHashCode()
        {
            if (m_sConfigurationParameterDataType != null)
            {
                return m_sConfigurationParameterDataType.GetHashCode();
            }

            // Null hashes to 0, which agrees with Equals treating two null fields as equal.
            return 0;
        }

        public static bool operator ==(OMSConfigurationParameterDataType stOMSConfigurationParameterDataType1, OMSConfigurationParameterDataType stOMSConfigurationParameterDataType2)
        {
            return (stOMSConfigurationParameterDataType1.m_sConfigurationParameterDataType == stOMSConfigurationParameterDataType2.m_sConfigurationParameterDataType);
        }

        public static bool operator ==(OMSConfigurationParameterDataType stOMSConfigurationParameterDataType, string sConfigurationParameterDataType)
        {
            // The string is compared as given, without truncation, so text longer than 25
            // characters never matches.
            return (stOMSConfigurationParameterDataType.m_sConfigurationParameterDataType == sConfigurationParameterDataType);
        }

        public static bool operator !=(OMSConfigurationParameterDataType stOMSConfigurationParameterDataType1, OMSConfigurationParameterDataType stOMSConfigurationParameterDataType2)
        {
            return (stOMSConfigurationParameterDataType1.m_sConfigurationParameterDataType != stOMSConfigurationParameterDataType2.m_sConfigurationParameterDataType);
        }

        public static bool operator !=(OMSConfigurationParameterDataType stOMSConfigurationParameterDataType, string sConfigurationParameterDataType)
        {
            return (stOMSConfigurationParameterDataType.m_sConfigurationParameterDataType != sConfigurationParameterDataType);
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            if (m_sConfigurationParameterDataType != null)
            {
                return m_sConfigurationParameterDataType;
            }

            return string.Empty;
        }
        #endregion

        public override string ToString()
        {
            if (m_sConfigurationParameterDataType != null)
            {
                return m_sConfigurationParameterDataType;
            }

            return string.Empty;
        }

        public static int Length
        {
            get { return m_nCapacity; }
        }
    }
}
