/*
 * Wraps a single int alert-parameter value in a serializable, sequential-layout struct that
 * converts implicitly to and from int. Equality, hashing, ToString and ToDBString all work on that
 * int alone. The two Parse overloads build an instance either from decimal text or from four bytes
 * of a buffer.
 */
using System;
using System.Runtime.InteropServices;
namespace DataTypes
{
    //------------------------------------------------------------------------------------------------
    // ' StructDescription '
    // StructName		:  OMSAlertParameters						
    // Description		:  Alert parameters
    //------------------------------------------------------------------------------------------------
    #region --OMSAlertParameters--

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSAlertParameters : IDBInterface
    {
        /// <summary>
        /// The only field, so a default instance holds 0 and compares equal to new
        /// OMSAlertParameters(0).
        /// </summary>
        private int m_nAlertParameters;

        /// <summary>
        /// Initializes the instance of the 'OMSAlertParameters' with the given value.
        /// </summary>
        /// <param name="nAlertParameters">
        /// A 'System.Int' value used for initialization.
        /// </param>
        public OMSAlertParameters(int nAlertParameters)
        {
            m_nAlertParameters = nAlertParameters;
        }

        /// <summary>
        /// Lets an int be assigned directly, as in OMSAlertParameters p = 5, without calling the
        /// constructor.
        /// </summary>
        public static implicit operator OMSAlertParameters(int nAlertParameters)
        {
            return new OMSAlertParameters(nAlertParameters);
        }

        public static implicit operator int(OMSAlertParameters stOMSAlertParameters)
        {
            return stOMSAlertParameters.m_nAlertParameters;
        }

        //------------------------------------------
        //      Comparison Operators
        //------------------------------------------
        public override bool Equals(object obj)
        {
            // A boxed int is not an OMSAlertParameters, so p.Equals((object)5) is false. By
            // contrast, p == 5 is true, because 5 converts implicitly before operator == runs.
            if (obj == null || !(obj is OMSAlertParameters))
            {
                return false;
            }
            return (m_nAlertParameters == ((OMSAlertParameters)obj).m_nAlertParameters);
        }

        public override int GetHashCode()
        {
            return m_nAlertParameters.GetHashCode();
        }

        public static bool operator ==(OMSAlertParameters stOMSAlertPara1, OMSAlertParameters stOMSAlertPara2)
        {
            return (stOMSAlertPara1.m_nAlertParameters == stOMSAlertPara2.m_nAlertParameters);
        }


        public static bool operator !=(OMSAlertParameters stOMSAlertPara1, OMSAlertParameters stOMSAlertPara2)
        {
            return !(stOMSAlertPara1.m_nAlertParameters == stOMSAlertPara2.m_nAlertParameters);
        }

        public override string ToString()
        {
            // Gives the same digits as ToDBString, and both format with the current culture.
            return String.Format("{0}", this.m_nAlertParameters);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Parses the input string and returns an 'OMSAlertParameters'
        /// </summary>
        /// <param name="sAlertParameters">
        /// A 'System.String' value used for initialization.
        /// </param>
        //-----------------------------------------------------------------------------------
        public static OMSAlertParameters Parse(string sAlertParameters)
        {
            // int.Parse throws on null, on non-numeric text and on values past the int range such
            // as "2147483648"; surrounding whitespace is accepted, so " 42 " gives 42.
            return new OMSAlertParameters(int.Parse(sAlertParameters));
        }

        public static OMSAlertParameters Parse(byte[] dataBytes, short offset)
        {
            // Reads four bytes from offset in the machine's byte order, so {1,0,0,0} at offset 0
            // gives 1 on little-endian; it throws if fewer than four bytes follow offset.
            return new OMSAlertParameters(BitConverter.ToInt32(dataBytes, offset));
        }

        #region DB value conversion function
        public string ToDBString()
        {
            return m_nAlertParameters.ToString();
        }
        #endregion

    }

    #endregion			// --OMSAlertParameters--
}
