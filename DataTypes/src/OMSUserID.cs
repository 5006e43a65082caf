/*
 * Wraps an int user id with implicit conversions to and from int, so it can stand in for the
 * number while keeping its own type. Equality and hashing use only the int. CompareTo also takes a
 * boxed long. The IConvertible members that return values hand the int to Convert, while
 * ToString(provider) formats it with the provider passed in.
 */
using System;

namespace DataTypes
{
	[Serializable]
	public struct OMSUserID : IDBInterface, IConvertible, Common.IUniqueKey, IComparable
	{
		private int m_nUserID;
		public OMSUserID(int nUserID)
		{
			m_nUserID = nUserID;
		}
		//Casts int to OMSUserID
		public static implicit operator OMSUserID(int nUserID)
		{
			return new OMSUserID(nUserID);
		}
		//Casts OMSUserID to int
		public static implicit operator int(OMSUserID stOMSUserID)
		{
			return stOMSUserID.m_nUserID;
		}
		/// <summary>
		/// A boxed int with the same value is not equal; only an OMSUserID passes the type test.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is OMSUserID))
			{
				return false;
			}
			return m_nUserID == ((OMSUserID)obj).m_nUserID;
		}
		public override int GetHashCode()
		{
			return m_nUserID.GetHashCode();
		}
		public static bool operator == (OMSUserID stOMSUserID1, OMSUserID stOMSUserID2)
		{
			return (stOMSUserID1.m_nUserID == stOMSUserID2.m_nUserID);
		}
		public static bool operator != (OMSUserID stOMSUserID1, OMSUserID stOMSUserID2)
		{
			return !(stOMSUserID1.m_nUserID == stOMSUserID2.m_nUserID);
		}
		public override string ToString()
		{
			return String.Format("{0}", m_nUserID);
		}
		/// <summary>
		/// Int32.Parse uses the current culture. It throws ArgumentNullException for null,
		/// FormatException for non-digits and OverflowException outside the int range.
		/// </summary>
		public static OMSUserID Parse(string sUserID)
		{
			return new OMSUserID(Int32.Parse(sUserID));
		}
		public string ToDBString ()
		{
			return m_nUserID.ToString();
		}
		#region ICompareable Members

		/// <summary>
		/// Accepts an OMSUserID or a boxed long, but not a boxed int: 5 passed as object throws
		/// InvalidCastException, while 5L works. Outside a checked context, the long is narrowed by
		/// dropping its high bits, so 4294967297L compares as 1.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null || (!(obj is OMSUserID) && !(obj is long)))
			{
				throw new InvalidCastException("object is not a OMSUserID.");
			}
			OMSUserID stOMSUserID;
			if (obj is long)
			{
				stOMSUserID = (OMSUserID)(int)(long)obj;
			}
			else
			{
				stOMSUserID = (OMSUserID)obj;
			}
			return m_nUserID.CompareTo(stOMSUserID.m_nUserID);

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
			throw new Exception("The method or operation is not implemented.");
		}
		
		public decimal ToDecimal(IFormatProvider provider)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public double ToDouble(IFormatProvider provider)
		{
			return Convert.ToDouble(m_nUserID);
		}
		
		public short ToInt16(IFormatProvider provider)
		{
			// Convert.ToInt16 throws OverflowException for ids outside -32768 to 32767.
			return Convert.ToInt16(m_nUserID);
		}
		
		public int ToInt32(IFormatProvider provider)
		{
			return Convert.ToInt32(m_nUserID);
		}
		
		public long ToInt64(IFormatProvider provider)
		{
			return Convert.ToInt64(m_nUserID);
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
			// Uses the provider passed in, while ToString() formats with the current culture. A
			// null provider falls back to the current culture.
			return m_nUserID.ToString(provider);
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
	}
}
