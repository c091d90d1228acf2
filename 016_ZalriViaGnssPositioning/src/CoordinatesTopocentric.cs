namespace ZalriVia.GnssPositioning
{
    using System;
    using Resources;

    /// <summary>
    /// Topocentric coordinates in Cartesian (ENU) form.
    /// </summary>
    public struct CoordinatesTopocentric : ICoordinates, IEquatable<CoordinatesTopocentric>, IFormattable
    {
        /// <summary>
        /// Components are stored in the unit held in the unit field. Every constructor shown sets
        /// that unit to meters.
        /// </summary>
        private double east;
        private double north;
        private double up;
        private UnitOfLength unit;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesTopocentric"/> struct
        /// using <paramref name="east"/>, <paramref name="north"/> and <paramref
        /// name="up"/> components.
        /// </summary>
        /// <param name="east">
        /// The east aka x-axis component.
        /// </param>
        /// <param name="north">
        /// The north aka y-axis component.
        /// </param>
        /// <param name="up">
        /// The up aka z-axis component.
        /// </param>
        public CoordinatesTopocentric(double east, double north, double up)
        {
            // A NaN up marks these as 2D coordinates. Distance, SpaceDiagonal, RelativePosition
            // and ToString all test for it.
            this.east = east;
            this.north = north;
            this.up = up;
            this.unit = UnitOfLength.Meter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesTopocentric"/> struct
        /// using <paramref name="east"/> and <paramref name="north"/>
        /// components.
        /// </summary>
        /// <param name="east">
        /// The east aka x-axis component.
        /// </param>
        /// <param name="north">
        /// The north aka y-axis component.
        /// </param>
        public CoordinatesTopocentric(double east, double north)
            : this(east, north, double.NaN)
        {
        }

        /// <summary>
        /// Zero east and north count as empty whether up is zero or NaN, so a 2D origin is empty as
        /// well.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.east == 0 && this.north == 0 && (this.up == 0 || double.IsNaN(this.up)); }
        }

        /// <summary>
        /// Gets the east aka x-axis component.
        /// </summary>
        public double East
        {
            get { return this.east; }
        }

        /// <summary>
        /// Gets the north aka y-axis component.
        /// </summary>
        public double North
        {
            get { return this.north; }
        }

        /// <summary>
        /// Gets the up aka z-axis component.
        /// </summary>
        public double Up
        {
            get { return this.up; }
        }

        /// <summary>
        /// Gets the 3D- or 2D-space diagonal.
        /// </summary>
        public double SpaceDiagonal
        {
            get
            {
                // A NaN up drops the vertical term instead of making the result NaN. For east 3
                // and north 4 this gives 5 in 2D, and with up 12 it gives 13.
                return double.IsNaN(this.up) ?
                    Math.Sqrt(Math.Pow(this.east, 2) + Math.Pow(this.north, 2)) :
                    Math.Sqrt(Math.Pow(this.east, 2) + Math.Pow(this.north, 2) + Math.Pow(this.up, 2));
            }
        }

        public static bool operator ==(CoordinatesTopocentric left, CoordinatesTopocentric right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CoordinatesTopocentric left, CoordinatesTopocentric right)
        {
            return !left.Equals(right);
        }

        public static CoordinatesTopocentric operator +(CoordinatesTopocentric augend, CoordinatesTopocentric addend)
        {
            return augend.Add(addend);
        }

        public static CoordinatesTopocentric operator -(CoordinatesTopocentric minuend, CoordinatesTopocentric subtrahend)
        {
            return minuend.Subtract(subtrahend);
        }

        public override bool Equals(object obj)
        {
            return obj is CoordinatesTopocentric ? this.Equals((CoordinatesTopocentric)obj) : false;
        }

        public bool Equals(CoordinatesTopocentric other)
        {
            // Up is compared with Equals rather than == because NaN == NaN is false. With Equals,
            // two 2D coordinates that have the same east and north are equal. East and north still
            // use ==, so NaN in those never matches.
            return this.east == other.east && this.north == other.north && this.up.Equals(other.up);
        }

        /// <summary>
        /// Consistent with Equals: double.GetHashCode gives every NaN up the same hash, so equal 2D
        /// values hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.east.GetHashCode() ^ this.north.GetHashCode() ^ this.up.GetHashCode();
        }

        /// <summary>
        /// Adds <paramref name="addend"/> to these coordinates and returns the
        /// resulting coordinate.
        /// </summary>
        /// <param name="addend">
        /// The <see cref="CoordinatesTopocentric"/> to be added.
        /// </param>
        /// <returns>
        /// A <see cref="CoordinatesTopocentric"/> sum.
        /// </returns>
        public CoordinatesTopocentric Add(CoordinatesTopocentric addend)
        {
            // If either up is NaN the sum's up is NaN as well, so adding anything to a 2D
            // coordinate stays 2D.
            return new CoordinatesTopocentric(
                this.East + addend.East,
                this.North + addend.North,
                this.Up + addend.Up);
        }

        /// <summary>
        /// Subtracts <paramref name="subtrahend"/> from the current coordinates and returns the
        /// difference.
        /// </summary>
        /// <param name="subtrahend">
        /// The <see cref="CoordinatesTopocentric"/> to be subtracted.
        /// </param>
        /// <returns>
        /// A <see cref="CoordinatesTopocentric"/> difference.
        /// </returns>
        public CoordinatesTopocentric Subtract(CoordinatesTopocentric subtrahend)
        {
            // As with Add, a NaN up on either side makes the difference 2D.
            return new CoordinatesTopocentric(
                this.East - subtrahend.East,
                this.North - subtrahend.North,
                this.Up - subtrahend.Up);
        }

        /// <summary>
        /// Shifts the vertical coordinate by adding <paramref name="deltaUp"/>.
        /// </summary>
        /// <param name="deltaUp">
        /// The coordinate delta to add to the altitude.
        /// </param>
        /// <returns>
        /// A new vector with the shifted altitude.
        /// </returns>
        [Obsolete("Replace with .Add(CoordinatesTopocentric addend) or operator overloading.")]
        public CoordinatesTopocentric Shift(double deltaUp)
        {
            // A NaN up stays NaN whatever deltaUp is.
            return new CoordinatesTopocentric(
                this.East,
                this.North,
                this.Up + deltaUp);
        }

        /// <summary>
        /// Computes the 3D distance between these coordinates and those of
        /// <paramref name="delta"/>, or if either <see cref="Up"/> or <see
        /// cref="CoordinatesTopocentric.Up"/> is <see cref="double.NaN"/>, the 2D distance between
        /// these coordinates and that of <paramref name="delta"/>.
        /// </summary>
        /// <param name="delta">The coordinates to measure the distance to.</param>
        /// <returns>The distance in meters.</returns>
        public double Distance(CoordinatesTopocentric delta)
        {
            // The horizontal distance is used as soon as either side lacks an up. For example,
            // (0,0,NaN) to (3,4,100) gives 5, not about 100.1.
            return (double.IsNaN(this.Up) || double.IsNaN(delta.Up)) ?
                Math.Sqrt(Math.Pow(this.East - delta.East, 2) + Math.Pow(this.North - delta.North, 2)) :
                Math.Sqrt(Math.Pow(this.East - delta.East, 2) + Math.Pow(this.North - delta.North, 2) + Math.Pow(this.Up - delta.Up, 2));
        }

        /// <summary>
        /// Computes the azimuth and the elevation angles of the provided
        /// <paramref name="delta"/> from the current coordinates.
        /// </summary>
        /// <remarks>
        /// The returned spherical coordinates have their <see
        /// cref="CoordinatesSpherical.Radius"/> set to the distance between the
        /// two sets of coordinates.
        /// </remarks>
        /// <param name="delta">Topocentric coordinates.</param>
        /// <returns>Radial coordinates.</returns>
        public CoordinatesSpherical RelativePosition(CoordinatesTopocentric delta)
        {
            // Atan2(east, north) measures from north, turning toward east, in radians in the range
            // -π to π. A target due east gives π/2, and due west gives -π/2.
            double azimuth = Math.Atan2(delta.East - this.East, delta.North - this.North);
            // Elevation stays NaN when either side is 2D. The radius then comes from the
            // horizontal distance.
            double elevation = double.NaN;

            if (!double.IsNaN(this.Up) && !double.IsNaN(delta.Up))
            {
                // This is the horizontal separation. Elevation is the angle of the vertical
                // difference above it: a rise of 1 over 1 horizontal gives π/4.
                var men = Math.Sqrt(Math.Pow(delta.North - this.North, 2) + Math.Pow(delta.East - this.East, 2));
                elevation = Math.Atan2(delta.Up - this.Up, men);
            }

            return new CoordinatesSpherical(azimuth, elevation, this.Distance(delta));
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of these
        /// coordinates.
        /// </summary>
        /// <remarks>
        /// Coordinates are presented along the <see cref="East"/> axis, then
        /// the <see cref="North"/> axis, and, if <see cref="Up"/> is not <see
        /// cref="double.NaN"/>, finally the <see cref="Up"/> axis. They are
        /// presented in their raw form, uncompensated for the <see
        /// cref="CoordinatesTopocentric.Unit"/>.
        /// </remarks>
        /// <returns>
        /// A <see cref="string"/> describing the coordinates.
        /// </returns>
        public override string ToString()
        {
            // N3 gives three decimals with group separators, formatted in the current culture.
            return this.ToString("N3", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of these
        /// coordinates, using the supplied format specifier.
        /// </summary>
        /// <param name="format">
        /// The <see cref="string"/> format specifier to apply to numbers.
        /// </param>
        /// <remarks>
        /// Coordinates are presented along the <see cref="East"/> axis, then
        /// the <see cref="North"/> axis, and, if <see cref="Up"/> is not <see
        /// cref="double.NaN"/>, finally the <see cref="Up"/> axis. Numbers are
        /// formatted using supplied format, and the current culture.
        /// </remarks>
        /// <returns>
        /// A <see cref="string"/> describing the coordinates.
        /// </returns>
        public string ToString(string format)
        {
            return this.ToString(format, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of these
        /// coordinates, using the supplied <see cref="IFormatProvider"/>, and
        /// the <c>N3</c> format specifier.
        /// </summary>
        /// <param name="provider">
        /// The <see cref="IFormatProvider"/> to apply to numbers.
        /// </param>
        /// <remarks>
        /// Coordinates are presented along the <see cref="East"/> axis, then
        /// the <see cref="North"/> axis, and, if <see cref="Up"/> is not <see
        /// cref="double.NaN"/>, finally the <see cref="Up"/> axis. They are
        /// presented in their raw form, uncompensated for the <see
        /// cref="CoordinatesTopocentric.Unit"/>, and with numbers formatted
        /// using the supplied format provider.
        /// </remarks>
        /// <returns>
        /// A <see cref="string"/> describing the coordinates.
        /// </returns>
        public string ToString(IFormatProvider provider)
        {
            return this.ToString("N3", provider);
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of these
        /// coordinates, using the supplied format specifier, and the
        /// <see cref="IFormatProvider"/>.
        /// </summary>
        /// <param name="format">
        /// The <see cref="string"/> format specifier to apply to numbers.
        /// </param>
        /// <param name="formatProvider">
        /// The <see cref="IFormatProvider"/> to apply to numbers.
        /// </param>
        /// <remarks>
        /// Coordinates are presented along the <see cref="East"/> axis, then
        /// the <see cref="North"/> axis, and, if <see cref="Up"/> is not <see
        /// cref="double.NaN"/>, finally the <see cref="Up"/> axis. They are
        /// presented in their raw form, uncompensated for the <see
        /// cref="CoordinatesTopocentric.Unit"/>, and with numbers formatted
        /// using supplied format provider.
        /// </remarks>
        /// <returns>
        /// A <see cref="string"/> describing the coordinates.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Only meters has a suffix. Any other unit is printed with an empty unit name.
            var unitName = string.Empty;
            switch (this.unit)
            {
                case UnitOfLength.Meter:
                    unitName = "m";
                    break;
            }

            var builder =
                    Strings.EastSuffix + '=' + this.east.ToString(format, formatProvider) + ' ' + unitName + ' ' +
                    Strings.NorthSuffix + '=' + this.north.ToString(format, formatProvider) + ' ' + unitName;

            // The up part is left out for 2D coordinates. Unlike East and North, its label is the
            // literal "U" and not a resource string.
            if (!double.IsNaN(this.up))
            {
                builder += " U=" + this.up.ToString(format, formatProvider) + ' ' + unitName;
            }

            return builder;
        }
    }
}
