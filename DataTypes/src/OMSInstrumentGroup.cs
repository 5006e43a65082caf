/*
 * Holds an instrument group code as a string cut to at most 10 characters, in a sequential-layout
 * struct whose field marshals as a fixed 11-character buffer. Instances come from strings or char
 * arrays through the constructors or implicit conversions. They convert back to strings, and
 * ToString, ToDBString and the string conversion all turn the null field of a default instance
 * into an empty string. Equality and hashing use the stored string ordinally.
 */
using System;
using System.Runtime.InteropServices;
namespace DataTypes
{
    //------------------------------------------------------------------------------------------------
    // ' StructDescription '
    // StructName		:  OMSInstrumentGroup						
    // Description		:  Instrument Group
    //------------------------------------------------------------------------------------------------
    #region --OMSInstrumentGroup--

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSInstrumentGroup : IDBInterface
    {
        /// <summary>
        /// The most characters kept. It is one less than the marshal SizeConst, so the ByValTStr
        /// buffer has room for its terminating null.
        /// </summary>
        private const int m_nCapacity = 10;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        private string m_sInstrGroup;

        public static int Length { get { return OMSInstrumentGroup.m_nCapacity; } }

        public OMSInstrumentGroup(string sInstrGroup)
        {
            // Truncates, so "ABCDEFGHIJKL" stores "ABCDEFGHIJ"; a null argument throws.
            m_sInstrGroup = sInstrGroup.Substring(0, Math.Min(sInstrGroup.Length, OMSInstrumentGroup.m_nCapacity));
        }

        public OMSInstrumentGroup(char[] sInstrGroup)
        {
            // Copies at most the first 10 characters of the array; a null array throws.
            m_sInstrGroup = new string(sInstrGroup, 0, Math.Min(sInstrGroup.Length, OMSInstrumentGroup.m_nCapacity));
        }

        public static implicit operator OMSInstrumentGroup(string sInstrGroup)
        {
            return new OMSInstrumentGroup(sInstrGroup);
        }

        public static implicit operator OMSInstrumentGroup(char[] sInstrGroup)
        {
            return new OMSInstrumentGroup(sInstrGroup);
        }

        public static implicit operator string(OMSInstrumentGroup stOMSInstrumentGroup)
        {
            if (stOMSInstrumentGroup.m_sInstrGroup != null)
            {
                return stOMSInstrumentGroup.m_sInstrGroup;
            }

            return string.Empty;
        }
        //------------------------------------------
        //      Comparison Operators
        //------------------------------------------
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSInstrumentGroup))
            {
                return false;
            }
            // A default instance (null field) and new OMSInstrumentGroup("") are unequal, although
            // both convert to "".
            return (m_sInstrGroup == ((OMSInstrumentGroup)obj).m_sInstrGroup);
        }

        public override int GetHashCode()
        {
            // A null field hashes to 0, which keeps hashing consistent with Equals.
            return (m_sInstrGroup != null) ? m_sInstrGroup.GetHashCode() : 0;
        }

        public static bool operator ==(OMSInstrumentGroup stOMSInstrGroup1, OMSInstrumentGroup stOMSInstrGroup2)
        {
            return (stOMSInstrGroup1.m_sInstrGroup == stOMSInstrGroup2.m_sInstrGroup);
        }

        public static bool operator ==(OMSInstrumentGroup stOMSInstrGroup, string sInstrGroup)
        {
            // Compares against the raw argument, so an instance built from a 12-character string
            // does not equal that string, because only 10 characters were kept.
            return (stOMSInstrGroup.m_sInstrGroup == sInstrGroup);
        }

        public static bool operator !=(OMSInstrumentGroup stOMSInstrGroup1, OMSInstrumentGroup stOMSInstrGroup2)
        {
            return (stOMSInstrGroup1.m_sInstrGroup != stOMSInstrGroup2.m_sInstrGroup);
        }

        public static bool operator !=(OMSInstrumentGroup stOMSInstrGroup, string sInstrGroup)
        {
            return (stOMSInstrGroup.m_sInstrGroup != sInstrGroup);
        }

        public override string ToString()
        {
            if (m_sInstrGroup != null)
            {
                return m_sInstrGroup;
            }
            return string.Empty;
        }

        #region DB value conversion function
        /// <summary>
        /// Returns the same text as ToString, with an empty string for a default instance.
        /// </summary>
        public string ToDBString()
        {
            if (m_sInstrGroup != null)
            {
                return m_sInstrGroup;
            }
            return string.Empty;
        }
        #endregion
    }

    #endregion			// --OMSInstrumentGroup--
}
