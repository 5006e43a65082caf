/*
 * Wraps a 16-bit settlement interval as a value type that converts implicitly to and from short,
 * compares by value, and supports addition and subtraction that yield another interval. Display
 * text and database text are both the number in decimal.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSSettlementInterval : IDBInterface
    {
        #region Private Data
        /// <summary>
        /// Any short is accepted, including negatives. Nothing here limits the range.
        /// </summary>
        private short m_nSettlementInterval;
        #endregion

        #region Constructors
        public OMSSettlementInterval(short nSettlementInterval)
        {
            m_nSettlementInterval = nSettlementInterval;
        }
        #endregion

        #region Conversion Methods
        public static implicit operator OMSSettlementInterval(short nSettlementInterval)
        {
            return new OMSSettlementInterval(nSettlementInterval);
        }

        public static implicit operator short(OMSSettlementInterval stOMSSettlementInterval)
        {
            return stOMSSettlementInterval.m_nSettlementInterval;
        }
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSSettlementInterval))
            {
                return false;
            }

            return (m_nSettlementInterval == ((OMSSettlementInterval)obj).m_nSettlementInterval);
        }

        public override int GetHashCode()
        {
            return m_nSettlementInterval.GetHashCode();
        }

        public static bool operator ==(OMSSettlementInterval stOMSSettlementInterval1, OMSSettlementInterval stOMSSettlementInterval2)
        {
            return (stOMSSettlementInterval1.m_nSettlementInterval == stOMSSettlementInterval2.m_nSettlementInterval);
        }

        public static bool operator !=(OMSSettlementInterval stOMSSettlementInterval1, OMSSettlementInterval stOMSSettlementInterval2)
        {
            return !(stOMSSettlementInterval1.m_nSettlementInterval == stOMSSettlementInterval2.m_nSettlementInterval);
        }

        public static OMSSettlementInterval operator +(OMSSettlementInterval stOMSSettlementInterval1, OMSSettlementInterval stOMSSettlementInterval2)
        {
            // Both shorts are widened to int, so the sum itself cannot overflow. Only the
            // narrowing cast below can lose range.
            int nSettlementInterval = stOMSSettlementInterval1.m_nSettlementInterval + stOMSSettlementInterval2.m_nSettlementInterval;

            // In an unchecked context, which is the C# default, the cast wraps: 32767 + 1 gives
            // 32768 as an int, which becomes -32768. In a checked context it throws
            // OverflowException instead.
            return new OMSSettlementInterval((Int16)nSettlementInterval);
        }

        public static OMSSettlementInterval operator -(OMSSettlementInterval stOMSSettlementInterval1, OMSSettlementInterval stOMSSettlementInterval2)
        {
            int nSettlementInterval = stOMSSettlementInterval1.m_nSettlementInterval - stOMSSettlementInterval2.m_nSettlementInterval;

            // The difference wraps the same way: -32768 - 1 gives -32769, which becomes 32767 when
            // unchecked.
            return new OMSSettlementInterval((Int16)nSettlementInterval);
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            // Formats with the current culture, as ToDBString does, so both give the same text.
            return string.Format("{0}", m_nSettlementInterval);
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            return m_nSettlementInterval.ToString();
        }
        #endregion
    }
}
