/*
 * Describes how one GPIO pin is to be set up as a small value type compared field by field: which
 * pin, its direction and an initial value.
 */
using System;

namespace ZalriVia.GnssPositioning.UmtsModule
{
    internal struct GpioPinConfiguration : IEquatable<GpioPinConfiguration>
    {
        private GpioPin pin;
        private GpioPinDirection direction;
        private bool initialValue;

        /// <summary>
        /// The constructor sets the initial value to false, the same value a default instance has.
        /// </summary>
        public GpioPinConfiguration(GpioPin pin, GpioPinDirection direction)
        {
            this.pin = pin;
            this.direction = direction;
            this.initialValue = false;
        }

        public GpioPin Pin { get { return this.pin; } }

        public GpioPinDirection Direction { get { return this.direction; } }

        public bool InitialValue { get { return this.initialValue; } }

        public static bool operator ==(GpioPinConfiguration left, GpioPinConfiguration right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(GpioPinConfiguration left, GpioPinConfiguration right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GpioPinConfiguration)) return false; else return this.Equals((GpioPinConfiguration)obj);
        }

        public bool Equals(GpioPinConfiguration other)
        {
            // All three fields must match, including the initial value.
            return pin == other.pin && direction == other.direction && this.initialValue == other.initialValue;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, because both use the same three fields.
            return pin.GetHashCode() ^ direction.GetHashCode() ^ initialValue.GetHashCode();
        }
    }
}
