/*
 * Wraps an OMSTimeStamp and renders it as text or as a DateTime value in one of four modes: blank,
 * time only, date and time, or date only. The mode comes from the constructor used and from the
 * Show flags. ToString checks ShowBlank, then ShowTime, then ShowDateTime, and falls back to the
 * date. TimeFormat, DateTimeFormat and DateFormat are static and shared by every wrapper, so
 * changing them, directly or through the dateFormat constructor, changes how all instances render.
 * Every rendering adds the stamp, cast to int, as seconds to OMSTimeStamp.BASEDATE.
 */
using System;
using Common;
using System.Globalization;

namespace DataTypes
{
	[Serializable]
	public class OMSTimeStampWrapper: IComparable, IConvertible, IFormattable
	{
		public static string TimeFormat 
		{
			get { return m_TimeFormat;} 
			// Only the exact value "TWENTY_FOUR" selects the 24-hour pattern. Any other value,
			// including "TWELVE", switches the shared DateTimeFormat to 12-hour with an AM/PM
			// designator.
			set 
			{ 
				m_TimeFormat = value;
				if(value == "TWENTY_FOUR")
				{
					DateTimeFormat = "ddMMMyyyy HH:mm:ss";
				}
				else
				{
					DateTimeFormat = "ddMMMyyyy hh:mm:ss tt";
				}
			}
		}

		public static  string DateFormat = "ddMMMyyyy";
		private static string m_TimeFormat = "TWENTY_FOUR";
		public static string DateTimeFormat = "ddMMMyyyy HH:mm:ss";
		private OMSTimeStamp m_TimeStamp;
		/// <summary>
		/// Built lazily on the first date rendering and then reused by every instance.
		/// </summary>
		private static DateTimeFormatInfo DateFormatInfo = null;
		private bool m_ShowTime;
		private bool m_ShowDateTime;
		private bool m_ShowBlank;
		/// <summary>
		/// Never assigned in the code here, so it stays 0. Renders and TimeStamp read m_TimeStamp
		/// instead.
		/// </summary>
		private int  m_nTimeStamp;

		
		public bool ShowTime 
		{ 
			get { return m_ShowTime; } 
			set { m_ShowTime = value; } 
		}
		public bool ShowDateTime 
		{ 
			get { return m_ShowDateTime; } 
			set { m_ShowDateTime = value; } 
		}
		public bool ShowBlank 
		{ 
			get { return m_ShowBlank; } 
			set { m_ShowBlank = value; } 
		}
		public int TimeStamp
		{
			get { return (int)m_TimeStamp; }
		}
		/// <summary>
		/// Defaults to date-and-time rendering.
		/// </summary>
		public OMSTimeStampWrapper(OMSTimeStamp value)
		{
			m_TimeStamp = value;
			m_ShowDateTime = true;
		}

		/// <summary>
		/// ShowDateTime stays false, so passing showTime false gives date-only output.
		/// </summary>
		public OMSTimeStampWrapper(OMSTimeStamp value, bool showTime)
		{
			m_ShowTime     = showTime;
			m_TimeStamp    = value;
		}

		public OMSTimeStampWrapper(OMSTimeStamp value, bool showTime, bool showBlank) : this(value, showTime)
		{
			m_ShowBlank = showBlank; 
		}

		/// <summary>
		/// This rewrites the static DateTimeFormat for all wrappers, not just this one. With
		/// TimeFormat "TWENTY_FOUR", a dateFormat of "dd/MM/yyyy" gives "dd/MM/yyyy HH:mm:ss".
		/// </summary>
		public OMSTimeStampWrapper(OMSTimeStamp value, string dateFormat)
		{
			if(TimeFormat.Equals("TWENTY_FOUR"))
			{
				DateTimeFormat = dateFormat + " HH:mm:ss";
			}
			else
			{
				DateTimeFormat = dateFormat + " hh:mm:ss tt";
			}
			m_ShowDateTime = true;
			m_TimeStamp    = value;
		}

		/// <summary>
		/// ShowDateTime takes priority and yields a formatted string. Otherwise the result is a
		/// DateTime: either the date part alone, or the time of day alone.
		/// </summary>
		public static object GetOMSTimeStampWrapperValue(OMSTimeStampWrapper wrapper)
		{
			object _return = null;
			if(wrapper.ShowDateTime)
			{
				_return = wrapper.ToString();
			}
			else if(!wrapper.ShowTime)
			{
				_return = ((DateTime)wrapper.EffectedTime).Date;
			}
			else if(wrapper.ShowTime)
			{
				// Subtracting the date's ticks leaves only the time of day, placed on day one of
				// year one. For example, 14:30:00 on any date becomes 0001-01-01 14:30:00.
				_return = new DateTime(((DateTime)wrapper.EffectedTime).Ticks - ((DateTime)wrapper.EffectedTime).Date.Ticks);
			}
			else
			{
				_return = wrapper.EffectedTime;
			}

			return _return;
		}

		public OMSTimeStamp EffectedTime
		{
			get
			{
				return m_TimeStamp;
			}
		}

		public override string ToString()
		{							
			// Checked first, so a blank wrapper hides its value whatever the other flags are.
			if(m_ShowBlank)
			{
				return string.Empty;
			}			
			if(m_ShowTime)
			{
				return ((OMSTimeStamp)OMSTimeStamp.BASEDATE.AddSeconds((int)m_TimeStamp)).ToString(TimeFormat, null);
			}

			if(DateFormatInfo == null)
			{
				// DateTimeFormatInfo requires thirteen month-name entries, so the thirteenth is
				// left empty.
				string[] abbrevMonth = {"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", ""};
				DateFormatInfo = new DateTimeFormatInfo();
				DateFormatInfo.AbbreviatedMonthNames = abbrevMonth;
			}
			if(m_ShowDateTime)
			{
				return ((OMSTimeStamp)OMSTimeStamp.BASEDATE.AddSeconds((int)m_TimeStamp)).ToString(DateTimeFormat, DateFormatInfo);
			}
			return ((OMSTimeStamp)OMSTimeStamp.BASEDATE.AddSeconds((int)m_TimeStamp)).ToString(DateFormat, DateFormatInfo);
		}

		#region IComparable

		/// <summary>
		/// obj must be an OMSTimeStampWrapper. Because of the `as` cast, null or any other type
		/// causes a NullReferenceException on the field access.
		/// </summary>
		public int CompareTo(object obj) 
		{
			return this.m_TimeStamp.CompareTo((obj as OMSTimeStampWrapper).m_TimeStamp);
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
			return m_TimeStamp.ToDateTime(provider);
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
			// With no provider, the flag-driven rendering is used; otherwise formatting is handed
			// to the wrapped timestamp.
			if(provider == null)
			{
				return ToString();
			}
			return m_TimeStamp.ToString(provider);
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
		/// formatProvider is not used here. Only "TWENTY_FOUR" and "TWELVE" are recognised, and
		/// both print only the time of day. Any other format falls back to the flag-driven
		/// ToString.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			if(format == null)
			{
				return ToString();
			}		
			if(format =="TWENTY_FOUR")
			{
				return (OMSTimeStamp.BASEDATE).AddSeconds((int)m_TimeStamp).ToString("HH:mm:ss");
			}

			if(format == "TWELVE")
			{
				return (OMSTimeStamp.BASEDATE).AddSeconds((int)m_TimeStamp).ToString("hh:mm:ss tt");
			}
			return ToString();
		}
		#endregion
	}
}
