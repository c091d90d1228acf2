/*
 * Opens the shared static coordinator serial port and finds which COM ports answer like a
 * coordinator. OpenSerialPort takes Computer.ComPortSemaphore and picks a port name from
 * GreenWirelessSensorTree.GetCoordinatorPortNamesAsync, or a fixed fallback when that list is
 * empty. It then sets timeouts and baud rate and opens _serialPort only if the system lists that
 * name. GetCoordinatorPortNames gathers candidate names and probes each one with its own temporary
 * SerialPort, using an echo test and then an EEPROM read whose reply must pass a CRC check.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using Microsoft.Win32;
using ZalriVia;
using ZalriVia.Common.Utilities.Threading;
using ZalriVia.Common.ConfigurationManagement;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        public static bool SerialPortIsOpen
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        /// <summary>
        /// Returns true if _serialPort was already open or is opened now. Returns false if the
        /// chosen name is not a system port or any step throws. serialPortInitializing is cleared
        /// on every exit, and coordinatorOpenedOK is set only on a successful open.
        /// </summary>
        private static bool OpenSerialPort()
        {
            if (!_serialPort.IsOpen)
            {
                try
                {
                    // Each path inside the try releases the semaphore exactly once before
                    // returning, so access to the COM port is serialized with other holders of
                    // Computer.ComPortSemaphore.
                    Computer.ComPortSemaphore.WaitOne();
                    serialPortInitializing = true;
                    if (bDEBUG_OCSP) Console.WriteLine("\n pOpenSerialPort(): Entering. Serial port was not open.");
                    var ports = AsyncHelper.RunSync(()=> GreenWirelessSensorTree.GetCoordinatorPortNamesAsync());
                    // The copied array is only used for its length; the name that is actually used
                    // comes from the second query below.
                    string[] portSensorName = new string[ports.Count];
                    for(var i = 0; i< portSensorName.Length; i++)
                    {
                        portSensorName[i] = ports[i];
                    }
                    if (portSensorName.Length == 0)
                        _serialPort.PortName = "$device\\COM3";
                    else
                    {
                        // If this second query returns an empty list, PortName keeps whatever
                        // value it had before.
                        var result = AsyncHelper.RunSync(() => GreenWirelessSensorTree.GetCoordinatorPortNamesAsync());
                        if (result.Count > 0)
                        {
                            _serialPort.PortName = result[0];
                        }
                    }


                    _serialPort.ReadTimeout = 300;
                    _serialPort.WriteTimeout = 300;
                    _serialPort.BaudRate = iBaudRate;
                    // CRITICAL to set 1, otherwise there will be un-read bytes in stream
                    // between calls and all hell will brake loose
                    _serialPort.ReceivedBytesThreshold = 1;
                    // Open is attempted only when UsefulStringMethods.Contains reports the chosen
                    // name among SerialPort.GetPortNames(); otherwise the method returns false
                    // without touching the port.
                    if (UsefulStringMethods.Contains(SerialPort.GetPortNames(), _serialPort.PortName))
                    {
                        _serialPort.Open();
                        // Subscribers receive Opened only after Open has succeeded.
                        if (coordinatorStatusEvent != null)
                            coordinatorStatusEvent(CoordinatorStatus.Opened);
                        serialPortInitializing = false;
                        coordinatorOpenedOK = true;
                        Computer.ComPortSemaphore.Release();
                        return true;
                    }
                    else
                    {
                        serialPortInitializing = false;
                        Computer.ComPortSemaphore.Release();
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    Computer.ComPortSemaphore.Release();
                    exc.ToString();
                    serialPortInitializing = false;
                    if (bDEBUG_OCSP) Console.WriteLine("\n pOpenSerialPort(): Exception.");
                    return false;
                }
            }
            else
            {
                if (bDEBUG_OCSP) Console.WriteLine("\n pOpenSerialPort(): _serialPort was already open.");
                serialPortInitializing = false;
                return true;
            }
        }

        /// <summary>
        /// Returns the candidate ports that answered both probes. An empty array means that no
        /// candidates were found or that none answered.
        /// </summary>
        public static string[] GetCoordinatorPortNames()
        {
            List<string> validPorts = new List<string>();
            List<string> comPortNames = new List<string>();
            SerialPort serialPort = new SerialPort();
            // On Windows CE the names come straight from SerialPort.GetPortNames. Elsewhere they
            // are read from a LocalMachine registry key, keeping only string values whose names
            // start with \Device\VCP and taking the value data as the port name.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                foreach (string tmp in SerialPort.GetPortNames())
                {
                    comPortNames.Add(tmp);
                }
            }
            else
            {
                RegistryKey rk1 = Registry.LocalMachine.OpenSubKey("MacAddress\\DeviceMap\\SerialComm");
                string[] portName = rk1.GetValueNames();
                foreach (string s in portName)
                {
                    if (rk1.GetValueKind(s) == RegistryValueKind.String &&  s.StartsWith(@"\Device\VCP"))
                    {
                        comPortNames.Add((string)rk1.GetValue(s));
                    }
                }
                rk1.Close();
            }
            if (comPortNames.Count == 0)
            {
                return validPorts.ToArray();
            }
            // Qualify COM ports on this machine.
            serialPort.BaudRate = iBaudRate;
            serialPort.ReadTimeout = 100;
            serialPort.WriteTimeout = 100;
            foreach (string comPortName in comPortNames)
            {
                // One SerialPort object is reused. PortName is changed only while it is closed,
                // because it is closed at the end of each pass.
                serialPort.PortName = comPortName;
                if (!serialPort.IsOpen)
                {
                    // A port that is busy or denied is skipped; exceptions from later Write or
                    // Read calls are not caught here.
                    try { serialPort.Open(); }
                    catch (System.IO.IOException) { continue; }
                    catch (UnauthorizedAccessException) { continue; }
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                    // The loop runs as many times as
                    // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, and each pass sleeps
                    // iMaxNumberOfTimesToRepeatEEPROMcommands milliseconds. A pass counts only
                    // when exactly one byte is waiting; zero or several bytes, or an echo other
                    // than 0xFF, start another pass.
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        serialPort.Write(new byte[] { 0xFF }, 0, 1);
                        Thread.Sleep(iMaxNumberOfTimesToRepeatEEPROMcommands);
                        if (serialPort.BytesToRead == 1)
                        {
                            byte[] data = new byte[1];
                            serialPort.Read(data, 0, data.Length);
                            if (data[0] == 0xFF)          // SAME echo
                            {
                                // read EEPROM
                                byte[] dataBuffer = new byte[] { 0x03, 0x00, 0x0E, 0x00, 0x00, 0xBA };
                                serialPort.Write(dataBuffer, 0, dataBuffer.Length);   // Read start address

                                Thread.Sleep(iMaxNumberOfTimesToRepeatEEPROMcommands);

                                // The buffer is sized to whatever arrived during the sleep, so a
                                // slow or partial reply fails the length test below.
                                byte[] eepromData = new byte[serialPort.BytesToRead];
                                serialPort.Read(eepromData, 0, eepromData.Length);
                                // CRC Check
                                if (eepromData.Length != 4 || eepromData[0] != 0x0E) //Did not find CDMA address memory block where valid addresses are stored
                                {
                                    break;
                                }
                                // This calculates a check sum on the fist three bytes received and compare them with the 4th byte received.
                                byte j = 0;
                                byte i2 = 0;
                                int crc = 0;
                                // This is a reflected CRC-8 that shifts right and XORs with 0x8C
                                // when the low bit is set, so crc stays within 0 to 0xFF. Example:
                                // a single byte 0x01 becomes 0x8C, 0x46, 0x23, 0x9D, 0xC2, 0x61,
                                // 0xBC and then 0x5E.
                                for (i2 = 0; i2 < 3; i2++)
                                {
                                    crc = crc ^ eepromData[i2];
                                    for (j = 0; j < 8; j++)
                                    {
                                        if ((crc & 0x01) == 1)
                                        {
                                            crc = (crc >> 1) ^ 0x8C;
                                        }
                                        else
                                        {
                                            crc >>= 1;
                                        }
                                    }
                                }
                                // A mismatch ends probing of this port without adding it.
                                if (crc != eepromData[3])
                                {
                                    break;
                                }
                                validPorts.Add(comPortName);
                                // Success also ends the loop, so each port is added at most once.
                                break;
                            }
                        }
                    }
                    // The port is closed after every probe, whether it passed or not, which leaves
                    // it free for a later OpenSerialPort.
                    serialPort.Close();
                }
            }
            return validPorts.ToArray();
        }
    }
}
