/*
 * Turns the accelerometer and gyroscope samples raised by the GNSS rover into pitch and roll
 * angles for the current excavator. When a GNSS controller exists, SetCalibrationValues reads
 * stored calibration for the excavator name and the receiver serial number. From the logo and
 * connector facings it picks which accelerometer axis and sign stand for pitch and for roll, then
 * derives zero offsets from two stored calibration readings of each chosen axis. After
 * HookToEvent, every sample is appended to per-axis buffers; GetPitchAngle and GetRollAngle
 * average the chosen buffer, take a negated arcsine in radians, subtract the offset and apply the
 * sign. Offsets depend on the chosen axes, so the axis selection must finish before SetPitchOffset
 * and SetRollOffset run.
 */
using System;

using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace ZalriVia.GNSS
{
    /// <summary>
    /// Every stored value this class reads is keyed by the form's current excavator name, and most
    /// also by the GNSS receiver serial number, so the axes, signs, offsets and gyro calibrations
    /// reflect the excavator and receiver current at the last SetCalibrationValues call.
    /// </summary>
    public class GNSSAccelerometer
    {
        /// <summary>
        /// Calibration is loaded only when the form already has a GnssController, because every
        /// read in SetCalibrationValues goes through its rover; otherwise pitch and roll stay on
        /// axis X with sign +1 and both offsets stay 0 until SetCalibrationValues is called.
        /// Subscribing to samples is a separate step: nothing fills the buffers until HookToEvent
        /// is called.
        /// </summary>
        public GNSSAccelerometer(MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;

            if (mainMenuForm.GnssController != null)
                SetCalibrationValues();
        }

        /// <summary>
        /// Initial length of the three accelerometer buffers; SetAccStructs later resizes them to
        /// the averaging count stored for the excavator.
        /// </summary>
        public const int startValueAccAveraging = 50;
        /// <summary>
        /// Fixed length of the three gyroscope buffers; SetAccStructs does not resize these.
        /// </summary>
        public const int MaxValueAccAverage = 200;

        /// <summary>
        /// Raw accelerometer count that each reading is divided by before Math.Asin; a reading of
        /// 13104 is half of it and gives an angle of magnitude about 0.5236 rad, and any reading
        /// whose magnitude exceeds this value makes Math.Asin return NaN.
        /// </summary>
        private const float sensorSensitivity = 26208f;
        /// <summary>
        /// Per-axis gyroscope calibration values, read in SetCalibrationValues and subtracted from
        /// every raw rate sample in rover_MemsDataReceived before it is scaled.
        /// </summary>
        private float gyroXCal;
        private float gyroYCal;
        private float gyroZCal;

        /// <summary>
        /// Set by HookToEvent so a second call does not add the handler twice; cleared by
        /// DeHookToEvent.
        /// </summary>
        private bool hookedToEvent;
        private readonly MainMenuForm mainMenuForm;
        private float pitchAngle;
        /// <summary>
        /// Offsets in radians: the mean of the two calibration angles of the chosen axis,
        /// subtracted from the raw angle before the sign is applied.
        /// </summary>
        private float pitchOffset;
        private float rollAngle;
        private float rollOffset;
        /// <summary>
        /// Accelerometer buffers holding raw counts; the one selected for pitch or roll is averaged
        /// on every angle request.
        /// </summary>
        private floatArrayStruct accX = new floatArrayStruct(startValueAccAveraging);
        private floatArrayStruct accY = new floatArrayStruct(startValueAccAveraging);
        private floatArrayStruct accZ = new floatArrayStruct(startValueAccAveraging);

        /// <summary>
        /// Divisor applied after the calibrated rate is multiplied by the sample interval; for
        /// example a raw rate of 1312 with calibration 0 and interval 0.5 stores 1312 * 0.5 / 262.4
        /// = 2.5.
        /// </summary>
        private readonly float angularRateConstant = 262.4f;
        private floatArrayStruct gyroX = new floatArrayStruct(MaxValueAccAverage);
        private floatArrayStruct gyroY = new floatArrayStruct(MaxValueAccAverage);
        private floatArrayStruct gyroZ = new floatArrayStruct(MaxValueAccAverage);
        /// <summary>
        /// Which accelerometer buffer is read for pitch; starts as X and is replaced by the
        /// orientation switch in SetCalibrationValues or by SetGNSSDirectionsNewWay.
        /// </summary>
        private AxisEnum pitchAccelrometer = AxisEnum.X;

        /// <summary>
        /// Sign, +1 or -1, multiplied into pitch after the offset is removed, so the reported angle
        /// follows how the receiver is mounted.
        /// </summary>
        private float pitchDirection = 1;
        private AxisEnum rollAccelrometer = AxisEnum.X;

        private float rollDirection = 1f;

        /// <summary>
        /// Sums of the stored gyro terms, each being (rate minus calibration) times interval
        /// divided by 262.4.
        /// </summary>
        public float GyroXSum => gyroX.GetSum();
        public float GyroYSum => gyroY.GetSum();
        public float GyroZSum => gyroZ.GetSum();

        /// <summary>
        /// Newest raw samples, not averaged; SetAccStructs also uses them to pad buffers it grows.
        /// </summary>
        public float AccX => accX.LastValue;
        public float AccY => accY.LastValue;
        public float AccZ => accZ.LastValue;

        public float GyroX => gyroX.LastValue;
        public float GyroY => gyroY.LastValue;
        public float GyroZ => gyroZ.LastValue;

        /// <summary>
        /// Maps pitchAccelrometer to its buffer; any value other than X, Y or Z falls back to accX.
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
        /// Same mapping for roll, also falling back to accX for an unlisted axis value.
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
        /// Written only by GetPitchAngle and GetRollAngle, before offset and sign; they stay 0
        /// until the first call and can hold NaN even when the getter returned 0.
        /// </summary>
        public float RawPitchAngle { get; private set; }
        public float RawRollAngle { get; private set; }

        /// <summary>
        /// Steps run in a fixed order: derive facings from the built-in sensor when needed, resize
        /// the accelerometer buffers, read the gyro calibrations, pick axes and signs from the
        /// facings, and only then compute offsets, which read the axes just chosen.
        /// </summary>
        public void SetCalibrationValues()
        {
            // Holds when the built-in sensor direction is calibrated for this excavator and
            // receiver but the connector direction is not yet marked set for this excavator;
            // SetGNSSDirectionsNewWay stores that mark, so later calls skip this branch.
            if (mainMenuForm.ex.ReadBuiltInSensorDirectionCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                    mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver]
                    .SerialNumber) && !mainMenuForm.ex.ReadGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName))
                // built in sensor direction is calibrated on previous excavator, but new excavator is not yet calibrated
                SetGNSSDirectionsNewWay();

            // Resizing happens here, on every calibration load, so a changed averaging count takes
            // effect without recreating the object.
            SetAccStructs();

            // read calibration offset for each sensor and store to zero out yawrate sensors
            gyroXCal = mainMenuForm.ex.ReadGyroXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver]
                .SerialNumber);
            gyroYCal = mainMenuForm.ex.ReadGyroYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver]
                .SerialNumber);
            gyroZCal = mainMenuForm.ex.ReadGyroZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver]
                .SerialNumber);

            // Chooses the pitch and roll buffers and their signs from the logo and connector
            // facings. Combinations without a case, such as logo forward with connector forward,
            // or a logo facing outside these six, leave the previous axes and signs in place,
            // whether those came from the field initializers, from SetGNSSDirectionsNewWay or from
            // an earlier call. Example: logo forward with connector down selects pitch Z with -1
            // and roll Y with -1.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.LogoForward)
            {
                // With the logo facing forward or backward pitch is read from Z; the connector
                // facing then picks X or Y for roll.
                case DirectionsFacing.forward:
                    pitchAccelrometer = AxisEnum.Z;
                    pitchDirection = -1f;
                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case DirectionsFacing.down:
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.left:
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1f;
                            break;
                        case DirectionsFacing.right:
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.up:
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1f;
                            break;
                    }

                    break;
                // Backward keeps the left and right roll signs of the forward case but flips the
                // down and up signs, and pitch takes sign +1 instead of -1.
                case DirectionsFacing.backward:
                    pitchAccelrometer = AxisEnum.Z;
                    pitchDirection = 1f;
                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case DirectionsFacing.down:
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1f;
                            break;
                        case DirectionsFacing.left:
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1f;
                            break;
                        case DirectionsFacing.right:
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.up:
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1f;
                            break;
                    }

                    break;

                // With the logo up or down, a connector facing forward or backward puts pitch on X
                // and roll on Y, while left or right puts pitch on Y and roll on X.
                case DirectionsFacing.up:
                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case DirectionsFacing.forward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.left:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1f;
                            break;

                        case DirectionsFacing.right:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.backward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1f;
                            break;

                        default:
                            break;
                    }

                    break;
                // Same axis pairs as the logo-up case; only the signs differ, case by case.
                case DirectionsFacing.down:
                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case DirectionsFacing.forward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = 1f;
                            break;

                        case DirectionsFacing.left:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = 1f;
                            break;

                        case DirectionsFacing.right:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.X;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.backward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.Y;
                            rollDirection = -1f;
                            break;

                        default:
                            break;
                    }

                    break;
                // With the logo right, roll is always Z with +1; pitch is X for connector forward
                // or backward and Y for up or down.
                case DirectionsFacing.right:
                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case DirectionsFacing.forward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1f;
                            break;
                        case DirectionsFacing.up:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1f;
                            break;
                        case DirectionsFacing.down:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1f;
                            break;
                        case DirectionsFacing.backward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = 1f;
                            break;

                        default:
                            break;
                    }

                    break;
                // With the logo left, roll is always Z with -1; pitch uses the same axes as the
                // logo-right case, with the up and down signs swapped.
                case DirectionsFacing.left:
                    switch (mainMenuForm.gpsInformation.positionSystemStruct.ConnectorForward)
                    {
                        case DirectionsFacing.forward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.up:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.down:
                            pitchAccelrometer = AxisEnum.Y;
                            pitchDirection = 1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1f;
                            break;
                        case DirectionsFacing.backward:
                            pitchAccelrometer = AxisEnum.X;
                            pitchDirection = -1f;
                            rollAccelrometer = AxisEnum.Z;
                            rollDirection = -1f;
                            break;

                        default: break;
                    }

                    break;
                default:
                    break;
            }

            // Offsets come last because each one reads the calibration readings of the axis
            // selected above.
            SetPitchOffset();
            SetRollOffset();
        }

        /// <summary>
        /// Reads the pitch axis, roll axis and their positive-direction flags stored for the
        /// built-in sensor, writes the two axes straight into the fields, and converts the axis
        /// pair and flags into logo and connector facings that are stored for the excavator. The
        /// signs are kept only in locals here; pitchDirection and rollDirection are set later by
        /// the switch in SetCalibrationValues.
        /// </summary>
        private void SetGNSSDirectionsNewWay()
        {
            pitchAccelrometer = mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            rollAccelrometer = mainMenuForm.ex.ReadRollAxisPublicSensor(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            var pitchPositive = mainMenuForm.ex.ReadDirectionNormalInternalSensorPitch(
                mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            var rollPositive = mainMenuForm.ex.ReadDirectionNormalInternalSensorRoll(
                mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
            // Stored unchanged when the axis pair has no case below, for example pitch and roll
            // both on X.
            var logoForward = DirectionsFacing.forward;
            var connectorForward = DirectionsFacing.right;

            // Setting the connector flag is what makes the condition in SetCalibrationValues false
            // on the next call; these three flags are stored before the facings are worked out.
            mainMenuForm.ex.StoreGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            mainMenuForm.ex.StoreGNSSLogoDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
            mainMenuForm.ex.StoreGNSSTemporarilyMountedSet(mainMenuForm.ex.GetCurrentExcavatorName, true);

            // Example: pitch on X, roll on Y, pitch positive and roll not positive gives logo up
            // with connector forward; the logo-up, connector-forward case in SetCalibrationValues
            // selects pitch X with +1 and roll Y with -1.
            switch (pitchAccelrometer)
            {
                case AxisEnum.X:
                    switch (rollAccelrometer)
                    {
                        case AxisEnum.Y:
                            if (pitchPositive)
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.down;
                                    connectorForward = DirectionsFacing.forward;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.up;
                                    connectorForward = DirectionsFacing.forward;
                                }
                            }
                            else
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.up;
                                    connectorForward = DirectionsFacing.backward;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.down;
                                    connectorForward = DirectionsFacing.backward;
                                }
                            }

                            break;
                        case AxisEnum.Z:
                            if (pitchPositive)
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.right;
                                    connectorForward = DirectionsFacing.forward;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.left;
                                    connectorForward = DirectionsFacing.forward;
                                }
                            }
                            else
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.right;
                                    connectorForward = DirectionsFacing.backward;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.left;
                                    connectorForward = DirectionsFacing.backward;
                                }
                            }

                            break;
                    }

                    break;


                // Pitch on Y: the pitch and roll flags together pick the logo facing, and the
                // connector becomes left or right with roll on X, or up or down with roll on Z.
                case AxisEnum.Y:
                    switch (rollAccelrometer)
                    {
                        case AxisEnum.X:
                            if (pitchPositive)
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.up;
                                    connectorForward = DirectionsFacing.left;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.down;
                                    connectorForward = DirectionsFacing.right;
                                }
                            }
                            else
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.down;
                                    connectorForward = DirectionsFacing.left;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.up;
                                    connectorForward = DirectionsFacing.right;
                                }
                            }

                            break;
                        case AxisEnum.Z:
                            if (pitchPositive)
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.right;
                                    connectorForward = DirectionsFacing.up;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.left;
                                    connectorForward = DirectionsFacing.down;
                                }
                            }
                            else
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.right;
                                    connectorForward = DirectionsFacing.down;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.left;
                                    connectorForward = DirectionsFacing.up;
                                }
                            }

                            break;
                    }

                    break;


                // Pitch on Z: the logo faces backward when pitch is positive and forward
                // otherwise; the roll axis and its flag then pick the connector facing.
                case AxisEnum.Z:
                    switch (rollAccelrometer)
                    {
                        case AxisEnum.Y:
                            if (pitchPositive)
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.backward;
                                    connectorForward = DirectionsFacing.down;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.backward;
                                    connectorForward = DirectionsFacing.up;
                                }
                            }
                            else
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.forward;
                                    connectorForward = DirectionsFacing.up;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.forward;
                                    connectorForward = DirectionsFacing.down;
                                }
                            }

                            break;
                        case AxisEnum.X:
                            if (pitchPositive)
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.backward;
                                    connectorForward = DirectionsFacing.left;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.backward;
                                    connectorForward = DirectionsFacing.right;
                                }
                            }
                            else
                            {
                                if (rollPositive)
                                {
                                    logoForward = DirectionsFacing.forward;
                                    connectorForward = DirectionsFacing.left;
                                }
                                else
                                {
                                    logoForward = DirectionsFacing.forward;
                                    connectorForward = DirectionsFacing.right;
                                }
                            }

                            break;
                    }

                    break;
            }

            // The facings are stored keyed only by excavator name, not by receiver serial number.
            mainMenuForm.ex.StoreLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, logoForward);
            mainMenuForm.ex.StoreConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, connectorForward);
        }

        /// <summary>
        /// Public so a changed averaging count can be applied on its own; resizes only the three
        /// accelerometer buffers to the count stored for the current excavator, padding any growth
        /// with each axis's newest sample.
        /// </summary>
        public void SetAccStructs()
        {
            int numberOfTimesToAverage =
                mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(
                    mainMenuForm.ex.GetCurrentExcavatorName);
            IncreaseOrDecreaseArray(ref accX, numberOfTimesToAverage, AccX);
            IncreaseOrDecreaseArray(ref accY, numberOfTimesToAverage, AccY);
            IncreaseOrDecreaseArray(ref accZ, numberOfTimesToAverage, AccZ);
        }

        /// <summary>
        /// Shrinks or grows one element per call until the length equals the requested count; going
        /// from 50 to 80 makes 30 ExpandArray calls with lastValue, and going back makes 30
        /// DecreaseArray calls. The ref parameter writes the resized buffer back into the field
        /// that was passed.
        /// </summary>
        private void IncreaseOrDecreaseArray(ref floatArrayStruct array, int numberOfTimesToAverage, float lastValue)
        {
            while (array.iNumberOfElements > numberOfTimesToAverage)
                array.DecreaseArray();
            while (array.iNumberOfElements < numberOfTimesToAverage)
                array.ExpandArray(lastValue);
        }

        /// <summary>
        /// Reads the two calibration readings stored for the roll axis and averages their raw
        /// angles. Example: readings 2620.8 and 0 give -asin(0.1) = -0.1002 and 0, so rollOffset is
        /// -0.0501. For an axis other than X, Y or Z both readings stay 0 and the offset is 0.
        /// </summary>
        private void SetRollOffset()
        {
            var first = 0f;
            var second = 0f;

            switch (rollAccelrometer)
            {
                case AxisEnum.X:
                    first = mainMenuForm.ex.ReadFirstAccXInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    second = mainMenuForm.ex.ReadSecondAccXInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    break;
                case AxisEnum.Y:
                    first = mainMenuForm.ex.ReadFirstAccYInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    second = mainMenuForm.ex.ReadSecondAccYInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    break;
                case AxisEnum.Z:
                    first = mainMenuForm.ex.ReadFirstAccZInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    second = mainMenuForm.ex.ReadSecondAccZInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    break;
            }

            rollOffset = (GetRawAngle(first) + GetRawAngle(second)) / 2f;
        }

        /// <summary>
        /// Same as SetRollOffset but for pitchAccelrometer; both use the same per-axis readers, so
        /// when pitch and roll share an axis their offsets are equal.
        /// </summary>
        private void SetPitchOffset()
        {
            var first = 0f;
            var second = 0f;

            switch (pitchAccelrometer)
            {
                case AxisEnum.X:
                    first = mainMenuForm.ex.ReadFirstAccXInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    second = mainMenuForm.ex.ReadSecondAccXInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    break;
                case AxisEnum.Y:
                    first = mainMenuForm.ex.ReadFirstAccYInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    second = mainMenuForm.ex.ReadSecondAccYInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    break;
                case AxisEnum.Z:
                    first = mainMenuForm.ex.ReadFirstAccZInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    second = mainMenuForm.ex.ReadSecondAccZInternalSensorCalibration(
                        mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
                    break;
            }

            pitchOffset = (GetRawAngle(first) + GetRawAngle(second)) / 2f;
        }


        /// <summary>
        /// Each sample appends one gyro term and one raw accelerometer count per axis; the gyro
        /// calibration is subtracted before the interval scaling, while accelerometer values are
        /// stored raw and corrected only through the offsets when an angle is computed.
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
        /// Removes the sample handler through the same GnssController path that HookToEvent used to
        /// add it.
        /// </summary>
        public void Dispose() =>
            mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;

        /// <summary>
        /// Negated arcsine of the reading as a fraction of 26208, in radians; a reading of 13104
        /// returns about -0.5236, and a reading beyond ±26208 returns NaN.
        /// </summary>
        public float GetRawAngle(float accelRometerValue) => -(float)Math.Asin(accelRometerValue / sensorSensitivity);

        /// <summary>
        /// Example: a pitch buffer averaging 13104 gives a raw angle of -0.5236; with pitchOffset
        /// -0.0236 and pitchDirection -1, (-0.5236 + 0.0236) * -1 = 0.5 rad.
        /// </summary>
        public float GetPitchAngle()
        {
            RawPitchAngle = -(float)Math.Asin(PitchAxis.GetAverage() / sensorSensitivity);
            pitchAngle = (RawPitchAngle - pitchOffset) * pitchDirection;
            // NaN appears when the average magnitude exceeds 26208 or the offset itself is NaN;
            // the caller then receives 0, though RawPitchAngle keeps the NaN.
            return float.IsNaN(pitchAngle) ? 0f : pitchAngle;
        }

        /// <summary>
        /// Same steps as GetPitchAngle using RollAxis, rollOffset and rollDirection, with NaN
        /// likewise reported as 0.
        /// </summary>
        public float GetRollAngle()
        {
            RawRollAngle = -(float)Math.Asin(RollAxis.GetAverage() / sensorSensitivity);
            rollAngle = (RawRollAngle - rollOffset) * rollDirection;
            return float.IsNaN(rollAngle) ? 0f : rollAngle;
        }

        /// <summary>
        /// Adds the handler only if the flag says it is not already attached, so repeated calls do
        /// not double-count samples.
        /// </summary>
        public void HookToEvent()
        {
            if (!hookedToEvent)
            {
                hookedToEvent = true;
                mainMenuForm.GnssController.rover.MemsDataReceived += rover_MemsDataReceived;
            }
        }

        /// <summary>
        /// Removes the handler without checking the flag and then clears it, so a later HookToEvent
        /// attaches again.
        /// </summary>
        public void DeHookToEvent()
        {
            mainMenuForm.GnssController.rover.MemsDataReceived -=
                rover_MemsDataReceived;
            hookedToEvent = false;
        }
    }
}
