/*
 * Wraps a double conversion factor so it converts implicitly to and from double and supports the
 * full set of comparison and arithmetic operators. Each binary arithmetic operator applies the
 * double operation to the two wrapped values and returns a new instance, leaving both operands
 * unchanged. Display text, parsing and database output all use the current culture's number
 * formatting.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSUnitConversionFactor : IDBInterface
    {
        public OMSUnitConversionFactor(double nUnitConversionFactor)
        {
            m_nUnitConversionFactor = nUnitConversionFactor;
        }

        /// <summary>
        /// Lets a plain double such as 0.5 be used wherever an OMSUnitConversionFactor is expected.
        /// </summary>
        public static implicit operator OMSUnitConversionFactor(double nUnitConversionFactor)
        {
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public static implicit operator double(OMSUnitConversionFactor stOMSUnitConversionFactor)
        {
            return stOMSUnitConversionFactor.m_nUnitConversionFactor;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj is OMSUnitConversionFactor) == false)
                return false;

            // Exact double equality: NaN is never equal to itself, and values that differ only by
            // rounding, such as 0.1 + 0.2 and 0.3, are unequal.
            return m_nUnitConversionFactor == ((OMSUnitConversionFactor)obj).m_nUnitConversionFactor;
        }

        public override int GetHashCode()
        {
            return m_nUnitConversionFactor.GetHashCode();
        }

        public static bool operator == (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            return stOMSUnitConversionFactor1.m_nUnitConversionFactor == stOMSUnitConversionFactor2.m_nUnitConversionFactor;
        }

        public static bool operator != (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            return ! (stOMSUnitConversionFactor1.m_nUnitConversionFactor == stOMSUnitConversionFactor2.m_nUnitConversionFactor);
        }

        /// <summary>
        /// Comparisons follow double rules, so any comparison involving NaN is false.
        /// </summary>
        public static bool operator < (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            return stOMSUnitConversionFactor1.m_nUnitConversionFactor < stOMSUnitConversionFactor2.m_nUnitConversionFactor;
        }

        public static bool operator <= (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            return stOMSUnitConversionFactor1.m_nUnitConversionFactor <= stOMSUnitConversionFactor2.m_nUnitConversionFactor;
        }

        public static bool operator > (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            return stOMSUnitConversionFactor1.m_nUnitConversionFactor > stOMSUnitConversionFactor2.m_nUnitConversionFactor;
        }

        public static bool operator >= (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            return stOMSUnitConversionFactor1.m_nUnitConversionFactor >= stOMSUnitConversionFactor2.m_nUnitConversionFactor;
        }

        /// <summary>
        /// Arithmetic uses plain double operations, so overflow gives infinity instead of an
        /// exception.
        /// </summary>
        public static OMSUnitConversionFactor operator + (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            double nUnitConversionFactor = stOMSUnitConversionFactor1.m_nUnitConversionFactor + stOMSUnitConversionFactor2.m_nUnitConversionFactor;
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public static OMSUnitConversionFactor operator - (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            double nUnitConversionFactor = stOMSUnitConversionFactor1.m_nUnitConversionFactor - stOMSUnitConversionFactor2.m_nUnitConversionFactor;
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

         public static OMSUnitConversionFactor operator * (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            double nUnitConversionFactor = stOMSUnitConversionFactor1.m_nUnitConversionFactor * stOMSUnitConversionFactor2.m_nUnitConversionFactor;
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public static OMSUnitConversionFactor operator / (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            // Division by zero gives infinity or NaN rather than throwing; for example, 1.0 / 0.0
            // yields positive infinity.
            double nUnitConversionFactor = stOMSUnitConversionFactor1.m_nUnitConversionFactor / stOMSUnitConversionFactor2.m_nUnitConversionFactor;
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public static OMSUnitConversionFactor operator % (OMSUnitConversionFactor stOMSUnitConversionFactor1, OMSUnitConversionFactor stOMSUnitConversionFactor2)
        {
            // The remainder takes the sign of the left operand: 7.5 % 2 gives 1.5 and -7.5 % 2
            // gives -1.5.
            double nUnitConversionFactor = stOMSUnitConversionFactor1.m_nUnitConversionFactor % stOMSUnitConversionFactor2.m_nUnitConversionFactor;
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public static OMSUnitConversionFactor operator ++ (OMSUnitConversionFactor stOMSUnitConversionFactor)
        {
            // Returns a new instance one greater; with x++ or ++x the compiler assigns the result
            // to x, so 2.5 becomes 3.5.
            double nUnitConversionFactor = (stOMSUnitConversionFactor.m_nUnitConversionFactor = stOMSUnitConversionFactor.m_nUnitConversionFactor + 1);
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public static OMSUnitConversionFactor operator -- (OMSUnitConversionFactor stOMSUnitConversionFactor)
        {
            // Works like ++ but subtracts one, so 2.5 becomes 1.5.
            double nUnitConversionFactor = (stOMSUnitConversionFactor.m_nUnitConversionFactor = stOMSUnitConversionFactor.m_nUnitConversionFactor - 1);
            return new OMSUnitConversionFactor(nUnitConversionFactor);
        }

        public override string ToString()
        {
            // Uses the current culture, so 1.5 prints as "1,5" where the culture uses a comma as
            // the decimal separator.
            return string.Format("{0}", m_nUnitConversionFactor);
        }

        public static OMSUnitConversionFactor Parse(string sUnitConversionFactor)
        {
            // double.Parse also reads with the current culture and throws FormatException for
            // non-numeric text and ArgumentNullException for null.
            return double.Parse(sUnitConversionFactor);
        }

        public string ToDBString()
        {
            // Produces the same culture-dependent text as ToString, so the database text for 1.5
            // depends on the running machine's culture.
            return m_nUnitConversionFactor.ToString();
        }

        /// <summary>
        /// Sole state; a default instance holds 0.
        /// </summary>
        private double m_nUnitConversionFactor;
    }
}
