/*
 * Holds message text capped at 1024 characters, in a struct that converts implicitly from string
 * and char arrays and back to string. Equality and hashing use the stored text. A default instance
 * has a null field, which the string conversion and ToString turn into an empty string. Unlike the
 * other text types here, it offers no ToDBString.
 */
namespace DataTypes
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    public struct OMSMessageBuffer
    {
        /// <summary>
        /// Hex 0x400 is 1024, the most characters either constructor keeps.
        /// </summary>
        private const int m_nCapacity = 0x400;
        /// <summary>
        /// Hex 0x401 is 1025 inline characters, which covers the 1024 kept characters plus the
        /// terminating null that ByValTStr counts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x401)]
        private string m_sMsgBuffer;
        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }
        public OMSMessageBuffer(string sMsgBuffer)
        {
            // A 1500-character input keeps its first 1024 characters. Null throws
            // NullReferenceException because Length is read first.
            this.m_sMsgBuffer = sMsgBuffer.Substring(0, Math.Min(sMsgBuffer.Length, m_nCapacity));
        }

        public OMSMessageBuffer(char[] sMsgBuffer)
        {
            // Copies at most 1024 elements of the array; a null array throws.
            this.m_sMsgBuffer = new string(sMsgBuffer, 0, Math.Min(sMsgBuffer.Length, m_nCapacity));
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSMessageBuffer))
            {
                return (this.m_sMsgBuffer == ((OMSMessageBuffer) obj).m_sMsgBuffer);
            }
            return false;
        }

        public override int GetHashCode()
        {
            if (this.m_sMsgBuffer != null)
            {
                return this.m_sMsgBuffer.GetHashCode();
            }
            // Null hashes to 0, consistent with Equals treating two default instances as equal.
            return 0;
        }

        public static implicit operator OMSMessageBuffer(string sMsgBuffer)
        {
            return new OMSMessageBuffer(sMsgBuffer);
        }

        public static implicit operator OMSMessageBuffer(char[] sMsgBuffer)
        {
            return new OMSMessageBuffer(sMsgBuffer);
        }

        public static implicit operator string(OMSMessageBuffer stOMSMessageBuffer)
        {
            if (stOMSMessageBuffer.m_sMsgBuffer != null)
            {
                return stOMSMessageBuffer.m_sMsgBuffer;
            }
            return string.Empty;
        }

        public static bool operator ==(OMSMessageBuffer stOMSMsgBuffer1, OMSMessageBuffer stOMSMsgBuffer2)
        {
            return (stOMSMsgBuffer1.m_sMsgBuffer == stOMSMsgBuffer2.m_sMsgBuffer);
        }

        public static bool operator ==(OMSMessageBuffer stOMSMsgBuffer, string sMsgBuffer)
        {
            // The string is compared untruncated, so a buffer built from a longer string is not ==
            // that string.
            return (stOMSMsgBuffer.m_sMsgBuffer == sMsgBuffer);
        }

        public static bool operator !=(OMSMessageBuffer stOMSMsgBuffer1, OMSMessageBuffer stOMSMsgBuffer2)
        {
            return (stOMSMsgBuffer1.m_sMsgBuffer != stOMSMsgBuffer2.m_sMsgBuffer);
        }

        public static bool operator !=(OMSMessageBuffer stOMSMsgBuffer, string sMsgBuffer)
        {
            return (stOMSMsgBuffer.m_sMsgBuffer != sMsgBuffer);
        }

        public override string ToString()
        {
            if (this.m_sMsgBuffer != null)
            {
                return this.m_sMsgBuffer;
            }
            return string.Empty;
        }
    }
}
