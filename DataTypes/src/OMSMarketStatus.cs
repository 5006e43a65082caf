/*
 * Wraps a short market status code in a struct that converts implicitly to and from short and
 * compares and hashes by that number. ToString and ToDBString both write the code as decimal text.
 * A default instance holds 0.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSMarketStatus : IDBInterface
    {
        /// <summary>
        /// Sole state; defaults to 0.
        /// </summary>
        private short m_nMarketStatus;
        public OMSMarketStatus(short nMarketStatus)
        {
            this.m_nMarketStatus = nMarketStatus;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSMarketStatus))
            {
                return (this.m_nMarketStatus == ((OMSMarketStatus) obj).m_nMarketStatus);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nMarketStatus.GetHashCode();
        }

        public static implicit operator OMSMarketStatus(short nMarketStatus)
        {
            // No check limits which shorts count as a status; any value is stored.
            return new OMSMarketStatus(nMarketStatus);
        }

        public static implicit operator short(OMSMarketStatus stOMSMarketStatus)
        {
            return stOMSMarketStatus.m_nMarketStatus;
        }

        public static bool operator ==(OMSMarketStatus stOMSMarketStatus1, OMSMarketStatus stOMSMarketStatus2)
        {
            return (stOMSMarketStatus1.m_nMarketStatus == stOMSMarketStatus2.m_nMarketStatus);
        }

        public static bool operator !=(OMSMarketStatus stOMSMarketStatus1, OMSMarketStatus stOMSMarketStatus2)
        {
            return !(stOMSMarketStatus1.m_nMarketStatus == stOMSMarketStatus2.m_nMarketStatus);
        }

        public override string ToString()
        {
            // Same digits as ToDBString, for example 3 gives "3".
            return string.Format("{0}", this.m_nMarketStatus);
        }

        public string ToDBString()
        {
            return this.m_nMarketStatus.ToString();
        }
    }
}
