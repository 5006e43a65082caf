/*
 * Wraps an int thread id so it keeps its own type while converting to and from int implicitly.
 * Equality and hashing use only the wrapped int, and ToDBString writes it as plain digits.
 */
using System;

namespace DataTypes
{
	[Serializable]
	public struct OMSThreadID : IDBInterface
	{
		private int m_nThreadId;
		public OMSThreadID(int nThreadId)
		{
			m_nThreadId = nThreadId;
		}
		//Casts int to OMSThreadID
		public static implicit operator OMSThreadID(int nThreadId)
		{
			return new OMSThreadID(nThreadId);
		}
		//Casts OMSThreadID to int
		public static implicit operator int(OMSThreadID stOMSThreadID)
		{
			return stOMSThreadID.m_nThreadId;
		}
		public override bool Equals(object obj)
		{
			// A boxed int with the same value is not equal, because only the OMSThreadID type
			// passes this test.
			if (obj == null || !(obj is OMSThreadID))
			{
				return false;
			}
			return m_nThreadId == ((OMSThreadID)obj).m_nThreadId;
		}
		public override int GetHashCode()
		{
			return m_nThreadId.GetHashCode();
		}
		public static bool operator == (OMSThreadID stOMSThreadID1, OMSThreadID stOMSThreadID2)
		{
			return (stOMSThreadID1.m_nThreadId == stOMSThreadID2.m_nThreadId);
		}
		public static bool operator != (OMSThreadID stOMSThreadID1, OMSThreadID stOMSThreadID2)
		{
			return !(stOMSThreadID1.m_nThreadId == stOMSThreadID2.m_nThreadId);
		}
		public override string ToString()
		{
			return String.Format("{0}", m_nThreadId);
		}
		public string ToDBString ()
		{
			return m_nThreadId.ToString();
		}
	}
}
