/*
 * Keeps a parameter value as a public 64-byte array. It moves between that array and text through
 * Methods.Instance.ConvertToString and ConvertToByteArray. Equality, hashing, ordering and every
 * string form go through the decoded text in StringConversion, so two values match when their
 * decoded text matches. The indexer gives direct access to the raw bytes. A default instance has a
 * null array, which is passed as is to the conversion methods.
 */
namespace DataTypes
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    public struct OMSParamValue : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// Hex 0x40 is 64. It is the array size the constructor allocates and the limit handed to
        /// ConvertToByteArray.
        /// </summary>
        private const int m_nCapacity = 0x40;
        /// <summary>
        /// Marshals the array inline as exactly 64 unsigned bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40, ArraySubType=UnmanagedType.U1)]
        public byte[] m_ByteArray;

        public override int GetHashCode()
        {
            // Hashes the decoded text, so values that are equal under Equals hash alike.
            return this.StringConversion.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is OMSParamValue))
            {
                return false;
            }
            // Compares decoded text with string.Equals, which is ordinal.
            return this.StringConversion.Equals(((OMSParamValue) obj).StringConversion);
        }
        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }
        /// <summary>
        /// Decodes the array again on every read; nothing is cached.
        /// </summary>
        public string StringConversion
        {
            get
            {
                return Methods.Instance.ConvertToString(this.m_ByteArray);
            }
            set
            {
                // The array goes by ref together with the capacity, so the conversion can fill it
                // in place or replace it.
                Methods.Instance.ConvertToByteArray(ref this.m_ByteArray, value, m_nCapacity);
            }
        }
        public OMSParamValue(string sParamValue)
        {
            // Allocates the 64-byte buffer before conversion, so the ref argument starts as a real
            // array rather than null.
            this.m_ByteArray = new byte[Length];
            Methods.Instance.ConvertToByteArray(ref this.m_ByteArray, sParamValue, m_nCapacity);
        }

        public static implicit operator OMSParamValue(string sParamValue)
        {
            return new OMSParamValue(sParamValue);
        }

        public static implicit operator string(OMSParamValue stOMSParamValue)
        {
            return stOMSParamValue.StringConversion;
        }

        public static bool operator ==(OMSParamValue stOMSParamValue1, OMSParamValue stOMSParamValue2)
        {
            return stOMSParamValue1.Equals(stOMSParamValue2);
        }

        public static bool operator ==(OMSParamValue stOMSParamValue, string sParamValue)
        {
            // Decodes this value and compares the text with the string as given, using ordinal
            // equality.
            return stOMSParamValue.StringConversion.Equals(sParamValue);
        }

        public static bool operator !=(OMSParamValue stOMSParamValue1, OMSParamValue stOMSParamValue2)
        {
            return !stOMSParamValue1.Equals(stOMSParamValue2);
        }

        public static bool operator !=(OMSParamValue stOMSParamValue, string sParamValue)
        {
            return !stOMSParamValue.StringConversion.Equals(sParamValue);
        }

        public override string ToString()
        {
            return this.StringConversion;
        }

        public static OMSParamValue Parse(string sParamValue)
        {
            return new OMSParamValue(sParamValue);
        }

        public string ToDBString()
        {
            return this.StringConversion;
        }

        public byte this[int index]
        {
            get
            {
                try
                {
                    // Raw byte access, bypassing the text conversion. An index outside 0 to 63
                    // throws IndexOutOfRangeException, and a default instance's null array throws
                    // NullReferenceException.
                    return this.m_ByteArray[index];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            set
            {
                try
                {
                    // Writes the byte into the shared array. A copy of this struct shares the same
                    // array reference, so the change shows through every copy.
                    this.m_ByteArray[index] = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        public int CompareTo(object obj)
        {
            // The cast throws for a non-OMSParamValue argument. string.CompareTo is
            // culture-sensitive, so ordering can differ from the ordinal test in Equals.
            return this.StringConversion.CompareTo(((OMSParamValue) obj).StringConversion);
        }

        public TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(IFormatProvider provider)
        {
            // string.ToString(IFormatProvider) returns the string itself, so the provider has no
            // effect.
            return this.StringConversion.ToString(provider);
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            // This and the remaining conversion members throw a plain Exception.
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

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
