/*
 * Wraps an int identifier in a struct that converts implicitly to and from int and compares,
 * hashes and orders by that number. Parse reads decimal text, and ToString and ToDBString write it
 * back as decimal text. CompareTo orders numerically, so instances sort as their numbers do.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSInstrumentNameID : IDBInterface, IComparable
    {
        /// <summary>
        /// Sole state; equality, hashing, ordering and both string forms all read this int.
        /// </summary>
        private int m_nInstrumentClassifierID;
        public OMSInstrumentNameID(int nInstrumentClassifierID)
        {
            this.m_nInstrumentClassifierID = nInstrumentClassifierID;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSInstrumentNameID))
            {
                return (this.m_nInstrumentClassifierID == ((OMSInstrumentNameID) obj).m_nInstrumentClassifierID);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nInstrumentClassifierID.GetHashCode();
        }

        public static implicit operator OMSInstrumentNameID(int nInstrumentClassifier)
        {
            return new OMSInstrumentNameID(nInstrumentClassifier);
        }

        public static implicit operator int(OMSInstrumentNameID stOMSInstrumentNameID)
        {
            return stOMSInstrumentNameID.m_nInstrumentClassifierID;
        }

        public static bool operator ==(OMSInstrumentNameID stOMSInstrumentNameID1, OMSInstrumentNameID stOMSInstrumentNameID2)
        {
            return (stOMSInstrumentNameID1.m_nInstrumentClassifierID == stOMSInstrumentNameID2.m_nInstrumentClassifierID);
        }

        public static bool operator !=(OMSInstrumentNameID stOMSInstrumentNameID1, OMSInstrumentNameID stOMSInstrumentNameID2)
        {
            return !(stOMSInstrumentNameID1.m_nInstrumentClassifierID == stOMSInstrumentNameID2.m_nInstrumentClassifierID);
        }

        public override string ToString()
        {
            return string.Format("{0}", this.m_nInstrumentClassifierID);
        }

        public static OMSInstrumentNameID Parse(string sOMSInstrumentNameID)
        {
            // int.Parse accepts "42" and stores 42. Text such as "4.2" throws FormatException, and
            // a value beyond the int range throws OverflowException.
            return new OMSInstrumentNameID(int.Parse(sOMSInstrumentNameID));
        }

        public string ToDBString()
        {
            return this.m_nInstrumentClassifierID.ToString();
        }

        public int CompareTo(object obj)
        {
            // The cast unboxes, so an argument of another type throws InvalidCastException, and
            // null throws NullReferenceException.
            OMSInstrumentNameID nid = (OMSInstrumentNameID) obj;
            // Numeric ordering puts 9 before 10, unlike a comparison of the string forms.
            return this.m_nInstrumentClassifierID.CompareTo(nid.m_nInstrumentClassifierID);
        }
    }
}
