/*
 * Holds a text name of at most 50 characters in a serializable value type, cutting longer input
 * when it is built from a string or char array. A default instance keeps a null field, which the
 * string conversion, ToString and ToDBString all turn into an empty string. Equality, the !=
 * operators and hashing work on the raw field with ordinal, case-sensitive string comparison. As a
 * result a default instance converts to "" yet is not == to an instance built from "".
 */
using System.Runtime.InteropServices;
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSConfigurationParameterName : IDBInterface
    {
        private const int m_nCapacity = 50;

        /// <summary>
        /// In unmanaged layout the field becomes an inline buffer of 51 characters, one more than
        /// the kept length, which leaves room for the terminator the marshaler writes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sConfigurationParameterName;

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        /// <summary>
        /// Keeps the first Math.Min(length, 50) characters: a 60-character name is cut to its first
        /// 50, and a 10-character one is kept whole. A null argument throws NullReferenceException
        /// at the Length read.
        /// </summary>
        public OMSConfigurationParameterName(string sConfigurationParameterName)
        {
            m_sConfigurationParameterName = sConfigurationParameterName.Substring(0, Math.Min(sConfigurationParameterName.Length, m_nCapacity));
        }

        /// <summary>
        /// Applies the same cut to a char array, copying from index 0; the array's own length
        /// decides, so embedded null characters are kept as ordinary characters.
        /// </summary>
        public OMSConfigurationParameterName(char[] sConfigurationParameterName)
        {
            m_sConfigurationParameterName = new string(sConfigurationParameterName, 0, Math.Min(sConfigurationParameterName.Length, m_nCapacity));
        }

        public static implicit operator OMSConfigurationParameterName(string sConfigurationParameterName)
        {
            return new OMSConfigurationParameterName(sConfigurationParameterName);
        }

        public static implicit operator OMSConfigurationParameterName(char[] sConfigurationParameterName)
        {
            return new OMSConfigurationParameterName(sConfigurationParameterName);
        }

        public static implicit operator string(OMSConfigurationParameterName stOMSConfigurationParameterName)
        {
            if (stOMSConfigurationParameterName.m_sConfigurationParameterName != null)
            {
                return stOMSConfigurationParameterName.m_sConfigurationParameterName;
            }
            return string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSConfigurationParameterName))
            {
                return false;
            }
            // Reached only for a boxed OMSConfigurationParameterName; two default instances
            // compare equal because both fields are null.
            return m_sConfigurationParameterName == ((OMSConfigurationParameterName)obj).m_sConfigurationParameterName;
        }

        public override int GetHashCode()
        {
            // Null maps to 0, so default instances share a hash, consistent with Equals treating
            // them as equal.
            if (m_sConfigurationParameterName != null)
            {
                return m_sConfigurationParameterName.GetHashCode();
            }
            return 0;
        }

        public static bool operator ==(OMSConfigurationParameterName stOMSConfigurationParameterName1, OMSConfigurationParameterName stOMSConfigurationParameterName2)
        {
            return stOMSConfigurationParameterName1.m_sConfigurationParameterName == stOMSConfigurationParameterName2.m_sConfigurationParameterName;
        }

        public static bool operator ==(OMSConfigurationParameterName stOMSConfigurationParameterName1, string sConfigurationParameterName)
        {
            return stOMSConfigurationParameterName1.m_sConfigurationParameterName == sConfigurationParameterName;
        }

        public static bool operator !=(OMSConfigurationParameterName stOMSConfigurationParameterName1, OMSConfigurationParameterName stOMSConfigurationParameterName2)
        {
            return stOMSConfigurationParameterName1.m_sConfigurationParameterName != stOMSConfigurationParameterName2.m_sConfigurationParameterName;
        }

        public static bool operator !=(OMSConfigurationParameterName stOMSConfigurationParameterName1, string sConfigurationParameterName)
        {
            return stOMSConfigurationParameterName1.m_sConfigurationParameterName != sConfigurationParameterName;
        }

        public override string ToString()
        {
            if (m_sConfigurationParameterName != null)
            {
                return m_sConfigurationParameterName;
            }
            return string.Empty;
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sConfigurationParameterName != null)
            {
                return m_sConfigurationParameterName;
            }
            return string.Empty;
        }

        #endregion
    }
}
