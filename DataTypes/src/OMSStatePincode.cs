/*
 * Holds up to 40 characters of state and pincode text, created implicitly from a string or char
 * array and returned as a string with null treated as empty. Unlike the other text wrappers here,
 * it offers equality and database text but no ordering or IConvertible members.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSStatePincode : IDBInterface
    {
        public OMSStatePincode(string sStatePincode)
        {
            int iLength = Math.Min(sStatePincode.Length, m_nCapacity);
            // Longer input is cut to its first 40 characters; null input throws
            // NullReferenceException when Length is read.
            m_sStatePincode = sStatePincode.Substring(0, iLength);
        }

        public OMSStatePincode(char[] sStatePincode)
        {
            int iLength = Math.Min(sStatePincode.Length, m_nCapacity);
            m_sStatePincode = new string(sStatePincode, 0, iLength);
        }

        public static implicit operator OMSStatePincode(string sStatePincode)
        {
            return new OMSStatePincode(sStatePincode);
        }

        public static implicit operator OMSStatePincode(char[] sStatePincode)
        {
            return new OMSStatePincode(sStatePincode);
        }

        public static implicit operator string(OMSStatePincode stOMSStatePincode)
        {
            return stOMSStatePincode.m_sStatePincode != null ? stOMSStatePincode.m_sStatePincode : string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj is OMSStatePincode) == false)
                return false;

            // Compares the text from ToString on both sides; for a boxed OMSStatePincode, the
            // struct's own override supplies that text.
            return ToString() == obj.ToString();
        }

        public override int GetHashCode()
        {
            return m_sStatePincode != null ? m_sStatePincode.GetHashCode() : 0;
        }

        public static bool operator == (OMSStatePincode stOMSStatePincode1, OMSStatePincode stOMSStatePincode2)
        {
            return stOMSStatePincode1.m_sStatePincode == stOMSStatePincode2.m_sStatePincode;
        }

        public static bool operator == (OMSStatePincode stOMSStatePincode, string sStatePincode)
        {
            // Compares the stored field directly, without truncating the string, so a default
            // instance matches only null.
            return stOMSStatePincode.m_sStatePincode == sStatePincode;
        }

        public static bool operator != (OMSStatePincode stOMSStatePincode1, OMSStatePincode stOMSStatePincode2)
        {
            return stOMSStatePincode1.m_sStatePincode != stOMSStatePincode2.m_sStatePincode;
        }

        public static bool operator != (OMSStatePincode stOMSStatePincode, string sStatePincode)
        {
            return stOMSStatePincode.m_sStatePincode != sStatePincode;
        }

        public override string ToString()
        {
            return m_sStatePincode != null ? m_sStatePincode : string.Empty;
        }

        public string ToDBString()
        {
            return ToString();
        }

        private const int m_nCapacity = 40;
        /// <summary>
        /// Inline marshalled buffer of 41 characters: 40 for the text and one for the terminating
        /// null.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sStatePincode;

        /// <summary>
        /// Returns the 40-character cap applied by both constructors.
        /// </summary>
        static public int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

    }
}
