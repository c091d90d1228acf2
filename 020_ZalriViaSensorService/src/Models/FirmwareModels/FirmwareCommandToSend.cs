namespace ZalriVia.SensorService.Models.FirmwareModels
{
    /// <summary>
    /// Commands sent to sensor firmware. SensorInfoRequest uses its own PGN; the other three share
    /// PGN 65296 and differ by the parameters sent with it.
    /// </summary>
    public enum FirmwareCommandToSend
    {
        //
        // Summary:
        //     SensorInfoRequest (PGN 65295)
        [System.ComponentModel.Description("SensorInfoRequest (PGN 65295)")]
        SensorInfoRequest,
        //
        // Summary:
        //     SensorDebugInfoRequest (PGN 65296 w/ Params)
        [System.ComponentModel.Description("SensorDebugInfoRequest (PGN 65296 /w Params)")]
        SensorDebugInfoRequest,
        //
        // Summary:
        //     SetOrientation (PGN 65296 w/ Params)
        [System.ComponentModel.Description("SetOrientation (PGN 65296 /w Params)")]
        SetOrientation,
        //
        // Summary:
        //     SetDataFormat (PGN 65296 w/ Params)
        [System.ComponentModel.Description("SetDataFormat (PGN 65296 /w Params)")]
        SetDataFormat,
    }
}
