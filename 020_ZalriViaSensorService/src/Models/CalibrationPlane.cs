namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// Plane a calibration applies to; Unknown is the default value.
    /// </summary>
    public enum CalibrationPlane
    {
        //
        // Summary:
        //     Unknown Plane
        [System.ComponentModel.Description("Unknown Plane")]
        Unknown,
        //
        // Summary:
        //     YZ Plane
        [System.ComponentModel.Description("YZ")]
        YZPlane,
        //
        // Summary:
        //     XY Plane
        [System.ComponentModel.Description("XY")]
        XYPlane,
    }
}
