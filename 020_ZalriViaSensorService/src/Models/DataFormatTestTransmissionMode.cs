namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// How data format test results are shown: left to the firmware, or forced to raw or angle
    /// data.
    /// </summary>
    public enum DataFormatTestTransmissionMode
    {
        Auto,                    // Results determined by firmware
        ForceRawData,            // Force results to raw data display
        ForceAngleData           // Force results to angle display
    }
}
