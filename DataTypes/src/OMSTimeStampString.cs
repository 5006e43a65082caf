/*
 * Holds a 15-byte text value with the same byte-buffer pattern as the other string structs. The
 * inline array is the stored value, and Methods.Instance rebuilds the string for every read,
 * comparison and hash. The text is never read as a date or time here, not even in the IParsable
 * Parse, which ignores its format argument. Ordering and equality are plain string operations on
 * that text.
 */
using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	public struct OMSTimeStampString : IComparable, IConvertible, Common.IParsable<OMSTimeStampString> 
	{
		/// <summary>
		/// 15 bytes sets both the marshaled array size and the constructor's allocation.
		/// </summary>
		private const int m_nCapacity = 15;
		
		[MarshalAs(UnmanagedType.ByValArray,ArraySubType=UnmanagedType.U1 , SizeConst=m_nCapacity)]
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
				Methods.Instance.ConvertToByteArray(ref m_ByteArray,value,m_nCapacity);
			}
			}
		public OMSTimeStampString(string sRemarks)
		{
			m_ByteArray = new byte[Length];
			Methods.Instance.ConvertToByteArray(ref m_ByteArray,sRemarks,m_nCapacity);
		}
		
		//Casts string to OMSTimeStampString
		public static implicit operator OMSTimeStampString(string sRemarks)
		{
			return new OMSTimeStampString(sRemarks); 
		}

		/// <summary>
		/// Raw byte access that bypasses the string conversion. A valid index runs from 0 to 14,
		/// and a default instance's null array throws on any index.
		/// </summary>
		public Byte this[int index]
		{
			get 
			{
				try 
				{
					return m_ByteArray[index]; 
				}
				catch(Exception objException) 
				{
					throw objException;
				}
			}
			set 
			{
				try 
				{
					m_ByteArray[index] = value; 
				}
				catch(Exception objException) 
				{
					throw objException;
				}
			}
		}

		//Casts OMSTimeStampString to string
		public static implicit operator string(OMSTimeStampString stOMSTimeStampString)
		{
			return stOMSTimeStampString.StringConversion; 
		}

		public override int GetHashCode()
		{
			return StringConversion.GetHashCode();
		}
		/// <summary>
		/// Only another OMSTimeStampString can be equal. A plain string passed as object gives
		/// false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is OMSTimeStampString))
			{
				return false;
			}
			return StringConversion.Equals(((OMSTimeStampString) obj).StringConversion);
		}
		public static bool operator == (OMSTimeStampString stOMSTimeStampString1, OMSTimeStampString stOMSTimeStampString2)
		{
			return stOMSTimeStampString1.Equals(stOMSTimeStampString2);
		}
		/// <summary>
		/// Ordinal, case-sensitive comparison of the rebuilt text, and a null string gives false.
		/// </summary>
		public static bool operator == (OMSTimeStampString stOMSTimeStampString ,string sRemarks)
		{
			return stOMSTimeStampString.StringConversion.Equals (sRemarks);
		}
		public static bool operator != (OMSTimeStampString stOMSTimeStampString1, OMSTimeStampString stOMSTimeStampString2)
		{
			return !(stOMSTimeStampString1.Equals(stOMSTimeStampString2));
		}
		public static bool operator != (OMSTimeStampString stOMSTimeStampString ,string sRemarks)
		{
			return !(stOMSTimeStampString.StringConversion.Equals (sRemarks));
		}
		public override string ToString()
		{
			return StringConversion;			
		}
		public static OMSTimeStampString Parse(string sRemarks)
		{
			return new OMSTimeStampString(sRemarks);
		}
		/// <summary>
		/// ToDBString is a plain member here, since this struct does not list IDBInterface among
		/// its interfaces.
		/// </summary>
		public string ToDBString()
		{
			return StringConversion;
		}
		
		/// <summary>
		/// Culture-sensitive string order: two texts sort by their characters, not by any time they
		/// might name. An argument of another type makes the cast throw.
		/// </summary>
		public int CompareTo(object obj)
		{
			return	StringConversion.CompareTo(((OMSTimeStampString)obj).StringConversion);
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
		
		public string ToString(IFormatProvider provider)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public object ToType(System.Type conversionType, IFormatProvider provider)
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
		/// Required by Common.IParsable. It does not read this, ignores formatString and passes the
		/// text straight to the constructor.
		/// </summary>
		public OMSTimeStampString Parse(string parseString, string formatString)
		{
			return new OMSTimeStampString(parseString);
		}
	}
	
}
