/*
 * Wraps one int counter in a serializable, sequential-layout struct. It converts implicitly to and
 * from int, compares by that value, and gives its decimal text both for display and for
 * ToDBString.
 */
using System;
using System.Runtime.InteropServices;

namespace DataTypes
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct OMSCounter : IDBInterface
	{
		private int baseVar;

		public OMSCounter(int counter)
		{
			baseVar = counter;
		}

		public static implicit operator OMSCounter(int counter)
		{
			return new OMSCounter(counter);
		}

		public static implicit operator int(OMSCounter omsCounter)
		{
			return omsCounter.baseVar;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null || (!(obj is OMSCounter)))
				return false;

			return baseVar == ((OMSCounter)obj).baseVar;
		}

		public override int GetHashCode()
		{
			return baseVar.GetHashCode();
		}

		public static bool operator == (OMSCounter omsCounter1, OMSCounter omsCounter2)
		{
			return omsCounter1.baseVar == omsCounter2.baseVar;
		}

		public static bool operator !=(OMSCounter omsCounter1, OMSCounter omsCounter2)
		{
			return !(omsCounter1.baseVar == omsCounter2.baseVar);
		}

		public override string ToString()
		{
			return string.Format("{0}", baseVar);
		}

		public string ToDBString()
		{
			string strReturn = "";

			strReturn += baseVar.ToString();
			
			return strReturn;
		}
		
		/// <summary>
		/// Int32.Parse throws on null, non-numeric or out-of-range text such as "2147483648". No
		/// trimming or fallback value is applied here.
		/// </summary>
		public static OMSCounter Parse(string sCount)
		{
			return new OMSCounter(Int32.Parse(sCount));
		}
	}
}
