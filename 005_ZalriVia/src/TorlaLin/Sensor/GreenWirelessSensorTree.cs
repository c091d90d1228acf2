using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading.Tasks;

namespace TorlaLin.Sensor
{
    /// <summary>
    /// The wireless sensor chain's coordinator: the serial ports it may sit on, for the worker
    /// thread's port opening.
    /// </summary>
    public static class GreenWirelessSensorTree
    {
        /// <summary>
        /// The serial ports the system lists, in name order; the worker opens the first one.
        /// </summary>
        public static Task<IList<string>> GetCoordinatorPortNamesAsync()
        {
            return Task.Run<IList<string>>(() =>
            {
                List<string> ports = new List<string>(SerialPort.GetPortNames());
                ports.Sort(StringComparer.Ordinal);
                return ports;
            });
        }
    }
}
