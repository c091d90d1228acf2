/*
 * Holds one battery reading for a rover, built from a raw byte payload decoded on demand, from
 * explicit flags and a voltage, or from fixed simulator values. Each getter checks the simulator
 * flag first, then whether a payload exists, and only then reads the bytes. Payload-backed
 * instances therefore ignore the stored voltage field. Equality and hashing combine all five
 * fields.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public readonly struct GnssRoverBatteryStatus : IEquatable<GnssRoverBatteryStatus>, IBatteryStatus
    {
        private readonly bool batteryFull;

        private readonly bool chargeError;

        private readonly float voltage;

        private readonly bool simulator;

        /// <summary>
        /// Every getter short-circuits on the simulator flag, so the other fields here are
        /// placeholders.
        /// </summary>
        internal GnssRoverBatteryStatus(bool simulator)
        {
            this.Data = null;
            this.batteryFull = false;
            this.chargeError = false;
            this.voltage = Single.NaN;
            this.simulator = simulator;
        }

        /// <summary>
        /// The flags stay false and the voltage stays NaN because the getters decode from the bytes
        /// instead.
        /// </summary>
        internal GnssRoverBatteryStatus(byte[] data)
        {
            this.Data = data;
            this.batteryFull = false;
            this.chargeError = false;
            this.voltage = Single.NaN;
            this.simulator = false;
        }

        internal GnssRoverBatteryStatus(byte[] data, bool batteryFull, bool chargeError)
        {
            this.Data = data;
            this.batteryFull = batteryFull;
            this.chargeError = chargeError;
            this.voltage = Single.NaN;
            this.simulator = false;
        }

        /// <summary>
        /// Without a payload, BatteryVoltage returns this voltage while StateOfCharge stays NaN.
        /// </summary>
        internal GnssRoverBatteryStatus(bool batteryFull, bool chargeError, float voltage)
        {
            this.Data = null;
            this.batteryFull = batteryFull;
            this.chargeError = chargeError;
            this.voltage = voltage;
            this.simulator = false;
        }

        public float StateOfCharge
        {
            get
            {
                if (this.simulator)
                {
                    return 0.98f;
                }
                else if (this.Data == null)
                {
                    return Single.NaN;
                }
                else
                {
                    byte[] data = this.Data;
                    // Reads a big-endian 16-bit value from bytes 2 and 3 in hundredths, so the
                    // payload needs at least four bytes: 0x27, 0x10 gives 10000, which becomes
                    // 100.
                    return ((data[2] << 8 | data[3]) / 100f);
                }
            }
        }

        public float BatteryVoltage
        {
            get
            {
                if (this.simulator)
                {
                    return 8.2f;
                }
                else if (this.Data == null)
                {
                    return this.voltage;
                }
                else
                {
                    byte[] data = this.Data;
                    // Reads a big-endian 16-bit value from bytes 0 and 1 and divides it by 500:
                    // 0x10, 0x04 gives 4100, which becomes 8.2.
                    return ((data[0] << 8 | data[1]) / 500f);
                }
            }
        }

        public bool BatteryFull
        {
            get
            {
                // A simulated status always reports full here and never reports an error in
                // ChargeError.
                return this.simulator || this.batteryFull;
            }
        }

        public bool ChargeError
        {
            get
            {
                return (!this.simulator && this.chargeError);
            }
        }

        internal static GnssRoverBatteryStatus SimulatedStatus
        {
            get { return new GnssRoverBatteryStatus(true); }
        }

        internal byte[] Data { get; }

        byte[] IBatteryStatus.Data => Data;

        public static bool operator ==(GnssRoverBatteryStatus left, GnssRoverBatteryStatus right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(GnssRoverBatteryStatus left, GnssRoverBatteryStatus right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return (obj is GnssRoverBatteryStatus) && this.Equals((GnssRoverBatteryStatus)obj);
        }

        public bool Equals(GnssRoverBatteryStatus other)
        {
            // object.Equals compares arrays by reference, so payloads with the same bytes in
            // different arrays are unequal; float.Equals treats NaN as equal to NaN, so
            // payload-backed voltages still match.
            return (object.Equals(this.Data, other.Data) &&
                    this.batteryFull.Equals(other.batteryFull) &&
                    this.chargeError.Equals(other.chargeError) &&
                    this.voltage.Equals(other.voltage) &&
                    this.simulator.Equals(other.simulator));
        }

        public override int GetHashCode()
        {
            return ((this.Data == null ? 0 : this.Data.GetHashCode()) ^
                    this.batteryFull.GetHashCode() ^
                    this.chargeError.GetHashCode() ^
                    this.voltage.GetHashCode() ^
                    this.simulator.GetHashCode());
        }
    }
}
