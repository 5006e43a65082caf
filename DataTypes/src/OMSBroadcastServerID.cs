/*
 * Holds a broadcast server identifier as a string cut to at most 15 characters, in a
 * sequential-layout struct whose field marshals as a fixed 16-character buffer. Instances come
 * from strings or char arrays, either implicitly or through Parse, which trims first. They convert
 * back to strings, and the null field of a default instance comes back as an empty string.
 * Equality and hashing compare the stored string ordinally.
 */
using System;
using System.Runtime.InteropServices;
namespace DataTypes
{
    //------------------------------------------------------------------------------------------------
    // ' StructDescription '
    // StructName		:  OMSBroadcastServerID						
    // Description		:  Broadcast Id
    //------------------------------------------------------------------------------------------------
    #region --OMSBroadcastServerID--

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSBroadcastServerID : IDBInterface
    {
        /// <summary>
        /// The most characters kept. It is one less than the marshal SizeConst, so the fixed
        /// ByValTStr buffer keeps room for its terminating null.
        /// </summary>
        private const int m_nCapacity = 15;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        private string m_sBroadcastServerId;

        /// <summary>
        /// Reports the 15-character capacity, not the 16-character marshal size.
        /// </summary>
        public static int Length { get { return OMSBroadcastServerID.m_nCapacity; } }

        public OMSBroadcastServerID(string sBroadcastServerId)
        {
            // Truncates, so a 17-character id keeps its first 15 characters; a null argument
            // throws before anything is stored.
            m_sBroadcastServerId = sBroadcastServerId.Substring(0, Math.Min(sBroadcastServerId.Length, OMSBroadcastServerID.m_nCapacity));
        }

        public OMSBroadcastServerID(char[] sBroadcastServerId)
        {
            // Copies at most the first 15 characters of the array; a null array throws.
            m_sBroadcastServerId = new string(sBroadcastServerId, 0, Math.Min(sBroadcastServerId.Length, OMSBroadcastServerID.m_nCapacity));
        }

        public static implicit operator OMSBroadcastServerID(string sBroadcastServerId)
        {
            return new OMSBroadcastServerID(sBroadcastServerId);
        }

        public static implicit operator OMSBroadcastServerID(char[] sBroadcastServerId)
        {
            return new OMSBroadcastServerID(sBroadcastServerId);
        }

        public static implicit operator string(OMSBroadcastServerID stOMSBroadcastServerID)
        {
            // A default instance has a null field, and this returns an empty string for it instead
            // of null.
            if (stOMSBroadcastServerID.m_sBroadcastServerId != null)
            {
                return stOMSBroadcastServerID.m_sBroadcastServerId;
            }

            return string.Empty;
        }
        //------------------------------------------
        //      Comparison Operators
        //------------------------------------------
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OMSBroadcastServerID))
            {
                return false;
            }
            // The stored strings are compared, so a default instance (null) and new
            // OMSBroadcastServerID("") are unequal, even though both convert to "".
            return (m_sBroadcastServerId == ((OMSBroadcastServerID)obj).m_sBroadcastServerId);
        }

        public override int GetHashCode()
        {
            // A null field hashes to 0, which keeps the hash consistent with Equals for default
            // instances.
            return (m_sBroadcastServerId != null) ? m_sBroadcastServerId.GetHashCode() : 0;
        }

        public static bool operator ==(OMSBroadcastServerID stOMSBroadcastServerID1,
                                        OMSBroadcastServerID stOMSBroadcastServerID2)
        {
            return (stOMSBroadcastServerID1.m_sBroadcastServerId == stOMSBroadcastServerID2.m_sBroadcastServerId);
        }

        public static bool operator ==(OMSBroadcastServerID stOMSBroadcastServerID, string sBroadcastServerId)
        {
            // Compares against the raw argument and not a truncated copy, so an id built from a
            // 17-character string does not equal that same string.
            return (stOMSBroadcastServerID.m_sBroadcastServerId == sBroadcastServerId);
        }

        public static bool operator !=(OMSBroadcastServerID stOMSBroadcastServerID1,
                                        OMSBroadcastServerID stOMSBroadcastServerID2)
        {
            return (stOMSBroadcastServerID1.m_sBroadcastServerId != stOMSBroadcastServerID2.m_sBroadcastServerId);
        }

        public static bool operator !=(OMSBroadcastServerID stOMSBroadcastServerID, string sBroadcastServerId)
        {
            return (stOMSBroadcastServerID.m_sBroadcastServerId != sBroadcastServerId);
        }

        public override string ToString()
        {
            if (m_sBroadcastServerId != null)
            {
                return m_sBroadcastServerId;
            }
            return string.Empty;
        }

        #region DB value conversion function
        public string ToDBString()
        {
            if (m_sBroadcastServerId != null)
            {
                return m_sBroadcastServerId;
            }
            return string.Empty;
        }
        #endregion


        //---------------------------------------------------------------------------------------------
        /// <summary>
        /// Parses the supplied string and converts it to a 'OMSBroadcastServerID' object.
        /// </summary>
        /// <param name="sBroadcastServerID">
        /// The 'System.String' to be converted.
        /// </param>
        /// <returns>
        /// A 'OMSBroadcastServerID' object.
        /// </returns>
        //-----------------------------------------------------------
        public static OMSBroadcastServerID Parse(string sBroadcastServerID)
        {
            // Trim runs before the 15-character cut, so "  SRV1  " stores "SRV1" and leading
            // spaces use none of the capacity; a null argument throws.
            return new OMSBroadcastServerID(sBroadcastServerID.Trim());
        }

    }

    #endregion			// --OMSBroadcastServerID--

}
