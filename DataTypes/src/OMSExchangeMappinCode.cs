/*
 * Holds a short text code, cut to at most 12 characters, as a value type that converts implicitly
 * from strings or char arrays and back to string. The field is marshalled as an inline fixed
 * buffer. A default instance holds null, and each string output turns that null into an empty
 * string. Equality works on the stored text and can also compare directly against a plain string.
 */
using System;
using System.Runtime.InteropServices;

using Common;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
    public struct OMSExchangeMappinCode : IDBInterface, IParsable<OMSExchangeMappinCode>
	{
        #region Public Members
        /// <summary>
        /// For ByValTStr the buffer size counts the terminating null character, so 13 leaves room
        /// for the 12 characters the constructors keep.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=13)]
        string m_sExchangeMessageText;
        const int m_nCapacity = 12; 

        #region Properties
        public static int Length
        {
            get { return m_nCapacity; }
        }
        #endregion //Properties

        #region Constructors
        /// <summary>
        /// Builds the value from a string, cut to the capacity.
        /// </summary>
        /// <param name="sExchangeMessageText"></param>
        public OMSExchangeMappinCode(string sExchangeMessageText)
        {
            // The argument must not be null, because its Length is read. Longer text is cut, so
            // the 16-character "ABCDEFGHIJKLMNOP" keeps "ABCDEFGHIJKL". Shorter text is kept
            // whole.
            m_sExchangeMessageText = sExchangeMessageText.Substring(0, Math.Min(sExchangeMessageText.Length, m_nCapacity));
        }

        public OMSExchangeMappinCode(char[] sExchangeMessageText)
        {
            // Copies up to 12 characters from index 0, so a 20-element array yields its first 12
            // characters. A null array throws.
            m_sExchangeMessageText = new string(sExchangeMessageText, 0, Math.Min(sExchangeMessageText.Length, m_nCapacity));
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator OMSExchangeMappinCode(string sExchangeMessageText)
        {
            return new OMSExchangeMappinCode(sExchangeMessageText);
        }

        public static implicit operator OMSExchangeMappinCode(char[] sExchangeMessageText)
        {
            return new OMSExchangeMappinCode(sExchangeMessageText);
        }

        public static implicit operator string(OMSExchangeMappinCode stOMSExchangeMappinCode)
        {
            if (stOMSExchangeMappinCode.m_sExchangeMessageText != null)
            {
                return stOMSExchangeMappinCode.m_sExchangeMessageText;
            }

            return String.Empty;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is OMSExchangeMappinCode))
            {
                return false;
            }

            // Only another boxed OMSExchangeMappinCode can be equal here. A plain string gives
            // false, unlike the string overload of ==.
            return (m_sExchangeMessageText == ((OMSExchangeMappinCode)obj).m_sExchangeMessageText);
        }

        public override int GetHashCode()
        {
            if (m_sExchangeMessageText != null)
                return m_sExchangeMessageText.GetHashCode();

            return 0;
        }

        public static bool operator==(OMSExchangeMappinCode stOMSExchangeMessageText1, OMSExchangeMappinCode stOMSExchangeMessageText2)
        {
            // Compares the raw fields, so a default instance (holding null) and one built from ""
            // are unequal here, even though both convert to the empty string.
            return stOMSExchangeMessageText1.m_sExchangeMessageText == stOMSExchangeMessageText2.m_sExchangeMessageText;
        }

        public static bool operator==(OMSExchangeMappinCode stOMSExchangeMessageText, string sExchangeMessageText)
        {
            return stOMSExchangeMessageText.m_sExchangeMessageText == sExchangeMessageText;
        }

        public static bool operator!=(OMSExchangeMappinCode stOMSExchangeMessageText1, OMSExchangeMappinCode stOMSExchangeMessageText2)
        {
            return stOMSExchangeMessageText1.m_sExchangeMessageText != stOMSExchangeMessageText2.m_sExchangeMessageText;
        }

        public static bool operator!=(OMSExchangeMappinCode stOMSExchangeMessageText, string sExchangeMessageText)
        {
            return stOMSExchangeMessageText.m_sExchangeMessageText != sExchangeMessageText;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            if (m_sExchangeMessageText != null)
            {
                return m_sExchangeMessageText;
            }

            return String.Empty;
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            if (m_sExchangeMessageText != null)
            {
                return m_sExchangeMessageText;
            }

            return String.Empty;
        }
        #endregion

        public static OMSExchangeMappinCode Parse(string sValue)
        {
            return new OMSExchangeMappinCode(sValue);
        }

        #region IParsable<OMSExchangeMappinCode> Members
        public OMSExchangeMappinCode Parse(string parseString, string formatString)
        {
            if (parseString == null)
            {
                // Null becomes empty text here, so this path does not throw where the constructor
                // and the static Parse would.
                parseString = string.Empty;
            }
          
            return new OMSExchangeMappinCode(parseString);
        }
        #endregion
        #endregion //Public Members
    }
}
