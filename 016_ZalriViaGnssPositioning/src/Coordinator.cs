namespace ZalriVia.GnssPositioning
{
    using ZalriVia.GnssPositioning.Motherboard;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Provides methods to communicate with the ZalriVia hardware.
    /// </summary>
    public static class Coordinator
    {
        /// <summary>
        /// Gets the port names assigned to the ZalriVia hardware.
        /// </summary>
        /// <returns>A read-only collection of port names.</returns>
        /// <remarks>
        /// <para>If no hardware can be found, then the collection will be empty. To avoid null reference
        /// exceptions, it is an empty instance of <see cref="ReadOnlyCollection{T}" /> that is returned.</para>
        /// <para>If there are more than one device connected to the computer, the radio is recognized by using protocol specific to the motherboard and
        /// then choose a motherboard based on number containing the radio.</para>
        /// </remarks>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate",
            Justification = "Method is depending on hardware access and may be time consuming.")]
        public static ReadOnlyCollection<string> GetPortNames()
        {
            // Collects the port name of every FT232R device carrying the ZalriVia USB id; each one
            // is probed below, since more than one may be attached.
            List<string> listOfAllPossiblePortUsbConnections = new List<string>();
            FtdiDeviceInformationCollection ftdiInformationHolder;

            try
            {
                // A Win32Exception from the FTDI driver query is treated as "no hardware", so the
                // method returns an empty collection instead of throwing.
                ftdiInformationHolder = Ftdi.GetDevices()[FtdiDeviceType.FT232R, ZalriViaUsbId.DefaultId];
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return new ReadOnlyCollection<string>(new string[0]);
            }

            foreach (FtdiDeviceInformation ftdiInfo in ftdiInformationHolder)
            {
                listOfAllPossiblePortUsbConnections.Add(ftdiInfo.PortName);
            }

            List<string> devicesConnected = new List<string>();
            foreach (string possibleConnectionPorts in listOfAllPossiblePortUsbConnections)
            {
                using (var portConn = new System.IO.Ports.SerialPort(possibleConnectionPorts, 38400))
                {
                    try
                    {
                        // A port that is already open or that cannot be opened is skipped without
                        // probing, so a busy port never appears in the result.
                        if (portConn.IsOpen || !portConn.TryOpen())
                        {
                            continue; // Try next port.
                        }
                        // Short 100 ms timeouts keep a silent port from stalling the scan; with
                        // ten attempts of 20 ms each, one port costs roughly 200 ms plus timeout
                        // time.
                        portConn.ReadTimeout = 100;
                        portConn.WriteTimeout = 100;
                        // Stale bytes are dropped first so that BytesToRead below counts only the
                        // reply to this probe.
                        portConn.DiscardInBuffer();
                        portConn.DiscardOutBuffer();

                        // Check if the motherboard is connected to the port.
                        int r;
                        const int TryCount = 10;
                        for (r = 0; r < TryCount; r++)
                        {
                            // The device is expected to echo the single byte 0xFF; exactly one
                            // byte must arrive, so noise or extra bytes count as no answer and the
                            // next attempt is made.
                            portConn.Write(new byte[] { 0xFF }, 0, 1);
                            System.Threading.Thread.Sleep(20);

                            byte[] answ;
                            // Check if device returns expected hard-coded answer for sending magic value.
                            if (portConn.BytesToRead == 1)
                            {
                                answ = new byte[portConn.BytesToRead];
                                portConn.Read(answ, 0, answ.Length);
                                if (answ[0] == 0xFF)
                                {
                                    // Ask for the software version.
                                    byte[] send23GDetails = new byte[] { 3, 0x00, 0x0E, 0x00, 0x00, 0xBA };
                                    // Waits 20 ms and then reads whatever has arrived; a reply
                                    // split across more time than this fails the length check and
                                    // the port is not added.
                                    portConn.Write(send23GDetails, 0, send23GDetails.Length);
                                    System.Threading.Thread.Sleep(20);

                                    byte[] replyBigdekotherboard = new byte[portConn.BytesToRead];
                                    portConn.Read(replyBigdekotherboard, 0, replyBigdekotherboard.Length);

                                    // A valid reply is exactly four bytes: a leading 0x0E, two
                                    // more bytes, and a checksum in the last byte.
                                    if (replyBigdekotherboard.Length == 4 && replyBigdekotherboard[0] == 0x0E) // Check if known answer returned
                                    {
                                        // Reflected CRC-8 over the first three reply bytes,
                                        // shifting right and XOR-ing with 0x8C whenever the low
                                        // bit is set; the result must equal the fourth byte.
                                        byte j = 0, k = 0;
                                        byte crc = 0;

                                        for (k = 0; k < 3; k++)
                                        {
                                            crc = (byte)(crc ^ replyBigdekotherboard[k]);
                                            for (j = 0; j < 8; j++)
                                            {
                                                if ((crc & 1) == 1)
                                                {
                                                    crc = (byte)((crc >> 1) ^ 0x8C);
                                                }
                                                else
                                                {
                                                    crc = (byte)(crc >> 1);
                                                }
                                            }
                                        }
                                        if (crc == replyBigdekotherboard[3])
                                        {
                                            devicesConnected.Add(portConn.PortName);
                                        }
                                    }
                                    // Probing stops after the first echo whether or not the
                                    // version reply checked out, so a bad reply is not retried.
                                    break; // Stop probing once the device has echoed the magic value.
                                }
                            }
                            else
                            {
                                portConn.DiscardInBuffer();
                            }
                        }
                    }
                    finally
                    {
                        portConn.Dispose();
                    }
                }
            }

            // Holds only ports that passed both the echo and the checksum; empty when none did.
            return new ReadOnlyCollection<string>(devicesConnected);
        }
    }

}
