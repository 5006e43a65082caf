/*
 * Holds a license key string of at most 20 characters in a serializable value type, truncating
 * longer string or char-array input at construction. The string conversion, ToString and
 * ToDBString give an empty string for a default instance, whose field is null. Equality, the
 * operators and hashing compare that raw field ordinally.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Common;
using DataTypes;

namespace DataTypes
{
    [Serializable]
    public struct OMSLicenseKey : IDBInterface
    {
        private const int capacity = 20;

        /// <summary>
        /// Marshals as an inline 21-character buffer, one past the 20 kept characters, leaving room
        /// for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = capacity + 1)]
        private string m_RootString;

        public static int Length
        {
            get
            {
                return capacity;
            }
        }

        /// <summary>
        /// Cuts to Math.Min(length, 20): a 25-character key keeps its first 20 characters. A null
        /// key throws NullReferenceException at the Length read.
        /// </summary>
        public OMSLicenseKey(string sLicenseKey)
        {
            m_RootString = sLicenseKey.Substring(0, Math.Min(sLicenseKey.Length, capacity));
        }

        /// <summary>
        /// The char-array form applies the same 20-character cut, starting at index 0.
        /// </summary>
        public OMSLicenseKey(char[] sLicenseKey)
        {
            m_RootString = new string(sLicenseKey, 0, Math.Min(sLicenseKey.Length, capacity));
        }

        public static implicit operator OMSLicenseKey(string sLicenseKey)
        {
            return new OMSLicenseKey(sLicenseKey);
        }

        public static implicit operator OMSLicenseKey(char[] sLicenseKey)
        {
            return new OMSLicenseKey(sLicenseKey);
        }

        public static implicit operator string(OMSLicenseKey sLicenseKey)
        {
            if (sLicenseKey.m_RootString != null)
            {
                return sLicenseKey.m_RootString;
            }
            return string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSLicenseKey))
            {
                return false;
            }
            return m_RootString == ((OMSLicenseKey)obj).m_RootString;
        }

        /// <summary>
        /// Returns 0 for the null field of a default instance, matching that two default instances
        /// are equal.
        /// </summary>
        public override int GetHashCode()
        {
            if (m_RootString != null)
            {
                return m_RootString.GetHashCode();
            }
            return 0;
        }

        public static bool operator ==(OMSLicenseKey sLicenseKey1, OMSLicenseKey sLicenseKey2)
        {
            return sLicenseKey1.m_RootString == sLicenseKey2.m_RootString;
        }

        public static bool operator ==(OMSLicenseKey sLicenseKey, string slicenseKey)
        {
            // A default instance has a null field, so it equals a null string here but not
            // string.Empty.
            return sLicenseKey.m_RootString == slicenseKey;
        }

        public static bool operator !=(OMSLicenseKey sLicenseKey1, OMSLicenseKey sLicenseKey2)
        {
            return sLicenseKey1.m_RootString != sLicenseKey2.m_RootString;
        }

        public static bool operator !=(OMSLicenseKey sLicenseKey, string sString)
        {
            return sLicenseKey.m_RootString != sString;
        }

        public override String ToString()
        {
            if (m_RootString != null)
            {
                return m_RootString;
            }
            return string.Empty;
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_RootString != null)
            {
                return m_RootString;
            }
            return string.Empty;
        }

        #endregion
    }
}
