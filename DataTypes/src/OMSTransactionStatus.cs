/*
 * Wraps a long status value in a struct that converts implicitly to and from long and compares and
 * hashes by that number. ToString and ToDBString both write it as decimal text. A default instance
 * holds 0.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSTransactionStatus : IDBInterface
    {
        /// <summary>
        /// Sole state; 64-bit, so it holds any long without narrowing.
        /// </summary>
        private long m_nTransactionStatus;
        public OMSTransactionStatus(long nTransactionStatus)
        {
            this.m_nTransactionStatus = nTransactionStatus;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSTransactionStatus))
            {
                return (this.m_nTransactionStatus == ((OMSTransactionStatus) obj).m_nTransactionStatus);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nTransactionStatus.GetHashCode();
        }

        public static implicit operator OMSTransactionStatus(long nTransactionStatus)
        {
            // Because int converts implicitly to long, int values also reach this conversion.
            return new OMSTransactionStatus(nTransactionStatus);
        }

        public static implicit operator long(OMSTransactionStatus stOMSTransactionStatus)
        {
            return stOMSTransactionStatus.m_nTransactionStatus;
        }

        public static bool operator ==(OMSTransactionStatus stOMSTransactionStatus1, OMSTransactionStatus stOMSTransactionStatus2)
        {
            return (stOMSTransactionStatus1.m_nTransactionStatus == stOMSTransactionStatus2.m_nTransactionStatus);
        }

        public static bool operator !=(OMSTransactionStatus stOMSTransactionStatus1, OMSTransactionStatus stOMSTransactionStatus2)
        {
            return !(stOMSTransactionStatus1.m_nTransactionStatus == stOMSTransactionStatus2.m_nTransactionStatus);
        }

        public override string ToString()
        {
            // Same decimal digits as ToDBString, for example -1 gives "-1" under the current
            // culture's negative sign.
            return string.Format("{0}", this.m_nTransactionStatus);
        }

        public string ToDBString()
        {
            return this.m_nTransactionStatus.ToString();
        }
    }
}
