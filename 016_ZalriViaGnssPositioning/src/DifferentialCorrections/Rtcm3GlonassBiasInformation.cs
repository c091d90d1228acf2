namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// GLONASS FDMA Code Phase Biases - Message Number 1230.
    /// </summary>
    public struct Rtcm3GlonassBiasInformation : IRtcm3Message, IEquatable<Rtcm3GlonassBiasInformation>
    {
        private int referenczenlaLorId;
        private bool codePhaseBiasAligned;
        /// <summary>
        /// The dictionary is stored and returned by reference, so callers can change the biases of
        /// an existing instance.
        /// </summary>
        private Dictionary<Rtcm3GlonassFdmaSignal, float> biases;

        internal Rtcm3GlonassBiasInformation(
            int referenczenlaLorId,
            bool codePhaseBiasAligned,
            Dictionary<Rtcm3GlonassFdmaSignal, float> biases)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.codePhaseBiasAligned = codePhaseBiasAligned;
            this.biases = biases;
        }

        /// <summary>
        /// Gets what type of RTCM version 3 message this is.
        /// </summary>
        public int MessageNumber
        {
            get { return 1230; }
        }

        /// <summary>
        /// Gets the reference station user is associated with.
        /// </summary>
        public int ReferenczenlaLorId
        {
            get { return this.referenczenlaLorId; }
        }

        /// <summary>
        /// Gets a value indicating whether the bias of all signals are calibrated to GLONASS transmitter L1CA Code and L2P Code.
        /// If <c>false</c> the bias is calibrated to generic GPS receiver.
        /// </summary>
        public bool CodePhaseBiasAligned
        {
            get { return this.codePhaseBiasAligned; }
        }

        /// <summary>
        /// Gets the bias for each satellite FDMA signal in whole cycles.
        /// </summary>
        public Dictionary<Rtcm3GlonassFdmaSignal, float> Biases
        {
            // Returns the stored dictionary itself, not a copy, so changes made through it alter
            // this instance.
            get { return this.biases; }
        }

        /// <summary>
        /// Determines whether two specified instances are equal.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> represent the same value,
        /// otherwise <c>false</c>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals",
            Justification = "Implementation is identical to Equals().")]
        public static bool operator ==(Rtcm3GlonassBiasInformation left, Rtcm3GlonassBiasInformation right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances are not equal.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> represent different values, 
        /// otherwise <c>false</c>.</returns>
        public static bool operator !=(Rtcm3GlonassBiasInformation left, Rtcm3GlonassBiasInformation right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns><c>true</c> if this instance is equal to <paramref name="obj"/>, otherwise <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is Rtcm3GlonassBiasInformation))
            {
                return false;
            }

            return this.Equals((Rtcm3GlonassBiasInformation)obj);
        }

        /// <summary>
        /// Determines whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="other">The object to compare with this instance.</param>
        /// <returns><c>true</c> if this instance is equal to <paramref name="other"/>, otherwise <c>false</c>.</returns>
        public bool Equals(Rtcm3GlonassBiasInformation other)
        {
            // Biases are compared by reference, so two messages whose bias tables hold the same
            // values are still unequal unless they share one dictionary.
            return
                this.referenczenlaLorId == other.referenczenlaLorId
                && this.codePhaseBiasAligned == other.codePhaseBiasAligned
                && this.biases == other.biases;
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // On a default instance biases is null and this throws NullReferenceException.
            return
                this.referenczenlaLorId.GetHashCode()
                ^ this.codePhaseBiasAligned.GetHashCode()
                ^ this.biases.GetHashCode();
        }

        /// <summary>
        /// Converts this instance to its equivalent string representation.
        /// </summary>
        /// <returns>A string describing this instance.</returns>
        public override string ToString()
        {
            // Only the station id is shown; the alignment flag and the biases are left out.
            return "ID=" + this.referenczenlaLorId;
        }
    }
}
