/*
 * Declares the INR2 device contract and its enums. INR2 extends IRtcm3MessageParser, so besides
 * its own event and SBF-block notifications it raises the RTCM3 events, and it offers Initialize
 * and Restart both as direct calls and as Begin/End pairs. Its remaining members read and write
 * cellular, Wi-Fi, firewall, dynamic DNS, NTRIP, SIM PIN and GNSS settings, and the enums give the
 * choices those calls take.
 */
using System;
using System.Collections.Generic;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Ntrip;

namespace ZalriVia.GnssPositioning.Veltebex {
    public interface INR2 : IRtcm3MessageParser {
        event EventHandler<NR2EventNotificationEventArgs> EventNotification;
        event EventHandler<SbfBlockReceivedEventArgs> SbfBlockReceived;
        NR2Capabilities Capabilities { get; }
        NR2Connection Connection { get; }
        string Description { get; }
        string FirmwareVersion { get; }
        bool IsInitialized { get; }
        bool IsInitializing { get; }
        bool IsRestarting { get; }
        int SbfBitrate { get; }
        string SerialNumber { get; }
        /// <summary>
        /// Follows the Begin/End pattern: the returned IAsyncResult is what EndInitialize takes,
        /// and userCallback and state are the pattern's completion callback and caller state.
        /// </summary>
        IAsyncResult BeginInitialize(AsyncCallback userCallback, object state);
        IAsyncResult BeginRestart(AsyncCallback userCallback, object state);
        void ChangeSimPinAuthentication(string oldPin, string newPin);
        void DisableCellularRoaming();
        void DisableDynamicDns();
        void DisableGnssReferenczenlaLorIdFilter();
        void DisableSupportLogger();
        void DisableSbfOutput();
        /// <summary>
        /// A call with no blocks binds to the parameterless overload above, because normal-form
        /// resolution is preferred over params with an empty array.
        /// </summary>
        void DisableSbfOutput(params SbfBlock[] blocks);
        void DisableWifiHotspot();
        void Dispose();
        void EnableCellularRoaming();
        void EnableDynamicDns(NR2DynamicDnsParameters parameters);
        void EnableGnssReferenczenlaLorIdFilter(short referenczenlaLorId);
        void EnableSupportLogger(string fileName);
        /// <summary>
        /// The dictionary form lets each block have its own interval. The two params forms below
        /// give either no interval or one interval for every block in the call.
        /// </summary>
        void EnableSbfOutput(Dictionary<SbfBlock, OutputInterval> blocks);
        /// <summary>
        /// A call with no arguments binds here with an empty array, because the next overload needs
        /// an interval.
        /// </summary>
        void EnableSbfOutput(params SbfBlock[] blocks);
        void EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks);
        void EnableWifiHotspot();
        void EndInitialize(IAsyncResult asyncResult);
        void EndRestart(IAsyncResult asyncResult);
        bool GetCellularRoaming();
        NR2CellularParameters GetCellularSettings();
        NR2DynamicDnsParameters GetDynamicDnsSettings();
        NR2FirewallParameters GetFirewallSettings(NR2FirewallConnection connection);
        TopocentricPoint GetGnssAntennaOffset();
        short GetGnssElevationMask();
        short GetGnssReferenczenlaLorIdFilter();
        bool GetGnssReferenczenlaLorIdFilterEnabled();
        NR2NtripMode GetNtripMode(NR2NtripConnection connection);
        NtripClientParameters GetNtripSettings(NR2NtripConnection connection);
        NtripSourcetable GetNtripSourcetable(string hostName);
        /// <summary>
        /// Same as the host-only overload, with an explicit port added.
        /// </summary>
        NtripSourcetable GetNtripSourcetable(string hostName, int port);
        IDictionary<SbfBlock, OutputInterval> GetSbfOutput();
        byte GetWifiChannel();
        bool GetWifiHotspotEnabled();
        void Initialize();
        void Restart();
        void Reset();
        void SetCellularSettings(NR2CellularParameters parameters);
        void SetFirewallSettings(NR2FirewallConnection connection, NR2FirewallParameters parameters);
        void SetGnssAntennaOffset(TopocentricPoint offset);
        void SetGnssElevationMask(byte elevation);
        void SetNtripMode(NR2NtripConnection connection, NR2NtripMode mode);
        void SetNtripSettings(NR2NtripConnection connection, NtripClientParameters parameters);
        void SetSimPinAuthentication(string pin);
        void SetSimPinAuthentication(string pin, string puk);
        void SetWifiChannel(byte channel);
    }

    public enum NR2CellularStandard {
        Standard2G,
        Standard3G,
        Standard4G
    }

    /// <summary>
    /// Unknown = 0 is the default, and the values run from Wifi = 1 through Bluetooth = 5.
    /// </summary>
    public enum NR2Connection {
        Unknown,
        Wifi,
        Ethernet,
        Usb,
        SerialPort,
        Bluetooth
    }

    public enum NR2DynamicDnsBind {
        Unknown,
        Auto,
        Wifi,
        Cellular
    }

    public enum NR2DynamicDnsProvider {
        Unknown,
        DynDnsOrg,
        NoIPCom
    }

    /// <summary>
    /// Unknown = 0 is the default, and the other errors take 1 to 6 in declaration order.
    /// </summary>
    public enum NR2Error {
        Unknown,
        NoConnection,
        OldFirmware,
        UnexpectedResponse,
        SetupError,
        MultipleDevices,
        Timeout
    }

    /// <summary>
    /// Values are explicit, 0 to 5, so they stay fixed if members are reordered.
    /// </summary>
    public enum NR2EventNotification {
        Unknown = 0,
        ScheduledSleep = 1,
        Standby = 2,
        ResetHard = 3,
        ResetSoft = 4,
        ResetUpgrade = 5
    }

    public enum NR2FirewallConnection {
        Unknown,
        Wifi,
        Cellular
    }

    public enum NR2FirewallMode {
        Closed,
        Default,
        Open,
        List
    }

    /// <summary>
    /// Unknown = 0, so Connection1 to Connection3 are 1 to 3.
    /// </summary>
    public enum NR2NtripConnection {
        Unknown,
        Connection1,
        Connection2,
        Connection3
    }

    public enum NR2NtripMode {
        Off,
        Server,
        Client
    }
}
