using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    /// <summary>
    /// Entity Code of entity
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSEntityCode : IDBInterface
    {
        #region Variables
        /// <summary>
        /// Capacity caps an entity code at 5 characters.
        /// </summary>
        private const int m_nCapacity = 5;
        /// <summary>
        /// One character wider than the capacity so a 5-character code still fits with its
        /// terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sEntityCode;
        #endregion

        public static int Length
        {
            get { return m_nCapacity; }
        }        
        //Converts Entity Code string as typecast
        public OMSEntityCode(string sEntityCode)
        {
            // Truncated without trimming, so " AB12" keeps its leading space and uses one of the 5
            // characters; a null argument throws.
            m_sEntityCode = sEntityCode.Substring(0, Math.Min(sEntityCode.Length, m_nCapacity));
        }
        //Type Converts a char array
        public OMSEntityCode(Char[] sEntityCode)
        {
            m_sEntityCode = new String(sEntityCode, 0, Math.Min(sEntityCode.Length, m_nCapacity));
        }

        //Converts a string type to Entity Code
        public static implicit operator OMSEntityCode(string sEntityCode)
        {
            return new OMSEntityCode(sEntityCode);
        }

        //Converts a char array type to Entity Code
        public static implicit operator OMSEntityCode(char[] sEntityCode)
        {
            return new OMSEntityCode(sEntityCode);
        }

        //Converts an Entity Code to String type
        public static implicit operator String(OMSEntityCode stOMSEntityCode)
        {
            if (stOMSEntityCode.m_sEntityCode != null)
                return stOMSEntityCode.m_sEntityCode;
            else
                return string.Empty;
        }

        //Checks for null and if two entity codes are equal
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSEntityCode))
                return false;
                return this.m_sEntityCode == ((OMSEntityCode)obj).m_sEntityCode;
        }

        public override int GetHashCode()
        {
            if (m_sEntityCode != null)
                return m_sEntityCode.GetHashCode();
            else
                return 0;
        }

        //Tests the equality of two entity codes
        public static bool operator ==(OMSEntityCode stOMSEntityCode1, OMSEntityCode stOMSEntityCode2)
        {
            return stOMSEntityCode1.m_sEntityCode == stOMSEntityCode2.m_sEntityCode;
        }

        //Tests equality of entity code with string
        public static bool operator ==(OMSEntityCode stOMSEntityCode, String sEntityCode)
        {
            // A default struct holds null, so it equals a null string but not string.Empty.
            return stOMSEntityCode.m_sEntityCode == sEntityCode;
        }

        //Tests the inequality of entity codes
        public static bool operator !=(OMSEntityCode stOMSEntityCode1, OMSEntityCode stOMSEntityCode2)
        {
            return stOMSEntityCode1.m_sEntityCode != stOMSEntityCode2.m_sEntityCode;
        }

        //Tests inequality of entity code with string
        public static bool operator !=(OMSEntityCode stOMSEntityCode, String sEntityCode)
        {
            return stOMSEntityCode.m_sEntityCode != sEntityCode;
        }

        //Converting Entity Code to String
        public override string ToString()
        {
            if (m_sEntityCode != null)
                return m_sEntityCode;
            else
                return string.Empty;
        }

        //Convert to dbstring
        public string ToDBString()
        {
            if (m_sEntityCode != null)
                return (m_sEntityCode);
            else
                return string.Empty;
        }

        public static OMSEntityCode Parse(String sEntityCode)
        {
            // Parse trims before truncating, unlike the constructor, so " AB12" parsed gives
            // "AB12" while the constructor keeps the space.
            return new OMSEntityCode(sEntityCode.Trim());
        }

        /// <summary>
        /// Orders numerically when both codes parse as long, otherwise by string; a
        /// non-OMSEntityCode argument throws InvalidCastException.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSEntityCode tmpEntityCode = (OMSEntityCode)o;

            try
            {
                // A null code compares as text, sorting before any other code.
                if (m_sEntityCode == null || tmpEntityCode.m_sEntityCode == null)
                    return string.Compare(m_sEntityCode, tmpEntityCode.m_sEntityCode);

                // An empty other code skips parsing and compares as text, so any non-empty code
                // sorts after it.
                if (tmpEntityCode.m_sEntityCode == string.Empty)
                    return m_sEntityCode.CompareTo(tmpEntityCode.m_sEntityCode);

                // Null codes were handled above, so long.Parse only sees non-null text.
                long l1 = long.Parse(m_sEntityCode);
                long l2 = long.Parse(tmpEntityCode.m_sEntityCode);

                if (l1 > l2)
                    return 1;
                else if (l1 < l2)
                    return -1;
                // Equal numbers with different text, e.g. "01" and "1", are ordered by text.
                return (m_sEntityCode.CompareTo(tmpEntityCode.m_sEntityCode));
            }
            catch (FormatException)
            {
                // Non-numeric codes fall back to culture-aware string order.
                return (m_sEntityCode.CompareTo(tmpEntityCode.m_sEntityCode));
            }
        }
    }
}
