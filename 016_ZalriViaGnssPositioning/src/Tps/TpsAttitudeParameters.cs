/*
 * Reads pitch and roll from a raw attitude message kept as a byte array. Each field is decoded
 * only when the property is read, not at construction.
 */
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Tps
{
    public sealed class TpsAttitudeParameters : ITpsMessage
    {
        /// <summary>
        /// Attitude Parameters Message (AP).
        /// </summary>
        private readonly byte[] message;

        internal TpsAttitudeParameters(byte[] message)
        {
            this.message = message;
        }

        public TpsMessage Id
        {
            get
            {
                return TpsMessage.AttitudeParameters;
            }
        }

        /// <summary>
        /// Attitude Parameters, i.e. roll and pitch relative to the WXYZ frame
        /// </summary>
        public Attitude Attitude
        {
            get
            {
                // Pitch and roll are consecutive 4-byte floats at offsets 5 and 9, which
                // BitConverter decodes in the machine's byte order. Bytes 0 to 4 are not read
                // here.
                float pitch = System.BitConverter.ToSingle(this.message, 5);
                float roll = System.BitConverter.ToSingle(this.message, 9);

                // The middle angle is not decoded from this message and is set to NaN. Both read
                // angles are taken as radians.
                return new Attitude(pitch, float.NaN, roll, AngleUnit.Radian);
            }
        }

        public override string ToString()
        {
            return "ha";
        }
    }
}
