/*
 * Stores a moment as a whole number of seconds from DATATYPECONSTANTS.SYSTEM_BASEDATETIME and
 * converts both ways with DateTime. Most members turn the count into a DateTime with
 * BASEDATE.AddSeconds, work on that, and convert back. DateTime values coming in lose any fraction
 * of a second. A 32-bit count reaches about 68 years either side of the base. Equality, ordering
 * and the object-typed operators also accept a DateTime and compare seconds. Text comes in as raw
 * seconds, as an eight-digit YYYYMMDD date or through an exact format, and goes out in several
 * fixed layouts.
 */
using System;

namespace DataTypes
{
	[Serializable]
	public struct OMSTimeStamp : IDBInterface,IComparable,IConvertible,IFormattable,Common.IParsable<OMSTimeStamp>
	{
		/// <summary>
		/// Signed seconds after BASEDATE. Negative values lie before the base, and 0 is the base
		/// itself.
		/// </summary>
		private int m_nTimeStamp;

		public static DateTime BASEDATE
		{
			get
			{
				return DATATYPECONSTANTS.SYSTEM_BASEDATETIME;
			}
		}
		public static OMSTimeStamp BaseTimeStamp
		{
			get
			{
				OMSTimeStamp stBaseTimeStamp;
				// Assigning BASEDATE goes through the DateTime conversion, which gives a count of
				// 0.
				stBaseTimeStamp = BASEDATE;
				return stBaseTimeStamp;
			}
		}
        public int TimeStamp
        {
            get
            {
                return m_nTimeStamp;
            }
        }
        public OMSTimeStamp(int nTimeStamp)
		{
			m_nTimeStamp = nTimeStamp;
		}
		//Casts int to OMSTimeStamp
		public static implicit operator OMSTimeStamp(int nTimeStamp)
		{
			return new OMSTimeStamp(nTimeStamp);
		}
		//Casts DateTime to OMSTimeStamp
		public static implicit operator OMSTimeStamp(DateTime dt)
		{
			OMSTimeStamp stOMSTimeStamp = new OMSTimeStamp();
			// TotalSeconds is a double, and the int cast truncates toward zero. So 90.7 seconds
			// after the base becomes 90, and 1.5 seconds before it becomes -1.
			stOMSTimeStamp.m_nTimeStamp = (int)(dt - BASEDATE).TotalSeconds;
			return stOMSTimeStamp;
		}
		//Casts OMSTimeStamp to DateTime
		public static implicit operator DateTime(OMSTimeStamp dt)
		{
			return BASEDATE.AddSeconds(dt.m_nTimeStamp);
		}
		//Casts OMSTimeStamp to int
		public static implicit operator int(OMSTimeStamp stOMSTimeStamp)
		{
			return stOMSTimeStamp.m_nTimeStamp;
		}
		/// <summary>
		/// A DateTime argument is cut to whole seconds first, so a DateTime 10.4 seconds after the
		/// base equals a timestamp of 10. A boxed int or any other type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is DateTime)
			{
				return m_nTimeStamp == ((OMSTimeStamp) (DateTime) obj).m_nTimeStamp;
			}
			if (obj == null || !(obj is OMSTimeStamp))
			{
				return false;
			}
			return m_nTimeStamp == ((OMSTimeStamp) obj).m_nTimeStamp;
		}
		public override int GetHashCode()
		{
			return m_nTimeStamp.GetHashCode();
		}
		public static bool operator == (OMSTimeStamp stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			return (stOMSTimeStamp1.m_nTimeStamp == stOMSTimeStamp2.m_nTimeStamp);
		}
		/// <summary>
		/// Lets a boxed OMSTimeStamp or a DateTime on the left be compared. Null or any other type
		/// gives false.
		/// </summary>
		public static bool operator == (object stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			if (stOMSTimeStamp1 is DateTime)
			{
				return ((OMSTimeStamp) (DateTime) stOMSTimeStamp1).m_nTimeStamp == stOMSTimeStamp2.m_nTimeStamp;
			}
			else if ((stOMSTimeStamp1 is OMSTimeStamp) && ((OMSTimeStamp)stOMSTimeStamp1).m_nTimeStamp == stOMSTimeStamp2.m_nTimeStamp)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public static bool operator == (OMSTimeStamp stOMSTimeStamp1, object stOMSTimeStamp2)
		{
			if (stOMSTimeStamp2 is DateTime)
			{
				return stOMSTimeStamp1.m_nTimeStamp == ((OMSTimeStamp) (DateTime) stOMSTimeStamp2).m_nTimeStamp;
			}
			else if ((stOMSTimeStamp2 is OMSTimeStamp) && stOMSTimeStamp1.m_nTimeStamp == ((OMSTimeStamp)stOMSTimeStamp2).m_nTimeStamp)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public static bool operator != (OMSTimeStamp stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			return !(stOMSTimeStamp1.m_nTimeStamp == stOMSTimeStamp2.m_nTimeStamp);
		}
		/// <summary>
		/// This is not the exact negation of the matching ==: for null or an object of another
		/// type, both operators return false.
		/// </summary>
		public static bool operator != (object stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			if (stOMSTimeStamp1 is DateTime)
			{
				return !(((OMSTimeStamp) (DateTime) stOMSTimeStamp1).m_nTimeStamp == stOMSTimeStamp2.m_nTimeStamp);
			}
			else if (stOMSTimeStamp1 is OMSTimeStamp && !(((OMSTimeStamp)stOMSTimeStamp1).m_nTimeStamp == stOMSTimeStamp2.m_nTimeStamp))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public static bool operator != (OMSTimeStamp stOMSTimeStamp1, object stOMSTimeStamp2)
		{
			if (stOMSTimeStamp2 is DateTime)
			{
				return !(stOMSTimeStamp1.m_nTimeStamp == ((OMSTimeStamp) (DateTime) stOMSTimeStamp2).m_nTimeStamp);
			}
			else if (stOMSTimeStamp2 is OMSTimeStamp && !(stOMSTimeStamp1.m_nTimeStamp == ((OMSTimeStamp)stOMSTimeStamp2).m_nTimeStamp))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// The arithmetic works on raw second counts, not dates. The difference of 500 and 200 is
		/// 300 seconds, held as an OMSTimeStamp that would read as BASEDATE plus 300 seconds.
		/// Dividing by a zero timestamp throws DivideByZeroException.
		/// </summary>
		public static OMSTimeStamp operator +(OMSTimeStamp stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			return new OMSTimeStamp(stOMSTimeStamp1.m_nTimeStamp + stOMSTimeStamp2.m_nTimeStamp);
		}
		public static OMSTimeStamp operator -(OMSTimeStamp stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			return new OMSTimeStamp(stOMSTimeStamp1.m_nTimeStamp - stOMSTimeStamp2.m_nTimeStamp);
		}
		public static OMSTimeStamp operator *(OMSTimeStamp stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			return new OMSTimeStamp(stOMSTimeStamp1.m_nTimeStamp * stOMSTimeStamp2.m_nTimeStamp);
		}
		public static OMSTimeStamp operator /(OMSTimeStamp stOMSTimeStamp1, OMSTimeStamp stOMSTimeStamp2)
		{
			return new OMSTimeStamp(stOMSTimeStamp1.m_nTimeStamp / stOMSTimeStamp2.m_nTimeStamp);
		}
		/// <summary>
		/// Inclusive at both ends by raw seconds, so 100 lies between 50 and 100. If the first
		/// bound is later than the second, no value lies between them.
		/// </summary>
		public bool Between (OMSTimeStamp stOMSTimeStamp1,OMSTimeStamp stOMSTimeStamp2)
		{
			if (m_nTimeStamp >= stOMSTimeStamp1.m_nTimeStamp && m_nTimeStamp <=stOMSTimeStamp2.m_nTimeStamp)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// To compare based on only Date part
		/// </summary>
		/// <param name="stOMSTimeStamp1"></param>
		/// <param name="stOMSTimeStamp2"></param>
		/// <returns></returns>
		public bool DateBetween (OMSTimeStamp stOMSTimeStamp1,OMSTimeStamp stOMSTimeStamp2)
		{
			DateTime dtThis,dtTS1,dtTS2;
			dtThis = BASEDATE.AddSeconds(m_nTimeStamp);
			dtTS1 = BASEDATE.AddSeconds((int)stOMSTimeStamp1);
			dtTS2 = BASEDATE.AddSeconds((int)stOMSTimeStamp2);
			// Rebuilding each DateTime from year, month and day drops the time of day. With this
			// at 23:00 and bounds at 01:00 and 02:00 of the same date, Between gives false but
			// this method gives true.
			dtThis = new DateTime (dtThis.Year,dtThis.Month,dtThis.Day);
			dtTS1 = new DateTime (dtTS1.Year,dtTS1.Month,dtTS1.Day);
			dtTS2 = new DateTime (dtTS2.Year,dtTS2.Month,dtTS2.Day);
			if (dtThis >= dtTS1 && dtThis <=dtTS2)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Expects exactly eight characters after trimming, read as YYYYMMDD from positions 0, 4
		/// and 6. Non-numeric parts make Int16.Parse throw FormatException. An impossible month or
		/// day makes the DateTime constructor throw ArgumentOutOfRangeException. The midnight
		/// DateTime becomes an OMSTimeStamp through the implicit conversion.
		/// </summary>
		public static OMSTimeStamp FromSpanString (string spanDateFormat)
		{
			string spanDateFromat = spanDateFormat.Trim();
			if (spanDateFromat.Length != 8)
			{
                throw new FormatException("String was not recognized as a valid Span DateTime.");
            }
            short Year = Int16.Parse(spanDateFromat.Substring(0, 4));
            short Month = Int16.Parse(spanDateFromat.Substring(4, 2));
            short Day = Int16.Parse(spanDateFromat.Substring(6, 2));
    
            return new DateTime(Year, Month, Day);
        }
        public override string ToString()
		{
			return ToStringDateFormat();
		}
		public string ToStringDateFormat()
		{
			DateTime dtThis;
			dtThis = BASEDATE.AddSeconds(m_nTimeStamp);
			// In a custom format, ':' stands for the current culture's time separator, so the date
			// part uses it too. The text can therefore change with culture, unlike ToDBString.
			return dtThis.ToString("yyyy:MM:dd HH:mm:ss");
		}
		public string ToStringSpanFormat()
		{
			DateTime dtThis;
			dtThis = BASEDATE.AddSeconds(m_nTimeStamp);
			return dtThis.ToString("yyyyMMdd");
		}
		/// <summary>
		/// The eight-digit date text is read back as an int. Year, month and day come from the
		/// current culture's calendar.
		/// </summary>
		public int GET_YYYYMMDD
		{
			get
			{
				DateTime dtThis;
				dtThis = BASEDATE.AddSeconds(m_nTimeStamp);
				return Convert.ToInt32(dtThis.ToString("yyyyMMdd"));
			}
		}

		/// <summary>
		/// MMM gives the current culture's abbreviated month name, so the letters and length of the
		/// text depend on culture.
		/// </summary>
		public string GET_DDMMMYYYY
		{
			get
			{
				DateTime dtThis;
				dtThis = BASEDATE.AddSeconds(m_nTimeStamp);
				return dtThis.ToString("ddMMMyyyy");
			}
		}
	
		/// <summary>
		/// Reads raw seconds, not date text. Int32.Parse throws on null, non-numeric or
		/// out-of-range input.
		/// </summary>
		public static OMSTimeStamp Parse(string sTimeStamp)
		{
			return new OMSTimeStamp(Int32.Parse(sTimeStamp));
		}

		/// <summary>
		/// Reads four bytes from offset in the machine's byte order, as BitConverter does. If fewer
		/// than four bytes remain after offset, it throws.
		/// </summary>
		public static OMSTimeStamp Parse(byte[] dataBytes,short offset)
		{
			return new OMSTimeStamp(BitConverter.ToInt32(dataBytes,offset)); 
		}
		public string ToDBString ()
		{
			// Invariant culture fixes the separators. The count holds whole seconds, so the .fff
			// part is always 000.
			return ((DateTime)this).ToString ("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
		}
		#region ICompareable Members
		
		/// <summary>
		/// Accepts an OMSTimeStamp, or a DateTime cut to whole seconds first. Null or any other
		/// type throws InvalidCastException. The result is only ever -1, 0 or 1.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null || (!(obj is OMSTimeStamp) && (!(obj is DateTime))))
			{ 
				throw new InvalidCastException("object is not a OMSTimeStamp.");
			}
			OMSTimeStamp stOMSTimeStamp;
			if (obj is DateTime)
			{
				stOMSTimeStamp = (OMSTimeStamp)(DateTime)obj;
			}
			else
			{
				stOMSTimeStamp = (OMSTimeStamp)obj;
			}

			if (m_nTimeStamp == stOMSTimeStamp.m_nTimeStamp)
			{
				return 0;
			}
			else if (m_nTimeStamp < stOMSTimeStamp.m_nTimeStamp)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		
		#endregion
		
		#region IConvertable Members
		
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
			// The provider is ignored; this is the same as the implicit DateTime conversion.
			return (DateTime)this;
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
		
		public string ToString(IFormatProvider provider)
		{
			// The provider is ignored, and the text matches ToString().
			return ToString();
		}
		
		public object ToType(System.Type conversionType, IFormatProvider provider)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public ushort  ToUInt16(IFormatProvider provider)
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
		
		#region IFormattable Members
		
		/// <summary>
		/// Composite formatting such as a bare {0} in String.Format passes a null format, which
		/// selects the default layout. The two named formats give only the time of day and use the
		/// current culture. Any other text is a DateTime format applied with the given provider.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			if(format == null)
			{
				return ToString();
			}
			else if(format == "TWENTY_FOUR")
			{
				DateTime dtBaseTime = BASEDATE;
				DateTime dtThis = dtBaseTime.AddSeconds(m_nTimeStamp);
				return dtThis.ToString("HH:mm:ss");
			}
			else if(format == "TWELVE")
			{
				DateTime dtBaseTime = BASEDATE;
				DateTime dtThis = dtBaseTime.AddSeconds(m_nTimeStamp);
				// tt is the culture's AM or PM designator, which some cultures leave empty.
				return dtThis.ToString("hh:mm:ss tt");
			}
			else
			{
				return ((DateTime) this).ToString(format,formatProvider);
			}
		}
		
		#endregion
		
		#region IParseable<OMSTimeStamp> Members
		
		/// <summary>
		/// Never throws on bad text: text that does not match the format gives the base time,
		/// timestamp 0.
		/// </summary>
		public OMSTimeStamp Parse(string parseString, string formatString)
		{
			if(parseString == null)
			{
				parseString = string.Empty;
			}
			DateTime dtTemp = BASEDATE;
			// Only an empty format is replaced by FORMAT_STRING. A null format reaches
			// TryParseExact, which throws ArgumentNullException.
			if(formatString == string.Empty)
			{
				formatString = FORMAT_STRING;
			}
			// A null provider makes TryParseExact use the current culture's names and separators.
			// This instance method never reads this.
			if(!DateTime.TryParseExact(parseString,formatString,null,System.Globalization.DateTimeStyles.None, out dtTemp))
			{
				dtTemp = BASEDATE;
			}
			return ((OMSTimeStamp) dtTemp);
			
		}
		/// <summary>
		/// The field is public and static, so changing it changes the default for every Parse call
		/// made with an empty format.
		/// </summary>
		public static string FORMAT_STRING = "yyyyMMdd";
		#endregion
	}
}
