using System;

namespace ZalriVia.GnssPositioning.UhfRadio
{
    /// <summary>
    /// A UHF radio modem of the rover that receives differential corrections.
    /// </summary>
    internal interface IUhfRadio : IGnssRoverComponent, IDisposable
    {
        UhfRadioCapabilities Capabilities { get; }

        UhfRadioParameters GetParameters();

        /// <summary>Gets the received signal strength in dBm.</summary>
        short GetReceivedSignalStrength();

        /// <summary>Gets the temperature in degrees Celsius.</summary>
        sbyte GetTemperature();

        void Reset();

        void SetParameters(UhfRadioParameters parameters);
    }

    /// <summary>Interface of a radio: correction data, or its command interface.</summary>
    internal enum InterfaceMode
    {
        Data,
        Maintenance
    }

    /// <summary>Supported firmware of the ArWest radio, in the order of its list of supported versions.</summary>
    internal enum ArwestFirmware
    {
        v1_8_Rev_15_B6,
        v1_8_Rev_15_B8,
        v1_8_Rev_15_B12,
        v1_8_Rev_15_B13
    }

    /// <summary>TTL outputs of the ArWest radio.</summary>
    internal enum ArwestOutput
    {
        TtlOutput1,
        TtlOutput2
    }
}
