/*
 * Wraps a 16-bit settlement method code as a value type that converts implicitly to and from
 * short, compares by numeric value, and renders that number in decimal for both display and
 * database text.
 */
using System;

namespace DataTypes
{
    [Serializable]
	public struct OMSSettlementMethod : IDBInterface
    {
        #region Private Data
		/// <summary>
		/// Any short is accepted. This type does not check the value against a set of known
		/// methods.
		/// </summary>
		private short m_nSettlementMethod;
        #endregion

        #region Constructors
		public OMSSettlementMethod(short nSettlementMethod)
		{
			m_nSettlementMethod = nSettlementMethod;
        }
        #endregion

        #region Conversion Methods
		/// <summary>
		/// Implicit, so short values flow in without a cast, while an int needs an explicit
		/// narrowing cast first.
		/// </summary>
		public static implicit operator OMSSettlementMethod(short nSettlementMethod)
		{
            return new OMSSettlementMethod(nSettlementMethod);
		}

		public static implicit operator short(OMSSettlementMethod stOMSSettlementMethod)
		{
			return stOMSSettlementMethod.m_nSettlementMethod;
		}
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSSettlementMethod))
            {
                return false;
            }

            return (m_nSettlementMethod == ((OMSSettlementMethod)obj).m_nSettlementMethod);
        }

        public override int GetHashCode()
        {
            // Hashes the short itself, so equal values always hash alike, as Dictionary and
            // HashSet need.
            return m_nSettlementMethod.GetHashCode();
        }

        public static bool operator ==(OMSSettlementMethod stOMSStlMethod1, OMSSettlementMethod stOMSStlMethod2)
        {
            return (stOMSStlMethod1.m_nSettlementMethod == stOMSStlMethod2.m_nSettlementMethod);
        }

        public static bool operator !=(OMSSettlementMethod stOMSStlMethod1, OMSSettlementMethod stOMSStlMethod2)
        {
            return !(stOMSStlMethod1.m_nSettlementMethod == stOMSStlMethod2.m_nSettlementMethod);
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            return string.Format("{0}", m_nSettlementMethod);
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            return m_nSettlementMethod.ToString();
        }
        #endregion
    }
}
