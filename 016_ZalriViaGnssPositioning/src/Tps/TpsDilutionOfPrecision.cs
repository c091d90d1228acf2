/*
 * Exposes the dilution-of-precision values of a raw binary DP message, decoding each field from
 * the stored byte array whenever its property is read. Nothing is checked at construction, so a
 * short array throws only when a getter indexes past its end.
 */
namespace ZalriVia.GnssPositioning.Tps
{
    public sealed class TpsDilutionOfPrecision : ITpsMessage
    {
        /// <summary>
        /// Dilution of Precision Message (DP).
        /// </summary>
        private readonly byte[] message;

        internal TpsDilutionOfPrecision(byte[] message)
        {
            this.message = message;
        }

        public TpsMessage Id
        {
            get
            {
                return TpsMessage.DilutionOfPrecision;
            }
        }

        public float HorizontalDilutionOfPrecision
        {
            get
            {
                // The horizontal, vertical and time values are consecutive 4-byte floats at
                // offsets 5, 9 and 13.
                return System.BitConverter.ToSingle(this.message, 5);
            }
        }

        public float VerticalDilutionOfPrecision
        {
            get
            {
                return System.BitConverter.ToSingle(this.message, 9);
            }
        }

        public float TimeDilutionOfPrecision
        {
            get
            {
                return System.BitConverter.ToSingle(this.message, 13);
            }
        }

        public SolutionType SolutionType
        {
            get
            {
                // The byte after the three floats, at offset 17, is cast to SolutionType without a
                // range check.
                return (SolutionType)this.message[17];
            }
        }

        public override string ToString()
        {
            return "DP";
        }
    }
}
