/*
 * Wraps a 16-bit indicator value in a serializable value type with implicit conversion to and from
 * short, value equality and hashing over that number, and decimal text for display and for the
 * database string of IDBInterface.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSConfirmationIndicator : IDBInterface
    {
        /// <summary>
        /// The only state; a default instance holds 0, so an unset indicator reads as "0" from
        /// ToString and ToDBString.
        /// </summary>
        private short m_nConfirmationIndicator;

        public OMSConfirmationIndicator(short nConfirmationIndicator)
        {
            m_nConfirmationIndicator = nConfirmationIndicator;
        }

        public static implicit operator OMSConfirmationIndicator(short nConfirmationIndicator)
        {
            return new OMSConfirmationIndicator(nConfirmationIndicator);
        }

        public static implicit operator short(OMSConfirmationIndicator stOMSConfirmationIndicator)
        {
            return stOMSConfirmationIndicator.m_nConfirmationIndicator;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSConfirmationIndicator))
            {
                return false;
            }
            // Because of the is check before the cast, a boxed short is not equal here, even
            // though == accepts a short through the implicit conversion.
            return m_nConfirmationIndicator == ((OMSConfirmationIndicator)obj).m_nConfirmationIndicator;
        }

        public override int GetHashCode()
        {
            return m_nConfirmationIndicator.GetHashCode();
        }

        public static bool operator ==(OMSConfirmationIndicator stOMSConfirmationIndicator1, OMSConfirmationIndicator stOMSConfirmationIndicator2)
        {
            return stOMSConfirmationIndicator1.m_nConfirmationIndicator == stOMSConfirmationIndicator2.m_nConfirmationIndicator;
        }

        public static bool operator !=(OMSConfirmationIndicator stOMSConfirmationIndicator1, OMSConfirmationIndicator stOMSConfirmationIndicator2)
        {
            return !(stOMSConfirmationIndicator1.m_nConfirmationIndicator == stOMSConfirmationIndicator2.m_nConfirmationIndicator);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nConfirmationIndicator);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nConfirmationIndicator.ToString();
        }

        #endregion

    }
}
