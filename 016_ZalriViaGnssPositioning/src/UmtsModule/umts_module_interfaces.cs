namespace ZalriVia.GnssPositioning.UmtsModule
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO.Ports;

    /// <summary>A serial port used to communicate with the module.</summary>
    internal interface ISerialPort : IDisposable
    {
        /// <summary>Gets the port name.</summary>
        /// <value>The port name.</value>
        string PortName { get; }

        /// <summary>Sets the handshaking protocol.</summary>
        /// <value>The handshaking protocol.</value>
        Handshake Handshake { set; }

        /// <summary>Sets the line termination.</summary>
        /// <value>The line termination.</value>
        string NewLine { set; }

        /// <summary>Sets the read timeout in milliseconds.</summary>
        /// <value>The read timeout.</value>
        int ReadTimeout { set; }

        /// <summary>Sets the write timeout in milliseconds.</summary>
        /// <value>The write timeout.</value>
        int WriteTimeout { set; }

        /// <summary>Gets the number of bytes in the receive buffer.</summary>
        /// <value>The number of bytes to read.</value>
        int BytesToRead { get; }

        /// <summary>Gets a value indicating whether the port is open.</summary>
        /// <value>True if the port is open; false otherwise.</value>
        bool IsOpen { get; }

        /// <summary>Opens the port.</summary>
        void Open();

        /// <summary>Tries to open the port.</summary>
        /// <returns>True if the port was opened; false otherwise.</returns>
        bool TryOpen();

        /// <summary>Discards the receive buffer.</summary>
        void DiscardInBuffer();

        /// <summary>Discards the transmit buffer.</summary>
        void DiscardOutBuffer();

        /// <summary>Writes a line.</summary>
        /// <param name="text">The text to write.</param>
        void WriteLine(string text);

        /// <summary>Reads a line.</summary>
        /// <returns>The line read.</returns>
        string ReadLine();

        /// <summary>Reads a byte.</summary>
        /// <returns>The byte read.</returns>
        int ReadByte();

        /// <summary>Closes the port.</summary>
        void Close();
    }

    /// <summary>A cellular module of the rover.</summary>
    internal interface IUmtsModule : IGnssRoverComponent
    {
        /// <summary>Gets the application revision.</summary>
        /// <value>The application revision.</value>
        string ApplicationRevision { get; }

        /// <summary>Gets the module capabilities.</summary>
        /// <value>The module capabilities.</value>
        UmtsModuleCapabilities Capabilities { get; }

        /// <summary>Gets the SIM card identifier.</summary>
        /// <value>The SIM card identifier.</value>
        string IccId { get; }

        /// <summary>Gets the international mobile subscriber identity.</summary>
        /// <value>The subscriber identity.</value>
        string Imsi { get; }

        /// <summary>Gets the home network identity.</summary>
        /// <value>The home network identity.</value>
        UmtsNetworkIdentity HomeNetworkIdentity { get; }

        /// <summary>Gets the own numbers.</summary>
        /// <value>The own numbers.</value>
        ReadOnlyCollection<string> OwnNumbers { get; }

        /// <summary>Gets the PIN authentication status.</summary>
        /// <value>The PIN authentication status.</value>
        UmtsPinAuthentication PinAuthentication { get; }

        /// <summary>Gets the port name.</summary>
        /// <value>The port name.</value>
        string PortName { get; }

        /// <summary>Changes the PIN.</summary>
        /// <param name="oldPin">The old PIN.</param>
        /// <param name="newPin">The new PIN.</param>
        void ChangePinAuthentication(string oldPin, string newPin);

        /// <summary>Releases the module.</summary>
        void Dispose();

        /// <summary>Disables PIN authentication.</summary>
        /// <param name="pin">The PIN.</param>
        void DisablePinAuthentication(string pin);

        /// <summary>Enables automatic network selection.</summary>
        void EnableAutomaticNetworkSelection();

        /// <summary>Enables PIN authentication.</summary>
        /// <param name="pin">The PIN.</param>
        void EnablePinAuthentication(string pin);

        /// <summary>Restores the factory defaults.</summary>
        void FactoryDefaults();

        /// <summary>Gets the GPRS network registration.</summary>
        /// <returns>The GPRS network registration.</returns>
        UmtsNetworkRegistration GetGprsNetworkRegistration();

        /// <summary>Gets the language preference.</summary>
        /// <returns>The preferred languages.</returns>
        ReadOnlyCollection<CultureInfo> GetLanguagePreference();

        /// <summary>Gets the current network information.</summary>
        /// <returns>The current network.</returns>
        UmtsCurrentNetwork GetNetworkInformation();

        /// <summary>Gets the network registration.</summary>
        /// <returns>The network registration.</returns>
        UmtsNetworkRegistration GetNetworkRegistration();

        /// <summary>Gets the available networks.</summary>
        /// <returns>The networks.</returns>
        UmtsNetworkCollection GetNetworks();

        /// <summary>Gets the serving cell.</summary>
        /// <returns>The serving cell information.</returns>
        UmtsCellInformation GetServingCell();

        /// <summary>Gets the operator name.</summary>
        /// <returns>The operator name.</returns>
        string GetOperatorName();

        /// <summary>Gets the packet data protocol context.</summary>
        /// <returns>The packet data protocol context.</returns>
        PacketDataProtocolContext GetPacketDataProtocolContext();

        /// <summary>Gets the packet switched status indication.</summary>
        /// <returns>The packet switched status.</returns>
        UmtsPacketSwitchedStatusIndication GetPacketSwitchedStatusIndication();

        /// <summary>Gets the PIN authentication counters.</summary>
        /// <returns>The PIN authentication counters.</returns>
        UmtsPinAuthenticationCounters GetPinAuthenticationCounters();

        /// <summary>Gets whether PIN authentication is enabled.</summary>
        /// <returns>True if PIN authentication is enabled; false otherwise.</returns>
        bool GetPinAuthenticationEnabled();

        /// <summary>Gets the received signal strength.</summary>
        /// <returns>The received signal strength.</returns>
        short GetReceivedSignalStrength();

        /// <summary>Gets the service provider name.</summary>
        /// <returns>The service provider name.</returns>
        string GetServiceProviderName();

        /// <summary>Gets the SIM applications.</summary>
        /// <returns>The SIM applications.</returns>
        ReadOnlyCollection<UmtsSimApplication> GetSimApplications();

        /// <summary>Gets the network location stored on the SIM.</summary>
        /// <returns>The network location.</returns>
        UmtsNetworkLocation GetSimNetworkLocation();

        /// <summary>Gets the SIM status.</summary>
        /// <returns>The SIM status.</returns>
        UmtsSimStatus GetSimStatus();

        /// <summary>Gets the module temperature.</summary>
        /// <returns>The temperature.</returns>
        sbyte GetTemperature();

        /// <summary>Gets the module date and time.</summary>
        /// <returns>The date and time.</returns>
        DateTime GetDateTime();

        /// <summary>Gets the time zone.</summary>
        /// <returns>The time zone offset.</returns>
        TimeSpan GetTimeZone();

        /// <summary>Resets the module.</summary>
        void Reset();

        /// <summary>Selects a network.</summary>
        /// <param name="network">The network.</param>
        void SelectNetwork(UmtsNetwork network);

        /// <summary>Sets the packet data protocol context.</summary>
        /// <param name="packetDataProtocolContext">The packet data protocol context.</param>
        void SetPacketDataProtocolContext(PacketDataProtocolContext packetDataProtocolContext);

        /// <summary>Sets the PIN using the PUK.</summary>
        /// <param name="pin">The PIN.</param>
        /// <param name="puk">The PUK.</param>
        /// <returns>True if the PIN was set; false otherwise.</returns>
        bool SetPinAuthentication(string pin, string puk);
    }
}
