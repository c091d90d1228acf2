/*
 * Translates values between pairs of parallel enums used for radio, GNSS, correction signal and
 * line geometry settings, and also between display strings or ints and enums. Each method is a
 * standalone mapping with no shared state. The exceptions are GetTypeOfSensor, which reads
 * localized names from the main menu form, and SetCorrectMode, which asks UsefulBoolMethods
 * predicates to classify modes. Most mappings exist in both directions, but a round trip does not
 * always return the starting value: some inputs share one output, and each switch has its own
 * fallback for unlisted values.
 */
using ZalriVia.GnssPositioning;
using ZalriVia.Enums;
using TorlaLin;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.GPS_Classes;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using System.Collections.Generic;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using FixTypeEnum = ClassDefinitions.PositionSystemClass.FixTypeEnum;
using GNSSTypeEnum = ClassDefinitions.PositionSystemClass.GNSSTypeEnum;

namespace ZalriVia
{
    /// <summary>
    /// Converting between different enums.
    /// </summary>
    public static class UsefulEnumConverter
    {
        /// <summary>
        /// Gets type of sensor from given string.
        /// </summary>
        public static TorlaLin.Sensor.enumTypeOfSensor GetTypeOfSensor(string sensorNameFromAllTextStrings, MainMenuForm mainMenuForm)
        {
            // Matching is exact string equality against the texts in mainMenuForm.allTextStrings,
            // so mainMenuForm must be non-null. The checks run top to bottom and the first equal
            // text wins. A null or unrecognised name falls through to BoomSensor, which is the
            // same result as Sensor_Boom, so callers cannot tell the two apart.
            if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_PitchRoll)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_Boom)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.BoomSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_Arm)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.ArmSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_ArmLaser)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_Bucket)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.BucketSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_TiltBucket)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor;
            }
            else if (sensorNameFromAllTextStrings == mainMenuForm.allTextStrings.Sensor_ArticBoom)
            {
                return TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor;
            }
            else
            {
                //Default value.
                return TorlaLin.Sensor.enumTypeOfSensor.BoomSensor;
            }
        }

        /// <summary>
        /// Gets channel width from enum.
        /// </summary>
        public static UhfRadioChannelWidth GetChannelWidth(ChannelSpacing chanelSpacing)
        {
            // Each named spacing maps to one width, for example TwelwePointFivekHz gives HZ12500.
            // Any value not listed here falls back to HZ25000.
            switch (chanelSpacing)
            {
                case ChannelSpacing.TwentyFivekHz:
                    {
                        return UhfRadioChannelWidth.HZ25000;
                    }
                case ChannelSpacing.TwelwePointFivekHz:
                    {
                        return UhfRadioChannelWidth.HZ12500;
                    }
                case ChannelSpacing.TwentykHz:
                    {
                        return UhfRadioChannelWidth.HZ20000;
                    }
                // Six350kHz pairs with HZ6250, and the reverse overload pairs them back the same
                // way.
                case ChannelSpacing.Six350kHz:
                    {
                        return UhfRadioChannelWidth.HZ6250;
                    }
                default:
                    {
                        return UhfRadioChannelWidth.HZ25000;
                    }
            }
        }

        /// <summary>
        /// Gets channel width from enum.
        /// </summary>
        public static ChannelSpacing GetChannelWidth(UhfRadioChannelWidth chanelSpacing)
        {
            // This is the inverse of the overload above, and every listed width survives a round
            // trip: HZ12500 gives TwelwePointFivekHz, which gives HZ12500 again.
            switch (chanelSpacing)
            {
                case UhfRadioChannelWidth.HZ6250:
                    {
                        return ChannelSpacing.Six350kHz;
                    }
                case UhfRadioChannelWidth.HZ12500:
                    {
                        return ChannelSpacing.TwelwePointFivekHz;
                    }
                case UhfRadioChannelWidth.HZ20000:
                    {
                        return ChannelSpacing.TwentykHz;
                    }
                case UhfRadioChannelWidth.HZ25000:
                    {
                        return ChannelSpacing.TwentyFivekHz;
                    }
                // An unlisted width is treated as 25 kHz, the same fallback the forward overload
                // uses.
                default:
                    {
                        return ChannelSpacing.TwentyFivekHz;
                    }
            }
        }

        /// <summary>
        /// Gets output interval from Frequency.
        /// </summary>
        public static OutputInterval GetOutPutInterval(Frequency frequency)
        {
            // The interval is the period of the frequency: 20 Hz gives 50 ms, 5 Hz gives 200 ms
            // and 1 Hz gives 1 s.
            switch (frequency)
            {
                case Frequency.Twenty_Hertz:
                    {
                        return OutputInterval.Milliseconds50;
                    }
                case Frequency.Ten_Hertz:
                    {
                        return OutputInterval.Milliseconds100;
                    }
                case Frequency.Five_Hertz:
                    {
                        return OutputInterval.Milliseconds200;
                    }
                case Frequency.Two_Hertz:
                    {
                        return OutputInterval.Milliseconds500;
                    }
                case Frequency.One_Hertz:
                    {
                        return OutputInterval.Second1;
                    }
                // Unlisted frequencies get a 100 ms interval, the same as Ten_Hertz.
                default:
                    {
                        return OutputInterval.Milliseconds100;
                    }
            }
        }

        /// <summary>
        /// Gets corrsignal enum.
        /// </summary>
        public static CorrectionSignal GetCorrSignal(DifferentialCorrectionsFormat diffIncoming)
        {
            // Only three formats are named here, and any other format returns RTCM_V3, the same as
            // Rtcm3.
            switch (diffIncoming)
            {
                case DifferentialCorrectionsFormat.Rtcm3:
                    {
                        return CorrectionSignal.RTCM_V3;
                    }
                case DifferentialCorrectionsFormat.Rtcm2:
                    {
                        return CorrectionSignal.RTCM_V2_3;
                    }
                case DifferentialCorrectionsFormat.Cmr:
                    {
                        return CorrectionSignal.CMR;
                    }
                default:
                    {
                        return CorrectionSignal.RTCM_V3;
                    }
            }
        }

        /// <summary>
        /// Maps the radio protocol to the compatibility enum case by case. Two source values reach
        /// the same target, so this overload cannot be inverted exactly.
        /// </summary>
        public static UhfRadioCompatibility GetRadioProtocol(RadioProtocol radioIncoming)
        {
            switch (radioIncoming)
            {
                case RadioProtocol.PDL4FSK:
                    {
                        return UhfRadioCompatibility.Pdl4Fsk;
                    }
                case RadioProtocol.PDLGmsk:
                    {
                        return UhfRadioCompatibility.PdlGmsk;
                    }
                case RadioProtocol.Satel3AS:
                    {
                        return UhfRadioCompatibility.Satelline3AS;
                    }
                case RadioProtocol.SatelEasy:
                    {
                        return UhfRadioCompatibility.SatellineEasy;
                    }
                case RadioProtocol.Simplex:
                    {
                        return UhfRadioCompatibility.Simplex;
                    }
                // TrimtalkP and Trimtalk both become TrimTalk, so the distinction between them is
                // lost.
                case RadioProtocol.TrimtalkP:
                case RadioProtocol.Trimtalk:
                    {
                        return UhfRadioCompatibility.TrimTalk;
                    }
                // The result is int.MaxValue cast to the enum, so a caller has to compare against
                // that same cast value to detect it.
                default:
                    {
                        //This means not using it!
                        return (UhfRadioCompatibility)int.MaxValue;
                    }
            }
        }

        /// <summary>
        /// This is the reverse of the overload above for the six named compatibilities.
        /// </summary>
        public static RadioProtocol GetRadioProtocol(UhfRadioCompatibility radioIncoming)
        {
            switch (radioIncoming)
            {
                case UhfRadioCompatibility.Pdl4Fsk:
                    {
                        return RadioProtocol.PDL4FSK;
                    }
                case UhfRadioCompatibility.PdlGmsk:
                    {
                        return RadioProtocol.PDLGmsk;
                    }
                case UhfRadioCompatibility.Satelline3AS:
                    {
                        return RadioProtocol.Satel3AS;
                    }
                case UhfRadioCompatibility.SatellineEasy:
                    {
                        return RadioProtocol.SatelEasy;
                    }
                case UhfRadioCompatibility.Simplex:
                    {
                        return RadioProtocol.Simplex;
                    }
                // TrimTalk always comes back as Trimtalk, so a TrimtalkP setting returns as
                // Trimtalk after a round trip.
                case UhfRadioCompatibility.TrimTalk:
                    {
                        return RadioProtocol.Trimtalk;
                    }
                // Any compatibility value not named above returns Satel3AS.
                default:
                    {
                        return RadioProtocol.Satel3AS;
                    }
            }
        }

        /// <summary>
        /// Gets corrsignal enum.
        /// </summary>
        public static DifferentialCorrectionsFormat GetCorrSignal(CorrectionSignal diffIncoming)
        {
            // This is the reverse of the other GetCorrSignal overload.
            switch (diffIncoming)
            {
                case CorrectionSignal.RTCM_V3:
                    {
                        return DifferentialCorrectionsFormat.Rtcm3;
                    }
                case CorrectionSignal.RTCM_V2_3:
                    {
                        return DifferentialCorrectionsFormat.Rtcm2;
                    }
                case CorrectionSignal.CMR:
                // CMRpluss collapses into Cmr, and converting back gives CMR, so CMRpluss does not
                // survive a round trip.
                case CorrectionSignal.CMRpluss:
                    {
                        return DifferentialCorrectionsFormat.Cmr;
                    }
                // Unlisted signals are treated as RTCM version 3.
                default:
                    {
                        //Default.
                        return DifferentialCorrectionsFormat.Rtcm3;
                    }
            }
        }

        /// <summary>
        /// Converts linetype.
        /// </summary>
        public static int ConvertLineType(LineType lineType)
        {
            // Encodes the line type as an integer code: StraightLine is 0, Clothoid is 1 and
            // CircleCurve is 2. ConvertLineType(int) decodes these codes.
            switch (lineType)
            {
                case LineType.StraightLine:
                    {
                        return 0;
                    }
                case LineType.Clothoid:
                    {
                        return 1;
                    }
                case LineType.CircleCurve:
                    {
                        return 2;
                    }
                // An unlisted line type encodes as 0, which is the same code as StraightLine.
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Converts linetype.
        /// </summary>
        public static LineType ConvertLineType(int lineType)
        {
            // Decodes the integer codes, for example 2 gives CircleCurve. Any other integer, such
            // as 7 or -1, gives StraightLine, so decoding never fails.
            switch (lineType)
            {
                case 0:
                    {
                        return LineType.StraightLine;
                    }
                case 1:
                    {
                        return LineType.Clothoid;
                    }
                case 2:
                    {
                        return LineType.CircleCurve;
                    }
                default:
                    {
                        return LineType.StraightLine;
                    }
            }
        }

        /// <summary>
        /// Gets frequency from outputinterval.
        /// </summary>
        public static Frequency GetFrequency(OutputInterval outputInterval)
        {
            // The cases are in a different order, but the pairs are the same as in
            // GetOutPutInterval, so all five intervals survive a round trip.
            switch (outputInterval)
            {
                case OutputInterval.Milliseconds100:
                    {
                        return Frequency.Ten_Hertz;
                    }
                case OutputInterval.Milliseconds200:
                    {
                        return Frequency.Five_Hertz;
                    }
                case OutputInterval.Milliseconds50:
                    {
                        return Frequency.Twenty_Hertz;
                    }
                case OutputInterval.Milliseconds500:
                    {
                        return Frequency.Two_Hertz;
                    }
                case OutputInterval.Second1:
                    {
                        return Frequency.One_Hertz;
                    }
                // Unlisted intervals fall back to Five_Hertz.
                default:
                    {
                        return Frequency.Five_Hertz;
                    }
            }
        }

        /// <summary>
        /// Sets correct mode.
        /// </summary>
        public static GNSSMode SetCorrectMode(GNSSMode originalMode, GNSSMode newMode)
        {
            // The four checks run in order and each pairs originalMode with newMode, using
            // UsefulBoolMethods predicates to classify them. The first check that matches picks a
            // fixed target mode. Whether the demo variant is chosen depends only on
            // DemoOr2DMode(newMode). If no check matches, newMode is returned unchanged. This
            // first check needs newMode to pass IsDoserWithAntennaOnRoof and originalMode to pass
            // IsDoserWithAntennasOnBlade, and it yields DemoDoser or Doser.
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(newMode) && UsefulBoolMethods.IsDoserWithAntennasOnBlade(originalMode))
            {
                if (UsefulBoolMethods.DemoOr2DMode(newMode))
                {
                    return GNSSMode.DemoDoser;
                }
                else
                {
                    return GNSSMode.Doser;
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(originalMode) && UsefulBoolMethods.IsDoserWithAntennasOnBlade(newMode))
            {
                // This mirrors the first check: originalMode is classified as roof and newMode as
                // blade, and the result is the DoserWithAntennasOnRoof pair of modes.
                if (UsefulBoolMethods.DemoOr2DMode(newMode))
                {
                    return GNSSMode.DoserWithAntennasOnRoofDemo;
                }
                else
                {
                    return GNSSMode.DoserWithAntennasOnRoof;
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(newMode) && UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(originalMode))
            {
                // Here newMode passes IsDoserWithAntennaOnBackTool and originalMode passes
                // IsDoserWithAntennaOnRoofWithBackTool, which gives the roof-with-back-tool modes.
                if (UsefulBoolMethods.DemoOr2DMode(newMode))
                {
                    return GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo;
                }
                else
                {
                    return GNSSMode.DoserWithAntennasOnRoofWithBackTool;
                }
            }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(originalMode) && UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(newMode))
            {
                // This is the reverse of the previous check and gives the
                // DoserWithAntennasOnBackTool modes.
                if (UsefulBoolMethods.DemoOr2DMode(newMode))
                {
                    return GNSSMode.DoserWithAntennasOnBackToolDemo;
                }
                else
                {
                    return GNSSMode.DoserWithAntennasOnBackTool;
                }
            }
            //Default return the same.
            return newMode;
        }

        /// <summary>
        /// Gets gnss type based on outsiders enum.
        /// </summary>
        public static GNSSTypeEnum GetGNSSType(GNSSBrand gPSBrand)
        {
            switch (gPSBrand)
            {
                // Both Veltebex brand values collapse into one type; unlisted brands become Other.
                case GNSSBrand.Veltebex:
                case GNSSBrand.Veltebex_v1:
                    {
                        return GNSSTypeEnum.Veltebex;
                    }
                case GNSSBrand.DataGrid:
                    {
                        return GNSSTypeEnum.DataGrid;
                    }
                case GNSSBrand.ZalriVia_GNSS:
                    {
                        return GNSSTypeEnum.ZalriViaGNSS;
                    }
                case GNSSBrand.Alrinor:
                    {
                        return GNSSTypeEnum.Alrinor;
                    }
                // Other returns UnKnown, the same value as the default case, so the result cannot
                // separate Other from an unlisted brand.
                case GNSSBrand.Other:
                    {
                        return GNSSTypeEnum.UnKnown;
                    }
                case GNSSBrand.Septentrio:
                    {
                        return GNSSTypeEnum.Septentrio;
                    }
                case GNSSBrand.SelvaTro:
                    {
                        return GNSSTypeEnum.SelvaTro;
                    }
                case GNSSBrand.Trimble:
                    {
                        return GNSSTypeEnum.Trimble;
                    }
                default:
                    {
                        return GNSSTypeEnum.UnKnown;
                    }
            }
        }

        /// <summary>
        /// Gets fixtype based on outsiders enum.
        /// </summary>
        public static FixTypeEnum GetFixType(FixQuality fixQuality)
        {
            // The named fix qualities map one to one onto FixTypeEnum.
            switch (fixQuality)
            {
                case FixQuality.RealTimeKineMatic:
                    {
                        return FixTypeEnum.RealTimeKinematic;
                    }
                case FixQuality.DGPS:
                    {
                        return FixTypeEnum.DGPS;
                    }
                case FixQuality.Float_RTK:
                    {
                        return FixTypeEnum.Float_RTK;
                    }
                case FixQuality.Invalid:
                    {
                        return FixTypeEnum.Invalid;
                    }
                case FixQuality.Standalone:
                    {
                        return FixTypeEnum.Standalone;
                    }
                // An unlisted quality is reported as Invalid, which is indistinguishable from
                // FixQuality.Invalid.
                default:
                    {
                        return FixTypeEnum.Invalid;
                    }
            }
        }

        /// <summary>
        /// Gets the ellipsoid based on ellipsoid params.
        /// </summary>
        public static Ellipsoid GetEllipsoid(Data.Components.EllipsoidParameters ellipsoidParams)
        {
            // The switch has only a default case, so every TypeOfEllipsoide value gives WGS84.
            // ellipsoidParams must still be non-null because its property is read first.
            switch (ellipsoidParams.TypeOfEllipsoide)
            {
                default:
                    {
                        return Ellipsoid.WGS84;
                    }
            }
        }

        /// <summary>
        /// Converts list of objects to directions facing array.
        /// </summary>
        public static DirectionsFacing[] GetDirectionsFacing(List<object> list)
        {
            // The array has the same length as the list, so an empty list gives an empty array,
            // and a null list throws when Count is read.
            DirectionsFacing[] directionsFacings = new DirectionsFacing[list.Count];
            for (int a = 0; a < directionsFacings.Length; a++)
            {
                // Each element is unboxed to DirectionsFacing. A null element, or an element boxed
                // from an unrelated type, throws here.
                directionsFacings[a] = (DirectionsFacing)(list[a]);

            }
            return directionsFacings;
        }
    }
}
