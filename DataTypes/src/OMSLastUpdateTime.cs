/*
 * Tracks a last-update OMSTimeStamp whose setter only moves forward, comparing the int forms of
 * the old and new values. It converts out to OMSTimeStamp or int and in from DateTime.
 */
using System;

namespace DataTypes
{
	public class OMSLastUpdateTime
	{
		private OMSTimeStamp	m_LastUpdatedTime;

		public OMSLastUpdateTime(OMSTimeStamp lastUpdatedTime)
		{
			m_LastUpdatedTime = lastUpdatedTime;
		}

		public OMSLastUpdateTime()
		{
		}

		public OMSTimeStamp LastUpdatedTime
		{
			get
			{
				return m_LastUpdatedTime;
			}
			set
			{
				if(((int)m_LastUpdatedTime) < ((int)value))
				{
					m_LastUpdatedTime = value;
				}
			}
		}

		public static implicit operator OMSTimeStamp(OMSLastUpdateTime lut)
		{
			return lut.m_LastUpdatedTime;
		}

		public static implicit operator OMSLastUpdateTime(DateTime dt)
		{
			OMSLastUpdateTime lut = new OMSLastUpdateTime();
			// Assigns through the setter, so the forward-only check runs against the field's
			// default value.
			lut.LastUpdatedTime = (OMSTimeStamp)dt;
			return lut;
		}

		public static implicit operator int(OMSLastUpdateTime dt)
		{
			return (int)dt.m_LastUpdatedTime;
		}
	}
}
