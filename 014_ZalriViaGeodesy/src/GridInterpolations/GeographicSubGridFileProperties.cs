using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>Contains parameters describing the properties of a single subordinate grid data file within a <see cref="GeographicMasterGridFile"/>.</summary>
    public readonly struct GeographicSubGridFileProperties : IEquatable<GeographicSubGridFileProperties>
    {
        /// <summary>
        /// Path of the containing grid file, kept separately from the sub-grid's own name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName; // parent file path. 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string subFileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string parentFileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint start;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint end;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint resolution;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int columns;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int rows;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly long position;

        /// <summary>
        /// Reads every header value once, so the struct does not depend on the header afterwards.
        /// </summary>
        internal GeographicSubGridFileProperties(string fileName, long position, Ntv2SubGridHeader item)
        {
            this.fileName = fileName;
            this.position = position;
            this.subFileName = item.Name();
            this.parentFileName = item.Parent();
            this.start = item.SouthEast();
            this.end = item.NorthWest();
            this.resolution = item.Interval();
            this.columns = item.NumberLongitude();
            this.rows = item.NumberLatitude();
        }
        private GeographicSubGridFileProperties(string fileName, long position, string subFileName, string parentFileName, GeographicPoint start, GeographicPoint end, GeographicPoint resolution, int columns, int rows)
        {
            this.fileName = fileName;
            this.position = position;
            this.subFileName = subFileName;
            this.parentFileName = parentFileName;
            this.start = start;
            this.end = end;
            this.resolution = resolution;
            this.columns = columns;
            this.rows = rows;
        }

        /// <summary>Gets the fully qualified path of the parent <see cref="GeographicMasterGridFile"/>.</summary>
        public string FileName => fileName;

        /// <summary>Gets the fully qualified path of the subordinate <see cref="GeographicSubGridFileProperties"/>.</summary>
        public string SubFileName => subFileName;

        /// <summary>Gets the fully qualified path of the next subordinate <see cref="GeographicSubGridFileProperties"/>.</summary>
        public string ParentFileName => parentFileName;

        /// <summary>Gets the coordinate of the starting position of the subordinate grid file.</summary>
        public GeographicPoint Start => start;

        /// <summary>Gets the coordinate of the ending position of the subordinate grid file.</summary>
        public GeographicPoint End => end;

        /// <summary>Gets the resolution of the subordinate grid file.</summary>
        public GeographicPoint Resolution => resolution;

        /// <summary>Gets the number of columns of grid in the subordinate grid file.</summary>
        public int Columns => columns;

        /// <summary>Gets the number of rows of grid in the subordinate grid file.</summary>
        public int Rows => rows;

        /// <summary>Gets the number of grid shifts in the subordinate grid file.</summary>
        public int Count => Columns * Rows;

        /// <summary>
        /// Placeholder with zero size and both corners at the origin; with Start equal to End,
        /// Contains is true only at the origin.
        /// </summary>
        internal static GeographicSubGridFileProperties Empty => new GeographicSubGridFileProperties(string.Empty, 0, string.Empty, string.Empty, GeographicPoint.NullIsland, GeographicPoint.NullIsland, GeographicPoint.NullIsland, 0, 0);
        /// <summary>
        /// Offset of the sub-grid inside the parent file; part of equality, so identical headers at
        /// different offsets compare as distinct.
        /// </summary>
        internal long Position => position;

        #region Equality

        public static bool operator ==(GeographicSubGridFileProperties left, GeographicSubGridFileProperties right) { return left.Equals(right); }

        public static bool operator !=(GeographicSubGridFileProperties left, GeographicSubGridFileProperties right) { return !left.Equals(right); }

        public override bool Equals(object obj) { return obj is GeographicSubGridFileProperties && Equals((GeographicSubGridFileProperties)obj); }

        public bool Equals(GeographicSubGridFileProperties other)
        {
            // Names compare ordinally, so case differences in paths make two instances unequal.
            return FileName.Equals(other.FileName, StringComparison.Ordinal) && Position.Equals(other.Position) &&
                    SubFileName.Equals(other.SubFileName, StringComparison.Ordinal) && ParentFileName.Equals(other.ParentFileName, StringComparison.Ordinal) && Start.Equals(other.Start) && End.Equals(other.End) && Resolution.Equals(other.Resolution) && Columns.Equals(other.Columns) && Rows.Equals(other.Rows);
        }

        public override int GetHashCode()
        {
            // Throws NullReferenceException when a name field is null, as the internal constructor
            // may copy null strings from the header.
            return FileName.GetHashCode() ^ Position.GetHashCode() ^ 
                SubFileName.GetHashCode() ^ ParentFileName.GetHashCode() ^ Start.GetHashCode() ^ End.GetHashCode() ^ Resolution.GetHashCode() ^ Columns.GetHashCode() ^ Rows.GetHashCode();
        }
        #endregion

        /// <summary>Determines whether the specified geographic <paramref name="point"/> is located within the bounds of grid defined by an instance of <see cref="GeographicSubGridFileProperties"/>.</summary>
        /// <param name="point">A <see cref="GeographicPoint"/> containing the coordiante to test.</param>
        /// <returns><see langword="true"/> if the specified <see cref="GeographicPoint"/> is within the bounds of grid defined by an instance of <see cref="GeographicSubGridFileProperties"/>; otherwise, <see langword="false"/>.</returns>
        [SuppressMessage("Microsft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Null check included below.")]
        public bool Contains(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Latitude must lie between Start and End, both inclusive, which assumes
            // Start.Latitude is not greater than End.Latitude.
            bool lat1 = point.Latitude >= Start.Latitude;
            bool lat2 = point.Latitude <= End.Latitude;
            // Longitude bounds run the other way: End is the lower limit and Start the upper one.
            // For example, with Start.Longitude 10 and End.Longitude 2, longitude 5 is inside and
            // 11 is not.
            bool lon1 = point.Longitude >= End.Longitude;
            bool lon2 = point.Longitude <= Start.Longitude;
            return lat1 && lat2 && lon1 && lon2;
        }
        public override string ToString()
        {
            // Shows the parent's bare file name followed by the sub-grid name, for example
            // "grid.gsb...SUB1".
            return Path.GetFileName(FileName) + "..." + SubFileName;
        }
    }
}
