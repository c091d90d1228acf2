/*
 * Turns accelerometer and compass readings from up to six serial sensors into bucket, tilt-bucket,
 * pitch, roll and compass angles. Raw values come from the sensor worker threads, or from the log
 * runner during replay. They are roll-compensated, then either averaged in per-sensor buffers or
 * passed through a two-weight filter. Arcsine or a shared angle routine turns them into angles,
 * and offset and direction are applied last. The buffers, impact flags, filter history and
 * Westerman window counter are shared fields, so call order matters: GetAccX before GetAccY for a
 * sensor, and the bucket angle before the tilt-bucket angle.
 */
using ZalriVia;
using TorlaLin.Enums;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        /// <summary>
        /// Feeds one external sample into the sensor-five X and Y buffers and computes the bucket
        /// angle from the full buffer averages. Samples are added on every call, with no impact
        /// check, so each call both records and reads.
        /// </summary>
        public float GetBucketAngle(ZalriVia.Business.Kinematics.DataSample sample)
        {
            // When bTast is set, the stored BucketAngle is returned and no buffer is touched.
            if (bTast)
                return BucketAngle;

            // Returns 0 unless sensor five is configured as the bucket sensor and its worker
            // thread reports sensor number 5.
            if(SensorFiveIs == enumTypeOfSensor.BucketSensor)
            {
                if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                {
                    fAcc_XSensorFive.Add(GetCompensatedAccelrometerValues((float)sample.X,5));
                    fBucketAcc_X = fAcc_XSensorFive.GetAverage();

                    fAcc_YSensorFive.Add(GetCompensatedAccelrometerValues((float)sample.Y,5));
                    fBucketAcc_Y = fAcc_YSensorFive.GetAverage();

                    // This switch has only a default branch, so the regular calculation runs
                    // whatever filter is selected.
                    switch (regularAngleSensorFilterToUse)
                    {
                        default:
                            // The raw angle comes from the shared calculation for sensor five,
                            // then the calibrated offset is subtracted and the result is
                            // multiplied by the direction factor, which can flip the sign.
                            fBucketAngle = (CalculateAngleRegularWay_FirstStep(fBucketAcc_X, fBucketAcc_Y,5) - fBucketOffset) * fBucketDirection;
                            break;
                    }

                    // A NaN angle, for example from out-of-range input to the angle routine, is
                    // reported as 0 rather than passed on.
                    if (float.IsNaN(fBucketAngle))
                        return 0.0f;

                    return fBucketAngle;
                }
                return 0.0f;
            }
            return 0.0f;
        }

        /// <summary>
        /// Pulls the newest sensor-five reading itself through GetAccX and GetAccY and, for the
        /// Westerman filters, picks an averaging window based on how stable recent readings are.
        /// This method owns iOkCOunterBucket, which GetTiltBucketAngle reads later.
        /// </summary>
        public float GetBucketAngle()
        {
            if (bTast)
                return BucketAngle;

            if (SensorFiveIs == enumTypeOfSensor.BucketSensor)
            {
          
                if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                {
                    // X must be read before Y: under WestermanWithImpact, GetAccX decides whether
                    // this sample is an impact, and GetAccY skips the Y sample on that flag.
                    fBucketAcc_X = GetAccX(5);
                    fBucketAcc_Y = GetAccY(5);

                    switch (regularAngleSensorFilterToUse)
                    {
                        case RegularAngleSensorFilter.Westerman:
                        case RegularAngleSensorFilter.WestermanWithImpact:
                        {
                            // Builds a short-term angle from the newest
                            // iNumberOfItemsFirstImpactWesterMan samples and compares it with an
                            // angle from an older slice of the same buffers.
                            fX = fAcc_XSensorFive.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            fY = fAcc_YSensorFive.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            fNewestAngle = ((CalculateAngleRegularWay_FirstStep(fX, fY,5) - fBucketOffset) * fBucketDirection);

                            fX = fAcc_XSensorFive.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            fY = fAcc_YSensorFive.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan,iLastNumberToCheckSecondImpactWesterman);
                            fSecondNewestAngle = ((CalculateAngleRegularWay_FirstStep(fX, fY,5) - fBucketOffset) * fBucketDirection);

                            // If the two angles differ by more than the allowed amount, the bucket
                            // is taken to be moving. The short-term angle is used and the window
                            // resets to the short length.
                            if (System.Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedWesterManFilter)
                            {
                                fBucketAngle = fNewestAngle;
                                iOkCOunterBucket = iNumberOfItemsFirstImpactWesterMan;
                            }
                            else
                            {
                                // When the angles agree, the window is the counter plus the short
                                // length. For example, with a short length of 3 and the counter at
                                // 3, six samples are averaged and the next agreeing call averages
                                // seven.
                                fX = fAcc_XSensorFive.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan);
                                fY = fAcc_YSensorFive.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan);
                                fBucketAngle = ((CalculateAngleRegularWay_FirstStep(fX, fY,5) - fBucketOffset) * fBucketDirection);

                                // The counter grows by one per agreeing call only while it is no
                                // larger than the buffer's element count, which keeps the window
                                // near the buffer size.
                                if (iOkCOunterBucket <= fAcc_XSensorFive.iNumberOfElements)
                                    iOkCOunterBucket++;
                            }

                            break;
                        }
                        default:
                            fBucketAngle = ((CalculateAngleRegularWay_FirstStep(fBucketAcc_X, fBucketAcc_Y,5) - fBucketOffset) * fBucketDirection);
                            break;
                    }

                    if (float.IsNaN(fBucketAngle))
                        return 0.0f;

                    return fBucketAngle;
                }
                return 0.0f;
            }

            return 0.0f;
        }

        /// <summary>
        /// Feeds one external sample into a sensor-six buffer and returns the tilt-bucket angle.
        /// The axis used depends on how the tilt sensor is mounted.
        /// </summary>
        public float GetTiltBucketAngle(ZalriVia.Business.Kinematics.DataSample sample)
        {
            // Returns 0 unless sensor six is the tilt-bucket sensor and its worker thread reports
            // sensor number 6.
            if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
            {           
                if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                {
                    switch (regularAngleSensorFilterToUse)
                    {
                        default:
                            switch (tiltsensorPlacement)
                            {
                                case PlacementTiltSensor.Forward:
                                    // Forward mounting uses the Y axis. The averaged value is
                                    // capped at the sensitivity before dividing, so the ratio
                                    // cannot exceed 1 on the positive side before arcsine.
                                    fAcc_YSensorSix.Add(GetCompensatedAccelrometerValues((float)sample.Y, 6));
                                    float fYvalue = fAcc_YSensorSix.GetAverage();
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(fYvalue) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                case PlacementTiltSensor.Sideways:
                                    // Sideways mounting uses the X axis with the same capping,
                                    // offset and direction handling.
                                    fAcc_XSensorSix.Add(GetCompensatedAccelrometerValues((float)sample.X, 6));
                                    float fXvalue = fAcc_XSensorSix.GetAverage();
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(fXvalue) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                case PlacementTiltSensor.NotSet: //Backwards compatibility case
                                    // This path ignores the passed sample and pulls the X value
                                    // through GetAccX(6). It applies neither offset nor direction.
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(GetAccX(6)) / fSensorSensitivity));
                                    break;
                            }
                            break;
                    }

                    if (float.IsNaN(fTiltBucketAngle))
                        return 0.0f;

                    return fTiltBucketAngle;
                }
            }
            return 0.0f;
        }

        /// <summary>
        /// Parameterless tilt-bucket angle. It picks the axis from the mounting setting and, for
        /// the Westerman filters, uses the window length that GetBucketAngle() last left in
        /// iOkCOunterBucket.
        /// </summary>
        public float GetTiltBucketAngle()
        {
            if(SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
            {
                if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                {
                    switch (regularAngleSensorFilterToUse)
                    {
                        // Case labels match by value, not position, so this default placed first
                        // still only handles filters other than the two Westerman values.
                        default:
                            switch(tiltsensorPlacement)
                            {
                                case PlacementTiltSensor.Forward:
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(GetAccY(6)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                case PlacementTiltSensor.Sideways:
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(GetAccX(6))/fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                // Without a mounting setting, the raw arcsine of the X value is
                                // returned with no offset or direction.
                                case PlacementTiltSensor.NotSet: //Backwards compatibility case 
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(GetAccX(6)) / fSensorSensitivity));
                                    break;
                            }
                            break;
                        case RegularAngleSensorFilter.Westerman:
                        case RegularAngleSensorFilter.WestermanWithImpact:
                            switch (tiltsensorPlacement)
                            {
                                case PlacementTiltSensor.Forward:
                                    // Called only to push the newest sensor-six Y sample into its
                                    // buffer; its returned average is discarded.
                                    GetAccY(6);
                                    // Averages the same number of newest samples as the bucket
                                    // angle's current window. The tilt reading therefore smooths
                                    // in step with the bucket, and GetBucketAngle() should run
                                    // first in each cycle.
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(fAcc_YSensorSix.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                case PlacementTiltSensor.Sideways:
                                // Here an unset mounting falls through to the X axis and applies
                                // offset and direction, unlike the non-Westerman branch.
                                case PlacementTiltSensor.NotSet:
                                    GetAccX(6);
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(fAcc_XSensorSix.GetAverageNewestItems(iOkCOunterBucket + iNumberOfItemsFirstImpactWesterMan)) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                            }
                            break;
                    }

                    if (float.IsNaN(fTiltBucketAngle))
                        return 0.0f;

                    return fTiltBucketAngle;
                }
            }
            return 0.0f;
        }

        /// <summary>
        /// Caps only the upper side at fSensorSensitivity, so that value divided by the sensitivity
        /// is at most 1 before arcsine. Example: with sensitivity 1.0, an input of 1.2 becomes 1.0
        /// and arcsine gives a quarter turn in radians.
        /// </summary>
        private float CheckIfValueToBig(float fAccValue)
        {
            if (fAccValue > fSensorSensitivity)
                fAccValue = fSensorSensitivity;

            return fAccValue;
        }


        /// <summary>
        /// Computes pitch from one passed X accelerometer value. On the machine types in
        /// IsWheeloaderOrDoserOrDredgerOrDrainPlow with an arm sensor on input four, it uses that
        /// sensor's buffer. Otherwise it uses the pitch/roll sensor on input two.
        /// </summary>
        public float GetPitchAngle(float accelerometerValue)
        {
            if (bTast)
                return PitchAngle;

            // If sensor four is an arm sensor but the mode check fails, execution falls through to
            // the sensor-two check below.
            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
                    fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues(accelerometerValue,4));
                    float fXvalue = fAcc_XSensorFour.GetAverage();
                    // Pitch negates the arcsine, while roll does not, so the two axes follow
                    // opposite sign conventions before the direction factor is applied.
                    fPitchAngle = ((-(float)Math.Asin(fXvalue / fSensorSensitivity)) - fPitchOffset) * fPitchDirection;
                    if (float.IsNaN(fPitchAngle))
                        return 0.0f;

                    return fPitchAngle;
                }
            }

            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    // The compensated value is added to the averaging buffer in both modes, so the
                    // buffer stays filled even while the weighted filter is active.
                    fAccX_k = GetCompensatedAccelrometerValues(accelerometerValue,2);
                    fAcc_XSensorTwo.Add(fAccX_k);

                    if(bStopPitchRollFilter_AverageInstead)
                        fAccX = fAcc_XSensorTwo.GetAverage();
                    else
                        fAccX = (fAccX_k * fFilterWeightCurrentAccMeasurement_PitchRoll) + (fAccX_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll);
                    
                    // The output becomes the history for the next call. GetAccX(2) shares this
                    // history, so calling both on the same cycle advances the filter twice.
                    fAccX_k_1_Sensor2 = fAccX;

                    fPitchAngle = ((-(float)Math.Asin(fAccX / fSensorSensitivity)) - fPitchOffset) * fPitchDirection;

                    if (float.IsNaN(fPitchAngle))
                        return 0.0f;

                    return fPitchAngle;
                }

                
            }

            return 0.0f;
        }
        /// <summary>
        /// Roll counterpart of GetPitchAngle(float), using the Y axis and Y filter history without
        /// negating the arcsine.
        /// </summary>
        public float GetRollAngle(float accelerometerValue)
        {
            if (bTast)
                return RollAngle;

            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
                    fAcc_YSensorFour.Add(GetCompensatedAccelrometerValues(accelerometerValue,4));
                    float fYvalue = fAcc_YSensorFour.GetAverage();
                    // Uses the full average of sensor four's Y buffer.
                    fRollAngle = ((float)Math.Asin(fYvalue / fSensorSensitivity) - fRollOffset) * fRollDirection;
                    if (float.IsNaN(fRollAngle))
                        return 0.0f;

                    return fRollAngle;
                }
            }

            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fAccY_k = GetCompensatedAccelrometerValues(accelerometerValue,2);
                    
                    fAcc_YSensorTwo.Add(fAccY_k);

                    if (bStopPitchRollFilter_AverageInstead)
                        fAccY = fAcc_YSensorTwo.GetAverage();
                    else
                        fAccY = (fAccY_k * fFilterWeightCurrentAccMeasurement_PitchRoll) + (fAccY_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll);

                    // The filtered Y value is stored as history, and GetAccY(2) shares it.
                    fAccY_k_1_Sensor2 = fAccY;

                    fRollAngle = ((float)Math.Asin(fAccY / fSensorSensitivity) - fRollOffset) * fRollDirection;
                    if (float.IsNaN(fRollAngle))
                        return 0.0f;

                    return fRollAngle;
                }
            }

            return 0.0f;
        }


        /// <summary>
        /// Pulls the newest X value itself. In the listed machine modes, GetAccX(4) is remapped to
        /// the sensor-two path, which reads sensor four's raw value through the weighted filter
        /// instead of sensor four's averaging buffer.
        /// </summary>
        public float GetPitchAngle()
        {
            if (bTast)
                return PitchAngle;

            if(SensorFourIs == enumTypeOfSensor.ArmLaserSensor || SensorFourIs == enumTypeOfSensor.ArmSensor)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
                    fPitchAngle = ((-(float)Math.Asin(GetAccX(4) / fSensorSensitivity)) - fPitchOffset) * fPitchDirection;
                    if (float.IsNaN(fPitchAngle))
                        return 0.0f;

                    return fPitchAngle;
                }
            }

            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    // Pitch from the sensor-two filtered X value, with offset and direction
                    // applied.
                    fPitchAngle = ((-(float)Math.Asin(GetAccX(2) / fSensorSensitivity)) - fPitchOffset) * fPitchDirection;
                    if (float.IsNaN(fPitchAngle))
                        return 0.0f;

                    return fPitchAngle;
                }

                return 0.0f;
            }

            return 0.0f;
        }

        /// <summary>
        /// Pulls the newest Y value itself. As with pitch, GetAccY(4) is remapped in the listed
        /// machine modes to the sensor-two filter path.
        /// </summary>
        public float GetRollAngle()
        {
            if (bTast)
                return RollAngle;

            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
                    fRollAngle = ((float)Math.Asin(GetAccY(4) / fSensorSensitivity) - fRollOffset) * fRollDirection;
                    if (float.IsNaN(fRollAngle))
                        return 0.0f;

                    return fRollAngle;
                }
            }

            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
            {
                if(workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    fRollAngle = ((float)Math.Asin(GetAccY(2) / fSensorSensitivity) - fRollOffset) * fRollDirection;
                    if (float.IsNaN(fRollAngle))
                        return 0.0f;

                    return fRollAngle;
                }
                return 0.0f;
            }

            return 0.0f;
        }

        /// <summary>
        /// Computes a heading only when sensor two includes a compass and its worker thread reports
        /// sensor number 2. Otherwise it returns 0.
        /// </summary>
        public float GetCompassAngle()
        {
            // When bDEBUG_GCA is set, entry to this method is written to the console.
            if (bDEBUG_GCA)
                Console.WriteLine("\nSerialPortSupervisor.GetCompassAngle()  entered.");

            if (bTast)
                return CompassAngle;

            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    float o = 0, p = 0, r = 0;

                    // While the log button is shown in the digging window, each raw compass
                    // component is appended to its own collection.
                    if (mainMenuForm.ShowLogButtonInDiggingWindow)
                    {
                        CompassXStruct.Add(workerThreadReadProgress_SensorTwo.GetSetComp_X);
                        CompassYStruct.Add(workerThreadReadProgress_SensorTwo.GetSetComp_Y);
                        CompassZStruct.Add(workerThreadReadProgress_SensorTwo.GetSetComp_Z);
                    }

                    //calculate the compass angle
                    fCompassAngle = MathLibrary.CalculateDirectionCompass(workerThreadReadProgress_SensorTwo.GetSetComp_X, workerThreadReadProgress_SensorTwo.GetSetComp_Y, workerThreadReadProgress_SensorTwo.GetSetComp_Z, fPitchAngle_UpdatedFromGetPitchAngle + fPitchOffset, fRollAngle_UpdatedFromGetRollAngle + fRollOffset, fCompassOffset_X, fCompass_X_ScaleFactor, fCompassOffset_Y, fCompass_Y_ScaleFactor, fCompassOffset_Z, fCompass_Z_ScaleFactor, ref o, ref p, ref r, vCompassMiddleCompensation);
                    if (float.IsNaN(fCompassAngle))
                        return 0.0f;

                    return fCompassAngle;
                }


            }
            return 0.0f;
        }

        /// <summary>
        /// Returns the same two-weight blend used inline in the pitch, roll and GetAccX/GetAccY
        /// filters, without updating any history field.
        /// </summary>
        private float ReturnFiltered_AccelrometerValue_PitchRoll(float fNewMeasurement,float fOldValue)
        {
            return (fNewMeasurement * fFilterWeightCurrentAccMeasurement_PitchRoll) + (fOldValue* fFilterWeightPreviousAccMeasurement_PitchRoll);
        }

        /// <summary>
        /// Maps a 1-based sensor number to the 0-based index of GetSetAccXSensor and returns the
        /// raw value with no compensation or buffering. Numbers outside 1 to 6 give 0.
        /// </summary>
        public float GetRawAccX(int iIcoming)
        {
            switch (iIcoming)
            {
                case 1:
                    return GetSetAccXSensor(0);
                case 2:
                    return GetSetAccXSensor(1);
                case 3:
                    return GetSetAccXSensor(2);
                case 4:
                    return GetSetAccXSensor(3);
                case 5:
                    return GetSetAccXSensor(4);
                case 6:
                    return GetSetAccXSensor(5);
            }
            return 0.0f;
        }

        /// <summary>
        /// Y counterpart of GetRawAccX with the same 1-based mapping and 0 for unknown numbers.
        /// </summary>
        public float GetRawAccY(int iIcoming)
        {
            switch (iIcoming)
            {
                case 1:
                    return GetSetAccYSensor(0);
                case 2:
                    return GetSetAccYSensor(1);
                case 3:
                    return GetSetAccYSensor(2);
                case 4:
                    return GetSetAccYSensor(3);
                case 5:
                    return GetSetAccYSensor(4);
                case 6:
                    return GetSetAccYSensor(5);
            }
            return 0.0f;
        }

        /// <summary>
        /// Divides by fCosRollAngle to correct for roll, except where the mode checks say
        /// otherwise. For example, 0.5 with a cosine of 0.8 becomes 0.625. Sensors two and six
        /// always pass through, and bIgnorePitchAndRoll bypasses every case.
        /// </summary>
        private float GetCompensatedAccelrometerValues(float fAccelrometerValueIncoming,int iSensorNumberIncoming)
        {
            if (bIgnorePitchAndRoll)
                return fAccelrometerValueIncoming;

                switch(iSensorNumberIncoming)
                {
                    case 1:
                        // Sensors one and five skip the correction on GPS tool-mounted machines.
                        if (UsefulBoolMethods.IsGPSToolMountedMachine(mainMenuForm.SelectedMode))
                            return fAccelrometerValueIncoming;
                        else
                            return (fAccelrometerValueIncoming) / fCosRollAngle;

                case 2:
                        return fAccelrometerValueIncoming;
                    case 3:
                    // Sensor three skips the correction on a doser with its antenna on the roof.
                    if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                        return fAccelrometerValueIncoming;
                    else
                        return (fAccelrometerValueIncoming) / fCosRollAngle;

                case 4:
                        // Sensor four skips the correction on the machine types that also route it
                        // through the sensor-two path.
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                            return fAccelrometerValueIncoming;
                        else
                            return (fAccelrometerValueIncoming) / fCosRollAngle;

                    case 5:
                        if (UsefulBoolMethods.IsGPSToolMountedMachine(mainMenuForm.SelectedMode))
                            return fAccelrometerValueIncoming;
                        else
                            return (fAccelrometerValueIncoming) / fCosRollAngle;

                    case 6:
                        return fAccelrometerValueIncoming;
                }

            // Sensor numbers outside 1 to 6 are returned unchanged.
            return fAccelrometerValueIncoming;
        }


        /// <summary>
        /// Reads a sensor's newest compensated X value, adds it to that sensor's buffer and returns
        /// the buffer average. Sensor two instead returns the weighted-filter output.
        /// </summary>
        public float GetAccX(int iSensorNumber)
        {
            // On the listed machine types, sensor four is handled through the sensor-two branch,
            // which then reads sensor four's raw input.
            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) && iSensorNumber == 4)
                iSensorNumber = 2;

            if (iSensorNumber == 1)
            { 
               if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    // Under WestermanWithImpact, measures the distance of the compensated (X, Y)
                    // point from the calibration references. For example, differences of 0.3 and
                    // 0.4 give 0.5. The sample is kept only if that distance lies strictly between
                    // fMinValue and fMaxValue.
                    fValueSquared = (float)Math.Sqrt(Math.Pow(GetCompensatedAccelrometerValues(GetSetAccXSensor(0),1) - AccX_When_0deg[0], 2) + Math.Pow(GetCompensatedAccelrometerValues(GetSetAccYSensor(0),1) - AccY_When_90deg[0], 2));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorOne.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(0),1));
                        bImpactActiveSensorOne = false;
                    }
                    else
                    {
                        // An out-of-range distance marks an impact. The X sample is dropped, and
                        // GetAccY will also drop the Y sample while this flag stays set.
                        bImpactActiveSensorOne = true;
                    }
                }
                else
                {
                    fAcc_XSensorOne.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(0),1));
                }
                // The average is returned even when the new sample was dropped, so an impact holds
                // the previous smoothed value.
                return fAcc_XSensorOne.GetAverage();
            }
            else if (iSensorNumber == 2)
            {
                // On the listed machine types, sensor four's raw X is compensated as sensor four
                // but filtered with the sensor-two history.
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                    fAccX_k = GetCompensatedAccelrometerValues(GetSetAccXSensor(3),4);
                else
                    fAccX_k = GetCompensatedAccelrometerValues(GetSetAccXSensor(1),2);
                fAcc_XSensorTwo.Add(fAccX_k);

                if (bStopPitchRollFilter_AverageInstead)
                    fAccX = fAcc_XSensorTwo.GetAverage();
                else
                    fAccX = (fAccX_k * fFilterWeightCurrentAccMeasurement_PitchRoll) + (fAccX_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll);
                
                fAccX_k_1_Sensor2 = fAccX;
                return fAccX;
            }
            else if (iSensorNumber == 3)
            {
                if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    // Same impact distance test as sensor one, using index 2 of the calibration
                    // references.
                    fValueSquared = (float)Math.Sqrt(Math.Pow(GetCompensatedAccelrometerValues(GetSetAccXSensor(2),3) - AccX_When_0deg[2], 2) + Math.Pow(GetCompensatedAccelrometerValues(GetSetAccYSensor(2),3) - AccY_When_90deg[2], 2));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    { 
                        fAcc_XSensorThree.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(2),3));
                        bImpactActiveSensorThree = false;
                    }
                    else
                    {
                        bImpactActiveSensorThree = true;
                    }
                }
                else
                {
                    fAcc_XSensorThree.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(2),3));
                }
                return fAcc_XSensorThree.GetAverage();
            }
            else if (iSensorNumber == 4)
            {
                if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    // Same impact distance test, using index 3 of the calibration references.
                    fValueSquared = (float)Math.Sqrt(Math.Pow(GetCompensatedAccelrometerValues(GetSetAccXSensor(3),4) - AccX_When_0deg[3], 2) + Math.Pow(GetCompensatedAccelrometerValues(GetSetAccYSensor(3),4) - AccY_When_90deg[3], 2));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(3),4));
                        bImpactActiveSensorFour = false;
                    }
                    else
                    {
                        bImpactActiveSensorFour = true;
                    }
                }
                else
                {
                    fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(3),4));
                }
                    
                return fAcc_XSensorFour.GetAverage();
            }
            else if (iSensorNumber == 5)
            {
               if (regularAngleSensorFilterToUse == RegularAngleSensorFilter.WestermanWithImpact)
                {
                    // Same impact distance test, using index 4. Its flag also gates sensor six in
                    // both GetAccX and GetAccY.
                    fValueSquared = (float)Math.Sqrt(Math.Pow(GetCompensatedAccelrometerValues(GetSetAccXSensor(4),5) - AccX_When_0deg[4], 2) + Math.Pow(GetCompensatedAccelrometerValues(GetSetAccYSensor(4),5) - AccY_When_90deg[4], 2));

                    if (fValueSquared < fMaxValue && fValueSquared > fMinValue)
                    {
                        fAcc_XSensorFive.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(4),5));
                        bImpactActiveSensorFive = false;
                    }
                    else
                    {
                        bImpactActiveSensorFive = true;
                    }
                }
                else
                {
                    fAcc_XSensorFive.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(4),5));
                }
                
                return fAcc_XSensorFive.GetAverage();
            }
            else if (iSensorNumber == 6)
            {
                // Sensor six has no distance test of its own. Its samples are skipped whenever
                // sensor five is flagged as in an impact.
                if (!bImpactActiveSensorFive)
                {
                    fAcc_XSensorSix.Add(GetCompensatedAccelrometerValues(GetSetAccXSensor(5),6));
                }
                return fAcc_XSensorSix.GetAverage();
            }
            return 0.0f;
        }

        /// <summary>
        /// Takes a 0-based sensor index. During log replay (RunLog), the value comes from the log
        /// runner instead of the worker threads, so every angle path can be driven from recorded
        /// data. Unknown indices give 0.
        /// </summary>
        private float GetSetAccXSensor(int sensorNumber)
        {
            if (mainMenuForm.RunLog)
                return mainMenuForm.LogRunningClass.GetAccXSensor(sensorNumber);

            switch (sensorNumber)
            {
                case 0:
                    return workerThreadReadProgress_SensorOne.GetSetAcc_X;
                case 1:
                    return workerThreadReadProgress_SensorTwo.GetSetAcc_X;
                case 2:
                    return workerThreadReadProgress_SensorThree.GetSetAcc_X;
                case 3:
                    return workerThreadReadProgress_SensorFour.GetSetAcc_X;
                case 4:
                    return workerThreadReadProgress_SensorFive.GetSetAcc_X;
                case 5:
                    return workerThreadReadProgress_SensorSix.GetSetAcc_X;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Y counterpart of GetSetAccXSensor, with the same replay switch and 0 for unknown
        /// indices.
        /// </summary>
        private float GetSetAccYSensor(int sensorNumber)
        {
            if (mainMenuForm.RunLog)
                return mainMenuForm.LogRunningClass.GetAccYSensor(sensorNumber);

            switch (sensorNumber)
            {
                case 0:
                    return workerThreadReadProgress_SensorOne.GetSetAcc_Y;
                case 1:
                    return workerThreadReadProgress_SensorTwo.GetSetAcc_Y;
                case 2:
                    return workerThreadReadProgress_SensorThree.GetSetAcc_Y;
                case 3:
                    return workerThreadReadProgress_SensorFour.GetSetAcc_Y;
                case 4:
                    return workerThreadReadProgress_SensorFive.GetSetAcc_Y;
                case 5:
                    return workerThreadReadProgress_SensorSix.GetSetAcc_Y;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Reads a sensor's newest compensated Y value into its buffer and returns the average.
        /// Apart from sensor two, samples are skipped while the impact flag set by the matching
        /// GetAccX call is active, so GetAccX should be called first.
        /// </summary>
        public float GetAccY(int iSensorNumber)
        {
            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) && iSensorNumber == 4)
                iSensorNumber = 2;

            if (iSensorNumber == 1)
            {
                if (!bImpactActiveSensorOne)
                    fAcc_YSensorOne.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(0),1));

                return fAcc_YSensorOne.GetAverage();
            }
            else if (iSensorNumber == 2)
            {
                // On the listed machine types, sensor four's raw Y goes through the sensor-two
                // filter, mirroring GetAccX.
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                    fAccY_k = GetCompensatedAccelrometerValues(GetSetAccYSensor(3),4);
                else
                    fAccY_k = GetCompensatedAccelrometerValues(GetSetAccYSensor(1),2);
                fAcc_YSensorTwo.Add(fAccY_k);

                if (bStopPitchRollFilter_AverageInstead)
                    fAccY = fAcc_YSensorTwo.GetAverage();
                else
                    fAccY = (fAccY_k * fFilterWeightCurrentAccMeasurement_PitchRoll) + (fAccY_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll);

                fAccY_k_1_Sensor2 = fAccY;
                return fAccY;
            }
            else if (iSensorNumber == 3)
            {
                if (!bImpactActiveSensorThree)
                    fAcc_YSensorThree.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(2),3));

                return fAcc_YSensorThree.GetAverage();
            }
            else if (iSensorNumber == 4)
            {
                if (!bImpactActiveSensorFour)
                    fAcc_YSensorFour.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(3),4));

                return fAcc_YSensorFour.GetAverage();
            }
            else if (iSensorNumber == 5)
            {
                if (!bImpactActiveSensorFive)
                    fAcc_YSensorFive.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(4),5));

                return fAcc_YSensorFive.GetAverage();
            }
            else if (iSensorNumber == 6)
            {
                // Sensor six's Y samples are gated on sensor five's impact flag, as in GetAccX.
                if (!bImpactActiveSensorFive)
                    fAcc_YSensorSix.Add(GetCompensatedAccelrometerValues(GetSetAccYSensor(5),6));

                return fAcc_YSensorSix.GetAverage();
            }
            // Sensor numbers outside 1 to 6 return 0 without touching any buffer.
            return 0.0f;
        }
    }
}
