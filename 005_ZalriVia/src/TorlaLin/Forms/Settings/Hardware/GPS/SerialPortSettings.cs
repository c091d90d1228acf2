/*
 * Holds serial line parameters; the bool constructor sets 115200 baud, 8 data bits, no parity, one
 * stop bit and COM1, and never reads its argument.
 */
using System.IO.Ports;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    public struct SerialPortSettings
    {
        public int iBaudRate;
        public int iDataBits;
        public Parity parity;
        public StopBits stopBits;
        public string sComPortName;

        public SerialPortSettings(bool b)
        {
            iBaudRate = 115200;
            iDataBits = 8;
            parity = Parity.None;
            stopBits = StopBits.One;
            sComPortName = "COM1";
        }
    }
}
