/*
 * Holds a price as a double together with a text form for the database, with arithmetic, ordering,
 * sorting and several display formats. The double drives equality, ordering, arithmetic and
 * display, while the text is what ToDBString and ToDecimal read: the double constructor fills it
 * from the number's current-culture text, and both Parse methods keep the caller's text instead.
 * Display depends on the shared static Format: when set, ToString goes through ToString(format,
 * provider), otherwise through ToUIString. Arithmetic results are rebuilt by the constructor, so
 * their text is regenerated from the double.
 */
using System;
using System.Collections;
using Common;

namespace DataTypes
{
	[Serializable]
	public struct OMSPriceValue : IDBInterface, IComparable, IComparer, IFormattable, IConvertible, IParsable<OMSPriceValue>
	{
		double m_nValue;
		/// <summary>
		/// Text written to the database and read by ToDecimal; it can differ from the double, as
		/// with Parse("10.50"), which keeps "10.50" while the double is 10.5.
		/// </summary>
		private OMSValueString m_nValueString;

        /// <summary>
        /// Shared by every instance in the process: setting it changes what ToString returns
        /// everywhere, and leaving it null or empty selects ToUIString.
        /// </summary>
        static public string Format = string.Empty;

		public OMSPriceValue(double nValue)
		{
			m_nValue = nValue;
			// Uses the current culture, so 2.5 is stored as "2,5" under a culture with a comma
			// decimal separator.
			m_nValueString = (OMSValueString)nValue.ToString();
		}

		public static implicit operator OMSPriceValue(double nValue)
		{
			return new OMSPriceValue(nValue);
		}


		public static implicit operator double(OMSPriceValue stOMSPriceValue)
		{
			return stOMSPriceValue.m_nValue;
		}

		/// <summary>
		/// Compares only the doubles, so values parsed from "10.5" and "10.50" are equal even
		/// though their database text differs.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSPriceValue))
			{
				return false;
			}

			return (m_nValue == ((OMSPriceValue)obj).m_nValue);
		}

		public override int GetHashCode()
		{
			return m_nValue.GetHashCode();
		}

		public static bool operator == (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			return (stOMSPriceValue1.m_nValue == stOMSPriceValue2.m_nValue);
		}

		public static bool operator != (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			return !(stOMSPriceValue1.m_nValue == stOMSPriceValue2.m_nValue);
		}

		public static bool operator < (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			return (stOMSPriceValue1.m_nValue < stOMSPriceValue2.m_nValue);
		}

		public static bool operator <= (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			return (stOMSPriceValue1.m_nValue <= stOMSPriceValue2.m_nValue);
		}

		public static bool operator > (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			return (stOMSPriceValue1.m_nValue > stOMSPriceValue2.m_nValue);
		}

		public static bool operator >= (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			return (stOMSPriceValue1.m_nValue >= stOMSPriceValue2.m_nValue);
		}

		/// <summary>
		/// Every operator works on the doubles and rebuilds through the constructor, so
		/// Parse("10.50") + 0 carries the text "10.5" under a period-decimal culture, not "10.50".
		/// </summary>
		public static OMSPriceValue operator + (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			double nValue = (double) (stOMSPriceValue1.m_nValue + stOMSPriceValue2.m_nValue);
			return new OMSPriceValue(nValue);
		}

		public static OMSPriceValue operator - (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			double nValue = (double) (stOMSPriceValue1.m_nValue - stOMSPriceValue2.m_nValue);
			return new OMSPriceValue(nValue);
		}

		public static OMSPriceValue operator * (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			double nValue = (double) (stOMSPriceValue1.m_nValue * stOMSPriceValue2.m_nValue);
			return new OMSPriceValue(nValue);
		}

		public static OMSPriceValue operator / (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			double nValue = (double) (stOMSPriceValue1.m_nValue / stOMSPriceValue2.m_nValue);
			return new OMSPriceValue(nValue);
		}

		public static OMSPriceValue operator % (OMSPriceValue stOMSPriceValue1, OMSPriceValue stOMSPriceValue2) 
		{
			double nValue = (double) (stOMSPriceValue1.m_nValue % stOMSPriceValue2.m_nValue);
			return new OMSPriceValue(nValue);
		}

		/// <summary>
		/// Increments the copy passed in and builds a new value one greater; x++ then stores that
		/// result back into the caller's variable.
		/// </summary>
		public static OMSPriceValue operator ++ (OMSPriceValue stOMSPriceValue) 
		{
			double nValue = ++stOMSPriceValue.m_nValue;
			return new OMSPriceValue(nValue);
		}

		public static OMSPriceValue operator -- (OMSPriceValue stOMSPriceValue) 
		{
			double nValue = --stOMSPriceValue.m_nValue;
			return new OMSPriceValue(nValue);
		}

		public override string ToString()
		{
			if(!string.IsNullOrEmpty(Format))
				return (this.ToString(Format , null));
			else
				return (this.ToUIString());
		}

	    /// <summary>
	    /// Keeps sValue itself as the database text; the double comes from double.Parse under the
	    /// current culture, which throws FormatException on malformed text and
	    /// ArgumentNullException on null.
	    /// </summary>
	    public static OMSPriceValue Parse(string sValue)
	    {
            OMSPriceValue stNewPriceValue = new OMSPriceValue(double.Parse(sValue));
            stNewPriceValue.m_nValueString = (OMSValueString)sValue;
            return stNewPriceValue;
        }

        public string ToDBString()
        {
            return this.m_nValueString.StringConversion.ToString();
        }

        /// <summary>
        /// At least one integer digit and exactly two rounded decimals, with no group separators:
        /// 1234.567 gives "1234.57" and 0.5 gives "0.50".
        /// </summary>
        public string ToUIString()
        {
            return this.m_nValue.ToString("#####0.00");
        }


        #region IComparable Members

        /// <summary>
        /// Accepts a boxed double as well as a boxed OMSPriceValue; any other boxed type, such as
        /// an int, throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSPriceValue stOMSPriceValue;
            if(o is OMSPriceValue)
                 stOMSPriceValue = (OMSPriceValue)o;
            else
                 stOMSPriceValue = (OMSPriceValue)((double)o);

            if(this.m_nValue > stOMSPriceValue.m_nValue)
                return 1;
            else if(this.m_nValue < stOMSPriceValue.m_nValue)
                return -1;
            else 
                return 0;
        }

        #endregion


        #region IComparer Members

        /// <summary>
        /// Both arguments must be boxed OMSPriceValue; unlike CompareTo, a boxed double is not
        /// accepted. Ordering matches CompareTo, so an instance can serve as the IComparer when
        /// sorting prices.
        /// </summary>
        public int Compare(object x, object y)
        {
            OMSPriceValue stOMSPriceValue1 = (OMSPriceValue)x;
            OMSPriceValue stOMSPriceValue2 = (OMSPriceValue)y;

            if (stOMSPriceValue1.m_nValue > stOMSPriceValue2.m_nValue)
                return 1;
            else if (stOMSPriceValue1.m_nValue < stOMSPriceValue2.m_nValue)
                return -1;
            else
                return 0;
        }

        #endregion

        
	    #region IFormattable Members

	    public string ToString(string format, IFormatProvider formatProvider)
	    {
            // A null format goes to ToString(), which calls back here only with a non-null Format,
            // so the two cannot loop.
            if(format == null)
            {
                return this.ToString();
            }

            // A fresh NumberFormatInfo uses "." and ","; with an empty currency symbol "C" prints
            // plain grouped numbers, and negative pattern 1 leads with a minus, so -1500 under
            // "AM" shows "-1,500.00".
            System.Globalization.NumberFormatInfo stGlobalNumberFormatInfo = new System.Globalization.NumberFormatInfo();
            stGlobalNumberFormatInfo.CurrencySymbol = string.Empty;
            stGlobalNumberFormatInfo.CurrencyNegativePattern = 1;
            stGlobalNumberFormatInfo.NumberDecimalDigits = 2;
            // Group sizes 3,3,3 give thousands grouping: 1234567.891 shows "1,234,567.89".
            if(format == "AM")
            {
                stGlobalNumberFormatInfo.CurrencyGroupSizes = new int[3]{3,3,3};
                return this.m_nValue.ToString("C" , stGlobalNumberFormatInfo);
            }
            else if(format == "AL")
            {
                // Group sizes 3,2,2 put three digits in the first group and pairs after it, the
                // last size repeating: 1234567.891 shows "12,34,567.89".
                stGlobalNumberFormatInfo.CurrencyGroupSizes = new int[3]{3,2,2};
                return this.m_nValue.ToString("C" , stGlobalNumberFormatInfo);
            }
            else if(format == "MM")
            {
                stGlobalNumberFormatInfo.CurrencyGroupSizes = new int[3]{3,3,3};
                // Scales to millions before formatting: 1234567890 shows "1,234.57".
                double nValue = this.m_nValue / 1000000;
                return nValue.ToString("C" , stGlobalNumberFormatInfo);
            }
            else if(format == "ML")
            {
                // Grouping 3,2,2 on the integer part of millions, so 123456 million shows as
                // "1,23,456.00".
                stGlobalNumberFormatInfo.CurrencyGroupSizes = new int[3]{3,2,2};
                double nValue = this.m_nValue / 1000000;
                return nValue.ToString("C" , stGlobalNumberFormatInfo);
            }
            else if(format == "LM")
            {
                stGlobalNumberFormatInfo.CurrencyGroupSizes = new int[3]{3,3,3};
                // Scales to units of 100000: 1234567890 becomes 12345.6789 and shows "12,345.68".
                double nValue = m_nValue / 100000;
                return nValue.ToString("C" , stGlobalNumberFormatInfo);
            }
            else if(format == "LL")
            {
                stGlobalNumberFormatInfo.CurrencyGroupSizes = new int[3]{3,2,2};
                // Same scale with 3,2,2 grouping: 123456789012 becomes 1234567.89012 and shows
                // "12,34,567.89".
                double nValue = m_nValue / 100000;
                return nValue.ToString("C" , stGlobalNumberFormatInfo);
            }


            // Any other code is treated as a standard or custom numeric format string for the
            // value.
            return this.m_nValue.ToString(format , formatProvider);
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

        /// <summary>
        /// Converts the stored text rather than the double, so a value parsed from "10.10" gives
        /// 10.10m without any binary rounding from the double.
        /// </summary>
        public decimal ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(this.m_nValueString.StringConversion);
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
            // Formats the double with the given provider, so the result follows that provider's
            // separators rather than ToUIString's two-decimal form.
            return this.m_nValue.ToString(provider);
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

        /// <summary>
        /// Instance method for the IParsable interface; formatString is ignored and the instance it
        /// is called on is not used.
        /// </summary>
        public OMSPriceValue Parse(string parseString, string formatString)
        {
            if (parseString == null)
            {
                parseString = "0";
            }
            else if(parseString == string.Empty)
            {
                parseString = "0";
            }
            // Unparsable text becomes 0.
            double nValue = -1;
            // Turns a decimal comma into a period before the invariant parse, so "12,5" gives
            // 12.5; the replaced text, not the caller's, becomes the database text.
            parseString = parseString.Replace(",", ".");
            if (!double.TryParse(parseString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out nValue))
            {
                nValue = 0;
            }

            OMSPriceValue stOMSPriceValue = new OMSPriceValue((double)nValue);
            stOMSPriceValue.m_nValueString = (OMSValueString)parseString;

            return stOMSPriceValue;
        }

        #endregion

        public void Dispose()
        {
            m_nValueString.Dispose();
        }
    }
}
