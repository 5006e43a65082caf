using System;
using System.Runtime.InteropServices;
using Common;
namespace DataTypes
{
	/// <summary>
	/// User Designation
	/// </summary>

    //------------------------------------------------------------------------------------------------
    // ' StructDescription '
    // StructName		:  OMSDesignation						
    // Description		:  User Designation
    //------------------------------------------------------------------------------------------------
    #region --OMSDesignation--

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSDesignation : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// Must match the MarshalAs SizeConst below.
        /// </summary>
        private const int m_nCapacity = 50;
        /// <summary>
        /// Inline layout of 50 single bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;
        /// <summary>
        /// Byte capacity, not the current text length.
        /// </summary>
        public static int Length { get { return OMSDesignation.m_nCapacity; } }

        /// <summary>
        /// Returns a string contained in 'Designation'.
        /// </summary>
        public string StringConversion
        {
            // Equality, hashing and ordering are all based on this decoded text.
            get { return Methods.Instance.ConvertToString(m_ByteArray); }
            // Writes into the existing buffer, bounded at 50 bytes.
            set { Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity); }
        }
        /// <summary>
        /// Allocates the full 50-byte buffer before converting the text into it.
        /// </summary>
        public OMSDesignation(string sDesignation)
        {
            m_ByteArray = new byte[OMSDesignation.Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sDesignation, m_nCapacity);
        }
        /// <summary>
        /// Allows a designation string to be assigned directly.
        /// </summary>
        public static implicit operator OMSDesignation(string sDesignation)
        {
            return new OMSDesignation(sDesignation);
        }

        /// <summary>
        /// Raw byte access. A valid index is 0 to 49.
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
        /// Yields the decoded text.
        /// </summary>
        public static implicit operator string(OMSDesignation stOMSDesignation)
        {
            return stOMSDesignation.StringConversion;
        }

        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns the hash code of the 'OMSDesignation' object.
        /// </summary>
        /// <returns>
        /// A hash code as 'System.Int32'.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public override int GetHashCode()
        {
            // Hashes the decoded text so the result agrees with Equals.
            return StringConversion.GetHashCode();
        }

        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Determines whether the specified 'System.Object' is equal to the current 'OMSDesignation' object.
        /// Its a method that overrides the 'System.Object.Equals(Object)' method.
        /// </summary>
        /// <param name="obj">
        /// The 'System.Object' to compare.
        /// </param>
        /// <returns>
        /// true if the specified 'System.Object' is equal to the current 'OMSDesignation' object, false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            // Null and other types are never equal.
            if (obj == null)
            {
                return false;
            }
            else if (obj is OMSDesignation)
            {
                // Ordinal, case-sensitive comparison of the decoded texts.
                return (StringConversion.Equals(((OMSDesignation)obj).StringConversion));
            }
            else
            {
                return false;
            }
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Equality operator.
        /// Performs a value comparison of two 'OMSDesignation' objects.
        /// </summary>
        /// <param name="stOMSDesignation1">
        /// First 'OMSDesignation' object.
        /// </param>
        /// <param name="stOMSDesignation2">
        /// Second 'OMSDesignation' object.
        /// </param>
        /// <returns>
        /// true if both are equal, false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator ==(OMSDesignation stOMSDesignation1, OMSDesignation stOMSDesignation2)
        {
            // Delegates to Equals.
            return (stOMSDesignation1.Equals(stOMSDesignation2));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Equality operator.
        /// Performs a value comparison of an 'OMSDesignation' object and a 'System.String' object.
        /// String param is converted to an 'OMSDesignation' object. After conversion a value compariosn of both 'OMSDesignation'
        /// objects is performed.
        /// </summary>
        /// <param name="stOMSDesignation">
        /// 'OMSDesignation' object.
        /// </param>
        /// <param name="sDesignation">
        /// 'System.String' object.
        /// </param>
        /// <returns>
        /// true if string can be converted to an 'OMSDesignation' object and is equal to the given 'OMSDesignation' object,
        /// false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator ==(OMSDesignation stOMSDesignation, string sDesignation)
        {
            // The string is compared as given, without truncating it to the capacity first.
            return (stOMSDesignation.StringConversion.Equals(sDesignation));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Inequality operator.
        /// Performs a value comparison of two 'OMSDesignation' objects.
        /// </summary>
        /// <param name="stOMSDesignation1">
        /// First 'OMSDesignation' object.
        /// </param>
        /// <param name="stOMSDesignation2">
        /// Second 'OMSDesignation' object.
        /// </param>
        /// <returns>
        /// true if both are not equal, false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator !=(OMSDesignation stOMSDesignation1, OMSDesignation stOMSDesignation2)
        {
            // Exact negation of ==.
            return (!stOMSDesignation1.Equals(stOMSDesignation2));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Inequality operator.
        /// Performs a value comparison of an 'OMSDesignation' object and a 'System.String' object.
        /// String param is converted to an 'OMSDesignation' object. After conversion a value compariosn of both 'OMSDesignation'
        /// objects is performed.
        /// </summary>
        /// <param name="stOMSDesignation">
        /// 'OMSDesignation' object.
        /// </param>
        /// <param name="sDesignation">
        /// 'System.String' object.
        /// </param>
        /// <returns>
        /// true if string can be converted to an 'OMSDesignation' object and is not equal to the given 'OMSDesignation' object,
        /// false otherwise.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static bool operator !=(OMSDesignation stOMSDesignation, string sDesignation)
        {
            // Exact negation of the string overload of ==.
            return (!stOMSDesignation.StringConversion.Equals(sDesignation));
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string representation of the 'OMSDesignation' object.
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
        /// Parses the supplied string and converts it to a 'OMSDesignation' object.
        /// </summary>
        /// <param name="sDesignation">
        /// The 'System.String' to be converted.
        /// </param>
        /// <returns>
        /// A 'OMSDesignation' object.
        /// </returns>
        //---------------------------------------------------------------------------------------------
        public static OMSDesignation Parse(string sDesignation)
        {
            // No trimming or validation is done.
            return new OMSDesignation(sDesignation);
        }

        #region DB value conversion function
        /// <summary>
        /// Stored as the decoded text.
        /// </summary>
        public string ToDBString()
        {
            return StringConversion;
        }
        #endregion

        #region -- IComparable Members --
        /// <summary>
        /// Orders by text. A non-OMSDesignation argument throws an InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.StringConversion.CompareTo(((OMSDesignation)obj).StringConversion);
        }

        #endregion

        #region -- IConvertible Members --
        /// <summary>
        /// Of the IConvertible members, only ToString(IFormatProvider) returns a value.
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
            // Returns the same text. The provider has no effect on a string.
            return StringConversion.ToString(provider);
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
    }
    #endregion			// --OMSDesignation--
}
