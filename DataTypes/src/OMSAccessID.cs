/*
 * Wraps a 64-bit number in a serializable value type that converts implicitly to and from long,
 * compares and hashes by that number alone, and renders it as plain decimal text both for display
 * and for database strings.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSAccessID
    {
        /// <summary>
        /// The only state; a default instance holds 0, and every member reads just this field.
        /// </summary>
        private long m_nAccessId;

        public OMSAccessID(long nAccessId)
        {
            m_nAccessId = nAccessId;
        }

        public static implicit operator OMSAccessID(long nAccessId)
        {
            return new OMSAccessID(nAccessId);
        }

        public static implicit operator long(OMSAccessID stOMSAccessID)
        {
            return stOMSAccessID.m_nAccessId;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSAccessID))
            {
                return false;
            }
            return m_nAccessId == ((OMSAccessID)obj).m_nAccessId;
        }

        public override int GetHashCode()
        {
            return m_nAccessId.GetHashCode();
        }

        public static bool operator ==(OMSAccessID stOMSAccessID1, OMSAccessID stOMSAccessID2)
        {
            return stOMSAccessID1.m_nAccessId == stOMSAccessID2.m_nAccessId;
        }

        public static bool operator !=(OMSAccessID stOMSAccessID1, OMSAccessID stOMSAccessID2)
        {
            return !(stOMSAccessID1.m_nAccessId == stOMSAccessID2.m_nAccessId);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nAccessId);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nAccessId.ToString();
        }

        #endregion

        #region IParsable<OMSAccessID> Members

        /// <summary>
        /// Int64.Parse uses the current culture, so "42" gives 42, while null, non-numeric or
        /// out-of-range text throws instead of yielding a default.
        /// </summary>
        public static OMSAccessID Parse(string sAccessID)
        {
            return new OMSAccessID(Int64.Parse(sAccessID));
        }

        #endregion
    }
}
