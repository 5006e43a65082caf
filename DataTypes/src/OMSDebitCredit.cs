/*
 * Wraps a double amount with arithmetic, comparison, parsing and several text forms: a fixed
 * two-decimal UI string, an invariant-culture database string, and scaled amounts in millions or
 * lakhs with western or Indian digit grouping. ToString() reads the shared static Format, so
 * setting it once changes the default text of every instance, and when it is empty the UI form is
 * used. Each operator works on the one double field and returns a new value, so results follow
 * double arithmetic, including infinities and NaN.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
    public struct OMSDebitCredit : IDBInterface, IComparer, IFormattable, IConvertible, IComparable
	{
        #region private Members
        /// <summary>
        /// The amount itself. A default instance holds 0.0.
        /// </summary>
        double m_nValue;

        /// <summary>
        /// Shared by every instance. Any code that ToString(string, IFormatProvider) accepts, such
        /// as "AL" or "MM", can be stored here.
        /// </summary>
        public static string Format = string.Empty;

        #region Constructors
        /// <summary>
        /// Only constructor of the class.
        /// </summary>
        /// <param name="nValue"></param>
        public OMSDebitCredit(Double nValue)
        {
            m_nValue = nValue;
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSDebitCredit(Double nValue)
        {
            return new OMSDebitCredit(nValue);
        }

        public static implicit operator Double(OMSDebitCredit stOMSDebitCredit)
        {
            return stOMSDebitCredit.m_nValue;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSDebitCredit))
            {
                return false;
            }

            // Compares with double ==, so NaN never equals anything, not even another NaN.
            return (m_nValue == ((OMSDebitCredit)obj).m_nValue);
        }

        public override int GetHashCode()
        {
            return
                m_nValue.GetHashCode();
        }

        public static bool operator ==(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            return (stOMSDebitCredit1.m_nValue == stOMSDebitCredit2.m_nValue);
        }

        public static bool operator !=(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            // Written as the negation of ==, so two NaN amounts count as unequal here as well.
            return (!(stOMSDebitCredit1.m_nValue == stOMSDebitCredit2.m_nValue));
        }

        #region Comparison Operator Overloading
        #region <
        public static bool operator <(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            return (stOMSDebitCredit1.m_nValue < stOMSDebitCredit2.m_nValue);
        }
        #endregion //<

        #region <=
        public static bool operator <=(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            return (stOMSDebitCredit1.m_nValue <= stOMSDebitCredit2.m_nValue);
        }
        #endregion //<=
        #endregion //Comparison Operator Overloading

        #region Math operator overloading
        #region >
        public static bool operator >(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            return (stOMSDebitCredit1.m_nValue > stOMSDebitCredit2.m_nValue);
        }

        #endregion //>

        #region >=
        public static bool operator >=(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            return (stOMSDebitCredit1.m_nValue >= stOMSDebitCredit2.m_nValue);
        }
        #endregion //>=

        #region +
        /// <summary>
        /// Sums are plain double additions, so 0.1 + 0.2 gives 0.30000000000000004 rather than
        /// exactly 0.3. The two-decimal display forms round this away.
        /// </summary>
        public static OMSDebitCredit operator +(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            Double nValue = stOMSDebitCredit1.m_nValue + stOMSDebitCredit2.m_nValue;
            return new OMSDebitCredit(nValue);
        }
        #endregion //+

        #region -
        public static OMSDebitCredit operator -(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            Double nValue = stOMSDebitCredit1.m_nValue - stOMSDebitCredit2.m_nValue;
            return new OMSDebitCredit(nValue);
        }
        #endregion //-

        #region *
        public static OMSDebitCredit operator *(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            Double nValue = stOMSDebitCredit1.m_nValue * stOMSDebitCredit2.m_nValue;
            return new OMSDebitCredit(nValue);
        }
        #endregion //*

        #region /
        public static OMSDebitCredit operator /(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            // This is double division, so it never throws: dividing by a zero amount gives
            // positive or negative infinity, and 0/0 gives NaN.
            Double nValue = stOMSDebitCredit1.m_nValue / stOMSDebitCredit2.m_nValue;
            return new OMSDebitCredit(nValue);
        }
        #endregion ///

        #region %
        public static OMSDebitCredit operator %(OMSDebitCredit stOMSDebitCredit1, OMSDebitCredit stOMSDebitCredit2)
        {
            // The remainder takes the sign of the left operand, so -7 % 3 gives -1.
            Double nValue = stOMSDebitCredit1.m_nValue % stOMSDebitCredit2.m_nValue;
            return new OMSDebitCredit(nValue);
        }
        #endregion %%

        #region ++
        public static OMSDebitCredit operator ++(OMSDebitCredit stOMSDebitCredit)
        {
            // The assignment only changes the local copy of the operand. The caller's variable is
            // updated because C# stores the returned value back for x++ and ++x. For example, 4.5
            // becomes 5.5.
            Double nValue = (stOMSDebitCredit.m_nValue = stOMSDebitCredit.m_nValue + 1);
            return new OMSDebitCredit(nValue);
        }
        #endregion //++

        #region --
        public static OMSDebitCredit operator --(OMSDebitCredit stOMSDebitCredit)
        {
            Double nValue = (stOMSDebitCredit.m_nValue = stOMSDebitCredit.m_nValue - 1);
            return new OMSDebitCredit(nValue);
        }
        #endregion //--
        #endregion // Math operator overloading
        #endregion //Overloaded Operators

        public override string ToString()
        {
            // A null or empty Format falls back to two fixed decimals.
            if (!String.IsNullOrEmpty(OMSDebitCredit.Format))
                return this.ToString(OMSDebitCredit.Format, null);
            else
                return ToUIString();
        }

        public static OMSDebitCredit Parse(string sValue)
        {
            // Double.Parse uses the current culture, while ToDBString writes with the invariant
            // culture. A null string throws ArgumentNullException and text that is not a number
            // throws FormatException.
            return new OMSDebitCredit(Double.Parse(sValue));
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            // The invariant culture keeps "." as the decimal separator whatever the machine's
            // culture, for example 1234.5 gives "1234.5".
            return m_nValue.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        public string ToUIString()
        {
            // The pattern prints at least one integer digit and always two decimals, with no group
            // separators and the current culture's decimal separator. So 1234.5 gives "1234.50"
            // and 0.5 gives "0.50".
            return m_nValue.ToString("#####0.00");
        }

        #region Implementation of IComparable
        public int CompareTo(object o)
        {
            OMSDebitCredit stOMSDebitCredit;

            // Accepts a boxed OMSDebitCredit or a boxed Double. Any other boxed type, such as an
            // int, throws InvalidCastException on unboxing, and null throws
            // NullReferenceException.
            if (o is OMSDebitCredit)
            {
                stOMSDebitCredit = (OMSDebitCredit)o;
            }
            else
            {
                stOMSDebitCredit = (OMSDebitCredit)((Double)o);
            }

            if (this.m_nValue > stOMSDebitCredit.m_nValue)
            {
                return 1;
            }
            if (this.m_nValue < stOMSDebitCredit.m_nValue)
            {
                return -1;
            }
            // Reached when the values are equal, or when either is NaN, since both comparisons
            // above are then false.
            return 0;
        }
        #endregion IComparable

        #region Implementation of IComparer
        public int Compare(object x, object y)
        {
            // Both arguments must be boxed OMSDebitCredit values. The instance this is called on
            // plays no part in the result.
            OMSDebitCredit stOMSDebitCredit1 = (OMSDebitCredit)x;
            OMSDebitCredit stOMSDebitCredit2 = (OMSDebitCredit)y;

            if (stOMSDebitCredit1.m_nValue > stOMSDebitCredit2.m_nValue)
            {
                return 1;
            }
            else if (stOMSDebitCredit1.m_nValue < stOMSDebitCredit2.m_nValue)
            {
                return -1;
            }
            return 0;
        }
        #endregion IComparer

        #region Implementation of IFormattable
        /// <summary>
        /// Formats the amount as absolute, in millions or in lakhs, with western or Indian digit grouping.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="formatProvider"></param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null format falls back to ToString(), which uses the static Format or the UI
            // string. When the static Format is set, it comes back here as a non-null value, so
            // the calls do not loop.
            if (format == null)
                return this.ToString();

            // A new object is built on each call, so the settings below never reach other calls. A
            // new NumberFormatInfo uses "." and "," as separators and two currency decimals.
            NumberFormatInfo m_objCurrencyInfo = new NumberFormatInfo();
            m_objCurrencyInfo.CurrencySymbol = string.Empty;
            // Pattern 1 puts a plain minus before the number, so -1500 under "AM" gives
            // "-1,500.00" instead of the default form in parentheses.
            m_objCurrencyInfo.CurrencyNegativePattern = 1;
            m_objCurrencyInfo.NumberDecimalDigits = 2;

            // Format codes must match exactly, including case. For example "am" matches none of
            // them and goes to the final branch.
            if (format == "AM")
            {
                // Absolute amount in western grouping, so 12345678 gives "12,345,678.00". The last
                // group size repeats for longer numbers.
                m_objCurrencyInfo.CurrencyGroupSizes = new int[] { 3, 3, 3 };
                return m_nValue.ToString("C", m_objCurrencyInfo);
            }
            else if (format == "AL")
            {
                // Absolute amount in lakh grouping: the first group has three digits and every
                // later group two, so 12345678 gives "1,23,45,678.00".
                m_objCurrencyInfo.CurrencyGroupSizes = new int[] { 3, 2, 2 };
                return m_nValue.ToString("C", m_objCurrencyInfo);
            }
            else if (format == "MM")
            {
                m_objCurrencyInfo.CurrencyGroupSizes = new int[] { 3, 3, 3 };
                // Shown in millions with western grouping: 12345678 becomes 12.345678 and prints
                // as "12.35".
                double nOutput = m_nValue / 1000000;
                return nOutput.ToString("C", m_objCurrencyInfo);
            }
            else if (format == "ML")
            {
                // Shown in millions, with lakh grouping. For example, 1234 million gives
                // "1,234.00".
                m_objCurrencyInfo.CurrencyGroupSizes = new int[] { 3, 2, 2 };
                double nOutput = m_nValue / 1000000;
                return nOutput.ToString("C", m_objCurrencyInfo);
            }
            else if (format == "LM")
            {
                m_objCurrencyInfo.CurrencyGroupSizes = new int[] { 3, 3, 3 };
                // Shown in lakhs with western grouping: 123456789012 becomes 1234567.89012 and
                // prints as "1,234,567.89".
                double nOutput = m_nValue / 100000;
                return nOutput.ToString("C", m_objCurrencyInfo);
            }
            else if (format == "LL")
            {
                // Shown in lakhs with lakh grouping. For example, 12345678 gives "123.46".
                m_objCurrencyInfo.CurrencyGroupSizes = new int[] { 3, 2, 2 };
                return (m_nValue / 100000).ToString("C", m_objCurrencyInfo);
            }
            else
            {
                // For any other code, the amount is formatted with the given format and provider.
                return m_nValue.ToString(format, formatProvider);
            }
        }
        #endregion

        #region Implementation of IConvertible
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
            return m_nValue;
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long ToInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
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
            // Formats with the general format and the given provider, so neither the static Format
            // nor the UI pattern applies here.
            return m_nValue.ToString(provider);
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
        #endregion //Public Members
    }
}
