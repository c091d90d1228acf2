using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Threading;

namespace ZalriVia.GnssPositioning.Veltebex
{
    /// <summary>
    /// Manages a GNSS Rover <see cref="Veltebex"/> power board using the <see href="http://veltebex.trimble.com/api/resources/VeltebexMotherboardProtocolRev1.01.pdf">Veltebex Motherboard Protocol Rev.
    /// 1.01</see> specification.
    /// </summary>
    internal class PowerBoard : IDisposable
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerBoard"/> class.
        /// </summary>
        /// <param name="serialPort">Communications link (see EIA-232-F) for serial transmission of ASCII data.</param>
        public PowerBoard(SerialPort serialPort)
        {
            // The port is neither opened nor disposed by this class. Dispose releases only the log
            // writer, so the caller keeps ownership of the port.
            this.serialPort = serialPort;
            logWriter = new LogWriter(GetType().Name, true);
        }

        ~PowerBoard()
        {
            Dispose(false);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Releases the resources used by the <see cref="PowerBoard"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Read mimic of the specified battery's http://veltebex.trimble.com/api/resources/UmtsProtocolRev_1.01.pdf. Re: Page 18.
        /// </summary>
        /// <param name="battery">Battery.</param>
        /// <returns>The <see cref="FuelGauge"/>.</returns>
        /// <exception cref="GnssRoverException">No complete response was received in time.</exception>
        public FuelGauge GetFuelGaugeInformation(Battery battery)
        {
            // A Battery value not listed below leaves '\0' in the command. CompartmentA sends
            // "#BAFG".
            char letter = '\0';
            switch (battery)
            {
                case Battery.CompartmentA:
                    letter = 'A';
                    break;
                case Battery.CompartmentB:
                    letter = 'B';
                    break;
                case Battery.ExternalBattery:
                    letter = 'E';
                    break;
            }
            string response = Command("#B" + letter + "FG");
            return new FuelGauge(response);
        }

        /// <summary>
        /// Mimic of the http://veltebex.trimble.com/api/resources/UmtsProtocolRev_1.01.pdf. Re: Page 7.
        /// </summary>
        /// <param name="value"><c>true</c> for on; <c>false</c> for off.</param>
        /// <returns><c>true</c> if successful; <c>false</c> on error.</returns>
        /// <exception cref="GnssRoverException">No complete response was received in time.</exception>
        public bool SetPowerOn(bool value)
        {
            // For example, true sends "#PSPO,1" and succeeds only on the exact reply "@PS,1". Any
            // other complete reply returns false rather than throwing.
            string setPowerOn = "#PSPO," + (value ? "1" : "0");
            string response = Command(setPowerOn);
            return response == "@PS," + (value ? "1" : "0");
        }

        #endregion

        #region Private Methods

        private string Command(string command)
        {
            // The terminator is written explicitly rather than taken from the port's NewLine, and
            // the reply must also end in "\n".
            serialPort.Write(command + "\n");
            logWriter.WriteLine(command);
            // The 5-second deadline covers the whole exchange. Polling every 50 ms allows about
            // 100 reads, and the text is accumulated because ReadExisting returns only what has
            // arrived so far.
            HighResolutionTimer timer = new HighResolutionTimer(defaultTimeout);
            string response = string.Empty;
            do
            {
                // Make sure we don't chew CPU.
                Thread.Sleep(50);
                if (serialPort.BytesToRead > 0)
                {
                    response += serialPort.ReadExisting();
                    // Only the end of the accumulated text is checked, and exactly one character
                    // is stripped. A reply ending "\r\n" keeps its "\r", and earlier lines in the
                    // same buffer are returned too.
                    if (response.EndsWith("\n", StringComparison.Ordinal))
                    {
                        logWriter.WriteLine(response.Substring(0, response.Length - 1));
                        return response.Substring(0, response.Length - 1);
                    }
                }

                // Break out of our waiting loop if we've reached our default timeout condition.
            }
            while (!timer.Alarm);
            // Text received without a final newline is discarded when the deadline passes.
            throw new GnssRoverException("Unexpected response to command.", GnssRoverComponent.Motherboard, command);
        }

        /// <summary>
        /// Releases unmanaged and optionally releases managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (disposed)
            { // Avoid multiple calls.
                
                return;
            }
            // The log writer is disposed on both paths, including from the finalizer.
            logWriter.Dispose();
            // Drop the log writer reference when called from the finalizer.
            if (!disposing)
            {
                logWriter = null;
            }
            disposed = true;
        }

        #endregion
        #region Private Fields

        // Dispose flag.
        private bool disposed = false;
        /// <summary>
        /// This value is static, so every PowerBoard shares the same deadline.
        /// </summary>
        private static TimeSpan defaultTimeout = TimeSpan.FromSeconds(5);
        private SerialPort serialPort;

        private LogWriter logWriter = null;

        #endregion
    }
}
