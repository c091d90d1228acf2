/*
 * Carries a firmware update's progress percentage to event handlers, stored exactly as given with
 * no range check.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int _currentProgressPercentage;

        public FirmwareUpdateProgressEventArgs(int currentProgressPercentage)
        {
            _currentProgressPercentage = currentProgressPercentage;
        }

        public int CurrentProgressPercentage
        {
            get
            {
                return _currentProgressPercentage;
            }
        }
    }
}
