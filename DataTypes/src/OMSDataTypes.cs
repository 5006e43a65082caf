using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    [Serializable]
    public struct OMSQuantity:IDBInterface, IComparable, IConvertible, Common.IParsable<OMSQuantity>
    {
        private double m_nValue;
        private OMSValueString m_nValueString;		

		public OMSQuantity(double nValue)
		{
            m_nValue = nValue;
            m_nValueString =  (OMSValueString)nValue.ToString();			
		}

		public static implicit operator OMSQuantity(double nValue)
		{
			return new OMSQuantity(nValue);
		}

		public static implicit operator double(OMSQuantity stOMSQuantity)
		{
            return stOMSQuantity.m_nValue;
		}

		public override bool Equals(object obj)
		{
			if( (obj == null) || !(obj is OMSQuantity) )
			{
				return false;
			}

			return (this.m_nValue == ((OMSQuantity)obj).m_nValue);
		}

		public override int GetHashCode()
		{
			return (this.m_nValue.GetHashCode());
		} 

		public static bool operator == (OMSQuantity stOMSQuantity1,OMSQuantity stOMSQuantity2)
		{
            return stOMSQuantity1.m_nValue == stOMSQuantity2.m_nValue;
        }

        public static bool operator != (OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
        {
            return (!(stOMSQuantity1.m_nValue == stOMSQuantity2.m_nValue));
        }

        public static bool operator <(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
        {
                return stOMSQuantity1.m_nValue < stOMSQuantity2.m_nValue;
        }

        public static bool operator <=(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
        {
            return stOMSQuantity1.m_nValue <= stOMSQuantity2.m_nValue;
        }

        public static bool operator >(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
        {
                return stOMSQuantity1.m_nValue > stOMSQuantity2.m_nValue;
        }

        public static bool operator >=(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
        {
            return stOMSQuantity1.m_nValue >= stOMSQuantity2.m_nValue;
        }
		
		public static OMSQuantity operator +(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
		{
            double nValue = stOMSQuantity1.m_nValue + stOMSQuantity2.m_nValue;
            return new OMSQuantity(nValue);
		}
		
		public static OMSQuantity operator -(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
		{
            double nValue = stOMSQuantity1.m_nValue - stOMSQuantity2.m_nValue;
            return new OMSQuantity(nValue);
		}	
					
		public static OMSQuantity operator *(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
		{
            double nValue = stOMSQuantity1.m_nValue * stOMSQuantity2.m_nValue;
            return new OMSQuantity(nValue);
		}	
		
		public static OMSQuantity operator /(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
		{
            double nValue = stOMSQuantity1.m_nValue / stOMSQuantity2.m_nValue;
            return new OMSQuantity(nValue); ;
		}	
		
		public static OMSQuantity operator %(OMSQuantity stOMSQuantity1, OMSQuantity stOMSQuantity2)
		{
            double nValue = stOMSQuantity1.m_nValue % stOMSQuantity2.m_nValue;
            return new OMSQuantity(nValue); ;
		}	
		
		public static OMSQuantity operator ++(OMSQuantity stOMSQuantity)
		{
            // This increments the parameter copy only. The caller's variable receives the returned
            // new value through the ++ expression.
            double nValue = ++stOMSQuantity.m_nValue;
            return new OMSQuantity(nValue); ;
		}	
		
		public static OMSQuantity operator --(OMSQuantity stOMSQuantity)
		{
            double nValue = --stOMSQuantity.m_nValue;
            return new OMSQuantity(nValue); ;
		}	

        /// <summary>
        /// This is shared by every OMSQuantity. Once set to a non-empty value, ToString() for all
        /// instances goes through ToString(Format, null) instead of ToUIString.
        /// </summary>
        static public string Format = string.Empty;

        public override String ToString()
        {
            if (!string.IsNullOrEmpty(Format))
            {
                return ToString(Format, null);                
            }
            else
            {
                return ToUIString();
            }            
        }

		public new static OMSQuantity Parse(string sValue)
		{
			double nValue = Double.Parse(sValue);
			// The original text is kept so ToDBString and ToDecimal reflect the input as given,
			// not double.ToString() of the parsed value.
			return new OMSQuantity(nValue){m_nValueString = (OMSValueString)sValue}; 
		} 

        public string ToDBString()
        {
            // The cached text is filled here when the value was built without one, e.g. by
            // default(OMSQuantity). Because this is a struct, the fill sticks only on the variable
            // the call was made on, not on copies.
            if (m_nValueString == (OMSValueString)null)
            {
                m_nValueString = (OMSValueString)m_nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // The database form keeps only the whole part of the cached text, with no rounding:
            // "12.75" gives "12" and "-3.9" gives "-3". Text with no '.' is returned unchanged.
            int q = m_nValueString.StringConversion.IndexOf(".");
            return q > -1 ? m_nValueString.StringConversion.Remove(q, m_nValueString.StringConversion.Length - q) : m_nValueString.StringConversion;
        }

        public string ToUIString()
        {
            // Always two decimals and no grouping: 5 is shown as "5.00".
            return m_nValue.ToString("#####0.00");
        }

        /// <summary>
        /// Accepts either an OMSQuantity or a boxed double. Any other type, or null, fails at the
        /// unboxing cast.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSQuantity p;
            // sometimes UI will call it with raw type    
            if (o is OMSQuantity)
            {
                p = (OMSQuantity)o;
            }
            else
            {
                double q = (double)o;
                p = (OMSQuantity)q;
            }
            if (this.m_nValue > p.m_nValue)
            {
                return 1;
            }
            else if (this.m_nValue < p.m_nValue)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Both arguments must be boxed OMSQuantity values. Any other type fails at the cast.
        /// </summary>
        public int Compare(object x, object y)
        {
            OMSQuantity p = (OMSQuantity)x;
            OMSQuantity q = (OMSQuantity)y;
            if (p.m_nValue > q.m_nValue)
            {
                return 1;
            }
            else if (p.m_nValue < q.m_nValue)
            {
                return -1;
            }
            return 0;
        }
        
        /// <summary>
        /// "AM"/"AL" show the full amount. "MM"/"ML" divide by one million and "LM"/"LL" divide by
        /// one lakh (100000). The second letter selects the digit grouping. Any other non-null
        /// format is used to format the value itself, and null falls back to ToString().
        /// </summary>
        public string ToString(string format, System.IFormatProvider formatProvider)
        {
            if (format == null)
            {
                return this.ToString();
            }
            else
            {
                // A fresh NumberFormatInfo starts from invariant settings, so output does not
                // depend on the thread culture. Currency formatting with an empty symbol leaves
                // just grouped digits with two decimals.
                System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();

                numberFormat.CurrencySymbol = string.Empty;
                // Pattern 1 puts the minus sign straight before the digits, so -1234 is shown as
                // "-1,234.00".
                numberFormat.CurrencyNegativePattern = 1;
                numberFormat.NumberDecimalDigits = 2;
                if (format == "AM")
                {
                    // Million grouping: 1234567.5 is shown as "1,234,567.50".
                    numberFormat.CurrencyGroupSizes = new int[] { 3, 3, 3 };
                    return m_nValue.ToString("C", numberFormat);
                }
                else if (format == "AL")
                {
                    // Lakh grouping, 3 digits then pairs: 1234567.5 is shown as "12,34,567.50".
                    numberFormat.CurrencyGroupSizes = new int[] { 3, 2, 2 };
                    return m_nValue.ToString("C", numberFormat);
                }
                else if (format == "MM")
                {
                    numberFormat.CurrencyGroupSizes = new int[] { 3, 3, 3 };
                    // 2500000 is shown as "2.50", meaning 2.5 million.
                    return (m_nValue / 1000000).ToString("C", numberFormat);
                }
                else if (format == "ML")
                {
                    // Lakh grouping, 3 digits then pairs, as for "AL".
                    numberFormat.CurrencyGroupSizes = new int[] { 3, 2, 2 };
                    return (m_nValue / 1000000).ToString("C", numberFormat);
                }
                else if (format == "LM")
                {
                    numberFormat.CurrencyGroupSizes = new int[] { 3, 3, 3 };
                    // 2500000 is shown as "25.00", meaning 25 lakh.
                    return (m_nValue / 100000 ).ToString("C", numberFormat);
                }
                else if (format == "LL")
                {
                    numberFormat.CurrencyGroupSizes = new int[] { 3, 2, 2 };
                    return (m_nValue / 100000 ).ToString("C", numberFormat);
                }

                else
                {
                    return m_nValue.ToString(format, formatProvider);
                }

            }
        }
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
            // This works from the cached text, not m_nValue, so it follows the caller's input when
            // the value came from Parse.
            return Convert.ToDecimal((string)m_nValueString);
        }

        public double ToDouble(IFormatProvider provider)
        {
            return this.m_nValue;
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

        #endregion

        #region IParsable<OMSQuantity> Members

        /// <summary>
        /// Null, empty or whitespace input is treated as "0". A comma is read as the decimal point,
        /// so "12,5" gives 12.5.
        /// </summary>
        public OMSQuantity Parse(string parseString, string formatString)
        {
            if (parseString == null)
            {
                parseString = "0";
            }
            if (parseString.Trim() == string.Empty)
            {
                parseString = "0";
            }
            double nValue = -1;
            parseString = parseString.Replace(",", ".");
            // Unparsable text yields a quantity of 0. The cached text still holds the input after
            // the comma replacement.
            if (!Double.TryParse(parseString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out nValue))
            {
                nValue = 0;
            }
            // The cached text comes from the input, not from nValue, so ToDBString and ToDecimal
            // work from what the caller typed.
            return new OMSQuantity(nValue){m_nValueString = (OMSValueString)parseString};
        }
        #endregion

        public void Dispose()
        {
            m_nValueString.Dispose();
        }
    }

    [Serializable]
    public struct OMSPrice : IDBInterface, IComparable, IConvertible
    {
        private long m_nPrice;	

		public OMSPrice(long nPrice)
		{
            m_nPrice = nPrice;
		}

		public static implicit operator OMSPrice(long nPrice)
		{
			return new OMSPrice(nPrice);
		}

        /// <summary>
        /// Convert.ToInt64 rounds to the nearest whole number, and a value halfway between goes to
        /// the even one: 2.5 gives 2, 3.5 gives 4. NaN or out-of-range values throw
        /// OverflowException.
        /// </summary>
        public static implicit operator OMSPrice(double nPrice)
        {
            return new OMSPrice(Convert.ToInt64(nPrice));
        }

		public static implicit operator long(OMSPrice stOMSPrice)
		{
            return stOMSPrice.m_nPrice;
		}
		
		public override bool Equals(object obj)
		{
			if( (obj == null) || !(obj is OMSPrice) )
			{
				return false;
			}

			return (this.m_nPrice == ((OMSPrice)obj).m_nPrice);
		}

		public override int GetHashCode()
		{
			return (this.m_nPrice.GetHashCode());
		} 

		public static bool operator == (OMSPrice stOMSPrice1,OMSPrice stOMSPrice2)
		{
            return stOMSPrice1.m_nPrice == stOMSPrice2.m_nPrice;
        }

        public static bool operator != (OMSPrice stOMSPrice1, OMSPrice stOMSPrice2)
        {
            return (!(stOMSPrice1.m_nPrice == stOMSPrice2.m_nPrice));
        }

        public static bool operator >(OMSPrice stOMSPrice1, OMSPrice stOMSPrice2)
        {

            return stOMSPrice1.m_nPrice > stOMSPrice2.m_nPrice;
        }

        public static bool operator <(OMSPrice stOMSPrice1, OMSPrice stOMSPrice2)
        {

            return stOMSPrice1.m_nPrice < stOMSPrice2.m_nPrice;
        }

        public static bool operator >=(OMSPrice stOMSPrice1, OMSPrice stOMSPrice2)
        {

            return stOMSPrice1.m_nPrice >= stOMSPrice2.m_nPrice;
        }


        public static bool operator <=(OMSPrice stOMSPrice1, OMSPrice stOMSPrice2)
        {

            return stOMSPrice1.m_nPrice <= stOMSPrice2.m_nPrice;
        }
		
		
		public static OMSPrice operator -(OMSPrice stOMSPrice1, OMSPrice stOMSPrice2)
		{
            return new OMSPrice(stOMSPrice1.m_nPrice - stOMSPrice2.m_nPrice);
		}	
		
		
		public new static OMSPrice Parse(string sPrice)
		{
				return new OMSPrice(Int64.Parse(sPrice));
		} 

        public override string ToString()
        {
			return string.Format("{0}",m_nPrice);
        }
        

        public string ToDBString()
        {
            return m_nPrice.ToString();
        }

        public string ToUIString()
        {
            return m_nPrice.ToString("#####0.00");
        }

        /// <summary>
        /// Only a boxed OMSPrice is accepted. Null or any other type throws at the cast.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSPrice p = (OMSPrice)o;
            if (this.m_nPrice > p.m_nPrice)
            {
                return 1;
            }
            else if (this.m_nPrice < p.m_nPrice)
            {
                return -1;
            }
            return 0;
        }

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
            return m_nPrice;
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
            throw new Exception("The method or operation is not implemented.");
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
    }

    [Serializable]
    public struct OMSLicensedExchangeName : IDBInterface
    {
        const int m_nCapacity = 100;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 101)]
        string m_sLicensedExchangeName;

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        public OMSLicensedExchangeName(string sLicensedExchangeName)
        {
            // Longer input is cut to the first 100 characters. A null string throws here, since
            // Length is read before anything else.
            m_sLicensedExchangeName = sLicensedExchangeName.Substring(0, System.Math.Min(sLicensedExchangeName.Length, m_nCapacity));
        }

        public OMSLicensedExchangeName(char[] sLicensedExchangeName)
        {
            // Only the first 100 characters of the array are taken. A null array throws.
            m_sLicensedExchangeName = new string(sLicensedExchangeName, 0, System.Math.Min(sLicensedExchangeName.Length, m_nCapacity));
        }

        public static implicit operator OMSLicensedExchangeName(string sLicensedExchangeName)
        {
            return new OMSLicensedExchangeName(sLicensedExchangeName);
        }

        public static implicit operator OMSLicensedExchangeName(char[] sLicensedExchangeName)
        {
            return new OMSLicensedExchangeName(sLicensedExchangeName);
        }

        public static implicit operator string(OMSLicensedExchangeName stOMSLicensedExchangeName)
        {
            // A default instance has a null field. Conversion and ToString turn that into an empty
            // string, but == and Equals compare the raw field, so a default instance is not equal
            // to one built from "".
            return stOMSLicensedExchangeName.m_sLicensedExchangeName != null ? stOMSLicensedExchangeName.m_sLicensedExchangeName : string.Empty;
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSLicensedExchangeName))
            {
                return false;
            }

            return (this.m_sLicensedExchangeName == ((OMSLicensedExchangeName)obj).m_sLicensedExchangeName);
        }

        public override int GetHashCode()
        {
            return this.m_sLicensedExchangeName != null ? (this.m_sLicensedExchangeName.GetHashCode()) : 0;
        }

        public static bool operator ==(OMSLicensedExchangeName stOMSLicensedExchangeName1, OMSLicensedExchangeName stOMSLicensedExchangeName2)
        {
            return stOMSLicensedExchangeName1.m_sLicensedExchangeName == stOMSLicensedExchangeName2.m_sLicensedExchangeName;
        }

        public static bool operator ==(OMSLicensedExchangeName stOMSLicensedExchangeName, string sLicensedExchangeName)
        {
            return (stOMSLicensedExchangeName.m_sLicensedExchangeName == sLicensedExchangeName);
        }

        public static bool operator !=(OMSLicensedExchangeName stOMSLicensedExchangeName1, OMSLicensedExchangeName stOMSLicensedExchangeName2)
        {
            return (stOMSLicensedExchangeName1.m_sLicensedExchangeName != stOMSLicensedExchangeName2.m_sLicensedExchangeName);
        }

        public static bool operator !=(OMSLicensedExchangeName stOMSLicensedExchangeName, string sLicensedExchangeName)
        {
            return (stOMSLicensedExchangeName.m_sLicensedExchangeName != sLicensedExchangeName);
        }

        public override string ToString()
        {
            return m_sLicensedExchangeName != null ? m_sLicensedExchangeName : string.Empty;
        }
        #region IDBInterface Members

        public string ToDBString()
        {
            return m_sLicensedExchangeName != null ? m_sLicensedExchangeName : string.Empty;
        }

        #endregion
    }

    [Serializable]
    public struct OMSInstrumentClass : IDBInterface
    {
        short m_nInstrumentClass;

        public OMSInstrumentClass(short nInstrumentClass)
        {
            m_nInstrumentClass = nInstrumentClass;
        }

        public static implicit operator OMSInstrumentClass(short nInstrumentClass)
        {
            return new OMSInstrumentClass(nInstrumentClass);
        }

        public static implicit operator short(OMSInstrumentClass stOMSInstrumentClass)
        {
            return stOMSInstrumentClass.m_nInstrumentClass;
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSInstrumentClass))
            {
                return false;
            }

            return (this.m_nInstrumentClass == ((OMSInstrumentClass)obj).m_nInstrumentClass);
        }

        public override int GetHashCode()
        {
            return (this.m_nInstrumentClass.GetHashCode());
        }

        public static bool operator ==(OMSInstrumentClass stOMSInstrClass1, OMSInstrumentClass stOMSInstrClass2)
        {
            return (stOMSInstrClass1.m_nInstrumentClass == stOMSInstrClass2.m_nInstrumentClass);
        }

        public static bool operator !=(OMSInstrumentClass stOMSInstrClass1, OMSInstrumentClass stOMSInstrClass2)
        {
            return (!(stOMSInstrClass1.m_nInstrumentClass == stOMSInstrClass2.m_nInstrumentClass));
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nInstrumentClass);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nInstrumentClass.ToString();
        }

        #endregion
        public new static OMSInstrumentClass Parse(string instrumentClass)
        {
            return new OMSInstrumentClass(short.Parse(instrumentClass));
        }
    }

	public class DATATYPECONSTANTS
	{
		/// <summary>
		/// This counts the one NUL character added after fixed string fields. The exchange name
		/// field, for example, is 100 characters plus this one.
		/// </summary>
		public const short EXSIZEOF_STRINGDATATYPE = 1; //One NULL CHARACTER AT THE END
		public static string SYSTEM_BASEDATE = "1970-01-01";
		/// <summary>
		/// This is parsed once when the class is first used. The ISO form "yyyy-MM-dd" reads the
		/// same in any culture. Changing SYSTEM_BASEDATE later does not update this value.
		/// </summary>
		public static DateTime SYSTEM_BASEDATETIME = DateTime.Parse(SYSTEM_BASEDATE);

	}

    public class ButtonHotKeyAttribute : Attribute
    {
        string m_HotKey;
        public virtual string HotKey
        {
            get
            {
                return m_HotKey;
            }
        }
        public ButtonHotKeyAttribute(string hotKey)
        {
            m_HotKey = hotKey;
        }
    }
    /// <summary>
    /// A reply text stored as a fixed 128-byte buffer for marshalling. Equality, hashing and the
    /// string forms all go through the decoded string, not the raw bytes.
    /// </summary>
    [Serializable]
    public struct OMSTransactionReplyText : IDBInterface
    {
        const int m_nCapacity = 128;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }

        public string StringConversion
        {
            get
            {
                return Methods.Instance.ConvertToString(m_ByteArray);
            }

            set
            {
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
        }

        public OMSTransactionReplyText(string sTransReplyText)
        {
            // The buffer is always allocated at full capacity before filling, so the marshalled
            // size stays 128. A default(OMSTransactionReplyText) has a null buffer.
            m_ByteArray = new byte[Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sTransReplyText, m_nCapacity);
        }

        public static implicit operator OMSTransactionReplyText(string sTransReplyText)
        {
            return new OMSTransactionReplyText(sTransReplyText);
        }

        /// <summary>
        /// Indexes the raw buffer directly. An index outside 0..127 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                try
                {
                    return this.m_ByteArray[index];
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            set
            {
                try
                {
                    this.m_ByteArray[index] = value;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        public static implicit operator string(OMSTransactionReplyText stOMSTransReplyText)
        {
            return stOMSTransReplyText.StringConversion;
        }

        public override int GetHashCode()
        {
            return StringConversion.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is OMSTransactionReplyText))
            {
                return false;
            }

            return (StringConversion.Equals(((OMSTransactionReplyText)obj).StringConversion));
        }

        public static bool operator ==(OMSTransactionReplyText stOMSTransReplyText1, OMSTransactionReplyText stOMSTransReplyText2)
        {
            return stOMSTransReplyText1.Equals(stOMSTransReplyText2);
        }

        /// <summary>
        /// Comparison is against the decoded text, so the result depends on how ConvertToString
        /// treats bytes after the text.
        /// </summary>
        public static bool operator ==(OMSTransactionReplyText stOMSTransReplyText, string sTransReplyText)
        {
            return stOMSTransReplyText.StringConversion.Equals(sTransReplyText);
        }

        public static bool operator !=(OMSTransactionReplyText stOMSTransReplyText1, OMSTransactionReplyText stOMSTransReplyText2)
        {
            return !stOMSTransReplyText1.Equals(stOMSTransReplyText2);
        }

        public static bool operator !=(OMSTransactionReplyText stOMSTransReplyText, string sTransReplyText)
        {
            return !stOMSTransReplyText.StringConversion.Equals(sTransReplyText);
        }

        public override string ToString()
        {
            return StringConversion;
        }
        
        public new static OMSTransactionReplyText Parse(string sTransReplyText)
        {
                return new OMSTransactionReplyText(sTransReplyText);
        }

        public string ToDBString()
        {
            return StringConversion;
        }
    }

    /// <summary>
    /// A period held as a short. Parse accepts only values in -32768..32767 and throws on anything
    /// else.
    /// </summary>
    [Serializable]
    public struct OMSPeriod : IDBInterface
    {
        short m_nPeriod;

        public OMSPeriod(short nPerid)
        {
            m_nPeriod = nPerid;
        }

        public static implicit operator OMSPeriod(short nPerid)
        {
            return new OMSPeriod(nPerid);
        }

        public static implicit operator short(OMSPeriod stOMSPerod)
        {
            return stOMSPerod.m_nPeriod;
        }
		
		public override bool Equals(object obj)
		{
			if( (obj == null) || !(obj is OMSPeriod) )
			{
				return false;
			}

			return (this.m_nPeriod == ((OMSPeriod)obj).m_nPeriod);
		}

		public override int GetHashCode()
		{
			return (this.m_nPeriod.GetHashCode());
		} 

		public static bool operator == (OMSPeriod stOMSPeriod1,OMSPeriod stOMSPeriod2)
		{
            return stOMSPeriod1.m_nPeriod == stOMSPeriod2.m_nPeriod; 
		}

            public static bool operator != (OMSPeriod stOMSPeriod1,OMSPeriod stOMSPeriod2)
        {
            return (!(stOMSPeriod1.m_nPeriod == stOMSPeriod2.m_nPeriod));
        }

        public override string ToString()
        {
			return string.Format("{0}",m_nPeriod);
        }
        #region IDBInterface Members
        
        public string ToDBString()
        {
            return m_nPeriod.ToString();
        }
            #endregion
            public new static OMSPeriod Parse(string sPeriod)
		{
				return new OMSPeriod(Int16.Parse(sPeriod));
		} 
       
    }

    [Serializable]
    public struct OMSMessageTag: IDBInterface, IComparable
    {
        long m_nMessageTag;
        public OMSMessageTag (long nMessageTag)
        {
            m_nMessageTag = nMessageTag;
        }
        
        public static implicit operator OMSMessageTag(long nMessageTag)
        {
            return new OMSMessageTag(nMessageTag);
        }
        
        public static implicit operator long(OMSMessageTag stOMSMessageTag)
        {
            return stOMSMessageTag.m_nMessageTag;
        }
        
        public override bool Equals(object obj)
        {
            if( (obj == null) || !(obj is OMSMessageTag) )
            {
                return false;
            }
            
            return (this.m_nMessageTag == ((OMSMessageTag)obj).m_nMessageTag);
        }
        
        public override int GetHashCode()
        {
            return (this.m_nMessageTag.GetHashCode());
        } 
        
        public static bool operator == (OMSMessageTag stOMSMessageTag1,OMSMessageTag stOMSMessageTag2)
        {
            return stOMSMessageTag1.m_nMessageTag == stOMSMessageTag2.m_nMessageTag;
        }
        
        public static bool operator != (OMSMessageTag stOMSMessageTag1,OMSMessageTag stOMSMessageTag2)
        {
            return (!(stOMSMessageTag1.m_nMessageTag == stOMSMessageTag2.m_nMessageTag));
        }

        public static bool operator > (OMSMessageTag stOMSMessageTag1,OMSMessageTag stOMSMessageTag2)
        {
            return stOMSMessageTag1.m_nMessageTag > stOMSMessageTag2.m_nMessageTag;
        }
        
        public static bool operator < (OMSMessageTag stOMSMessageTag1,OMSMessageTag stOMSMessageTag2)
        {
            return stOMSMessageTag1.m_nMessageTag < stOMSMessageTag2.m_nMessageTag;
        }
        
        public override string ToString()
        {
            return string.Format("{0}",m_nMessageTag);
        }
        
        public new static OMSMessageTag Parse(string sMessageTag)
        {
            return new OMSMessageTag(Int64.Parse(sMessageTag));
        }
        /// <summary>
        /// Only another OMSMessageTag is accepted. Null or any other type throws
        /// InvalidCastException, so mixed collections cannot be sorted.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null || (!(obj is OMSMessageTag)))
            {
                throw new InvalidCastException(
                    "object is not a OMSMessageTag.");
            }

            OMSMessageTag tobj = (OMSMessageTag)obj;
            if (m_nMessageTag < tobj.m_nMessageTag)
                return -1;
            if (m_nMessageTag > tobj.m_nMessageTag)
                return 1;
            return 0;
        }
        
        #region IDBInterface Members
        
        public string ToDBString()
        {
            return m_nMessageTag.ToString();
        }
        #endregion
    }
    [Serializable]
    public struct OMSMarketType : IDBInterface, IConvertible, Common.IUniqueKey, IComparable
    {
        char m_cMarketType;

        public OMSMarketType(char cMarketType)
        {
            m_cMarketType = cMarketType;
        }

        public static implicit operator OMSMarketType(char cMarketType)
        {
            return new OMSMarketType(cMarketType);
        }

        public static implicit operator char(OMSMarketType stOMSMarketType)
        {
            return stOMSMarketType.m_cMarketType;
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSMarketType))
            {
                return false;
            }

            return (this.m_cMarketType == ((OMSMarketType)obj).m_cMarketType);
        }

        public override int GetHashCode()
        {
            return (this.m_cMarketType.GetHashCode());
        }

        public static bool operator ==(OMSMarketType stOMSMarketType1, OMSMarketType stOMSMarketType2)
        {
            return (stOMSMarketType1.m_cMarketType == stOMSMarketType2.m_cMarketType);
        }

        public static bool operator ==(OMSMarketType stOMSMarketType, char cMarketType)
        {
            return (stOMSMarketType.m_cMarketType == cMarketType);
        }

        public static bool operator !=(OMSMarketType stOMSMarketType1, OMSMarketType stOMSMarketType2)
        {
            return (!(stOMSMarketType1.m_cMarketType == stOMSMarketType2.m_cMarketType));
        }

        public static bool operator !=(OMSMarketType stOMSMarketType, char cMarketType)
        {
            return (!(stOMSMarketType.m_cMarketType == cMarketType));
        }

        public override string ToString()
        {
            return m_cMarketType.ToString();
        }


        public string ToDBString()
        {
            return m_cMarketType.ToString();
        }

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
            throw new Exception("The method or operation is not implemented.");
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

        /// <summary>
        /// The provider is ignored, and the single character is returned as is.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return m_cMarketType.ToString();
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
        #region IComparable Members
        
        /// <summary>
        /// This orders by character code. The argument must be a boxed OMSMarketType, and null or
        /// other types throw at the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            return m_cMarketType.CompareTo(((OMSMarketType)obj).m_cMarketType);
        }
    #endregion
}
    /// <summary>
    /// This wraps an int. The stored value and its database string are the plain integer.
    /// </summary>
    [Serializable]
    public struct OMSMarketsAllowed : IDBInterface
    {
        int m_nMarketsAllowed;

        public OMSMarketsAllowed(int nMarketsAllowed)
        {
            m_nMarketsAllowed = nMarketsAllowed;
        }

        public static implicit operator OMSMarketsAllowed(int nMarketsAllowed)
        {
            return new OMSMarketsAllowed(nMarketsAllowed);
        }

        public static implicit operator int(OMSMarketsAllowed stOMSMarketsAllowed)
        {
            return stOMSMarketsAllowed.m_nMarketsAllowed;
        }
		
		public override bool Equals(object obj)
		{
			if( (obj == null) || !(obj is OMSMarketsAllowed) )
			{
				return false;
			}

			return (this.m_nMarketsAllowed == ((OMSMarketsAllowed)obj).m_nMarketsAllowed);
		}

		public override int GetHashCode()
		{
			return (this.m_nMarketsAllowed.GetHashCode());
		} 

		public static bool operator == (OMSMarketsAllowed stOMSMarketsAllowed1,OMSMarketsAllowed stOMSMarketsAllowed2)
		{
            return stOMSMarketsAllowed1.m_nMarketsAllowed == stOMSMarketsAllowed2.m_nMarketsAllowed; 
		}

            public static bool operator != (OMSMarketsAllowed stOMSMarketsAllowed1, OMSMarketsAllowed stOMSMarketsAllowed2)
        {
            return (!(stOMSMarketsAllowed1.m_nMarketsAllowed == stOMSMarketsAllowed2.m_nMarketsAllowed));
        }

        public override string ToString()
        {

			return string.Format("{0}",m_nMarketsAllowed);
        }
        #region IDBInterface Members
        
        public string ToDBString()
        {
            return m_nMarketsAllowed.ToString();
        }
        #endregion
    }
}
