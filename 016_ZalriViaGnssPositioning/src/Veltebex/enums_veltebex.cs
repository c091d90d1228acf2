namespace ZalriVia.GnssPositioning.Veltebex
{
    using System.Diagnostics.CodeAnalysis;

    #region ntrip_caster_client

    /// <summary>Battery status.</summary>
    public enum BatteryStatus
    {
        /// <summary>Not present.</summary>
        NotPresent,

        /// <summary>Discharging.</summary>
        Discharging,

        /// <summary>Standby.</summary>
        Standby,

        /// <summary>Empty.</summary>
        Empty
    }

    /// <summary>Battery identifiers.</summary>
    public enum Battery
    {
        /// <summary>Battery compartment A.</summary>
        CompartmentA,

        /// <summary>Battery compartment B.</summary>
        CompartmentB,

        /// <summary>External battery.</summary>
        ExternalBattery,
    }

    /// <summary>Differential corrections source.</summary>
    public enum DifferentialCorrectionsSource
    {
        /// <summary>Disabled.</summary>
        Disabled,

        /// <summary>Internal radio.</summary>
        InternalRadio,

        /// <summary>Internal GSM.</summary>
        InternalGsm,

        /// <summary>External radio.</summary>
        ExternalRadio
    }

    /// <summary>Result for GSM identification.</summary>
    internal enum GsmIdentificationResult
    {
        /// <summary>Unkown error.</summary>
        UnkownError,

        /// <summary>Non-GSM module.</summary>
        UnknownGsm,
        
        /// <summary>SIM error.</summary>
        SimError,
        
        /// <summary>Ready.</summary>
        Ready
    }
    #endregion
}
