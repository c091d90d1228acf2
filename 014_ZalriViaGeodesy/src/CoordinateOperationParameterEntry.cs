using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents an entry in a <see cref="CoordinateOperationParameterSet"/>.
    /// </summary>
    [PublicAPI]
    public readonly struct CoordinateOperationParameterEntry : IEquatable<CoordinateOperationParameterEntry>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationParameter parameter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private readonly object nonNumericalValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ParameterKind kind;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly string symbol;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateOperationParameterEntry"/> class.
        /// Assumes <see cref="ParameterKind.Undefined"/> for this parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="value">The parameter value.</param>
        [System.Diagnostics.Contracts.Pure]
        public CoordinateOperationParameterEntry(CoordinateOperationParameter parameter, double value)
        {
            this.parameter = parameter;
            this.value = value;
            this.nonNumericalValue = null;
            this.kind = ParameterKind.Undefined;
            // Empty rather than null so that Equals and GetHashCode can call members on Symbol for
            // number-only entries without throwing.
            this.symbol = string.Empty;
            this.name = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateOperationParameterEntry"/> class.
        /// Assumes <see cref="ParameterKind.Text"/> for this parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="nonNumericalValue">The parameter value.</param>
        [System.Diagnostics.Contracts.Pure]
        public CoordinateOperationParameterEntry(CoordinateOperationParameter parameter, [NotNull] object nonNumericalValue)
        {
            this.parameter = parameter;
            // NaN marks that this entry has no numeric value; the real value is held in
            // nonNumericalValue.
            this.value = double.NaN;
            // Rejecting null keeps NonNumericalValue non-null for every entry built through this
            // constructor, so readers can tell text entries apart by it.
            this.nonNumericalValue = nonNumericalValue ?? throw new ArgumentNullException(nameof(nonNumericalValue));
            this.kind = ParameterKind.Text;
            this.symbol = string.Empty;
            this.name = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateOperationParameterEntry"/> class.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="value">The parameter value.</param>
        /// <param name="kind">The parameter kind.</param>
        /// <param name="symbol">The parameter symbol.</param>
        /// <param name="name">The parameter name.</param>
        [System.Diagnostics.Contracts.Pure]
        public CoordinateOperationParameterEntry(CoordinateOperationParameter parameter, double value, ParameterKind kind, [NotNull] string symbol, [NotNull] string name = "")
        {
            this.parameter = parameter;
            this.value = value;
            this.nonNumericalValue = null;
            this.kind = kind;
            // Symbol is compared and hashed, so it must never be null; the empty string is
            // allowed.
            this.symbol = symbol ?? throw new ArgumentNullException(nameof(symbol));
            // Name is not compared or hashed, but the NotNull contract on the property still needs
            // a non-null string.
            this.name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateOperationParameterEntry"/> class.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="nonNumericalValue">The parameter value as non numerical object.</param>
        /// <param name="kind">The parameter kind.</param>
        /// <param name="symbol">The parameter symbol.</param>
        /// <param name="name">The parameter name.</param>
        [System.Diagnostics.Contracts.Pure]
        public CoordinateOperationParameterEntry(CoordinateOperationParameter parameter, [NotNull] object nonNumericalValue, ParameterKind kind, [NotNull] string symbol, [NotNull] string name = "")
        {
            this.parameter = parameter;
            this.value = double.NaN;
            // Same null rule as the two-argument constructor; value is set to NaN just as there.
            this.nonNumericalValue = nonNumericalValue ?? throw new ArgumentNullException(nameof(nonNumericalValue));
            this.kind = kind;
            this.symbol = symbol ?? throw new ArgumentNullException(nameof(symbol));
            this.name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public CoordinateOperationParameter Parameter => this.parameter;

        /// <summary>
        /// Gets the value of the parameter.
        /// </summary>
        public double Value => this.value;

        /// <summary>
        /// Gets the value of the parameter in non-numerical format (if any).
        /// </summary>
        public object NonNumericalValue => this.nonNumericalValue;

        /// <summary>
        /// Gets the kind of the parameter.
        /// </summary>
        public ParameterKind Kind => this.kind;

        /// <summary>
        /// Gets the symbol of the parameter.
        /// </summary>
        [NotNull]
        public string Symbol => this.symbol;

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        [NotNull]
        public string Name => this.name;

        /// <summary>
        /// Determines equality.
        /// </summary>
        /// <param name="left">The first entry to compare.</param>
        /// <param name="right">The second entry to compare.</param>
        /// <returns><c>true</c> if both entries are equal; <c>false</c> otherwise.</returns>
        [Pure]
        public static bool operator ==(CoordinateOperationParameterEntry left, CoordinateOperationParameterEntry right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines inequality.
        /// </summary>
        /// <param name="left">The first entry to compare.</param>
        /// <param name="right">The second entry to compare.</param>
        /// <returns><c>true</c> if both entries are considered not to be equal; <c>false</c> otherwise.</returns>
        [Pure]
        public static bool operator !=(CoordinateOperationParameterEntry left, CoordinateOperationParameterEntry right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc/>
        [Pure]
        public override bool Equals(object obj)
        {
            // Boxed values of any other type, and null, are never equal to an entry.
            return obj is CoordinateOperationParameterEntry entry && this.Equals(entry);
        }

        /// <inheritdoc cref="IEquatable{T}.Equals(T)"/>
        [Pure]
        public bool Equals(CoordinateOperationParameterEntry other)
        {
            // Value is compared with double.Equals rather than ==, so NaN equals NaN and two
            // non-numerical entries with matching fields still compare equal. Name is left out on
            // purpose, so entries differing only in name are equal.
            return this.Parameter.Equals(other.Parameter) &&
                   this.Value.Equals(other.Value) &&
                   object.Equals(this.NonNumericalValue, other.NonNumericalValue) &&
                   this.Kind.Equals(other.Kind) &&
                   this.Symbol.Equals(other.Symbol, StringComparison.Ordinal);
        }

        /// <inheritdoc/>
        [Pure]
        public override int GetHashCode()
        {
            var kindHash = this.Kind.GetHashCode();
            // Hashes the same fields that Equals compares and leaves out Name, so equal entries
            // always hash alike. Value.GetHashCode gives one result for NaN, matching how Equals
            // treats it. The string hash is ordinal, consistent with the ordinal symbol
            // comparison.
            return this.Parameter.GetHashCode() ^ this.Value.GetHashCode() ^ (this.NonNumericalValue?.GetHashCode() ?? 0) ^ kindHash ^ this.Symbol.GetHashCode();
        }
    }
}
