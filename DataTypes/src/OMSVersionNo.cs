using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    // Class containing the OMSVersionNo
    [Serializable]
    public struct OMSVersionNo : IDBInterface
    {
        //Capacity of array
        private const int m_nCapacity = 10;
        /// <summary>
        /// One slot past the 10-character capacity is kept for the null terminator when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sVersionNo;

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
        /// <param name="sVersionNo"></param>
        public OMSVersionNo(string sVersionNo)
        {
            // Input over 10 characters is cut, so "1.2.3.4.5.6" becomes "1.2.3.4.5."; null throws.
            m_sVersionNo = sVersionNo.Substring(0, Math.Min(sVersionNo.Length, m_nCapacity));
        }

        public OMSVersionNo(char[] sVersionNo)
        {
            // A char array is truncated to its first 10 characters in the same way.
            m_sVersionNo = new string(sVersionNo, 0, Math.Min(sVersionNo.Length, m_nCapacity));
        }

        /// <summary>
        /// Implisit convertion from string to class OMSVersionNo
        /// </summary>
        /// <param name="sVersionNo"></param>
        /// <returns></returns>
        public static implicit operator OMSVersionNo(string sVersionNo)
        {
            return new OMSVersionNo(sVersionNo);
        }

        public static implicit operator OMSVersionNo(char[] sVersionNo)
        {
            return new OMSVersionNo(sVersionNo);
        }

        /// <summary>
        /// Implisit convertion from class OMSVersionNo to string
        /// </summary>
        /// <param name="stOMSVersionNo"></param>
        /// <returns></returns>
        public static implicit operator string(OMSVersionNo stOMSVersionNo)
        {
            // A default struct has a null field, which is turned into an empty string here.
            if (stOMSVersionNo.m_sVersionNo != null)
            {
                return stOMSVersionNo.m_sVersionNo;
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
            if (obj == null || !(obj is OMSVersionNo))
            {
                return false;
            }
            // Raw field comparison, so a default value and one built from "" are not equal.
            return this.m_sVersionNo == ((OMSVersionNo)obj).m_sVersionNo;
        }

        /// <summary>
        /// HashCode method overriden
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            if (this.m_sVersionNo != null)
            {
                return this.m_sVersionNo.GetHashCode();
            }
            return 0;
        }

        /// <summary>
        /// Operator overridden
        /// </summary>
        /// <param name="stOMSVersionNo1"></param>
        /// <param name="stOMSVersionNo2"></param>
        /// <returns></returns>
        public static bool operator ==(OMSVersionNo stOMSVersionNo1, OMSVersionNo stOMSVersionNo2)
        {
            return stOMSVersionNo1.m_sVersionNo == stOMSVersionNo2.m_sVersionNo;
        }

        public static bool operator ==(OMSVersionNo stOMSVersionNo, string sVersionNo)
        {
            // A default value equals a null string but not the empty string.
            return stOMSVersionNo.m_sVersionNo == sVersionNo;
        }

        /// <summary>
        /// Operator overridden 
        /// </summary>
        /// <param name="stOMSVersionNo1"></param>
        /// <param name="stOMSVersionNo2"></param>
        public static bool operator !=(OMSVersionNo stOMSVersionNo1, OMSVersionNo stOMSVersionNo2)
        {
            return stOMSVersionNo1.m_sVersionNo != stOMSVersionNo2.m_sVersionNo;
        }

        public static bool operator !=(OMSVersionNo stOMSVersionNo, string sVersionNo)
        {
            return stOMSVersionNo.m_sVersionNo != sVersionNo;
        }


        /// <summary>
        /// ToString method overridden
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns empty instead of null for a default value, unlike the contract
            // specification.
            if (m_sVersionNo != null)
            {
                return m_sVersionNo;
            }
            return string.Empty;
        }

        public string ToDBString()
        {
            // Stores a default value as an empty string, never null.
            if (m_sVersionNo != null)
            {
                return m_sVersionNo;
            }
            return string.Empty;
        }
    }
}
