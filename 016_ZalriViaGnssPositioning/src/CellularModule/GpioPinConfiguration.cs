/*
 * Immutable pairing of a GPIO pin with its direction; the only constructor always sets
 * InitialValue to false.
 */
namespace ZalriVia.GnssPositioning.CellularModule
{
    internal readonly struct GpioPinConfiguration
    {
        public GpioPinConfiguration(GpioPin pin, GpioPinDirection direction)
        {
            this.Pin = pin;
            this.Direction = direction;
            this.InitialValue = false;
        }

        public GpioPin Pin { get; }

        public GpioPinDirection Direction { get; }

        public bool InitialValue { get; }
    }
}
