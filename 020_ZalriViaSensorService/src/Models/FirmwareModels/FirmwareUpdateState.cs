namespace ZalriVia.SensorService.Models.FirmwareModels
{
    /// <summary>
    /// Outcome of a firmware update request; only Success means the device was updated. An active
    /// update or sensor detection blocks a new update.
    /// </summary>
    public enum FirmwareUpdateState
    {
        //
        // Summary:
        //     Invalid File Path entered, unable to update
        InvalidFilePath,
        //
        // Summary:
        //     Unknown Sensor, unable to update
        UnknownSensor,
        //
        // Summary:
        //     Unable to update because another firmware update or sensor detection process is
        //     underway
        CannotUpdateBecauseOfActiveProcess,
        //
        // Summary:
        //     Unable to update the device for unknown reasons
        FailedToUpdate,
        // Summary:
        //     Successful firmware update
        Success
    }
}
