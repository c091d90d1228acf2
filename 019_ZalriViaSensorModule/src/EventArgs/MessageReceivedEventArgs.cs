using ZalriVia.MachineSensors.AngleSensors;
using System;

namespace ZalriVia.SensorModule.EventArgs
{
    /// <summary>
    /// Event args to provide LaserMeaurementsMessage
    /// </summary>
    public sealed class LaserMeasurementsMessageReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Readonly and set only by the internal constructor, so every handler of one event sees
        /// the same message reference.
        /// </summary>
        private readonly LaserMeasurementsMessage laserMeasurementsMeassage;

        /// <summary>
        /// Internal so that subscribers outside the assembly can receive these args but never build
        /// them; a null message is not rejected.
        /// </summary>
        internal LaserMeasurementsMessageReceivedEventArgs(LaserMeasurementsMessage message)
        {
            laserMeasurementsMeassage = message;
        }

        /// <summary>
        /// Gets the LaserMeasurementsMessage
        /// </summary>
        public LaserMeasurementsMessage Message
        {
            get
            {
                // Returns the stored reference as is; it is null only if the raiser passed null.
                return laserMeasurementsMeassage;
            }
        }
    }

    /// <summary>
    /// Event args to provide EnvironmentalMeasurementsMessage
    /// </summary>
    public sealed class EnvironmentalMeasurementsReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Same pattern as the laser args: one message per event, fixed at construction.
        /// </summary>
        private readonly EnvironmentalMeasurementsMessage environMeaurementsMessage;

        /// <summary>
        /// Stores the message without a null check.
        /// </summary>
        internal EnvironmentalMeasurementsReceivedEventArgs(EnvironmentalMeasurementsMessage message)
        {
            environMeaurementsMessage = message;
        }

        /// <summary>
        /// Gets the EnvironmentalMeasurementsMessage
        /// </summary>
        public EnvironmentalMeasurementsMessage Message
        {
            get
            {
                return environMeaurementsMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide BusVoltageMessage
    /// </summary>
    public sealed class BusVoltageMessageReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds one bus voltage reading for the lifetime of the event args.
        /// </summary>
        private readonly BusVoltageMessage busVoltageMessage;

        /// <summary>
        /// Internal constructor; the argument is stored without validation.
        /// </summary>
        internal BusVoltageMessageReceivedEventArgs(BusVoltageMessage message)
        {
            busVoltageMessage = message;
        }

        /// <summary>
        /// Gets the BusVoltageMessage
        /// </summary>
        public BusVoltageMessage Message
        {
            get
            {
                return busVoltageMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide GyroMeassageMessage
    /// </summary>
    public sealed class GyroMessageReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Held as GyroMeasurementsMessage even though the class and property names say Gyro
        /// message.
        /// </summary>
        private readonly GyroMeasurementsMessage gyroMessage;

        /// <summary>
        /// Stores the reference that is passed in; no check or copy is made here.
        /// </summary>
        internal GyroMessageReceivedEventArgs(GyroMeasurementsMessage gyroMeasurementsMessage)
        {
            gyroMessage = gyroMeasurementsMessage;
        }

        /// <summary>
        /// Gets the GyroMessage
        /// </summary>
        public GyroMeasurementsMessage Message
        {
            get
            {
                return gyroMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide ShockAccelerometerMeassageMessage
    /// </summary>
    public sealed class ShockAccelerometerMeasurementsReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Fixed at construction; there is no setter, so handlers cannot swap the message.
        /// </summary>
        private readonly ShockAccelerometerMeasurementsMessage shockAccelerometerMeasurements;

        /// <summary>
        /// Internal so that only this assembly raises shock accelerometer events.
        /// </summary>
        internal ShockAccelerometerMeasurementsReceivedEventArgs(ShockAccelerometerMeasurementsMessage message)
        {
            shockAccelerometerMeasurements = message;
        }

        /// <summary>
        /// Gets the ShockAccelerometerMeasurementsMessage
        /// </summary>
        public ShockAccelerometerMeasurementsMessage Message
        {
            get
            {
                return shockAccelerometerMeasurements;
            }
        }
    }

    /// <summary>
    /// Event args to provide TiltMessage
    /// </summary>
    public sealed class TiltMessageReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Held as TiltMeasurementsMessage from the AngleSensors namespace, unlike the Jalredor
        /// TiltMeasurement type.
        /// </summary>
        private readonly TiltMeasurementsMessage tiltMeasurementsMessage;

        /// <summary>
        /// Stores the message without a null check.
        /// </summary>
        internal TiltMessageReceivedEventArgs(TiltMeasurementsMessage message)
        {
            tiltMeasurementsMessage = message;
        }

        /// <summary>
        /// Gets the TiltMessage
        /// </summary>
        public TiltMeasurementsMessage Message
        {
            get
            {
                return tiltMeasurementsMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide CalculatedAngleMessage
    /// </summary>
    public sealed class CalculatedAnglesMessageReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// One calculated angles message per event, readonly after construction.
        /// </summary>
        private readonly CalculatedAnglesMessage calculatedAnglesMessage;

        /// <summary>
        /// Internal constructor; the value is stored without validation.
        /// </summary>
        internal CalculatedAnglesMessageReceivedEventArgs(CalculatedAnglesMessage message)
        {
            calculatedAnglesMessage = message;
        }

        /// <summary>
        /// Gets the CalculatedAnglesMessage
        /// </summary>
        public CalculatedAnglesMessage Message
        {
            get
            {
                return calculatedAnglesMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide CalibrationPointValuesMessage
    /// </summary>
    public sealed class CalibrationPointValuesReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries one calibration point values message as received; this is separate from the list
        /// in ReadCompletedEventArgs.
        /// </summary>
        private readonly CalibrationPointValuesMessage calibrationPointValuesMessage;

        /// <summary>
        /// Stores the reference that is passed in, unchecked.
        /// </summary>
        internal CalibrationPointValuesReceivedEventArgs(CalibrationPointValuesMessage message)
        {
            calibrationPointValuesMessage = message;
        }

        /// <summary>
        /// Gets the CalibrationPointValuesMessage
        /// </summary>
        public CalibrationPointValuesMessage Message
        {
            get
            {
                return calibrationPointValuesMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide CalibrationCommandMessage
    /// </summary>
    public sealed class CalibrationCommandReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Readonly; handlers of the same event share this instance.
        /// </summary>
        private readonly CalibrationCommandMessage calibrationCommandMessage;

        /// <summary>
        /// Internal so that only this assembly creates calibration command events.
        /// </summary>
        internal CalibrationCommandReceivedEventArgs(CalibrationCommandMessage message)
        {
            calibrationCommandMessage = message;
        }

        /// <summary>
        /// Gets the CalibrationCommandMessage
        /// </summary>
        public CalibrationCommandMessage Message
        {
            get
            {
                return calibrationCommandMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide EventCommandParameterMessage
    /// </summary>
    public sealed class EventCommandParameterMessageReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds one event command parameter message, fixed at construction.
        /// </summary>
        private readonly EventCommandParameterMessage eventCmdParameterMessage;

        /// <summary>
        /// Stores the reference that is passed in without a null check.
        /// </summary>
        internal EventCommandParameterMessageReceivedEventArgs(EventCommandParameterMessage message)
        {
            eventCmdParameterMessage = message;
        }

        /// <summary>
        /// Gets the EventCommandParameterMessage
        /// </summary>
        public EventCommandParameterMessage Message
        {
            get
            {
                return eventCmdParameterMessage;
            }
        }
    }
}
