/*
 * Wraps a short count in a struct that converts implicitly to and from short and compares and
 * hashes by that number. ToString and ToDBString both write the count as decimal text. A default
 * instance holds 0.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSNumberOfEntities : IDBInterface
    {
        /// <summary>
        /// Sole state; nothing here rejects negative values.
        /// </summary>
        private short m_nNoOfEntities;
        public OMSNumberOfEntities(short nNoOfEntities)
        {
            this.m_nNoOfEntities = nNoOfEntities;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSNumberOfEntities))
            {
                return (this.m_nNoOfEntities == ((OMSNumberOfEntities) obj).m_nNoOfEntities);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nNoOfEntities.GetHashCode();
        }

        public static implicit operator OMSNumberOfEntities(short nNoOfEntities)
        {
            // Any short, negative included, is accepted and stored unchanged.
            return new OMSNumberOfEntities(nNoOfEntities);
        }

        public static implicit operator short(OMSNumberOfEntities stOMSNumberOfEntities)
        {
            return stOMSNumberOfEntities.m_nNoOfEntities;
        }

        public static bool operator ==(OMSNumberOfEntities stOMSNumberOfEntities1, OMSNumberOfEntities stOMSNumberOfEntities2)
        {
            return (stOMSNumberOfEntities1.m_nNoOfEntities == stOMSNumberOfEntities2.m_nNoOfEntities);
        }

        public static bool operator !=(OMSNumberOfEntities stOMSNumberOfEntities1, OMSNumberOfEntities stOMSNumberOfEntities2)
        {
            return !(stOMSNumberOfEntities1.m_nNoOfEntities == stOMSNumberOfEntities2.m_nNoOfEntities);
        }

        public override string ToString()
        {
            // Same digits as ToDBString, for example 7 gives "7".
            return string.Format("{0}", this.m_nNoOfEntities);
        }

        public string ToDBString()
        {
            return this.m_nNoOfEntities.ToString();
        }
    }
}
