/*
 * Wraps an int session identifier in a struct that converts implicitly to and from int and
 * compares and hashes by that number. ToString and ToDBString both write it as decimal text. A
 * default instance holds 0.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSSessionID : IDBInterface
    {
        /// <summary>
        /// Sole state; defaults to 0.
        /// </summary>
        private int m_nSessionId;
        public OMSSessionID(int nSessionId)
        {
            this.m_nSessionId = nSessionId;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSSessionID))
            {
                return (this.m_nSessionId == ((OMSSessionID) obj).m_nSessionId);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nSessionId.GetHashCode();
        }

        public static implicit operator OMSSessionID(int nSessionId)
        {
            // Any int is accepted; no value is reserved or rejected here.
            return new OMSSessionID(nSessionId);
        }

        public static implicit operator int(OMSSessionID stOMSSessionId)
        {
            return stOMSSessionId.m_nSessionId;
        }

        public static bool operator ==(OMSSessionID stOMSSessionId1, OMSSessionID stOMSSessionId2)
        {
            return (stOMSSessionId1.m_nSessionId == stOMSSessionId2.m_nSessionId);
        }

        public static bool operator !=(OMSSessionID stOMSSessionId1, OMSSessionID stOMSSessionId2)
        {
            return !(stOMSSessionId1.m_nSessionId == stOMSSessionId2.m_nSessionId);
        }

        public override string ToString()
        {
            // Same digits as ToDBString, for example 1001 gives "1001".
            return string.Format("{0}", this.m_nSessionId);
        }

        public string ToDBString()
        {
            return this.m_nSessionId.ToString();
        }
    }
}
