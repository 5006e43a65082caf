using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    /// <summary>
    /// OMSMobileNo object is a 22 bytes array in the stream representing a Mobile number.
    /// </summary>
    [Serializable]
    public struct OMSMobileNo : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// Capacity for the byte array
        /// </summary>
        private const int m_nCapacity = 22;

        /// <summary>
        /// Length of array
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }

        /// <summary>
        /// Marshals as a fixed 22-byte inline array of single bytes, matching the capacity.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = UnmanagedType.U1)]
        public byte[] m_ByteArray;

        /// <summary>
        /// Represent the OMSMobileNo as string
        /// </summary>
        public string StringConversion
        {
            // Every comparison, hash and stored text reads through this conversion of the byte
            // array.
            get { return Methods.Instance.ConvertToString(m_ByteArray); }
            set { Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity); }
        }

        /// <summary>
        /// Constructor 1
        /// </summary>
        /// <param name="sMobileNo"></param>
        public OMSMobileNo(string sMobileNo)
        {
            // Always allocates 22 bytes, so the array length is fixed regardless of input length.
            m_ByteArray = new byte[Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sMobileNo, m_nCapacity);
        }

        /// <summary>
        /// Implisit convertion from string to class OMSMobileNo
        /// </summary>
        /// <param name="sMobileNo"></param>
        /// <returns></returns>
        public static implicit operator OMSMobileNo(string sMobileNo)
        {
            return new OMSMobileNo(sMobileNo);
        }

        //Overriding the indexer operator for the underlying m_ByteArray byte array.
        public byte this[int index]
        {
            get
            {
                try
                {
                    return m_ByteArray[index];
                }
                catch (Exception e)
                {
                    // Rethrowing this way resets the exception's stack trace to this line.
                    throw e;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Implisit convertion from class OMSMobileNo to string
        /// </summary>
        /// <param name="stOMSMobileNo"></param>
        /// <returns></returns>
        public static implicit operator string(OMSMobileNo stOMSMobileNo)
        {
            return stOMSMobileNo.StringConversion;
        }

        /// <summary>
        /// gethashcode overriden to return based on the string conversion of this OMSMobileNo
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the converted text so equal mobile numbers share a hash, matching Equals.
            return this.StringConversion.GetHashCode();
        }

        /// <summary>
        /// equals overriden to return based on the string conversion of this OMSMobileNo
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (!(obj is OMSMobileNo)) { return false; }

            // Equality is ordinal on the converted text, not on the raw bytes.
            return this.StringConversion.Equals(((OMSMobileNo)obj).StringConversion);
        }

        /// <summary>
        /// Operator equals
        /// </summary>
        /// <param name="stOMSMobileNo1"></param>
        /// <param name="stOMSMobileNo2"></param>
        /// <returns></returns>
        public static bool operator ==(OMSMobileNo stOMSMobileNo1, OMSMobileNo stOMSMobileNo2)
        {
            // Delegates to Equals so the operator and Equals always agree.
            return stOMSMobileNo1.Equals(stOMSMobileNo2);
        }

        public static bool operator ==(OMSMobileNo stOMSMobileNo, string sMobileNo)
        {
            // Compares the converted text to the given string ordinally and case-sensitively.
            return stOMSMobileNo.StringConversion.Equals(sMobileNo);
        }

        /// <summary>
        /// Operator not equals
        /// </summary>
        /// <param name="stOMSMobileNo1"></param>
        /// <param name="stOMSMobileNo2"></param>
        /// <returns></returns>
        public static bool operator !=(OMSMobileNo stOMSMobileNo1, OMSMobileNo stOMSMobileNo2)
        {
            return !stOMSMobileNo1.Equals(stOMSMobileNo2);
        }

        public static bool operator !=(OMSMobileNo stOMSMobileNo, string sMobileNo)
        {
            return !stOMSMobileNo.StringConversion.Equals(sMobileNo);
        }

        /// <summary>
        /// Gets the OMSMobileNo as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return StringConversion;
        }

        /// <summary>
        /// Use this function to construct a OMSMobileNo. E.g. 
        /// OMSMobileNoOMSMobileNoAddress = OMSMobileNo.Parse("1018");
        /// </summary>
        /// <param name="sMobileNo"></param>
        /// <returns></returns>
        public static OMSMobileNo Parse(string sMobileNo)
        {
            return new OMSMobileNo(sMobileNo);
        }

        public string ToDBString()
        {
            return StringConversion;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // The cast throws on a null or foreign object; ordering follows the culture-sensitive
            // string comparison.
            return this.StringConversion.CompareTo(((OMSMobileNo)obj).StringConversion);
        }

        #endregion

        #region IConvertible Members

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
            // Returns the converted text; the provider does not alter a string.
            return this.StringConversion.ToString(provider);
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
