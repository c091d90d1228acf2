namespace ZalriVia.GnssPositioning.UmtsModule
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Ports;
    using ZalriVia.GnssPositioning.DifferentialCorrections;
    using ZalriVia.GnssPositioning.GnssReceiver;

    /// <summary>ME, SMSC modes.</summary>
    [Flags]
    internal enum NetworkSelectionModes
    {
        /// <summary>Automatic mode.</summary>
        Automatic = 1,

        /// <summary>Manual mode.</summary>
        Manual = 2,

        /// <summary>Deregister.</summary>
        Deregister = 4,

        /// <summary>Set format.</summary>
        SetFormat = 8,

        /// <summary>Manual, automatic mode.</summary>
        ManualAutomatic = 16
    }

    /// <summary>Network operator name format.</summary>
    internal enum NetworkOperatorNameFormat : byte
    {
        /// <summary>Long alpha numeric format.</summary>
        Long,

        /// <summary>Short alpha numeric format.</summary>
        Short,

        /// <summary>Numeric format.</summary>
        Numeric,

        /// <summary>Unknown, report only.</summary>
        Unknown = 255
    }

    /// <summary>Supported network operator name formats.</summary>
    [Flags]
    internal enum NetworkSelectionFormats
    {
        /// <summary>Long alpha numeric format.</summary>
        Long = 1,

        /// <summary>Short alphanumeric format.</summary>
        Short = 2,

        /// <summary>Numeric format.</summary>
        Numeric = 4
    }
}
