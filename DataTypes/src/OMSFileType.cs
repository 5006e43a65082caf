/*
 * Uses the same byte-backed text pattern with a 25-byte buffer. The bytes are the stored value,
 * and every string view, comparison and hash is rebuilt from them by Methods.Instance. Assignments
 * write back through the same helper, with the capacity as its limit.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	public struct OMSFileType : IDBInterface, IComparable
	{
		/// <summary>
		/// The 25-byte capacity fixes both the marshaled array size and the array the constructor
		/// allocates.
		/// </summary>
		private const int m_nCapacity = 25;
		
		[MarshalAs(UnmanagedType.ByValArray,ArraySubType=UnmanagedType.U1, SizeConst=m_nCapacity)]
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
		public OMSFileType(string sRemarks)
		{
			m_ByteArray = new byte[Length];
			Methods.Instance.ConvertToByteArray(ref m_ByteArray,sRemarks,m_nCapacity);
		}
		
		//Casts string to OMSFileType
		public static implicit operator OMSFileType(string sRemarks)
		{
			return new OMSFileType(sRemarks); 
		}

		/// <summary>
		/// Raw byte access that bypasses the string conversion. A valid index runs from 0 to 24,
		/// and a default instance has a null array, so any index throws.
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

		//Casts OMSFileType to string
		public static implicit operator string(OMSFileType stOMSFileType)
		{
			return stOMSFileType.StringConversion; 
		}

		public override int GetHashCode()
		{
			return StringConversion.GetHashCode();
		}
		/// <summary>
		/// Only another OMSFileType can be equal. A string passed as object gives false even when
		/// the text matches.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is OMSFileType))
			{
				return false;
			}
			return StringConversion.Equals(((OMSFileType) obj).StringConversion);
		}
		public static bool operator == (OMSFileType stOMSFileType1, OMSFileType stOMSFileType2)
		{
			return stOMSFileType1.Equals(stOMSFileType2);
		}
		/// <summary>
		/// Ordinal, case-sensitive comparison of the rebuilt text, and a null string gives false.
		/// </summary>
		public static bool operator == (OMSFileType stOMSFileType ,string sRemarks)
		{
			return stOMSFileType.StringConversion.Equals (sRemarks);
		}
		public static bool operator != (OMSFileType stOMSFileType1, OMSFileType stOMSFileType2)
		{
			return !(stOMSFileType1.Equals(stOMSFileType2));
		}
		public static bool operator != (OMSFileType stOMSFileType ,string sRemarks)
		{
			return !(stOMSFileType.StringConversion.Equals (sRemarks));
		}
		public override string ToString()
		{
			return StringConversion;			
		}
		public static OMSFileType Parse(string sRemarks)
		{
			return new OMSFileType(sRemarks);
		}
		public string ToDBString()
		{
			return StringConversion;
		}
		
		/// <summary>
		/// Culture-sensitive ordering, unlike the ordinal equality. The argument must be an
		/// OMSFileType, or the cast throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			return	StringConversion.CompareTo(((OMSFileType)obj).StringConversion);
		}
		
		
	}
	
}
