/*
 * Decodes a binary geodetic position message on demand. Position, mean radial spherical error and
 * solution type are each read from fixed offsets of the stored byte array.
 */
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Tps
{
    public sealed class TpsGeodeticPosition : ITpsMessage
    {
        /// <summary>
        /// Geodetic Position Message (GP).
        /// </summary>
        private readonly byte[] message;

        internal TpsGeodeticPosition(byte[] message)
        {
            this.message = message;
        }

        public TpsMessage Id
        {
            get
            {
                return TpsMessage.GeodeticPosition;
            }
        }

        public GeographicPoint Position
        {
            get
            {
                // Latitude, longitude and height are three 8-byte doubles at offsets 5, 13 and 21.
                // Their units follow the explicit Angle and Length conversions.
                double latitude = System.BitConverter.ToDouble(this.message, 5);
                double longitude = System.BitConverter.ToDouble(this.message, 13);
                double height = System.BitConverter.ToDouble(this.message, 21);

                return new GeographicPoint((Angle)latitude, (Angle)longitude, (Length)height);
            }
        }

        public Length MeanRadialSphericalError
        {
            get
            {
                // The 4-byte float at offset 29 is taken as meters.
                return new Length(System.BitConverter.ToSingle(this.message, 29), LengthUnit.Meter);
            }
        }

        public SolutionType SolutionType
        {
            get
            {
                // The solution type byte follows at offset 33.
                return (SolutionType)this.message[33];
            }
        }

        public override string ToString()
        {
            return "PG";
        }
    }
}
