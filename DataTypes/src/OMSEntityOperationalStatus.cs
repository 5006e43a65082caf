/*
 * Wraps one status character in a struct that converts implicitly to and from char and compares
 * either with another instance or with a raw char. ToString and ToDBString both yield that single
 * character as a one-character string. A default instance holds '\0', so its string forms are a
 * one-character string containing NUL rather than an empty string.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSEntityOperationalStatus : IDBInterface
    {
        /// <summary>
        /// Sole state; equality, hashing and both string forms read only this character.
        /// </summary>
        private char m_cEntityOperationalStatus;
        public OMSEntityOperationalStatus(char cEntityOperationalStatus)
        {
            this.m_cEntityOperationalStatus = cEntityOperationalStatus;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSEntityOperationalStatus))
            {
                return (this.m_cEntityOperationalStatus == ((OMSEntityOperationalStatus) obj).m_cEntityOperationalStatus);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_cEntityOperationalStatus.GetHashCode();
        }

        public static implicit operator OMSEntityOperationalStatus(char cEntityOperationalStatus)
        {
            return new OMSEntityOperationalStatus(cEntityOperationalStatus);
        }

        public static implicit operator char(OMSEntityOperationalStatus stOMSEntityOperationalStatus)
        {
            return stOMSEntityOperationalStatus.m_cEntityOperationalStatus;
        }

        public static bool operator ==(OMSEntityOperationalStatus stOMSEntityOperationalStatus1, OMSEntityOperationalStatus stOMSEntityOperationalStatus2)
        {
            return (stOMSEntityOperationalStatus1.m_cEntityOperationalStatus == stOMSEntityOperationalStatus2.m_cEntityOperationalStatus);
        }

        public static bool operator ==(OMSEntityOperationalStatus stOMSEntityOperationalStatus, char cEntityOperationalStatus)
        {
            // Lets callers test against a literal char without building an instance first.
            return (stOMSEntityOperationalStatus.m_cEntityOperationalStatus == cEntityOperationalStatus);
        }

        public static bool operator !=(OMSEntityOperationalStatus stOMSEntityOperationalStatus1, OMSEntityOperationalStatus stOMSEntityOperationalStatus2)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(stOMSEntityOperationalStatus1.m_cEntityOperationalStatus == stOMSEntityOperationalStatus2.m_cEntityOperationalStatus);
        }

        public static bool operator !=(OMSEntityOperationalStatus stOMSEntityOperationalStatus, char cEntityOperationalStatus)
        {
            return (stOMSEntityOperationalStatus.m_cEntityOperationalStatus != cEntityOperationalStatus);
        }

        public override string ToString()
        {
            return this.m_cEntityOperationalStatus.ToString();
        }

        public string ToDBString()
        {
            // The database text is identical to ToString, one character long.
            return this.m_cEntityOperationalStatus.ToString();
        }
    }
}
