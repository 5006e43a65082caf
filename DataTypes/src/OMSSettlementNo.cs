/*
 * Holds a text value of up to 18 characters as a value type with implicit conversions from strings
 * or char arrays and back to string, value equality and ordinal ordering. The field marshals as an
 * inline fixed character buffer. A default instance holds null, and each string output maps that
 * null to the empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
    public struct OMSSettlementNo : IDBInterface, IComparable
	{
        #region Public Members
        /// <summary>
        /// The ByValTStr size includes the terminating null, so 19 fits the 18 characters the
        /// constructors keep.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=19)]
        string m_sSettlementNo;
        const int m_nCapacity = 18; 

        #region Properties
        public static int Length
        {
            get { return m_nCapacity; }
        }
        #endregion //Properties

        #region Constructors
        /// <summary>
        /// Builds the value from a string, cut to the capacity.
        /// </summary>
        /// <param name="sSettlementNo"></param>
        public OMSSettlementNo(string sSettlementNo)
        {
            // A null argument throws since its Length is read. A 20-character text keeps its first
            // 18 characters, and shorter text stays whole.
            m_sSettlementNo = sSettlementNo.Substring(0, Math.Min(sSettlementNo.Length, m_nCapacity));
        }

        public OMSSettlementNo(char[] sSettlementNo)
        {
            // Copies at most 18 characters from index 0 of the array. A null array throws.
            m_sSettlementNo = new string(sSettlementNo, 0, Math.Min(sSettlementNo.Length, m_nCapacity));
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSSettlementNo(string sSettlementNo)
        {
            return new OMSSettlementNo(sSettlementNo);
        }

        public static implicit operator OMSSettlementNo(char[] sSettlementNo)
        {
            return new OMSSettlementNo(sSettlementNo);
        }

        public static implicit operator string(OMSSettlementNo stOMSSettlementNo)
        {
            if (stOMSSettlementNo.m_sSettlementNo != null)
            {
                return stOMSSettlementNo.m_sSettlementNo;
            }

            return String.Empty;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSSettlementNo))
            {
                return false;
            }

            // Equality needs another boxed OMSSettlementNo. A plain string with the same text
            // gives false, unlike the string overload of ==.
            return (m_sSettlementNo == ((OMSSettlementNo)obj).m_sSettlementNo);
        }

        public override int GetHashCode()
        {
            if (m_sSettlementNo != null)
                return m_sSettlementNo.GetHashCode();

            // A default instance hashes to 0 here rather than reading a null string.
            return 0;
        }

        public static bool operator==(OMSSettlementNo stOMSSettlementNo1, OMSSettlementNo stOMSSettlementNo2)
        {
            // Compares the raw fields, so a default instance (holding null) and one built from ""
            // are unequal, even though both print as empty.
            return stOMSSettlementNo1.m_sSettlementNo == stOMSSettlementNo2.m_sSettlementNo;
        }

        public static bool operator==(OMSSettlementNo stOMSSettlementNo, string sSettlementNo)
        {
            return stOMSSettlementNo.m_sSettlementNo == sSettlementNo;
        }

        public static bool operator!=(OMSSettlementNo stOMSSettlementNo1, OMSSettlementNo stOMSSettlementNo2)
        {
            return stOMSSettlementNo1.m_sSettlementNo != stOMSSettlementNo2.m_sSettlementNo;
        }

        public static bool operator!=(OMSSettlementNo stOMSSettlementNo, string sSettlementNo)
        {
            return stOMSSettlementNo.m_sSettlementNo != sSettlementNo;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            if (m_sSettlementNo != null)
            {
                return m_sSettlementNo;
            }

            return String.Empty;
        }

        public static OMSSettlementNo Parse(string sSettlementNo)
        {
            return new OMSSettlementNo(sSettlementNo);
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            if (m_sSettlementNo != null)
            {
                return m_sSettlementNo;
            }

            return String.Empty;
        }
        #endregion

        #region Implementation of IComparable
        public int CompareTo(object o)
        {
            // Unboxing needs a boxed OMSSettlementNo. Another type throws InvalidCastException and
            // null throws NullReferenceException.
            OMSSettlementNo stOMSSettlementNo = (OMSSettlementNo) o;
            // Ordinal ordering compares character codes from left to right, so "1000" sorts before
            // "999" because '1' is below '9'. A null field sorts first.
            return string.CompareOrdinal(m_sSettlementNo, stOMSSettlementNo.m_sSettlementNo);
        }
        #endregion IComparable
        #endregion //Public Members
    }
}
