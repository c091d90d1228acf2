using System;
using System.Linq;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// The temperatures of the rover's components, in degrees Celsius. On the 2ST motherboard the
    /// controller's raw reply is kept in <see cref="Data"/>.
    /// </summary>
    public sealed class GnssRoverTemperatures
    {
        internal GnssRoverTemperatures(float gnssReceiver, sbyte cellularModule, sbyte uhfRadio)
            : this(new byte[0], gnssReceiver, cellularModule)
        {
            UhfRadio = uhfRadio;
        }

        internal GnssRoverTemperatures(byte[] data)
            : this(data, float.NaN, 0)
        {
        }

        internal GnssRoverTemperatures(byte[] data, float gnssReceiver, sbyte cellularModule)
        {
            Data = data;
            GnssReceiver = gnssReceiver;
            CellularModule = cellularModule;
            UhfRadio = float.NaN;
        }

        internal byte[] Data { get; }

        public float GnssReceiver { get; }

        public float CellularModule { get; }

        public float UhfRadio { get; }

        /// <summary>Gets the highest of the known temperatures.</summary>
        public float Maximum => new[] { GnssReceiver, CellularModule, UhfRadio }.Where(t => !float.IsNaN(t)).DefaultIfEmpty(float.NaN).Max();
    }

    /// <summary>
    /// The supply voltages of the rover. On the 2ST motherboard the controller's raw reply is kept
    /// in <see cref="Data"/>.
    /// </summary>
    public sealed class GnssRoverVoltages
    {
        internal GnssRoverVoltages(float supply)
        {
            Supply = supply;
            Data = new byte[0];
        }

        internal GnssRoverVoltages(byte[] data, bool ambientLightExceedsMaximum)
        {
            Supply = float.NaN;
            Data = data;
            AmbientLightExceedsMaximum = ambientLightExceedsMaximum;
        }

        internal byte[] Data { get; }

        /// <summary>Gets the supply voltage measured by the cellular module, in volts.</summary>
        public float Supply { get; }

        public bool AmbientLightExceedsMaximum { get; }
    }
}
