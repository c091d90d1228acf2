using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents an ellipsoid parameter and its value as an ordered pair.
    /// </summary>
    public readonly struct EllipsoidParameterEntry : IEquatable<EllipsoidParameterEntry>
    {
        /// <summary>
        /// Hidden from the debugger view so that only the public Parameter and Value properties
        /// appear there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly EllipsoidParameter parameter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double value;

        /// <summary>
        /// Internal constructor, so entries are only produced inside the library, for example by
        /// EllipsoidParameters.Parameters.
        /// </summary>
        internal EllipsoidParameterEntry(
            EllipsoidParameter parameter,
            double value)
        {
            this.parameter = parameter;
            this.value = value;
        }

        /// <summary>
        /// Gets the parameter associated with this instance.
        /// </summary>
        public EllipsoidParameter Parameter => parameter;

        /// <summary>
        /// Gets the value associated with this instance.
        /// </summary>
        public double Value => value;

        /// <summary>
        /// Determines whether two specified instances of <see cref="EllipsoidParameterEntry"/> are equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <see langword="true"/> if the <paramref name="left"/> and <paramref name="right"/> parameters have the same value;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public static bool operator ==(
            EllipsoidParameterEntry left,
            EllipsoidParameterEntry right)
        {
            // Delegates to Equals, so the operator gets the same double semantics. Two entries
            // holding NaN are equal here because double.Equals treats NaN as equal to itself.
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances of <see cref="EllipsoidParameterEntry"/> are not equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <see langword="true"/> if the <paramref name="left"/> and <paramref name="right"/> parameters do not have the same value;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public static bool operator !=(
            EllipsoidParameterEntry left,
            EllipsoidParameterEntry right)
        {
            // Defined as the exact negation of ==, so the two operators can never disagree.
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a <see cref="EllipsoidParameterEntry"/> object, have the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if <c>obj</c> is a <see cref="EllipsoidParameterEntry"/> object and its value is the same as this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) =>
            obj is EllipsoidParameterEntry other && Equals(other);

        /// <summary>
        /// Determines whether this instance and another specified <see cref="EllipsoidParameterEntry"/> object have the same value.
        /// </summary>
        /// <param name="other">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if the <paramref name="other"/> parameter has the same value as this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(EllipsoidParameterEntry other) =>
            Parameter.Equals(other.Parameter) && Value.Equals(other.Value);

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // XOR of the two hashes. Entries that differ only by swapping equal-hash parts can
            // collide, which is allowed. Equal entries always hash alike because both parts feed
            // Equals.
            return Parameter.GetHashCode() ^ Value.GetHashCode();
        }
    }
}
