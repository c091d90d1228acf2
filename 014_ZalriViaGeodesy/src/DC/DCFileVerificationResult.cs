/*
 * Holds one outcome of DCFile.Verify: the grid point name and the offset between the localized GPS
 * position and the surveyed grid position. Equality compares the name ordinally and the offset by
 * its own Equals.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.DC
{
    public readonly struct DCFileVerificationResult : IEquatable<DCFileVerificationResult>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string pointName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly TopocentricPoint error;

        internal DCFileVerificationResult(string pointName, TopocentricPoint error)
        {
            this.pointName = pointName;
            this.error = error;
        }

        public string PointName => pointName;

        public TopocentricPoint Error => error;

        public static bool operator ==(DCFileVerificationResult left, DCFileVerificationResult right) => left.Equals(right);

        public static bool operator !=(DCFileVerificationResult left, DCFileVerificationResult right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCFileVerificationResult && Equals((DCFileVerificationResult)obj);

        public bool Equals(DCFileVerificationResult other) => pointName.Equals(other.pointName, StringComparison.Ordinal) && error.Equals(other.error);

        /// <summary>
        /// XOR-combines the name and error hashes, so results that are equal under Equals get equal
        /// hashes.
        /// </summary>
        public override int GetHashCode() => pointName.GetHashCode() ^ error.GetHashCode();
    }
}
