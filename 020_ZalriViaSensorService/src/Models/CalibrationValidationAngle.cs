/*
 * Names eight validation angles, each with its degree text in a Description attribute. Member
 * values run 0 to 7 in the listed order.
 */
namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// The degrees are not evenly spaced and mostly descend, from 285° down to 15° and then 345°. A
    /// member's value therefore cannot be turned into degrees by arithmetic; read the Description
    /// instead.
    /// </summary>
    public enum CalibrationValidationAngle
    {
        //
        // Summary:
        //     285°
        [System.ComponentModel.Description("285°")]
        TwoHundredAndEightyFiveDegrees = 0,
        //
        // Summary:
        //     240°
        [System.ComponentModel.Description("240°")]
        TwoHundredAndFourtyDegrees = 1,
        //
        // Summary:
        //     195°
        [System.ComponentModel.Description("195°")]
        HundredAndNinetyFiveDegrees = 2,
        //
        // Summary:
        //     165°
        [System.ComponentModel.Description("165°")]
        HundredAndSixtyFiveDegrees = 3,
        //
        // Summary:
        //     120°
        [System.ComponentModel.Description("120°")]
        HundredAndTwentyDegrees = 4,
        //
        // Summary:
        //     60°
        [System.ComponentModel.Description("60°")]
        SixtyDegrees = 5,
        //
        // Summary:
        //     15°
        [System.ComponentModel.Description("15°")]
        FifteenDegrees = 6,
        //
        // Summary:
        //     345°
        [System.ComponentModel.Description("345°")]
        ThreeHundredAndFourtyFiveDegrees = 7,
    }
}
