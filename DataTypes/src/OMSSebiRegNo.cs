/*
 * Holds a text value of up to 25 characters as a value type with implicit conversions from strings
 * or char arrays and back to string, value equality, ordinal ordering and two parse paths. The
 * field marshals as an inline fixed buffer. A default instance holds null, and each string output
 * maps that null to the empty string. A shared Empty value, built from the empty string, is also
 * provided.
 */
using System;
using System.Runtime.InteropServices;

using Common;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
    public struct OMSSebiRegNo : IDBInterface, IComparable, IParsable<OMSSebiRegNo>
	{
        /// <summary>
        /// ByValTStr sizes count the terminating null, so 26 fits the 25 characters the
        /// constructors keep.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=26)]
        string m_sSebiRegNo;
        const int m_nCapacity = 25; 

        #region Properties & Constructors
        public static int Length
        {
            get { return m_nCapacity; }
        }

        /// <summary>
        /// Builds the value from a string, cut to the capacity.
        /// </summary>
        /// <param name="sSebiRegNo"></param>
        public OMSSebiRegNo(string sSebiRegNo)
        {
            // A null argument throws because its Length is read. Longer text keeps its first 25
            // characters, and shorter text is kept whole.
            m_sSebiRegNo = sSebiRegNo.Substring(0, Math.Min(sSebiRegNo.Length, m_nCapacity));
        }

        public OMSSebiRegNo(char[] sSebiRegNo)
        {
            m_sSebiRegNo = new string(sSebiRegNo, 0, Math.Min(sSebiRegNo.Length, m_nCapacity));
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSSebiRegNo(string sSebiRegNo)
        {
            return new OMSSebiRegNo(sSebiRegNo);
        }

        public static implicit operator OMSSebiRegNo(char[] sSebiRegNo)
        {
            return new OMSSebiRegNo(sSebiRegNo);
        }

        public static implicit operator string(OMSSebiRegNo stSebiRegNo)
        {
            if (stSebiRegNo.m_sSebiRegNo != null)
            {
                return stSebiRegNo.m_sSebiRegNo;
            }

            return String.Empty;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSSebiRegNo))
            {
                return false;
            }

            // Equality needs another boxed OMSSebiRegNo. A plain string with the same text gives
            // false.
            return (m_sSebiRegNo == ((OMSSebiRegNo)obj).m_sSebiRegNo);
        }

        public override int GetHashCode()
        {
            if (m_sSebiRegNo != null)
                return m_sSebiRegNo.GetHashCode();

            return 0;
        }

        public static bool operator==(OMSSebiRegNo stSebiRegNo1, OMSSebiRegNo stSebiRegNo2)
        {
            return stSebiRegNo1.m_sSebiRegNo == stSebiRegNo2.m_sSebiRegNo;
        }

        public static bool operator==(OMSSebiRegNo stSebiRegNo, string sSebiRegNo)
        {
            // Matches the stored text against a plain string exactly, so case and spacing must
            // agree.
            return stSebiRegNo.m_sSebiRegNo == sSebiRegNo;
        }

        public static bool operator!=(OMSSebiRegNo stSebiRegNo1, OMSSebiRegNo stSebiRegNo2)
        {
            return stSebiRegNo1.m_sSebiRegNo != stSebiRegNo2.m_sSebiRegNo;
        }

        public static bool operator!=(OMSSebiRegNo stSebiRegNo, string sSebiRegNo)
        {
            return stSebiRegNo.m_sSebiRegNo != sSebiRegNo;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            if (m_sSebiRegNo != null)
            {
                return m_sSebiRegNo;
            }

            return String.Empty;
        }

        public static OMSSebiRegNo Parse(string sSebiRegNo)
        {
            return new OMSSebiRegNo(sSebiRegNo);
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            if (m_sSebiRegNo != null)
            {
                return m_sSebiRegNo;
            }

            return String.Empty;
        }
        #endregion

        #region Implementation of IComparable
        public int CompareTo(object o)
        {
            OMSSebiRegNo stOMSSebiRegNo = (OMSSebiRegNo) o;
            // Ordinal comparison by character code, so "B1" sorts before "a1" because uppercase
            // letters have lower codes. A null field sorts first.
            return string.CompareOrdinal(m_sSebiRegNo, stOMSSebiRegNo.m_sSebiRegNo);
        }
        #endregion IComparable

        #region IParsable<OMSSebiRegNo> Members
        public OMSSebiRegNo Parse(string parseString, string formatString)
        {
            if (parseString == null)
            {
                // Null becomes empty text here, so this path does not throw where the constructor
                // and the static Parse would.
                parseString = string.Empty;
            }
          
            return new OMSSebiRegNo(parseString);
        }
        #endregion

        /// <summary>
        /// Built from "", so it equals "" under the string ==. default(OMSSebiRegNo) holds null and
        /// is unequal to it under ==.
        /// </summary>
        public static OMSSebiRegNo Empty = new OMSSebiRegNo(string.Empty);
    }
}
