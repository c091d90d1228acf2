/*
 * Decodes an auxiliary antenna record from a stored byte array. Byte 0 counts satellites, byte 1
 * carries the error, byte 2 the ambiguity flag and byte 3 the antenna, followed by six doubles for
 * the baseline and its velocity. Delta and Velocity both check Error first, so a record reporting
 * any error returns NaN components instead of the stored doubles.
 */
using System;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct AuxAntPosition : IEquatable<AuxAntPosition>
    {
        private readonly byte[] data;

        internal AuxAntPosition(byte[] data)
        {
            this.data = data;
        }

        public GnssRoverAntenna AuxiliaryAntennaId => (GnssRoverAntenna)data[3];

        /// <summary>
        /// The components are doubles at offsets 4, 12 and 20, and Velocity reads its last double
        /// at offset 44, so a complete record is at least 52 bytes.
        /// </summary>
        public TopocentricPoint Delta => Error == AttitudeError.None
                                             ? new TopocentricPoint((Length)BitConverter.ToDouble(data, 4),
                                                                    (Length)BitConverter.ToDouble(data, 12),
                                                                    (Length)BitConverter.ToDouble(data, 20))
                                             : new TopocentricPoint((Length)Double.NaN, (Length)Double.NaN, (Length)Double.NaN);

        /// <summary>
        /// Only the low two bits of byte 1 are used; the rest of that byte is ignored.
        /// </summary>
        public AttitudeError Error => (AttitudeError)(data[1] & 0x03);

        /// <summary>
        /// True only when byte 2 is zero; any nonzero value counts as not fixed.
        /// </summary>
        public bool FixedAmbiguities => data[2] == 0;

        public byte NumberOfSatelliteVehicles => data[0];

        public TopocentricPoint Velocity => Error == AttitudeError.None
                                                ? new TopocentricPoint((Length)BitConverter.ToDouble(data, 28),
                                                                       (Length)BitConverter.ToDouble(data, 36),
                                                                       (Length)BitConverter.ToDouble(data, 44))
                                                : new TopocentricPoint((Length)Double.NaN, (Length)Double.NaN, (Length)Double.NaN);

        public static bool operator ==(AuxAntPosition left, AuxAntPosition right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(AuxAntPosition left, AuxAntPosition right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is AuxAntPosition && Equals((AuxAntPosition)obj);
        }

        public bool Equals(AuxAntPosition other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
