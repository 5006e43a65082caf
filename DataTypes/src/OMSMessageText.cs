using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
    /// <summary>
    /// Message text of a message
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSMessageText : IDBInterface
    {
        #region Variables
        /// <summary>
        /// Capacity caps message text at 128 characters.
        /// </summary>
        private const int m_nCapacity = 128;
        /// <summary>
        /// One character wider than the capacity so a full 128-character message still fits with
        /// its terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = m_nCapacity + 1)]
        private string m_sMessageText;
        #endregion

        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }
        //Makes an instance from a string as typecast
        public OMSMessageText(string sMessageText)
        {
            // Text is truncated but not trimmed, so leading and trailing spaces are kept and count
            // toward the 128; a null argument throws.
            m_sMessageText = sMessageText.Substring(0, Math.Min(sMessageText.Length, m_nCapacity));
        }

        //Type casts a char array
        public OMSMessageText(Char[] sMessageText)
        {
            // Only the first 128 characters of the array are used, including any padding or null
            // characters.
            m_sMessageText = new String(sMessageText, 0, Math.Min(sMessageText.Length, m_nCapacity));
        }

        //Converts a string type to OMSMessageText
        public static implicit operator OMSMessageText(string sMessageText)
        {
            return new OMSMessageText(sMessageText);
        }

        //Converts a char array type to OMSMessageText
        public static implicit operator OMSMessageText(char[] sMessageText)
        {
            return new OMSMessageText(sMessageText);
        }
        //Converts a OMSMessageText type to a String  
        public static implicit operator String(OMSMessageText stOMSMessageText)
        {
            if (stOMSMessageText.m_sMessageText != null)
                return stOMSMessageText.m_sMessageText;
            else
                return string.Empty;
        }
        //Checks for null and if two message texts are equal
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSMessageText))
                return false;

            // Ordinal comparison of the exact stored text, whitespace included.
            return this.m_sMessageText == ((OMSMessageText)obj).m_sMessageText;
        }

        public override int GetHashCode()
        {
            if (m_sMessageText != null)
                return m_sMessageText.GetHashCode();
            else
                return 0;
        }
        //Tests the equality of two message texts
        public static bool operator ==(OMSMessageText stOMSMessageText1, OMSMessageText stOMSMessageText2)
        {
            return (stOMSMessageText1.m_sMessageText == stOMSMessageText2.m_sMessageText);
        }

        //Tests the equality of a message text and a string
        public static bool operator ==(OMSMessageText stOMSMessageText, String sMessageText)
        {
            // A default struct holds null, so it equals a null string but not string.Empty.
            return stOMSMessageText.m_sMessageText == sMessageText;
        }

        //Tests the inequality of two message texts
        public static bool operator !=(OMSMessageText stOMSMessageText1, OMSMessageText stOMSMessageText2)
        {
            return (stOMSMessageText1.m_sMessageText != stOMSMessageText2.m_sMessageText);
        }
        //Tests the inequality of message text and a string
        public static bool operator !=(OMSMessageText stOMSMessageText, String sMessageText)
        {
            return stOMSMessageText.m_sMessageText != sMessageText;
        }
        //Converts a message text to a string type
        public override string ToString()
        {
            if (m_sMessageText != null)
                return m_sMessageText;
            else
                return string.Empty;
        }

        //Convert to dbstring
        public string ToDBString()
        {
            if (m_sMessageText != null)
                return (m_sMessageText);
            else
                return string.Empty;
        }

        //The method matches a string to message text
        public static OMSMessageText Parse(string sMessageText)
        {
            // Unlike the other Parse methods, this one does not trim its input.
            return (new OMSMessageText(sMessageText));
        }
    }
}
