/*
 * Wraps a BUYSELLINDICATOR enum value in a struct that converts implicitly to and from both short
 * and the enum, and compares by that value. ToDBString writes the numeric value, while ToString
 * writes the enum's formatted name. The static Parse reads the numeric text form, and the instance
 * Parse reads the name form.
 */
namespace DataTypes
{
    using Common;
    using System;

    [Serializable]
    public struct OMSBuySell : IDBInterface, IParsable<OMSBuySell>
    {
        private BUYSELLINDICATOR m_nBuySell;
        public OMSBuySell(short nBuySell)
        {
            // The cast is unchecked against the enum's members, so any short is stored, including
            // ones that name no defined value.
            this.m_nBuySell = (BUYSELLINDICATOR) nBuySell;
        }

        public OMSBuySell(BUYSELLINDICATOR nBuySell)
        {
            this.m_nBuySell = nBuySell;
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSBuySell))
            {
                return (this.m_nBuySell == ((OMSBuySell) obj).m_nBuySell);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.m_nBuySell.GetHashCode();
        }

        public static implicit operator OMSBuySell(short nBuySell)
        {
            return new OMSBuySell(nBuySell);
        }

        public static implicit operator OMSBuySell(BUYSELLINDICATOR nBuySell)
        {
            return new OMSBuySell(nBuySell);
        }

        public static implicit operator short(OMSBuySell stOMSBuySell)
        {
            // ToDBString uses the same cast, so the database text is the number, not the name.
            return (short) stOMSBuySell.m_nBuySell;
        }

        public static implicit operator BUYSELLINDICATOR(OMSBuySell stOMSBuySell)
        {
            return stOMSBuySell.m_nBuySell;
        }

        public static bool operator ==(OMSBuySell stOMSBuySell1, OMSBuySell stOMSBuySell2)
        {
            return (stOMSBuySell1.m_nBuySell == stOMSBuySell2.m_nBuySell);
        }

        public static bool operator !=(OMSBuySell stOMSBuySell1, OMSBuySell stOMSBuySell2)
        {
            return !(stOMSBuySell1.m_nBuySell == stOMSBuySell2.m_nBuySell);
        }

        public override string ToString()
        {
            // Formatting an enum gives its member name, or the plain number when the value is not
            // a defined member.
            return string.Format("{0}", this.m_nBuySell);
        }

        public string ToDBString()
        {
            return ((short) this.m_nBuySell).ToString();
        }

        public static OMSBuySell Parse(string sValue)
        {
            // Reads decimal digits, so "1" stores value 1. Non-numeric text throws
            // FormatException, out-of-range text throws OverflowException, and null throws
            // ArgumentNullException.
            return new OMSBuySell(short.Parse(sValue));
        }

        /// <summary>
        /// Instance method whose formatString is never read. The name match is case-sensitive
        /// because ignoreCase is false.
        /// </summary>
        public OMSBuySell Parse(string parseString, string formatString)
        {
            if (parseString == null)
            {
                // Null becomes empty, so Enum.Parse reports an ArgumentException rather than
                // ArgumentNullException.
                parseString = string.Empty;
            }
            return new OMSBuySell((BUYSELLINDICATOR) Enum.Parse(typeof(BUYSELLINDICATOR), parseString, false));
        }
    }
}
