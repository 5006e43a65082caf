/*
 * Wraps an asset name as a value type that holds at most 75 characters, cutting longer input at
 * construction so the value fits a fixed-size unmanaged text field. Strings and char arrays
 * convert in implicitly through the constructors. The string conversion, ToString and ToDBString
 * read a default instance, whose field is null, as an empty string. Equality and hashing use
 * ordinal string equality on the stored text, while ordering is culture-sensitive. Of the
 * IConvertible members only ToString(IFormatProvider) returns a value, and each of the others
 * throws.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    [Serializable]
    public struct OMSAssetName : IDBInterface, IConvertible, Common.IUniqueKey, IComparable, Common.IParsable<OMSAssetName>
    {
        #region Private Data
        /// <summary>
        /// Maximum number of characters stored. Length exposes it, and the marshalled field
        /// reserves one extra character for the unmanaged terminator.
        /// </summary>
        private const int m_nCapacity = 75;
        /// <summary>
        /// ByValTStr lays the string out inline as 76 characters, and that count includes the null
        /// terminator, so the 75-character cap keeps every stored name within it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sAssetName;
        #endregion

        #region Constructors
        public OMSAssetName(string sAssetName)
        {
            // Truncates rather than rejects: an 80-character name keeps its first 75 characters,
            // and a name of 75 or fewer is kept whole. A null argument throws here when Length is
            // read.
            m_sAssetName = sAssetName.Substring(0, Math.Min(sAssetName.Length, m_nCapacity));
        }

        public OMSAssetName(char[] sAssetName)
        {
            // Same cap for a char array. The characters are copied into a new string, so later
            // changes to the array do not alter this value.
            m_sAssetName = new string(sAssetName, 0, Math.Min(sAssetName.Length, m_nCapacity));
        }
        #endregion

        #region Conversion Methods
        public static implicit operator OMSAssetName(string sAssetName)
        {
            return new OMSAssetName(sAssetName);
        }

        public static implicit operator OMSAssetName(char[] sAssetName)
        {
            return new OMSAssetName(sAssetName);
        }

        /// <summary>
        /// Never yields null: a default-constructed value, whose field is null, converts to an
        /// empty string.
        /// </summary>
        public static implicit operator string(OMSAssetName stOMSAssetName)
        {
            if (stOMSAssetName.m_sAssetName != null)
            {
                return stOMSAssetName.m_sAssetName;
            }

            return string.Empty;
        }
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSAssetName))
            {
                return false;
            }

            // Ordinal comparison of the stored text, so case matters, and a default instance
            // (null) does not equal one built from an empty string.
            return (m_sAssetName == ((OMSAssetName)obj).m_sAssetName);
        }

        public override int GetHashCode()
        {
            if (m_sAssetName != null)
            {
                return m_sAssetName.GetHashCode();
            }

            // A null field hashes to 0, which agrees with Equals treating two null fields as
            // equal.
            return 0;
        }

        public static bool operator ==(OMSAssetName stOMSAssetName1, OMSAssetName stOMSAssetName2)
        {
            return (stOMSAssetName1.m_sAssetName == stOMSAssetName2.m_sAssetName);
        }

        /// <summary>
        /// Compares the stored text with a plain string without truncating the string first, so a
        /// 76-character string never equals any instance.
        /// </summary>
        public static bool operator ==(OMSAssetName stOMSAssetName1, string sAssetName)
        {
            return (stOMSAssetName1.m_sAssetName == sAssetName);
        }

        public static bool operator !=(OMSAssetName stOMSAssetName1, OMSAssetName stOMSAssetName2)
        {
            return (stOMSAssetName1.m_sAssetName != stOMSAssetName2.m_sAssetName);
        }

        public static bool operator !=(OMSAssetName stOMSAssetName1, string sAssetName)
        {
            return (stOMSAssetName1.m_sAssetName != sAssetName);
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            if (m_sAssetName != null)
            {
                return m_sAssetName;
            }

            return string.Empty;
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            if (m_sAssetName != null)
            {
                return m_sAssetName;
            }

            return string.Empty;
        }
        #endregion

        #region IComparable Members
        /// <summary>
        /// A default instance holds null, which sorts first. Ordering uses culture-sensitive string
        /// comparison, which is not the same as the ordinal equality above.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument or a value of another type throws InvalidCastException rather than
            // returning a sign.
            if (obj == null || !(obj is OMSAssetName))
            {
                throw new InvalidCastException("object is not a OMSAssetName.");
            }

            return string.Compare(m_sAssetName, ((OMSAssetName)obj).m_sAssetName);
        }
        #endregion

        #region IConvertible Members
        /// <summary>
        /// Calls such as Convert.ToInt32(object) reach these members, so they throw for this type
        /// rather than converting.
        /// </summary>
        public TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double ToDouble(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long ToInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(IFormatProvider provider)
        {
            // Returns the field as stored and ignores the provider, so unlike ToString() a default
            // instance gives null here.
            return m_sAssetName;
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region IParsable<OMSAssetName> Members

        /// <summary>
        /// Passes the text straight to the constructor: longer text is cut to 75 characters and
        /// null throws.
        /// </summary>
        public static OMSAssetName Parse(string sAssetName)
        {
            return new OMSAssetName(sAssetName);
        }

        #endregion

        #region IParsable<OMSAssetName> Members

        public OMSAssetName Parse(string parseString, string formatString)
        {
            // Null is read as an empty name here, so this overload returns a value whose string
            // form is empty. The format string is not used.
            if (parseString == null)
            {
                parseString = string.Empty;
            }
            return new OMSAssetName(parseString);
        }

        #endregion

        public static int Length
        {
            get { return m_nCapacity; }
        }
    }
}
