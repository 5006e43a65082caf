/*
 * Wraps a single int alert-type parameter in a serializable, sequential-layout struct that
 * converts implicitly to and from int, so it can stand in for the int and back. Equality, hashing,
 * ToString and ToDBString all read only that int. Unlike its alert-parameter counterpart it has no
 * Parse, so instances come from the constructor or the int conversion.
 */
using System;
using System.Runtime.InteropServices;
namespace DataTypes
{
    //------------------------------------------------------------------------------------------------
    // ' StructDescription '
    // StructName		:  OMSAlertTypeParameter						
    // Description		:  Alert level type parameter
    //------------------------------------------------------------------------------------------------
    #region --OMSAlertTypeParameter--

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct OMSAlertTypeParameter : IDBInterface
    {
        /// <summary>
        /// The only field, so a default instance holds 0.
        /// </summary>
        private int m_nAlertTypeParameter;

        /// <summary>
        /// Initializes the instance of the 'OMSAlertTypeParameter' with the given value.
        /// </summary>
        /// <param name="nAlertTypeParameter">
        /// A 'System.Int' value used for initialization.
        /// </param>
        public OMSAlertTypeParameter(int nAlertTypeParameter)
        {
            m_nAlertTypeParameter = nAlertTypeParameter;
        }

        /// <summary>
        /// Lets an int be assigned directly, as in OMSAlertTypeParameter t = 3.
        /// </summary>
        public static implicit operator OMSAlertTypeParameter(int nAlertTypeParameter)
        {
            return new OMSAlertTypeParameter(nAlertTypeParameter);
        }

        /// <summary>
        /// Lets the struct be used in int expressions: with t holding 3, t + 1 converts t to int
        /// and gives 4.
        /// </summary>
        public static implicit operator int(OMSAlertTypeParameter stOMSAlertTypeParameter)
        {
            return stOMSAlertTypeParameter.m_nAlertTypeParameter;
        }

        //------------------------------------------
        //      Comparison Operators
        //------------------------------------------
        public override bool Equals(object obj)
        {
            // A boxed int is not an OMSAlertTypeParameter, so t.Equals((object)3) is false, while
            // t == 3 is true through the implicit conversion.
            if (obj == null || !(obj is OMSAlertTypeParameter))
            {
                return false;
            }
            return (m_nAlertTypeParameter == ((OMSAlertTypeParameter)obj).m_nAlertTypeParameter);
        }

        public override int GetHashCode()
        {
            return m_nAlertTypeParameter.GetHashCode();
        }

        public static bool operator ==(OMSAlertTypeParameter stOMSAlertTypeParameter1,
                                        OMSAlertTypeParameter stOMSAlertTypeParameter2)
        {
            return (stOMSAlertTypeParameter1.m_nAlertTypeParameter == stOMSAlertTypeParameter2.m_nAlertTypeParameter);
        }

        public static bool operator !=(OMSAlertTypeParameter stOMSAlertTypeParameter1,
                                        OMSAlertTypeParameter stOMSAlertTypeParameter2)
        {
            return !(stOMSAlertTypeParameter1.m_nAlertTypeParameter == stOMSAlertTypeParameter2.m_nAlertTypeParameter);
        }

        public override string ToString()
        {
            // Formats with the current culture, which gives the same text as ToDBString.
            return String.Format("{0}", this.m_nAlertTypeParameter);
        }

        #region DB value conversion function
        public string ToDBString()
        {
            return m_nAlertTypeParameter.ToString();
        }
        #endregion

    }

    #endregion			// --OMSAlertTypeParameter--
}
