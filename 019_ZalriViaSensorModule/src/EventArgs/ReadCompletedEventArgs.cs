using ZalriVia.SensorModule.Calibration;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalriVia.SensorModule.EventArgs
{
    /// <summary>
    ///  Event args raised when reading the calibration points is complete, cancelled or faulted.
    /// </summary>
    public sealed class ReadCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Set once in the constructor; may be null when the read was cancelled or faulted, so
        /// check Error and Cancelled before use.
        /// </summary>
        private readonly IList<CalibrationPoint> calibration;

        /// <summary>
        /// Internal so that only this assembly raises the event; error, cancelled and userState go
        /// unchanged to AsyncCompletedEventArgs.
        /// </summary>
        internal ReadCompletedEventArgs(IList<CalibrationPoint> calibrationPoints, Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
            this.calibration = calibrationPoints;
        }

        /// <summary>
        /// Gets the calibration points that were read.
        /// </summary>
        public IList<CalibrationPoint> Calibration
        {
            get
            {
                // Returns the same list that was passed in, not a copy, so changes made by one
                // handler are seen by later handlers.
                return this.calibration;
            }
        }
    }
}
