/*
 * Records, for one measuring device on one day, an optional byte percentage and the linked device.
 */
using System;

namespace ZalriVia.Business.Entities
{
	public class WorkedDayPositionSystem
	{
		public long MeasuringDeviceID { get; set; }
		public DateTime Day { get; set; }

		public byte? PercentageMoved { get; set; }

		public virtual MeasuringDevice MeasuringDevice { get; set; }
	}
}
