/*
 * Wraps a 32-bit integer identifier in a serializable value type that implements IDBInterface.
 * Implicit conversions to and from int let it replace the raw integer in assignments and calls,
 * while equality, hashing and both text forms all come from that single integer, so identical
 * numbers produce equal instances with the same hash.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// OMSEntityTerminalID for Interface
    /// </summary>
    [Serializable]
    public struct OMSEntityTerminalID : IDBInterface
    {
        /// <summary>
        /// Only state; a default instance holds 0.
        /// </summary>
        private int m_nEntityTerminalId;

        public OMSEntityTerminalID(int nEntityTerminalId)
        {
            m_nEntityTerminalId = nEntityTerminalId;
        }

        public static implicit operator OMSEntityTerminalID(int nEntityTerminalId)
        {
            return new OMSEntityTerminalID(nEntityTerminalId);
        }

        public static implicit operator int(OMSEntityTerminalID stOMSEntityTerminalID)
        {
            return stOMSEntityTerminalID.m_nEntityTerminalId;
        }

        /// <summary>
        /// Any boxed value of another type, including a boxed int with the same number, returns
        /// false here, because the type check runs before the comparison.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSEntityTerminalID))
            {
                return false;
            }
            return this.m_nEntityTerminalId == ((OMSEntityTerminalID)obj).m_nEntityTerminalId;
        }

        public override int GetHashCode()
        {
            return this.m_nEntityTerminalId.GetHashCode();
        }

        public static bool operator ==(OMSEntityTerminalID stOMSEntTermID1, OMSEntityTerminalID stOMSEntTermID2)
        {
            return stOMSEntTermID1.m_nEntityTerminalId == stOMSEntTermID2.m_nEntityTerminalId;
        }

        public static bool operator !=(OMSEntityTerminalID stOMSEntTermID1, OMSEntityTerminalID stOMSEntTermID2)
        {
            return stOMSEntTermID1.m_nEntityTerminalId != stOMSEntTermID2.m_nEntityTerminalId;
        }

        public override string ToString()
        {
            return String.Format("{0}", m_nEntityTerminalId);
        }

        public string ToDBString()
        {
            return m_nEntityTerminalId.ToString();
        }
    }
}
