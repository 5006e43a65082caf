/*
 * Wraps plain values in small structs for database text, display and native interop: a double
 * amount with arithmetic, comparison, rounding and scaled currency formatting; strings cut to a
 * fixed capacity when built; short and int wrappers; and identifiers stored as fixed-size byte
 * arrays. Each struct converts implicitly to and from its underlying value, so callers can mix
 * wrappers and raw values. Each type implements ToDBString from IDBInterface. The sequential ANSI
 * layouts and marshalling attributes fix how each struct is laid out for native code. OMSValue's
 * static Format is shared state read by its ToString and, through that, by Round.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Globalization;
using Common;

namespace DataTypes
{
    /// <summary>
    /// Wraps a double amount; with sequential layout, native code sees a struct holding one double,
    /// because the static Format below is not an instance field and takes no space in the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSValue : IDBInterface, IComparable, IComparer, IFormattable, IConvertible
	{
		/// <summary>
		/// The only instance state; every operator, comparison and format reads it.
		/// </summary>
		private double m_nValue;
        /// <summary>
        /// Shared by all instances and threads; when non-empty, the parameterless ToString formats
        /// through ToString(Format, null). Setting it to "AM", for example, makes every OMSValue
        /// print with grouping, so 1234.5 shows as "1,234.50".
        /// </summary>
        public static string Format = string.Empty;

        public OMSValue(double nValue)
        {
			m_nValue = nValue;
        }

        /// <summary>
        /// Lets a double stand where an OMSValue is expected, for example as the right operand of
        /// the arithmetic operators or in Round's val += step.
        /// </summary>
        public static implicit operator OMSValue(double nValue)
        {
            return (new OMSValue(nValue));
        }

        /// <summary>
        /// Lets an OMSValue go straight into double APIs such as Math.Round; no precision is lost
        /// because the field is the double itself.
        /// </summary>
        public static implicit operator double(OMSValue stOMSValue)
        {
            return stOMSValue.m_nValue;
        }

        /// <summary>
        /// Only a boxed OMSValue can be equal; a boxed double with the same number returns false
        /// because the is check fails before any value is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSValue)))
            {
                return false;
            }
            else
            {
                return (m_nValue == ((OMSValue)obj).m_nValue);
            }
        }

        public override int GetHashCode()
        {
            return (m_nValue.GetHashCode());
        }

        /// <summary>
        /// Plain double equality on the fields; the comparison with true changes nothing, and under
        /// IEEE rules 0.0 equals -0.0.
        /// </summary>
        public static bool operator ==(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            return ((stOMSValue1.m_nValue == stOMSValue2.m_nValue) == true);
        }

        public static bool operator !=(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            return ((stOMSValue1.m_nValue == stOMSValue2.m_nValue) != true);
        }

        /// <summary>
        /// The ordering operators follow IEEE double rules on the field, so any comparison
        /// involving NaN yields false.
        /// </summary>
        public static bool operator <(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            return ((stOMSValue1.m_nValue < stOMSValue2.m_nValue) == true);
        }

        public static bool operator <=(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            return ((stOMSValue1.m_nValue <= stOMSValue2.m_nValue) == true);
        }

        public static bool operator >(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            return ((stOMSValue1.m_nValue > stOMSValue2.m_nValue) == true);
        }

        public static bool operator >=(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            return ((stOMSValue1.m_nValue >= stOMSValue2.m_nValue) == true);
        }

        /// <summary>
        /// Each arithmetic operator computes on the doubles and wraps the result; double math does
        /// not throw, so overflow gives infinity.
        /// </summary>
        public static OMSValue operator +(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            double dValue = (stOMSValue1.m_nValue + stOMSValue2.m_nValue);

            return (new OMSValue(dValue));
        }

        public static OMSValue operator -(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            double dValue = (stOMSValue1.m_nValue - stOMSValue2.m_nValue);

            return (new OMSValue(dValue));
        }

        public static OMSValue operator *(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            double dValue = (stOMSValue1.m_nValue * stOMSValue2.m_nValue);

            return (new OMSValue(dValue));
        }

        /// <summary>
        /// Dividing by zero gives positive or negative infinity, or NaN for 0 / 0, rather than an
        /// exception.
        /// </summary>
        public static OMSValue operator /(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            double dValue = (stOMSValue1.m_nValue / stOMSValue2.m_nValue);

            return (new OMSValue(dValue));
        }

        /// <summary>
        /// The double remainder keeps the sign of the dividend: -7 % 3 is -1 and 7.5 % 2 is 1.5.
        /// </summary>
        public static OMSValue operator %(OMSValue stOMSValue1, OMSValue stOMSValue2)
        {
            double dValue = (stOMSValue1.m_nValue % stOMSValue2.m_nValue);

            return (new OMSValue(dValue));
        }

        /// <summary>
        /// The parameter is a copy, so incrementing its field leaves the caller's variable alone;
        /// C# assigns the returned value for both x++ and ++x, and 2.5 becomes 3.5.
        /// </summary>
        public static OMSValue operator ++(OMSValue stOMSValue)
        {
            double dValue = ++(stOMSValue.m_nValue);
            
            return (new OMSValue(dValue));
        }

        /// <summary>
        /// Mirrors ++ by subtracting one from the copied field.
        /// </summary>
        public static OMSValue operator --(OMSValue stOMSValue)
        {
            double dValue = --(stOMSValue.m_nValue);

            return (new OMSValue(dValue));
        }

        /// <summary>
        /// With Format empty, the number is formatted with the current culture, so the decimal
        /// separator may be a comma; ToDBString gives the culture-independent form.
        /// </summary>
        public override string ToString()
        {
            if( !string.IsNullOrEmpty(Format) )
            {
                return ToString(Format, null);
            }
            else
            {
                return (String.Format("{0}", m_nValue));
            }
        }
        
        /// <summary>
        /// Parses with the current culture, so it reads back the plain ToString output of the same
        /// culture; null throws ArgumentNullException and non-numeric text throws FormatException.
        /// </summary>
        public static OMSValue Parse(string sValue)
        {
            double dValue = double.Parse(sValue);

            return new OMSValue(dValue);            
        }
        
		/// <summary>
		/// Reads eight bytes starting at offset in the machine's byte order; an offset that leaves
		/// fewer than eight bytes in the array throws.
		/// </summary>
		public static OMSValue Parse(byte[] dataBytes, Int16 offset)
		{
            double dValue = BitConverter.ToDouble(dataBytes, offset);

            return new OMSValue(dValue); 
		}

        public string ToDBString()
        {
            // The invariant culture keeps "." as the decimal separator in the database text.
            return (m_nValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Two decimals and at least one integer digit, with no grouping, using the current
        /// culture: 1234.5 gives "1234.50" and 0.456 gives "0.46".
        /// </summary>
        public string ToUIString()
        {
            return (m_nValue.ToString("#####0.00"));
        }

        #region IComparable Members

        /// <summary>
        /// A boxed OMSValue is used as is; anything else is unboxed as double, so a boxed int
        /// throws InvalidCastException and null throws NullReferenceException. NaN on either side
        /// makes both tests false and returns 0.
        /// </summary>
        public int CompareTo(Object o)
        {
            OMSValue stObj;

            if (o is OMSValue)
            {
                stObj = (OMSValue)o;
            }
            else
            {
                stObj = (double)o;
            }

            if (m_nValue > stObj.m_nValue)
            {
                return 1;
            }
            else if (m_nValue < stObj.m_nValue)
            {
                return -1;
            }

            return 0;
        }
        #endregion IComparable Members

        #region IComparer Members

        /// <summary>
        /// Both arguments must be boxed OMSValue values, and a boxed double or null throws. The
        /// instance it is called on plays no part, so any OMSValue can act as the IComparer when
        /// sorting boxed OMSValue items.
        /// </summary>
        public Int32 Compare(Object x, Object y)
        {
            OMSValue stOMSValue1 = (OMSValue)x;

            OMSValue stOMSValue2 = (OMSValue)y;

            if (stOMSValue1.m_nValue > stOMSValue2.m_nValue)
            {
                return 1;
            }
            else if (stOMSValue1.m_nValue < stOMSValue2.m_nValue)
            {
                return -1;
            }

            return 0;
        }
        #endregion IComparer Members

        /// <summary>
        /// Rounds by first looking at the decimal text, then calling Math.Round. If the digit just
        /// past the requested precision is 5 or more, a 5 one place further on is added before
        /// rounding, so a value that double holds a little below its text still rounds up. With
        /// decimals = 2, 2.675 has 5 at index "." + 3, so 0.0005 is added, giving 2.6755, which
        /// rounds to 2.68; 1.2349 has 4 there and rounds to 1.23. The text comes from ToString(),
        /// so a non-empty static Format changes the string this method inspects.
        /// </summary>
        public static OMSValue Round(OMSValue val, int decimals, MidpointRounding midpointRounding)
        {
            string sVal = val.ToString();
            // Only "." is searched for, so a culture whose decimal separator is a comma gives -1
            // and skips the adjustment. Exponent forms such as "1E-05" also have no "." and skip
            // it; those with a "." skip it when the inspected character is not a digit.
            int nIndex = sVal.IndexOf(".");
            
            // This test rejects -1, when no "." was found, and also text that starts with ".".
            if (nIndex > 0)
            {
                // Guards the index read below: with decimals = 2, "2.67" has length 4, which is
                // not above 1 + 2 + 1, so nothing is added and Math.Round returns 2.67 unchanged.
                if (sVal.Length > (nIndex + decimals + 1))
                {
                    // This reads the digit just after the requested precision.
                    if (Char.IsDigit(sVal[(sVal.IndexOf(".") + decimals + 1)]) && Int32.Parse(sVal[(sVal.IndexOf(".") + decimals + 1)].ToString()) > 4)
                    {
                        // Builds decimals + 1 zeros after the point and then a 5: decimals = 0
                        // gives "0.05" and decimals = 2 gives "0.0005".
                        string sAddVal = "0.";
                        for (int i = 0; i <= decimals; i++)
                            sAddVal += "0";
                        sAddVal += "5";

                        // The parsed double converts implicitly to OMSValue so that operator +
                        // applies; val is a local copy, so the caller's value is unchanged.
                        val += Double.Parse(sAddVal);
                    }
                }
            }
            // val converts implicitly to double for Math.Round, and the rounded double converts
            // back to OMSValue; Math.Round accepts decimals only from 0 to 15.
            return (Math.Round(val, decimals, midpointRounding));
        }

        /// <summary>
        /// The format codes pick the grouping and the scale. The first letter is the unit: A for
        /// actual, M for millions, L for lakhs (divide by 100000). The second letter is the
        /// grouping: M for 3,3,3, L for 3,2,2. A null format falls back to ToString().
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Null falls back to the parameterless overload, which calls back here only when
            // Format is non-empty, so the two calls cannot loop.
            if (format == null)
                return ToString();

            // A fresh NumberFormatInfo starts with invariant settings, so "." and "," are the
            // separators and two currency decimals are shown whatever the current culture;
            // formatProvider is not used by the named codes.
            NumberFormatInfo nfi = new NumberFormatInfo();
            
            // With an empty symbol, the currency pattern "C" gives only the grouped digits.
            nfi.CurrencySymbol = string.Empty ;

            // Pattern 1 puts a leading minus in place of the default parentheses, so -1234.5 under
            // "AM" shows as "-1,234.50".
            nfi.CurrencyNegativePattern = 1 ;

            nfi.NumberDecimalDigits = 2;
           
            // Actual  23,454,565.98  Format  "AM"     Display as   23,454,565.98

            if (format == "AM")
            {
                // The last group size repeats, so { 3, 3, 3 } groups every three digits and
                // 1234567.891 shows as "1,234,567.89".
                nfi.CurrencyGroupSizes = new int[] { 3, 3, 3 };

                return m_nValue.ToString("C", nfi);
            }

            else if (format == "AL")
            {
                // Three digits first and then pairs, so 1234567.8 shows as "12,34,567.80".
                nfi.CurrencyGroupSizes = new int[] { 3, 2, 2 };

                return m_nValue.ToString("C", nfi);
            }

            else if (format == "MM")
            {
                nfi.CurrencyGroupSizes = new int[] { 3, 3, 3 };  
      
                // Scaling happens before formatting, so rounding applies to the scaled value:
                // 2500000 becomes 2.5 and shows as "2.50".
                double Value = m_nValue / 1000000;

                return Value.ToString("C", nfi);
            }

            else if (format == "ML")
            {
                // Indian-style grouping, so 123456789000 / 1000000 = 123456.789 shows
                // as "1,23,456.79".
                nfi.CurrencyGroupSizes = new int[] { 3, 2, 2 };

                double Value = m_nValue / 1000000;

                return Value.ToString("C", nfi);
            }

            else if (format == "LM")
            {
                nfi.CurrencyGroupSizes = new int[] { 3, 3, 3 };

                // Divides by 100000 with western grouping: 250000000 becomes 2500 and shows as
                // "2,500.00".
                double Value = m_nValue / 100000;

                return Value.ToString("C", nfi);
            }

            else if (format == "LL")
            {
                nfi.CurrencyGroupSizes = new int[] { 3, 2, 2 };

                // Same scaling with pair grouping: 12345678900 / 100000 = 123456.789, shown as
                // "1,23,456.79".
                return (m_nValue / 100000).ToString("C", nfi);
            }
            else
            {
                // Any other string is used as a numeric format for the amount with
                // formatProvider.
                return m_nValue.ToString(format, formatProvider);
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

        /// <summary>
        /// Unlike the parameterless ToString, this ignores the static Format and formats the raw
        /// double with the given provider.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return m_nValue.ToString(provider);
        }

        public Object ToType(Type conversionType, IFormatProvider provider)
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

    /// <summary>
    /// Holds a status text cut to at most 128 characters, which marshalling places inline in the
    /// struct as a fixed ANSI buffer instead of a pointer. A default instance holds null, and the
    /// conversion to string, ToString and ToDBString each turn that into an empty string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSStatusString : IDBInterface
    {
        private const int m_nCapacity = 128; // Remember that the string has to be null terminating, so 128+1 bytes are required
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
		private string m_sStatusString;

        /// <summary>
        /// Reports the 128 usable characters, not the size of the native buffer.
        /// </summary>
        public static int Length
        {
            get { return (m_nCapacity); }
        }

        /// <summary>
        /// Keeps the first 128 characters, so a 200-character input loses its last 72; a null
        /// argument throws NullReferenceException when Length is read.
        /// </summary>
        public OMSStatusString(string sStatusStr)
        {
            m_sStatusString = sStatusStr.Substring(0, Math.Min(sStatusStr.Length, m_nCapacity));
        }

        /// <summary>
        /// Copies at most the first 128 characters of the array, so a 5-character array gives a
        /// 5-character string; a null array throws.
        /// </summary>
        public OMSStatusString(char[] sStatusString)
        {
            m_sStatusString = new string(sStatusString, 0, Math.Min(sStatusString.Length, m_nCapacity));
        }

        /// <summary>
        /// Makes plain strings usable wherever the struct is expected, with the same truncation and
        /// null behaviour as the constructor.
        /// </summary>
        public static implicit operator OMSStatusString(string sStatusString)
        {
            return (new OMSStatusString(sStatusString));
        }

        public static implicit operator OMSStatusString(char[] sStatusString)
        {
            return (new OMSStatusString(sStatusString));
        }

        public static implicit operator string (OMSStatusString stOMSStatusString)
        {
            if (stOMSStatusString.m_sStatusString != null)
                return (stOMSStatusString.m_sStatusString);
            else
                return (string.Empty);
        }

        /// <summary>
        /// Compares the stored strings ordinally, so a default instance, holding null, does not
        /// equal one built from "", although both print as empty.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSStatusString)))
            {
                return false;
            }
            else
            {
                return (m_sStatusString == ((OMSStatusString)obj).m_sStatusString);
            }
        }

        /// <summary>
        /// Null maps to 0 so that a default instance can still be hashed.
        /// </summary>
        public override int GetHashCode()
        {
            if (m_sStatusString != null)
                return (m_sStatusString.GetHashCode());
            else
                return (0);            
        }

        public static bool operator ==(OMSStatusString stOMSStatusStr1, OMSStatusString stOMSStatusStr2)
        {
            return ((stOMSStatusStr1.m_sStatusString == stOMSStatusStr2.m_sStatusString) == true);
        }

        /// <summary>
        /// Compares with a raw string without building a struct, so the right side is not
        /// truncated: a 130-character string never equals a stored value. A default instance equals
        /// only a null string.
        /// </summary>
        public static bool operator ==(OMSStatusString stOMSStatusString, string sStatusString)
        {
            return ((stOMSStatusString.m_sStatusString == sStatusString) == true);
        }

        public static bool operator !=(OMSStatusString stOMSStatusStr1, OMSStatusString stOMSStatusStr2)
        {
            return ((stOMSStatusStr1.m_sStatusString == stOMSStatusStr2.m_sStatusString) != true);
        }

        public static bool operator !=(OMSStatusString stOMSStatusString, string sStatusString)
        {
            return ((stOMSStatusString.m_sStatusString == sStatusString) != true);
        }

        public override string ToString()
        {
            if (m_sStatusString != null)
                return (m_sStatusString);
            else
                return (string.Empty);
        }

        #region IDBInterface Members

        /// <summary>
        /// Gives the same text as ToString, and an empty string for a default instance.
        /// </summary>
        public string ToDBString()
        {
            if (m_sStatusString != null)
                return (m_sStatusString);
            else
                return (string.Empty);
        }

        #endregion
    }

    /// <summary>
    /// Built like OMSStatusString, holding a status change reason of at most 128 characters, with
    /// Parse as another way to construct it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSStatusChangeReason : IDBInterface
    {
        private const	int		m_nCapacity     = 128;      // Remember that the string has to be null terminating, so 128+1 bytes are required
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sStatusChangeReason;

        public static int Length
        {
            get { return (m_nCapacity); }
        }

        /// <summary>
        /// Truncates to 128 characters; null throws NullReferenceException when Length is read.
        /// </summary>
        public OMSStatusChangeReason(string sStatusChangeReason)
        {
            m_sStatusChangeReason = sStatusChangeReason.Substring(0, Math.Min(sStatusChangeReason.Length, m_nCapacity));
        }

        public OMSStatusChangeReason(char[] sStatusChangeReason)
        {
            m_sStatusChangeReason = new string(sStatusChangeReason, 0, Math.Min(sStatusChangeReason.Length, m_nCapacity));
        }

        public static implicit operator OMSStatusChangeReason(string sStatusChangeReason)
        {
            return (new OMSStatusChangeReason(sStatusChangeReason));
        }

        public static implicit operator OMSStatusChangeReason(char[] sStatusChangeReason)
        {
            return (new OMSStatusChangeReason(sStatusChangeReason));
        }

        public static implicit operator string (OMSStatusChangeReason stOMSStatusChangeReason)
        {
            if (stOMSStatusChangeReason.m_sStatusChangeReason != null)
                return (stOMSStatusChangeReason.m_sStatusChangeReason);
            else
                return (string.Empty);
        }

        /// <summary>
        /// Ordinal comparison of the stored strings, so null and "" are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSStatusChangeReason)))
            {
                return false;
            }
            else
            {
                return (m_sStatusChangeReason == ((OMSStatusChangeReason)obj).m_sStatusChangeReason);
            }
        }

        public override int GetHashCode()
        {
            if (m_sStatusChangeReason != null)
                return (m_sStatusChangeReason.GetHashCode());
            else
                return (0);            
        }

        public static bool operator ==(OMSStatusChangeReason stOMSStatusChangeReason1, OMSStatusChangeReason stOMSStatusChangeReason2)
        {
            return ((stOMSStatusChangeReason1.m_sStatusChangeReason == stOMSStatusChangeReason2.m_sStatusChangeReason) == true);
        }

        /// <summary>
        /// The raw string on the right is compared untruncated, so text longer than 128 characters
        /// never matches.
        /// </summary>
        public static bool operator ==(OMSStatusChangeReason stOMSStatusChangeReason, string sStatusChangeReason)
        {
            return ((stOMSStatusChangeReason.m_sStatusChangeReason == sStatusChangeReason) == true);
        }

        public static bool operator !=(OMSStatusChangeReason stOMSStatusChangeReason1, OMSStatusChangeReason stOMSStatusChangeReason2)
        {
            return ((stOMSStatusChangeReason1.m_sStatusChangeReason == stOMSStatusChangeReason2.m_sStatusChangeReason) != true);
        }

        public static bool operator !=(OMSStatusChangeReason stOMSStatusChangeReason, string sStatusChangeReason)
        {
            return ((stOMSStatusChangeReason.m_sStatusChangeReason == sStatusChangeReason) != true);
        }

        public override string ToString()
        {
            if (m_sStatusChangeReason != null)
                return (m_sStatusChangeReason);
            else
                return (string.Empty);
        }

        /// <summary>
        /// Does no parsing beyond the constructor's truncation, and null throws just as it does
        /// there.
        /// </summary>
        public static OMSStatusChangeReason Parse(string sStatusChangeReason)
        {
            return new OMSStatusChangeReason(sStatusChangeReason);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sStatusChangeReason != null)
                return (m_sStatusChangeReason);
            else
                return (string.Empty);
        }
        #endregion
    }

    /// <summary>
    /// Wraps a short segment number; with sequential layout, native code sees a two-byte struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSSegmentID : IDBInterface
    {
        private short m_nSegmentID;

        public OMSSegmentID( short nSegmentID )
		{
			m_nSegmentID	= nSegmentID;
		}

        public static implicit operator OMSSegmentID(short nSegmentID)
        {
            return (new OMSSegmentID(nSegmentID));
        }

        public static implicit operator short (OMSSegmentID stOMSSegmentID)
        {
            return stOMSSegmentID.m_nSegmentID;
        }

        /// <summary>
        /// Only a boxed OMSSegmentID matches; a boxed short holding the same number returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSSegmentID)))
            {
                return false;
            }
            else
            {
                return (m_nSegmentID == ((OMSSegmentID)obj).m_nSegmentID);
            }
        }

        public override int GetHashCode()
        {
            return (m_nSegmentID.GetHashCode());
        }

        public static bool operator ==(OMSSegmentID stOMSSegmentID1, OMSSegmentID stOMSSegmentID2)
        {
            return ((stOMSSegmentID1.m_nSegmentID == stOMSSegmentID2.m_nSegmentID) == true);
        }

        public static bool operator !=(OMSSegmentID stOMSSegmentID1, OMSSegmentID stOMSSegmentID2)
        {
            return ((stOMSSegmentID1.m_nSegmentID == stOMSSegmentID2.m_nSegmentID) != true);
        }

        /// <summary>
        /// Both this and ToDBString use the current culture, which for a short affects only the
        /// minus sign.
        /// </summary>
        public override string ToString()
        {
            return (String.Format("{0}", m_nSegmentID));
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return (m_nSegmentID.ToString());
        }

        #endregion
    }

    /// <summary>
    /// Wraps an int price; every operator stays in int arithmetic, so results never have a
    /// fractional part.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSOrderPrice : IDBInterface
    {
        private int m_nOrderPrice;

        public OMSOrderPrice(int nOrderPrice)
        {
            m_nOrderPrice = nOrderPrice;
        }

        public static implicit operator OMSOrderPrice(int nOrderPrice)
        {
            return (new OMSOrderPrice(nOrderPrice));
        }

        public static implicit operator int(OMSOrderPrice stOMSOrderPrice)
        {
            return stOMSOrderPrice.m_nOrderPrice;
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSOrderPrice)))
            {
                return false;
            }
            else
            {
                return (m_nOrderPrice == ((OMSOrderPrice)obj).m_nOrderPrice);
            }
        }

        public override int GetHashCode()
        {
            return (m_nOrderPrice.GetHashCode());
        }

        public static bool operator ==(OMSOrderPrice stOMSOrderPrice1, OMSOrderPrice stOMSOrderPrice2)
        {
            return ((stOMSOrderPrice1.m_nOrderPrice == stOMSOrderPrice2.m_nOrderPrice) == true);
        }

        public static bool operator !=(OMSOrderPrice stOMSOrderPrice1, OMSOrderPrice stOMSOrderPrice2)
        {
            return ((stOMSOrderPrice1.m_nOrderPrice == stOMSOrderPrice2.m_nOrderPrice) != true);
        }

        /// <summary>
        /// In an unchecked context, int overflow wraps, so int.MaxValue + 1 becomes int.MinValue;
        /// in a checked build it throws OverflowException.
        /// </summary>
        public static OMSOrderPrice operator +(OMSOrderPrice stOMSOrderPrice1, OMSOrderPrice stOMSOrderPrice2)
        {
            int nOrderPrice = (stOMSOrderPrice1.m_nOrderPrice + stOMSOrderPrice2.m_nOrderPrice);

            return (new OMSOrderPrice(nOrderPrice));
        }

        public static OMSOrderPrice operator -(OMSOrderPrice stOMSOrderPrice1, OMSOrderPrice stOMSOrderPrice2)
        {
            int nOrderPrice = (stOMSOrderPrice1.m_nOrderPrice - stOMSOrderPrice2.m_nOrderPrice);

            return (new OMSOrderPrice(nOrderPrice));
        }

        /// <summary>
        /// Products leave the int range quickly: 2000000 * 2000 already exceeds int.MaxValue, which
        /// is 2147483647.
        /// </summary>
        public static OMSOrderPrice operator *(OMSOrderPrice stOMSOrderPrice1, OMSOrderPrice stOMSOrderPrice2)
        {
            int nOrderPrice = (stOMSOrderPrice1.m_nOrderPrice * stOMSOrderPrice2.m_nOrderPrice);

            return (new OMSOrderPrice(nOrderPrice));
        }

        /// <summary>
        /// Integer division truncates toward zero, so 7 / 2 is 3 and -7 / 2 is -3; a zero divisor
        /// throws DivideByZeroException.
        /// </summary>
        public static OMSOrderPrice operator /(OMSOrderPrice stOMSOrderPrice1, OMSOrderPrice stOMSOrderPrice2)
        {
            int nOrderPrice = (stOMSOrderPrice1.m_nOrderPrice / stOMSOrderPrice2.m_nOrderPrice);

            return (new OMSOrderPrice(nOrderPrice));
        }

        public override string ToString()
        {
            return (String.Format("{0}", m_nOrderPrice));
        }

        #region IDBInterface Members

        /// <summary>
        /// An int with no format string has no group separators, so the text is plain digits with
        /// an optional minus.
        /// </summary>
        public string ToDBString()
        {
            return (m_nOrderPrice.ToString());
        }

        #endregion
    }

    /// <summary>
    /// Holds a symbol cut to at most 10 characters, embedded inline when marshalled; a default
    /// instance holds null, which its string conversions turn into an empty string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSSymbol : IDBInterface
    {
        private const int m_nCapacity = 10;	// Remember that the string has to be null terminating, so 10+1 bytes are required
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
		private string m_sAssetUnderlying;

        public static int Length
        {
            get { return (m_nCapacity); }
        }

        /// <summary>
        /// Keeps the first 10 characters, so "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ"; null throws
        /// NullReferenceException.
        /// </summary>
        public OMSSymbol(string sAssetUnderlying)
        {
            m_sAssetUnderlying = sAssetUnderlying.Substring(0, Math.Min(sAssetUnderlying.Length, m_nCapacity));
        }

        public OMSSymbol(char[] sAssetUnderlying)
        {
            m_sAssetUnderlying = new string(sAssetUnderlying, 0, Math.Min(sAssetUnderlying.Length, m_nCapacity));
        }

        public static implicit operator OMSSymbol(string sAssetUnderlying)
        {
            return (new OMSSymbol(sAssetUnderlying));
        }

        public static implicit operator OMSSymbol(char[] sAssetUnderlying)
        {
            return (new OMSSymbol(sAssetUnderlying));
        }

        public static implicit operator string (OMSSymbol stOMSSymbol)
        {
            if (stOMSSymbol.m_sAssetUnderlying != null)
                return (stOMSSymbol.m_sAssetUnderlying);
            else
                return (string.Empty);
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSSymbol)))
            {
                return false;
            }
            else
            {
                return (m_sAssetUnderlying == ((OMSSymbol)obj).m_sAssetUnderlying);
            }
        }

        public override int GetHashCode()
        {
            if (m_sAssetUnderlying != null)
                return (m_sAssetUnderlying.GetHashCode());
            else
                return (0);            
        }

        public static bool operator ==(OMSSymbol stOMSSymbol1, OMSSymbol stOMSSymbol2)
        {
            return ((stOMSSymbol1.m_sAssetUnderlying == stOMSSymbol2.m_sAssetUnderlying) == true);
        }

        /// <summary>
        /// Ordinal equality with a raw string that is not truncated, so a 12-character string never
        /// matches a stored symbol.
        /// </summary>
        public static bool operator ==(OMSSymbol stOMSSymbol, string sAssetUnderlying)
        {
            return ((stOMSSymbol.m_sAssetUnderlying == sAssetUnderlying) == true);
        }

        public static bool operator !=(OMSSymbol stOMSSymbol1, OMSSymbol stOMSSymbol2)
        {
            return ((stOMSSymbol1.m_sAssetUnderlying != stOMSSymbol2.m_sAssetUnderlying) == true);
        }

        public static bool operator !=(OMSSymbol stOMSSymbol, string sAssetUnderlying)
        {
            return ((stOMSSymbol.m_sAssetUnderlying != sAssetUnderlying) == true);
        }

        public override string ToString()
        {
            if (m_sAssetUnderlying != null)
                return (m_sAssetUnderlying);
            else
                return (string.Empty);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sAssetUnderlying != null)
                return (m_sAssetUnderlying);
            else
                return (string.Empty);
        }

        #endregion
    }

    /// <summary>
    /// Holds an area identifier as 50 raw bytes, marshalled inline as a fixed byte array, and
    /// exposes it as text through StringConversion. Equality, hashing, ordering and the string
    /// forms all go through that conversion, so two instances are equal when their converted
    /// strings match, even if their arrays are different objects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSAreaID : IDBInterface, IUniqueKey, IComparable, IConvertible
    {
        private const	int m_nCapacity = 50;

        /// <summary>
        /// Public and a reference type: copying the struct copies only the reference, so copies
        /// share the bytes and a write through one copy's indexer is seen by the others. A default
        /// instance has a null array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = m_nCapacity)]
        public byte[] m_ByteArray;

        public static int Length
        {
            get { return (m_nCapacity); }
        }

        /// <summary>
        /// Both directions go through Methods.Instance, with the capacity passed in on set; the
        /// array is the only stored state.
        /// </summary>
        public string StringConversion
        {
            get
            {
                return (Methods.Instance.ConvertToString(m_ByteArray));
            }
            set
            {
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
        }

        /// <summary>
        /// Allocates the 50-byte array and then passes it by ref, with the name and the capacity,
        /// to ConvertToByteArray; the ref lets that call replace the array.
        /// </summary>
        public OMSAreaID(string sAreaName)
        {
            m_ByteArray = new byte[Length];

            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sAreaName, m_nCapacity);
        }

        public static implicit operator OMSAreaID(string sAreaName)
        {
            return (new OMSAreaID(sAreaName));
        }

        /// <summary>
        /// Reads or writes single raw bytes, and indexes outside 0 to 49 throw
        /// IndexOutOfRangeException. A write changes what StringConversion returns and so the hash,
        /// so an instance changed while used as a dictionary key may no longer be found there.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                try
                {
                    return (m_ByteArray[index]);
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
        }

        public static implicit operator string(OMSAreaID stOMSAreaName)
        {
            return (stOMSAreaName.StringConversion);
        }

        /// <summary>
        /// Hashes the converted string, which keeps hashing in line with Equals, since Equals also
        /// compares converted strings.
        /// </summary>
        public override int GetHashCode()
        {
            return (StringConversion.GetHashCode());
        }

        /// <summary>
        /// string.Equals here is an ordinal comparison of the two converted texts.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSAreaID)))
            {
                return false;
            }
            else
            {
                return (this.StringConversion.Equals(((OMSAreaID)obj).StringConversion));
            }
        }

        public static bool operator ==(OMSAreaID stOMSAreaName1, OMSAreaID stOMSAreaName2)
        {
            return ((stOMSAreaName1.Equals(stOMSAreaName2)) == true);
        }

        /// <summary>
        /// A null right-hand string never matches, because string.Equals(null) on a non-null string
        /// returns false.
        /// </summary>
        public static bool operator ==(OMSAreaID stOMSAreaName, string sAreaName)
        {
            return ((stOMSAreaName.StringConversion.Equals(sAreaName)) == true);
        }

        public static bool operator !=(OMSAreaID stOMSAreaName1, OMSAreaID stOMSAreaName2)
        {
            return ((stOMSAreaName1.Equals(stOMSAreaName2)) != true);
        }

        public static bool operator !=(OMSAreaID stOMSAreaName, string sAreaName)
        {
            return ((stOMSAreaName.StringConversion.Equals(sAreaName)) != true);
        }

        public override string ToString()
        {
            return (StringConversion);
        }

        public static OMSAreaID Parse(string sAreaName)
        {
            return new OMSAreaID(sAreaName);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return (StringConversion);
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// obj must be a boxed OMSAreaID, so anything else throws InvalidCastException and null
        /// throws NullReferenceException; the order follows the current culture's string
        /// comparison.
        /// </summary>
        public int CompareTo(Object obj)
        {
            return (this.StringConversion.CompareTo(((OMSAreaID)obj).StringConversion));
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
        /// string.ToString(provider) returns the string itself, so the provider has no effect.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return StringConversion.ToString(provider);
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

    /// <summary>
    /// Uses the same byte-array scheme as OMSAreaID with a 10-byte capacity: the text is kept only
    /// as bytes converted through Methods.Instance, and equality, hashing and ordering go through
    /// the converted string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct OMSAdhocChargeID : IDBInterface, IUniqueKey, IComparable, IConvertible
    {
        private const int m_nCapacity = 10;	

        /// <summary>
        /// Copies of the struct share this array, and a default instance holds null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = m_nCapacity)]
        public byte[] m_ByteArray;

        public static int Length
        {
            get { return (m_nCapacity); }
        }

        public string StringConversion
        {
            get
            {
                return (Methods.Instance.ConvertToString(m_ByteArray));
            }
            set
            {
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
        }

        /// <summary>
        /// Allocates 10 bytes and passes them by ref, with the capacity, to the converter, which
        /// may replace the array.
        /// </summary>
        public OMSAdhocChargeID(string sAdhocChargeID)
        {
            m_ByteArray = new byte[Length];

            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sAdhocChargeID, m_nCapacity);
        }

        public static implicit operator OMSAdhocChargeID(string sAdhocChargeID)
        {
            return (new OMSAdhocChargeID(sAdhocChargeID));
        }

        /// <summary>
        /// Valid indexes are 0 to 9; a byte write changes the converted string, and so the hash and
        /// equality of this instance and of every copy sharing the array.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                try
                {
                    return (m_ByteArray[index]);
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
        }

        public static implicit operator string(OMSAdhocChargeID stOMSAdhocChargeID)
        {
            return (stOMSAdhocChargeID.StringConversion);
        }

        public override int GetHashCode()
        {
            return (StringConversion.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is OMSAdhocChargeID)))
            {
                return false;
            }
            else
            {
                return (this.StringConversion.Equals(((OMSAdhocChargeID)obj).StringConversion));
            }
        }

        public static bool operator ==(OMSAdhocChargeID stOMSAdhocChargeID1, OMSAdhocChargeID stOMSAdhocChargeID2)
        {
            return ((stOMSAdhocChargeID1.Equals(stOMSAdhocChargeID2)) == true);
        }

        /// <summary>
        /// Compares the converted text ordinally with a raw string; a null string gives false here
        /// and true for !=.
        /// </summary>
        public static bool operator ==(OMSAdhocChargeID stOMSAdhocChargeID, string sAdhocChargeID)
        {
            return ((stOMSAdhocChargeID.StringConversion.Equals(sAdhocChargeID)) == true);
        }

        public static bool operator !=(OMSAdhocChargeID stOMSAdhocChargeID1, OMSAdhocChargeID stOMSAdhocChargeID2)
        {
            return ((stOMSAdhocChargeID1.Equals(stOMSAdhocChargeID2)) != true);
        }

        public static bool operator !=(OMSAdhocChargeID stOMSAdhocChargeID, string sAdhocChargeID)
        {
            return ((stOMSAdhocChargeID.StringConversion.Equals(sAdhocChargeID)) != true);
        }

        public override string ToString()
        {
            return (StringConversion);
        }

        public static OMSAdhocChargeID Parse(string sAdhocChargeID)
        {
            return new OMSAdhocChargeID(sAdhocChargeID);
        }

        #region IDBInterface Members

        public string ToDBString()
        {
            return (StringConversion);
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Requires a boxed OMSAdhocChargeID, and ordering uses the current culture's string
        /// comparison.
        /// </summary>
        public int CompareTo(Object obj)
        {
            return (this.StringConversion.CompareTo(((OMSAdhocChargeID)obj).StringConversion));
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
            // The provider has no effect, because a string's ToString(provider) returns the string
            // itself.
            return StringConversion.ToString(provider);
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
