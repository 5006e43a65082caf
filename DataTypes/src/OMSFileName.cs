/*
 * Holds a text value in a fixed 520-byte array and shows it to callers as a string. The array is
 * laid out inline when the struct is marshaled. Each string view is rebuilt from the bytes by
 * Methods.Instance: the property, both string conversions, ToString and ToDBString. Each
 * assignment writes back through the same helper, with the capacity as its limit. Equality,
 * hashing and ordering all work on that rebuilt string. So two values with the same text match
 * even when their arrays are separate objects.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	public struct OMSFileName : IDBInterface, IComparable, IConvertible 
	{
		/// <summary>
		/// Byte count of the text buffer. It sets both the marshaled array size and the
		/// constructor's allocation, which keeps the two in step.
		/// </summary>
		private const int m_nCapacity = 520;
		
		/// <summary>
		/// ByValArray with SizeConst makes the interop marshaler copy m_nCapacity bytes in place
		/// inside the struct, not a pointer. The field is public, so callers can read or fill the
		/// bytes directly.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,ArraySubType=UnmanagedType.U1, SizeConst=m_nCapacity)]
		public byte[] m_ByteArray;
		
		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}
		
		/// <summary>
		/// No result is cached: each get converts the whole buffer again. Each set passes the array
		/// by ref, so the helper can fill or replace it.
		/// </summary>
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
		/// <summary>
		/// The array is sized to Length before the text is converted into it. A default instance
		/// built without this constructor has a null m_ByteArray.
		/// </summary>
		public OMSFileName(string sRemarks)
		{
			m_ByteArray = new byte[Length];
			Methods.Instance.ConvertToByteArray(ref m_ByteArray,sRemarks,m_nCapacity);
		}
		
		//Casts string to OMSFileName
		public static implicit operator OMSFileName(string sRemarks)
		{
			return new OMSFileName(sRemarks); 
		}

		/// <summary>
		/// Reads or writes one raw byte without any string conversion. An index outside 0 to 519
		/// throws IndexOutOfRangeException, and on a default instance the null array throws
		/// NullReferenceException.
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

		//Casts OMSFileName to string
		public static implicit operator string(OMSFileName stOMSFileName)
		{
			return stOMSFileName.StringConversion; 
		}

		public override int GetHashCode()
		{
			return StringConversion.GetHashCode();
		}
		/// <summary>
		/// Only another OMSFileName can be equal. A plain string passed as object gives false,
		/// because the type test runs before any conversion, while the operator == overload that
		/// takes a string does compare the text.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is OMSFileName))
			{
				return false;
			}
			return StringConversion.Equals(((OMSFileName) obj).StringConversion);
		}
		public static bool operator == (OMSFileName stOMSFileName1, OMSFileName stOMSFileName2)
		{
			return stOMSFileName1.Equals(stOMSFileName2);
		}
		/// <summary>
		/// String.Equals here is ordinal and case-sensitive, and a null string gives false.
		/// </summary>
		public static bool operator == (OMSFileName stOMSFileName ,string sRemarks)
		{
			return stOMSFileName.StringConversion.Equals (sRemarks);
		}
		public static bool operator != (OMSFileName stOMSFileName1, OMSFileName stOMSFileName2)
		{
			return !(stOMSFileName1.Equals(stOMSFileName2));
		}
		public static bool operator != (OMSFileName stOMSFileName ,string sRemarks)
		{
			return !(stOMSFileName.StringConversion.Equals (sRemarks));
		}
		public override string ToString()
		{
			return StringConversion;			
		}
		public static OMSFileName Parse(string sRemarks)
		{
			return new OMSFileName(sRemarks);
		}
		public string ToDBString()
		{
			return StringConversion;
		}
		
		/// <summary>
		/// String.CompareTo orders by the current culture, so sort order can differ from the
		/// ordinal test used for equality. An argument that is not an OMSFileName makes the cast
		/// throw.
		/// </summary>
		public int CompareTo(object obj)
		{
			return	StringConversion.CompareTo(((OMSFileName)obj).StringConversion);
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
	}
	
}
