/*
 * Holds the settings for a HEPOS grid-file transformation as an immutable value: a grid file name,
 * an interpolation method, an operation direction and a spatial reference id. The constructor
 * rejects out-of-range directions and stores the four values unchanged. Equality and hashing use
 * only the file name (ordinal), the direction and the method, so two instances that differ only in
 * spatial reference id compare equal. Every ToString overload ends in the four-argument one, which
 * formats the three-entry Parameters collection through a collection-specific format info built
 * from the caller's culture.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct HeposTransformationFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<HeposTransformationFileInterpolationParameters>
    {
        /// <summary>
        /// The backing fields are hidden from the debugger; the first three are read through the
        /// explicit interface properties below, which is why members cast this to
        /// IGridInterpolationParameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly CoordinateOperationDirection direction;

        /// <summary>
        /// Exposed only through SpatialReferenceId; it is left out of Parameters, Equals and
        /// GetHashCode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private readonly string spatialReferenceId;

        /// <summary>
        /// Constructs a new instance of the <see cref="HeposTransformationFileInterpolationParameters"/>.
        /// </summary>
        /// <param name="fileName">The name of the file containing the difference grid.</param>
        /// <param name="interpolationMethod">The interpolation method to be used.</param>
        /// <param name="direction">The operation direction of the grid shift.</param>
        [CoordinateOperationMethod(CoordinateOperationMethod.HeposTransformationFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public HeposTransformationFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Casting to uint makes negative values wrap to very large numbers (-1 becomes
            // 4294967295), so this one comparison rejects values below the enum's range as well as
            // any above Reverse.
            if ((uint)direction > (uint)CoordinateOperationDirection.Reverse)
                throw new ArgumentOutOfRangeException(nameof(direction));

            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference id.
        /// </summary>

        public string SpatialReferenceId { get => this.spatialReferenceId; }

        /// <summary>
        /// Gets a collection of all parameters associated with this instance.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on every read, so callers never share one instance.
                var collection = new CoordinateOperationParameterCollection();
                // Only the name part of the path is kept, so parameters for the same file name in
                // different folders list identical entries here, while Equals still compares the
                // full stored path.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, System.IO.Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return collection;
            }
        }

        /// <summary>
        /// Explicit implementations keep these values off the struct's public surface; they are
        /// reachable only through an IGridInterpolationParameters reference.
        /// </summary>
        string IGridInterpolationParameters.FileName => this.fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => this.interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => this.direction;

        /// <summary>
        /// Both operators delegate to Equals, so they share its rule of ignoring the spatial
        /// reference id.
        /// </summary>
        public static bool operator ==(HeposTransformationFileInterpolationParameters left, HeposTransformationFileInterpolationParameters right) => left.Equals(right);

        public static bool operator !=(HeposTransformationFileInterpolationParameters left, HeposTransformationFileInterpolationParameters right) => !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is HeposTransformationFileInterpolationParameters other && this.Equals(other);

        /// <inheritdoc/>
        public bool Equals(HeposTransformationFileInterpolationParameters other) => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <inheritdoc/>
        public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <inheritdoc/>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast throws InvalidCastException when the provider is not a CultureInfo.
            var provider = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The caller's format is wrapped in braces inside the specifier for argument 0, e.g.
            // "N" gives "{0:{N}}" and an empty format gives "{0:{}}", and the format info above
            // interprets it.
            var f = "{0:{" + format + "}}";
            return string.Format(provider, f, this.Parameters);
        }
    }
}
