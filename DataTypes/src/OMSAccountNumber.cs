/*
 * Holds an account number as text capped at 15 characters, in a value type that compares, hashes
 * and prints by that stored text. Strings and char arrays convert into it implicitly through the
 * constructors, which do the truncation. It converts back to string implicitly. A default instance
 * has a null field, which the string conversion, ToString and ToDBString each turn into an empty
 * string. Of the IConvertible members, only ToString(IFormatProvider) returns a value.
 */
namespace DataTypes
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    public struct OMSAccountNumber : IDBInterface, IComparable, IConvertible
    {
        /// <summary>
        /// Most characters kept. Both constructors cut longer input to this many, and the static
        /// Length property reports it.
        /// </summary>
        private const int m_nCapacity = 15;
        /// <summary>
        /// ByValTStr marshals the text as an inline buffer of 16 characters. That count includes
        /// the terminating null, which leaves room for the 15 kept characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x10)]
        private string m_sAccountNumber;
        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }
        public OMSAccountNumber(string sAccountNumber)
        {
            // Math.Min keeps the first 15 characters, so a 17-character input loses its last two,
            // while a 6-character input is kept whole. A null argument throws
            // NullReferenceException, since its Length is read before anything else.
            this.m_sAccountNumber = sAccountNumber.Substring(0, Math.Min(sAccountNumber.Length, m_nCapacity));
        }

        public OMSAccountNumber(char[] sAccountNumber)
        {
            // Same truncation for a char array: only the first 15 elements are copied. A null
            // array throws.
            this.m_sAccountNumber = new string(sAccountNumber, 0, Math.Min(sAccountNumber.Length, m_nCapacity));
        }

        public override bool Equals(object obj)
        {
            // Equality is ordinal equality of the stored strings. Two default instances are equal,
            // since both fields are null, but a default instance is not equal to one built from an
            // empty string.
            if ((obj != null) && (obj is OMSAccountNumber))
            {
                return (this.m_sAccountNumber == ((OMSAccountNumber) obj).m_sAccountNumber);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // A null field hashes to 0, so default instances hash alike, matching Equals.
            if (this.m_sAccountNumber != null)
            {
                return this.m_sAccountNumber.GetHashCode();
            }
            return 0;
        }

        /// <summary>
        /// Goes through the constructor, so assigning a long string silently truncates it, and
        /// converting back does not restore the cut characters.
        /// </summary>
        public static implicit operator OMSAccountNumber(string sAccountNumber)
        {
            return new OMSAccountNumber(sAccountNumber);
        }

        public static implicit operator OMSAccountNumber(char[] sAccountNumber)
        {
            return new OMSAccountNumber(sAccountNumber);
        }

        public static implicit operator string(OMSAccountNumber stOMSAccountNumber)
        {
            // Callers never receive null from this conversion, even for a default instance.
            if (stOMSAccountNumber.m_sAccountNumber != null)
            {
                return stOMSAccountNumber.m_sAccountNumber;
            }
            return string.Empty;
        }

        public static bool operator ==(OMSAccountNumber stOMSAccountNumber1, OMSAccountNumber stOMSAccountNumber2)
        {
            return (stOMSAccountNumber1.m_sAccountNumber == stOMSAccountNumber2.m_sAccountNumber);
        }

        public static bool operator ==(OMSAccountNumber stOMSAccountNumber, string sAccountNumber)
        {
            // The string operand is compared as given, without truncation. An account built from a
            // 17-character string is therefore not == that same string. A default instance is == a
            // null string but not == an empty one.
            return (stOMSAccountNumber.m_sAccountNumber == sAccountNumber);
        }

        public static bool operator !=(OMSAccountNumber stOMSAccountNumber1, OMSAccountNumber stOMSAccountNumber2)
        {
            return (stOMSAccountNumber1.m_sAccountNumber != stOMSAccountNumber2.m_sAccountNumber);
        }

        public static bool operator !=(OMSAccountNumber stOMSAccountNumber, string sAccountNumber)
        {
            return (stOMSAccountNumber.m_sAccountNumber != sAccountNumber);
        }

        public override string ToString()
        {
            if (this.m_sAccountNumber != null)
            {
                return this.m_sAccountNumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// Parse only truncates and does no format checking; null input throws as in the
        /// constructor.
        /// </summary>
        public static OMSAccountNumber Parse(string sAccountNumber)
        {
            return new OMSAccountNumber(sAccountNumber);
        }

        public string ToDBString()
        {
            // Gives the same text as ToString, including the empty-string substitute for a null
            // field.
            if (this.m_sAccountNumber != null)
            {
                return this.m_sAccountNumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// The argument must be an OMSAccountNumber, otherwise the cast throws; a default instance's
        /// null field sorts first.
        /// </summary>
        public int CompareTo(object o)
        {
            OMSAccountNumber number = (OMSAccountNumber) o;
            return string.Compare(this.m_sAccountNumber, number.m_sAccountNumber);
        }

        public TypeCode GetTypeCode()
        {
            // This and the other conversion members throw a plain Exception, so calls through
            // Convert such as Convert.ToInt32 on this type end in that exception.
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

        /// <summary>
        /// The account number is returned as is; braces in it are not interpreted.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return this.ToString();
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
    }
}
