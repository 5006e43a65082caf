/*
 * Stores a country code as a fixed array of fifty bytes that marshals inline, while exposing it as
 * text. The StringConversion property turns the bytes into a string and back through the shared
 * Methods helper. Every equality check, hash, comparison and string conversion goes through that
 * property, so two codes match when their decoded text matches, not their raw bytes. The indexer
 * reads and writes single bytes of the same array.
 */
using System;
using Common;

namespace DataTypes
{
    /// <summary>
    /// Country Code
    /// </summary>
    [Serializable]
    public struct OMSCountryCode : IDBInterface, IUniqueKey, IComparable, IConvertible
    {
        #region Variables
        private const int m_nCapacity = 50;
        /// <summary>
        /// Marshalled as fifty inline single bytes. The array is a reference, so copies of the
        /// struct share it, and a byte written through one copy's indexer is seen by every copy.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = m_nCapacity, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] m_ByteArray;
        #endregion

        /// <summary>
        /// Returns the fixed capacity of fifty bytes, not the length of the code text.
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }
        public string StringConversion
        {
            get
            {
                return Methods.Instance.ConvertToString(m_ByteArray);
            }

            set
            {
                // The array is passed by ref together with the fifty-byte capacity, so the helper
                // can fill it or put a new array in the field; the setter changes only the struct
                // variable it is called on.
                Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity);
            }
        }

        //Makes an instance from a string as typecast
        public OMSCountryCode(string sCountry)
        {
            // Allocates the full fifty bytes before filling them, so a constructed code always has
            // an array, whereas a default instance has a null one.
            m_ByteArray = new byte[Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sCountry, m_nCapacity);
        }
        //Converts a string type into a Country
        public static implicit operator OMSCountryCode(string sCountry)
        {
            return new OMSCountryCode(sCountry);
        }

        //To access a particular element
        public byte this[int index]
        {
            // Valid indexes are 0 to 49 for a constructed code; any exception from the array
            // access, such as IndexOutOfRangeException, is passed on to the caller.
            get
            {
                try
                {
                    return m_ByteArray[index];
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value; 
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }
        //Converts a Country into string type
        public static implicit operator String(OMSCountryCode stOMSCountry)
        {
            return stOMSCountry.StringConversion;
        }

        public override int GetHashCode()
        {
            return StringConversion.GetHashCode();
        }
        //Checks for null and if the countries are equal
        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;
            if(!(obj is OMSCountryCode))
                return false;
                    
            // String.Equals compares the decoded text ordinally and case-sensitively.
            return this.StringConversion.Equals(((OMSCountryCode)obj).StringConversion);
        }
        //Tests the equality of countries
        public static bool operator ==(OMSCountryCode stOMSCountry1, OMSCountryCode stOMSCountry2)
        {
            // Goes through Equals, so the right-hand code is boxed on each comparison.
            return stOMSCountry1.Equals(stOMSCountry2);
        }
        //Tests equality of a country with a string
        public static bool operator ==(OMSCountryCode stOMSCountry, string sCountry)
        {
            // A null string gives false here and true for the matching != operator.
            return stOMSCountry.StringConversion.Equals(sCountry);
        }
        //Tests the inequality of countries
        public static bool operator !=(OMSCountryCode stOMSCountry1, OMSCountryCode stOMSCountry2)
        {
            return !stOMSCountry1.Equals(stOMSCountry2);
        }
        //Tests inequality of countries with a string 
        public static bool operator !=(OMSCountryCode stOMSCountry, string sCountry)
        {
            return !(stOMSCountry.StringConversion.Equals(sCountry));
        }
        //Converts a Country into a string
        public override string ToString()
        {
            return StringConversion;
        }

        //Matches a string to a Country
        public static OMSCountryCode Parse(string sCountry)
        {
            return new OMSCountryCode(sCountry);
        }
        //Convert to dbstring
        public string ToDBString()
        {
            return StringConversion;
        }

        #region IUniqueKey Members

        /// <summary>
        /// Casts without a check: another type throws InvalidCastException and null throws
        /// NullReferenceException on unboxing. String.CompareTo orders the text by the current
        /// culture's rules.
        /// </summary>
        public int CompareTo(object obj)
        {
            return (StringConversion.CompareTo(((OMSCountryCode)obj).StringConversion));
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
            // String.ToString(IFormatProvider) ignores the provider, so this returns the same text
            // as ToString().
            return (StringConversion.ToString(provider));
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
