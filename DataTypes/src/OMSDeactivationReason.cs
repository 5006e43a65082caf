/*
 * Stores a deactivation reason as a string of at most 128 characters, marshaled as a fixed inline
 * character field of 129. Strings and character arrays convert implicitly into the struct and are
 * truncated by the constructors; the struct converts back to string, mapping the null default to
 * string.Empty. Equality, the string comparison operators and hashing work on the stored string
 * directly, by ordinal comparison.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSDeactivationReason.cs
    /// </summary>
	[System.Serializable]
	public struct OMSDeactivationReason : IDBInterface
    {
        /// <summary>
        /// This is the cap applied by both constructors; the marshaling SizeConst of 129 is this
        /// value plus one, so the two change together.
        /// </summary>
        private const int m_nCapacity = 128;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr,SizeConst=129)]
		private string  m_sDeactivationReason;

		public static int Length 
		{ 
			get 
			{
				return OMSDeactivationReason.m_nCapacity; 
			}
		}

        public OMSDeactivationReason(string sDeactivationReason)
        {
            // A 200-character reason keeps its first 128 characters and shorter text is stored
            // unchanged; a null argument throws NullReferenceException.
            m_sDeactivationReason = sDeactivationReason.Substring(0, Math.Min(sDeactivationReason.Length, m_nCapacity));
        }

		public OMSDeactivationReason(char[] sDeactivationReason)
		{
			m_sDeactivationReason = new String(sDeactivationReason, 0, Math.Min(sDeactivationReason.Length, m_nCapacity));
		}

		public static implicit operator OMSDeactivationReason(string sDeactivationReason)
        {
            return new OMSDeactivationReason(sDeactivationReason);
        }

		public static implicit operator OMSDeactivationReason(char[] sDeactivationReason)
		{
			return new OMSDeactivationReason(sDeactivationReason);
		}

		/// <summary>
		/// Maps the null field of a default instance to string.Empty so callers never receive null
		/// from this conversion.
		/// </summary>
		public static implicit operator string(OMSDeactivationReason stOMSDeactivationReason)
        {
            if (stOMSDeactivationReason.m_sDeactivationReason != null)
                return stOMSDeactivationReason.m_sDeactivationReason;
            else
                return string.Empty;
        }

        #region Overidden Methods
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSDeactivationReason))
                return false;
            else
                return m_sDeactivationReason == ((OMSDeactivationReason)obj).m_sDeactivationReason;
        }

        /// <summary>
        /// Yields 0 for a null field, matching Equals, which treats two null fields as equal.
        /// </summary>
        public override int GetHashCode()
        {
            if (m_sDeactivationReason != null)
                return m_sDeactivationReason.GetHashCode();

            return 0;
        }

		public static bool operator ==(OMSDeactivationReason stOMSDeactivationReason1, OMSDeactivationReason stOMSDeactivationReason2)
        {
            return stOMSDeactivationReason1.m_sDeactivationReason == stOMSDeactivationReason2.m_sDeactivationReason;
        }

		/// <summary>
		/// Compares the stored field rather than the string conversion, so a default instance
		/// equals a null string but not string.Empty.
		/// </summary>
		public static bool operator ==(OMSDeactivationReason stOMSDeactivationReason, string sDeactivationReason)
        {
            return stOMSDeactivationReason.m_sDeactivationReason == sDeactivationReason;
        }

		public static bool operator !=(OMSDeactivationReason stOMSDeactivationReason1, OMSDeactivationReason stOMSDeactivationReason2)
        {
            return stOMSDeactivationReason1.m_sDeactivationReason != stOMSDeactivationReason2.m_sDeactivationReason;
        }

		public static bool operator !=(OMSDeactivationReason stOMSDeactivationReason, string sDeactivationReason)
        {
            return stOMSDeactivationReason.m_sDeactivationReason != sDeactivationReason;
        }

        public override string ToString()
        {
            if (m_sDeactivationReason != null)
                return m_sDeactivationReason;
            else
                return string.Empty;
        }

        #endregion

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sDeactivationReason != null)
                return m_sDeactivationReason;
            else
                return string.Empty;
        }
        #endregion
    }
}
