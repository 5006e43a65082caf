/*
 * Wraps a short as a serializable value type with implicit conversions both ways, value equality
 * and database text through ToDBString. Equals, ==, != and GetHashCode all work on the single
 * short field, so two instances are equal exactly when their numbers are equal, and a default
 * instance holds 0.
 */
using System;

namespace DataTypes
{
	/// <summary>
	/// Assumptions : OMSBroadcastServerType class is immutable.
	/// </summary>
	[Serializable]
	public struct OMSBroadcastServerType : IDBInterface
	{
		/// <summary>
		/// The only state, set once by the constructor and never changed afterwards, which is what
		/// keeps the struct immutable.
		/// </summary>
		short m_nBroadcastServerType;

		public OMSBroadcastServerType(short nBroadcastServerType)
		{
			m_nBroadcastServerType = nBroadcastServerType;
		}

		public static implicit operator OMSBroadcastServerType(short nBroadcastServerType)
		{
			return new OMSBroadcastServerType(nBroadcastServerType);
		}

		public static implicit operator short(OMSBroadcastServerType stOMSBroadcastServerType)
		{
			return stOMSBroadcastServerType.m_nBroadcastServerType;
		}

		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSBroadcastServerType))
			{
				return false;
			}

			return (m_nBroadcastServerType == ((OMSBroadcastServerType)obj).m_nBroadcastServerType);
		}

		public override int GetHashCode()
		{
			return m_nBroadcastServerType.GetHashCode();
		}

		public static bool operator == (OMSBroadcastServerType stOMSBroadcastServerType1, OMSBroadcastServerType stOMSBroadcastServerType2) 
		{
			return (stOMSBroadcastServerType1.m_nBroadcastServerType == stOMSBroadcastServerType2.m_nBroadcastServerType);
		}

		public static bool operator != (OMSBroadcastServerType stOMSBroadcastServerType1, OMSBroadcastServerType stOMSBroadcastServerType2) 
		{
			return !(stOMSBroadcastServerType1.m_nBroadcastServerType == stOMSBroadcastServerType2.m_nBroadcastServerType);
		}

		public override string ToString()
		{
			return string.Format("{0}", m_nBroadcastServerType);
		}

        /// <summary>
        /// Gives the same decimal text as ToString, so 7 becomes "7".
        /// </summary>
        public string ToDBString()
        {
            return m_nBroadcastServerType.ToString();
        }
	}

}
