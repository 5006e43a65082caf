/*
 * Keeps a system-version text of at most 10 characters in a serializable value type implementing
 * IDBInterface. Both constructors, and the implicit conversions from string and char arrays that
 * call them, cut longer input to its first 10 characters. A default instance holds null; the
 * string conversion, ToString and ToDBString all return an empty string for it, while equality
 * still compares the raw stored field ordinally.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    // Class containing the OMSSystemVersion
    [Serializable]
    public struct OMSSystemVersion : IDBInterface
    {
        //Capacity of array
        private const int m_nCapacity = 10;
        /// <summary>
        /// Marshaled as an inline fixed buffer of 11 characters: ten for the text and one for the
        /// terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sSysVersion;

        /// <summary>
        /// Length of array
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sSysVersion"></param>
        public OMSSystemVersion(string sSysVersion)
        {
            // E.g. "1.2.3.4567-beta" (15 characters) is stored as "1.2.3.4567"; shorter input is
            // kept whole, and null input throws when Length is read.
            m_sSysVersion = sSysVersion.Substring(0, Math.Min(sSysVersion.Length, m_nCapacity));
        }

        public OMSSystemVersion(char[] sSysVersion)
        {
            // Takes at most the first 10 array elements; an empty array yields an empty string.
            m_sSysVersion = new string(sSysVersion, 0, Math.Min(sSysVersion.Length, m_nCapacity));
        }

        /// <summary>
        /// Implisit convertion from string to class OMSSystemVersion
        /// </summary>
        /// <param name="sSysVersion"></param>
        /// <returns></returns>
        public static implicit operator OMSSystemVersion(string sSysVersion)
        {
            return new OMSSystemVersion(sSysVersion);
        }

        public static implicit operator OMSSystemVersion(char[] sSysVersion)
        {
            return new OMSSystemVersion(sSysVersion);
        }

        /// <summary>
        /// Implisit convertion from class OMSSystemVersion to string
        /// </summary>
        /// <param name="stOMSSystemVersion"></param>
        /// <returns></returns>
        public static implicit operator string(OMSSystemVersion stOMSSystemVersion)
        {
            if (stOMSSystemVersion.m_sSysVersion != null)
            {
                return stOMSSystemVersion.m_sSysVersion;
            }
            return string.Empty;
        }

        

        /// <summary>
        /// Equals method overridden
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSSystemVersion))
            {
                return false;
            }
            // Compares the raw fields, so a default instance (null) and one built from "" are
            // unequal although both print as an empty string.
            return this.m_sSysVersion == ((OMSSystemVersion)obj).m_sSysVersion;
        }

        /// <summary>
        /// HashCode method overriden
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Null maps to hash 0, keeping default instances hashable.
            if (this.m_sSysVersion != null)
            {
                return this.m_sSysVersion.GetHashCode();
            }
            return 0;
        }

        /// <summary>
        /// Operator overridden
        /// </summary>
        /// <param name="stOMSSysVersion1"></param>
        /// <param name="stOMSSysVersion2"></param>
        /// <returns></returns>
        public static bool operator ==(OMSSystemVersion stOMSSysVersion1, OMSSystemVersion stOMSSysVersion2)
        {
            return stOMSSysVersion1.m_sSysVersion == stOMSSysVersion2.m_sSysVersion;
        }

        /// <summary>
        /// Ordinal, case-sensitive match against the stored text; a default instance equals a null
        /// string but not "".
        /// </summary>
        public static bool operator ==(OMSSystemVersion stOMSSystemVersion, string sSysVersion)
        {
            return stOMSSystemVersion.m_sSysVersion == sSysVersion;
        }

        /// <summary>
        /// Operator overridden 
        /// </summary>
        /// <param name="stOMSSysVersion1"></param>
        /// <param name="stOMSSysVersion2"></param>
        public static bool operator !=(OMSSystemVersion stOMSSysVersion1, OMSSystemVersion stOMSSysVersion2)
        {
            return stOMSSysVersion1.m_sSysVersion != stOMSSysVersion2.m_sSysVersion;
        }

        public static bool operator !=(OMSSystemVersion stOMSSystemVersion, string sSysVersion)
        {
            return stOMSSystemVersion.m_sSysVersion != sSysVersion;
        }


        /// <summary>
        /// ToString method overridden
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Unlike the raw field, this never returns null.
            if (m_sSysVersion != null)
            {
                return m_sSysVersion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gives the same result as ToString and the string conversion.
        /// </summary>
        public string ToDBString()
        {
            if (m_sSysVersion != null)
            {
                return m_sSysVersion;
            }
            return string.Empty;
        }
    }
}
