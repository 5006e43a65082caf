/*
 * Holds a connection kind as a 16-bit number in a serializable value type that implements
 * IDBInterface. The implicit conversions run both ways, so a short literal can be assigned
 * directly and the struct can be passed where a short is needed. Equality and hashing compare only
 * the stored number, and both ToString and ToDBString return its decimal text.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// OMS connection type
    /// </summary>
    [Serializable]
    public struct OMSConnectionType : IDBInterface
    {
        /// <summary>
        /// Only field; default(OMSConnectionType) holds 0, which compares equal to an instance
        /// built from 0.
        /// </summary>
        private short m_nConnectionType;

        public OMSConnectionType(short nConnectionType)
        {
            m_nConnectionType = nConnectionType;
        }

        public static implicit operator OMSConnectionType(short nConnectionType)
        {
            return new OMSConnectionType(nConnectionType);
        }

        public static implicit operator short(OMSConnectionType stOMSConnectionType)
        {
            return stOMSConnectionType.m_nConnectionType;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSConnectionType))
            {
                return false;
            }
            return this.m_nConnectionType == ((OMSConnectionType)obj).m_nConnectionType;
        }

        public override int GetHashCode()
        {
            return this.m_nConnectionType.GetHashCode();
        }

        public static bool operator ==(OMSConnectionType stOMSConnectionType1, OMSConnectionType stOMSConnectionType2)
        {
            return stOMSConnectionType1.m_nConnectionType == stOMSConnectionType2.m_nConnectionType;
        }

        public static bool operator !=(OMSConnectionType stOMSConnectionType1, OMSConnectionType stOMSConnectionType2)
        {
            return stOMSConnectionType1.m_nConnectionType != stOMSConnectionType2.m_nConnectionType;
        }

        public override string ToString()
        {
            return String.Format("{0}", m_nConnectionType);
        }

        /// <summary>
        /// Returns the number as text, e.g. 2 gives "2".
        /// </summary>
        public string ToDBString()
        {
            return m_nConnectionType.ToString();
        }
    }
}
