/*
 * Wraps a 64-bit contract number as a value type that converts implicitly to and from Int64 and
 * compares by value. Display text and database text carry the same digits. Sequential layout with
 * one-byte packing lets it marshal as a plain long.
 */
using System;
using System.Runtime.InteropServices;
namespace DataTypes
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct OMSContractID : IDBInterface
    {
        #region Public Members
        /// <summary>
        /// The only field, holding 0 in a default instance. Equality, hashing and both string forms
        /// read only this value.
        /// </summary>
        long m_nContractId;

        #region Constructors
        /// <summary>
        /// Only constructor of the class.
        /// </summary>
        /// <param name="nContractId"></param>
        public OMSContractID(Int64 nContractId)
        {
            m_nContractId = nContractId;
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSContractID(Int64 nContractId)
        {
            return new OMSContractID(nContractId);
        }

        public static implicit operator Int64(OMSContractID stOMSContractID)
        {
            return stOMSContractID.m_nContractId;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSContractID))
            {
                return false;
            }

            return (m_nContractId == ((OMSContractID)obj).m_nContractId);
        }

        public override int GetHashCode()
        {
            // Hashing the long gives equal contract numbers equal hashes, which matches Equals and
            // ==.
            return m_nContractId.GetHashCode();
        }

        public static bool operator ==(OMSContractID stOMSContractID1, OMSContractID stOMSContractID2)
        {
            return stOMSContractID1.m_nContractId == stOMSContractID2.m_nContractId;
        }

        public static bool operator !=(OMSContractID stOMSContractID1, OMSContractID stOMSContractID2)
        {
            return stOMSContractID1.m_nContractId != stOMSContractID2.m_nContractId;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            return string.Format("{0}", m_nContractId);
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            // Uses the current culture's integer formatting, so 42 becomes "42" and negative
            // numbers take that culture's sign.
            return m_nContractId.ToString();
        }
        #endregion
        #endregion //Public Members
    }
}
