namespace ZalriVia.MachineSensors.AngleSensors
{
    using System;

    /// <summary>
    /// Calibration point values received event arguments.
    /// </summary>
    public sealed class CalibrationPointValuesReceivedEventArgs : EventArgs
    {
        private readonly CalibrationPointValuesMessage message;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationPointValuesReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="x">Calibration point values.</param>
        internal CalibrationPointValuesReceivedEventArgs(CalibrationPointValuesMessage x)
        {
            // The same message instance reaches every handler. The internal constructor means only
            // this assembly can raise the event.
            this.message = x;
        }

        /// <summary>
        /// Gets calibration point values.
        /// </summary>
        public CalibrationPointValuesMessage Message => message;
    }
}
