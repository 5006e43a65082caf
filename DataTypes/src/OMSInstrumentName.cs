/*
 * Holds an instrument name of up to 6 characters as a struct whose string field marshals to a
 * fixed 7-character inline buffer. Strings and character arrays enter through the constructors or
 * the implicit conversions and are truncated to 6 characters. The string conversion, ToString and
 * ToDBString give back the text, with string.Empty for a default instance. Equality and hashing
 * use ordinal comparison of the stored field, while CompareTo orders by culture-sensitive string
 * comparison, and Parse simply runs the string constructor.
 */
using System;

namespace DataTypes
{
	/// <summary>
	/// Summary description for OMSInstrumentName.cs
	/// </summary>
	[System.Serializable]
	public struct OMSInstrumentName : IDBInterface, IComparable, IConvertible
	{
		/// <summary>
		/// This is the cap on stored characters; the marshaling SizeConst is one more, leaving a
		/// slot for the terminating null.
		/// </summary>
		private const int m_nCapacity = 6;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr,SizeConst=7)]
		private string  m_sInstrName;

		public static int Length 
		{ 
			get 
			{
				return OMSInstrumentName.m_nCapacity; 
			}
		}

		public OMSInstrumentName(string sInstrName)
		{
			// A symbol such as "ABCDEFGH" is stored as "ABCDEF", while a 3-character input is kept
			// as is; null throws NullReferenceException.
			m_sInstrName = sInstrName.Substring(0, Math.Min(sInstrName.Length, m_nCapacity));
		}

		public OMSInstrumentName(char[] sInstrName)
		{
			// Builds the string from at most the first 6 array elements.
			m_sInstrName = new String(sInstrName, 0, Math.Min(sInstrName.Length, m_nCapacity));
		}

		public static implicit operator OMSInstrumentName(string sInstrName)
		{
			return new OMSInstrumentName(sInstrName);
		}

		public static implicit operator OMSInstrumentName(char[] sInstrName)
		{
			return new OMSInstrumentName(sInstrName);
		}

		public static implicit operator string(OMSInstrumentName stOMSInstrumentName)
		{
			if (stOMSInstrumentName.m_sInstrName != null)
				return stOMSInstrumentName.m_sInstrName;
			else
				return string.Empty;
		}

		#region Overidden Methods
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is OMSInstrumentName))
				return false;
			else
				return m_sInstrName == ((OMSInstrumentName)obj).m_sInstrName;
		}

		/// <summary>
		/// Returns 0 for the null field of a default instance, keeping hash codes consistent with
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
			if (m_sInstrName != null)
				return m_sInstrName.GetHashCode();

			return 0;
		}

		/// <summary>
		/// Compares stored fields by ordinal ==, so two default instances are equal, but a default
		/// instance and one made from an empty string are not.
		/// </summary>
		public static bool operator ==(OMSInstrumentName stOMSInstrName1, OMSInstrumentName stOMSInstrName2)
		{
			return stOMSInstrName1.m_sInstrName == stOMSInstrName2.m_sInstrName;
		}

		/// <summary>
		/// Compares the raw field, so a default instance equals a null string but not string.Empty.
		/// </summary>
		public static bool operator ==(OMSInstrumentName stOMSInstrName, string sInstrName)
		{
			return stOMSInstrName.m_sInstrName == sInstrName;
		}

		public static bool operator !=(OMSInstrumentName stOMSInstrName1, OMSInstrumentName stOMSInstrName2)
		{
			return stOMSInstrName1.m_sInstrName != stOMSInstrName2.m_sInstrName;
		}

		public static bool operator !=(OMSInstrumentName stOMSInstrName, string sInstrName)
		{
			return stOMSInstrName.m_sInstrName != sInstrName;
		}

		public override string ToString()
		{
			if (m_sInstrName != null)
				return this.m_sInstrName;
			else
				return string.Empty;
		}

		#endregion

		public static OMSInstrumentName Parse(string sInstrumentName)
		{
			OMSInstrumentName stOMSInstrumentName = new OMSInstrumentName(sInstrumentName);
			return stOMSInstrumentName;
		}

		#region IDBInterface Members

		public string ToDBString()
		{
			if (m_sInstrName != null)
				return m_sInstrName;
			else
				return string.Empty;
		}

		#endregion

		
		#region IComparable Members

		/// <summary>
		/// string.Compare orders by the current culture and puts a null field before any non-null
		/// text; unboxing throws if o is null or not an OMSInstrumentName.
		/// </summary>
		public int CompareTo(object o)
		{

			OMSInstrumentName mys = (OMSInstrumentName) o;
			return string.Compare(this.m_sInstrName, mys.m_sInstrName);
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
            // Goes through ToString() so that a default instance yields string.Empty rather than
            // null, and string.ToString(provider) then returns that same text.
            return this.ToString().ToString(provider);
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
