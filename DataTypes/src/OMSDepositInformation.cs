using System;

namespace DataTypes
{
    /// <summary>
    /// Deposit amount held as a double, so decimal amounts such as 0.1 are stored only
    /// approximately.
    /// </summary>
    [Serializable]
    public struct OMSDepositInformation : IDBInterface, IComparable
    {              
        #region Variables
        private double m_nDepositInformation;
        #endregion

        //Makes an instance from a double as typecast
        public OMSDepositInformation(double nDepositInformation)
        {
            m_nDepositInformation = nDepositInformation;
        }

        //Converts a double into Deposit Information
        public static implicit operator OMSDepositInformation(double nDepositInformation)
        {
            return new OMSDepositInformation(nDepositInformation);
        }

        //Converts a Deposit Information into double
        public static implicit operator double(OMSDepositInformation stOMSDepositInformation)
        {
            return stOMSDepositInformation.m_nDepositInformation;
        }

        //Checks for null and if the deposit information entered is equal with the deposit information
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSDepositInformation))
                return false;
            
                // Exact floating-point equality: 0.1 + 0.2 does not equal 0.3, and NaN is never
                // equal to itself through ==.
                return this.m_nDepositInformation == ((OMSDepositInformation)obj).m_nDepositInformation;
        }

        public override int GetHashCode()
        {
            // Hash is consistent with Equals except for NaN, which is never equal through == but
            // hashes the same.
            return m_nDepositInformation.GetHashCode();
        }

        //Tests the equality of two deposit informations
        public static bool operator ==(OMSDepositInformation stOMSDepositInformation1, OMSDepositInformation stOMSDepositInformation2)
        {
            return stOMSDepositInformation1.m_nDepositInformation == stOMSDepositInformation2.m_nDepositInformation;
        }

        //Tests the inequality of two deposit informations
        public static bool operator !=(OMSDepositInformation stOMSDepositInformation1, OMSDepositInformation stOMSDepositInformation2)
        {
            return (stOMSDepositInformation1.m_nDepositInformation != stOMSDepositInformation2.m_nDepositInformation);
        }

        public static OMSDepositInformation Parse(string sDepositInformation)
        {
            // Parsing uses the current culture, so "1,5" and "1.5" are read differently depending
            // on locale; invalid text throws FormatException.
            return new OMSDepositInformation(double.Parse(sDepositInformation));
        }
        
        //Convert to string
        public override string ToString()
        {
            // "G17" keeps every significant digit so the text parses back to the same double, e.g.
            // 0.1 becomes 0.10000000000000001.
            return (m_nDepositInformation.ToString("G17"));
        }

        //Convert to dbstring
        public string ToDBString()
        {
            // Default formatting rounds to fewer digits than ToString and follows the current
            // culture's decimal separator.
            return (m_nDepositInformation.ToString());
        }

        public int CompareTo(object o)
        {
            OMSDepositInformation tmpOMSDepositInformation = (OMSDepositInformation)o;

            if (m_nDepositInformation > tmpOMSDepositInformation.m_nDepositInformation)
                return 1;
            else if (m_nDepositInformation < tmpOMSDepositInformation.m_nDepositInformation)
                return -1;
            // NaN compares neither greater nor less, so NaN is reported equal to every value.
            return 0;
        }
    }
}
