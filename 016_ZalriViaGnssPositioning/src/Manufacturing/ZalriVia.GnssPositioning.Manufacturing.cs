using ZalriVia.GnssPositioning.Cmr;
using ZalriVia.GnssPositioning.CellularModule;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Manufacturing {
    /// <summary>
    /// PreserveAlmanac is zero and therefore the default value of this enum.
    /// </summary>
    public enum ClearNvramMode {
        PreserveAlmanac,
        ClearAlmanac
    }

    public enum ComputerVoltage {
        Unknown,
        Voltage12,
        Voltage24
    }
}
