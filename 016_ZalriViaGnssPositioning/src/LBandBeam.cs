namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// An L-band beam the GNSS receiver knows, as listed by its lstLBandBeams command.
    /// </summary>
    public sealed class LBandBeam
    {
        internal LBandBeam(LBandBeamService service, byte serviceIndex, uint frequency, ushort bitRate, string searchZone,
            float distance, bool isActive)
        {
            Service = service;
            ServiceIndex = serviceIndex;
            Frequency = frequency;
            BitRate = bitRate;
            SearchZone = searchZone;
            Distance = distance;
            IsActive = isActive;
        }

        public LBandBeamService Service { get; }

        public byte ServiceIndex { get; }

        /// <summary>Gets the carrier frequency in Hz.</summary>
        public uint Frequency { get; }

        /// <summary>Gets the bit rate in bit/s, or 0 if unknown.</summary>
        public ushort BitRate { get; }

        public string SearchZone { get; }

        /// <summary>Gets the distance to the beam, or NaN for user beams.</summary>
        public float Distance { get; }

        /// <summary>Gets a value indicating whether the beam is enabled (user) or granted (LBAS1).</summary>
        public bool IsActive { get; }
    }
}
