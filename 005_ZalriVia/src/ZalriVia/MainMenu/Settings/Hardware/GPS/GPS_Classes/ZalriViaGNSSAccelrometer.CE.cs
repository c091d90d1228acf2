/*
 * Turns the accelerometer and gyroscope samples that the GNSS rover's MEMS data event delivers
 * into averaged pitch and roll angles and gyro sums. SetCalibrationValues runs from the
 * constructor when a controller exists, and it reads per-excavator and per-receiver settings
 * through mainMenuForm.ex. It may first convert stored axis and sign calibration into logo and
 * connector facings, then resize the accelerometer arrays and load the gyro offsets. It then picks
 * the accelerometer axis and sign for pitch and roll from the mounting orientation, and last
 * computes the zero offsets for those axes. HookToEvent subscribes rover_MemsDataReceived, which
 * appends each sample to the six arrays, and GetPitchAngle and GetRollAngle pass the selected
 * array's average through an arcsine, subtract the offset and apply the sign.
 */
using System;
using ClassDefinitions;
using ZalriVia.GnssPositioning;
using HardwareMethods;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    internal class ZalriViaGNSSAccelrometer
    {
        /// <summary>
        /// Initial element count of the three accelerometer arrays, which holds until SetAccStructs
        /// resizes them to the stored averaging count.
        /// </summary>
        internal const int startValueAccAveraging = 50;
        /// <summary>
        /// Element count the gyro arrays are built with; SetAccStructs does not resize these,
        /// unlike the accelerometer arrays.
        /// </summary>
        internal const int MaxValueAccAverage = 200;
        /// <summary>
        /// Divisor that turns a raw accelerometer reading into the argument of Math.Asin; a reading
        /// larger than this in magnitude gives an argument outside [-1, 1], and Asin then returns
        /// NaN.
        /// </summary>
        const float sensorSensitivity = 26208;
        /// <summary>
        /// Raw accelerometer samples per axis, appended by rover_MemsDataReceived; PitchAxis and
        /// RollAxis choose which of these three gets averaged.
        /// </summary>
        private floatArrayStruct accX = new floatArrayStruct(startValueAccAveraging);
        private floatArrayStruct accY = new floatArrayStruct(startValueAccAveraging);
        private floatArrayStruct accZ = new floatArrayStruct(startValueAccAveraging);
        /// <summary>
        /// Gyro samples per axis, stored already offset-corrected and scaled by the sample interval
        /// (see rover_MemsDataReceived).
        /// </summary>
        private floatArrayStruct gyroX = new floatArrayStruct(MaxValueAccAverage);
        private floatArrayStruct gyroY = new floatArrayStruct(MaxValueAccAverage);
        private floatArrayStruct gyroZ = new floatArrayStruct(MaxValueAccAverage);

        /// <summary>
        /// Gyro zero offsets that SetCalibrationValues loads and every gyro sample has subtracted;
        /// they stay 0 if the constructor skipped calibration.
        /// </summary>
        float gyroXCal, gyroYCal, gyroZCal;
        /// <summary>
        /// Divisor applied after the corrected gyro rate is multiplied by the sample interval.
        /// </summary>
        float angularRateConstant = 262.4F;
        MainMenuForm mainMenuForm;

        /// <summary>
        /// Both start at X, so until SetCalibrationValues chooses axes, pitch and roll are both
        /// computed from accX.
        /// </summary>
        AxisEnum pitchAccelrometer = AxisEnum.X;
        AxisEnum rollAccelrometer = AxisEnum.X;
        /// <summary>
        /// Sign factors of +1 or -1, applied after the offset is subtracted and chosen together
        /// with the axes.
        /// </summary>
        float pitchDirection = 1;
        float rollDirection = 1;
        /// <summary>
        /// Zero offsets in radians: the mean of two stored calibration readings, each converted by
        /// GetRawAngle.
        /// </summary>
        float pitchOffset = 0;
        float rollOffset = 0;
        /// <summary>
        /// Intermediate and final results of the last GetPitchAngle or GetRollAngle call;
        /// RawPitchAngle and RawRollAngle change only when those methods run.
        /// </summary>
        float rawPitchAngle = 0;
        float rawRollAngle = 0;
        float rollAngle = 0;
        float pitchAngle = 0;

        /// <summary>
        /// Lets HookToEvent add the handler only once; only DeHookToEvent sets it back to false.
        /// </summary>
        bool hookedToEvent = false;

        /// <summary>
        /// Keeps the form so later calls can reach its settings store (ex), its GPS orientation
        /// data and its GNSS controller.
        /// </summary>
        internal ZalriViaGNSSAccelrometer(MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;
            // Calibration reads the receiver serial number through zalriViaGNSSController.rover,
            // so it is skipped without a controller; the field defaults (X for both axes, sign 1,
            // offsets 0) then stay until SetCalibrationValues is called.
            if (mainMenuForm.zalriViaGNSSController != null)
            {
                SetCalibrationValues();
            }
        }

        internal void Dispose()
        {
            // Unlike DeHookToEvent, this leaves hookedToEvent unchanged, so if it was true a later
            // HookToEvent on this instance adds nothing.
            mainMenuForm.zalriViaGNSSController.rover.MemsDataReceived -= rover_MemsDataReceived;
        }

        /// <summary>
        /// Reloads all calibration state for the current excavator and receiver. Order matters: the
        /// optional conversion writes the axis fields, the orientation switch overwrites them when
        /// the facings match a case, and the offset methods come last because they read whichever
        /// axes were finally chosen.
        /// </summary>
        internal void SetCalibrationValues()
        {
            // The conversion runs only when the built-in sensor's direction calibration exists and
            // the connector direction flag is not set; SetGNSSDirectionsNewWay stores true under
            // that same flag.
            if (mainMenuForm.ex.ReadBuiltInSensorDirectionCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber) && (!mainMenuForm.ex.ReadGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName)))
                SetGNSSDirectionsNewWay();

            // Resizing happens before any new sample, using each array's current last value.
            SetAccStructs();

            // Per-axis gyro offsets, read by excavator name and receiver serial number.
            gyroXCal = mainMenuForm.ex.ReadGyroXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            gyroYCal = mainMenuForm.ex.ReadGyroYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            gyroZCal = mainMenuForm.ex.ReadGyroZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

            // Maps the mounting orientation (the logo facing first, then the connector facing) to
            // an accelerometer axis and sign for pitch and for roll. Example: logo up with the
            // connector left gives pitch on Y with sign +1 and roll on X with sign +1. A pair with
            // no case, such as logo forward with the connector forward, keeps whatever axis and
            // sign were set before the switch.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.LogoForward)
            {
                case NewPositionSystem.DirectionsFacing.forward:

                    // With the logo forward or backward, pitch always comes from Z and only roll
                    // depends on the connector; between these two logo cases the roll sign flips
                    // for down and up but not for left and right.
                    pitchAccelrometer = AxisEnum.Z;
                    pitchDirection = -1;

                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case NewPositionSystem.DirectionsFacing.down:

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.left:

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.right:

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.up:

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1;

                            break;

                        // A connector facing forward or backward is not handled here, so roll
                        // keeps its earlier axis and sign even though pitch was just set.
                        default:

                            break;
                    }

                    break;

                // Compared with logo forward, pitch stays on Z but takes sign +1.
                case NewPositionSystem.DirectionsFacing.backward:

                    pitchAccelrometer = AxisEnum.Z;
                    pitchDirection = 1;

                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case NewPositionSystem.DirectionsFacing.down:

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.left:

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.right:

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.up:

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1;

                            break;

                        default:

                            break;
                    }

                    break;

                // With the logo up or down, both axes depend on the connector: forward or backward
                // put pitch on X and roll on Y, while left or right put pitch on Y and roll on X.
                case NewPositionSystem.DirectionsFacing.up:

                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case NewPositionSystem.DirectionsFacing.forward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.left:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.right:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.backward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1;

                            break;

                        // A connector facing up or down has no case here, so both axes keep their
                        // earlier values.
                        default:

                            break;
                    }

                    break;

                // The axes are the same as for logo up; the roll sign flips for forward and
                // backward, and the pitch sign flips for left and right.
                case NewPositionSystem.DirectionsFacing.down:

                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case NewPositionSystem.DirectionsFacing.forward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.left:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.right:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.backward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1;

                            break;

                        default:

                            break;
                    }

                    break;

                // With the logo right or left, roll always comes from Z, with sign +1 for right
                // and -1 for left; a connector forward or backward puts pitch on X, and up or down
                // puts it on Y.
                case NewPositionSystem.DirectionsFacing.right:

                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case NewPositionSystem.DirectionsFacing.forward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.up:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.down:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1;

                            break;

                        case NewPositionSystem.DirectionsFacing.backward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1;

                            break;

                        default:

                            break;
                    }

                    break;

                // The pitch signs match the logo-right case for forward and backward but are
                // reversed for up and down.
                case NewPositionSystem.DirectionsFacing.left:

                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case NewPositionSystem.DirectionsFacing.forward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.up:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.down:

                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1;

                            break;

                        case NewPositionSystem.DirectionsFacing.backward:

                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1;

                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1;

                            break;

                        default:

                            break;
                    }

                    break;

                // Any other logo facing leaves the axes and signs as they were: from
                // SetGNSSDirectionsNewWay, from an earlier call, or the field defaults.
                default:
                    break;
            }

            // These must follow the switch, since each reads the calibration readings of the axis
            // now selected.
            SetPitchOffset();
            SetRollOffset();
        }

        /// <summary>
        /// Converts the receiver's stored built-in sensor calibration into logo and connector
        /// facings and stores them. That calibration says which axis is pitch, which is roll, and
        /// whether each reads in its normal direction. It also stores flags marking the connector,
        /// logo and temporary mounting as set. Every one of the 24 branches picks the facing pair
        /// that the switch in SetCalibrationValues maps back to the same two axes, with normal
        /// meaning sign +1 and not normal meaning -1.
        /// </summary>
        private void SetGNSSDirectionsNewWay()
        {
            #region

            // These writes change the live axis fields too, and they stay in effect if the
            // orientation switch in SetCalibrationValues matches no case.
            pitchAccelrometer = mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            rollAccelrometer = mainMenuForm.ex.ReadRollAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

            bool pitchNormal = mainMenuForm.ex.ReadDirectionNormalInternalSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            bool rollNormal = mainMenuForm.ex.ReadDirectionNormalInternalSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

            // Fallback that gets stored when the axis pair has no branch, for example pitch and
            // roll both on X.
            NewPositionSystem.DirectionsFacing logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
            NewPositionSystem.DirectionsFacing connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;

            // The flags are written before the facings are worked out; the connector flag is the
            // one SetCalibrationValues checks before calling this method.
            mainMenuForm.ex.StoreGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            mainMenuForm.ex.StoreGNSSLogoDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            mainMenuForm.ex.StoreGNSSTemporarilyMountedSet(mainMenuForm.ex.GetCurrentExcavatorName, true);

            switch (pitchAccelrometer)
            {
                // For pitch on X with roll on Y, pitchNormal picks connectors forward or backward,
                // and the logo is down when both flags match and up when they differ.
                case AxisEnum.X:
                    #region

                    switch (rollAccelrometer)
                    {
                        case AxisEnum.Y:
                            #region

                            // Example: pitchNormal true and rollNormal false give logo up with
                            // connectors forward, which SetCalibrationValues turns back into pitch
                            // on X with sign +1 and roll on Y with sign -1.
                            if (pitchNormal)
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                }
                            }
                            else
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                }
                            }

                            #endregion

                            break;

                        // With roll on Z, rollNormal alone picks logo right or left, and
                        // pitchNormal alone picks connectors forward or backward.
                        case AxisEnum.Z:
                            #region

                            if (pitchNormal)
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                }
                            }
                            else
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                }
                            }

                            #endregion

                            break;

                        default:
                            break;
                    }

                    #endregion

                    break;

                case AxisEnum.Y:
                    #region

                    switch (rollAccelrometer)
                    {
                        // rollNormal picks connectors left or right, and the logo is up when both
                        // flags match and down when they differ.
                        case AxisEnum.X:
                            #region

                            if (pitchNormal)
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                }
                            }
                            else
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                }
                            }

                            #endregion

                            break;

                        // rollNormal picks logo right or left, and the connectors face up when
                        // both flags match and down when they differ.
                        case AxisEnum.Z:
                            #region

                            if (pitchNormal)
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                }
                            }
                            else
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                }
                            }

                            #endregion

                            break;

                        default:
                            break;
                    }

                    #endregion

                    break;

                case AxisEnum.Z:
                    #region

                    switch (rollAccelrometer)
                    {
                        // pitchNormal picks logo backward or forward, and the connectors face down
                        // when both flags match and up when they differ.
                        case AxisEnum.Y:
                            #region

                            if (pitchNormal)
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                }
                            }
                            else
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.up;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.down;
                                }
                            }

                            #endregion

                            break;

                        // pitchNormal picks logo backward or forward, and rollNormal picks
                        // connectors left or right.
                        case AxisEnum.X:
                            #region

                            if (pitchNormal)
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.backward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                }
                            }
                            else
                            {
                                if (rollNormal)
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.left;
                                }
                                else
                                {
                                    logoFacingInternalSensor = NewPositionSystem.DirectionsFacing.forward;
                                    connectorsFacingInternalSensor = NewPositionSystem.DirectionsFacing.right;
                                }
                            }

                            #endregion

                            break;
                    }

                    #endregion

                    break;


                default:
                    break;
            }

            // These are stored per excavator name only, while the calibration read above is also
            // keyed by receiver serial number.
            mainMenuForm.ex.StoreLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, logoFacingInternalSensor);
            mainMenuForm.ex.StoreConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, connectorsFacingInternalSensor);

            #endregion


        }

        internal void SetAccStructs()
        {
            // The averaging count is stored per excavator, not per receiver.
            int numberOfTimesToAverage = mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(mainMenuForm.ex.GetCurrentExcavatorName);
            // AccX, AccY and AccZ are read before each call, so growth uses the latest reading on
            // the same axis.
            IncreaseOrDecreaseArray(ref accX, numberOfTimesToAverage, AccX);
            IncreaseOrDecreaseArray(ref accY, numberOfTimesToAverage, AccY);
            IncreaseOrDecreaseArray(ref accZ, numberOfTimesToAverage, AccZ);
        }

        /// <summary>
        /// The array is taken by ref so that the resized result ends up in the field that was
        /// passed in. It calls DecreaseArray while the count is above the target, or
        /// ExpandArray(lastValue) while it is below; an equal count does nothing. If each
        /// ExpandArray call adds one element, going from 50 to 80 takes 30 calls, each given the
        /// same lastValue.
        /// </summary>
        private void IncreaseOrDecreaseArray(ref floatArrayStruct array, int numberOfTimesToAverage, float lastValue)
        {
            if (array.iNumberOfElements > numberOfTimesToAverage)
            {
                while (array.iNumberOfElements > numberOfTimesToAverage)
                    array.DecreaseArray();
            }
            else if (array.iNumberOfElements < numberOfTimesToAverage)
            {
                while (array.iNumberOfElements < numberOfTimesToAverage)
                    array.ExpandArray(lastValue);
            }
        }

        /// <summary>
        /// Array whose average gives pitch; an axis value with no case falls back to accX.
        /// </summary>
        private floatArrayStruct PitchAxis
        {
            get
            {
                switch (pitchAccelrometer)
                {
                    case AxisEnum.X:
                        return accX;

                    case AxisEnum.Y:
                        return accY;

                    case AxisEnum.Z:
                        return accZ;

                    default:
                        return accX;
                }
            }
        }

        /// <summary>
        /// Array whose average gives roll, with the same accX fallback.
        /// </summary>
        private floatArrayStruct RollAxis
        {
            get
            {
                switch (rollAccelrometer)
                {
                    case AxisEnum.X:
                        return accX;

                    case AxisEnum.Y:
                        return accY;

                    case AxisEnum.Z:
                        return accZ;

                    default:
                        return accX;
                }
            }
        }

        /// <summary>
        /// Reads the two stored calibration readings for the roll axis, converts each with
        /// GetRawAngle and keeps their mean. Example: readings of 2620.8 and -5241.6 become about
        /// -0.1002 and 0.2014, giving an offset near 0.0506. If the axis has no case, both stay 0
        /// and the offset is 0.
        /// </summary>
        private void SetRollOffset()
        {
            float angleOne = 0;
            float angleTwo = 0;

            switch (rollAccelrometer)
            {
                case AxisEnum.X:

                    angleOne = mainMenuForm.ex.ReadFirstAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    angleTwo = mainMenuForm.ex.ReadSecondAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

                    break;

                case AxisEnum.Y:

                    angleOne = mainMenuForm.ex.ReadFirstAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    angleTwo = mainMenuForm.ex.ReadSecondAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

                    break;

                case AxisEnum.Z:

                    angleOne = mainMenuForm.ex.ReadFirstAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    angleTwo = mainMenuForm.ex.ReadSecondAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

                    break;

                default:
                    break;
            }

            // A stored reading larger than sensorSensitivity in magnitude makes this NaN, and
            // GetRollAngle then returns 0 for every sample.
            rollOffset = (GetRawAngle(angleOne) + GetRawAngle(angleTwo)) / 2;
        }

        /// <summary>
        /// Same steps as SetRollOffset, using the pitch axis and storing pitchOffset.
        /// </summary>
        private void SetPitchOffset()
        {
            float angleOne = 0;
            float angleTwo = 0;

            switch (pitchAccelrometer)
            {
                case AxisEnum.X:

                    angleOne = mainMenuForm.ex.ReadFirstAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    angleTwo = mainMenuForm.ex.ReadSecondAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

                    break;

                case AxisEnum.Y:

                    angleOne = mainMenuForm.ex.ReadFirstAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    angleTwo = mainMenuForm.ex.ReadSecondAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

                    break;

                case AxisEnum.Z:

                    angleOne = mainMenuForm.ex.ReadFirstAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    angleTwo = mainMenuForm.ex.ReadSecondAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.zalriViaGNSSController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);

                    break;

                default:
                    break;
            }

            pitchOffset = (GetRawAngle(angleOne) + GetRawAngle(angleTwo)) / 2;
        }

        /// <summary>
        /// Sum of the gyro array's elements, each already offset-corrected, multiplied by its
        /// interval and divided by angularRateConstant.
        /// </summary>
        internal float GyroXSum
        {
            get { return gyroX.GetSum(); }
        }

        internal float GyroYSum
        {
            get { return gyroY.GetSum(); }
        }

        internal float GyroZSum
        {
            get { return gyroZ.GetSum(); }
        }

        /// <summary>
        /// Runs for each MEMS sample while subscribed. Gyro values are corrected and scaled before
        /// they are stored: GyroscopeX 1000, gyroXCal 200 and Interval 10 store (800 × 10) / 262.4
        /// ≈ 30.49. Accelerometer values are stored raw and only converted when an angle is asked
        /// for.
        /// </summary>
        private void rover_MemsDataReceived(object sender, MemsDataReceivedEventArgs e)
        {
            gyroX.Add((e.Data.GyroscopeX - gyroXCal) * e.Data.Interval / angularRateConstant);
            gyroY.Add((e.Data.GyroscopeY - gyroYCal) * e.Data.Interval / angularRateConstant);
            gyroZ.Add((e.Data.GyroscopeZ - gyroZCal) * e.Data.Interval / angularRateConstant);

            accX.Add(e.Data.AccelerometerX);
            accY.Add(e.Data.AccelerometerY);
            accZ.Add(e.Data.AccelerometerZ);
        }

        /// <summary>
        /// Latest raw reading per axis; SetAccStructs passes these as the value for growing the
        /// arrays.
        /// </summary>
        internal float AccX
        {
            get { return accX.LastValue; }
        }

        internal float AccY
        {
            get { return accY.LastValue; }
        }

        internal float AccZ
        {
            get { return accZ.LastValue; }
        }

        /// <summary>
        /// Latest stored gyro element, which is scaled and offset-corrected, not the raw rate.
        /// </summary>
        internal float GyroX
        {
            get { return gyroX.LastValue; }
        }

        internal float GyroY
        {
            get { return gyroY.LastValue; }
        }

        internal float GyroZ
        {
            get { return gyroZ.LastValue; }
        }

        /// <summary>
        /// Result of the last GetPitchAngle call before offset and sign; it is 0 until then and
        /// keeps NaN if that call produced NaN.
        /// </summary>
        internal float RawPitchAngle
        {
            get { return rawPitchAngle; }
        }

        internal float RawRollAngle
        {
            get { return rawRollAngle; }
        }

        /// <summary>
        /// Negated arcsine, in radians, of the reading divided by sensorSensitivity: 13104 gives
        /// -asin(0.5) ≈ -0.5236. There is no NaN check here, unlike GetPitchAngle and GetRollAngle.
        /// </summary>
        internal float GetRawAngle(float accelRometerValue)
        {
            return -(float)Math.Asin(accelRometerValue / sensorSensitivity);
        }

        /// <summary>
        /// Averages the pitch array, converts the average to a raw angle, removes the offset and
        /// applies the sign, keeping both results in fields. Example: an average of 2620.8 gives
        /// raw -0.1002; with pitchOffset -0.05 and pitchDirection -1, the result is (-0.1002 +
        /// 0.05) × -1 ≈ 0.0502.
        /// </summary>
        internal float GetPitchAngle()
        {
            rawPitchAngle = -(float)Math.Asin(PitchAxis.GetAverage() / sensorSensitivity);
            pitchAngle = ((rawPitchAngle) - pitchOffset) * pitchDirection;
            // NaN from an out-of-range average or a NaN offset is returned as 0, the same value as
            // a level reading.
            if (float.IsNaN(pitchAngle))
            {
                return 0;
            }
            return pitchAngle;
        }

        /// <summary>
        /// Same steps as GetPitchAngle, using the roll array, rollOffset and rollDirection.
        /// </summary>
        internal float GetRollAngle()
        {
            rawRollAngle = -(float)Math.Asin(RollAxis.GetAverage() / sensorSensitivity);
            rollAngle = (rawRollAngle - rollOffset) * rollDirection;
            if (float.IsNaN(rollAngle))
            {
                return 0;
            }
            return rollAngle;
        }

        /// <summary>
        /// The flag prevents a second subscription, which would make the handler run twice per
        /// event and add each sample twice.
        /// </summary>
        internal void HookToEvent()
        {
            if (!hookedToEvent)
            {
                hookedToEvent = true;
                mainMenuForm.zalriViaGNSSController.rover.MemsDataReceived += rover_MemsDataReceived;
            }
        }

        /// <summary>
        /// Removes the handler and clears the flag whether or not it was subscribed, so a later
        /// HookToEvent subscribes again.
        /// </summary>
        internal void DeHookToEvent()
        {
            mainMenuForm.zalriViaGNSSController.rover.MemsDataReceived -= rover_MemsDataReceived;
            hookedToEvent = false;
        }


        
    }
}
