using ZalriVia.MachineSensors.AngleSensors.Jalredor;

namespace ZalriVia.SensorModule.EventArgs.Jalredor
{
    /// <summary>
    /// Event args to provide TiltMeasurementMessage
    /// </summary>
    public sealed class TiltMeasurementReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Jalredor TiltMeasurement, a different type from TiltMeasurementsMessage in the parent
        /// namespace.
        /// </summary>
        private readonly TiltMeasurement tiltMeasurementMessage;

        /// <summary>
        /// Internal so that only this assembly raises Jalredor tilt events; the argument is not
        /// checked.
        /// </summary>
        internal TiltMeasurementReceivedEventArgs(TiltMeasurement message)
        {
            tiltMeasurementMessage = message;
        }

        /// <summary>
        /// Gets the TiltMeasurementMessage
        /// </summary>
        public TiltMeasurement Message
        {
            get
            {
                return tiltMeasurementMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide RotationMeasurementMessage
    /// </summary>
    public sealed class RotationMeasurementReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// One rotation measurement per event, readonly after construction.
        /// </summary>
        private readonly RotationMeasurement rotationMeasurementMessage;

        /// <summary>
        /// Stores the reference that is passed in, unvalidated.
        /// </summary>
        internal RotationMeasurementReceivedEventArgs(RotationMeasurement message)
        {
            rotationMeasurementMessage = message;
        }

        /// <summary>
        /// Gets the RotationMeasurementMessage
        /// </summary>
        public RotationMeasurement Message
        {
            get
            {
                return rotationMeasurementMessage;
            }
        }
    }

    /// <summary>
    /// Event args to provide CommunicationSettingsMessage
    /// </summary>
    public sealed class CommunicationSettingsReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds the Jalredor CommunicationSettings exactly as received.
        /// </summary>
        private readonly CommunicationSettings communicationSettingsMessage;

        /// <summary>
        /// Internal constructor; the reference is kept without a copy.
        /// </summary>
        internal CommunicationSettingsReceivedEventArgs(CommunicationSettings message)
        {
            communicationSettingsMessage = message;
        }

        /// <summary>
        /// Gets the CommunicationSettingsMessage
        /// </summary>
        public CommunicationSettings Message
        {
            get
            {
                return communicationSettingsMessage;
            }
        }
    }
}
