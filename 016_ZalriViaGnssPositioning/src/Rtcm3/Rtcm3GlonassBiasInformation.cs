using System.Collections.Generic;

using GlonassFdmaSignal = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3GlonassFdmaSignal;
namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class contains information about GLONASS biases used by RTK receivers.
    /// </summary>
    public sealed class Rtcm3GlonassBiasInformation : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3GlonassBiasInformation(IList<byte> data)
            : base(data)
        {
        }

        /// <summary>
        /// Gets the reference station identifier.
        /// </summary>
        /// <value>
        /// The reference station identifier.
        /// </value>
        public int ReferenczenlaLorId
        {
            get { return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12); }
        }

        /// <summary>
        /// Gets the GLONASS code-phase bias indicator.
        /// If true, the roving GLONASS receiver has been built using a design that utilizes the same GLONASS code phase correlator for both GLONASS L1 P and GLONASS L2 P signal processing (i.e., cross-correlation is used to obtain the GLONASS L2 P correlation function) such that the measurements that the receiver is making of the GLONASS code phase are always aligned on the same sub-chip boundary. 
        /// If false, we have the classical GLONASS receiver which is designed to maximize the cross-correlation loss.
        /// </summary>
        /// <value>
        /// The code-phase bias indicator.
        /// </value>
        public bool CodePhaseBiasAligned
        {
            get { return (Data[6] & 0x80) == 0x80; }
        }

        /// <summary>
        /// Gets the biases per FDMA-signal.
        /// </summary>
        /// <value>
        /// The biases.
        /// </value>
        public IDictionary<GlonassFdmaSignal, float> Biases
        {
            get
            {
                // Only the low four bits form the signal mask; bit 0x80 is the alignment flag read
                // by CodePhaseBiasAligned.
                var mask = (byte)(Data[6] & 0x0F);

                var biases = new Dictionary<GlonassFdmaSignal, float>(4);

                // Biases are packed in mask-bit order from byte 7, two bytes each, so a missing
                // signal shifts the later ones forward.
                var i = 7;

                if ((mask & 0x08) == 0x08)
                {
                    // The sum is cast to short so the big-endian pair is read as signed, and
                    // dividing by 50 gives the scale of 0.02 per unit. Example: bytes 0xFF 0x9C
                    // give -100, which is -2.0.
                    float bias = (short)((Data[i] << 8) + Data[i + 1]);
                    bias /= 50f;
                    i += 2;
                    biases.Add(GlonassFdmaSignal.L1CA, bias);
                }

                if ((mask & 0x04) == 0x04)
                {
                    float bias = (short)((Data[i] << 8) + Data[i + 1]);
                    bias /= 50f;
                    i += 2;
                    biases.Add(GlonassFdmaSignal.L1P, bias);
                }

                if ((mask & 0x02) == 0x02)
                {
                    float bias = (short)((Data[i] << 8) + Data[i + 1]);
                    bias /= 50f;
                    i += 2;
                    biases.Add(GlonassFdmaSignal.L2CA, bias);
                }

                if ((mask & 0x01) == 0x01)
                {
                    float bias = (short)((Data[i] << 8) + Data[i + 1]);
                    bias /= 50f;
                    // The last field leaves the index where it is because nothing is read after
                    // it.
                    biases.Add(GlonassFdmaSignal.L2P, bias);
                }

                return biases;
            }
        }
    }
}
