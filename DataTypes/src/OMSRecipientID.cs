/*
 * Holds a recipient identifier of at most 15 characters, trimmed of surrounding whitespace, in a
 * serializable struct with a fixed-size ANSI layout. Values come from strings, char arrays or a
 * byte buffer. The byte path reads the marshalled layout directly and skips the trimming the
 * constructors do. Equality and hashing use the stored text, while CompareTo orders numeric
 * identifiers by value ahead of non-numeric ones. Of the IConvertible members only
 * ToString(IFormatProvider) returns a value; the rest throw.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct OMSRecipientID : IDBInterface, IComparable, IConvertible
	{

		private const int m_nCapacity = 15;

		/// <summary>
		/// Marshalled as a 16-character inline buffer, one byte per character under the Ansi
		/// character set. This sets the block size that Parse(byte[], int) copies.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=m_nCapacity+1)]
		private string m_sEntityId;
		
		public static int Length
		{
			get
			{
				return m_nCapacity;
			}
		}

		public OMSRecipientID(string sEntityId)
		{
            // Trims before truncating; see the char-array constructor for how the order changes
            // the result.
            sEntityId = sEntityId.Trim();
            m_sEntityId = sEntityId.Substring(0,Math.Min(sEntityId.Length, m_nCapacity));
        }

		public OMSRecipientID(char[] sEntityId)
		{
			// Truncates before trimming. For three spaces followed by 15 digits, this keeps the
			// spaces and the first 12 digits, then trims to 12 digits. The string constructor
			// would keep all 15 digits.
			m_sEntityId = new string(sEntityId, 0, Math.Min(sEntityId.Length, m_nCapacity)).Trim();
		}

		public static implicit operator OMSRecipientID(string sEntityId)
		{
			return new OMSRecipientID(sEntityId);
		}

		public static implicit operator OMSRecipientID(char[] sEntityId)
		{
			return new OMSRecipientID(sEntityId);
		}

		public static implicit operator string(OMSRecipientID stOMSEntityID)
		{
			if(stOMSEntityID.m_sEntityId == null)
				return string.Empty;
			else
				return stOMSEntityID.m_sEntityId;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSRecipientID)))
				return false;

			return m_sEntityId == ((OMSRecipientID)obj).m_sEntityId;
		}

		public override int GetHashCode()
		{
			if(m_sEntityId != null)
				return m_sEntityId.GetHashCode();
			else
				return 0;
		}

		public static bool operator ==(OMSRecipientID stEntityID, OMSRecipientID stOMSEntityID2)
		{
			return stEntityID.m_sEntityId == stOMSEntityID2.m_sEntityId;
		}

		public static bool operator ==(OMSRecipientID stOMSEntityID, string sEntityId)
		{
			return stOMSEntityID.m_sEntityId == sEntityId;
		}

		public static bool operator !=(OMSRecipientID stEntityID, OMSRecipientID stOMSEntityID2)
		{
			return stEntityID.m_sEntityId != stOMSEntityID2.m_sEntityId;
		}

		public static bool operator !=(OMSRecipientID stOMSEntityID, string sEntityId)
		{
			return stOMSEntityID.m_sEntityId != sEntityId;
		}

		public override string ToString()
		{
            // The trim matters for values read by Parse(byte[], int), which are stored without
            // trimming. ToDBString returns the text untrimmed.
            if (m_sEntityId != null)
                return m_sEntityId.Trim();
            else
                return string.Empty;
		}

		public static OMSRecipientID Parse(string sEntityID)
		{
			// A null argument throws when Trim is called.
			return new OMSRecipientID(sEntityID.Trim());
		}

		/// <summary>
		/// byteArray must hold at least offset plus the marshalled size of 16 bytes. The bytes are
		/// read as ANSI text up to the first zero byte or the end of the buffer.
		/// </summary>
		public static OMSRecipientID Parse(byte[] byteArray, int offset)
		{
			Type structType = typeof(OMSRecipientID);
			// A boxed default instance, used so Marshal.SizeOf can measure the marshalled layout.
			object s = Activator.CreateInstance(structType, true);
			int iSize = Marshal.SizeOf(s);
			// Unmanaged scratch memory is needed because PtrToStructure reads from a pointer, not
			// from a managed array.
			IntPtr pByte = Marshal.AllocCoTaskMem(iSize);
			
			Marshal.Copy(byteArray, offset, pByte, iSize);
			s = Marshal.PtrToStructure(pByte, structType);
			Marshal.FreeCoTaskMem(pByte);

			return (OMSRecipientID)s;
		}

        public string ToDBString()
        {
            if (m_sEntityId != null)
                return m_sEntityId;
            else
                return string.Empty;
        }

        #region IComparable Members

        public int CompareTo(object o)
        {
            // Throws InvalidCastException when o is null or not an OMSRecipientID.
            OMSRecipientID f = (OMSRecipientID)o;
            try
            {
                // When the other value is empty, ordering is a culture-sensitive text comparison
                // alone, so any non-empty value sorts after it.
                if (f.m_sEntityId == string.Empty)
                    return string.Compare(m_sEntityId, f.m_sEntityId);

                long l1 = -2, l2 = -2;
                bool i1 = Int64.TryParse(m_sEntityId, out l1);
                bool i2 = Int64.TryParse(f.m_sEntityId, out l2);
                // Two non-numeric values, such as "ABC" and "ABD", compare as text.
                if (!i1 && !i2)
                    return string.Compare(m_sEntityId, f.m_sEntityId);
                // When only one side parses, the numeric one sorts first: "ABC" compared against
                // "5" returns 1.
                if (!i1 || !i2)
                {
                    if (!i1)
                        return 1;
                    else
                        return -1;
                }

                // Both sides parse, so the order is numeric: "9" sorts before "10", although text
                // comparison would put "10" first.
                if (l1 > l2)
                    return 1;
                else if (l1 < l2)
                    return -1;

                // Equal numbers written differently, such as "007" and "7", fall back to text
                // ordering and so are not reported as equal.
                return this.m_sEntityId.CompareTo(f.m_sEntityId);
            }
            catch (FormatException)
            {
                return m_sEntityId.CompareTo(f.m_sEntityId);
            }
        }

        #endregion

        #region IConvertible Members

        public global::System.TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double ToDouble(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public short ToInt16(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long ToInt64(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sbyte ToSByte(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ToString(global::System.IFormatProvider provider)
        {
            if (m_sEntityId == null)
                return string.Empty;
            else
                return m_sEntityId.Trim();
        }

        public object ToType(Type conversionType, global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(global::System.IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
