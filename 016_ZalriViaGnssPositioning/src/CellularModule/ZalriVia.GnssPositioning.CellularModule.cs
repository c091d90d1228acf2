/*
 * Declares the types used to drive a cellular modem: byte-backed pin and pin-direction enums,
 * enums for interface allocation, LED behavior and operator-name format, two flag enums for
 * network selection, and the ICellularModule contract. ICellularModule adds SIM identity, PIN
 * handling, network registration, packet-data context, clock and power calls on top of
 * IGnssRoverComponent, so an implementation must also supply that interface's initialization and
 * firmware members.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.CellularModule {
    /// <summary>
    /// Byte-backed: Adc1 = 0 and Adc2 = 1, while Unknown = 255 sits at the top of the byte range,
    /// clear of any index that counts up from zero.
    /// </summary>
    internal enum AdcPin: byte {
        Adc1,
        Adc2,
        Unknown = Byte.MaxValue
    }

    internal enum CinterionInterface {
        Unknown,
        Modem,
        Application
    }

    /// <summary>
    /// Values start at 1, so the default value of this enum is 0 and matches no member.
    /// </summary>
    internal enum CinterionInterfaceAllocation {
        Basic = 1,
        Uart = 2,
        Usb = 3,
        Mixed = 4,
        Nmea = 5,
        CdcAcm = 6
    }

    internal enum GpioPin: byte {
        Gpio1,
        Gpio2,
        Gpio3,
        Gpio4,
        Gpio5,
        Gpio6,
        Gpio7,
        Gpio8,
        Gpio9,
        Gpio10
    }

    /// <summary>
    /// Input = 0 and Output = 1, with Disabled = 255 kept apart at the top of the byte range.
    /// </summary>
    internal enum GpioPinDirection: byte {
        Input = 0,        
        Output = 1,    
        Disabled = 255
    }

    /// <summary>
    /// Dispose is declared here rather than inherited from IDisposable, so a variable typed as this
    /// interface cannot appear in a using statement and Dispose has to be called explicitly.
    /// </summary>
    internal interface ICellularModule: IGnssRoverComponent {
        CellularModuleCapabilities Capabilities { get; }
        String IccId { get; }
        String Imsi { get; }
        CellularNetworkIdentity HomeNetworkIdentity { get; }
        ICollection<String> OwnNumbers { get; }
        SimPinAuthentication PinAuthentication { get; }
        String PortName { get; }
        void ChangePinAuthentication(String oldPin, String newPin);
        void DisconnectFromNetwork();
        void Dispose();
        void DisableSimPinAuthentication(String pin);
        void EnableAutomaticNetworkSelection();
        void EnableSimPinAuthentication(String pin);
        void FactoryDefaults();
        CellularNetworkRegistration GetGprsNetworkRegistration();
        ICollection<CultureInfo> GetLanguagePreference();
        CellularCurrentNetwork GetNetworkInformation();
        CellularNetworkRegistration GetNetworkRegistration();
        CellularNetworkCollection GetNetworks();
        CellularCellInformation GetServingCell();
        String GetOperatorName();
        PacketDataProtocolContext GetPacketDataProtocolContext();        
        AuthenticationParameters GetAuthenticationParameters();                
        CellularPacketSwitchedStatusIndication GetPacketSwitchedStatusIndication();
        SimPinAuthenticationCounters GetPinAuthenticationCounters();
        Boolean GetIsSimPinAuthenticationEnabled();
        Int16 GetReceivedSignalStrength();
        String GetServiceProviderName();
        ICollection<SimApplication> GetSimApplications();
        SimNetworkLocation GetSimNetworkLocation();
        SimStatus GetSimStatus();
        SByte GetTemperature();
        DateTime GetDateTime();
        TimeSpan GetTimeZone();
        Boolean GetIsFullPowerGsmEnabled();
        void EnableFullPowerGsm();
        void DisableFullPowerGsm();
        TimeSpan GetDaylightSavingTimeDelta();
        Boolean GetIsAntennaDiversityEnabled();
        void DisableAntennaDiversity();
        void Reinitialize();
        void Reset();
        void SelectNetwork(CellularNetwork network);
        void SetPacketDataProtocolContext(PacketDataProtocolContext packetDataProtocolContext);
        void SetAuthenticationParameters(AuthenticationParameters parameters);
        Boolean SetPinAuthentication(String pin, String puk);
        SimPhase GetSimPhase();
    }

    internal enum LedFeatureMode: byte {
        Disabled,
        On,
        Flash
    }

    internal enum NetworkOperatorNameFormat: byte {
        Long,            
        Short,        
        Numeric,           
        Unknown = 255
    }

    /// <summary>
    /// Each format is its own bit, so several combine in one value: Long | Numeric is 5, and
    /// HasFlag(Short) on that value is false.
    /// </summary>
    [Flags]
    internal enum NetworkSelectionFormats {
        Long    = 1,
        Short   = 2,
        Numeric = 4
    }

    /// <summary>
    /// There is one bit per mode, from Automatic = 1 up to ManualAutomatic = 16. A combined value
    /// such as Automatic | SetFormat is 9, and 0 means no mode is set.
    /// </summary>
    [Flags]
    internal enum NetworkSelectionModes {
        Automatic        =  1,
        Manual           =  2,
        Deregister       =  4,
        SetFormat        =  8, 
        ManualAutomatic  = 16
    }
}
