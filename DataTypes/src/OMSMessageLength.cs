/*
 * Wraps a short message length in a struct that converts implicitly to and from short, compares by
 * value, and supports + and - between lengths. ToString and ToDBString both write the number as
 * decimal text.
 */
namespace DataTypes
{
    using System;

    [Serializable]
    public struct OMSMessageLength : IDBInterface
    {
        /// <summary>
        /// Sole state; defaults to 0.
        /// </summary>
        private short m_nMessageLength;
        public OMSMessageLength(short nMessageLength)
        {
            this.m_nMessageLength = nMessageLength;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSMessageLength))
            {
                return (this.m_nMessageLength == ((OMSMessageLength) obj).m_nMessageLength);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nMessageLength.GetHashCode();
        }

        public static implicit operator OMSMessageLength(short nMsgLength)
        {
            return new OMSMessageLength(nMsgLength);
        }

        public static implicit operator short(OMSMessageLength stOMSMessageLength)
        {
            return stOMSMessageLength.m_nMessageLength;
        }

        public static bool operator ==(OMSMessageLength stOMSMessageLength1, OMSMessageLength stOMSMessageLength2)
        {
            return (stOMSMessageLength1.m_nMessageLength == stOMSMessageLength2.m_nMessageLength);
        }

        public static bool operator !=(OMSMessageLength stOMSMessageLength1, OMSMessageLength stOMSMessageLength2)
        {
            return !(stOMSMessageLength1.m_nMessageLength == stOMSMessageLength2.m_nMessageLength);
        }

        public static OMSMessageLength operator +(OMSMessageLength stOMSMsgLength1, OMSMessageLength stOMSMsgLength2)
        {
            // The sum is computed as int and then narrowed to short. In the default unchecked
            // context this wraps, so 30000 + 5000 = 35000 becomes -30536. In a checked context it
            // throws OverflowException instead.
            return new OMSMessageLength((short) (stOMSMsgLength1.m_nMessageLength + stOMSMsgLength2.m_nMessageLength));
        }

        public static OMSMessageLength operator -(OMSMessageLength stOMSMsgLength1, OMSMessageLength stOMSMsgLength2)
        {
            // There is no lower bound, so 10 - 25 gives -15. Wrapping beyond the short range
            // follows the same rule as +.
            return new OMSMessageLength((short) (stOMSMsgLength1.m_nMessageLength - stOMSMsgLength2.m_nMessageLength));
        }

        public override string ToString()
        {
            return string.Format("{0}", this.m_nMessageLength);
        }

        public string ToDBString()
        {
            // Same decimal text as ToString, for example 256 gives "256".
            return this.m_nMessageLength.ToString();
        }
    }
}
