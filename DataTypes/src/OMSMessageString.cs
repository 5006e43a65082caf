using System;
using System.Runtime.InteropServices;
using Common;
namespace DataTypes
{
    /// <summary>
    /// String of 400 bytes size.ie could stores upto a maximum of 200 chars only
    /// </summary>
    //------------------------------------------------------------------------------------------------
    // ' StructDescription '
    // StructName		:  OMSMessageString						
    // Description		:  String of 400 bytes size.ie could stores upto a maximum
    //						of 200 chars only
    //------------------------------------------------------------------------------------------------
    #region --OMSMessageString--
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSMessageString : IDBInterface, IComparable, IConvertible, IParsable<OMSMessageString>
    {
        /// <summary>
        /// Must match the MarshalAs SizeConst below. Length and the conversions use this value.
        /// </summary>
        private const int m_nCapacity = 400;

        /// <summary>
        /// The unmanaged layout is 400 one-byte elements stored inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;
        /// <summary>
        /// This is the byte count, 400. The header comment limits text to 200 characters.
        /// </summary>
        public static int Length { get { return OMSMessageString.m_nCapacity; } }

        /// <summary>
        /// Returns a string contained in 'OMSMessageString'.
        /// </summary>
        public string StringConversion
        {
            // Equality, hashing, ordering and the database value all use this decoded text.
            get { return Methods.Instance.ConvertToString(m_ByteArray); }
            // Fills the existing buffer, bounded by the 400-byte capacity.
            set { Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity); }
        }
        /// <summary>
        /// Initializes a new instance of the 'OMSMessageString' struct.
        /// </summary>
        /// <param name="sRemarks">
        /// A string specifying remarks.
        /// </param>
        public OMSMessageString(string sRemarks)
        {
            // Allocates all 400 bytes up front, so the buffer always has the size the marshaller
            // expects.
            m_ByteArray = new byte[OMSMessageString.Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sRemarks, m_nCapacity);
        }

        /// <summary>
        /// Allows remark strings to be assigned directly.
        /// </summary>
        public static implicit operator OMSMessageString(string sRemarks)
        {
            return new OMSMessageString(sRemarks);
        }

        /// <summary>
        /// Gives raw byte access. A valid index is 0 to 399.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                try
                {
                    return m_ByteArray[index];
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }
        /// <summary>
        /// Returns the decoded text, not the raw bytes.
        /// </summary>
        public static implicit operator string(OMSMessageString stOMSMessageString)
        {
            return stOMSMessageString.StringConversion;
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns the hash code of the 'OMSMessageString' object.
        /// </summary>
        /// <returns>
        /// A hash code as 'System.Int32'.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public override int GetHashCode()
        {
            // The hash is taken from the same text that Equals compares, so equal values hash
            // alike.
            return StringConversion.GetHashCode();
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Determines whether the specified 'System.Object' is equal to the current 'OMSMessageString' object.
        /// Its a method that overrides the 'System.Object.Equals(Object)' method.
        /// </summary>
        /// <param name="obj">
        /// The 'System.Object' to compare.
        /// </param>
        /// <returns>
        /// true if the specified 'System.Object' is equal to the current 'OMSMessageString' object, false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            // Null and values of other types are never equal.
            if (obj == null)
            {
                return false;
            }
            else if (obj is OMSMessageString)
            {
                // Ordinal, case-sensitive comparison of the decoded texts.
                return (StringConversion.Equals(((OMSMessageString)obj).StringConversion));
            }
            else
            {
                return false;
            }
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Equality operator.
        /// Performs a value comparison of two 'OMSMessageString' objects.
        /// </summary>
        /// <param name="stOMSMessageString1">
        /// First 'OMSMessageString' object.
        /// </param>
        /// <param name="stOMSMessageString2">
        /// Second 'OMSMessageString' object.
        /// </param>
        /// <returns>
        /// true if both are equal, false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator ==(OMSMessageString stOMSMessageString1, OMSMessageString stOMSMessageString2)
        {
            // Delegates to Equals to keep the two consistent.
            return (stOMSMessageString1.Equals(stOMSMessageString2));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Equality operator.
        /// Performs a value comparison of an 'OMSMessageString' object and a 'System.String' object.
        /// String param is converted to an 'OMSMessageString' object. After conversion a value compariosn of both 'OMSMessageString'
        /// objects is performed.
        /// </summary>
        /// <param name="stOMSMessageString">
        /// 'OMSMessageString' object.
        /// </param>
        /// <param name="sRemarks">
        /// 'System.String' object.
        /// </param>
        /// <returns>
        /// true if string can be converted to an 'OMSMessageString' object and is equal to the given 'OMSMessageString' object,
        /// false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator ==(OMSMessageString stOMSMessageString, string sRemarks)
        {
            // The string is compared without truncation. Text longer than the capacity can never
            // be equal.
            return (stOMSMessageString.StringConversion.Equals(sRemarks));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Inequality operator.
        /// Performs a value comparison of two 'OMSMessageString' objects.
        /// </summary>
        /// <param name="stOMSMessageString1">
        /// First 'OMSMessageString' object.
        /// </param>
        /// <param name="stOMSMessageString2">
        /// Second 'OMSMessageString' object.
        /// </param>
        /// <returns>
        /// true if both are not equal, false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator !=(OMSMessageString stOMSMessageString1, OMSMessageString stOMSMessageString2)
        {
            // Exact negation of ==.
            return (!stOMSMessageString1.Equals(stOMSMessageString2));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Inequality operator.
        /// Performs a value comparison of an 'OMSMessageString' object and a 'System.String' object.
        /// String param is converted to an 'OMSMessageString' object. After conversion a value compariosn of both 'OMSMessageString'
        /// objects is performed.
        /// </summary>
        /// <param name="stOMSMessageString">
        /// 'OMSMessageString' object.
        /// </param>
        /// <param name="sRemarks">
        /// 'System.String' object.
        /// </param>
        /// <returns>
        /// true if string can be converted to an 'OMSMessageString' object and is not equal to the given 'OMSMessageString' object,
        /// false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator !=(OMSMessageString stOMSMessageString, string sRemarks)
        {
            // Exact negation of the string overload of ==.
            return (!stOMSMessageString.StringConversion.Equals(sRemarks));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string representation of the 'OMSMessageString' object.
        /// </summary>
        /// <returns>
        /// A string.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public override string ToString()
        {
            // Returns the decoded text.
            return StringConversion;
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Parses the supplied string and converts it to a 'OMSMessageString' object.
        /// </summary>
        /// <param name="sRemarks">
        /// The 'System.String' to be converted.
        /// </param>
        /// <returns>
        /// A 'OMSMessageString' object.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static OMSMessageString Parse(string sRemarks)
        {
            // Static parse. A null argument goes to the constructor unchanged.
            return new OMSMessageString(sRemarks);
        }

        #region DB value conversion function
        /// <summary>
        /// Stored in the database as the decoded text.
        /// </summary>
        public string ToDBString()
        {
            return StringConversion;
        }
        #endregion

        #region -- IComparable Members --
        /// <summary>
        /// Ordinal-culture ordering by text. A non-OMSMessageString argument throws an
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.StringConversion.CompareTo(((OMSMessageString)obj).StringConversion);
        }

        #endregion

        #region -- IConvertible Members --
        /// <summary>
        /// Unlike the other string types, every IConvertible member here throws,
        /// ToString(IFormatProvider) included.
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
            throw new Exception("The method or operation is not implemented.");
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

        #region IParsable<OMSMessageString> Members

        /// <summary>
        /// Instance parse for IParsable. The format string is ignored, and the current instance is
        /// not used.
        /// </summary>
        public OMSMessageString Parse(string parseString, string formatString)
        {
            // Null becomes the empty string, so this path never passes null to the conversion.
            if (parseString == null)
            {
                parseString = string.Empty;
            }

            return new OMSMessageString(parseString);
        }

        #endregion
    }
    #endregion			// --OMSMessageString--

}
