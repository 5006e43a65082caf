/*
 * Wraps a 16-bit user number in a serializable class that converts implicitly to and from short
 * and parses from decimal text. Equality and hashing use the number alone, and == and != accept
 * null references.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSUserNumber.cs
    /// </summary>
	[System.Serializable]
	public class OMSUserNumber : IDBInterface
    {
        private short m_nOMSUserNumber;

        public OMSUserNumber(short nOMSUserNumber)
        {
            m_nOMSUserNumber = nOMSUserNumber;
        }

        public static implicit operator OMSUserNumber(short nExchangeCode)
        {
            return new OMSUserNumber(nExchangeCode);
        }

        /// <summary>
        /// Reads the operand's field, so converting a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator short(OMSUserNumber stOMSUserNumber)
        {
            return stOMSUserNumber.m_nOMSUserNumber;
        }

        #region Overidden Methods
        public override bool Equals(object obj)
        {
            // A boxed short is not an OMSUserNumber, so Equals((object)(short)7) is false even for
            // an instance holding 7.
            if (obj == null || !(obj is OMSUserNumber))
                return false;
            else
                return m_nOMSUserNumber == ((OMSUserNumber)obj).m_nOMSUserNumber;
        }

        public override int GetHashCode()
        {
            return m_nOMSUserNumber.GetHashCode();
        }

		/// <summary>
		/// A null reference compares equal only to another null reference.
		/// </summary>
		public static bool operator ==(OMSUserNumber stOMSUserNumber1, OMSUserNumber stOMSUserNumber2)
        {
            return ReferenceEquals(stOMSUserNumber1, stOMSUserNumber2) || (!ReferenceEquals(stOMSUserNumber1, null) && !ReferenceEquals(stOMSUserNumber2, null) && stOMSUserNumber1.m_nOMSUserNumber == stOMSUserNumber2.m_nOMSUserNumber);
        }

		public static bool operator !=(OMSUserNumber stOMSUserNumber1, OMSUserNumber stOMSUserNumber2)
        {
            // Negates == so that null handling matches it: null != null is false.
            return !(stOMSUserNumber1 == stOMSUserNumber2);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nOMSUserNumber);
        }

        #endregion

        public static OMSUserNumber Parse(string sUserNumber)
        {
			// Int16.Parse limits input to -32768..32767, so "40000" throws OverflowException and
			// non-numeric text throws FormatException.
			OMSUserNumber omsID = new OMSUserNumber(Int16.Parse(sUserNumber));
            return omsID;
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nOMSUserNumber.ToString();
        }
        #endregion
    }
}
