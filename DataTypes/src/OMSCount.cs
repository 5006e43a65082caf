/*
 * Wraps a 64-bit count in a serializable value type that converts implicitly to and from long,
 * compares and hashes by the number, and renders it as decimal text. CompareTo lets counts be
 * sorted against each other or against boxed long values. Through IConvertible it also yields the
 * count as double, short, int, long or provider-formatted text. The narrowing conversions to short
 * and int are checked for range.
 */
using System;
using Common;

namespace DataTypes
{
    [Serializable]
    public struct OMSCount : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// The only state; a default instance is a count of 0.
        /// </summary>
        private long m_nCount;

        public OMSCount(long nCount)
        {
            m_nCount = nCount;
        }

        public static implicit operator OMSCount(long nCount)
        {
            return new OMSCount(nCount);
        }

        public static implicit operator long(OMSCount stOMSCount)
        {
            return stOMSCount.m_nCount;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSCount))
            {
                return false;
            }
            return m_nCount == ((OMSCount)obj).m_nCount;
        }

        public override int GetHashCode()
        {
            return m_nCount.GetHashCode();
        }

        public static bool operator ==(OMSCount stOMSCount1, OMSCount stOMSCount2)
        {
            return stOMSCount1.m_nCount == stOMSCount2.m_nCount;
        }

        public static bool operator !=(OMSCount stOMSCount1, OMSCount stOMSCount2)
        {
            return !(stOMSCount1.m_nCount == stOMSCount2.m_nCount);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nCount);
        }

        #region IParsable<OMSCount> Members

        /// <summary>
        /// Int64.Parse with the current culture: "120" gives 120, while null, non-numeric or
        /// out-of-range text throws.
        /// </summary>
        public static OMSCount Parse(string sCount)
        {
            return new OMSCount(Int64.Parse(sCount));
        }

        #endregion

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nCount.ToString();
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Accepts an OMSCount or a boxed long and returns the sign from Int64.CompareTo, e.g. 5
        /// against 7L gives -1. A boxed int such as 7 is neither type and throws
        /// InvalidCastException, as does null.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null || (!(obj is OMSCount) && !(obj is long)))
            {
                throw new InvalidCastException("object is not a OMSCount.");
            }

            OMSCount objOMSCount;
            if (obj is long)
            {
                // The boxed long is unboxed and then passed through the implicit long-to-OMSCount
                // conversion, so both branches compare the same field.
                objOMSCount = (long)obj;
            }
            else
            {
                objOMSCount = (OMSCount)obj;
            }

            return m_nCount.CompareTo(objOMSCount.m_nCount);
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

        public double ToDouble(IFormatProvider provider)
        {
            // Widening to double is exact up to 2^53; larger counts are rounded to the nearest
            // double.
            return Convert.ToDouble(m_nCount);
        }

        public short ToInt16(IFormatProvider provider)
        {
            // Convert.ToInt16 throws OverflowException outside -32768 to 32767, so a count of
            // 40000 fails here.
            return Convert.ToInt16(m_nCount);
        }

        public int ToInt32(IFormatProvider provider)
        {
            // Throws OverflowException for counts beyond the int range, such as 3000000000.
            return Convert.ToInt32(m_nCount);
        }

        public long ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(m_nCount);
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
            // Formats with the given provider, whereas ToString() formats through string.Format
            // with the current culture.
            return m_nCount.ToString(provider);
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
    }
}
