/*
 * Holds a participant id of at most twelve characters in a struct with a fixed marshalled layout.
 * Text enters through the constructors, Parse(string) or the implicit conversions, which trim it
 * and cut it to twelve characters without changing its case. Parse(byte[], offset) instead copies
 * the struct straight out of a marshalled block. Equality and hashing use the stored string
 * exactly. CompareTo orders ids numerically when both parse as long values and falls back to text
 * order otherwise.
 */
using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
    /// <summary>
    /// Entity Id of entity
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSParticipantID : IDBInterface, IComparable, IConvertible
    {
        #region Variables
        private const int m_nCapacity = 12;
        /// <summary>
        /// Marshalled inline as thirteen characters: twelve for the id plus its terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sEntityId;
        #endregion
        /// <summary>
        /// Returns the fixed capacity of twelve, not the current id length.
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }
        //Matching Entity Id to a string 
        public OMSParticipantID(string sEntityId)
        {
            // Trimming before truncation means leading spaces use up no capacity: "
            // 123456789012345" becomes "123456789012". A null argument throws
            // NullReferenceException.
            sEntityId = sEntityId.Trim();
            m_sEntityId = sEntityId.Substring(0, Math.Min(sEntityId.Length, m_nCapacity));
        }

        //Matching Entity Id to a char array
        public OMSParticipantID(char[] sEntityId)
        {
            // Here truncation comes first, so the same characters given as an array yield a
            // different id: the first twelve are "  1234567890", stored as "1234567890".
            m_sEntityId = new String(sEntityId, 0, Math.Min(sEntityId.Length, m_nCapacity)).Trim();
        }

        //Implicitly converts string type to Entity Id
        public static implicit operator OMSParticipantID(string sEntityId)
        {
            return new OMSParticipantID(sEntityId);
        }

        //Implicitly converts a char array to Entity Id
        public static implicit operator OMSParticipantID(char[] sEntityId)
        {
            return new OMSParticipantID(sEntityId);
        }

        //Implicitly converts Entity Id to a String
        public static implicit operator String(OMSParticipantID stOMSParticipantID)
        {
            if (stOMSParticipantID.m_sEntityId != null)
                return stOMSParticipantID.m_sEntityId;
            else
                return string.Empty;
        }

        //Checks for null and if two entity ids are equal
        public override bool Equals(object obj)
        {
            if ((obj == null) || ! (obj is OMSParticipantID))
            return false;
            // Exact, case-sensitive string match, so "ab1" and "AB1" are different ids.
            return this.m_sEntityId == ((OMSParticipantID)obj).m_sEntityId;
        }

        public override int GetHashCode()
        {
            // A null field hashes to 0, matching Equals, which treats two null fields as equal.
            if (m_sEntityId != null)
                return m_sEntityId.GetHashCode();
            else
                return 0;
        }

        //Tests the equality of two entity ids 
        public static bool operator ==(OMSParticipantID stOMSParticipantID1, OMSParticipantID stOMSParticipantID2)
        {
            return stOMSParticipantID1.m_sEntityId == stOMSParticipantID2.m_sEntityId;
        }

        //Tests equality of entity id with string
        public static bool operator ==(OMSParticipantID stOMSParticipantID, string sEntityId)
        {
            // The string side is neither trimmed nor truncated, so " 42" does not equal an id
            // built from " 42", which stores "42".
            return stOMSParticipantID.m_sEntityId == sEntityId;
        }
        //Tests the inequality of two entity ids
        public static bool operator !=(OMSParticipantID stOMSParticipantID1, OMSParticipantID stOMSParticipantID2)
        {
            return (stOMSParticipantID1.m_sEntityId != stOMSParticipantID2.m_sEntityId);
        }

        //Tests inequality of entity id with string
        public static bool operator !=(OMSParticipantID stOMSParticipantID, string sEntityId)
        {
            return stOMSParticipantID.m_sEntityId != sEntityId;
        }
        //Converting Entity id to string
        public override string ToString()
        {
            // The trim only changes ids from Parse(byte[], offset), which bypass the constructors;
            // ==, Equals, ToDBString and the implicit string conversion use the stored value as
            // is.
            if (m_sEntityId != null)
                return (m_sEntityId.Trim());
            else
                return string.Empty;
        }
        public static OMSParticipantID Parse(string sEntityID)
        {
            // The constructor trims as well, so this extra Trim does not change the result.
            return new OMSParticipantID(sEntityID.Trim());
        }

        /// <summary>
        /// Copies Marshal.SizeOf bytes from offset into unmanaged memory and reads the struct back;
        /// no constructor runs, so padding spaces in the block stay in the stored id.
        /// </summary>
        public static OMSParticipantID Parse(byte[] byteArray, int offset)
        {
            Type typeOMSParticipantID = typeof(OMSParticipantID);
            // Created only so Marshal.SizeOf can measure the marshalled size.
            object obj = Activator.CreateInstance(typeOMSParticipantID, true);
            int iSizeOfType = Marshal.SizeOf(obj);
            IntPtr ptrSizeOfType = Marshal.AllocCoTaskMem(iSizeOfType);
            Marshal.Copy(byteArray, offset, ptrSizeOfType, iSizeOfType);
            // The ByValTStr field ends at the first null character in the copied buffer.
            obj = Marshal.PtrToStructure(ptrSizeOfType, typeOMSParticipantID);
            Marshal.FreeCoTaskMem(ptrSizeOfType);
            return (OMSParticipantID)obj;
        }  

        //Convert to dbstring
        public string ToDBString()
        {
            if (m_sEntityId != null)
                return (m_sEntityId);
            else
                return string.Empty;
        }

        public int CompareTo(object o)
        {
            // Unchecked cast: another type throws InvalidCastException, and null throws
            // NullReferenceException on unboxing.
            OMSParticipantID tmpParticipantID = (OMSParticipantID)o;

            try
            {
                // String.Compare sorts null first and empty next, so "5" compared with "" gives a
                // positive result.
                if (string.IsNullOrEmpty(tmpParticipantID.m_sEntityId) || m_sEntityId == null)
                    return string.Compare(m_sEntityId, tmpParticipantID.m_sEntityId);

                // A null id on either side is compared as text above, so long.Parse never
                // receives null.
                long l1 = long.Parse(m_sEntityId);
                // Stored ids hold twelve characters at most, so any all-digit id fits in a long.
                long l2 = long.Parse(tmpParticipantID.m_sEntityId);

                // Numeric order puts "9" before "10", though as text "9" would sort after "10".
                if (l1 > l2)
                    return 1;
                else if (l1 < l2)
                    return -1;
                // Equal numbers with different text fall back to text order, so "007" and "7"
                // still differ and "007" sorts first.
                return (m_sEntityId.CompareTo(tmpParticipantID.m_sEntityId));
            }
            catch (FormatException)
            {
                // Reached when either id is not a whole number, such as "ABC" or an empty current
                // id; both are then ordered as text.
                return (m_sEntityId.CompareTo(tmpParticipantID.m_sEntityId));
            }
        }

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
            // Gives the same result as ToString(); the provider is not used.
            if (m_sEntityId != null)
                return (m_sEntityId.Trim());
            else
                return string.Empty;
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
