/*
 * Wraps a short environment code in a struct that converts implicitly to and from short and
 * compares and hashes by that number. ToString and ToDBString both write the number as decimal
 * text, for example 12 becomes "12". A default instance holds 0.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSEnvironmentType : IDBInterface
    {
        /// <summary>
        /// Sole state; defaults to 0 in a default instance.
        /// </summary>
        private short m_nEnvironmentType;
        public OMSEnvironmentType(short nEnvironmentType)
        {
            this.m_nEnvironmentType = nEnvironmentType;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSEnvironmentType))
            {
                return (this.m_nEnvironmentType == ((OMSEnvironmentType) obj).m_nEnvironmentType);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nEnvironmentType.GetHashCode();
        }

        public static implicit operator OMSEnvironmentType(short nEnvironmentType)
        {
            // Any short is accepted; no range of valid codes is checked here.
            return new OMSEnvironmentType(nEnvironmentType);
        }

        public static implicit operator short(OMSEnvironmentType stOMSEnvironmentType)
        {
            return stOMSEnvironmentType.m_nEnvironmentType;
        }

        public static bool operator ==(OMSEnvironmentType stOMSEnvironmentType1, OMSEnvironmentType stOMSEnvironmentType2)
        {
            return (stOMSEnvironmentType1.m_nEnvironmentType == stOMSEnvironmentType2.m_nEnvironmentType);
        }

        public static bool operator !=(OMSEnvironmentType stOMSEnvironmentType1, OMSEnvironmentType stOMSEnvironmentType2)
        {
            return !(stOMSEnvironmentType1.m_nEnvironmentType == stOMSEnvironmentType2.m_nEnvironmentType);
        }

        public override string ToString()
        {
            // Produces the same digits as ToDBString; both format through the current culture.
            return string.Format("{0}", this.m_nEnvironmentType);
        }

        public string ToDBString()
        {
            return this.m_nEnvironmentType.ToString();
        }
    }
}
