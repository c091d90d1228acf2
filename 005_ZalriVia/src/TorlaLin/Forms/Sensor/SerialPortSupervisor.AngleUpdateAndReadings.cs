using ZalriVia.Business.Kinematics;
using System;

/*
 *  This File hold the code to control and work with raw sensor data derived from
 * directions given by the user (or default directions).
 *  It is a part of the SerialPortSupervisor class.
 * 
 *  The public and get set fields of this class, starting with f, i.e. "fPitchAngle" hold the processed angle ready to be
 *  used when calculating coordinates and elevation for the GPS.
 *  All the "raw" i.e. unprocessed angles are held by public fields starting with fRaw i.e. "fRawPitchAngle"
 *  All angles are in radians, Length is in Metre, and Temperature is in Celsius.
*/

namespace TorlaLin.Forms.Sensor {
    public partial class SerialPortSupervisor : ZalriViaForm {
        /// <summary>
        /// This method sets up the filtering used on the sensors for this session
        /// </summary>
        public void SetVariationAndFilterConstants() {
            // Two averaging lengths are read for the current excavator: the boom sensor (sensor
            // one) has its own length, and sensors three to six all share the other one, so each
            // X/Y pair starts out the same length.
            int iNrOfTimesToAverage = mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName);
            int niNrOfTimesToAverageBoomSensor = mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName);
            fAcc_XSensorOne = new TorlaLin.Structs.floatArrayStruct(niNrOfTimesToAverageBoomSensor);
            fAcc_YSensorOne = new TorlaLin.Structs.floatArrayStruct(niNrOfTimesToAverageBoomSensor);
            fAcc_XSensorThree = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_YSensorThree = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_XSensorFour = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_YSensorFour = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_XSensorFive = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_YSensorFive = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_XSensorSix = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            fAcc_YSensorSix = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAverage);
            // The compass buffers are fixed at 30 entries and do not follow any stored setting.
            compassXStruct = new TorlaLin.Structs.floatArrayStruct(30);
            compassYStruct = new TorlaLin.Structs.floatArrayStruct(30);
            compassZStruct = new TorlaLin.Structs.floatArrayStruct(30);

            // The chosen filter level sets two linked values: how many samples sensor two averages
            // while the machine is turning, and the weight given to each new accelerometer
            // measurement once it is still. For example, maximum gives 6 * 2 - 2 = 10 samples and
            // the regular-sensor subtract value as weight, medium gives 20 samples and 4/64 =
            // 0.0625, and minimum gives 30 samples and 2/80 = 0.025.
            pitchRollFilter = mainMenuForm.ex.ReadPitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName);
            switch (pitchRollFilter) {
                case ZalriVia.PitchRollFilter.maximum:
                    iNrOfTimesToAveragePitchRollWhileTurningRound = 6 * 2 - 2; //360 degrees rotation around excavator
                    fFilterConstant_PitchRoll = fValueToSubtractFilterRegularSensor;
                    break;
                case ZalriVia.PitchRollFilter.medium:
                    iNrOfTimesToAveragePitchRollWhileTurningRound = 20; //360 degrees rotation around excavator
                    fFilterConstant_PitchRoll = 4f / 64;
                    break;
                case ZalriVia.PitchRollFilter.minimum:
                    iNrOfTimesToAveragePitchRollWhileTurningRound = 30; //360 degrees rotation around excavator
                    fFilterConstant_PitchRoll = 2f / 80;
                    break;
                // An unmatched filter value changes nothing, so sensor two's buffers below are
                // sized with whatever length the field already held.
                default:
                    break;
            }
            // Sensor two's buffers are created after the switch because their length depends on
            // the filter level chosen above.
            fAcc_XSensorTwo = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAveragePitchRollWhileTurningRound);
            fAcc_YSensorTwo = new TorlaLin.Structs.floatArrayStruct(iNrOfTimesToAveragePitchRollWhileTurningRound);

            // These two compass values are used by IntermediateAngleMathematics: the minimum is
            // the floor for the new-value weight, and the maximum variation is the threshold that
            // separates a still reading from a turning one.
            fMinFilterConstant_Compass = mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(mainMenuForm.ex.GetCurrentExcavatorName);
            fMaxVariation_Compass = mainMenuForm.ex.ReadCompassMaxVariation(mainMenuForm.ex.GetCurrentExcavatorName);
        }

        /// <summary>
        /// This method Increases or Decreases sensor arrays. A new value is always added to the start of the array, while the last value is removed when we decrease. This method calls the 
        /// aforementioned methods in the floatArrayStruct class
        /// </summary>
        /// <param name="bIncrease">A bool that decides if the array should be increased or decreased in length</param>
        /// <param name="forBoom">A bool that decides if the boom should be used</param>
        public void IncreaseOrDecreaseSensorArrays(bool bIncrease, bool forBoom) {
            // Growing passes each buffer's own last stored value to ExpandArray, so each buffer
            // must already hold at least one value; an empty AllValues would give index -1.
            if (bIncrease) {
                // The boom flag selects only sensor one's pair, and otherwise sensors three to six
                // are resized together; sensor two and the compass buffers are never resized here.
                if (forBoom) {
                    fAcc_XSensorOne.ExpandArray(fAcc_XSensorOne.AllValues[(fAcc_XSensorOne.AllValues.Length - 1)]);
                    fAcc_YSensorOne.ExpandArray(fAcc_YSensorOne.AllValues[(fAcc_YSensorOne.AllValues.Length - 1)]);
                } else {
                    fAcc_XSensorThree.ExpandArray(fAcc_XSensorThree.AllValues[(fAcc_XSensorThree.AllValues.Length - 1)]);
                    fAcc_YSensorThree.ExpandArray(fAcc_YSensorThree.AllValues[(fAcc_YSensorThree.AllValues.Length - 1)]);
                    fAcc_XSensorFour.ExpandArray(fAcc_XSensorFour.AllValues[(fAcc_XSensorFour.AllValues.Length - 1)]);
                    fAcc_YSensorFour.ExpandArray(fAcc_YSensorFour.AllValues[(fAcc_YSensorFour.AllValues.Length - 1)]);
                    fAcc_XSensorFive.ExpandArray(fAcc_XSensorFive.AllValues[(fAcc_XSensorFive.AllValues.Length - 1)]);
                    fAcc_YSensorFive.ExpandArray(fAcc_YSensorFive.AllValues[(fAcc_YSensorFive.AllValues.Length - 1)]);
                    fAcc_XSensorSix.ExpandArray(fAcc_XSensorSix.AllValues[(fAcc_XSensorSix.AllValues.Length - 1)]);
                    fAcc_YSensorSix.ExpandArray(fAcc_YSensorSix.AllValues[(fAcc_YSensorSix.AllValues.Length - 1)]);
                }
            } else {
                // Shrinking changes the same buffers as growing, so repeated calls with the same
                // flag keep the X and Y buffer of each sensor the same length.
                if (forBoom) {
                    fAcc_XSensorOne.DecreaseArray();
                    fAcc_YSensorOne.DecreaseArray();
                } else {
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

        /// <summary>
        /// Will call methods to receive new angles from the sensors. It can either receive new angles from its own hardware, or read angles from the public Variable in GPSAccelerometer Class
        /// </summary>
        public void MapReceivedAngles() {
            // Any exception is written to the console and swallowed, so a failed update leaves
            // every angle field at the value from the last successful step.
            try {
                // The null-conditional with "== true" treats missing wired-sensor logic the same
                // as logic that is not sending, and both cases fall through to SetAngles.
                if (IsWiredSensorConfiguration && WiredSensorLogic?.IsSendingAngles == true) {
                    // When internal pitch and roll are chosen, both angles come straight from the
                    // GNSS receiver's accelerometer and the queued pitch/roll samples are left in
                    // their queues.
                    if (useInternalPitchAndRoll) {
                        fPitchAngle_UpdatedFromGetPitchAngle = mainMenuForm.GnssController.gnssAccelerometer.GetPitchAngle();
                        fRollAngle_UpdatedFromGetRollAngle = mainMenuForm.GnssController.gnssAccelerometer.GetRollAngle();
                    } else if (IsWiredSensorConfiguration) {
                        if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor 
                            && WiredSensorLogic?.PitchRollDataProducer != null) {
                            // Each call takes at most 8 paired gyro/accelerometer samples, and the
                            // filter steps once per pair. The loop stops as soon as either queue
                            // is empty, and if only one of the two queues gave a sample, that
                            // sample is consumed without being used.
                            for (int i = 0; i < 8; i++) {
                                bool gyroDequeued = WiredSensorLogic.PitchRollDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                                bool accelerometerDequeued = WiredSensorLogic.PitchRollDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);

                                float gyroSampleX = 0.0f;
                                float gyroSampleY = 0.0f;
                                float accelerometerSampleX = 0.0f;
                                float accelerometerSampleY = 0.0f;
                                // The sensor's mounting orientation maps its axes onto the
                                // machine's pitch and roll axes. Forward swaps the gyro axes and
                                // keeps the accelerometer axes, backward negates all four, and
                                // right or left rotate the accelerometer axes with opposite signs.
                                // For example, facing right with accelerometer X = 0.2 and Y =
                                // -0.1 gives pitch input 0.1 and roll input 0.2. An orientation
                                // matching no case leaves all four inputs at zero.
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

                                // The emptiness check comes after the mapping, which is harmless
                                // because a failed TryDequeue leaves its out sample at its default
                                // value; nothing reaches the filters from it.
                                if (gyroDequeued == false || accelerometerDequeued == false) {
                                    break;
                                }

                                // Pitch uses only the mapped X acceleration and roll only the
                                // mapped Y acceleration.
                                float rawPitchAngle = GetPitchAngle(accelerometerSampleX);
                                float rawRollAngle = GetRollAngle(accelerometerSampleY);

                                // Each filter step combines the accelerometer angle with the gyro
                                // rate multiplied by the direction sign. Because the field is
                                // overwritten on every pass, only the result of the last drained
                                // pair remains, while the filter's own state has advanced through
                                // every pair.
                                fPitchAngle_UpdatedFromGetPitchAngle = (float)PitchFilter.CalculateAngleStep(rawPitchAngle, gyroSampleX * fPitchDirection);
                                fRollAngle_UpdatedFromGetRollAngle = (float)RollFilter.CalculateAngleStep(rawRollAngle, gyroSampleY * fRollDirection);
                            }
                        }
                    } else {
                        fPitchAngle_UpdatedFromGetPitchAngle = GetPitchAngle();
                        fRollAngle_UpdatedFromGetRollAngle = GetRollAngle();
                    }

                    // IntermediateAngleMathematics always runs so that the compass and yaw state
                    // advance every cycle, but the joint angles below change only when it reports
                    // that startup verification has finished.
                    if (IntermediateAngleMathematics()) {
                        //Boom sensor
                        if (SensorOneIs == TorlaLin.Sensor.enumTypeOfSensor.BoomSensor) {
                            // In this path the boom, articulated boom, arm and bucket use the
                            // producer's current Euler roll instead of draining queues. The offset
                            // is subtracted and the result multiplied by the direction: roll 0.50
                            // with offset 0.10 and direction -1 gives -0.40.
                            if (WiredSensorLogic?.BoomDataProducer != null) {
                                EulerAngles angles = WiredSensorLogic.BoomDataProducer.CurrentAngle.Read();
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
                            // Unlike the other joints, the tilt bucket is still filtered from
                            // queued samples here, using up to 8 pairs per call in the same way as
                            // pitch and roll.
                            for (int i = 0; i < 8; i++) {
                                bool gyroDequeued = WiredSensorLogic.TiltDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                                bool accelerometerDequeued = WiredSensorLogic.TiltDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);

                                double gyroSampleX = 0;
                                // The placement chooses the gyro axis: Forward uses X, Sideways
                                // uses negated Y, and any other placement leaves the rate at 0, so
                                // the filter then steps on the accelerometer angle alone.
                                if (tiltsensorPlacement == ZalriVia.PlacementTiltSensor.Forward) {
                                    gyroSampleX = gyroSample.X;
                                } else if (tiltsensorPlacement == ZalriVia.PlacementTiltSensor.Sideways) {
                                    gyroSampleX = -gyroSample.Y;
                                }
                                if (gyroDequeued == false || accelerometerDequeued == false) {
                                    break;
                                }
                                // The whole accelerometer sample is passed on, so
                                // GetTiltBucketAngle chooses the axes it needs.
                                float rawTiltBucketAngle = GetTiltBucketAngle(accelerometerSample);
                                fTiltBucketAngle_UpdatedFromGetTiltBucketAngle = (float)TiltFilter.CalculateAngleStep(rawTiltBucketAngle, gyroSampleX * fTiltBucketDirection);
                            }
                        }
                    }
                } else {
                    SetAngles();
                }
            } catch (Exception ex) {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Will call methods to receive new angles from the sensors. It can either receive new angles from its own hardware, or read angles from the public Variable in GPSAccelerometer Class
        /// It is practically the same as the MapReceivedAngles() method, but without the data buffer, for if the wired sensor server loses connection for any reason, this method will replicate what
        /// it used to do even without wired sensors.
        /// </summary>
        public void SetAngles() {
            // The pitch/roll logic matches MapReceivedAngles, but here the final branch is taken
            // whenever the setup is not wired, and then pitch and roll come from the parameterless
            // getters.
            if (useInternalPitchAndRoll) {
                fPitchAngle_UpdatedFromGetPitchAngle = mainMenuForm.GnssController.gnssAccelerometer.GetPitchAngle();
                fRollAngle_UpdatedFromGetRollAngle = mainMenuForm.GnssController.gnssAccelerometer.GetRollAngle();
            } else if (IsWiredSensorConfiguration) {
                if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor 
                    && WiredSensorLogic?.PitchRollDataProducer != null) {
                    for (int i = 0; i < 8; i++) {
                        bool gyroDequeued = WiredSensorLogic.PitchRollDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                        bool accelerometerDequeued = WiredSensorLogic.PitchRollDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);

                        float gyroSampleX = 0.0f;
                        float gyroSampleY = 0.0f;
                        float accelerometerSampleX = 0.0f;
                        float accelerometerSampleY = 0.0f;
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

            // Pitch, roll and the compass state are already updated at this point; the joint
            // angles are left unchanged until startup verification has finished.
            if (!IntermediateAngleMathematics()) {
                return;
            }

            // With wired sensors, each configured joint is filtered from up to 8 queued
            // gyro/accelerometer pairs per call, instead of using the producer's current angle as
            // MapReceivedAngles does.
            if (IsWiredSensorConfiguration) {
                //Boom sensor
                if (SensorOneIs == TorlaLin.Sensor.enumTypeOfSensor.BoomSensor 
                    && WiredSensorLogic?.BoomDataProducer != null) {
                    for (int i = 0; i < 8; i++) {
                        bool gyroDequeued = WiredSensorLogic.BoomDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                        bool accelerometerDequeued = WiredSensorLogic.BoomDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);
                        
                        if (gyroDequeued == false || accelerometerDequeued == false) {
                            break;
                        }

                        // For these single-axis joints the gyro Z rate, multiplied by the joint's
                        // direction sign, is the rate passed to the filter.
                        float rawAngle = GetBoomAngle(accelerometerSample);
                        fBoomAngle_UpdatedFromGetBoomAngle = (float)BoomFilter.CalculateAngleStep(rawAngle, gyroSample.Z * fBoomDirection);

                    }
                }

                //Artic Boom Sensor
                if (SensorThreeIs == TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor 
                    && WiredSensorLogic?.ArticBoomDataProducer != null) {
                    for (int i = 0; i < 8; i++) {
                        bool gyroDequeued = WiredSensorLogic.ArticBoomDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                        bool accelerometerDequeued = WiredSensorLogic.ArticBoomDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);
                        
                        if (gyroDequeued == false || accelerometerDequeued == false) {
                            break;
                        }

                        float rawAngle = GetArticBoomAngle(accelerometerSample);
                        fArticBoomAngle_UpdatedFromGetArticBoomAngle = (float)ArticBoomFilter.CalculateAngleStep(rawAngle, gyroSample.Z * fArticBoomDirection);
                    }
                }

                //Arm Sensor (same action for Laser too)
                if ((SensorFourIs == TorlaLin.Sensor.enumTypeOfSensor.ArmSensor
                    || SensorFourIs == TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor)
                    && WiredSensorLogic?.ArmDataProducer != null) {
                    for (int i = 0; i < 8; i++) {
                        bool gyroDequeued = WiredSensorLogic.ArmDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                        bool accelerometerDequeued = WiredSensorLogic.ArmDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);
                        
                        if (gyroDequeued == false || accelerometerDequeued == false) {
                            break;
                        }

                        float rawAngle = GetArmAngle(accelerometerSample);
                        fArmAngle_UpdatedFromGetArmAngle = (float)ArmFilter.CalculateAngleStep(rawAngle, gyroSample.Z * fArmDirection);
                    }
                }

                //Bucket Sensor
                if (SensorFiveIs == TorlaLin.Sensor.enumTypeOfSensor.BucketSensor 
                    && WiredSensorLogic?.BucketDataProducer != null) {
                    for (int i = 0; i < 8; i++) {
                        bool gyroDequeued = WiredSensorLogic.BucketDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                        bool accelerometerDequeued = WiredSensorLogic.BucketDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);
                        
                        if (gyroDequeued == false || accelerometerDequeued == false) {
                            break;
                        }

                        float rawAngle = GetBucketAngle(accelerometerSample);
                        fBucketAngle_UpdatedFromGetBucketAngle = (float)BucketFilter.CalculateAngleStep(rawAngle, gyroSample.Z * fBucketDirection);
                    }
                }

                //TiltBucket Sensor
                if (SensorSixIs == TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor 
                    && WiredSensorLogic?.TiltDataProducer != null) {
                    for (int i = 0; i < 8; i++) {
                        bool gyroDequeued = WiredSensorLogic.TiltDataProducer.GyroDataQueue.TryDequeue(out DataSample gyroSample);
                        bool accelerometerDequeued = WiredSensorLogic.TiltDataProducer.AccelerometerDataQueue.TryDequeue(out DataSample accelerometerSample);

                        // Same axis choice as in MapReceivedAngles: Forward uses X, Sideways uses
                        // negated Y, and any other placement gives a zero rate.
                        double gyroSampleX = 0;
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
            } else {
                // Without wired sensors, all five joint angles are read through the parameterless
                // getters on every call, whatever type each sensor slot holds.
                fBoomAngle_UpdatedFromGetBoomAngle = GetBoomAngle();
                fArticBoomAngle_UpdatedFromGetArticBoomAngle = GetArticBoomAngle();
                fArmAngle_UpdatedFromGetArmAngle = GetArmAngle();
                fBucketAngle_UpdatedFromGetBucketAngle = GetBucketAngle();
                fTiltBucketAngle_UpdatedFromGetTiltBucketAngle = GetTiltBucketAngle();
            }
        }


        /// <summary>
        /// This method calculates the compass angle, filter constant and pitch roll filter constant and determines if a new angle needs to be adopted from the angles received by the server. 
        /// Returns true once the sensor startup verification has finished.
        /// </summary>
        /// <returns>If the sensor startup verification has finished</returns>
        private bool IntermediateAngleMathematics() {
            // The cosine uses the roll angle just updated by the caller, so both callers update
            // pitch and roll before calling this method.
            fCosRollAngle = (float)Math.Cos(fRollAngle_UpdatedFromGetRollAngle); //the cosine of the roll angle

            // A compass reading is used only when the compass is calibrated and the selected mode
            // is not a GPS mode; otherwise the new compass value is 0.
            if (bCompassCalibrated && ZalriVia.UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) == false) {
                fCompassAngle_k = GetCompassAngle();
            } else {
                fCompassAngle_k = 0;
            }

            //Shift the array
            for (int i = 1; i < fLastYawAngleMeasurements.GetLength(0); i++) {
                fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - i] = (fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - i - 1]);
            }
            //Insert the newest angle at the first one
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Excavator3D
                    || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.WheelLoader
                    || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Dredger
                    || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Harvester
                    || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof
                    || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool) {
                if (mainMenuForm.gpsInformation != null) {
                    fLastYawAngleMeasurements[0] = mainMenuForm.gpsInformation.Direction;
                } else {
                    fLastYawAngleMeasurements[0] = 0;
                }
            } else if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.Excavator2D
                    || mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D) {
                fLastYawAngleMeasurements[0] = fCompassAngle_UpdatedFromGetCompassAngle;
            }

            switch (mainMenuForm.SelectedMode) {
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    // In 2D modes the new compass reading counts as still when it is within the
                    // maximum variation of the blended angle. The two wrap checks shift the new
                    // reading by plus or minus 2π so the blend never averages across the 0/2π
                    // boundary. For example, blended 6.25 and reading 0.02 with a limit of 0.1:
                    // the direct difference is 6.23, but 0.02 + 2π ≈ 6.303 differs by about 0.053,
                    // so the reading becomes 6.303.
                    if (Math.Abs(fCompassAngle_k - fCompassAngle_UpdatedFromGetCompassAngle) < fMaxVariation_Compass) {
                        bNoYawAngleMovement = true;
                        iCounter_NoMovementOnCompass++;
                    } else if (Math.Abs((fCompassAngle_k + (Math.PI * 2)) - fCompassAngle_UpdatedFromGetCompassAngle) < fMaxVariation_Compass) {
                        bNoYawAngleMovement = true;
                        iCounter_NoMovementOnCompass++;
                        fCompassAngle_k = fCompassAngle_k + (float)(Math.PI * 2);
                    } else if (Math.Abs(fCompassAngle_k - (Math.PI * 2) - fCompassAngle_UpdatedFromGetCompassAngle) < fMaxVariation_Compass) {
                        bNoYawAngleMovement = true;
                        iCounter_NoMovementOnCompass++;
                        fCompassAngle_k = fCompassAngle_k - (float)(Math.PI * 2);
                    } else {
                        // Any larger jump counts as turning and resets the consecutive still count
                        // for the compass.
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
                    // In 3D-type modes the newest and oldest yaw entries are compared, with the
                    // same plus or minus 2π wrap allowance, but no stored value is shifted.
                    if (Math.Abs(fLastYawAngleMeasurements[0] - fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - 1]) < fMaxVariation_GPSyawAngle) {
                        bNoYawAngleMovement = true;
                    } else if (Math.Abs(fLastYawAngleMeasurements[0] - fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - 1] + (Math.PI * 2)) < fMaxVariation_GPSyawAngle) {
                        bNoYawAngleMovement = true;
                    } else if (Math.Abs(fLastYawAngleMeasurements[0] - fLastYawAngleMeasurements[fLastYawAngleMeasurements.GetLength(0) - 1] - (Math.PI * 2)) < fMaxVariation_GPSyawAngle) {
                        bNoYawAngleMovement = true;
                    } else {
                        bNoYawAngleMovement = false;
                    }
                    break;
                // Belrobex always counts as not turning, so filtering here is controlled only by the
                // counters and filter constants.
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    bNoYawAngleMovement = true;
                    break;
                // The demo modes and Doser do not touch the flag, so it keeps whatever value the
                // last cycle left in the field.
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                    break;
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                    break;
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                    break;
                case TorlaLin.Enums.GNSSMode.Doser:
                    break;
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    break;
                default:
                    break;
            }

            // The still counter counts consecutive still cycles and is capped at 200, so it cannot
            // grow without limit; any turning cycle sets it back to 0.
            if (bNoYawAngleMovement) {
                iNoYawAngleCounter++;
                if (iNoYawAngleCounter > 200) { iNoYawAngleCounter = 200; }
            } else {
                iNoYawAngleCounter = 0;
            }

            // While still, the weight of the new compass value drops by a fixed step each cycle
            // until it reaches the minimum, and the old-value weight is always one minus it. For
            // example, a step of 0.25 and a minimum of 0.1 give 1.0, 0.75, 0.5, 0.25, then 0.1.
            // While turning, the weight goes back to 1 so the new reading is taken as it is.
            if (bNoYawAngleMovement) {
                if (fNewAngle_FilterConstantCompass > fMinFilterConstant_Compass + fValueToSubtractFilterCompass) {
                    fNewAngle_FilterConstantCompass = fNewAngle_FilterConstantCompass - fValueToSubtractFilterCompass;
                    fOldAngle_FilterConstantCompass = 1f - fNewAngle_FilterConstantCompass;
                } else {
                    fNewAngle_FilterConstantCompass = fMinFilterConstant_Compass;
                    fOldAngle_FilterConstantCompass = 1f - fNewAngle_FilterConstantCompass;
                }
            } else {
                fNewAngle_FilterConstantCompass = 1f;
                fOldAngle_FilterConstantCompass = 0f;
            }
            // This is a weighted blend of the new compass value and the previous blended angle, so
            // it must use the weights set just above.
            fCompassAngle_UpdatedFromGetCompassAngle = fCompassAngle_k * fNewAngle_FilterConstantCompass + fCompassAngle_UpdatedFromGetCompassAngle * fOldAngle_FilterConstantCompass;

            // Pitch/roll switches from averaging to the weighted filter only when the still
            // counter exceeds the averaging length plus 5, for example the 16th consecutive still
            // cycle with the maximum setting's 10 samples. Because the counter caps at 200, the
            // switch needs an averaging length below 195.
            if (bNoYawAngleMovement) {
                if (iNoYawAngleCounter > iNrOfTimesToAveragePitchRollWhileTurningRound + 5) {
                    // Because the time span for the outputted pitchAngle from the GPS device, there's no reason to compensate the pitch- and roll angle with such a short time 
                    // span. Since these are accelerometer sensors it's good to use a heavy filter, which will be done in this IF statement and out place
                    bStopPitchRollFilter_AverageInstead = false;
                    // The weights come from the filter level and sum to 1; the medium level gives
                    // 0.0625 to the current accelerometer measurement and 0.9375 to the previous
                    // one.
                    fFilterWeightCurrentAccMeasurement_PitchRoll = fFilterConstant_PitchRoll;
                    fFilterWeightPreviousAccMeasurement_PitchRoll = 1f - fFilterWeightCurrentAccMeasurement_PitchRoll;
                } else {
                    bStopPitchRollFilter_AverageInstead = true;
                }
            } else {
                bStopPitchRollFilter_AverageInstead = true;
            }

            // The return value only reports startup status; every field above has already been
            // updated whatever it is.
            if (mainMenuForm.bjornsSensorStartupStatus == Enums.BjornsSensorStartupStatusEnum.StartupverificationFinished)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the raw Boom angle. This is calculated by undoing the effect of Boom offset and boom direction.
        /// </summary>
        /// <returns>The raw Boom Angle in Radians</returns>
        public float GetRawBoomAngle() {
            // This reverses processed = (raw - offset) * direction. For example, processed -0.40
            // with direction -1 and offset 0.10 gives -0.40 / -1 + 0.10 = 0.50. A direction of 0
            // would give an infinite or NaN float rather than an exception.
            return (fBoomAngle_UpdatedFromGetBoomAngle / fBoomDirection + fBoomOffset);
        }

        /// <summary>
        /// Returns the raw Arm angle
        /// </summary>
        /// <returns>The raw Arm Angle in Radians</returns>
        public float GetRawArmAngle() {
            // Same reversal as for the boom, using the arm's direction and offset.
            return (fArmAngle_UpdatedFromGetArmAngle / fArmDirection + fArmOffset);
        }


        /// <summary>
        /// Returns the raw ArticBoom angle
        /// </summary>
        /// <returns>The raw ArticBoom Angle in Radians</returns>
        public float GetRawArticBoomAngle() {
            // Same reversal, using the articulated boom's direction and offset.
            return (fArticBoomAngle_UpdatedFromGetArticBoomAngle / fArticBoomDirection + fArticBoomOffset);
        }

        /// <summary>
        /// Returns the raw Bucket angle
        /// </summary>
        /// <returns>The raw Bucket Angle in Radians</returns>
        public float GetRawBucketAngle() {
            // Same reversal, using the bucket's direction and offset.
            return (fBucketAngle_UpdatedFromGetBucketAngle / fBucketDirection + fBucketOffset);
        }

        /// <summary>
        /// Returns the raw Pitch angle
        /// </summary>
        /// <returns>The raw Pitch Angle in Radians</returns>
        public float GetRawPitchAngle() {
            // The pitch field is divided by its direction sign and the pitch offset is added back,
            // the same arithmetic as for the joints.
            return (fPitchAngle_UpdatedFromGetPitchAngle / fPitchDirection + fPitchOffset);
        }

        /// <summary>
        /// Returns the raw Roll angle
        /// </summary>
        /// <returns>The raw Roll Angle in Radians</returns>
        public float GetRawRollAngle() {
            // The roll field is reversed with the roll direction and offset in the same way.
            return (fRollAngle_UpdatedFromGetRollAngle / fRollDirection + fRollOffset);
        }

        /// <summary>
        /// Returns the raw Bucket Tilt angle
        /// </summary>
        /// <returns>The raw Bucket Tilt Angle in Radians</returns>
        public float GetRawTiltAngle() {
            // The tilt-bucket field is reversed with its own direction and offset.
            return (fTiltBucketAngle_UpdatedFromGetTiltBucketAngle / fTiltBucketDirection + fTiltBucketOffset);
        }

        /// <summary>
        /// Returns the temperature of the sensor. This method does not differentiate between the sensor types, and instead calls different methods based on what the upcoming int is.
        /// </summary>
        /// <param name="iSensorNumberIncoming">Int to decide what type of sensor</param>
        /// <returns>Temperature in Celsius of the sensor</returns>
        private float GetTemperature(int iSensorNumberIncoming) {
            // The numbers 1 to 6 follow the sensor slots, with slot 2 being the pitch/roll/compass
            // sensor. Any other number returns 0, which looks the same as a real reading of 0 °C.
            switch (iSensorNumberIncoming) {
                case 1:
                    return GetBoomSensorTemperature();
                case 2:
                    return GetPitchRollCompassSensorTemperature();
                case 3:
                    return GetArticBoomSensorTemperature();
                case 4:
                    return GetArmSensorTemperature();
                case 5:
                    return GetBucketSensorTemperature();
                case 6:
                    return GetTiltBucketSensorTemperature();
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tree methods below, returns the compass output X, Y and Z. If sensor two is not a compass sensor set to 2, 0 is returned.
        /// </summary>
        /// <returns>0 for non compass sensors, a compass X, Y or Z number for sensor = 2</returns>
        public float GetComp_X() {
            // A value comes back only when slot two is a pitch/roll/compass sensor and its worker
            // reports sensor number 2. The reading is stored in the field before the NaN check, so
            // the field can hold NaN even though the caller gets 0.
            if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor) {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2) {
                    fComp_X = workerThreadReadProgress_SensorTwo.GetSetComp_X;
                    if (float.IsNaN(fComp_X) == true) { return 0; } else { return fComp_X; }
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Same checks and NaN handling as GetComp_X, for the Y axis.
        /// </summary>
        public float GetComp_Y() {
            if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor) {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2) {
                    fComp_Y = workerThreadReadProgress_SensorTwo.GetSetComp_Y;
                    if (float.IsNaN(fComp_Y) == true) { return 0; } else { return fComp_Y; }
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Same checks and NaN handling, for the Z axis.
        /// </summary>
        public float GetComp_Z() {
            if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor) {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2) {
                    fComp_Z = workerThreadReadProgress_SensorTwo.GetSetComp_Z;
                    if (float.IsNaN(fComp_Z) == true) { return 0; } else { return fComp_Z; }
                } else { return 0; }
            } else { return 0; }
        }

        /// <summary>
        /// Two methods below that returns the calibrated compass output X and Y. If sensor two is not a compass sensor set to 2, 0 is returned.
        /// </summary>
        /// <returns>0 for non compass sensors, a compass X or Y number for sensor = 2</returns>
        public float GetComp_X_Calibrated() {
            if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor) {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2) {
                    // The calibrated value is raw times scale factor minus offset: raw 120, scale
                    // 1.5 and offset 30 give 150. It writes the same field as GetComp_X, so
                    // whichever of the two was called last decides what the field holds.
                    fComp_X = ((workerThreadReadProgress_SensorTwo.GetSetComp_X) * fCompass_X_ScaleFactor) - fCompassOffset_X;
                    if (float.IsNaN(fComp_X) == true) { return 0; } else { return fComp_X; }
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Same calibration for Y with its own scale factor and offset; it also shares the field
        /// with GetComp_Y.
        /// </summary>
        public float GetComp_Y_Calibrated() {
            if (SensorTwoIs == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor) {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2) {
                    fComp_Y = ((workerThreadReadProgress_SensorTwo.GetSetComp_Y) * fCompass_Y_ScaleFactor) - fCompassOffset_Y;
                    if (float.IsNaN(fComp_Y) == true) { return 0; } else { return fComp_Y; }
                } else { return 0; }
            } else { return 0; }
        }
    }
}
