/*
 * Holds address text of up to 32 characters as a value type with implicit conversions from strings
 * or char arrays and back to string, value equality and ordinal ordering. The field marshals as an
 * inline fixed character buffer. A default instance holds null, and each string output turns that
 * null into an empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
    public struct OMSIPAddress : IDBInterface, IComparable
	{
        #region Private Members
        /// <summary>
        /// The buffer size of a ByValTStr field includes the terminating null, so 33 fits the 32
        /// characters the constructors keep.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        string m_sIPAddress;
        const int m_nCapacity = 32;
        #endregion

        #region Public Properties
        public static int Length
        {
            get { return m_nCapacity; }
        }
        #endregion //Properties

        #region Constructors
        public OMSIPAddress(string sIPAddress)
        {
            // A null argument throws, since its Length is read. Text longer than 32 characters
            // keeps only its first 32.
            m_sIPAddress = sIPAddress.Substring(0, Math.Min(sIPAddress.Length, m_nCapacity));
        }

        public OMSIPAddress(char[] sIPAddress)
        {
            m_sIPAddress = new string(sIPAddress, 0, Math.Min(sIPAddress.Length, m_nCapacity));
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSIPAddress(string sIPAddress)
        {
            return new OMSIPAddress(sIPAddress);
        }

        public static implicit operator OMSIPAddress(char[] sIPAddress)
        {
            return new OMSIPAddress(sIPAddress);
        }

        public static implicit operator string(OMSIPAddress stOMSIPAddress)
        {
            if (stOMSIPAddress.m_sIPAddress != null)
            {
                return stOMSIPAddress.m_sIPAddress;
            }

            return String.Empty;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSIPAddress))
            {
                return false;
            }

            return (m_sIPAddress == ((OMSIPAddress)obj).m_sIPAddress);
        }

        public override int GetHashCode()
        {
            // A default instance hashes to 0 here instead of calling into a null string.
            if (m_sIPAddress != null)
                return m_sIPAddress.GetHashCode();

            return 0;
        }

        public static bool operator==(OMSIPAddress stOMSIPAddress1, OMSIPAddress stOMSIPAddress2)
        {
            return stOMSIPAddress1.m_sIPAddress == stOMSIPAddress2.m_sIPAddress;
        }

        public static bool operator ==(OMSIPAddress stOMSIPAddress, string sIPAddress)
        {
            // Compares the stored text with a plain string, which must match exactly, including
            // case and any trailing spaces.
            return stOMSIPAddress.m_sIPAddress == sIPAddress;
        }

        public static bool operator!=(OMSIPAddress stOMSIPAddress1, OMSIPAddress stOMSIPAddress2)
        {
            return stOMSIPAddress1.m_sIPAddress != stOMSIPAddress2.m_sIPAddress;
        }

        public static bool operator!=(OMSIPAddress stOMSIPAddress, string sIPAddress)
        {
            return stOMSIPAddress.m_sIPAddress != sIPAddress;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            if (m_sIPAddress != null)
            {
                return m_sIPAddress;
            }

            return String.Empty;
        }

        public static OMSIPAddress Parse(string sIPAddress)
        {
            return new OMSIPAddress(sIPAddress);
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            if (m_sIPAddress != null)
            {
                return m_sIPAddress;
            }

            return String.Empty;
        }
        #endregion

        #region Implementation of IComparable
        public int CompareTo(object o)
        {
            // Unboxing needs a boxed OMSIPAddress. Another type throws InvalidCastException and
            // null throws NullReferenceException.
            OMSIPAddress stOMSIPAddress = (OMSIPAddress) o;
            return string.CompareOrdinal(m_sIPAddress, stOMSIPAddress.m_sIPAddress);
        }
        #endregion IComparable
    }
}
