namespace ZalriVia.GnssPositioning.Manufacturing
{
    /// <summary>
    /// The SIM information the motherboard tester reads from the cellular module; the
    /// <see cref="SimLocation"/> and <see cref="GnssRoverInitializeError"/> form of
    /// <see cref="UmtsSimInformation"/>.
    /// </summary>
    public readonly struct SimInformation
    {
        internal SimInformation(SimLocation location, GnssRoverInitializeError result, string iccid, bool pin)
        {
            Location = location;
            Result = result;
            SimNumber = iccid;
            Pin = pin;
        }

        /// <summary>Location of the SIM whose information has been retrieved.</summary>
        public SimLocation Location { get; }

        /// <summary>Result of initializing the cellular module.</summary>
        public GnssRoverInitializeError Result { get; }

        /// <summary>Integrated circuit card identification number (ICCID) of the SIM.</summary>
        public string SimNumber { get; }

        /// <summary>Whether the PIN request is enabled for this SIM.</summary>
        public bool Pin { get; }
    }
}
