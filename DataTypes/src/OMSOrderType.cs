/*
 * Wraps a 16-bit order-type number in a serializable value type with implicit conversions to and
 * from short. Unlike the similar wrappers it does not implement IDBInterface and has no
 * ToDBString, so only ToString gives its text; equality and hashing compare the stored number
 * alone.
 */
using System;

namespace DataTypes
{
    // Class containing the order type
    [Serializable]
    public struct OMSOrderType
    {
        /// <summary>
        /// Only field; a default instance holds 0.
        /// </summary>
        private short m_nOrderType;

        public OMSOrderType(short nOrderType)
        {
            m_nOrderType = nOrderType;
        }

        public static implicit operator OMSOrderType(short nOrderType)
        {
            return new OMSOrderType(nOrderType);
        }

        public static implicit operator short(OMSOrderType stOMSOrderType)
        {
            return stOMSOrderType.m_nOrderType;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSOrderType))
            {
                return false;
            }
            return this.m_nOrderType == ((OMSOrderType)obj).m_nOrderType;
        }

        public override int GetHashCode()
        {
            return this.m_nOrderType.GetHashCode();
        }

        public static bool operator ==(OMSOrderType stOMSOrderType1, OMSOrderType stOMSOrderType2)
        {
            return stOMSOrderType1.m_nOrderType == stOMSOrderType2.m_nOrderType;
        }

        public static bool operator !=(OMSOrderType stOMSOrderType1, OMSOrderType stOMSOrderType2)
        {
            return stOMSOrderType1.m_nOrderType != stOMSOrderType2.m_nOrderType;
        }

        /// <summary>
        /// Returns the decimal text of the number, e.g. 4 gives "4".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}", m_nOrderType);
        }
    }
}
