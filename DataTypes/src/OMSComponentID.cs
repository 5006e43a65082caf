/*
 * Wraps an integer component identifier as a value type that converts implicitly to and from int,
 * compares by value and renders the number for display and storage. It parses either decimal text
 * or the struct's raw in-memory bytes taken from a byte array.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    [Serializable]
    public struct OMSComponentID : IDBInterface, IComparable
    {
        #region Private Data
        /// <summary>
        /// The single field, so the struct's marshalled size is four bytes, which the byte-array
        /// Parse relies on.
        /// </summary>
        int m_nComponentId;
        #endregion

        #region Constructors
        public OMSComponentID(int nComponentId)
        {
            m_nComponentId = nComponentId;
        }
        #endregion

        #region Conversion Methods
        public static implicit operator OMSComponentID(int nComponentId)
        {
            return new OMSComponentID(nComponentId);
        }

        public static implicit operator int(OMSComponentID stOMSComponentID)
        {
            return stOMSComponentID.m_nComponentId;
        }
        #endregion

        #region Operators
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSComponentID))
            {
                return false;
            }

            return (m_nComponentId == ((OMSComponentID)obj).m_nComponentId);
        }

        public override int GetHashCode()
        {
            return m_nComponentId.GetHashCode();
        }

        public static bool operator ==(OMSComponentID stOMSComponentId1, OMSComponentID stOMSComponentId2)
        {
            return (stOMSComponentId1.m_nComponentId == stOMSComponentId2.m_nComponentId);
        }

        public static bool operator !=(OMSComponentID stOMSComponentId1, OMSComponentID stOMSComponentId2)
        {
            return !(stOMSComponentId1.m_nComponentId == stOMSComponentId2.m_nComponentId);
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            return string.Format("{0}", m_nComponentId);
        }

        public static OMSComponentID Parse(string sComponentID)
        {
            // Int32.Parse throws FormatException for text that is not an integer and
            // OverflowException for values outside the int range.
            return new OMSComponentID(Int32.Parse(sComponentID));
        }

        public static OMSComponentID Parse(byte[] byteArray, Int32 offset)
        {
            Type structType = typeof(OMSComponentID);

            // A boxed default instance serves only to measure the marshalled size. Its content is
            // replaced below.
            object theStruct = Activator.CreateInstance(structType, true);
            int nRawSize = Marshal.SizeOf(theStruct);
            IntPtr buffer = Marshal.AllocCoTaskMem(nRawSize);
            // Copies exactly nRawSize bytes from offset, so the array must hold at least offset
            // plus four bytes. The integer is read in the machine's native byte order.
            Marshal.Copy(byteArray, offset, buffer, nRawSize);
            theStruct = Marshal.PtrToStructure(buffer, structType);
            Marshal.FreeCoTaskMem(buffer);

            return (OMSComponentID)theStruct;
        }
        #endregion

        #region IDBInterface Members
        public string ToDBString()
        {
            return m_nComponentId.ToString();
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object o)
        {
            // The unchecked unboxing throws NullReferenceException for null and
            // InvalidCastException for another type.
            OMSComponentID stOMSComponentID = (OMSComponentID)o;

            if (m_nComponentId > stOMSComponentID.m_nComponentId)
            {
                return 1;
            }

            if (m_nComponentId < stOMSComponentID.m_nComponentId)
            {
                return -1;
            }

            // Reached only when the two identifiers are equal, so sorting keeps plain numeric
            // order, for example -5 before 3.
            return 0;
        }
        #endregion
    }
}
