using System;
namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Event args container, for use with the <see cref="SensorMessageReceptionController.CalibrationCommandReceived"/> event.
    /// </summary>
    public sealed class CalibrationCommandReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the <see cref="CalibrationCommandMessage"/> associated with the event.
        /// </summary>
        public CalibrationCommandMessage Message { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationCommandReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        internal CalibrationCommandReceivedEventArgs(CalibrationCommandMessage message)
        {
            // The setter is private, so handlers cannot swap the message, although its byte array
            // stays shared with the sender.
            Message = message;
        }
    }
}
