using System;
using System.IO.Ports;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Manufacturing
{
    /// <summary>
    /// Provides a static method for user initiated Selvatro GNSS Receiver firmware recovery.
    /// </summary>
    public static class SelvatroRecovery
    {
        /// <summary>
        /// Recovers a Selvatro receiver with damaged firmware i.e. "Operating system is not loadable. Loading " is the only prompt from the GNSS receiver.
        /// A Selvatro receiver connected to either a GNSS-2ST motherboard or PC must be placed in a command mode before using Tera Term to type commands.
        /// See the GNSS-2ST User Manual for further instructions. This method will not succeed unless the GNSS-2ST is in a non-operational state.
        /// </summary>
        /// <param name="portName">The port name, i.e. COM1 to use for recovery.</param>
        /// <param name="ramImageFileName">Full file name and directory of the RAM image.</param>
        /// <param name="firmwareFileName">Full file name and directory of the Firmware image.</param>
        /// <param name="callback">Action to pass back progress data values to.</param>
        public static void Recover(string portName, string ramImageFileName, string firmwareFileName, Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            // The port and receiver are disposed when the call returns. The RAM image must come
            // before the firmware image in the file list.
            using (SerialPort serialPort = new SerialPort(portName, 115200))
            using (Selvatro selvatro = new Selvatro())
            {
                selvatro.UninitializedFirmwareUpdate(serialPort, callback, new string[] { ramImageFileName, firmwareFileName });
            }
        }
    }
}
