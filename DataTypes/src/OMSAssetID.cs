/*
 * Wraps a 32-bit integer asset identifier in a serializable value type that converts implicitly to
 * and from int, so callers can pass plain numbers where the struct is expected. Equality, hashing
 * and ordering all use the wrapped integer alone. The two Parse overloads build the value from
 * decimal text or from four bytes of a buffer.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSAssetID.cs
    /// </summary>
	[System.Serializable]
	public struct OMSAssetID : IDBInterface, IComparable
    {
        private int m_nAssetId;

        public OMSAssetID(int nAssetId)
        {
            m_nAssetId = nAssetId;
        }

        public static implicit operator OMSAssetID(int nAssetId)
        {
            return new OMSAssetID(nAssetId);
        }

        public static implicit operator int(OMSAssetID stOMSAssetID)
        {
            return stOMSAssetID.m_nAssetId;
        }

        #region Overidden Methods
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSAssetID))
                return false;
            else
                return m_nAssetId == ((OMSAssetID)obj).m_nAssetId;
        }

        public override int GetHashCode()
        {
            return m_nAssetId.GetHashCode();
        }

		public static bool operator ==(OMSAssetID stOMSAssetID1, OMSAssetID stOMSAssetID2)
        {
            return stOMSAssetID1.m_nAssetId == stOMSAssetID2.m_nAssetId;
        }

		public static bool operator !=(OMSAssetID stOMSAssetID1, OMSAssetID stOMSAssetID2)
        {
            return !(stOMSAssetID1.m_nAssetId == stOMSAssetID2.m_nAssetId);
        }

        public override string ToString()
        {
            return string.Format("{0}", m_nAssetId);
        }

        #endregion

		public static OMSAssetID Parse(string sAssetID)
		{
			OMSAssetID omsID = new OMSAssetID(Int32.Parse(sAssetID));
			return omsID;
		}

		/// <summary>
		/// BitConverter reads four bytes starting at offset in the machine's byte order, so on a
		/// little-endian host the bytes 1,0,0,0 give 1. Offset plus four must not pass the end of
		/// the array, or BitConverter throws.
		/// </summary>
		public static OMSAssetID Parse(byte[] dataBytes, short offset)
		{
			OMSAssetID omsID = new OMSAssetID(BitConverter.ToInt32(dataBytes, offset));
			return omsID;
		}

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nAssetId.ToString();
        }
		#endregion
		
		#region IComparable Members

		public int CompareTo(object o)
		{

			// Unboxing throws on null or on an object that is not an OMSAssetID, so only like
			// values can be compared; the result is always exactly 1, -1 or 0.
			OMSAssetID mys = (OMSAssetID) o;
			if(this.m_nAssetId > mys.m_nAssetId)
				return 1;
			else
				if(this.m_nAssetId < mys.m_nAssetId)
				return -1;
			else
				return 0;
		}

		#endregion
	}
}
