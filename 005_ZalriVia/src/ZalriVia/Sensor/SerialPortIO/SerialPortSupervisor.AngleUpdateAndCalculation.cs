/*
 * Keeps the supervisor's latest angles up to date and derives filter state from them, so other
 * code can read recent values without waiting for the IO board. SetAngles takes pitch and roll
 * from either the GNSS accelerometer or the class's own getters, runs the compass and
 * yaw-stillness step, then caches boom, artic boom, arm, bucket and tilt angles. The yaw step
 * keeps a history array of yaw samples and, per GNSS mode, decides whether the machine is turning;
 * that decision narrows or widens the compass low-pass filter and chooses between filtering and
 * averaging pitch and roll. The remaining methods turn cached values back into raw angles, fetch
 * temperatures and magnetometer axes from the worker-thread read-progress objects with 0 as the
 * fallback, and map accelerometer X and Y pairs to an angle through per-sensor calibration arrays.
 * Scratch fields such as fTempAngle, fValueToCalcFrom, fIdealAmp, fComp_X and fTemperature are
 * overwritten by every call that uses them.
 */
using System;
using System.IO.Ports;
using System.Runtime;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Sensor;

namespace ZalriVia.Sensor.SerialPortIO
{
    // This is one of two supervisors. This handles the serial port and all the methods and variables associated with that.
    // Its job is to read, save and always be able to report the latest valid data recieved from the IO Board.
    // The reason for the storing of the most recent data is that the rest of the program functions much quicker than the 
    // time for one roundtrip transmition to the IO Board.
    // It handles everything relating to the following sensors:
    // Pitch, roll, compass, boom, arm and glassholder.
    public partial class SerialPortSupervisor : ZalriViaForm
    {

        /// <summary>
        /// Refreshes every cached angle for one cycle. Pitch and roll must be written before
        /// IntermediateAngleMathematics runs, because that method takes the cosine of the new roll
        /// value. The bool that IntermediateAngleMathematics returns is not used here.
        /// </summary>
        internal void SetAngles()
        {
            // When set, pitch and roll come from the accelerometer behind
            // mainMenuForm.GnssController. Otherwise they come from this class's own GetPitchAngle
            // and GetRollAngle.
            if (useInternalPitchAndRoll)
            {
                fPitchAngle_UpdatedFromGetPitchAngle = mainMenuForm.GnssController.gnssAccelerometer.GetPitchAngle();
                fRollAngle_UpdatedFromGetRollAngle = mainMenuForm.GnssController.gnssAccelerometer.GetRollAngle();
            }
            else
            {
                fPitchAngle_UpdatedFromGetPitchAngle = GetPitchAngle();
                fRollAngle_UpdatedFromGetRollAngle = GetRollAngle();
            }

            // Runs after pitch and roll are set and before the boom-side angles are read. It
            // updates the compass filter, the yaw-movement flag and the pitch/roll filter choice.
            IntermediateAngleMathematics();

            // These cached values are what GetRawBoomAngle and the other GetRaw getters below
            // convert back through direction and offset.
            fBoomAngle_UpdatedFromGetBoomAngle = GetBoomAngle();
            fArticBoomAngle_UpdatedFromGetArticBoomAngle = GetArticBoomAngle();
            fArmAngle_UpdatedFromGetArmAngle = GetArmAngle();
            fBucketAngle_UpdatedFromGetBucketAngle = GetBucketAngle();
            fTiltBucketAngle_UpdatedFromGetTiltBucketAngle = GetTiltBucketAngle();
        }

        /// <summary>
        /// The compass angle, the yaw-movement check and the filter constants of a new reading, taken
        /// after pitch and roll are set. Returns true once the sensor startup verification has finished.
        /// </summary>
        private bool IntermediateAngleMathematics()
        {
            // Math.Cos works in radians, so the roll field is treated as radians at this point.
            fCosRollAngle = (float)System.Math.Cos(fRollAngle_UpdatedFromGetRollAngle);

            // A compass reading is only taken when calibration is done and the mode is not a GPS
            // mode. In every other case the new sample is 0, so later filtering pulls the filtered
            // compass toward 0.
            if (bCompassCalibrated && !mainMenuForm.gpsOrRegularModeEnum.IsGPSMode())
            {
                fCompassAngle_k = GetCompassAngle();
            }
            else
            {
                fCompassAngle_k = 0f;
            }

            // Shift all the values in the EO (Error Observer) calculation array. 
            for (int iLocalCounter = 1; iLocalCounter < fLastYawAngleMeasurements.GetLength(0); iLocalCounter++)
            {
                // Copies from the end backwards so that no value is overwritten before it has been
                // moved. For a length of 4 the moves are [3]<-[2], [2]<-[1] and [1]<-[0]. The
                // oldest sample is dropped and slot 0 is left free for the newest one. In a mode
                // that none of the branches below handles, slot 0 keeps its old value, so that
                // value then appears twice.
                fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - iLocalCounter] =
                    fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - iLocalCounter - 1];
            }

            // In these six GNSS modes the newest yaw sample is the GNSS direction. If
            // gpsInformation is null the sample is 0.
            if (mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.Excavator3D ||
                mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.WheelLoader || 
                mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.Dredger ||
                (mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.Harvester) ||
                (mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof) ||
                (mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool))
            {
                if (mainMenuForm.gpsInformation != null)
                {
                    fLastYawAngleMeasurements[0] = mainMenuForm.gpsInformation.Direction;
                }
                else
                {
                    fLastYawAngleMeasurements[0] = 0f;
                }
            }
            else if (mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.Excavator2D || 
                mainMenuForm.gpsOrRegularModeEnum == TorlaLin.Enums.GNSSMode.BackHoe2D)
            {
                // In the 2D modes the newest yaw sample is the filtered compass angle. It has not
                // been updated yet in this call, so it is the value from the previous cycle.
                fLastYawAngleMeasurements[0] = fCompassAngle_UpdatedFromGetCompassAngle;
            }

            // A mode that no case lists leaves bNoYawAngleMovement as it was on the previous call.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                // First, determine if machine / sensor not moving, by looking at sensor angles
                #region noMovement
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    // Compares the new compass reading with last cycle's filtered compass. A
                    // difference below fMaxVariation_Compass counts as standing still and extends
                    // the run counted in iCounter_NoMovementOnCompass.
                    if ((float)System.Math.Abs(fCompassAngle_k -
                        fCompassAngle_UpdatedFromGetCompassAngle) < fMaxVariation_Compass)
                    {
                        bNoYawAngleMovement = true;
                        iCounter_NoMovementOnCompass = iCounter_NoMovementOnCompass + 1;
                    }
                    else if ((float)System.Math.Abs(fCompassAngle_k + 2 * System.Math.PI -
                        fCompassAngle_UpdatedFromGetCompassAngle) < fMaxVariation_Compass)
                    {
                        bNoYawAngleMovement = true;
                        iCounter_NoMovementOnCompass = iCounter_NoMovementOnCompass + 1;
                        // Moves the reading onto the same side of the wrap as the filtered value
                        // before the two are blended below.
                        fCompassAngle_k = fCompassAngle_k + (float)(System.Math.PI * 2);
                    }
                    else if ((float)System.Math.Abs(fCompassAngle_k - 2 * System.Math.PI -
                        fCompassAngle_UpdatedFromGetCompassAngle) < fMaxVariation_Compass)
                    {
                        // This is the mirror case, where the filtered value sits just above 0 and
                        // the reading sits just below 2π, so the reading is moved down by 2π.
                        bNoYawAngleMovement = true;
                        iCounter_NoMovementOnCompass = iCounter_NoMovementOnCompass + 1;
                        fCompassAngle_k = fCompassAngle_k - (float)(System.Math.PI * 2);
                    }
                    else
                    {
                        // Any larger change counts as turning, and the run of still readings
                        // starts again at zero.
                        iCounter_NoMovementOnCompass = 0;
                        bNoYawAngleMovement = false;
                    }
                    break;
                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.Harvester:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    // The GNSS modes compare the newest yaw sample with the oldest one still in
                    // the history. Stillness is therefore judged over the whole window rather than
                    // one step, with the same ±2π wrap checks as the compass case.
                    // iCounter_NoMovementOnCompass is not touched in these modes.
                    if ((float)System.Math.Abs(fLastYawAngleMeasurements[0] -
                        fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - 1]) < fMaxVariation_GPSyawAngle)
                    {
                        bNoYawAngleMovement = true;
                    }
                    else if ((float)System.Math.Abs(fLastYawAngleMeasurements[0] -
                        fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - 1] + 2 * System.Math.PI) < fMaxVariation_GPSyawAngle)
                    {
                        bNoYawAngleMovement = true;
                    }
                    else if ((float)System.Math.Abs(fLastYawAngleMeasurements[0] -
                        fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - 1] - 2 * System.Math.PI) < fMaxVariation_GPSyawAngle)
                    {
                        bNoYawAngleMovement = true;
                    }
                    else
                    {
                        bNoYawAngleMovement = false;
                    }
                    break;
                case TorlaLin.Enums.GNSSMode.Zaltetro:
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    // This filter has very little to do at this stage
                    bNoYawAngleMovement = true;
                    break;
                #endregion noMovement
            }

            #region noMovementResult
            if (bNoYawAngleMovement)
            {
                // Counts consecutive still cycles and is capped at 200 so it cannot grow without
                // bound. Any movement resets it to 0.
                iNoYawAngleCounter += 1;

                if (iNoYawAngleCounter > 200)
                {
                    iNoYawAngleCounter = 200;
                }
            }
            else
            {
                iNoYawAngleCounter = 0;
            }
            #endregion noMovementResult

            if (bNoYawAngleMovement)
            {
                // While the machine is still, the weight of the new compass sample drops by
                // fValueToSubtractFilterCompass each cycle until it reaches
                // fMinFilterConstant_Compass, and the two weights always add up to 1. Example with
                // a step of 0.25 and a minimum of 0.1: the weight goes 1 → 0.75 → 0.5 → 0.25, then
                // 0.25 is not above 0.35, so it is set to 0.1.
                if (fNewAngle_FilterConstantCompass > fMinFilterConstant_Compass + fValueToSubtractFilterCompass)
                {
                    fNewAngle_FilterConstantCompass -= fValueToSubtractFilterCompass;
                    fOldAngle_FilterConstantCompass = (1f - fNewAngle_FilterConstantCompass);
                }
                else
                {
                    fNewAngle_FilterConstantCompass = fMinFilterConstant_Compass;
                    fOldAngle_FilterConstantCompass = (1f - fNewAngle_FilterConstantCompass);
                }
            }
            else
            {
                // As soon as movement is seen the filter is bypassed, so the compass follows the
                // new reading with no lag.
                fNewAngle_FilterConstantCompass = 1f;
                fOldAngle_FilterConstantCompass = 0f;
            }

            // Exponential blend of the new and old compass values. Example: a weight of 0.25 with
            // new 1.0 and old 2.0 gives 0.25 + 1.5 = 1.75. In GPS modes the new sample is 0, so
            // the result decays toward 0 while still and becomes 0 at once on movement.
            fCompassAngle_UpdatedFromGetCompassAngle = fCompassAngle_k *
                fNewAngle_FilterConstantCompass + fCompassAngle_UpdatedFromGetCompassAngle *
                fOldAngle_FilterConstantCompass;

            if (bNoYawAngleMovement)
            {
                // If the machine is a bit shaky it may be that it has still been moving a bit during the four
                // last sensor measurement checks. Hence there is further a number of iterations, NoYawAngleMovementCounter,
                // to count and not until this time has past will the "if-times-that-is-still-moving-a-bit"
                // colour-filter be used. The idea is that the colourfilter will only be used if it is in one place.
                if (iNoYawAngleCounter > (iNrOfTimesToAveragePitchRollWhileTurningRound + 5))
                {
                    // Switches the pitch/roll filter back on with weights
                    // fFilterConstant_PitchRoll and 1 minus that. Example: if
                    // iNrOfTimesToAveragePitchRollWhileTurningRound is 10, this needs
                    // iNoYawAngleCounter to be at least 16. Because the counter is capped at 200,
                    // a setting of 195 or more could never pass this test.
                    bStopPitchRollFilter_AverageInstead = false;
                    fFilterWeightCurrentAccMeasurement_PitchRoll = fFilterConstant_PitchRoll;
                    fFilterWeightPreviousAccMeasurement_PitchRoll = 1.0f - fFilterWeightCurrentAccMeasurement_PitchRoll;
                }
                else
                {
                    // The pitch/roll weights are left as they were. Only the flag changes, asking
                    // for averaging instead of filtering.
                    bStopPitchRollFilter_AverageInstead = true;
                }
            }
            else
            {
                bStopPitchRollFilter_AverageInstead = true;
            }

            // True only once the startup status reports that verification has finished. The angle
            // updates above run whatever this status is.
            return mainMenuForm.bjornsSensorStartupStatus == TorlaLin.Enums.BjornsSensorStartupStatusEnum.StartupverificationFinished;
        }

        /// <summary>
        /// Reverses the stored direction and offset: the cached value is divided by the direction
        /// and the offset is added. Example: cached 0.5, direction -1 and offset 0.2 give -0.5 +
        /// 0.2 = -0.3. The six getters below follow the same pattern for their own sensors. A
        /// direction of 0 gives infinity or NaN under float division.
        /// </summary>
        internal float GetRawBoomAngle() { return (fBoomAngle_UpdatedFromGetBoomAngle / fBoomDirection + fBoomOffset); }

        internal float GetRawArmAngle() { return (fArmAngle_UpdatedFromGetArmAngle / fArmDirection + fArmOffset); }

        internal float GetRawArticBoomAngle() { return (fArticBoomAngle_UpdatedFromGetArticBoomAngle / fArticBoomDirection + fArticBoomOffset); }

        internal float GetRawBucketAngle() { return (fBucketAngle_UpdatedFromGetBucketAngle / fBucketDirection + fBucketOffset); }

        internal float GetRawPitchAngle() { return (fPitchAngle_UpdatedFromGetPitchAngle / fPitchDirection + fPitchOffset); }

        internal float GetRawRollAngle() { return (fRollAngle_UpdatedFromGetRollAngle / fRollDirection + fRollOffset); }

        internal float GetRawTiltAngle() { return (fTiltBucketAngle_UpdatedFromGetTiltBucketAngle / fTiltBucketDirection + fTiltBucketOffset); }

        /// <summary>
        /// Maps a 1-based sensor number to that sensor's temperature getter. Any other number
        /// returns 0, which looks the same as a missing sensor or a NaN reading.
        /// </summary>
        private float GetTemperature(int iSensorNumberIncoming)
        {
            switch (iSensorNumberIncoming)
            {
                // 1 = Boom sensor
                case 1:
                    return GetBoomSensorTemperature();
                // 2 = Pitch, roll and compass sensor
                case 2:
                    return GetPitchRollCompassSensorTemperature();
                // 3 = Artic Boom sensor
                case 3:
                    return GetArticBoomSensorTemperature();
                // 4 = Arm sensor
                case 4:
                    return GetArmSensorTemperature();
                // 5 = Bucket sensor
                case 5:
                    return GetBucketSensorTemperature();
                // 6 = Tilt bucket sensor
                case 6:
                    return GetTiltBucketSensorTemperature();
                default:
                    // No such device.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the latest raw compass X from sensor two. It is only read when slot two is set
        /// up as the pitch/roll/compass sensor and the read-progress object reports sensor number
        /// 2. NaN and every other case return 0, so a genuine 0 cannot be told apart from no data.
        /// The value is also left in fComp_X.
        /// </summary>
        internal float GetComp_X()
        {
            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fComp_X = workerThreadReadProgress_SensorTwo.GetSetComp_X;
                    if (float.IsNaN(fComp_X))
                    {
                        return 0;
                    }
                    return fComp_X;

                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Follows the same rules as GetComp_X for the Y axis, leaving the value in fComp_Y.
        /// </summary>
        internal float GetComp_Y()
        {
            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fComp_Y = workerThreadReadProgress_SensorTwo.GetSetComp_Y;
                    if (float.IsNaN(fComp_Y))
                    {
                        return 0;
                    }
                    return fComp_Y;

                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Follows the same rules as GetComp_X for the Z axis, leaving the value in fComp_Z.
        /// </summary>
        internal float GetComp_Z()
        {
            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fComp_Z = workerThreadReadProgress_SensorTwo.GetSetComp_Z;
                    if (float.IsNaN(fComp_Z))
                    {
                        return 0;
                    }
                    return fComp_Z;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Scales the raw X and then subtracts the calibration offset. Example: raw 100, scale 1.2
        /// and offset 20 give 100. It uses the same sensor-two and NaN checks as GetComp_X, and the
        /// result overwrites fComp_X.
        /// </summary>
        internal float GetComp_X_Calibrated()
        {
            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fComp_X = workerThreadReadProgress_SensorTwo.GetSetComp_X * fCompass_X_ScaleFactor - fCompassOffset_X;
                    if (float.IsNaN(fComp_X))
                    {
                        return 0;
                    }
                    return fComp_X;

                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Calibrates Y the same way with fCompass_Y_ScaleFactor and fCompassOffset_Y, overwriting
        /// fComp_Y.
        /// </summary>
        internal float GetComp_Y_Calibrated()
        {
            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fComp_Y = workerThreadReadProgress_SensorTwo.GetSetComp_Y * fCompass_Y_ScaleFactor - fCompassOffset_Y;
                    if (float.IsNaN(fComp_Y))
                    {
                        return 0;
                    }
                    return fComp_Y;

                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        #region Sensor calculation methods

        // Y = sin(v), so a = asin(Y/max amplitude). Problem: sin() is turning around, sin( pi-a )=sin(a)
        // It must be determined in which quadrant which angle (a) is correct. By determining X (cos(a)) the
        // quadrant clears up.
        private float CalculateAngleRegularWay_FirstStep(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            // The second step gives the base angle in radians. The branches below add a bounded
            // correction inside four 45° bands.
            fTempAngle = CalculateAngleRegularWay_SecondStep(XValueIncoming, YValueIncoming, iSensorNumber);

            // Here the CalculateAngleRegularWay_SecondStep angle is doctored since there are less volts between
            // 0-45 degrees
            if ((0 < fTempAngle && fTempAngle < (System.Math.PI / 4)))
            {
                // In the band (0, π/4) fValue_ToAddToAngle is added with a weight of 1 - |π/8 -
                // a|/(π/8). The weight is full at π/8 and zero at both band edges, so the curve
                // stays continuous. Example: a = π/16 with a value of 0.02 gives a weight of 0.5
                // and returns a + 0.01.
                return fTempAngle + fValue_ToAddToAngle - fValue_ToAddToAngle *
                    (float)System.Math.Abs(((System.Math.PI / 8) - fTempAngle) / (System.Math.PI / 8));
            }
            else if (((System.Math.PI / 4) < fTempAngle && fTempAngle < (System.Math.PI / 2)))
            {
                // In the band (π/4, π/2) the correction is subtracted instead, fully at 3π/8 and
                // fading to zero at both edges.
                return fTempAngle - fValue_ToAddToAngle + fValue_ToAddToAngle *
                    (float)System.Math.Abs((((3 * System.Math.PI) / 8) - fTempAngle) / (System.Math.PI / 8));
            }
            else if ((((3 * System.Math.PI) / 4) < fTempAngle && fTempAngle < System.Math.PI))
            {
                // In the band (3π/4, π) the correction is subtracted, with its peak at 7π/8.
                return fTempAngle - fValue_ToAddToAngle + fValue_ToAddToAngle *
                    (float)System.Math.Abs((((7 * System.Math.PI) / 8) - fTempAngle) / (System.Math.PI / 8));
            }
            else if (((3 * System.Math.PI) / 2 < fTempAngle && fTempAngle < ((7 * System.Math.PI) / 4)))
            {
                // In the band (3π/2, 7π/4) the correction is added, with its peak at 13π/8.
                return fTempAngle + fValue_ToAddToAngle - fValue_ToAddToAngle *
                    (float)System.Math.Abs((((13 * System.Math.PI) / 8) - fTempAngle) / (System.Math.PI / 8));
            }
            else
            {
                // Angles outside the four bands, those exactly on a band edge, NaN and the -1
                // error value all pass through unchanged.
                return fTempAngle;
            }
        }

        // Under certain circumstances the sensor is in a 45 degrees angle. However, sin will represent 90 degrees. 
        // Therefore a correction is needed. Under such circumstances the program will detect this scenario and provide an
        // additional angle, A1 that will be substracted from 45 degrees (if sin is above 45, otherwise added to 45 degrees).
        private float CalculateAngleRegularWay_SecondStep(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            try
            {
                // Sensor numbers are 1-based and the calibration arrays are 0-based. A number
                // outside the arrays throws IndexOutOfRangeException, which is caught below and
                // turned into -1. Because the parameter itself is changed, the debug message shows
                // the zero-based index.
                iSensorNumber = iSensorNumber - 1;

                // The non-short-circuit | evaluates both comparisons, but for bools the result
                // equals ||. When X is above the 45° or the 135° calibration X, the angle is taken
                // from Y, measured against the 90° calibration Y.
                if (XValueIncoming > AccX_When_45deg[iSensorNumber] | XValueIncoming > AccX_When_135deg[iSensorNumber])
                {
                    // First quadrant
                    if (YValueIncoming > AccY_When_90deg[iSensorNumber])
                    {
                        fValueToCalcFrom = YValueIncoming - AccY_When_90deg[iSensorNumber];
                        // The amplitude is the full sine height implied by the 45° point, since
                        // the 45°–90° gap equals amp·sin(π/4). Example: Y45 1.0 and Y90 0.3 give
                        // amp ≈ 0.99. A reading of Y = 0.8 then gives asin(0.505) ≈ 0.53, and the
                        // method returns π/2 - 0.53 ≈ 1.04 rad.
                        fIdealAmp = (float)System.Math.Abs((AccY_When_45deg[iSensorNumber] - AccY_When_90deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        // Math.Asin returns NaN rather than throwing when its argument lies
                        // outside [-1, 1]. A reading beyond the calibrated amplitude, or a zero
                        // amplitude, therefore yields NaN and not -1.
                        return (float)((System.Math.PI / 2) - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                    // Second quadrant
                    else
                    {
                        fValueToCalcFrom = YValueIncoming - AccY_When_90deg[iSensorNumber];
                        // This uses the same formula as the first quadrant, but the amplitude
                        // comes from the 135° calibration point, so the result lies between π/2
                        // and π.
                        fIdealAmp = (float)System.Math.Abs((AccY_When_135deg[iSensorNumber] - AccY_When_90deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((System.Math.PI / 2) - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                }
                else if (XValueIncoming < AccX_When_225deg[iSensorNumber] | XValueIncoming < AccX_When_315deg[iSensorNumber])
                {
                    // Third quadrant
                    if (YValueIncoming < AccY_When_270deg[iSensorNumber])
                    {
                        // Around 270° the angle is 3π/2 plus the arcsine of Y relative to the 270°
                        // calibration Y. The amplitude is taken from the 225° point here and from
                        // the 315° point in the fourth quadrant.
                        fValueToCalcFrom = YValueIncoming - AccY_When_270deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccY_When_225deg[iSensorNumber] - AccY_When_270deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((3 * (System.Math.PI / 2)) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                    // Fourth quadrant
                    else
                    {
                        fValueToCalcFrom = YValueIncoming - AccY_When_270deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccY_When_315deg[iSensorNumber] - AccY_When_270deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((3 * (System.Math.PI / 2)) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                }
                else if (XValueIncoming >= AccX_When_0deg[iSensorNumber] && YValueIncoming > 0)
                {
                    // Upper right corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_0deg[iSensorNumber];
                    // Near 0° X is used against the 0° calibration X. X is at least that value
                    // here, so the arcsine is not negative and the angle starts at 0 and
                    // increases. The sign test on Y compares with a literal 0, not with a
                    // calibration value.
                    fIdealAmp = (float)System.Math.Abs((AccX_When_45deg[iSensorNumber] - AccX_When_0deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)System.Math.Asin(fValueToCalcFrom / fIdealAmp);
                }
                else if (XValueIncoming <= AccX_When_0deg[iSensorNumber] && YValueIncoming > 0)
                {
                    // Upper left corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_0deg[iSensorNumber];
                    // X is at or below the 0° value, so the arcsine is not positive and 2π + asin
                    // gives an angle just below 2π. This keeps the result within 0 to 2π instead
                    // of making it negative.
                    fIdealAmp = (float)System.Math.Abs((AccX_When_315deg[iSensorNumber] - AccX_When_0deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)((2 * System.Math.PI) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else if (XValueIncoming > AccX_When_180deg[iSensorNumber])
                {
                    // Bottom right corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_180deg[iSensorNumber];
                    // Near 180° with X above the 180° value the arcsine is positive, so π - asin
                    // gives an angle just under π.
                    fIdealAmp = (float)System.Math.Abs((AccX_When_135deg[iSensorNumber] - AccX_When_180deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)(System.Math.PI - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else
                {
                    // Bottom left corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_180deg[iSensorNumber];
                    // With X at or below the 180° value the arcsine is not positive, so π - asin
                    // gives an angle of π or just above.
                    fIdealAmp = (float)System.Math.Abs((AccX_When_225deg[iSensorNumber] - AccX_When_180deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)(System.Math.PI - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
            }
            catch (Exception e)
            {
                string s = e.ToString(); 
                // Exceptions only reach the console when bDEBUG_CARW or bDEBUG_ExOnly is set.
                if (bDEBUG_CARW || bDEBUG_ExOnly)
                {
                    iDEBUG_Counter = iDEBUG_Counter + 1;
                    if (iDEBUG_Counter == 1 || iDEBUG_Counter > 2000)
                    {
                        iDEBUG_Counter = 0;
                        System.Console.WriteLine("\nCalculateAngleRegularWay(): Exception. iSensorNumber = " +
                            iSensorNumber.ToString());
                        System.Console.WriteLine(e.ToString());
                    }
                }
                // -1 marks a failure. Every normal branch returns a value between 0 and 2π, or
                // NaN, so -1 cannot be a real angle here.
                return -1;
            }
        }

        // Only used for DEBUG and comparison.
        internal float CalculateAngleRegularWay_YCalculation(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            try
            {
                iSensorNumber = iSensorNumber - 1;

                if (XValueIncoming > AccX_When_45deg[iSensorNumber] | XValueIncoming > AccX_When_135deg[iSensorNumber])
                {
                    // First quadrant
                    if (YValueIncoming > AccY_When_90deg[iSensorNumber])
                    {
                        System.Console.WriteLine("1");
                        fValueToCalcFrom = YValueIncoming - AccY_When_90deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccY_When_45deg[iSensorNumber] - AccY_When_90deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((System.Math.PI / 2) - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                    // Second quadrant
                    else
                    {
                        System.Console.WriteLine("2");
                        fValueToCalcFrom = YValueIncoming - AccY_When_90deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccY_When_135deg[iSensorNumber] - AccY_When_90deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((System.Math.PI / 2) - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                }
                else if (XValueIncoming < AccX_When_225deg[iSensorNumber] | XValueIncoming < AccX_When_315deg[iSensorNumber])
                {
                    // Third quadrant
                    if (YValueIncoming < AccY_When_270deg[iSensorNumber])
                    {
                        System.Console.WriteLine("3");
                        fValueToCalcFrom = YValueIncoming - AccY_When_270deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccY_When_225deg[iSensorNumber] - AccY_When_270deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((3 * (System.Math.PI / 2)) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                    // Fourth quadrant
                    else
                    {
                        System.Console.WriteLine("4");
                        fValueToCalcFrom = YValueIncoming - AccY_When_270deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccY_When_315deg[iSensorNumber] - AccY_When_270deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)((3 * (System.Math.PI / 2)) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                }
                else if (XValueIncoming >= AccX_When_0deg[iSensorNumber] && YValueIncoming > 0)
                {
                    System.Console.WriteLine("5");
                    fValueToCalcFrom = YValueIncoming - AccY_When_90deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccY_When_45deg[iSensorNumber] - AccY_When_90deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)((System.Math.PI / 2) - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else if (XValueIncoming <= AccX_When_0deg[iSensorNumber] && YValueIncoming > 0)
                {
                    System.Console.WriteLine("6");
                    fValueToCalcFrom = YValueIncoming - AccY_When_270deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccY_When_315deg[iSensorNumber] - AccY_When_270deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)((3 * (System.Math.PI / 2)) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else if (XValueIncoming > AccX_When_180deg[iSensorNumber])
                {
                    System.Console.WriteLine("7");
                    fValueToCalcFrom = YValueIncoming - AccY_When_90deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccY_When_135deg[iSensorNumber] - AccY_When_90deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)((System.Math.PI / 2) - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else
                {
                    System.Console.WriteLine("8");
                    fValueToCalcFrom = YValueIncoming - AccY_When_270deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccY_When_225deg[iSensorNumber] - AccY_When_270deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                    return (float)((3 * (System.Math.PI / 2)) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }


            }
            catch (Exception e)
            {
                string s = e.ToString();
                if (bDEBUG_CARW || bDEBUG_ExOnly)
                {
                    iDEBUG_Counter = iDEBUG_Counter + 1;
                    if (iDEBUG_Counter == 1 || iDEBUG_Counter > 2000)
                    {
                        iDEBUG_Counter = 0;
                        System.Console.WriteLine("\nCalculateAngleRegularWay(): Exception. iSensorNumber = " +
                            iSensorNumber.ToString());
                        System.Console.WriteLine(e.ToString());
                    }
                }
                // Uses the same -1 error marker as CalculateAngleRegularWay_SecondStep.
                return -1;
            }
        }

        /// <summary>
        /// This is the X-only counterpart used for comparison. Each quadrant uses the X calibration
        /// pair for its side: 0°/45°, 180°/135°, 180°/225° and 0°/315°. It prints a branch number
        /// only in the four quadrant branches, while the corner branches match
        /// CalculateAngleRegularWay_SecondStep and print nothing.
        /// </summary>
        internal float CalculateAngleRegularWay_XCalculation(float XValueIncoming, float YValueIncoming, int iSensorNumber)
        {
            try
            {
                iSensorNumber = iSensorNumber - 1;

                if (XValueIncoming > AccX_When_45deg[iSensorNumber] | XValueIncoming > AccX_When_135deg[iSensorNumber])
                {
                    // First quadrant
                    if (YValueIncoming > AccY_When_90deg[iSensorNumber])
                    {
                        System.Console.WriteLine("1");
                        fValueToCalcFrom = XValueIncoming - AccX_When_0deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccX_When_45deg[iSensorNumber] - AccX_When_0deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)System.Math.Asin(fValueToCalcFrom / fIdealAmp);
                    }
                    // Second quadrant
                    else
                    {
                        System.Console.WriteLine("2");
                        fValueToCalcFrom = XValueIncoming - AccX_When_180deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccX_When_135deg[iSensorNumber] - AccX_When_180deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)(System.Math.PI - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                }
                else if (XValueIncoming < AccX_When_225deg[iSensorNumber] | XValueIncoming < AccX_When_315deg[iSensorNumber])
                {
                    // Third quadrant
                    if (YValueIncoming < AccY_When_270deg[iSensorNumber])
                    {
                        System.Console.WriteLine("3");
                        fValueToCalcFrom = XValueIncoming - AccX_When_180deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccX_When_225deg[iSensorNumber] - AccX_When_180deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        return (float)(System.Math.PI - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                    // Fourth quadrant
                    else
                    {
                        System.Console.WriteLine("4");
                        fValueToCalcFrom = XValueIncoming - AccX_When_0deg[iSensorNumber];
                        fIdealAmp = (float)System.Math.Abs((AccX_When_315deg[iSensorNumber] - AccX_When_0deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));

                        // Adding 2π keeps the fourth-quadrant result near 2π, since the arcsine
                        // here is not positive.
                        return (float)((2 * System.Math.PI) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                    }
                }
                else if (XValueIncoming >= AccX_When_0deg[iSensorNumber] && YValueIncoming > 0)
                {
                    // Upper right corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_0deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccX_When_45deg[iSensorNumber] - AccX_When_0deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));
                    return (float)System.Math.Asin(fValueToCalcFrom / fIdealAmp);
                }
                else if (XValueIncoming <= AccX_When_0deg[iSensorNumber] && YValueIncoming > 0)
                {
                    // Upper left corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_0deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccX_When_315deg[iSensorNumber] - AccX_When_0deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));
                    return (float)((2 * System.Math.PI) + System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else if (XValueIncoming > AccX_When_180deg[iSensorNumber])
                {
                    // Bottom right corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_180deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccX_When_135deg[iSensorNumber] - AccX_When_180deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));
                    return (float)(System.Math.PI - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
                else
                {
                    // Bottom left corner.
                    fValueToCalcFrom = XValueIncoming - AccX_When_180deg[iSensorNumber];
                    fIdealAmp = (float)System.Math.Abs((AccX_When_225deg[iSensorNumber] - AccX_When_180deg[iSensorNumber]) / System.Math.Sin(System.Math.PI / 4));
                    return (float)(System.Math.PI - System.Math.Asin(fValueToCalcFrom / fIdealAmp));
                }
            }
            catch (Exception e)
            {
                string s = e.ToString();
                if (bDEBUG_CARW || bDEBUG_ExOnly)
                {
                    iDEBUG_Counter = iDEBUG_Counter + 1;
                    if (iDEBUG_Counter == 1 || iDEBUG_Counter > 2000)
                    {
                        iDEBUG_Counter = 0;
                        System.Console.WriteLine("\nCalculateAngleRegularWay(): Exception. iSensorNumber = " +
                            iSensorNumber.ToString());
                        System.Console.WriteLine(e.ToString());
                    }
                }
                return -1;
            }
        }

        #endregion Sensor calculation methods

        #region More specific sensor methods

        /// <summary>
        /// Reads sensor one's temperature only when slot one is set up as the boom sensor and the
        /// read-progress object reports sensor number 1. NaN, a mismatch or a different sensor type
        /// all return 0. The value is also left in fTemperature.
        /// </summary>
        internal float GetBoomSensorTemperature()
        {
            try
            {
                if (SensorOneIs == enumTypeOfSensor.BoomSensor)
                {
                    if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                    {
                        fTemperature = workerThreadReadProgress_SensorOne.GetSetTemperature;
                        if (float.IsNaN(fTemperature))
                        {
                            return 0;
                        }
                        else
                        {
                            return fTemperature;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                // Hands the exception to the WorkerThreadReadProgressException handler if one is attached and then returns 0, the
                // same as for a missing sensor.
                if (WorkerThreadReadProgressException != null)
                {
                    // The exception object is passed as the second argument so a handler can
                    // inspect it. The method still returns 0.
                    WorkerThreadReadProgressException(EventArgs.Empty, e);
                }
                return 0;
            }
        }

        /// <summary>
        /// Applies the same rules as the boom temperature to slot four, which may be either the arm
        /// sensor or the arm laser sensor, and expects sensor number 4.
        /// </summary>
        internal float GetArmSensorTemperature()
        {
            try
            {
                if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                {
                    if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                    {
                        fTemperature = workerThreadReadProgress_SensorFour.GetSetTemperature;
                        if (float.IsNaN(fTemperature))
                        {
                            return 0;
                        }
                        else
                        {
                            return fTemperature;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, e);
                }
                return 0;
            }
        }

        /// <summary>
        /// Applies the same rules to slot five, the bucket sensor, expecting sensor number 5. It
        /// also keeps a debug counter that advances only while bDEBUG_TemperatureReading is set.
        /// Each console message needs the counter above 10 and then resets it, so at most one
        /// message appears every 11 calls.
        /// </summary>
        internal float GetBucketSensorTemperature()
        {
            try
            {
                if (bDEBUG_TemperatureReading)
                {
                    iDEBUG_CounterTemperature = iDEBUG_CounterTemperature+1;
                }
                if (SensorFiveIs == enumTypeOfSensor.BucketSensor)
                {
                    if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                    {
                        fTemperature = workerThreadReadProgress_SensorFive.GetSetTemperature;
                        if (float.IsNaN(fTemperature))
                        {
                            if ((bDEBUG_TemperatureReading || bDEBUG_ExOnly) && iDEBUG_CounterTemperature > 10)
                            {
                                System.Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception. NaN.");
                                iDEBUG_CounterTemperature = 0;
                            }
                            return 0;
                        }
                        else
                        {
                            if (bDEBUG_TemperatureReading && iDEBUG_CounterTemperature > 10)
                            {
                                System.Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  returning fTemperature = "+
                                    fTemperature.ToString());
                                iDEBUG_CounterTemperature = 0;
                            }
                            return fTemperature;
                        }
                    }
                    else
                    {
                        if ((bDEBUG_TemperatureReading || bDEBUG_ExOnly) && iDEBUG_CounterTemperature > 10)
                        {
                            System.Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception. Mismatch.");
                            iDEBUG_CounterTemperature = 0;
                        }
                        return 0;
                    }
                }
                else
                {
                    if ((bDEBUG_TemperatureReading || bDEBUG_ExOnly) && iDEBUG_CounterTemperature > 10)
                    {
                        System.Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception. No such sensor.");
                        iDEBUG_CounterTemperature = 0;
                    }
                    return 0;
                }
            }
            catch (Exception e)
            {
                // The exception is forwarded to the handler before the throttled debug message is
                // written, and the method then returns 0 like every other failure path.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, e);
                }
                if ((bDEBUG_TemperatureReading || bDEBUG_ExOnly) && iDEBUG_CounterTemperature > 10)
                {
                    System.Console.WriteLine("\nSerialPortSupervisor.GetBucketSensorTemperature():  Exception.");
                    iDEBUG_CounterTemperature = 0;
                }
                return 0;
            }
        }
        #endregion More specific sensor methods
    }
}
