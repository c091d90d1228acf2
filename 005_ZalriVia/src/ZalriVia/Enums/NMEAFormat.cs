namespace ZalriVia.Enums
{
    /// <summary>
    /// Members are numbered by position, so inserting one shifts every later value.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum NMEAFormat
    {
        LLQ,
        PJK,
        PJK_and_HDT,
        GGA_Local,
        ORP,
        HRP_and_GGA,
        HRP_and_LLQ,
        NP_and_MP,
        GGA,
        HDT_and_GGA,
        PTPSR_And_GGA,
        // Formats the callers name that stood only in other versions of this enum.
        Ublox,
        Ublox_and_Ublox,
        HRP_as_RTK_Stream,
        NtripNMEA,
        NtripNMEAExtended,
        TenEurope_Extended,
        NOV_TRA,
        NOV_TRB,
        CSA,
    }
}
