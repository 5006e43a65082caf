/*
 * Stores contract-specification text of at most 100 characters in a serializable value type
 * implementing IDBInterface. Both constructors cut longer input to its first 100 characters, and
 * the implicit conversions from string and char arrays route through them, so no instance holds
 * more. A default instance holds null; the string conversion and ToDBString turn it into an empty
 * string, while ToString returns it unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    // Class containing the contract specifications
    [Serializable]
    public struct OMSContractSpecification : IDBInterface
    {
        //Capacity of array
        private const int m_nCapacity = 100;
        /// <summary>
        /// Marshals the text as a fixed inline buffer of 101 characters: the 100 allowed by the
        /// capacity plus one for the terminating null the marshaler writes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sContractSpecification;

        /// <summary>
        /// Length of array
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sContractSpecification"></param>
        public OMSContractSpecification(string sContractSpecification)
        {
            // Truncates to the capacity, e.g. a 130-character string keeps its first 100 and a
            // 40-character string is kept whole; a null argument throws when its Length is read.
            m_sContractSpecification = sContractSpecification.Substring(0, Math.Min(sContractSpecification.Length, m_nCapacity));
        }

        public OMSContractSpecification(char[] sContractSpecification)
        {
            // Copies at most 100 characters from the start of the array; a null array throws when
            // its Length is read.
            m_sContractSpecification = new string(sContractSpecification, 0, Math.Min(sContractSpecification.Length, m_nCapacity));
        }

        /// <summary>
        /// Implisit convertion from string to class OMSContractSpecification
        /// </summary>
        /// <param name="sContractSpecification"></param>
        /// <returns></returns>
        public static implicit operator OMSContractSpecification(string sContractSpecification)
        {
            return new OMSContractSpecification(sContractSpecification);
        }

        public static implicit operator OMSContractSpecification(char[] sContractSpecification)
        {
            return new OMSContractSpecification(sContractSpecification);
        }
        /// <summary>
        /// Implisit convertion from class OMSContractSpecification to string
        /// </summary>
        /// <param name="stOMSContractSpecification"></param>
        /// <returns></returns>
        public static implicit operator string(OMSContractSpecification stOMSContractSpecification)
        {
            // A default instance never went through a constructor and holds null; this maps it to
            // an empty string.
            if (stOMSContractSpecification.m_sContractSpecification != null)
            {
                return stOMSContractSpecification.m_sContractSpecification;
            }
            return string.Empty; ;
        }

        

        /// <summary>
        /// Equals method overridden
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSContractSpecification))
            {
                return false;
            }
            // Compares the raw fields ordinally, so a default instance (null) is not equal to one
            // built from an empty string, even though both convert to the same empty string.
            return (this.m_sContractSpecification == ((OMSContractSpecification)obj).m_sContractSpecification);
        }

        /// <summary>
        /// HashCode method overriden
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Null maps to hash 0 so a default instance can be hashed without throwing.
            if (this.m_sContractSpecification != null)
            {
                return this.m_sContractSpecification.GetHashCode();
            }
            return 0;
        }

        /// <summary>
        /// Operator overridden
        /// </summary>
        /// <param name="stOMSContractSpecification1"></param>
        /// <param name="stOMSContractSpecification2"></param>
        /// <returns></returns>
        public static bool operator ==(OMSContractSpecification stOMSContractSpecification1, OMSContractSpecification stOMSContractSpecification2)
        {
            return stOMSContractSpecification1.m_sContractSpecification == stOMSContractSpecification2.m_sContractSpecification;
        }

        /// <summary>
        /// Compares the stored field with a plain string, ordinal and case-sensitive; a default
        /// instance equals null but not "".
        /// </summary>
        public static bool operator ==(OMSContractSpecification stOMSContractSpecification1, string sContractSpecification)
        {
            return stOMSContractSpecification1.m_sContractSpecification == sContractSpecification;
        }

        /// <summary>
        /// Operator overridden 
        /// </summary>
        /// <param name="stOMSContractSpecification1"></param>
        /// <param name="stOMSContractSpecification2"></param>
        public static bool operator !=(OMSContractSpecification stOMSContractSpecification1, OMSContractSpecification stOMSContractSpecification2)
        {
            return stOMSContractSpecification1.m_sContractSpecification != stOMSContractSpecification2.m_sContractSpecification;
        }

        public static bool operator !=(OMSContractSpecification stOMSContractSpecification1, string sContractSpecification)
        {
            return stOMSContractSpecification1.m_sContractSpecification != sContractSpecification; ;
        }


        /// <summary>
        /// ToString method overridden
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the field unchanged, so for a default instance this is null rather than the
            // empty string ToDBString gives.
            return m_sContractSpecification;
        }

        public string ToDBString()
        {
            return (string)this;
        }
    }
}
