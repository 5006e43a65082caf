/*
 * Wraps a MatchStatus enum value and converts implicitly to and from both MatchStatus and short,
 * so it can be stored as a number and handled as an enum. Equality and hashing use the enum value.
 * ToString gives the value's name and ToDBString gives its number.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSMatchStatus : IDBInterface, IParsable<OMSMatchStatus>
    {
        public OMSMatchStatus(short nBuySell)
        {
            // The cast does no range check, so a short that names no MatchStatus member is kept as
            // is and prints as a number in ToString.
            m_nBuySell = (MatchStatus)nBuySell;
        }

        public OMSMatchStatus(MatchStatus nBuySell)
        {
            m_nBuySell = nBuySell;
        }

        public static implicit operator OMSMatchStatus(short nBuySell)
        {
            return new OMSMatchStatus(nBuySell);
        }

        public static implicit operator OMSMatchStatus(MatchStatus nBuySell)
        {
            return new OMSMatchStatus(nBuySell);
        }

        public static implicit operator short(OMSMatchStatus stOMSMatchStatus)
        {
            return (short)stOMSMatchStatus.m_nBuySell;
        }

        public static implicit operator MatchStatus(OMSMatchStatus stOMSMatchStatus)
        {
            return stOMSMatchStatus.m_nBuySell;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj is OMSMatchStatus) == false)
                return false;

            return m_nBuySell == ((OMSMatchStatus)obj).m_nBuySell;
        }

        public override int GetHashCode()
        {
            return m_nBuySell.GetHashCode();
        }

        public static bool operator == (OMSMatchStatus stOMSMatchStatus1, OMSMatchStatus stOMSMatchStatus2)
        {
            return stOMSMatchStatus1.m_nBuySell == stOMSMatchStatus2.m_nBuySell;
        }

        public static bool operator !=(OMSMatchStatus stOMSMatchStatus1, OMSMatchStatus stOMSMatchStatus2)
        {
            return ! (stOMSMatchStatus1.m_nBuySell == stOMSMatchStatus2.m_nBuySell);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nBuySell);
        }

        public string ToDBString()
        {
            // Writes the underlying number rather than the name, so the database text holds the
            // numeric code.
            return ((short)m_nBuySell).ToString();
        }

        public static OMSMatchStatus Parse(string sValue)
        {
            // Reads the numeric form produced by ToDBString; a member name here makes short.Parse
            // throw FormatException.
            return short.Parse(sValue);
        }
        #region IParsable<OMSMatchStatus> Members

        public OMSMatchStatus Parse(string parseString, string formatString)
        {
            parseString = parseString == null?string.Empty:parseString;
            // Neither formatString nor this instance is used. Null becomes empty, which Enum.Parse
            // rejects with ArgumentException. Enum.Parse is case-sensitive by default, so after
            // trimming and upper-casing only members with upper-case names can match; numeric text
            // such as "2" is also accepted.
            return (MatchStatus)Enum.Parse(typeof(MatchStatus), parseString.Trim().ToUpper());
        }

        #endregion

        private MatchStatus m_nBuySell;
    }
}
