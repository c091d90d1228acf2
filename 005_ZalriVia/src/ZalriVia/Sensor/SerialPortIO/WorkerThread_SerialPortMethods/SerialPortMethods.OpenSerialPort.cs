/*
 * Opens the shared serial port on a coordinator port, and finds which serial ports answer a probe
 * handshake. OpenSerialPort takes the first name from Coordinator.GetPortNames(), or a fixed
 * fallback name when that list is empty. It then sets timeouts and baud rate, and opens the port
 * only if that name is among the system's serial ports. It clears notGoingFurtherOK at the start
 * of an attempt and sets it again on every exit path. GetCoordinatorPortNames opens each candidate
 * port, pings it, sends a fixed request, and keeps the ports whose four-byte reply passes a CRC
 * check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using Microsoft.Win32;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {
        internal static bool SerialPortIsOpen
        {
            get { return _serialPort.IsOpen; }
        }

        /// <summary>
        /// Returns true when the port is open on exit, either because it already was or because
        /// this call opened it. Returns false when opening is skipped, the name is not present, or
        /// any exception is thrown.
        /// </summary>
        static bool OpenSerialPort()
        {
            // An already open port is not reconfigured, so name, baud rate and timeouts stay as
            // they were when it was opened.
            if (!_serialPort.IsOpen)
            {
                try
                {
                    // While skipWhileRoverInitialising is true, the port is left untouched and the
                    // call reports failure.
                    if (skipWhileRoverInitialising == false)
	    			{
                        notGoingFurtherOK = false;

                        if (bDEBUG_OCSP) Console.WriteLine("\n pOpenSerialPort(): Entering. Serial port was not open.");

                        ReadOnlyCollection<string> coordinatorPortNames = Coordinator.GetPortNames();
                        string[] sCoordinatorPortNames = new string[coordinatorPortNames.Count];
                        for (int i = 0; i < sCoordinatorPortNames.Length; i++)
                        {
                            sCoordinatorPortNames[i] = coordinatorPortNames[i];
                        }

                        if (sCoordinatorPortNames.Length == 0)
                        {
                            _serialPort.PortName = "$device\\COM19" ;
                        }
                        else
                        {
                            _serialPort.PortName = Coordinator.GetPortNames()[0];
                        }

                        _serialPort.ReadTimeout = 300; // try to fix blocking reads = 300
                        _serialPort.WriteTimeout = 300; // try to fix waiting for write message = 300
                        _serialPort.BaudRate = iBaudRate;
                        // With a threshold of one, the DataReceived event of SerialPort can fire
                        // as soon as a single byte arrives.
                        _serialPort.ReceivedBytesThreshold = 1;

                        // Open() is attempted only if the chosen name, including the fallback,
                        // appears in SerialPort.GetPortNames(); otherwise the method returns false
                        // without throwing.
                        if (UsefulStringMethods.Contains(SerialPort.GetPortNames(), _serialPort.PortName) == true)
                        {
                            _serialPort.Open();

                            if (cz != null) cz(CoordinatorStatus.Opened);

                            notGoingFurtherOK = true;

                            // coordinatorOpenedOK is set only on this path and is never cleared
                            // here.
                            coordinatorOpenedOK = true;

                            return true;
                        }
                        else
                        {
                            notGoingFurtherOK = true;
                            return false;
                        }
	    			}
                    else
                    {
                        notGoingFurtherOK = true;
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    ex.ToString();

                    notGoingFurtherOK = true; // trying this for when coordinator is incorrectly plugged in

                    if (bDEBUG_OCSP) Console.WriteLine("\n pOpenSerialPort(): Exception.");

                    return false;
                }
            }
            else
            {
                if (bDEBUG_OCSP) Console.WriteLine("\n pOpenSerialPort(): _serialPort was already open.");
                notGoingFurtherOK = true;
                return true;
            }
        }

        /// <summary>
        /// Returns the names of ports that completed the handshake, or an empty array when no
        /// candidates exist. Ports that cannot be opened are skipped.
        /// </summary>
        internal static string[] GetCoordinatorPortNames()
        {
            List<String> cpnResult = new List<String>();

            List<String> cpnAvailablePorts = new List<String>();

            SerialPort cpnPort = new SerialPort();


            // On Windows CE every system port is a candidate. Elsewhere, only string registry
            // values whose name starts with \Device\VCP are used, and their data is taken as the
            // port name.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // Windows CE

                foreach (String portName in SerialPort.GetPortNames()) cpnAvailablePorts.Add(portName);

            }
            else
            {
                // Windows
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");

                if (rk != null)
                {
                    foreach (String valueName in rk.GetValueNames())
                    {
                        if (rk.GetValueKind(valueName) == RegistryValueKind.String
                            && valueName.StartsWith(@"\Device\VCP"))
                        {
                            cpnAvailablePorts.Add((String)rk.GetValue(valueName));

                        }
                    }

                    rk.Close();
                }

            }

            // No ports exist
            if (cpnAvailablePorts.Count == 0) return cpnResult.ToArray();

            // Setup to test all ports
            cpnPort.BaudRate = iBaudRate;
            // The short probe timeouts keep a silent port from stalling the scan for long.
            cpnPort.ReadTimeout = 100;
            cpnPort.WriteTimeout = 100;

            // Test all ports
            foreach (String portName in cpnAvailablePorts)
            {
                // One SerialPort object is reused, renamed and reopened for each candidate.
                cpnPort.PortName = portName;

                // Only need to test ports that aren't already open
                if (!cpnPort.IsOpen)
                {

                    try { cpnPort.Open(); }
                    catch (IOException) { continue; }
                    catch (UnauthorizedAccessException) { continue; }

                    cpnPort.DiscardInBuffer();
                    cpnPort.DiscardOutBuffer();

                    // The loop bound is iSleepTimeInMSToAwaitMessageReplyFromCoordinator, and each
                    // wait below sleeps for iMaxNumberOfTimesToRepeatEEPROMcommands milliseconds.
                    for (int tries = 0; tries < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; tries++)
                    {

                        cpnPort.Write(new byte[] { 0xff }, 0, 1);

                        Thread.Sleep(iMaxNumberOfTimesToRepeatEEPROMcommands);

                        // Only a reply of exactly one byte counts; if nothing or several bytes
                        // arrived, the ping is resent on the next try.
                        if (cpnPort.BytesToRead == 1)
                        {

                            byte[] Ping_backPacket = new byte[1];

                            cpnPort.Read(Ping_backPacket, 0, Ping_backPacket.Length);

                            // A single byte other than 255 is treated as no answer, and the ping
                            // is retried.
                            if (Ping_backPacket[0] != 255) continue;

                            byte[] SendInfo = new byte[] { 3, 0, 14, 0, 0, 186 };

                            cpnPort.Write(SendInfo, 0, SendInfo.Length);

                            Thread.Sleep(iMaxNumberOfTimesToRepeatEEPROMcommands);

                            // The buffer is sized to whatever bytes have arrived, so a short or
                            // long reply fails the length check below.
                            byte[] readBuffer = new byte[cpnPort.BytesToRead];

                            cpnPort.Read(readBuffer, 0, readBuffer.Length);

                            // From here on any mismatch ends the tries for this port without
                            // adding it.
                            if (readBuffer.Length != 4) break;

                            if (readBuffer[0] != 14) break;

                            byte i = 0;

                            byte j = 0;

                            int crc = 0;

                            // Right-shifting CRC-8 over the first three reply bytes, XOR-ing in
                            // 0x8C when the low bit is set. Example: the first byte 14 alone gives
                            // 7, 0x8F, 0xCB, 0xE9, 0xF8, 0x7C, 0x3E, then 0x1F after its eight
                            // shifts.
                            for (j = 0; j < 3; j++)
                            {
                                crc = crc ^ readBuffer[j];

                                for (i = 0; i < 8; i++)
                                {
                                    if ((crc & 0x01) == 1)
                                    {
                                        crc = (crc >> 1) ^ 0x8C;
                                    }
                                    else
                                    {
                                        crc = crc >> 1;
                                    }
                                }
                            }

                            // The fourth reply byte must equal the computed CRC.
                            if (crc != readBuffer[3]) break;

                            cpnResult.Add(portName);

                            break;
                        }
                    }

                    // Each port that was opened is closed again before the next candidate, whether
                    // or not it answered.
                    cpnPort.Close();
                }
            }

            return cpnResult.ToArray();
        }
    }
}
