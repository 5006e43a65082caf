/*
 * Wraps a single short alert level in a serializable value type that converts implicitly to and
 * from short. Callers can pass plain numbers where an OMSAlertLevel is expected and read the level
 * back as a number. Equality, hashing and ordering all go through the wrapped short. Display text,
 * database text and the IConvertible conversions that are filled in all come from the short's own
 * formatting. A default instance holds level 0.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSAlertLevel : IDBInterface, IComparable, IConvertible
    {
        public OMSAlertLevel(short nAlertLevel)
        {
            m_nAlertLevel = nAlertLevel;
        }

        /// <summary>
        /// Lets a literal such as 3 be assigned straight to an OMSAlertLevel; every short value is
        /// accepted, with no range check.
        /// </summary>
        public static implicit operator OMSAlertLevel(short nAlertLevel)
        {
            return new OMSAlertLevel(nAlertLevel);
        }

        public static implicit operator short(OMSAlertLevel stOMSAlertLevel)
        {
            return stOMSAlertLevel.m_nAlertLevel;
        }

        public override bool Equals(object obj)
        {
            // A boxed short is not equal here even when its value matches, because only
            // OMSAlertLevel passes the type test; CompareTo, by contrast, accepts both.
            if (obj == null || (obj is OMSAlertLevel) == false)
                return false;

            return m_nAlertLevel == ((OMSAlertLevel)obj).m_nAlertLevel;
        }

        public override int GetHashCode()
        {
            return m_nAlertLevel.GetHashCode();
        }

        public static bool operator == (OMSAlertLevel stOMSAlertLevel1, OMSAlertLevel stOMSAlertLevel2)
        {
            return stOMSAlertLevel1.m_nAlertLevel == stOMSAlertLevel2.m_nAlertLevel;
        }

        public static bool operator != (OMSAlertLevel stOMSAlertLevel1, OMSAlertLevel stOMSAlertLevel2)
        {
            return ! (stOMSAlertLevel1.m_nAlertLevel == stOMSAlertLevel2.m_nAlertLevel);
        }

        /// <summary>
        /// Gives the plain decimal digits of the level, so 7 becomes "7"; ToDBString yields the
        /// same text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", m_nAlertLevel);
        }

        /// <summary>
        /// short.Parse throws FormatException for non-numeric text and OverflowException outside
        /// -32768 to 32767, so "40000" fails; the parsed short then converts implicitly to
        /// OMSAlertLevel.
        /// </summary>
        public static OMSAlertLevel Parse(string sAlertLevel)
        {
            return short.Parse(sAlertLevel);
        }

        public string ToDBString()
        {
            return m_nAlertLevel.ToString();
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Accepts either another OMSAlertLevel or a boxed short; a boxed int such as 5 (rather
            // than 5 as a short) fails this test and throws InvalidCastException.
            if (null == obj || (! (obj is OMSAlertLevel) && ! (obj is short)))
                throw new InvalidCastException("object is not a OMSAlertLevel.");

            OMSAlertLevel stOMSAlertLevel;
            // The double cast unboxes to short first and then applies the implicit conversion;
            // casting the boxed short straight to OMSAlertLevel would throw.
            if (obj is short)
                stOMSAlertLevel = (OMSAlertLevel)(short)obj;
            else
                stOMSAlertLevel = (OMSAlertLevel)obj;

            // Negative, zero or positive as with short.CompareTo; level 3 against a boxed short 5
            // gives a negative result.
            return m_nAlertLevel.CompareTo(stOMSAlertLevel.m_nAlertLevel);            
        }

        #endregion

        #region IConvertible Members

        public TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// These numeric conversions only widen the short, so they cannot overflow.
        /// </summary>
        public double ToDouble(IFormatProvider provider)
        {
            return Convert.ToDouble(m_nAlertLevel);
        }

        public short ToInt16(IFormatProvider provider)
        {
            return Convert.ToInt16(m_nAlertLevel);
        }

        public int ToInt32(IFormatProvider provider)
        {
            return Convert.ToInt32(m_nAlertLevel);
        }

        public long ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(m_nAlertLevel);
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(IFormatProvider provider)
        {
            // Unlike ToString(), this honours the supplied format provider.
            return m_nAlertLevel.ToString(provider);
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// Sole state of the struct; every comparison and conversion reads it.
        /// </summary>
        private short m_nAlertLevel;
    }
}
