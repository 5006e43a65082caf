/*
 * Wraps a double factor in a serializable struct with implicit conversions to and from double. It
 * compares by value and writes current-culture text for both display and ToDBString.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct OMSDeliveryUnitFactor : IDBInterface
	{
		/// <summary>
		/// The value is stored unchanged; no range or sign check is applied.
		/// </summary>
		private double m_nDeliveryUnitFactor;

		public OMSDeliveryUnitFactor(double nDeliveryUnitFactor)
		{
			m_nDeliveryUnitFactor = nDeliveryUnitFactor;
		}

		public static implicit operator OMSDeliveryUnitFactor(double nDeliveryUnitFactor)
		{
			return new OMSDeliveryUnitFactor(nDeliveryUnitFactor);
		}

		public static implicit operator double(OMSDeliveryUnitFactor stOMSDeliveryUnitFactor)
		{
			return stOMSDeliveryUnitFactor.m_nDeliveryUnitFactor;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSDeliveryUnitFactor)))
				return false;

			// Uses ==, so a NaN factor is not equal even to itself, while 0.0 and -0.0 count as
			// equal.
			return m_nDeliveryUnitFactor == ((OMSDeliveryUnitFactor)obj).m_nDeliveryUnitFactor;
		}

		public override int GetHashCode()
		{
			return m_nDeliveryUnitFactor.GetHashCode();
		}

		public static bool operator == (OMSDeliveryUnitFactor stOMSDeliveryUnitFactor1, OMSDeliveryUnitFactor stOMSDeliveryUnitFactor2)
		{
			return (stOMSDeliveryUnitFactor1.m_nDeliveryUnitFactor == stOMSDeliveryUnitFactor2.m_nDeliveryUnitFactor);
		}

		public static bool operator !=(OMSDeliveryUnitFactor stOMSDeliveryUnitFactor1, OMSDeliveryUnitFactor stOMSDeliveryUnitFactor2)
		{
			return !(stOMSDeliveryUnitFactor1.m_nDeliveryUnitFactor == stOMSDeliveryUnitFactor2.m_nDeliveryUnitFactor);
		}

		public override string ToString()
		{
			return string.Format("{0}", m_nDeliveryUnitFactor);
		}

		public string ToDBString()
		{
			string strReturn = "";

			// double.ToString() follows the current culture, so 1.5 may be written as "1,5" where
			// the decimal separator is a comma.
			strReturn += m_nDeliveryUnitFactor.ToString();

			return strReturn;
		}
	}
}
