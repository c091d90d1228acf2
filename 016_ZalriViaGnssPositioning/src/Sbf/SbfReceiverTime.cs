/*
 * Decodes a receiver-time block from its raw bytes. The date and time come from bytes 14 to 19,
 * with the year stored as an offset from 2000. They are used only when both sync flags in byte 21
 * are set; otherwise the fixed date 1980-01-06 is returned.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
	public sealed class SbfReceiverTime : SbfBlockBase, ISbfBlock
	{
		internal SbfReceiverTime(byte[] data) : base(data, SbfBlock.ReceiverTime)
		{
		}

		public Int16 ReceiverTimeOffset { get { return Convert.ToInt16(Data[20]); } }
		public DateTime ReceiverTime
		{
			get
			{
				if (SyncLevels.WeekNumberSet && SyncLevels.TimeOfWeekSet)
					return new DateTime(Data[14] + 2000, Data[15], Data[16], Data[17], Data[18], Data[19]);
				return new DateTime(1980, 1, 6, 0, 0, 0);
			}
		}
		public ReceiverTimeSyncLevels SyncLevels { get { return new ReceiverTimeSyncLevels(Data[21]); } }
		public override bool Valid { get { return unchecked((sbyte)Data[14]) != SByte.MinValue; } }
		public override string ToString() { return "SBF ReceiverTime"; }
	}
}
