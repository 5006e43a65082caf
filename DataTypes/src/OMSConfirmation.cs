/*
 * Wraps a bool as a serializable value type that converts implicitly to and from bool, compares by
 * value and writes itself for the database. Text output uses the words True and False: ToString,
 * ToString(IFormatProvider) and ToDBString all give those two strings, and Parse reads them back,
 * so text from ToDBString parses to an equal value. A default instance holds false.
 */
using System;

namespace DataTypes
{
	/// <summary>
	/// Assumptions : OMSConfirmation class is immutable.
	/// </summary>
	[Serializable]
	public struct OMSConfirmation : IDBInterface, IConvertible
	{
		/// <summary>
		/// Sole state; a default-constructed instance holds false and so prints False.
		/// </summary>
		bool m_bConfirmation;

		public OMSConfirmation(bool bConfirmation)
		{
			m_bConfirmation = bConfirmation;
		}

		/// <summary>
		/// Lets a bool be assigned directly, as in OMSConfirmation c = true;.
		/// </summary>
		public static implicit operator OMSConfirmation(bool bConfirmation)
		{
			return new OMSConfirmation(bConfirmation);
		}

		public static implicit operator bool(OMSConfirmation stOMSConfirmation)
		{
			return stOMSConfirmation.m_bConfirmation;
		}

		/// <summary>
		/// Returns false for null and for anything that is not a boxed OMSConfirmation, so
		/// Equals((object)true) is false even when the wrapped value is true.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSConfirmation))
			{
				return false;
			}

			return (m_bConfirmation == ((OMSConfirmation)obj).m_bConfirmation);
		}

		/// <summary>
		/// Delegates to the bool's hash so equal instances hash alike, matching Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return m_bConfirmation.GetHashCode();
		}

		public static bool operator == (OMSConfirmation stOMSConfirmation1, OMSConfirmation stOMSConfirmation2) 
		{
			return (stOMSConfirmation1.m_bConfirmation == stOMSConfirmation2.m_bConfirmation);
		}

		public static bool operator != (OMSConfirmation stOMSConfirmation1, OMSConfirmation stOMSConfirmation2) 
		{
			return !(stOMSConfirmation1.m_bConfirmation == stOMSConfirmation2.m_bConfirmation);
		}

		/// <summary>
		/// Uses the bool.TrueString and bool.FalseString constants, "True" and "False", which do
		/// not vary with culture.
		/// </summary>
		public override string ToString()
		{
            if (m_bConfirmation)
            {
                return bool.TrueString;
            }
            else
            {
                return bool.FalseString;
            }
		}

        /// <summary>
        /// bool.ToString gives the same "True" or "False" text as ToString.
        /// </summary>
        public string ToDBString()
        {
            return m_bConfirmation.ToString();
        }

        /// <summary>
        /// bool.Parse accepts "true" or "false" in any letter case with surrounding white space, so
        /// "  TRUE " yields true; other text throws FormatException and null throws
        /// ArgumentNullException.
        /// </summary>
        public static OMSConfirmation Parse(string sConfigurationParameterID)
        {
            return new OMSConfirmation(bool.Parse(sConfigurationParameterID));
        }


        #region IConvertible Members

        public TypeCode GetTypeCode()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double ToDouble(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int ToInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long ToInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float ToSingle(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The provider is ignored; the result matches ToString.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            if (m_bConfirmation)
                return bool.TrueString;

            return bool.FalseString;
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }

}
