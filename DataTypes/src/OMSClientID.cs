/*
 * Wraps a client id of at most ten characters in a struct with a fixed marshalled layout, usable
 * from .NET code and from native memory blocks. Strings and char arrays enter through the
 * constructors, which the implicit conversions and Parse(string) call; these cut the text to ten
 * characters, uppercase it and trim it. Parse(byte[], offset) instead rebuilds the struct from a
 * marshalled block without running any constructor. Equality, hashing and ordering all work on the
 * stored string, and the string conversions turn a null field, as in a default instance, into an
 * empty string.
 */
using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
    /// <summary>
    /// Client Id of the client
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSClientID : IDBInterface, IComparable, IConvertible
    {
        #region Variables
        private const int m_nCapacity = 10;
        /// <summary>
        /// Holds string.Empty rather than null, so Empty == default(OMSClientID) is false even
        /// though both convert to an empty string.
        /// </summary>
        public static OMSClientID Empty = new OMSClientID(string.Empty);
        /// <summary>
        /// Marshalled inline as a fixed buffer of eleven characters: ten for the id plus its
        /// terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sClientId;
        #endregion

        /// <summary>
        /// Returns the fixed capacity of ten, not the length of the stored id.
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }
        //Matching Client Id to a string 
        public OMSClientID(string sClientId)
        {
            // A null argument throws NullReferenceException here. Truncation runs before the trim
            // below, so padding counts toward the ten characters: "  ab1234567890" keeps "
            // ab123456" and stores "AB123456".
            m_sClientId = sClientId.Substring(0, Math.Min(sClientId.Length, m_nCapacity));
            // ToUpper uses the current culture, and every id built through a constructor is stored
            // in upper case.
            m_sClientId = m_sClientId.ToUpper().Trim();
        }

        //Matching Client Id to a char array
        public OMSClientID(Char[] sClientId)
        {
            // Same rule as the string constructor: the first ten array characters are taken, then
            // uppercased and trimmed; a null array throws.
            m_sClientId = new String(sClientId, 0, Math.Min(sClientId.Length, m_nCapacity));
            m_sClientId = m_sClientId.ToUpper().Trim();
        }

        //Converts a string type to Client Id
        public static implicit operator OMSClientID(string sClientId)
        {
            return new OMSClientID(sClientId);
        }

        //Converts a char array type to Client Id
        public static implicit operator OMSClientID(char[] sClientId)
        {
            return new OMSClientID(sClientId);
        }

        //Converts a Client Id to a String
        public static implicit operator String(OMSClientID stOMSClientID)
        {
            if (stOMSClientID.m_sClientId != null)
                return stOMSClientID.m_sClientId;
            else
                return string.Empty;
        }

        //Checks for null and if two Client Id are equal
        public override bool Equals(object obj)
        {
            // A boxed OMSClientID is required; a string argument returns false even when its text
            // matches.
            if ((obj == null) || !(obj is OMSClientID))
                return false;
            return this.m_sClientId == ((OMSClientID)obj).m_sClientId;
        }

        public override int GetHashCode()
        {
            // A default instance has a null field and hashes to 0, consistent with Equals treating
            // two null fields as equal.
            if (m_sClientId != null)
                return m_sClientId.GetHashCode();
            else
                return 0;
        }

        //Tests the equality of two Client Ids
        public static bool operator ==(OMSClientID stOMSClientID1, OMSClientID stOMSClientID2)
        {
            return stOMSClientID1.m_sClientId == stOMSClientID2.m_sClientId;
        }

        //Tests the equaliy of a Client Id and a string
        public static bool operator ==(OMSClientID stOMSClientID, String sClientId)
        {
            // The string side is not uppercased or trimmed, so new OMSClientID("ab1") == "ab1" is
            // false while == "AB1" is true.
            return stOMSClientID.m_sClientId == sClientId;
        }

        //Tests the inequality of two Client Ids
        public static bool operator !=(OMSClientID stOMSClientID1, OMSClientID stOMSClientID2)
        {
            return (stOMSClientID1.m_sClientId != stOMSClientID2.m_sClientId);
        }

        //Tests the inequality of a Client Id and a string
        public static bool operator !=(OMSClientID stOMSClientID, String sClientId)
        {
            return stOMSClientID.m_sClientId != sClientId;
        }

        //Convert client id to a string type
        public override string ToString()
        {
            if (m_sClientId != null)
                return (m_sClientId);
            else
                return string.Empty;
        }

        //The method matches a string to client id
        public static OMSClientID Parse(string sClientID)
        {
            return new OMSClientID(sClientID);
        }

        /// <summary>
        /// Rebuilds an id from a marshalled block starting at offset; the array must hold at least
        /// Marshal.SizeOf bytes from there, or Marshal.Copy throws. No constructor runs, so the
        /// text is kept as stored, without uppercasing or trimming.
        /// </summary>
        public static OMSClientID Parse(byte[] byteArray, int offset)
        {
            Type typeClientID = typeof(OMSClientID);
            // A default instance is created only so Marshal.SizeOf can measure the marshalled
            // size.
            object obj = Activator.CreateInstance(typeClientID, true);
            int iSizeOfType = Marshal.SizeOf(obj);
            IntPtr ptrSizeOfType = Marshal.AllocCoTaskMem(iSizeOfType);
            Marshal.Copy(byteArray, offset, ptrSizeOfType, iSizeOfType);
            // The ByValTStr field takes characters up to the first null in the copied buffer.
            obj = Marshal.PtrToStructure(ptrSizeOfType, typeClientID);
            Marshal.FreeCoTaskMem(ptrSizeOfType);
            return (OMSClientID)obj;
        }  

        //Convert to dbstring
        public string ToDBString()
        {
            if (m_sClientId != null)
                return (m_sClientId);
            else
                return string.Empty;
        }
        
        /// <summary>
        /// Mutates the struct in place; called on a copy, such as a value read from a collection,
        /// it changes only that copy.
        /// </summary>
        public void SetBlank()
        {
            m_sClientId = string.Empty;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // A null argument is not an OMSClientID either, so it also throws.
            if (!(obj is OMSClientID))
                throw new InvalidCastException("object is not a OMSClientID.");

            // Culture-aware string order; a default struct with a null id sorts first.
            return string.Compare(m_sClientId, ((OMSClientID)obj).m_sClientId);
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
            // String.ToString(IFormatProvider) returns the same string; the provider has no
            // effect.
            return (m_sClientId.ToString(provider));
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
