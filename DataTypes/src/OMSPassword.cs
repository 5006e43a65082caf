/*
 * Holds a password as text capped at 12 characters, in a struct that converts implicitly from
 * string and char arrays and back to string. Equality uses the exact stored text, so "abc " and
 * "abc" differ. UsedLength and Trim report the text without leading or trailing whitespace,
 * without changing what is stored. A default instance has a null field, which every string form
 * turns into an empty string.
 */
namespace DataTypes
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    public struct OMSPassword : IDBInterface
    {
        /// <summary>
        /// Most characters kept by either constructor.
        /// </summary>
        private const int m_nCapacity = 12;
        /// <summary>
        /// Inline buffer of 13 characters, covering 12 kept characters plus the terminating null
        /// that ByValTStr counts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=13)]
        private string m_sPassword;
        public static int Length
        {
            get
            {
                return m_nCapacity;
            }
        }
        public int UsedLength
        {
            get
            {
                if (this.m_sPassword != null)
                {
                    // Counts characters after trimming both ends, so "  ab  " gives 2. A null
                    // field gives 0.
                    return this.m_sPassword.Trim().Length;
                }
                return 0;
            }
        }
        public OMSPassword(string sPassword)
        {
            // A 13-character input keeps its first 12 characters. A null argument throws
            // NullReferenceException because Length is read first.
            this.m_sPassword = sPassword.Substring(0, Math.Min(sPassword.Length, m_nCapacity));
        }

        public OMSPassword(char[] sPassword)
        {
            // Copies at most 12 array elements; a null array throws.
            this.m_sPassword = new string(sPassword, 0, Math.Min(sPassword.Length, m_nCapacity));
        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is OMSPassword))
            {
                return (this.m_sPassword == ((OMSPassword) obj).m_sPassword);
            }
            return false;
        }

        public override int GetHashCode()
        {
            if (this.m_sPassword != null)
            {
                return this.m_sPassword.GetHashCode();
            }
            return 0;
        }

        public static implicit operator OMSPassword(string sPassword)
        {
            return new OMSPassword(sPassword);
        }

        public static implicit operator OMSPassword(char[] sPassword)
        {
            return new OMSPassword(sPassword);
        }

        public static implicit operator string(OMSPassword stOMSPassword)
        {
            if (stOMSPassword.m_sPassword != null)
            {
                return stOMSPassword.m_sPassword;
            }
            return string.Empty;
        }

        public static bool operator ==(OMSPassword stOMSPassword1, OMSPassword stOMSPassword2)
        {
            return (stOMSPassword1.m_sPassword == stOMSPassword2.m_sPassword);
        }

        public static bool operator ==(OMSPassword stOMSPassword1, string sPassword)
        {
            // The string is compared as given, untrimmed and untruncated, so padding or extra
            // characters make it unequal.
            return (stOMSPassword1.m_sPassword == sPassword);
        }

        public static bool operator !=(OMSPassword stOMSPassword1, OMSPassword stOMSPassword2)
        {
            return (stOMSPassword1.m_sPassword != stOMSPassword2.m_sPassword);
        }

        public static bool operator !=(OMSPassword stOMSPassword1, string sPassword)
        {
            return (stOMSPassword1.m_sPassword != sPassword);
        }

        public override string ToString()
        {
            if (this.m_sPassword != null)
            {
                return this.m_sPassword;
            }
            return string.Empty;
        }

        public string Trim()
        {
            if (this.m_sPassword != null)
            {
                // Returns a trimmed copy; the stored text keeps its whitespace.
                return this.m_sPassword.Trim();
            }
            return string.Empty;
        }

        public static OMSPassword Parse(string sPassword)
        {
            return new OMSPassword(sPassword);
        }

        public string ToDBString()
        {
            // Writes the stored text untrimmed, whitespace included.
            if (this.m_sPassword != null)
            {
                return this.m_sPassword;
            }
            return string.Empty;
        }
    }
}
