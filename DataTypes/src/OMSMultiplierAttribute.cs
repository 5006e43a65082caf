/*
 * Wraps a double as a serializable value type with implicit conversions to and from double, value
 * equality and text for the database. Parse and ToDBString both go through the current culture, so
 * text written by ToDBString reads back with Parse only under the same culture settings.
 */
using System;
using System.ComponentModel;

namespace DataTypes
{
	/// <summary>
	/// Description of MultiplierAttribute.
	/// </summary>
	[Serializable]
	public struct OMSMultiplierAttribute : IDBInterface
	{
		double m_nMultiplierAttribute;

		public OMSMultiplierAttribute(double nMultiplierAttribute)
		{
			m_nMultiplierAttribute = nMultiplierAttribute;
		}

		public static implicit operator OMSMultiplierAttribute(double nMultiplierAttribute)
		{
			return new OMSMultiplierAttribute(nMultiplierAttribute);
		}

		public static implicit operator double(OMSMultiplierAttribute stOMSMultiplierAttribute)
		{
			return stOMSMultiplierAttribute.m_nMultiplierAttribute;
		}

		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is OMSMultiplierAttribute))
			{
				return false;
			}

			return (m_nMultiplierAttribute == ((OMSMultiplierAttribute)obj).m_nMultiplierAttribute);
		}

		public override int GetHashCode()
		{
			return m_nMultiplierAttribute.GetHashCode();
		}

		public static bool operator == (OMSMultiplierAttribute stOMSMultiplierAttribute1, OMSMultiplierAttribute stOMSMultiplierAttribute2) 
		{
			return (stOMSMultiplierAttribute1.m_nMultiplierAttribute == stOMSMultiplierAttribute2.m_nMultiplierAttribute);
		}

		public static bool operator != (OMSMultiplierAttribute stOMSMultiplierAttribute1, OMSMultiplierAttribute stOMSMultiplierAttribute2) 
		{
			return !(stOMSMultiplierAttribute1.m_nMultiplierAttribute == stOMSMultiplierAttribute2.m_nMultiplierAttribute);
		}

		public override string ToString()
		{
			return string.Format("{0}", m_nMultiplierAttribute);
		}

        /// <summary>
        /// double.Parse uses the current culture, so "1.5" reads as 1.5 where the decimal separator
        /// is a period; malformed text throws FormatException and null throws
        /// ArgumentNullException.
        /// </summary>
        public static OMSMultiplierAttribute Parse(string sMultiplierAttribute)
        {
            return new OMSMultiplierAttribute(double.Parse(sMultiplierAttribute));
        }

        /// <summary>
        /// Same culture-dependent text as ToString, and the form that Parse expects under the same
        /// culture.
        /// </summary>
        public string ToDBString()
        {
            return m_nMultiplierAttribute.ToString();
        }
	}
}
