/*
 * Wraps a 32-bit classifier number as a value type with implicit conversions to and from int,
 * parsing from text, value equality and ordering. Sequential layout with one-byte packing lets it
 * marshal as a plain int. Every member reads its one field.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct OMSInstrumentClassifierID : IDBInterface, IComparable
    {
        #region Public Members
        /// <summary>
        /// The only state. A default instance holds 0.
        /// </summary>
        int m_nInstrumentClassifierID;

        #region Constructors
        /// <summary>
        /// Only constructor of the class.
        /// </summary>
        /// <param name="nInstrumentClassifierID"></param>
        public OMSInstrumentClassifierID(int nInstrumentClassifierID)
        {
            m_nInstrumentClassifierID = nInstrumentClassifierID;
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSInstrumentClassifierID(int nInstrumentClassifier)
        {
            return new OMSInstrumentClassifierID(nInstrumentClassifier);
        }

        public static implicit operator int(OMSInstrumentClassifierID stOMSInstrumentClassifier)
        {
            return stOMSInstrumentClassifier.m_nInstrumentClassifierID;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSInstrumentClassifierID))
            {
                return false;
            }

            // Only a boxed OMSInstrumentClassifierID can be equal here. A boxed int with the same
            // number gives false.
            return (m_nInstrumentClassifierID == ((OMSInstrumentClassifierID)obj).m_nInstrumentClassifierID);
        }

        public override int GetHashCode()
        {
            return m_nInstrumentClassifierID.GetHashCode();
        }

        public static bool operator ==(OMSInstrumentClassifierID stOMSInstrumentClassifierID1, OMSInstrumentClassifierID stOMSInstrumentClassifierID2)
        {
            return stOMSInstrumentClassifierID1.m_nInstrumentClassifierID == stOMSInstrumentClassifierID2.m_nInstrumentClassifierID;
        }

        public static bool operator !=(OMSInstrumentClassifierID stOMSInstrumentClassifierID1, OMSInstrumentClassifierID stOMSInstrumentClassifierID2)
        {
            return stOMSInstrumentClassifierID1.m_nInstrumentClassifierID != stOMSInstrumentClassifierID2.m_nInstrumentClassifierID;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            // Formats with the current culture, giving the same digits as ToDBString.
            return string.Format("{0}", m_nInstrumentClassifierID);
        }

        public static OMSInstrumentClassifierID Parse(string sOMSInstrumentClassifierID)
        {
            // int.Parse uses the current culture. Null throws ArgumentNullException, text that is
            // not a number throws FormatException, and values beyond the int range throw
            // OverflowException. " 42 " with surrounding spaces parses to 42.
            return new OMSInstrumentClassifierID(int.Parse(sOMSInstrumentClassifierID));
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            return m_nInstrumentClassifierID.ToString();
        }
        #endregion

        #region Implementation of IComparable
        public int CompareTo(object obj)
        {
            // Unboxing needs a boxed OMSInstrumentClassifierID. A boxed int throws
            // InvalidCastException and null throws NullReferenceException.
            OMSInstrumentClassifierID stOMSInstrumentClassifierID = (OMSInstrumentClassifierID)obj;
            // Follows int ordering, so 7 compared with 30 gives a negative result and equal
            // numbers give 0.
            return (m_nInstrumentClassifierID.CompareTo(stOMSInstrumentClassifierID.m_nInstrumentClassifierID));
        }
        #endregion IComparable
        #endregion //Public Members
    }
}
