using System;
using System.Runtime.InteropServices;
using Common;
namespace DataTypes
{
    /// <summary>
    /// Fixed-width 50-byte receipt type text field. It is stored as raw bytes so that it marshals
    /// inline as a fixed-size block.
    /// </summary>
    [Serializable]
	[StructLayout(LayoutKind.Sequential)]
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// OMS Receipt Type
    /// </summary>
    //------------------------------------------------------------------------------------------------
	public struct OMSReceiptType : IDBInterface, IComparable, IConvertible
	{
        /// <summary>
        /// Capacity must stay equal to the MarshalAs SizeConst below. Length, the constructor and
        /// the setter all rely on this single value.
        /// </summary>
        private const int m_nCapacity = 50;
        /// <summary>
        /// SizeConst fixes the unmanaged size at 50 one-byte elements. An array of any other length
        /// does not match this layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;
        /// <summary>
        /// Reports the byte capacity, not the length of the stored text.
        /// </summary>
        public static int Length { get { return OMSReceiptType.m_nCapacity; } }

        /// <summary>
        /// Returns a string contained in 'OMSReceiptType'.
        /// </summary>
        public string	StringConversion
		{
			// Every comparison, hash and string form of this type is built from this conversion.
			// Two byte arrays that convert to the same string count as equal.
			get{return Methods.Instance.ConvertToString(m_ByteArray);}
            // Writes into the existing buffer by reference, limited to the 50-byte capacity.
            set { Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity); }
		}
        /// <summary>
        /// Initializes a new instance of the 'OMSReceiptType' struct.
        /// </summary>
        /// <param name="sReceiptType">
        /// A string specifying the receipt type.
        /// </param>
        public OMSReceiptType(string sReceiptType)
        {
            // Allocates the full fixed-size buffer before filling it, so every instance built this
            // way holds exactly 50 bytes.
            m_ByteArray = new byte[OMSReceiptType.Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sReceiptType, m_nCapacity);
        }

        /// <summary>
        /// Lets string literals be assigned directly where this type is expected.
        /// </summary>
        public static implicit operator OMSReceiptType(string sReceiptType)
        {
            return new OMSReceiptType(sReceiptType);
        }

        /// <summary>
        /// Gives raw byte access to the buffer. An index outside 0 to 49 raises the array's own
        /// exception.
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
        /// Converting back yields the decoded text, so a round trip through a string keeps only
        /// what the conversion preserves.
        /// </summary>
        public static implicit operator string(OMSReceiptType stOMSReceiptType)
        {
            return stOMSReceiptType.StringConversion;
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns the hash code of the 'OMSReceiptType' object.
        /// </summary>
        /// <returns>
        /// A hash code as 'System.Int32'.
        /// </returns>
		//---------------------------------------------------------------------------------------------
        public override int GetHashCode()
        {
            // The hash comes from the decoded text, which keeps it consistent with Equals.
            return StringConversion.GetHashCode();
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Determines whether the specified 'System.Object' is equal to the current 'OMSReceiptType' object.
        /// Its a method that overrides the 'System.Object.Equals(Object)' method.
        /// </summary>
        /// <param name="obj">
        /// The 'System.Object' to compare.
        /// </param>
        /// <returns>
        /// true if the specified 'System.Object' is equal to the current 'OMSReceiptType' object, false otherwise.
        /// </returns>
		//---------------------------------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            // A boxed value of any other type, or null, never compares equal.
            if (obj == null)
            {
                return false;
            }
            else if (obj is OMSReceiptType)
            {
                // Compares the decoded text with ordinal, case-sensitive string equality.
                return (StringConversion.Equals(((OMSReceiptType)obj).StringConversion));
            }
            else
            {
                return false;
            }
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Equality operator.
        /// Performs a value comparison of two 'OMSReceiptType' objects.
        /// </summary>
        /// <param name="stOMSReceiptType1">
        /// First 'OMSReceiptType' object.
        /// </param>
        /// <param name="stOMSReceiptType2">
        /// Second 'OMSReceiptType' object.
        /// </param>
        /// <returns>
        /// true if both are equal, false otherwise.
        /// </returns>
		//---------------------------------------------------------------------------------------------
		public static bool operator == (OMSReceiptType stOMSReceiptType1, OMSReceiptType stOMSReceiptType2)
		{
			// Delegates to Equals, so == and Equals cannot disagree.
			return(stOMSReceiptType1.Equals(stOMSReceiptType2));
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Equality operator.
        /// Performs a value comparison of an 'OMSReceiptType' object and a 'System.String' object.
        /// String param is converted to an 'OMSReceiptType' object. After conversion a value compariosn of both 'OMSReceiptType'
        /// objects is performed.
        /// </summary>
        /// <param name="stOMSReceiptType">
        /// 'OMSReceiptType' object.
        /// </param>
        /// <param name="sReceiptType">
        /// 'System.String' object.
        /// </param>
        /// <returns>
        /// true if string can be converted to an 'OMSReceiptType' object and is equal to the given 'OMSReceiptType' object,
        /// false otherwise.
        /// </returns>
		//---------------------------------------------------------------------------------------------
        public static bool operator == (OMSReceiptType stOMSReceiptType, string sReceiptType)
        {
            // Compares against the raw string as given. It is not truncated to 50 bytes first, so
            // a longer string never matches.
            return(stOMSReceiptType.StringConversion.Equals(sReceiptType));
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Inequality operator.
        /// Performs a value comparison of two 'OMSReceiptType' objects.
        /// </summary>
        /// <param name="stOMSReceiptType1">
        /// First 'OMSReceiptType' object.
        /// </param>
        /// <param name="stOMSReceiptType2">
        /// Second 'OMSReceiptType' object.
        /// </param>
        /// <returns>
        /// true if both are not equal, false otherwise.
        /// </returns>
		//---------------------------------------------------------------------------------------------
		public static bool operator != (OMSReceiptType stOMSReceiptType1, OMSReceiptType stOMSReceiptType2)
		{
			// Kept as the exact negation of ==.
			return(!stOMSReceiptType1.Equals(stOMSReceiptType2));
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Inequality operator.
        /// Performs a value comparison of an 'OMSReceiptType' object and a 'System.String' object.
        /// String param is converted to an 'OMSReceiptType' object. After conversion a value compariosn of both 'OMSReceiptType'
        /// objects is performed.
        /// </summary>
        /// <param name="stOMSReceiptType">
        /// 'OMSReceiptType' object.
        /// </param>
        /// <param name="sReceiptType">
        /// 'System.String' object.
        /// </param>
        /// <returns>
        /// true if string can be converted to an 'OMSReceiptType' object and is not equal to the given 'OMSReceiptType' object,
        /// false otherwise.
        /// </returns>
		//---------------------------------------------------------------------------------------------
        public static bool operator != (OMSReceiptType stOMSReceiptType, string sReceiptType)
        {
            // Kept as the exact negation of the string overload of ==.
            return(!stOMSReceiptType.StringConversion.Equals(sReceiptType));
        }
		//--------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string representation of the 'OMSReceiptType' object.
        /// </summary>
        /// <returns>
        /// A string.
        /// </returns>
		//---------------------------------------------------------------------------------------------
        public override string ToString()
        {
            // Returns the same decoded text that equality and hashing use.
            return StringConversion;
        }
        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Parses the supplied string and converts it to a 'OMSReceiptType' object.
        /// </summary>
        /// <param name="sReceiptType">
        /// The 'System.String' to be converted.
        /// </param>
        /// <returns>
        /// A 'OMSReceiptType' object.
        /// </returns>
		//---------------------------------------------------------------------------------------------
        public static OMSReceiptType Parse(string sReceiptType)
        {
            // Same as the constructor. No trimming or validation takes place.
            return new OMSReceiptType(sReceiptType);
        }

        #region DB value conversion function
        /// <summary>
        /// The database value is the decoded text.
        /// </summary>
        public string ToDBString()
        {
            return StringConversion;
        }
        #endregion

        #region -- IComparable Members --
        /// <summary>
        /// Orders by the decoded text. Passing anything that is not an OMSReceiptType throws an
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.StringConversion.CompareTo(((OMSReceiptType)obj).StringConversion);
        }

        #endregion

        #region -- IConvertible Members --
        /// <summary>
        /// Only ToString(IFormatProvider) of the IConvertible members returns a value. Every other
        /// member throws.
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
            // Passes the provider on to String.ToString, which returns the same text.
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
}
