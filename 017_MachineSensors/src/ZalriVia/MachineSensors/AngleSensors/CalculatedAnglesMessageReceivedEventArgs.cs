using System;
using ZalriVia.MachineSensors.Models;
namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Event args container, for use with the <see cref="SensorMessageReceptionController.CalculatedAnglesMessageReceived"/> event.
    /// </summary>
    public sealed class CalculatedAnglesMessageReceivedEventArgs : EventArgs, ICalculatedAnglesMessageReceivedEventArgs
    {
        /// <summary>
        /// Gets the <see cref="CalculatedAnglesMessage"/> associated with the event.
        /// </summary>
        public CalculatedAnglesMessage Message { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatedAnglesMessageReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        internal CalculatedAnglesMessageReceivedEventArgs(CalculatedAnglesMessage message)
        {
            // The setter is private, so handlers cannot replace the message, although its byte
            // array remains shared.
            Message = message;
        }
    }
}
