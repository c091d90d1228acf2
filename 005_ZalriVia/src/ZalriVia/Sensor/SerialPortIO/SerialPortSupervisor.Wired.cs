using System;
using System.Threading.Tasks;
using TorlaLin.Sensor;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.Sensor.SerialPortIO
{
    /// <summary>
    /// The wired sensor chain (ported from the TorlaLin copy of this class): with a wired
    /// configuration the sensor tree wrapper reads the chain through the sensor service (019, 020)
    /// and fills the same per-sensor readings the serial worker thread fills; MapReceivedAngles
    /// takes the angles the sensors send while they send angles and otherwise reads the readings
    /// through SetAngles, as for the serial worker thread, which is started without a wired chain.
    /// </summary>
    public partial class SerialPortSupervisor
    {
        /// <summary>
        /// The filters that join the wired pitch-roll and tilt bucket sensors' gyro rates with their
        /// tilt (MapReceivedAngles), one for each angle: 98 % follows the gyro, each step is a reading
        /// of the sensor data timer (25 ms).
        /// </summary>
        private readonly ComplementaryFilter PitchFilter = new ComplementaryFilter(0.98, 0.025);
        private readonly ComplementaryFilter RollFilter = new ComplementaryFilter(0.98, 0.025);
        private readonly ComplementaryFilter TiltFilter = new ComplementaryFilter(0.98, 0.025);

        public async Task OpenSerialPortAndStartReadingAsync()
        {
            // A wired configuration reads its data through SensorTreeWrapper and never starts the
            // worker-thread stream.
            if (IsWiredSensorConfiguration)
            {
                ReadWiredSensorData(false, false);
                WiredSensorLogic = new ZalriVia.Sensor.SensorTreeWrapper(this, mainMenuForm, demandAllSensorData_Input);

                await WiredSensorLogic.InitializeAsync();
            }
            else
            {
                OpenSerialPortAndStartReading();
            }
        }

        /// <summary>
        /// Builds a fresh input object and then, based on the sensor number it reports to add,
        /// forces that single slot to its fixed sensor type. No thread is started here.
        /// </summary>
        private void ReadWiredSensorData(bool bResetCoordinatorParserIncoming, bool bResetSensorsAndCoordinatorIncoming)
        {
            demandAllSensorData_Input = new DemandAllSensorData_Input(
                mainMenuForm,
                false,
                this,
                typeOfSensorMode,
                bResetCoordinatorParserIncoming,
                bResetSensorsAndCoordinatorIncoming,
                0,
                6,
                AddressOfLastSensorInChain,
                SensorOneIs,
                SensorTwoIs,
                SensorThreeIs,
                SensorFourIs,
                SensorFiveIs,
                SensorSixIs,
                bSensorChainAlteredStreamMustBeReStarted);

            switch (demandAllSensorData_Input.SensorNumber_To_ADD)
            {
                case SerialPortMethods.enumSensorNumber.One:
                    demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Two:
                    demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Three:
                    demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Four:
                    demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Five:
                    demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
                    break;
                case SerialPortMethods.enumSensorNumber.Six:
                    demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
                    break;
            }
        }

        /// <summary>
        /// Will call methods to receive new angles from the sensors. It can either receive new angles from its own hardware, or read angles from the public Variable in GPSAccelerometer Class
        /// </summary>
        public void MapReceivedAngles() {
            try {
                // The buffered path runs only while the wired sensor server is sending angles. In
                // every other case the code falls through to SetAngles, which is the fallback
                // without the buffer.
                if (IsWiredSensorConfiguration && WiredSensorLogic?.IsSendingAngles == true) {
                    if (useInternalPitchAndRoll) {
                        fPitchAngle_UpdatedFromGetPitchAngle = mainMenuForm.GnssController.gnssAccelerometer.GetPitchAngle();
                        fRollAngle_UpdatedFromGetRollAngle = mainMenuForm.GnssController.gnssAccelerometer.GetRollAngle();
                    } else if (IsWiredSensorConfiguration) {
                        if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor 
                            && WiredSensorLogic?.PitchRollDataProducer != null) {
                            // At most 8 paired gyro/accelerometer samples are drained per call,
                            // which puts a limit on the time spent here. Each sample that is used
                            // moves the complementary filter forward by one step, and only the
                            // last result is kept.
                            for (int i = 0; i < 8; i++) {
                                bool gyroDequeued = WiredSensorLogic.PitchRollDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                                bool accelerometerDequeued = WiredSensorLogic.PitchRollDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);

                                float gyroSampleX = 0.0f;
                                float gyroSampleY = 0.0f;
                                float accelerometerSampleX = 0.0f;
                                float accelerometerSampleY = 0.0f;
                                // The gyro and accelerometer axes are remapped according to how
                                // the pitch/roll unit is mounted. Note that in the forward
                                // orientation the gyro X and Y are swapped, while the
                                // accelerometer X and Y are not.
                                switch (WiredSensorLogic.PitchRollOrientation) {
                                    case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.forward:
                                        gyroSampleX = (float)gyroSample.Y;
                                        gyroSampleY = (float)gyroSample.X;
                                        accelerometerSampleX = (float)accelerometerSample.X;
                                        accelerometerSampleY = (float)accelerometerSample.Y;
                                        break;
                                    case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.backward:
                                        gyroSampleX = -(float)gyroSample.Y;
                                        gyroSampleY = -(float)gyroSample.X;
                                        accelerometerSampleX = -(float)accelerometerSample.X;
                                        accelerometerSampleY = -(float)accelerometerSample.Y;
                                        break;
                                    case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.right:
                                        gyroSampleX = (float)gyroSample.X;
                                        gyroSampleY = -(float)gyroSample.Y;
                                        accelerometerSampleX = -(float)accelerometerSample.Y;
                                        accelerometerSampleY = (float)accelerometerSample.X;
                                        break;
                                    case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.left:
                                        gyroSampleX = -(float)gyroSample.X;
                                        gyroSampleY = (float)gyroSample.Y;
                                        accelerometerSampleX = (float)accelerometerSample.Y;
                                        accelerometerSampleY = -(float)accelerometerSample.X;
                                        break;
                                }

                                // The check comes after the switch, so a sample that fails to
                                // dequeue is mapped but never used. The loop stops as soon as
                                // either queue is empty, so gyro and accelerometer samples stay
                                // paired.
                                if (gyroDequeued == false || accelerometerDequeued == false) {
                                    break;
                                }

                                float rawPitchAngle = GetPitchAngle(accelerometerSampleX);
                                float rawRollAngle = GetRollAngle(accelerometerSampleY);

                                fPitchAngle_UpdatedFromGetPitchAngle = (float)PitchFilter.CalculateAngleStep(rawPitchAngle, gyroSampleX * fPitchDirection);
                                fRollAngle_UpdatedFromGetRollAngle = (float)RollFilter.CalculateAngleStep(rawRollAngle, gyroSampleY * fRollDirection);
                            }
                        }
                    } else {
                        fPitchAngle_UpdatedFromGetPitchAngle = GetPitchAngle();
                        fRollAngle_UpdatedFromGetRollAngle = GetRollAngle();
                    }

                    if (IntermediateAngleMathematics()) {
                        //Boom sensor
                        if (SensorOneIs == TorlaLin.Sensor.enumTypeOfSensor.BoomSensor) {
                            if (WiredSensorLogic?.BoomDataProducer != null) {
                                // In this path, the boom, artic boom, arm and bucket angles come
                                // already fused from the producer's CurrentAngle. Only the offset
                                // and direction are applied here, so these four are not filtered
                                // again.
                                EulerAngles angles = WiredSensorLogic.BoomDataProducer.CurrentAngle.Read();
                                // The offset is subtracted before multiplying by the direction.
                                // GetRawBoomAngle reverses this in the opposite order.
                                fBoomAngle_UpdatedFromGetBoomAngle = (float)(angles.Roll - fBoomOffset) * fBoomDirection;
                            }
                        }

                        //Artic Boom Sensor
                        if (SensorThreeIs == TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor) {
                            if (WiredSensorLogic?.ArticBoomDataProducer != null) {
                                EulerAngles angles = WiredSensorLogic.ArticBoomDataProducer.CurrentAngle.Read();
                                fArticBoomAngle_UpdatedFromGetArticBoomAngle = (float)(angles.Roll - fArticBoomOffset) * fArticBoomDirection;
                            }
                        }

                        //Arm Sensor (same action for Laser too)
                        if (SensorFourIs == TorlaLin.Sensor.enumTypeOfSensor.ArmSensor
                            || SensorFourIs == TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor) {
                            if (WiredSensorLogic?.ArmDataProducer != null) {
                                EulerAngles angles = WiredSensorLogic.ArmDataProducer.CurrentAngle.Read();
                                fArmAngle_UpdatedFromGetArmAngle = (float)(angles.Roll - fArmOffset) * fArmDirection;
                            }
                        }

                        //Bucket Sensor
                        if (SensorFiveIs == TorlaLin.Sensor.enumTypeOfSensor.BucketSensor) {
                            if (WiredSensorLogic?.BucketDataProducer != null) {
                                EulerAngles angles = WiredSensorLogic.BucketDataProducer.CurrentAngle.Read();
                                fBucketAngle_UpdatedFromGetBucketAngle = (float)(angles.Roll - fBucketOffset) * fBucketDirection;
                            }
                        }

                        //TiltBucket Sensor
                        if (SensorSixIs == TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor && WiredSensorLogic?.TiltDataProducer != null) {
                            for (int i = 0; i < 8; i++) {
                                bool gyroDequeued = WiredSensorLogic.TiltDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                                bool accelerometerDequeued = WiredSensorLogic.TiltDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);

                                double gyroSampleX = 0;
                                // With any other tilt placement the gyro term stays 0, and the
                                // filter is then driven by the accelerometer alone.
                                if (tiltsensorPlacement == ZalriVia.PlacementTiltSensor.Forward) {
                                    gyroSampleX = gyroSample.X;
                                } else if (tiltsensorPlacement == ZalriVia.PlacementTiltSensor.Sideways) {
                                    gyroSampleX = -gyroSample.Y;
                                }
                                if (gyroDequeued == false || accelerometerDequeued == false) {
                                    break;
                                }
                                float rawTiltBucketAngle = GetTiltBucketAngle(accelerometerSample);
                                fTiltBucketAngle_UpdatedFromGetTiltBucketAngle = (float)TiltFilter.CalculateAngleStep(rawTiltBucketAngle, gyroSampleX * fTiltBucketDirection);
                            }
                        }
                    }
                } else {
                    SetAngles();
                }
            } catch (Exception ex) {
                // Any exception is written to the console and swallowed, so one failing read
                // leaves every angle at the value from the previous call.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Pitch from a supplied accelerometer value. If sensor four is an arm sensor on a wheel
        /// loader, dozer, dredger or drain plow, sensor four supplies the pitch. Otherwise sensor
        /// two supplies it.
        /// </summary>
        public float GetPitchAngle(float accelerometerValue)
        {
            if (bTast)
                return PitchAngle;

            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues(accelerometerValue,4));
                    float fXvalue = fAcc_XSensorFour.GetAverage();
                    // Pitch uses a negated Asin, so the sign of the X reading is reversed before
                    // the offset is subtracted.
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
                    fAccX_k = GetCompensatedAccelrometerValues(accelerometerValue,2);
                    fAcc_XSensorTwo.Add(fAccX_k);

                    // Either a moving average, or a first-order filter that blends the new value
                    // with the previous filtered value using the current and previous weights. For
                    // example, with weights 0.2 and 0.8, a new value of 10 and a previous value of
                    // 0 give 2.
                    if(bStopPitchRollFilter_AverageInstead)
                        fAccX = fAcc_XSensorTwo.GetAverage();
                    else
                        fAccX = (fAccX_k * fFilterWeightCurrentAccMeasurement_PitchRoll) + (fAccX_k_1_Sensor2 * fFilterWeightPreviousAccMeasurement_PitchRoll);
                    
                    // The filtered value is stored as the previous value for the next call. This
                    // state is shared with GetAccX(2), so mixing both paths in one cycle advances
                    // the filter twice.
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
        /// Roll mirrors pitch, but uses the Y axis and Asin without negation.
        /// </summary>
        public float GetRollAngle(float accelerometerValue)
        {
            if (bTast)
                return RollAngle;

            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    fAcc_YSensorFour.Add(GetCompensatedAccelrometerValues(accelerometerValue,4));
                    float fYvalue = fAcc_YSensorFour.GetAverage();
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

                    // This state is shared with GetAccY(2) in the same way as the pitch state.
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
        /// Tilt-bucket angle from a supplied sample. Which axis is used depends on how the sensor
        /// is mounted. Every filter setting falls into the default branch.
        /// </summary>
        public float GetTiltBucketAngle(ZalriVia.Business.Kinematics.DataSample sample)
        {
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
                                    fAcc_YSensorSix.Add(GetCompensatedAccelrometerValues((float)sample.Y, 6));
                                    float fYvalue = fAcc_YSensorSix.GetAverage();
                                    // The averaged value is clamped to the sensitivity before
                                    // Asin, so a positive overshoot gives +90° rather than NaN.
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(fYvalue) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                case PlacementTiltSensor.Sideways:
                                    fAcc_XSensorSix.Add(GetCompensatedAccelrometerValues((float)sample.X, 6));
                                    float fXvalue = fAcc_XSensorSix.GetAverage();
                                    fTiltBucketAngle = ((float)Math.Asin(CheckIfValueToBig(fXvalue) / fSensorSensitivity) - fTiltBucketOffset) * fTiltBucketDirection;
                                    break;
                                // With no placement set, offset and direction are not applied, and
                                // the axis reading goes through GetAccX(6) instead of the sample.
                                case PlacementTiltSensor.NotSet: //Backwards compatibility case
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
    }
}
