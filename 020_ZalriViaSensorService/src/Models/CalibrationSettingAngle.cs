/*
 * Names nine calibration angles from 0° to 360° in 45° steps. Each member's numeric value times 45
 * gives its degrees, and its Description attribute holds the display text.
 */
namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// For example, member value 2 is NinetyDegrees, since 2 × 45 = 90°. 0° and 360° are separate
    /// members with values 0 and 8, so they do not compare equal.
    /// </summary>
    public enum CalibrationSettingAngle
    {
        //
        // Summary:
        //     0° (Default Setting)
        [System.ComponentModel.Description("0°")]
        ZeroDegrees = 0,
        //
        // Summary:
        //     45°
        [System.ComponentModel.Description("45°")]
        FourtyFiveDegrees = 1,
        //
        // Summary:
        //     90°
        [System.ComponentModel.Description("90°")]
        NinetyDegrees = 2,
        //
        // Summary:
        //     135°
        [System.ComponentModel.Description("135°")]
        HundredAndThirtyFiveDegrees = 3,
        //
        // Summary:
        //     180°
        [System.ComponentModel.Description("180°")]
        HundredAndEightyDegrees = 4,
        //
        // Summary:
        //     225°
        [System.ComponentModel.Description("225°")]
        TwoHundredAndTwentyFiveDegrees = 5,
        //
        // Summary:
        //     270°
        [System.ComponentModel.Description("270°")]
        TwoHundredAndSeventyDegrees = 6,
        //
        // Summary:
        //     315°
        [System.ComponentModel.Description("315°")]
        ThreeHundredAndFifteenDegrees = 7,
        //
        // Summary:
        //     360°
        [System.ComponentModel.Description("360°")]
        ThreeHundredAndSixtyDegrees = 8,
    }
}
