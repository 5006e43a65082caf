using System;
using System.Collections;
using System.Globalization;


namespace DataTypes
{
	/// <summary>
	/// Amount stored as a double, with arithmetic, ordering and several display formats. The static
	/// Format field decides what ToString() produces for every instance.
	/// </summary>
	[Serializable]
	public struct OMSDisputedAmount : IDBInterface, IComparable, IComparer, IFormattable, IConvertible
	{
		private double m_nValue;
        /// <summary>
        /// Shared by all instances and threads. Setting it to a code such as "AM" changes every
        /// later ToString() call.
        /// </summary>
        public static string Format = string.Empty;

        public OMSDisputedAmount(double nValue)
		{
			m_nValue = nValue;
		}

		public static implicit operator OMSDisputedAmount(double nValue)
		{
			return new OMSDisputedAmount(nValue);
		}

		public static implicit operator double(OMSDisputedAmount stOMSDisputedAmount)
		{
			return stOMSDisputedAmount.m_nValue;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSDisputedAmount)))
				return false;

			return m_nValue == ((OMSDisputedAmount)obj).m_nValue;
		}

		public override int GetHashCode()
		{
			return m_nValue.GetHashCode();
		}

		public static bool operator == (OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			return (stOMSDisputedAmount1.m_nValue == stOMSDisputedAmount2.m_nValue);
		}

		public static bool operator !=(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			return !(stOMSDisputedAmount1.m_nValue == stOMSDisputedAmount2.m_nValue);
		}

		public static bool operator <(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			return (stOMSDisputedAmount1.m_nValue < stOMSDisputedAmount2.m_nValue);
		}

		public static bool operator <=(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			return (stOMSDisputedAmount1.m_nValue <= stOMSDisputedAmount2.m_nValue);
		}
		
		public static bool operator >(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			return (stOMSDisputedAmount1.m_nValue > stOMSDisputedAmount2.m_nValue);
		}

		public static bool operator >=(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			return (stOMSDisputedAmount1.m_nValue >= stOMSDisputedAmount2.m_nValue);
		}


		public static OMSDisputedAmount operator +(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			double result = stOMSDisputedAmount1.m_nValue + stOMSDisputedAmount2.m_nValue;

			OMSDisputedAmount stOMSDisputedAmount = new OMSDisputedAmount(result);

			return stOMSDisputedAmount;
		}

		public static OMSDisputedAmount operator -(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			double result = stOMSDisputedAmount1.m_nValue - stOMSDisputedAmount2.m_nValue;

			OMSDisputedAmount stOMSDisputedAmount = new OMSDisputedAmount(result);

			return stOMSDisputedAmount;
		}

		public static OMSDisputedAmount operator *(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			double result = stOMSDisputedAmount1.m_nValue * stOMSDisputedAmount2.m_nValue;

			OMSDisputedAmount stOMSDisputedAmount = new OMSDisputedAmount(result);

			return stOMSDisputedAmount;
		}

		public static OMSDisputedAmount operator /(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			double result = stOMSDisputedAmount1.m_nValue / stOMSDisputedAmount2.m_nValue;

			OMSDisputedAmount stOMSDisputedAmount = new OMSDisputedAmount(result);

			return stOMSDisputedAmount;
		}

		public static OMSDisputedAmount operator %(OMSDisputedAmount stOMSDisputedAmount1, OMSDisputedAmount stOMSDisputedAmount2)
		{
			double result = stOMSDisputedAmount1.m_nValue % stOMSDisputedAmount2.m_nValue;

			OMSDisputedAmount stOMSDisputedAmount = new OMSDisputedAmount(result);

			return stOMSDisputedAmount;
		}

		public static OMSDisputedAmount operator ++(OMSDisputedAmount stOMSDisputedAmount)
		{
			double result = stOMSDisputedAmount.m_nValue = stOMSDisputedAmount.m_nValue + 1.0;

			OMSDisputedAmount stOMSDisputedAmountResult = new OMSDisputedAmount(result);

			return stOMSDisputedAmountResult;
		}

		public static OMSDisputedAmount operator --(OMSDisputedAmount stOMSDisputedAmount)
		{
			double result = stOMSDisputedAmount.m_nValue = stOMSDisputedAmount.m_nValue - 1.0;

			OMSDisputedAmount stOMSDisputedAmountResult = new OMSDisputedAmount(result);

			return stOMSDisputedAmountResult;
		}

		/// <summary>
		/// With Format left empty this gives two decimals, for example 1234.5 gives "1234.50".
		/// </summary>
		public override string ToString()
		{
            if (!string.IsNullOrEmpty(Format))
                return ToString(Format, null);
            else
                return ToUIString();
		}

		public static OMSDisputedAmount Parse(string sValue)
		{
			return new OMSDisputedAmount(Double.Parse(sValue));
		}

		public string ToDBString()
		{
			string strReturn = "";

			// Uses double's default ToString under the invariant culture: full precision, no
			// grouping and "." as the decimal separator.
			strReturn += m_nValue.ToString(CultureInfo.InvariantCulture);

			return strReturn;
		}

        public string ToUIString()
        {
            string strReturn = "";
            // Shows at least one integer digit and exactly two decimals, without grouping. For
            // example 0.5 gives "0.50" and 1234567.891 gives "1234567.89".
            strReturn = m_nValue.ToString("#####0.00");
            return strReturn;
        }

        #region IComparable Members

        /// <summary>
        /// Accepts another amount or a boxed double; any other type throws InvalidCastException.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSDisputedAmount stAmt;
            if (o is OMSDisputedAmount)
                stAmt = (OMSDisputedAmount)o;
            else
                stAmt = (OMSDisputedAmount)((double)o);

            if (m_nValue > stAmt.m_nValue)
                return 1;
            else if (m_nValue < stAmt.m_nValue)
                return -1;
            else
                return 0;
        }

        #endregion

        #region IComparer Members

        /// <summary>
        /// Both arguments must be boxed amounts, or the casts throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            OMSDisputedAmount stAmtX = (OMSDisputedAmount)x;
            OMSDisputedAmount stAmtY = (OMSDisputedAmount)y;

            if (stAmtX.m_nValue > stAmtY.m_nValue)
                return 1;
            else if (stAmtX.m_nValue < stAmtY.m_nValue)
                return -1;
            else
                return 0;
        }

        #endregion

        #region IFormattable Members

        /// <summary>
        /// The first letter picks the scale: A is the amount as is, M is millions, L is lakhs
        /// (divided by 100000). The group sizes then decide digit grouping. "AL" gives 12345678 as
        /// "1,23,45,678.00", "MM" gives 2500000 as "2.50", and "LM" gives 2500000 as "25.00".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            if (format == null)
                return ToString();

            // A fresh NumberFormatInfo carries invariant separators, so the output ignores
            // formatProvider and the current culture. The empty symbol with negative pattern 1
            // renders negatives as "-1,234.00".
            NumberFormatInfo NumberFormat = new NumberFormatInfo();
            NumberFormat.CurrencySymbol = string.Empty;
            NumberFormat.CurrencyNegativePattern = 1;
            NumberFormat.NumberDecimalDigits = 2;
            if (format == "AM")
            {
                NumberFormat.CurrencyGroupSizes = new int[3] { 3, 3, 3 };
                return m_nValue.ToString("C", NumberFormat);
            }
            if (format == "AL")
            {
                NumberFormat.CurrencyGroupSizes = new int[3] { 3, 2, 2 };
                return m_nValue.ToString("C", NumberFormat);
            }
            if (format == "MM")
            {
                NumberFormat.CurrencyGroupSizes = new int[3] { 3, 3, 3 };
                return (m_nValue / 1000000.00).ToString("C", NumberFormat);
            }
            if (format == "ML")
            {
                NumberFormat.CurrencyGroupSizes = new int[3] { 3, 2, 2 };
                return (m_nValue / 1000000.00).ToString("C", NumberFormat);
            }
            if (format == "LM")
            {
                NumberFormat.CurrencyGroupSizes = new int[3] { 3, 3, 3 };
                return (m_nValue / 100000.00).ToString("C", NumberFormat);
            }
            if (format == "LL")
            {
                NumberFormat.CurrencyGroupSizes = new int[3] { 3, 2, 2 };
                return (m_nValue / 100000.00).ToString("C", NumberFormat);
            }
            return m_nValue.ToString(format, formatProvider);
        }

        #endregion

        #region IConvertible Members

        public global::System.TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double ToDouble(global::System.IFormatProvider provider)
        {
            return m_nValue;
        }

        public short ToInt16(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long ToInt64(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sbyte ToSByte(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(global::System.IFormatProvider provider)
        {
            return m_nValue.ToString(provider);
        }

        public object ToType(Type conversionType, global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }
}
