namespace ZalriVia.GnssPositioning.Sbf
{
	using System;
	using System.Collections.Generic;

	/// <summary>Contains information about the health status of the receiver.</summary>
	public sealed class SbfReceiverStatus : SbfBlockBase, ISbfBlock
	{
	    internal SbfReceiverStatus(byte[] data) : base(data, SbfBlock.ReceiverStatus) { }

	    /// <summary>Get AGC state. Each entry relates to a different frontend band.</summary>
	    public ICollection<AgcData> AgcState
	    {
			get
			{
				// The record count and the per-record size come from the block, so records are
				// copied by the given size even if that size grows in later revisions.
				var nr = Data[28];
				var size = Data[29];
		        var result = new AgcData[nr];

		        for (var i = 0; i < nr; i++)
		        {
		            // AGC records start at offset 32, after the fixed fields.
		            var offset = 32 + i * size;
		            var bytes = new byte[size];
		            Array.Copy(Data, offset, bytes, 0, size);
		            result[i] = new AgcData(bytes);
		        }

				return result;
			}
	    }

		/// <summary>Get rotating counter. If the number of connections is larger then 10, the count will be capped at 10.</summary>
	    public byte CommandCounter => Data[30];

	    /// <summary>Get current CPU load in %.</summary>
	    public float CpuLoad => Data[14] / 100f;

	    /// <summary>Get external Errors.</summary>
	    public ExternalErrors ExternalErrors => new ExternalErrors(Data[15]);

	    /// <summary>Get receiver errors.</summary>
	    public ReceiverErrors ReceiverErrors => new ReceiverErrors(BitConverter.ToUInt32(Data, 24), Revision);

	    /// <summary>Get receiver state.</summary>
	    public ReceiverState ReceiverState => new ReceiverState(BitConverter.ToUInt32(Data, 20));

	    /// <summary>Get receiver internal temperature in degrees °C.</summary>
	    public Int16 Temperature => (short)(Data[31] - 100);

	    /// <summary>Get uptime. This is the time span that the receiver has been running since the last reset.</summary>
	    public TimeSpan Uptime => new TimeSpan(0, 0, (int)BitConverter.ToUInt32(Data, 16));

	    /// <summary>Gets a value indicating whether the SBF block has recognised valid receiver status data.</summary>
		public override bool Valid => BitConverter.ToUInt32(Data, 24) == 0 && Data[15] == 0;

	    /// <summary>Get the string representation of the SBF block.</summary>
		public override string ToString()
		{
			return "SBF ReceiverStatus";
		}
	}
}
