/*
 * Wraps a GridInterpolationMethod value with a display name looked up through Localizer. Equality
 * and hashing use the enum value, while ordering uses the name. Sorted order therefore depends on
 * the names Localizer returns and on the current culture. Only code in the same assembly can
 * create instances.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    public readonly struct GridInterpolationMethodInformation :
        IEquatable<GridInterpolationMethodInformation>, IComparable<GridInterpolationMethodInformation>
    {
        #region Construction

        internal GridInterpolationMethodInformation(GridInterpolationMethod method) => this.method = method;

        #endregion // Construction

        #region Properties

        public GridInterpolationMethod Method => method;

        /// <summary>
        /// Looked up again on each read, so the result follows whatever Localizer returns at that
        /// moment.
        /// </summary>
        public string Name => Localizer.GridInterpolationMethods()[Method];

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod method;

        #endregion // Properties

        #region Framework overridables

        // operator overloads

        public static bool operator ==(GridInterpolationMethodInformation left, GridInterpolationMethodInformation right) =>
            left.Equals(right);

        public static bool operator !=(GridInterpolationMethodInformation left, GridInterpolationMethodInformation right) =>
            !left.Equals(right);

        /// <summary>
        /// All four relational operators defer to CompareTo, which compares Name strings with
        /// StringComparison.CurrentCulture rather than the underlying enum values.
        /// </summary>
        public static bool operator <(GridInterpolationMethodInformation left, GridInterpolationMethodInformation right) =>
            left.CompareTo(right) < 0;

        public static bool operator >(GridInterpolationMethodInformation left, GridInterpolationMethodInformation right) =>
            left.CompareTo(right) > 0;

        public static bool operator <=(GridInterpolationMethodInformation left, GridInterpolationMethodInformation right) =>
            left.CompareTo(right) <= 0;

        public static bool operator >=(GridInterpolationMethodInformation left, GridInterpolationMethodInformation right) =>
            left.CompareTo(right) >= 0;

        // System.Object related overloads

        public override bool Equals(object obj) =>
            obj is GridInterpolationMethodInformation other ? Equals(other) : false;

        /// <summary>
        /// Based on Method only, matching GetHashCode.
        /// </summary>
        public bool Equals(GridInterpolationMethodInformation other) => Method.Equals(other.Method);

        public override int GetHashCode() => Method.GetHashCode();

        public override string ToString()
        {
            // The text comes from the enum's own ToString, independent of Localizer and the
            // localized Name.
            GridInterpolationMethod method = this.Method;

            return "{ Method = " + method.ToString() + " }";
        }

        // IComparable overload

        public int CompareTo(GridInterpolationMethodInformation other) => string.Compare(Name, other.Name, StringComparison.CurrentCulture);

        #endregion // Framework overridables
    }
}
