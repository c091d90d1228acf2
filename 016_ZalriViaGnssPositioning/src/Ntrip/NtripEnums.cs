namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <summary>Authentication a caster asks for (source table field "authentication").</summary>
    public enum NtripAuthentication
    {
        None,
        Basic,
        Digest
    }

    /// <summary>Solution of a stream (source table field "solution").</summary>
    public enum NtripSolution
    {
        Unknown,
        SingleBase,
        Network
    }

    /// <summary>Carrier phase observations a stream holds (source table field "carrier").</summary>
    public enum GnssCarrier
    {
        L1,
        L2
    }
}
