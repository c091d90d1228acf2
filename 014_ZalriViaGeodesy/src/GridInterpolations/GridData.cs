/*
 * Bundles one or more value grids with the origin point and cell resolution that place them, as
 * built by GetUpdatedGridData. It also tests whether a point falls in the cell band next to the
 * origin. Equality compares the grid list by reference and the two points by value.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [DebuggerDisplay("{" + nameof(Origin) + "}")]
    public readonly partial struct GridData<T> : System.IEquatable<GridData<T>> where T : IPoint, ICoordinatePair<double>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IList<double[][]> grids;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly T origin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly T resolution;
        public GridData(IList<double[][]> grids, T origin, T resolution)
        {
            this.grids = grids;
            this.origin = origin;
            this.resolution = resolution;
        }
        public IList<double[][]> Grids => grids;
        public T Origin => origin;
        public T Resolution => resolution;
        public static bool operator ==(GridData<T> left, GridData<T> right) => left.Equals(right);
        public static bool operator !=(GridData<T> left, GridData<T> right) => !left.Equals(right);

        /// <summary>
        /// patchSize is 1 when the first grid's rows hold more than two values, else 0. The test
        /// passes when Ordinate lies from Origin.Ordinate - Resolution.Ordinate*padding to
        /// Origin.Ordinate - Resolution.Ordinate*patchSize, and Abscissa from Origin.Abscissa +
        /// Resolution.Abscissa*patchSize to Origin.Abscissa + Resolution.Abscissa*padding, bounds
        /// included. For example, patchSize 1, origin ordinate 60 and resolution 0.5 give 59 to
        /// 59.5.
        /// </summary>
        public bool Contains(T point)
        {
            // If any member is null, the point is never contained.
            if (Grids == null || Origin == null || Resolution == null)
                return false;
            var patchSize = Grids[0][0].Length > 2 ? 1 : 0;
            var padding = patchSize + 1;
            var left = point.Ordinate <= Origin.Ordinate - Resolution.Ordinate * patchSize;
            var right = point.Abscissa >= Origin.Abscissa + Resolution.Abscissa * patchSize;
            var top = point.Ordinate >= Origin.Ordinate - Resolution.Ordinate * padding;
            var bottom = point.Abscissa <= Origin.Abscissa + Resolution.Abscissa * padding;
            return left && right && top && bottom;
        }

        /// <summary>
        /// The grids are compared by reference, the origin and resolution by value.
        /// </summary>
        public bool Equals(GridData<T> other) => Grids == other.Grids && EqualityComparer<T>.Default.Equals(Origin, other.Origin) && EqualityComparer<T>.Default.Equals(Resolution, other.Resolution);
        public override bool Equals(object obj) => obj is GridData<T> other && Equals(other);
        /// <summary>
        /// Grids is hashed by its own GetHashCode, in line with Equals comparing it by reference.
        /// </summary>
        public override int GetHashCode() => Grids.GetHashCode() ^ Origin.GetHashCode() ^ Resolution.GetHashCode();
    }
}
