/*
 * Turns raw accelerometer and compass readings from up to six serial-port sensors into bucket,
 * tilt-bucket, pitch, roll and compass angles. The bucket, pitch, roll and compass methods return
 * a stored property while bTast is set. Otherwise each angle method checks the slot's configured
 * role and the worker thread's reported sensor number, and returns 0 on any mismatch or on a NaN
 * result. Readings flow from GetSetAccXSensor/GetSetAccYSensor (worker threads, or log replay when
 * RunLog is set) through roll compensation in GetCompensatedAccelrometerValues into per-sensor
 * buffers filled by GetAccX and GetAccY, and the angle methods then subtract an offset and apply a
 * direction sign. SetVariationAndFilterConstants must run first because it creates those buffers,
 * and GetAccX should run before GetAccY for a sensor because it writes the impact flags that gate
 * the Y samples.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using HardwareMethods;
using Microsoft.WindowsMobile.DirectX;
using ClassDefinitions;
using TorlaLin.Forms;
using TorlaLin.Sensor;

namespace ZalriVia.Sensor.SerialPortIO
{
    // Class to supervise the different serial port sensor reads
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        #region Properties

        #region Sensor one - bucket

        // Function to calculate sensor when sensor 5 is set to bucket
        internal float GetBucketAngle()
        {
            // While bTast is set the computed path is skipped and the BucketAngle property is
            // returned as is, so no samples are pushed into the sensor-five buffers.
            if (bTast)
            {
                return BucketAngle;
            }
            else
            {
                // Only a slot five configured as a bucket sensor yields an angle; any other role
                // returns 0 below.
                if (SensorFiveIs == enumTypeOfSensor.BucketSensor)
                {
                    // The worker thread must report sensor number 5 before its data is used for
                    // the bucket angle.
                    if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                    {

                        // Update acc_x and acc_y for bucket body        

                        fBucketAcc_X = GetAccX(5);
                        // Both calls push the newest compensated sample into the sensor-five X and
                        // Y buffers. GetAccX runs first because it sets bImpactActiveSensorFive,
                        // which decides whether GetAccY stores its Y sample. Their averaged
                        // results are what the default filter branch uses.
                        fBucketAcc_Y = GetAccY(5); 
                        
                        // Westerman filtering compares a short recent window with an older window
                        // to decide between reacting fast and smoothing more.
                        switch (regularAngleSensorFilterToUse)
                        {
                            case RegularAngleSensorFilter.Westerman:
                            case RegularAngleSensorFilter.WestermanWithImpact:
                                {

                                    // Averages of the newest iNumberOfItemsFirstImpactWesterMan
                                    // samples give the quick-reacting angle.
                                    fX = fAcc_XSensorFive.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                                    fY = fAcc_YSensorFive.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);

                                    fNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 5) - fBucketOffset) * fBucketDirection;

                                    // The older window, from
                                    // iFirstItemToCheckSecondImpactWesterMan to
                                    // iLastNumberToCheckSecondImpactWesterman, gives a reference
                                    // angle for detecting movement.
                                    fX = fAcc_XSensorFive.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                                    fY = fAcc_YSensorFive.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);

                                    fSecondNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 5) - fBucketOffset) * fBucketDirection;

                                    // A gap larger than fDifferenceAllowedWesterManFilter is
                                    // treated as real movement: the short-window angle is used and
                                    // the smoothing window shrinks back to its minimum.
                                    if (System.Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedWesterManFilter)
                                    {
                                        fBucketAngle = fNewestAngle;                                        

                                        // After this reset, the next steady reading averages 2 ×
                                        // iNumberOfItemsFirstImpactWesterMan samples (counter plus
                                        // window size).
                                        iOkCOunterBucket = iNumberOfItemsFirstImpactWesterMan;
                                    }
                                    else
                                    {
                                        // While the two windows agree, the window grows by one
                                        // sample per call. With iNumberOfItemsFirstImpactWesterMan
                                        // = 3 and iOkCOunterBucket = 3, the newest 6 samples are
                                        // averaged, then 7 on the next call, and so on.
                                        fX = fAcc_XSensorFive.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan);
                                        fY = fAcc_YSensorFive.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan);

                                        fBucketAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 5)  - fBucketOffset) * fBucketDirection;
                                        

                                        // This step only increments while the counter is at most
                                        // fAcc_XSensorFive.iNumberOfElements, which bounds how far
                                        // the window keeps growing.
                                        if (iOkCOunterBucket <= fAcc_XSensorFive.iNumberOfElements)
                                        {
                                            iOkCOunterBucket++;
                                        }
                                    }
                                    break;
                                }
                            // Without Westerman filtering the angle comes straight from the
                            // running averages returned by GetAccX(5) and GetAccY(5).
                            default:
                                {
                                    // Calculate new angle
                                    fBucketAngle = (CalculateAngleRegularWay_FirstStep(fBucketAcc_X, fBucketAcc_Y, 5) - fBucketOffset) * fBucketDirection;
                                    break;
                                }
                        }

                        // A NaN result is reported as 0, while fBucketAngle itself keeps the NaN
                        // until the next call overwrites it.
                        if (Single.IsNaN(fBucketAngle))
                        {
                            return 0F;
                        }
                        else
                        {
                            return fBucketAngle;
                        }
                    }
                    else
                    {
                        // A sensor number mismatch and a wrong slot role both give 0, which
                        // callers cannot tell apart from a true zero angle.
                        return 0F;
                    }
                }
                else
                {
                    return 0F;
                }
            }          
        }

        // Function to calculate sensor when sensor 6 is set to tilt bucket
        internal float GetTiltBucketAngle()
        {            
            // Only a slot six configured as tilt bucket is evaluated; unlike the bucket, pitch,
            // roll and compass methods there is no bTast shortcut here.
            if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
            {
                if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                {

                    // The tilt angle is Asin(acc / fSensorSensitivity), so the reading is treated
                    // as a fraction of the sensitivity value, clamped above by CheckIfValueToBig.
                    switch (regularAngleSensorFilterToUse)
                    {
                        case RegularAngleSensorFilter.Westerman:
                        case RegularAngleSensorFilter.WestermanWithImpact:
                            {
                                // Forward placement uses the Y axis and sideways or unset
                                // placement uses X; both Westerman cases apply offset and
                                // direction.
                                switch (tiltsensorPlacement)
                                {
                                    case PlacementTiltSensor.Forward:
                                        {
                                            // The return value is ignored; the call only pushes a
                                            // new Y sample into the sensor-six buffer (gated by
                                            // sensor five's impact flag) before the windowed
                                            // average is taken.
                                            GetAccY(6);
                                            // The window length reuses iOkCOunterBucket and
                                            // iNumberOfItemsFirstImpactWesterMan from the bucket
                                            // filter, so tilt smoothing grows and resets with
                                            // whatever counter value GetBucketAngle last left.
                                            fTiltBucketAngle = ((Single)System.Math.Asin(CheckIfValueToBig(fAcc_YSensorSix.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                            break;
                                        }
                                    case PlacementTiltSensor.Sideways:
                                    case PlacementTiltSensor.NotSet:
                                        {
                                            GetAccX(6);
                                            fTiltBucketAngle = ((Single)System.Math.Asin(CheckIfValueToBig(fAcc_XSensorSix.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                            break;
                                        }
                                }
                                break;
                            }
                        // Without Westerman filtering the running average returned by GetAccY(6)
                        // or GetAccX(6) is used directly.
                        default:
                            {
                                switch (tiltsensorPlacement)
                                {
                                    case PlacementTiltSensor.Forward:
                                        {
                                            fTiltBucketAngle = ((Single)System.Math.Asin(CheckIfValueToBig(GetAccY(6)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                            break;
                                        }
                                    case PlacementTiltSensor.Sideways:
                                        {
                                            fTiltBucketAngle = ((Single)System.Math.Asin(CheckIfValueToBig(GetAccX(6)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                            break;
                                        }
                                    // With placement unset, this branch returns the bare Asin
                                    // angle without subtracting fTiltBucketOffset or applying
                                    // fTiltBucketDirection, unlike the Westerman branch.
                                    case PlacementTiltSensor.NotSet:
                                        {
                                            fTiltBucketAngle = (Single)System.Math.Asin(CheckIfValueToBig(GetAccX(6)) / fSensorSensitivity);
                                            break;
                                        }
                                }
                                break;
                            }
                    }

                    // CheckIfValueToBig only limits the upper side, so a reading below minus
                    // fSensorSensitivity makes Asin return NaN; that case and any other NaN are
                    // returned as 0.
                    if (Single.IsNaN(fTiltBucketAngle))
                    {
                        return 0F;
                    }
                    else
                    {
                        return fTiltBucketAngle;
                    }
                }
                else
                {
                    return 0F;
                }
            }
            else
            {
                return 0F;
            }
        }

        /// <summary>
        /// Caps a reading at fSensorSensitivity so the ratio passed to Asin is at most 1: with a
        /// sensitivity of 1.0, a reading of 1.2 becomes 1.0 and Asin(1) = π/2. Values below the
        /// negative sensitivity pass through unchanged.
        /// </summary>
        private float CheckIfValueToBig(float fAccValue)
        {
            if (fAccValue > fSensorSensitivity)
            {
                fAccValue = fSensorSensitivity;
            }
            return fAccValue;
        }

        // Function to calculate sensor when sensor 2 is set to pitchroll
        internal float GetPitchAngle()
        {

            // In bTast mode the PitchAngle property is returned and no new samples are read.
            if (bTast)
            {
                return PitchAngle;
            }
            else
            {

                // On machine types accepted by IsWheeloaderOrDoserOrDredgerOrDrainPlow, an arm
                // sensor in slot four supplies pitch. This branch returns without checking the
                // slot-two role or any worker thread's sensor number.
                if (SensorFourIs == enumTypeOfSensor.ArmLaserSensor || SensorFourIs == enumTypeOfSensor.ArmSensor)
                {
                    if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        // GetAccX(4) is remapped to the sensor-two path inside GetAccX, which then
                        // reads slot four's raw X. Pitch is the negated Asin of X over
                        // sensitivity, minus fPitchOffset, times fPitchDirection; for other
                        // machine types execution falls through to the slot-two check.
                        fPitchAngle = ((-(Single)System.Math.Asin(GetAccX(4) / fSensorSensitivity)) - fPitchOffset) * fPitchDirection;

                        if (Single.IsNaN(fPitchAngle))
                        {
                            return 0F;
                        }
                        else
                        {
                            return fPitchAngle;
                        }
                    }
                }
               

                // Both the compass and the plain pitch-roll roles provide pitch, and the worker
                // thread must also report sensor number 2.
                if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
                {
                    //Sensor two is set to pitch roll compass sensor, or normal pitch roll sensor
                    if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                    { 
                        // This uses the same formula, now fed by sensor two's filtered X. With X
                        // equal to half the sensitivity, offset 0 and direction 1, the pitch is
                        // -Asin(0.5) ≈ -0.524 rad.
                        fPitchAngle = ((-(Single)System.Math.Asin(GetAccX(2) / fSensorSensitivity)) - fPitchOffset) * fPitchDirection;

                        if (Single.IsNaN(fPitchAngle))
                        {
                            return 0F;
                        }
                        else
                        {
                            return fPitchAngle;
                        }
                    }
                    else
                    {
                        return 0F;
                    }
                }
                else
                {
                    return 0F;
                }
            }
            
        }
        
        // Function to calculate sensor when sensor 2 is set to pitchroll
        internal float GetRollAngle()
        {
            // In bTast mode the RollAngle property is returned unchanged.
            if (bTast)
            {
                return RollAngle;
            }
            else
            {
                // This mirrors GetPitchAngle on the Y axis: on the accepted machine types the
                // slot-four arm sensor supplies roll and returns early, otherwise slot two is
                // used.
                if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                {
                    if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        // Roll keeps the sign of Asin, unlike pitch, and GetAccY(4) is redirected
                        // to the sensor-two filter the same way GetAccX(4) is.
                        fRollAngle = (((Single)System.Math.Asin(GetAccY(4) / fSensorSensitivity)) - fRollOffset) * fRollDirection;

                        if (Single.IsNaN(fRollAngle))
                        {
                            return 0F;
                        }
                        else
                        {
                            return fRollAngle;
                        }
                    }
                }

                if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
                {
                    //Sensor two is set to pitch roll compass sensor, or normal pitch roll sensor
                    if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                    {                      
                        // Asin of Y over sensitivity gives radians; a Y of 0 gives a roll of (0 -
                        // fRollOffset) × fRollDirection.
                        fRollAngle = (((Single)System.Math.Asin(GetAccY(2) / fSensorSensitivity)) - fRollOffset) * fRollDirection;

                        if (Single.IsNaN(fRollAngle))
                        {
                            return 0F;
                        }
                        else
                        {
                            return fRollAngle;
                        }
                    }
                    else
                    {
                        return 0F;
                    }
                }
                else
                {
                    return 0F;
                }
            }
        }
        
        // Function to calculate sensor when sensor 2 is set to pitchroll compass
        // Reads Accrometer and Compass
        internal float GetCompassAngle()
        {
            // The debug trace is only written when bDEBUG_GCA is set.
            if (bDEBUG_GCA)
            {
                System.Console.WriteLine("\nSerialPortSupervisor.GetCompassAngle()  entered.");
            }
            // In bTast mode the stored CompassAngle property is returned.
            if (bTast)
            {
                return CompassAngle;
            }
            else
            {
                // Only the pitch-roll-compass role carries magnetometer data; a plain pitch-roll
                // sensor gives 0.
                if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                {
                    if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)                      
                    {                        
                        // These are outputs that CalculateDirectionCompass writes through its ref
                        // parameters; they start at 0 on each call.
                        Single fX = 0F;
                        Single fY = 0F;
                        Single fZ = 0F;

                        //populate float values
                        if (mainMenuForm.ShowLogButtonInDiggingWindow)
                        {
                            // Raw compass X, Y and Z are recorded in the compass buffers only
                            // while the digging-window log button is shown.
                            CompassXStruct.Add(workerThreadReadProgress_SensorTwo.GetSetComp_X);
                            CompassYStruct.Add(workerThreadReadProgress_SensorTwo.GetSetComp_Y);
                            CompassZStruct.Add(workerThreadReadProgress_SensorTwo.GetSetComp_Z);
                        }


                        // The heading is computed from raw compass X, Y and Z with per-axis
                        // offsets, scale factors and vCompassMiddleCompensation. Its tilt inputs
                        // are fPitchAngle_UpdatedFromGetPitchAngle and
                        // fRollAngle_UpdatedFromGetRollAngle, each with its offset added back.
                        fCompassAngle = UsefulMathMethods.CalculateDirectionCompass(workerThreadReadProgress_SensorTwo.GetSetComp_X,
                                           workerThreadReadProgress_SensorTwo.GetSetComp_Y,
                                           workerThreadReadProgress_SensorTwo.GetSetComp_Z,
                                           fPitchAngle_UpdatedFromGetPitchAngle + fPitchOffset,
                                           fRollAngle_UpdatedFromGetRollAngle + fRollOffset,
                                           fCompassOffset_X,
                                           fCompass_X_ScaleFactor,
                                           fCompassOffset_Y,
                                           fCompass_Y_ScaleFactor,
                                           fCompassOffset_Z,
                                           fCompass_Z_ScaleFactor,
                                           ref fX,
                                           ref fY,
                                           ref fZ, 
                                           vCompassMiddleCompensation);


                        // A NaN heading is mapped to 0, the same value returned when the sensor is
                        // not present.
                        if (Single.IsNaN(fCompassAngle))
                        {
                            return 0F;
                        }

                        return fCompassAngle;
                    }
                    else
                    {
                        return 0F;
                    }
                }
                else
                {
                    return 0F;
                }
            }
            
        }
        #endregion

        #region Get pitch and roll partial methods
        /// <summary>
        /// This is a first-order low-pass filter that weights the new sample by
        /// fFilterWeightCurrentAccMeasurement_PitchRoll and the previous output by
        /// fFilterWeightPreviousAccMeasurement_PitchRoll. With weights 0.25 and 0.75, a new value
        /// of 1.0 and an old value of 0.0 give 0.25, then 0.4375 on the next call if the input
        /// stays at 1.0. GetAccX and GetAccY apply the same expression inline for sensor two.
        /// </summary>
        private Single ReturnFiltered_AccelrometerValue_PitchRoll(Single fNewMeasurement, Single fOldValue)
        {
            return fNewMeasurement * fFilterWeightCurrentAccMeasurement_PitchRoll + fOldValue * fFilterWeightPreviousAccMeasurement_PitchRoll;
        }
        
       
        // Function that returns raw data for acc_x for chosen sensor
        internal Single GetRawAccX(Int32 iIcoming)
        {
            // Maps the 1-based sensor number to the 0-based index used by GetSetAccXSensor; no
            // compensation, buffering or filtering is applied, and numbers outside 1 to 6 give 0.
            switch (iIcoming)
            {
                case 1:
                    {
                        return GetSetAccXSensor(0);
                    }
                case 2:
                    {
                        return GetSetAccXSensor(1);
                    }
                case 3:
                    {
                        return GetSetAccXSensor(2);
                    }
                case 4:
                    {
                        return GetSetAccXSensor(3);
                    }
                case 5:
                    {
                        return GetSetAccXSensor(4);
                    }
                case 6:
                    {
                        return GetSetAccXSensor(5);
                    }
                default:
                    {
                        return 0F;
                    }
            }
        }


        // Function that returns raw data for acc_Y for chosen sensor
        internal Single GetRawAccY(Int32 iIcoming)
        {
            // Applies the same 1-based to 0-based mapping for the Y axis; values outside 1 to 6
            // give 0.
            switch (iIcoming)
            {
                case 1:
                    {
                        return GetSetAccYSensor(0);
                    }
                case 2:
                    {
                        return GetSetAccYSensor(1);
                    }
                case 3:
                    {
                        return GetSetAccYSensor(2);
                    }
                case 4:
                    {
                        return GetSetAccYSensor(3);
                    }
                case 5:
                    {
                        return GetSetAccYSensor(4);
                    }
                case 6:
                    {
                        return GetSetAccYSensor(5);
                    }
                default:
                    {
                        return 0F;
                    }
            }
        }

        /// <summary>
        /// Compensate accelrometervalues over roll angle
        /// </summary>
        /// <param name="fAccelrometerValueIncoming">Measured accelrometer value</param>
        /// <param name="iSensorNumberIncoming">Sensor number, 1 to 6</param>
        /// <returns>Compensated accelrometer value</returns>
        private Single GetCompensatedAccelrometerValues(Single fAccelrometerValueIncoming, Int32 iSensorNumberIncoming)
        {

            // bIgnorePitchAndRoll switches off the roll correction for every sensor.
            if(bIgnorePitchAndRoll)
            {
                return fAccelrometerValueIncoming;
            }
        
            // Dividing by the cosine of the roll angle rescales a reading taken on a rolled
            // machine: where fCosRollAngle is 0.98, a reading of 0.49 becomes 0.5. Sensors two and
            // six, and numbers outside 1 to 6, are never corrected.
            switch (iSensorNumberIncoming)
            {
                case 1:
                    {
                        // Sensor one is left uncorrected on machines accepted by
                        // IsGPSToolMountedMachine.
                        if (UsefulBoolMethods.IsGPSToolMountedMachine(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            return fAccelrometerValueIncoming;
                        }
                        return fAccelrometerValueIncoming / fCosRollAngle;
                    }
                case 2:
                    {
                        return fAccelrometerValueIncoming;
                    }
                case 3:
                    {
                        // Sensor three is left uncorrected on machines accepted by
                        // IsDoserWithAntennaOnRoof.
                        if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            return fAccelrometerValueIncoming;
                        }
                        return fAccelrometerValueIncoming / fCosRollAngle;
                    }
                case 4:
                    {

                        // Sensor four is left uncorrected on the machine types where it supplies
                        // pitch and roll, so those readings are not divided by a roll cosine.
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            return fAccelrometerValueIncoming;
                        }
                        return fAccelrometerValueIncoming / fCosRollAngle;
                    }
                case 5:
                    {
                        // Sensor five follows the same machine rule as sensor one.
                        if (UsefulBoolMethods.IsGPSToolMountedMachine(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            return fAccelrometerValueIncoming;
                        }
                        return fAccelrometerValueIncoming / fCosRollAngle;
                    }
                case 6:
                    {
                        return fAccelrometerValueIncoming;
                    }
                default:
                    {
                        return fAccelrometerValueIncoming;
                    }
            }
        }

        #endregion
        
        #region Get regular angle sensor
        // Function that gets acc_x for chousen sensor
        internal Single GetAccX(Int32 iSensorNumber)
        {
            // On these machine types a request for sensor four becomes sensor two, so the
            // sensor-four branch below is reached only on other machines.
            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
            {
                if(iSensorNumber == 4)
                {
                    iSensorNumber = 2;
                }
            }

            // Update global variables

            #region 0 = sensor 1
            if (iSensorNumber == 1)
            {
                #region West with impact on
                // With impact filtering, the compensated (X, Y) must lie at a distance strictly
                // between fMinValue and fMaxValue from the calibration point (AccX_When_0deg,
                // AccY_When_90deg); otherwise the sample is dropped as an impact. fValueSquared
                // holds the square root of the summed squares, that is, the Euclidean distance.
                if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    // If impact active, not add this value
                    fValueSquared = (Single)System.Math.Sqrt((System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccXSensor(0), 1) - AccX_When_0deg[0]), 2) + (System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccYSensor(0), 1) - AccY_When_90deg[0]), 2))));

                    // For example, deviations of 0.3 and 0.4 give a distance of 0.5, and the
                    // sample is stored only if fMinValue < 0.5 < fMaxValue.
                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorOne.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(0), 1));
                        bImpactActiveSensorOne = false;
                    }
                    else
                    {
                        // The flag stays set until a later in-range X sample clears it, and
                        // meanwhile GetAccY(1) stops adding Y samples too.
                        bImpactActiveSensorOne = true;
                    }
                }
                else
                {
                    // Without impact filtering every sample is stored.
                    fAcc_XSensorOne.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(0), 1));
                }
                #endregion

                // The return value is the buffer average, so after a dropped impact sample the
                // earlier samples keep the value steady.
                return fAcc_XSensorOne.GetAverage();
            }
            #endregion

            #region 1 = sensor 2 - pitch roll compass
            else if (iSensorNumber == 2)
            {
                // On the remapped machine types, sensor two's data comes from slot four's raw X,
                // compensated under sensor four's rule.
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    fAccX_k = GetCompensatedAccelrometerValues(GetSetAccXSensor(3), 4);
                }
                else
                {
                    fAccX_k = GetCompensatedAccelrometerValues(GetSetAccXSensor(1), 2);
                }
                // Every sample goes into the buffer even when the low-pass filter is used, so the
                // average mode has history ready when it is switched on.
                fAcc_XSensorTwo.Add(fAccX_k);
                // bStopPitchRollFilter_AverageInstead selects a plain buffer average instead of
                // the weighted filter.
                if (bStopPitchRollFilter_AverageInstead)
                {
                    fAccX = fAcc_XSensorTwo.GetAverage();
                }
                else
                {
                    fAccX = fAccX_k * fFilterWeightCurrentAccMeasurement_PitchRoll + fAccX_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll;
                }
                // The output becomes the previous value for the next call in either mode, so the
                // filter resumes from the last average when switched back.
                fAccX_k_1_Sensor2 = fAccX;

                return fAccX;
            }
            #endregion            

            #region 2 = sensor 3 - articulate joint
            else if (iSensorNumber == 3)
            {
                #region West with impact on
                // Applies the same impact test as sensor one, against calibration index 2.
                if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {

                    fValueSquared = (Single)System.Math.Sqrt((System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccXSensor(2), 3) - AccX_When_0deg[2]), 2) + (System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccYSensor(2), 3) - AccY_When_90deg[2]), 2))));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorThree.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(2), 3));
                        bImpactActiveSensorThree = false;
                    }
                    else
                    {
                        // Sets the flag that GetAccY(3) checks before storing Y.
                        bImpactActiveSensorThree = true;
                    }
                }
                else
                {
                    fAcc_XSensorThree.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(2), 3));
                }
                #endregion

                return fAcc_XSensorThree.GetAverage();
            }
            #endregion

            #region 3 = sensor 4 - arm
            else if (iSensorNumber == 4)
            {
                #region West with impact on
                // Applies the same impact test against calibration index 3; on the remapped
                // machine types this branch is not reached.
                if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    fValueSquared = (Single)System.Math.Sqrt((System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccXSensor(3), 4) - AccX_When_0deg[3]), 2) + (System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccYSensor(3), 4) - AccY_When_90deg[3]), 2))));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(3), 4));
                        bImpactActiveSensorFour = false;
                    }
                    else
                    {
                        bImpactActiveSensorFour = true;
                    }
                }
                else
                {
                    fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(3), 4));
                }
                #endregion

                return fAcc_XSensorFour.GetAverage();
            }
            #endregion

            #region 4 = sensor 5 - bucket sensor
            else if (iSensorNumber == 5)
            {
                #region West with impact on
                // Applies the same impact test against calibration index 4; this flag also gates
                // sensor six's X and Y samples.
                if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    fValueSquared = (Single)System.Math.Sqrt((System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccXSensor(4), 5) - AccX_When_0deg[4]), 2) + (System.Math.Pow((GetCompensatedAccelrometerValues(GetSetAccYSensor(4), 5) - AccY_When_90deg[4]), 2))));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorFive.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(4), 5));
                        bImpactActiveSensorFive = false;
                    }
                    else
                    {
                        bImpactActiveSensorFive = true;
                    }
                }
                else
                {
                    fAcc_XSensorFive.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(4), 5));
                }
                #endregion

                return fAcc_XSensorFive.GetAverage();
            }
            #endregion

            #region 5 = sensor 6 - tilt sensor
            else if (iSensorNumber == 6)
            {
                // Could create problems
                if (!bImpactActiveSensorFive)
                {
                    // Sensor six has no impact test of its own; its X samples are stored only
                    // while sensor five's impact flag is clear.
                    fAcc_XSensorSix.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(5), 6));
                }

                return fAcc_XSensorSix.GetAverage();
            }
            #endregion
            // Sensor numbers outside 1 to 6 store nothing and return 0.
            return 0F;
        }

        private Single GetSetAccXSensor(Int32 sensorNumber)
        {
            // During log replay all raw readings come from LogRunningClass instead of the worker
            // threads, so the same processing runs on recorded data.
            if (mainMenuForm.RunLog)
            {
                return mainMenuForm.LogRunningClass.GetAccXSensor(sensorNumber);
            }
            // The index is 0-based, from 0 for sensor one to 5 for sensor six; other indices give
            // 0.
            switch (sensorNumber)
            {
                case 0:
                    {
                        return workerThreadReadProgress_SensorOne.GetSetAcc_X;
                    }
                case 1:
                    {
                        return workerThreadReadProgress_SensorTwo.GetSetAcc_X;
                    }
                case 2:
                    {
                        return workerThreadReadProgress_SensorThree.GetSetAcc_X;
                    }
                case 3:
                    {
                        return workerThreadReadProgress_SensorFour.GetSetAcc_X;
                    }
                case 4:
                    {
                        return workerThreadReadProgress_SensorFive.GetSetAcc_X;
                    }
                case 5:
                    {
                        return workerThreadReadProgress_SensorSix.GetSetAcc_X;
                    }
                default:
                    {
                        return 0F;
                    }
            }
        }

        private Single GetSetAccYSensor(Int32 sensorNumber)
        {

            // Uses the same log replay switch as GetSetAccXSensor, for the Y axis.
            if (mainMenuForm.RunLog)
            {
                return mainMenuForm.LogRunningClass.GetAccYSensor(sensorNumber);
            }
            switch (sensorNumber)
            {
                case 0:
                    {
                        return workerThreadReadProgress_SensorOne.GetSetAcc_Y;
                    }
                case 1:
                    {
                        return workerThreadReadProgress_SensorTwo.GetSetAcc_Y;
                    }
                case 2:
                    {
                        return workerThreadReadProgress_SensorThree.GetSetAcc_Y;
                    }
                case 3:
                    {
                        return workerThreadReadProgress_SensorFour.GetSetAcc_Y;
                    }
                case 4:
                    {
                        return workerThreadReadProgress_SensorFive.GetSetAcc_Y;
                    }
                case 5:
                    {
                        return workerThreadReadProgress_SensorSix.GetSetAcc_Y;
                    }
                default:
                    {
                        return 0F;
                    }
            }
        }




        // Function that gets acc_y for chousen sensor
        internal Single GetAccY(Int32 iSensorNumber)
        {
            //Fix for newer versions like PC100, when not using Pitch Roll sensor...
            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
            {
                // Applies the same remap as GetAccX, so pitch-roll Y comes from slot four on these
                // machines.
                if (iSensorNumber == 4)
                {
                    iSensorNumber = 2;
                }
            }

            // Update global variables
            #region 0 = sensor 1
            if (iSensorNumber == 1)
            {
                // Y is stored only if the last GetAccX(1) call accepted its sample, so calling
                // GetAccY without a fresh GetAccX reuses an earlier impact decision.
                if (!bImpactActiveSensorOne)
                {
                    fAcc_YSensorOne.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(0), 1));
                }

                return fAcc_YSensorOne.GetAverage();
            }
            #endregion

            #region 1 = sensor 2
            else if (iSensorNumber == 2)
            {
                // Mirrors the sensor-two X path: source selection, buffer add, then filter or
                // average.
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    fAccY_k = GetCompensatedAccelrometerValues(GetSetAccYSensor(3), 4);
                }
                else
                {
                    fAccY_k = GetCompensatedAccelrometerValues(GetSetAccYSensor(1), 2);
                }
                
                fAcc_YSensorTwo.Add(fAccY_k);
                if(bStopPitchRollFilter_AverageInstead)
                {
                    fAccY = fAcc_YSensorTwo.GetAverage();
                }
                else
                {
                    // Uses its own previous output, fAccY_k_1_Sensor2, kept apart from the X
                    // history.
                    fAccY = fAccY_k * fFilterWeightCurrentAccMeasurement_PitchRoll + fAccY_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll; 
                }
                fAccY_k_1_Sensor2 = fAccY;

                return fAccY;
            }
            #endregion

            #region 2 = sensor 3
            else if (iSensorNumber == 3)
            {
                // Gated by the impact flag written in GetAccX(3).
                if (!bImpactActiveSensorThree)
                {
                    fAcc_YSensorThree.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(2), 3));
                }

                return fAcc_YSensorThree.GetAverage();
            }
            #endregion

            #region 3 = sensor 4
            else if (iSensorNumber == 4)
            {
                // Gated by the impact flag written in GetAccX(4).
                if (!bImpactActiveSensorFour)
                {
                    fAcc_YSensorFour.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(3), 4));
                }

                return fAcc_YSensorFour.GetAverage();
            }
            #endregion

            #region 4 = sensor 5
            else if (iSensorNumber == 5)
            {
                // Gated by the impact flag written in GetAccX(5), which is why GetBucketAngle
                // calls X first.
                if (!bImpactActiveSensorFive)
                {
                    fAcc_YSensorFive.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(4), 5));
                }

                return fAcc_YSensorFive.GetAverage();
            }
            #endregion

            #region 5 = sensor 6
            else if (iSensorNumber == 6)
            {
                // Could create problems
                if (!bImpactActiveSensorFive)
                {
                    // As on the X side, sensor six's Y depends on sensor five's impact flag.
                    fAcc_YSensorSix.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(5), 6));
                }

                return fAcc_YSensorSix.GetAverage();
            }
            #endregion

            // Unknown sensor numbers return 0.
            return 0F;
        }
        #endregion
        #endregion

        // Function to setup variation and filter constants from database
        internal void SetVariationAndFilterConstants()
        {
            // iTemp sizes the buffers for sensors three to six and iTempBoom sizes sensor one;
            // both are read for the current excavator name.
            Int32 iTemp;
            Int32 iTempBoom;

            // Read from database
            iTemp = mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName);
            // Read from database
            iTempBoom = mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName);




            // Creating new buffers discards all stored samples, so averages restart after each
            // call.
            fAcc_XSensorOne = new floatArrayStruct(iTempBoom);
            fAcc_YSensorOne = new floatArrayStruct(iTempBoom);

            fAcc_XSensorThree = new floatArrayStruct(iTemp);
            fAcc_YSensorThree = new floatArrayStruct(iTemp);

            fAcc_XSensorFour = new floatArrayStruct(iTemp);
            fAcc_YSensorFour = new floatArrayStruct(iTemp);

            fAcc_XSensorFive = new floatArrayStruct(iTemp);
            fAcc_YSensorFive = new floatArrayStruct(iTemp);



            fAcc_XSensorSix = new floatArrayStruct(iTemp);
            fAcc_YSensorSix = new floatArrayStruct(iTemp);

            // The compass logging buffers have a fixed size of 30.
            compassXStruct = new floatArrayStruct(30);
            compassYStruct = new floatArrayStruct(30);
            compassZStruct = new floatArrayStruct(30);



            // Read pitch roll filter from database
            pitchRollFilter = mainMenuForm.ex.ReadPitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName);

            // The pitch-roll filter level sets the sensor-two buffer length and
            // fFilterConstant_PitchRoll: maximum uses 10 samples and
            // fValueToSubtractFilterRegularSensor, medium uses 20 and 0.0625, and minimum uses 30
            // and 0.025. Any other value leaves both as they were.
            switch (pitchRollFilter)
            {                      
                #region Mini
                case PitchRollFilter.maximum:
                    {
                        iNrOfTimesToAveragePitchRollWhileTurningRound = 10;

                        fFilterConstant_PitchRoll = fValueToSubtractFilterRegularSensor;

                        break;
                    }
                #endregion
                #region Medium
                case PitchRollFilter.medium:
                    {
                        iNrOfTimesToAveragePitchRollWhileTurningRound = 20;

                        fFilterConstant_PitchRoll = 0.0625F;

                        break;
                    }
                #endregion
                #region Normal
                case PitchRollFilter.minimum:
                    {
                        iNrOfTimesToAveragePitchRollWhileTurningRound = 30;

                        fFilterConstant_PitchRoll = 0.025F;

                        break;
                    }
                #endregion
            }

            //Do after the values for iNrOfTimesToAveragePitchRollWhileTurningRound is read
            //These arrays are for pitch and roll
            fAcc_XSensorTwo = new floatArrayStruct(iNrOfTimesToAveragePitchRollWhileTurningRound);
            // These buffers are created after the switch because their size depends on it.
            fAcc_YSensorTwo = new floatArrayStruct(iNrOfTimesToAveragePitchRollWhileTurningRound);



            // Read constants for filter
            fMinFilterConstant_Compass = mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName);
            // The compass filter limits come from the same database record for the current
            // excavator.
            fMaxVariation_Compass = mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        #region Functions used to expand and decrease sensor arrays
        /// <summary>
        /// Expands or decreases the arrays used to average the sensor values
        /// </summary>
        /// <param name="bIncrease">True to expand, false to decrease</param>
        /// <param name="forBoom">True for the boom sensor, false for the other sensors</param>
        internal void IncreaseOrDecreaseSensorArrays(Boolean bIncrease, Boolean forBoom)
        {
            // Expanding passes each buffer's last stored element (AllValues[Length - 1]), so
            // AllValues must hold at least one element or the index throws.
            if (bIncrease)
            {
                // forBoom selects sensor one's buffers; otherwise sensors three to six change
                // together. The sensor-two and compass buffers are never resized here.
                if (forBoom)
                {
                    fAcc_XSensorOne.ExpandArray(fAcc_XSensorOne.AllValues[fAcc_XSensorOne.AllValues.Length - 1]);
                    fAcc_YSensorOne.ExpandArray(fAcc_YSensorOne.AllValues[fAcc_YSensorOne.AllValues.Length - 1]);
                }
                else
                {
                    fAcc_XSensorThree.ExpandArray(fAcc_XSensorThree.AllValues[fAcc_XSensorThree.AllValues.Length - 1]);
                    fAcc_YSensorThree.ExpandArray(fAcc_YSensorThree.AllValues[fAcc_YSensorThree.AllValues.Length - 1]);

                    fAcc_XSensorFour.ExpandArray(fAcc_XSensorFour.AllValues[fAcc_XSensorFour.AllValues.Length - 1]);
                    fAcc_YSensorFour.ExpandArray(fAcc_YSensorFour.AllValues[fAcc_YSensorFour.AllValues.Length - 1]);

                    fAcc_XSensorFive.ExpandArray(fAcc_XSensorFive.AllValues[fAcc_XSensorFive.AllValues.Length - 1]);
                    fAcc_YSensorFive.ExpandArray(fAcc_YSensorFive.AllValues[fAcc_YSensorFive.AllValues.Length - 1]);

                    fAcc_XSensorSix.ExpandArray(fAcc_XSensorSix.AllValues[fAcc_XSensorSix.AllValues.Length - 1]);
                    fAcc_YSensorSix.ExpandArray(fAcc_YSensorSix.AllValues[fAcc_YSensorSix.AllValues.Length - 1]);
                }

            }
            else
            {
                // Decreasing uses the same grouping: sensor one alone for the boom, otherwise
                // sensors three to six.
                if (forBoom)
                {
                    fAcc_XSensorOne.DecreaseArray();
                    fAcc_YSensorOne.DecreaseArray();
                }
                else
                {
                    fAcc_XSensorThree.DecreaseArray();
                    fAcc_YSensorThree.DecreaseArray();

                    fAcc_XSensorFour.DecreaseArray();
                    fAcc_YSensorFour.DecreaseArray();

                    fAcc_XSensorFive.DecreaseArray();
                    fAcc_YSensorFive.DecreaseArray();

                    fAcc_XSensorSix.DecreaseArray();
                    fAcc_YSensorSix.DecreaseArray();
                }
            }
        }
        #endregion
    }
}
