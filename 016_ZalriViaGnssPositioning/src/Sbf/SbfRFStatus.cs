namespace ZalriVia.GnssPositioning.Sbf
{
	using System;
	using System.Collections.Generic;

	/// <summary>Information concerning the RF frontend status of the GNSS receiver.</summary>
	public sealed class SbfRFStatus : SbfBlockBase, ISbfBlock
	{
	    internal SbfRFStatus(byte[] data) : base(data, SbfBlock.RFStatus) { }

		public override bool Valid => true;

	    /// <summary>Get the RF status information of each band of the GNSS receiver.</summary>
	    public ICollection<RFBand> Bands
	    {
            get
            {
                // Band records start at offset 20; each takes Data[15] bytes, and there are
                // Data[14] of them.
                var nr = Data[14];
                var size = Data[15];
                var result = new RFBand[nr];
                for (var i = 0; i < nr; i++)
                {
                    var offset = 20 + i * size;
                    var bytes = new byte[size];
                    Array.Copy(Data, offset, bytes, 0, size);
                    result[i] = new RFBand(bytes);
                }
                return result;
            }
        }

	    /// <summary>Get the string representation of the SBF block.</summary>
		public override string ToString()
		{
			return "SBF RFStatus";
		}
	}
}
