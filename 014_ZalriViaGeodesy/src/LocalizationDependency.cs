using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Provides information on type of geoid model.
    /// </summary>
    public readonly struct LocalizationDependency : IEquatable<LocalizationDependency>
    {
        /// <summary>
        /// The parameter is kept as the raw enum, and Parameter wraps it in a new information
        /// object on each read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly CoordinateOperationParameter _parameter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly CoordinateOperationMethod _method;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly bool _fileExists;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly LocalizationDependencyIntegrity _integrity;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _comment;

        internal LocalizationDependency(CoordinateOperationMethod method, CoordinateOperationParameter parameter, string fileName, bool fileExists, LocalizationDependencyIntegrity integrity, string comment = "")
        {
            // A dependency always names a file; null, empty or whitespace-only names throw here.
            if (string.IsNullOrWhiteSpace(fileName)) { throw new ArgumentException(GeodesyMessages.FileNameEmptyOrWhitespace, nameof(fileName)); }

            _method = method;
            _parameter = parameter;
            _fileName = fileName;
            _fileExists = fileExists;
            _integrity = integrity;
            // Comment defaults to an empty string.
            _comment = comment;
        }

        public CoordinateOperationMethod Method => _method;
        /// <summary>
        /// Equality compares the raw enum field, not this wrapper, so two equal dependencies do not
        /// depend on the wrapper's own equality.
        /// </summary>
        public CoordinateOperationParameterInformation Parameter => new CoordinateOperationParameterInformation(_parameter);
        public string FileName => _fileName;
        public bool Exists => _fileExists;
        public LocalizationDependencyIntegrity Integrity => _integrity;
        public string Comment => _comment;

        #region Overloaded operators

        /// <summary>Returns a value that indicates whether two LocalizationDependency structures are equal.</summary>
        /// <param name="left">An object of type LocalizationDependency that is on the left side of the equality operator.</param>
        /// <param name="right">An object of type LocalizationDependency that is on the right side of equality operator.</param>
        /// <returns>true if the Method, Parameter, FileName, Exists, Integrity and Comment properties for both left and right are equal; otherwise, false.</returns>
        public static bool operator ==(LocalizationDependency left, LocalizationDependency right) => left.Equals(right);

        /// <summary>Returns a value that indicates whether two LocalizationDependency structures are not equal.</summary>
        /// <param name="left">An object of type LocalizationDependency that is on the left side of the equality operator.</param>
        /// <param name="right">An object of type LocalizationDependency that is on the right side of equality operator.</param>
        /// <returns>true if the Method, Parameter, FileName, Exists, Integrity or Comment properties for both left and right are not equal; otherwise, false.</returns>
        public static bool operator !=(LocalizationDependency left, LocalizationDependency right) => !left.Equals(right);

        #endregion

        #region IEquatable<LocalizationDependency> implementation

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">A <see langword="object"/> to compare to this instance.</param>
        /// <returns><see langword="true"/> if <paramref name="obj"/> is a LocalizationDependency and has the same value as this instance; otherwise, <see langword="false"/>.</returns>
        public override bool Equals(object? obj) => obj is LocalizationDependency other && Equals(other);

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified LocalizationDependency object.
        /// </summary>
        /// <param name="other">A <see langword="object"/> to compare to this instance.</param>
        /// <returns><see langword="true"/> if the <paramref name="other"/> has the same value as this instance; otherwise, <see langword="false"/>.</returns>
        public bool Equals(LocalizationDependency other) => 
            Method.Equals(other.Method) && 
            _parameter.Equals(other._parameter) && 
            string.Equals(FileName, other.FileName, StringComparison.Ordinal) && 
            Exists.Equals(other.Exists) && 
            Integrity.Equals(other.Integrity) && 
            string.Equals(Comment, other.Comment, StringComparison.Ordinal);

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode() => 
            Method.GetHashCode() ^ 
            _parameter.GetHashCode() ^ 
            (FileName?.GetHashCode() ?? 0) ^ 
            Exists.GetHashCode() ^ 
            Integrity.GetHashCode() ^ 
            (Comment?.GetHashCode() ?? 0);

        #endregion

        /// <summary>
        /// Only the file name and whether it exists are shown; method, integrity and comment are
        /// left out.
        /// </summary>
        public override string ToString() => $"{FileName}, {Exists}";
    }
}
