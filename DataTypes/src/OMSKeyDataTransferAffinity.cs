/*
 * Wraps a 16-bit affinity value in a serializable struct that converts implicitly to and from
 * short. Equality, hashing, ToString and ToDBString all work on the wrapped number, and both text
 * forms give the plain decimal value, so for example -5 becomes "-5".
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSKeyDataTransferAffinity.cs
    /// </summary>
	[System.Serializable]
	public struct OMSKeyDataTransferAffinity : IDBInterface
    {
        /// <summary>
        /// This is the only state; a default instance holds 0.
        /// </summary>
        private short m_nKeyDataTransferAffinity;

        public OMSKeyDataTransferAffinity(short nKeyDataTransferAffinity)
        {
            m_nKeyDataTransferAffinity = nKeyDataTransferAffinity;
        }

        public static implicit operator OMSKeyDataTransferAffinity(short nKeyDataTransferAffinity)
        {
            return new OMSKeyDataTransferAffinity(nKeyDataTransferAffinity);
        }

        public static implicit operator short(OMSKeyDataTransferAffinity omsPort)
        {
            return omsPort.m_nKeyDataTransferAffinity;
        }

        #region Overidden Methods
        /// <summary>
        /// The is check rejects null and boxed plain shorts, so Equals((object)(short)3) is false
        /// even when the instance holds 3, although == with 3 is true after the implicit
        /// conversion.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSKeyDataTransferAffinity))
                return false;
            else
                return m_nKeyDataTransferAffinity == ((OMSKeyDataTransferAffinity)obj).m_nKeyDataTransferAffinity;
        }

        public override int GetHashCode()
        {
            return m_nKeyDataTransferAffinity.GetHashCode();
        }

		public static bool operator ==(OMSKeyDataTransferAffinity omsKeyDataTransferAffinity1, OMSKeyDataTransferAffinity omsKeyDataTransferAffinity2)
        {
            return omsKeyDataTransferAffinity1.m_nKeyDataTransferAffinity == omsKeyDataTransferAffinity2.m_nKeyDataTransferAffinity;
        }

		public static bool operator !=(OMSKeyDataTransferAffinity omsKeyDataTransferAffinity1, OMSKeyDataTransferAffinity omsKeyDataTransferAffinity2)
        {
            return !(omsKeyDataTransferAffinity1.m_nKeyDataTransferAffinity == omsKeyDataTransferAffinity2.m_nKeyDataTransferAffinity);
        }

        /// <summary>
        /// string.Format with {0} yields the same decimal text as ToDBString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", m_nKeyDataTransferAffinity);
        }

        #endregion

        #region IDBInterface Members

        public string ToDBString()
        {
            return m_nKeyDataTransferAffinity.ToString();
        }
        #endregion
    }
}
