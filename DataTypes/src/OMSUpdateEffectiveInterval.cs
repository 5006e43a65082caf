/*
 * Wraps a single character in a serializable value type that implements IDBInterface, with
 * implicit conversions to and from char. Besides comparing two instances, it offers == and !=
 * overloads against a bare char so a stored flag can be tested against a literal directly. Both
 * text forms return a one-character string.
 */
using System;

namespace DataTypes
{
    // Class containing the OMSUpdateEffectiveInterval
    [Serializable]
    public struct OMSUpdateEffectiveInterval : IDBInterface
    {
        
        /// <summary>
        /// Only field; a default instance holds the character with code 0, whose string form is a
        /// one-character string, not an empty one.
        /// </summary>
        private char m_cUpdateEffectiveInterval;

        public OMSUpdateEffectiveInterval(char cUpdateEffectiveInterval)
        {
            m_cUpdateEffectiveInterval = cUpdateEffectiveInterval;
        }

        public static implicit operator OMSUpdateEffectiveInterval(char cUpdateEffectiveInterval)
        {
            return new OMSUpdateEffectiveInterval(cUpdateEffectiveInterval);
        }

        public static implicit operator char(OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval)
        {
            return stOMSUpdateEffectiveInterval.m_cUpdateEffectiveInterval;
        }

        /// <summary>
        /// A boxed char is not equal to an instance, even with the same character, since the type
        /// check fails first.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSUpdateEffectiveInterval))
            {
                return false;
            }
            return this.m_cUpdateEffectiveInterval == ((OMSUpdateEffectiveInterval)obj).m_cUpdateEffectiveInterval;
        }

        public override int GetHashCode()
        {
            return this.m_cUpdateEffectiveInterval.GetHashCode();
        }

        public static bool operator ==(OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval1, OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval2)
        {
            return stOMSUpdateEffectiveInterval1.m_cUpdateEffectiveInterval == stOMSUpdateEffectiveInterval2.m_cUpdateEffectiveInterval;
        }

        /// <summary>
        /// Compares the stored character with a char operand by code value, so the test is
        /// case-sensitive: 'D' does not equal 'd'.
        /// </summary>
        public static bool operator ==(OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval, char cUpdateEffectiveInterval)
        {
            return stOMSUpdateEffectiveInterval.m_cUpdateEffectiveInterval == cUpdateEffectiveInterval;
        }

        public static bool operator !=(OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval1, OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval2)
        {
            return stOMSUpdateEffectiveInterval1.m_cUpdateEffectiveInterval != stOMSUpdateEffectiveInterval2.m_cUpdateEffectiveInterval;
        }

        public static bool operator !=(OMSUpdateEffectiveInterval stOMSUpdateEffectiveInterval, char cUpdateEffectiveInterval)
        {
            return stOMSUpdateEffectiveInterval.m_cUpdateEffectiveInterval != cUpdateEffectiveInterval;
        }


        public override string ToString()
        {
            return m_cUpdateEffectiveInterval.ToString();
        }

        /// <summary>
        /// Returns the character as a one-character string, e.g. 'W' gives "W"; no padding or
        /// quoting is added.
        /// </summary>
        public string ToDBString()
        {
            return m_cUpdateEffectiveInterval.ToString();
        }
    }
}
