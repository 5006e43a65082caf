/*
 * Holds a 16-bit number in a serializable value type, converted implicitly to and from short so
 * callers can assign and read it like the raw number. It does not implement IDBInterface, so it
 * offers no ToDBString; equality, hashing and ToString all derive from the stored number only.
 */
using System;

namespace DataTypes
{
    // Class containing the pro or client
    [Serializable]
    public struct OMSProOrClient
    {
        /// <summary>
        /// Only field; default(OMSProOrClient) holds 0.
        /// </summary>
        private short m_nProOrClient;

        public OMSProOrClient(short nProOrClient)
        {
            m_nProOrClient = nProOrClient;
        }

        public static implicit operator OMSProOrClient(short nProOrClient)
        {
            return new OMSProOrClient(nProOrClient);
        }

        public static implicit operator short(OMSProOrClient stOMSProOrClient)
        {
            return stOMSProOrClient.m_nProOrClient;
        }

        /// <summary>
        /// A boxed short of the same value is not equal here: the type check fails first and false
        /// is returned.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSProOrClient))
            {
                return false;
            }
            return this.m_nProOrClient == ((OMSProOrClient)obj).m_nProOrClient;
        }

        public override int GetHashCode()
        {
            return this.m_nProOrClient.GetHashCode();
        }

        public static bool operator ==(OMSProOrClient stOMSProOrClient1, OMSProOrClient stOMSProOrClient2)
        {
            return stOMSProOrClient1.m_nProOrClient == stOMSProOrClient2.m_nProOrClient;
        }

        public static bool operator !=(OMSProOrClient stOMSProOrClient1, OMSProOrClient stOMSProOrClient2)
        {
            return stOMSProOrClient1.m_nProOrClient != stOMSProOrClient2.m_nProOrClient;
        }

        public override string ToString()
        {
            return String.Format("{0}", m_nProOrClient);
        }
    }
}
