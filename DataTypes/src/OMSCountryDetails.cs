/*
 * Holds country text of at most 40 characters, upper-cased on construction, in a struct with a
 * fixed-size ANSI layout for marshalling. String and char-array inputs all go through the same
 * truncate-then-upper-case path, whether they arrive by constructor, implicit conversion or Parse.
 * Equality, hashing and ordering therefore work on the normalized text. A default instance holds
 * null, which every text accessor reports as an empty string. Of the IConvertible members only
 * ToString(IFormatProvider) returns a value; the rest throw.
 */
using System;

using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct OMSCountryDetails : IDBInterface, IComparable, IConvertible
	{
		/// <summary>
		/// Maximum number of stored characters; Length exposes it, and the marshalling buffer adds
		/// one slot for the terminator.
		/// </summary>
		private const int m_nCapacity = 40;

		/// <summary>
		/// Marshalled inline as a fixed buffer of 41 characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=m_nCapacity+1)]
		private string m_sCountryDetails;
		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}

		public OMSCountryDetails(string sCountryDetails)
		{
			// Cuts the text to its first 40 characters before upper-casing it; a null argument
			// throws when Length is read.
			m_sCountryDetails = sCountryDetails.Substring(0,Math.Min(sCountryDetails.Length, m_nCapacity));
			// ToUpper follows the current culture, so "united kingdom" is stored as "UNITED
			// KINGDOM", and some letters can map differently under other cultures.
			m_sCountryDetails = m_sCountryDetails.ToUpper();
		}

		public OMSCountryDetails(char[] sCountryDetails)
		{
			// Applies the same 40-character cap as the string constructor, taking characters from
			// index 0 of the array.
			m_sCountryDetails = new string(sCountryDetails, 0, Math.Min(sCountryDetails.Length, m_nCapacity));
			m_sCountryDetails = m_sCountryDetails.ToUpper();
		}

		public static implicit operator OMSCountryDetails(string sCountryDetails)
		{
			return new OMSCountryDetails(sCountryDetails);
		}

		public static implicit operator OMSCountryDetails(char[] sCountryDetails)
		{
			return new OMSCountryDetails(sCountryDetails);
		}

		/// <summary>
		/// Turns the null field of a default instance into an empty string, so callers never
		/// receive null.
		/// </summary>
		public static implicit operator string(OMSCountryDetails stOMSCountryDetails)
		{
			if(stOMSCountryDetails.m_sCountryDetails == null)
				return string.Empty;
			else
				return stOMSCountryDetails.m_sCountryDetails;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSCountryDetails)))
				return false;

			// Compares the stored, already upper-cased text ordinally using string equality.
			return m_sCountryDetails == ((OMSCountryDetails) obj).m_sCountryDetails;
		}

		public override int GetHashCode()
		{
			if(m_sCountryDetails != null)
				return m_sCountryDetails.GetHashCode();
			else
				return 0;
		}

		public static bool operator == (OMSCountryDetails stOMSCountryDetails1, OMSCountryDetails stOMSCountryDetails2)
		{
			return stOMSCountryDetails1.m_sCountryDetails == stOMSCountryDetails2.m_sCountryDetails;
		}

		/// <summary>
		/// The right-hand string is not normalized. An instance built from "france" holds "FRANCE"
		/// and is not equal to "france". A default instance holds null, so it is not equal to ""
		/// either.
		/// </summary>
		public static bool operator ==(OMSCountryDetails stOMSCountryDetails, string sCountryDetails)
		{
			return stOMSCountryDetails.m_sCountryDetails == sCountryDetails;
		}

		public static bool operator !=(OMSCountryDetails stOMSCountryDetails1, OMSCountryDetails stOMSCountryDetails2)
		{
			return stOMSCountryDetails1.m_sCountryDetails != stOMSCountryDetails2.m_sCountryDetails;
		}

		public static bool operator !=(OMSCountryDetails stOMSCountryDetails, string sCountryDetails)
		{
			return stOMSCountryDetails.m_sCountryDetails != sCountryDetails;
		}

		public override string ToString()
		{
			if(m_sCountryDetails == null)
				return string.Empty;
			else
				return m_sCountryDetails;
		}

		/// <summary>
		/// Follows the string constructor: null throws, and the text is truncated and upper-cased.
		/// </summary>
		public static OMSCountryDetails Parse(string sCountryDetails)
		{
			return new OMSCountryDetails(sCountryDetails);
		}

		public string ToDBString()
		{
			if(m_sCountryDetails == null)
				return string.Empty;
			else
				return m_sCountryDetails;
		}

        #region IComparable Members

        public int CompareTo(object o)
        {
            OMSCountryDetails stCD = (OMSCountryDetails)o;
            // The cast throws InvalidCastException when o is null or of another type.
            // string.Compare is culture-sensitive and orders a null field before any text.
            return string.Compare(this.m_sCountryDetails, stCD.m_sCountryDetails);
        }

        #endregion

        #region IConvertible Members

        public global::System.TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double ToDouble(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public short ToInt16(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long ToInt64(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sbyte ToSByte(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(global::System.IFormatProvider provider)
        {
            // The stored text is returned as is; braces in it are not interpreted.
            return this.ToString();
        }

        public object ToType(Type conversionType, global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }
}
