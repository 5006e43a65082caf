/*
 * Wraps an int logon count in a serializable value type that converts to and from int implicitly
 * and that equates, hashes, orders and prints exactly as that int does.
 */
using System;

namespace DataTypes
{
	/// <summary>
	/// Number of logons, convertible to and from int implicitly; grids right-align its columns.
	/// </summary>
	[Serializable]
	public struct OMSLogonCount : IComparable
	{
		private int m_nCount;

		public OMSLogonCount(int nCount)
		{
			m_nCount = nCount;
		}

		public static implicit operator OMSLogonCount(int nCount)
		{
			return new OMSLogonCount(nCount);
		}

		public static implicit operator int(OMSLogonCount stLogonCount)
		{
			return stLogonCount.m_nCount;
		}

		public override bool Equals(object obj)
		{
			// Only another OMSLogonCount can be equal; a boxed int of the same value is not.
			return obj is OMSLogonCount && m_nCount == ((OMSLogonCount)obj).m_nCount;
		}

		public override int GetHashCode()
		{
			return m_nCount.GetHashCode();
		}

		public override string ToString()
		{
			return m_nCount.ToString();
		}

		public int CompareTo(object obj)
		{
			// Null or any other type, even a boxed int, throws instead of being ordered.
			if (!(obj is OMSLogonCount))
				throw new InvalidCastException("object is not a OMSLogonCount.");
			return m_nCount.CompareTo(((OMSLogonCount)obj).m_nCount);
		}
	}
}
