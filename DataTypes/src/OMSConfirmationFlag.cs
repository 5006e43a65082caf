/*
 * Wraps a 16-bit confirmation flag as a value type that converts implicitly to and from short,
 * compares by numeric value, and gives that number as decimal text for both display and database
 * use.
 */
using System;

namespace DataTypes
{
    [Serializable]
    public struct OMSConfirmationFlag : IDBInterface
    {
        #region Private Data
        /// <summary>
        /// Any short is accepted. No set of allowed flag values is checked here.
        /// </summary>
        private short m_nConfirmationFlag;
        #endregion

        #region Constructors
        public OMSConfirmationFlag(short nConfirmationFlag)
        {
            m_nConfirmationFlag = nConfirmationFlag;
        }
        #endregion

        #region Conversion Methods
        /// <summary>
        /// Implicit, so a short literal or variable can be passed wherever this type is expected.
        /// An int needs an explicit cast to short first.
        /// </summary>
        public static implicit operator OMSConfirmationFlag(short nConfirmationFlag)
        {
            return new OMSConfirmationFlag(nConfirmationFlag);
        }

        public static implicit operator short(OMSConfirmationFlag stOMSConfirmationFlag)
        {
            return stOMSConfirmationFlag.m_nConfirmationFlag;
        }
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSConfirmationFlag))
            {
                return false;
            }

            return (m_nConfirmationFlag == ((OMSConfirmationFlag)obj).m_nConfirmationFlag);
        }

        public override int GetHashCode()
        {
            return m_nConfirmationFlag.GetHashCode();
        }

        public static bool operator ==(OMSConfirmationFlag stOMSConfFlag1, OMSConfirmationFlag stOMSConfFlag2)
        {
            return (stOMSConfFlag1.m_nConfirmationFlag == stOMSConfFlag2.m_nConfirmationFlag);
        }

        public static bool operator !=(OMSConfirmationFlag stOMSConfFlag1, OMSConfirmationFlag stOMSConfFlag2)
        {
            return !(stOMSConfFlag1.m_nConfirmationFlag == stOMSConfFlag2.m_nConfirmationFlag);
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            // Both this and ToDBString format with the current culture, so they give the same
            // text.
            return string.Format("{0}", m_nConfirmationFlag);
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            return m_nConfirmationFlag.ToString();
        }
        #endregion
    }
}
