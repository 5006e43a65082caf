/*
 * Wraps an int record count as a serializable value type with implicit conversions to and from
 * int, value equality, the four arithmetic operators and database text. Each operator works on the
 * raw ints and wraps the result in a new instance, so values never change after construction.
 */
using System;

namespace DataTypes
{
	/// <summary>
	/// Assumptions : OMSNumberOfRecords class is immutable.
	/// </summary>
	[Serializable]
	public struct OMSNumberOfRecords : IDBInterface
	{
		/// <summary>
		/// Sole state; a default instance counts 0 records.
		/// </summary>
		int m_nNoOfRecords;

		public OMSNumberOfRecords(int nNoOfRecords)
		{
			m_nNoOfRecords = nNoOfRecords;
		}

		public static implicit operator OMSNumberOfRecords(int nNoOfRecords)
		{
			return new OMSNumberOfRecords(nNoOfRecords);
		}

		public static implicit operator int(OMSNumberOfRecords stOMSNumberOfRecords)
		{
			return stOMSNumberOfRecords.m_nNoOfRecords;
		}

		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSNumberOfRecords))
			{
				return false;
			}

			return (m_nNoOfRecords == ((OMSNumberOfRecords)obj).m_nNoOfRecords);
		}

		public override int GetHashCode()
		{
			return m_nNoOfRecords.GetHashCode();
		}

		public static bool operator == (OMSNumberOfRecords stOMSNoOfRec1, OMSNumberOfRecords stOMSNoOfRec2) 
		{
			return (stOMSNoOfRec1.m_nNoOfRecords == stOMSNoOfRec2.m_nNoOfRecords);
		}

		public static bool operator != (OMSNumberOfRecords stOMSNoOfRec1, OMSNumberOfRecords stOMSNoOfRec2) 
		{
			return !(stOMSNoOfRec1.m_nNoOfRecords == stOMSNoOfRec2.m_nNoOfRecords);
		}

		public static OMSNumberOfRecords operator + (OMSNumberOfRecords stOMSNoOfRec1, OMSNumberOfRecords stOMSNoOfRec2) 
		{
			int nNoOfRecords = stOMSNoOfRec1.m_nNoOfRecords + stOMSNoOfRec2.m_nNoOfRecords;
			return new OMSNumberOfRecords(nNoOfRecords);
		}

		/// <summary>
		/// Nothing keeps the count non-negative: 3 - 5 gives a value holding -2.
		/// </summary>
		public static OMSNumberOfRecords operator - (OMSNumberOfRecords stOMSNoOfRec1, OMSNumberOfRecords stOMSNoOfRec2) 
		{
			int nNoOfRecords = stOMSNoOfRec1.m_nNoOfRecords - stOMSNoOfRec2.m_nNoOfRecords;
			return new OMSNumberOfRecords(nNoOfRecords);
		}

		public static OMSNumberOfRecords operator * (OMSNumberOfRecords stOMSNoOfRec1, OMSNumberOfRecords stOMSNoOfRec2) 
		{
			int nNoOfRecords = stOMSNoOfRec1.m_nNoOfRecords * stOMSNoOfRec2.m_nNoOfRecords;
			return new OMSNumberOfRecords(nNoOfRecords);
		}

		/// <summary>
		/// Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3; a zero
		/// divisor throws DivideByZeroException.
		/// </summary>
		public static OMSNumberOfRecords operator / (OMSNumberOfRecords stOMSNoOfRec1, OMSNumberOfRecords stOMSNoOfRec2) 
		{
			int nNoOfRecords = stOMSNoOfRec1.m_nNoOfRecords / stOMSNoOfRec2.m_nNoOfRecords;
			return new OMSNumberOfRecords(nNoOfRecords);
		}

		public override string ToString()
		{
			return string.Format("{0}", m_nNoOfRecords);
		}

        /// <summary>
        /// Same digits as ToString, so 42 gives "42".
        /// </summary>
        public string ToDBString()
        {
            return m_nNoOfRecords.ToString();
        }
	}
}
