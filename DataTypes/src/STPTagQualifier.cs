using System;

namespace DataTypes
{
    /// <summary>
    /// STPTagQualifier. Actually represents FaxNumber in STP interface
    /// </summary>
    public class STPTagQualifier
    {
        /// <summary>
        /// Capacity for the byte array
        /// </summary>
        private const int m_nCapacity = 50;

        /// <summary>
        /// Public and replaceable, so a caller can swap in an array of another length; the
        /// constructor alone sizes it to 50.
        /// </summary>
        public byte[] m_ByteArray;

        /// <summary>
        /// Length of array
        /// </summary>
        public static int Length
        {
            get { return m_nCapacity; }
        }

        /// <summary>
        /// Represent the FaxNo as string
        /// </summary>
        public string StringConversion
        {
            // Equality, hashing and the database text all go through this conversion, so they
            // share its rules.
            get { return Methods.Instance.ConvertToString(m_ByteArray); }
            set { Methods.Instance.ConvertToByteArray(ref m_ByteArray, value, m_nCapacity); }
        }

        /// <summary>
        /// Constructor 1
        /// </summary>
        /// <param name="sFaxNo"></param>
        public STPTagQualifier(string sFaxNo)
        {
            // Allocates the full 50 bytes before filling, so the array length is fixed whatever
            // the input length.
            m_ByteArray = new byte[Length];
            Methods.Instance.ConvertToByteArray(ref m_ByteArray, sFaxNo, m_nCapacity);
        }

        /// <summary>
        /// Implisit convertion from string to class STPTagQualifier
        /// </summary>
        /// <param name="sFaxNo"></param>
        /// <returns></returns>
        public static implicit operator STPTagQualifier(string sFaxNo)
        {
            return new STPTagQualifier(sFaxNo);
        }

        //Overriding the indexer operator for the underlying m_ByteArray byte array.
        public byte this[int index]
        {
            get
            {
                try
                {
                    return m_ByteArray[index];
                }
                catch (Exception e)
                {
                    // Rethrowing the caught exception resets its stack trace to this line.
                    throw e;
                }
            }
            set
            {
                try
                {
                    m_ByteArray[index] = value;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Implisit convertion from class STPTagQualifier to string
        /// </summary>
        /// <param name="stSTPTagQualifier"></param>
        /// <returns></returns>
        public static implicit operator string(STPTagQualifier stSTPTagQualifier)
        {
            return stSTPTagQualifier.StringConversion;
        }

        /// <summary>
        /// gethashcode overriden to return based on the string conversion of this FaxNo
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the converted text so two instances with the same text share a hash, matching
            // Equals.
            return this.StringConversion.GetHashCode();
        }

        /// <summary>
        /// equals overriden to return based on the string conversion of this FaxNo
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (!(obj is STPTagQualifier)) { return false; }

            return this.StringConversion.Equals(((STPTagQualifier)obj).StringConversion);
        }

        /// <summary>
        /// Operator equals
        /// </summary>
        /// <param name="stSTPTagQualifier1"></param>
        /// <param name="stSTPTagQualifier2"></param>
        /// <returns></returns>
        public static bool operator ==(STPTagQualifier stSTPTagQualifier1, STPTagQualifier stSTPTagQualifier2)
        {
            // A null left side equals only another null.
            if ((object)stSTPTagQualifier1 == null) { return (object)stSTPTagQualifier2 == null; }
            return stSTPTagQualifier1.Equals(stSTPTagQualifier2);
        }

        public static bool operator ==(STPTagQualifier stSTPTagQualifier, string sFaxNo)
        {
            // A null left operand equals only null text; the text comparison is ordinal and case-sensitive.
            if ((object)stSTPTagQualifier == null) { return (object)sFaxNo == null; }
            return stSTPTagQualifier.StringConversion.Equals(sFaxNo);
        }

        /// <summary>
        /// Operator not equals
        /// </summary>
        /// <param name="stSTPTagQualifier1"></param>
        /// <param name="stSTPTagQualifier2"></param>
        /// <returns></returns>
        public static bool operator !=(STPTagQualifier stSTPTagQualifier1, STPTagQualifier stSTPTagQualifier2)
        {
            return !(stSTPTagQualifier1 == stSTPTagQualifier2);
        }

        public static bool operator !=(STPTagQualifier stSTPTagQualifier, string sFaxNo)
        {
            return !stSTPTagQualifier.StringConversion.Equals(sFaxNo);
        }

        /// <summary>
        /// Gets the FaxNo as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return StringConversion;
        }

        /// <summary>
        /// Use this function to construct a  STPTagQualifier. E.g. 
        /// STPTagQualifierFaxAddress = STPTagQualifier.Parse("1018");
        /// </summary>
        /// <param name="sFaxNo"></param>
        /// <returns></returns>
        public static STPTagQualifier Parse(string sFaxNo)
        {
            return new STPTagQualifier(sFaxNo);
        }

        public string ToDBString()
        {
            return StringConversion;
        }
    }
}
