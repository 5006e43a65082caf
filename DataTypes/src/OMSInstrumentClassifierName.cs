/*
 * Wraps an instrument classifier name, cut to 10 characters, in a serializable reference type
 * whose field is marshaled as an 11-character inline string. Strings convert implicitly to and
 * from it, and Equals, hashing and the operators compare the stored text by ordinal value. Because
 * it is a class, variables can be null: the operators between two instances handle null operands,
 * while the string conversion and the comparisons with a string read the field and so need a
 * non-null instance.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// Summary description for OMSInstrumentClassifierName.cs
    /// </summary>
	[System.Serializable]
	public class OMSInstrumentClassifierName : IDBInterface
    {
        private const int m_nCapacity = 10;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr,SizeConst=11)]
		private string  m_sInstrumentClassifierName;

		public static int Length 
		{ 
			get 
			{
				return OMSInstrumentClassifierName.m_nCapacity; 
			}
		}

        public OMSInstrumentClassifierName(string sInstrumentClassifierName)
        {
            // Keeps the first 10 characters, so "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ"; a null
            // argument throws NullReferenceException.
            m_sInstrumentClassifierName = sInstrumentClassifierName.Substring(0, Math.Min(sInstrumentClassifierName.Length, m_nCapacity));
        }

		public static implicit operator OMSInstrumentClassifierName(string sInstrumentClassifierName)
        {
            return new OMSInstrumentClassifierName(sInstrumentClassifierName);
        }

		/// <summary>
		/// Reads the operand's field, so a null reference throws NullReferenceException; a null
		/// field is returned as string.Empty.
		/// </summary>
		public static implicit operator string(OMSInstrumentClassifierName stOMSInstrumentClassifierName)
        {
            if (stOMSInstrumentClassifierName.m_sInstrumentClassifierName != null)
                return stOMSInstrumentClassifierName.m_sInstrumentClassifierName;
            else
                return string.Empty;
        }

        #region Overidden Methods
        public override bool Equals(object obj)
        {
            // The is test rejects null and other types, including plain strings, so Equals with a
            // string is false even when the string overload of == gives true.
            if (obj == null || !(obj is OMSInstrumentClassifierName))
                return false;
            else
                return m_sInstrumentClassifierName == ((OMSInstrumentClassifierName)obj).m_sInstrumentClassifierName;
        }

        public override int GetHashCode()
        {
            if (m_sInstrumentClassifierName != null)
                return m_sInstrumentClassifierName.GetHashCode();

            return 0;
        }

		/// <summary>
		/// Null operands are compared by reference before the fields are read.
		/// </summary>
		public static bool operator ==(OMSInstrumentClassifierName stOMSInstrumentClassifierName1, OMSInstrumentClassifierName stOMSInstrumentClassifierName2)
        {
            if (ReferenceEquals(stOMSInstrumentClassifierName1, stOMSInstrumentClassifierName2))
                return true;
            if (ReferenceEquals(stOMSInstrumentClassifierName1, null) || ReferenceEquals(stOMSInstrumentClassifierName2, null))
                return false;
            return stOMSInstrumentClassifierName1.m_sInstrumentClassifierName == stOMSInstrumentClassifierName2.m_sInstrumentClassifierName;
        }

		/// <summary>
		/// Compares the stored text with the string by ordinal value; the left operand must not be
		/// null because its field is read.
		/// </summary>
		public static bool operator ==(OMSInstrumentClassifierName stOMSInstrumentClassifierName1, string sInstrumentClassifierName2)
        {
            return stOMSInstrumentClassifierName1.m_sInstrumentClassifierName == sInstrumentClassifierName2;
        }

		/// <summary>
		/// Delegates to the instance overload of == so that null operands get the same reference
		/// checks.
		/// </summary>
		public static bool operator !=(OMSInstrumentClassifierName stOMSInstrumentClassifierName1, OMSInstrumentClassifierName stOMSInstrumentClassifierName2)
        {
            return !(stOMSInstrumentClassifierName1 == stOMSInstrumentClassifierName2);
        }

		public static bool operator !=(OMSInstrumentClassifierName stOMSInstrumentClassifierName1, string sInstrumentClassifierName2)
        {
            return stOMSInstrumentClassifierName1.m_sInstrumentClassifierName != sInstrumentClassifierName2;
        }

        public override string ToString()
        {
            if (m_sInstrumentClassifierName != null)
                return this.m_sInstrumentClassifierName;
            else
                return string.Empty;
        }

        #endregion

        #region IDBInterface Members

        public string ToDBString()
        {
            if (m_sInstrumentClassifierName != null)
                return m_sInstrumentClassifierName;
            else
                return string.Empty;
        }
        #endregion
    }
}
