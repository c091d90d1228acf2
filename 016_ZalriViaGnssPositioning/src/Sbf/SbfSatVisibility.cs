namespace ZalriVia.GnssPositioning.Sbf
{
	using System;
	using System.Collections.Generic;

	/// <summary>Satellite visibility (altitude, azimuth), can be used for skyplots.</summary>
	public sealed class SbfSatVisibility : SbfBlockBase, ISbfBlock
	{
	    internal SbfSatVisibility(byte[] data) : base(data, SbfBlock.SatVisibility) { }

	    /// <summary>
	    /// Records start at offset 16, Data[14] of them, each Data[15] bytes long.
	    /// </summary>
	    public ICollection<SatInfo> SatelliteInformation
	    {
		    get
		    {
			    byte nr = Data[14];
			    byte size = Data[15];
			    SatInfo[] result = new SatInfo[nr];
			    for (var i = 0; i < nr; i++)
			    {
				    var offset = 16 + (i * size);
				    byte[] bytes = new byte[size];
				    Array.Copy(Data, offset, bytes, 0, size);
				    result[i] = new SatInfo(bytes);
			    }
			    return result;
		    }
	    }

		///<summary>Get a value indicating whether the SBF block has recognised valid satellite visibility data off the GNSS receiver.</summary>
		public override bool Valid => Data[14] > 0;

	    ///<summary>Gets collection of visible satellites.</summary>
	    public static ICollection<SkyPlotInformation> GetSkyPlotInformation(SbfSatVisibility sbfBlock)
	    {
		    if (sbfBlock == null)
		    {
			    // A null block has no data to read, so it is rejected before the loop.
			    throw (new ArgumentNullException(nameof(sbfBlock)));
		    }

		    var output = new List<SkyPlotInformation>();
		    foreach (SatInfo tmpinfo in sbfBlock.SatelliteInformation)
		    {
			    output.Add(new SkyPlotInformation(tmpinfo.SatelliteVehicleId, tmpinfo.Azimuth, tmpinfo.Elevation, tmpinfo.Constellation));
		    }

		    return output;
	    }

	    /// <summary>Get the string representation of the SBF block.</summary>
	    public override string ToString()
	    {
		    return "SBF SatVisibility";
	    }

	}
}
