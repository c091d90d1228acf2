/*
 * Declares NVRAM-clear modes and a voltage enum in which FiveVolt and Boost alias Voltage12 (1)
 * and Voltage24 (2).
 */
using ZalriVia.GnssPositioning.Cmr;
using ZalriVia.GnssPositioning.CellularModule;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Manufacturing {
    public enum ClearNvramMode {
        PreserveAlmanac,
        ClearAlmanac,
        ClearAll
    }

    public enum ComputerVoltage {
        Unknown,
        Voltage12,
        Voltage24,
        FiveVolt = Voltage12,
        Boost = Voltage24
    }
}
