namespace ZalriVia.GnssPositioning.Sbf
{
    using GnssReceiver;
    using System.Collections.Generic;

	/// <summary>The WiFi Status message.</summary>
	public sealed class SbfWifiAPStatus : SbfBlockBase, ISbfBlock
	{
	    internal SbfWifiAPStatus(byte[] data) : base(data, SbfBlock.WifiAPStatus) { }

	    /// <summary>Get the status of this message.</summary>
		public override bool Valid => true;

	    /// <summary>The IP address of the receiver.</summary>
	    public string IPAddress => SbfParser.IPAddress(Data, 16);

		/// <summary>Get the WiFi mode.</summary>
		public WifiMode Mode => (WifiMode)Data[32];

	    /// <summary>Get the state of the hotspot.</summary>
	    public WifiHotspot Hotspot => (WifiHotspot)Data[33];

	    /// <summary>Get the client info.</summary>
	    public ICollection<WifiClient> WifiClients
	    {
            get
            {
                // Client records follow the fixed fields at offset 36; count and record size come
                // from Data[14] and Data[15].
                int nr = Data[14];
                int size = Data[15];
                var result = new WifiClient[nr];

                for (int i = 0; i < nr; i++)
                {
                    int offset = 36 + i * size;
                    byte[] bytes = new byte[size];
                    System.Array.Copy(Data, offset, bytes, 0, size);
                    result[i] = new WifiClient(bytes);
                }

                return result;
            }
        }

	    /// <summary>Get the string representation of this message.</summary>
		public override string ToString()
		{
			return "SBF WiFiAPStatus";
		}
    }
}
