namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// Result of checking a calibration table; Succeeded is not the default value, which is
    /// FlaggedDeviation.
    /// </summary>
    public enum CalibrationTableStatusValidationCode
    {
        //
        // Summary:
        //     Flagged Deviation
        FlaggedDeviation,
        //
        // Summary:
        //     Failed to Retrieve Data
        FailedToRetrieveData,
        //
        // Summary:
        //     Succeeded
        Succeeded,
        //
        // Summary:
        //     Received Invalid Calibration Table Argument
        InvalidCalibrationTableArgumentReceived,
    }
}
