using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Where a sensor sits in the sensor chain: its node (0 is the base, counting outward along the
    /// machine) and its branch on that node. On the wire it is one byte, the branch in the high
    /// nibble and the node in the low nibble, so (3, 1) is 0x13.
    /// </summary>
    public struct SensorSystemPosition : IEquatable<SensorSystemPosition>
    {
        private readonly byte value;

        /// <summary>The base sensor, node 0 on branch 0.</summary>
        public static readonly SensorSystemPosition Base = new SensorSystemPosition(0, 0);

        /// <summary>Marks a sensor that has no position yet.</summary>
        public static readonly SensorSystemPosition None = new SensorSystemPosition(0xFE);

        /// <summary>Addresses every sensor on the chain at once.</summary>
        public static readonly SensorSystemPosition Broadcast = new SensorSystemPosition(0xFF);

        public SensorSystemPosition(byte value)
        {
            this.value = value;
        }

        public SensorSystemPosition(byte node, byte branch)
        {
            value = (byte)(((branch & 0x0F) << 4) | (node & 0x0F));
        }

        public byte Node => (byte)(value & 0x0F);

        public byte Branch => (byte)(value >> 4);

        /// <summary>The wire byte.</summary>
        public byte Value => value;

        public bool Equals(SensorSystemPosition other) => value == other.value;

        public override bool Equals(object obj) => obj is SensorSystemPosition other && Equals(other);

        public override int GetHashCode() => value;

        public static bool operator ==(SensorSystemPosition left, SensorSystemPosition right) => left.value == right.value;

        public static bool operator !=(SensorSystemPosition left, SensorSystemPosition right) => left.value != right.value;

        /// <summary>"node:branch", the form the program stores sensor positions in, e.g. "3:1".</summary>
        public override string ToString() => $"{Node}:{Branch}";
    }
}
