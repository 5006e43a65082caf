/*
 * Wraps a 64-bit number as a serializable value-type key that converts implicitly to and from
 * long, compares, hashes and sorts by that number, and renders it as decimal text for display and
 * for the database string.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSUniqueFileID : IDBInterface, IUniqueKey, IComparable
    {
        /// <summary>
        /// The only state; a default instance holds 0.
        /// </summary>
        private long m_nSTPExchangeID;

        public OMSUniqueFileID(long nSTPExchangeID)
        {
            m_nSTPExchangeID = nSTPExchangeID;
        }

        public static implicit operator OMSUniqueFileID(long nSTPExchangeID)
        {
            return new OMSUniqueFileID(nSTPExchangeID);
        }

        public static implicit operator long(OMSUniqueFileID stOMSUniqueFileID)
        {
            return stOMSUniqueFileID.m_nSTPExchangeID;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSUniqueFileID))
            {
                return false;
            }
            return m_nSTPExchangeID == ((OMSUniqueFileID)obj).m_nSTPExchangeID;
        }

        public override int GetHashCode()
        {
            return m_nSTPExchangeID.GetHashCode();
        }

        public static bool operator ==(OMSUniqueFileID stOMSUniqueFileID1, OMSUniqueFileID stOMSUniqueFileID2)
        {
            return stOMSUniqueFileID1.m_nSTPExchangeID == stOMSUniqueFileID2.m_nSTPExchangeID;
        }

        public static bool operator !=(OMSUniqueFileID stOMSUniqueFileID1, OMSUniqueFileID stOMSUniqueFileID2)
        {
            return !(stOMSUniqueFileID1.m_nSTPExchangeID == stOMSUniqueFileID2.m_nSTPExchangeID);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nSTPExchangeID);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nSTPExchangeID.ToString();
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Only another OMSUniqueFileID or a boxed long is accepted; a boxed int or null throws
            // InvalidCastException.
            if (obj == null || (!(obj is OMSUniqueFileID) && !(obj is long)))
            {
                throw new InvalidCastException("object is not a STPExchangeID.");
            }

            OMSUniqueFileID objSTPExchangeID;
            if (obj is long)
            {
                // The unboxed long goes through the implicit conversion, so both branches compare
                // the same field.
                objSTPExchangeID = (long)obj;
            }
            else
            {
                objSTPExchangeID = (OMSUniqueFileID)obj;
            }

            // Int64.CompareTo gives the sign of the difference: 10 against 3L returns 1, and 3
            // against 3 returns 0.
            return m_nSTPExchangeID.CompareTo(objSTPExchangeID.m_nSTPExchangeID);
        }

        #endregion
    }
}
