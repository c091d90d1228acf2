using System;
using System.IO;
using System.IO.Ports;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Extension methods for <see cref="SerialPort"/>.
    /// </summary>
    internal static class SerialPortExtensions
    {
        /// <summary>
        /// Opens the port unless it is open already.
        /// </summary>
        /// <returns><c>true</c> if the port is open; <c>false</c> if it could not be opened.</returns>
        internal static bool TryOpen(this SerialPort serialPort)
        {
            if (serialPort.IsOpen)
            {
                return true;
            }

            try
            {
                serialPort.Open();
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is InvalidOperationException)
            {
                return false;
            }
        }
    }
}
