using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents an ellipsoid parameter (or field) metadata.
    /// </summary>
    public readonly struct EllipsoidParameterInformation : IEquatable<EllipsoidParameterInformation>
    {
        /// <summary>
        /// The only state is the enum value. Name, Symbol and Kind are all looked up from it on
        /// demand.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly EllipsoidParameter parameter;

        /// <summary>
        /// Internal, so instances are created only through
        /// EllipsoidParameters.GetEllipsoidParameters or other library code.
        /// </summary>
        internal EllipsoidParameterInformation(EllipsoidParameter parameter)
        {
            this.parameter = parameter;
        }

        /// <summary>
        /// Gets the parameter associated with this metadata.
        /// </summary>
        public EllipsoidParameter Parameter => parameter;

        /// <summary>
        /// Gets the full name of this metadata.
        /// </summary>
        public string Name => GetNames()[Parameter];

        /// <summary>
        /// Gets the symbolic name of this metadata.
        /// </summary>
        public string Symbol => GetSymbols()[Parameter];

        /// <summary>
        /// Gets the kind of this parameter.
        /// </summary>
        public ParameterKind Kind => GetKinds()[Parameter];

        /// <summary>
        /// Builds a new dictionary on every call, so each read of Name allocates. The indexer
        /// throws KeyNotFoundException for an EllipsoidParameter value that is not listed here.
        /// </summary>
        internal static IDictionary<EllipsoidParameter, string> GetNames() => new Dictionary<EllipsoidParameter, string>
        {
            { EllipsoidParameter.SemiMajorAxis, bb.amu() },
            { EllipsoidParameter.InverseFlattening, bb.acf() },
            { EllipsoidParameter.Name, bb.ahk() },
            { EllipsoidParameter.SpatialReferenceId, bb.anu() }
        };

        /// <summary>
        /// Name uses the same string for its symbol as for its full name. Any new
        /// EllipsoidParameter member must be added here as well as to GetNames and GetKinds, or
        /// Symbol will throw.
        /// </summary>
        internal static IDictionary<EllipsoidParameter, string> GetSymbols() => new Dictionary<EllipsoidParameter, string>
        {
            { EllipsoidParameter.SemiMajorAxis, d.gk(-88289612) },
            { EllipsoidParameter.InverseFlattening, d.gk(-88289460) },
            { EllipsoidParameter.Name, bb.ahk() },
            { EllipsoidParameter.SpatialReferenceId, d.gk(-88289157) }
        };

        /// <summary>
        /// Both SpatialReferenceId and Name are classed as Text, and only SemiMajorAxis is a
        /// Length. Keep these three tables keyed by the same set of members.
        /// </summary>
        internal static IDictionary<EllipsoidParameter, ParameterKind> GetKinds() => new Dictionary<EllipsoidParameter, ParameterKind>
        {
            { EllipsoidParameter.SemiMajorAxis, ParameterKind.Length },
            { EllipsoidParameter.InverseFlattening, ParameterKind.Coefficient },
            { EllipsoidParameter.Name, ParameterKind.Text },
            { EllipsoidParameter.SpatialReferenceId, ParameterKind.Text }
        };

        /// <summary>
        /// Determines whether two specified <see cref="EllipsoidParameterInformation"/> objects have the same value.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <see langword="true"/> if the <paramref name="left"/> and <paramref name="right"/> parameters have the same value; otherwise <see langword="false"/>.
        /// </returns>
        public static bool operator ==(
            EllipsoidParameterInformation left,
            EllipsoidParameterInformation right)
        {
            // Equality depends only on Parameter, because the metadata is derived entirely from
            // it.
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified <see cref="EllipsoidParameterInformation"/> objects do not have the same value.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <see langword="true"/> if the <paramref name="left"/> and <paramref name="right"/> parameters do not have the same value; otherwise <see langword="false"/>.
        /// </returns>
        public static bool operator !=(
            EllipsoidParameterInformation left,
            EllipsoidParameterInformation right)
        {
            // Defined as the negation of ==, so the two operators stay consistent.
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a <see cref="EllipsoidParameterInformation"/> object, have the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if <c>obj</c> is a <see cref="EllipsoidParameterInformation"/> object and its value is the same as this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) =>
            obj is EllipsoidParameterInformation other && Equals(other);

        /// <summary>
        /// Determines whether this instance and another specified <see cref="EllipsoidParameterInformation"/> object have the same value.
        /// </summary>
        /// <param name="other">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if the <paramref name="other"/> parameter has the same value as this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(EllipsoidParameterInformation other) =>
            Parameter.Equals(other.Parameter);

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() => Parameter.GetHashCode();
    }
}
