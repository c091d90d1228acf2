/*
 * Reports the end of an asynchronous calibration read through the AsyncCompletedEventArgs error,
 * cancellation and user-state pattern, adding the list of points read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public sealed class ReadCompletedEventArgs : AsyncCompletedEventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<CalibrationPoint> _calibration;

        internal ReadCompletedEventArgs(IList<CalibrationPoint> value, Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
            _calibration = value;
        }

        /// <summary>
        /// Returns the list even when Error is set or Cancelled is true, because the getter does
        /// not call RaiseExceptionIfNecessary.
        /// </summary>
        public IList<CalibrationPoint> Calibration
        {
            get
            {
                return _calibration;
            }
        }
    }
}
