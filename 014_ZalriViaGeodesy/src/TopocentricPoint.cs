/*
 * Models an immutable point in a local east–north–height frame, with an optional epoch, a length
 * unit, and an ordered list of axes with matching abbreviations. The constructors build a point
 * from raw numbers, from `Length` values, from a parameters object, from a copy, or by parsing a
 * `urn:` URI. The point exposes each coordinate per axis, compares by height and checks equality
 * on values. Arithmetic operators and `RelativePosition` combine two points into a difference,
 * which `RelativePosition` turns into a distance and two angles. `ToString` and `ToUri` turn the
 * point back into text, and the URI form can be read by the URI constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace ZalriVia.Geodesy
{
	public sealed partial class TopocentricPoint : IPoint, IEnumerable, IFormattable, ICoordinatePair<double>, IEquatable<TopocentricPoint>, IEnumerable<TopocentricCoordinate>, IComparable<TopocentricPoint>
	{
	    /// <summary>
	    /// Labels for the axes, read by the same index as `_axes`, so both lists must keep the same
	    /// length and order.
	    /// </summary>
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<string> _abbreviations;

        /// <summary>
        /// Axis order used by the indexer, `GetCoordinate` and enumeration; enumeration reads
        /// positions 0 to 2, so it needs at least three entries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<TopocentricAxis> _axes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double easting;

		/// <summary>
		/// Only the copy constructor and the constructor that takes an epoch set this field; every
		/// other constructor leaves it NaN.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double epoch = double.NaN;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double height;

		/// <summary>
		/// Meter for every constructor except those given a parameters object, which take the unit
		/// from it without converting the numbers.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly LengthUnit unit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double northing;

        /// <summary>
        /// The 0, 0, 0 meter point with default axes, as a null source gives; the epoch stays NaN.
        /// </summary>
        public TopocentricPoint() : this((TopocentricPoint)null)
        {
        }

        public TopocentricPoint(TopocentricPoint topocentricPoint)
        {
            // A null source gives the default point: 0, 0, 0 in meters with the easting, northing
            // and height axes.
            if (topocentricPoint == null)
            {
                easting = 0;
                northing = 0;
                height = 0;
                unit = LengthUnit.Meter;
                _axes = new List<TopocentricAxis>(new[] { TopocentricAxis.Easting, TopocentricAxis.Northing, TopocentricAxis.Height });
                _abbreviations = new List<string>(new[] { Messages.E, Messages.N, Messages.H });
            }
            else
            {
                easting = topocentricPoint.Easting;
                northing = topocentricPoint.Northing;
                height = topocentricPoint.Height;
                epoch = topocentricPoint.Epoch;
                unit = topocentricPoint.Unit;
                // Axes returns the source's own list, so the copy and the source share one axes
                // list and one abbreviations list rather than separate ones.
                _axes = topocentricPoint.Axes;
                _abbreviations = (IList<string>)topocentricPoint.Abbreviations;
            }
        }

		public TopocentricPoint(Length easting, Length northing, Length height)
		{
			// The explicit conversions read the `Length` values as plain numbers, and the unit is
			// then fixed to meters.
			this.easting = (double)easting;
			this.northing = (double)northing;
			this.height = (double)height;
			unit = LengthUnit.Meter;
			_axes = new List<TopocentricAxis>(new[] { TopocentricAxis.Easting, TopocentricAxis.Northing, TopocentricAxis.Height });
            _abbreviations = new List<string>(new[] { Messages.E, Messages.N, Messages.H });
        }

		/// <summary>
		/// A point with default axes whose values are given in <paramref name="unit"/> and kept in meters.
		/// </summary>
		public TopocentricPoint(double easting, double northing, double height, LengthUnit unit)
			: this(new Length(easting, unit), new Length(northing, unit), new Length(height, unit))
		{
		}

		/// <summary>
		/// A 2D point whose values are given in <paramref name="unit"/> and kept in meters: the height stays NaN.
		/// </summary>
		public TopocentricPoint(double easting, double northing, LengthUnit unit) : this(easting, northing, double.NaN, unit)
		{
		}

		/// <summary>
		/// A 2D point in meters: the height stays NaN.
		/// </summary>
		public TopocentricPoint(Length easting, Length northing) : this(easting, northing, (Length)double.NaN)
		{
		}

		/// <summary>
		/// Stores the numbers exactly as given; the unit, axes and abbreviations come from the
		/// parameters, and the epoch stays NaN.
		/// </summary>
		public TopocentricPoint(double easting, double northing, double height, TopocentricSystemParameters parameters)
		{
			this.easting = easting;
			this.northing = northing;
			this.height = height;
			unit = parameters.Unit;
			_axes = (IList<TopocentricAxis>)parameters.Axes;
			_abbreviations = (IList<string>)parameters.Abbreviations;
		}

		/// <summary>
		/// Same as the previous constructor, but it also keeps the epoch.
		/// </summary>
		public TopocentricPoint(double easting, double northing, double height, double epoch, TopocentricSystemParameters parameters)
		{
			this.easting = easting;
			this.northing = northing;
			this.height = height;
			this.epoch = epoch;
			unit = parameters.Unit;
			_axes = (IList<TopocentricAxis>)parameters.Axes;
			_abbreviations = (IList<string>)parameters.Abbreviations;
		}

        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
		public TopocentricPoint(Uri uri)
        {
            // The checks run before any field is set, so a bad URI never yields a partly built
            // point.
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            if (!uri.Scheme.Equals("urn", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(Messages.OnlyUrn, nameof(uri));
            }

            // Takes the first path segment, drops anything after the first ';', then splits the
            // rest on ','. For example, "urn:10.5,20,3;x" gives "10.5", "20" and "3".
            var segments = uri.Segments[0].Split(';')[0].Split(',');

            if (segments.Length >= 2)
            {
                // Parsing uses the invariant culture, so '.' is the decimal mark; a field that
                // will not parse becomes NaN instead of throwing.
                easting = double.TryParse(segments[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;
                northing = double.TryParse(segments[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
                if (segments.Length >= 3)
                {
                    height = double.TryParse(segments[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
                }
                else
                {
                    // Two fields give a 2D point whose height is NaN.
                    height = double.NaN;
                }
            }
            else
            {
                // With fewer than two fields, all three values are NaN.
                easting = double.NaN;
                northing = double.NaN;
                height = double.NaN;
            }

            unit = LengthUnit.Meter;
			_axes = new List<TopocentricAxis>(new[] { TopocentricAxis.Easting, TopocentricAxis.Northing, TopocentricAxis.Height });
			_abbreviations = new List<string>(new[] { Messages.E, Messages.N, Messages.H });
		}

        /// <summary>
        /// Builds a new instance on each access.
        /// </summary>
        public static TopocentricPoint Origin => new TopocentricPoint(0, 0, 0, LengthUnit.Meter);

        public IList<TopocentricAxis> Axes => _axes;

        /// <summary>
        /// A 2D point, whose height is NaN, counts as empty when its easting and northing are zero.
        /// </summary>
        public bool IsEmpty => Easting == 0 && Northing == 0 && (Height == 0 || double.IsNaN(Height));

        public double Easting => easting;

		public double Northing => northing;

		public double Height => height;

		public double Epoch => epoch;

		double ICoordinatePair<double>.Abscissa => Easting;

		double ICoordinatePair<double>.Ordinate => Northing;

		public LengthUnit Unit => unit;

        public ICollection<string> Abbreviations => _abbreviations;

        /// <summary>
        /// Packs this point's unit, axes and abbreviations into the shape the parameters
        /// constructors take, so a point built from them uses the same system.
        /// </summary>
        internal TopocentricSystemParameters ClassifyingParameters()
        {
            var parameters = new TopocentricSystemParameters(Unit, Axes, Abbreviations);
            return parameters;
        }

		/// <summary>
		/// Maps a position in `Axes` to its axis, then reads the signed value through
		/// `GetCoordinate`.
		/// </summary>
		[IndexerName("Coordinate")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal TopocentricCoordinate this[int index] => GetCoordinate(Axes[index]);

		#region Operators

		public static bool operator ==(TopocentricPoint left, TopocentricPoint right)
		{
			// Two null points are equal, a null point and a non-null point are not, and otherwise
			// `Equals` decides.
			if ((object)left != null || (object)right != null)
			{
				if ((object)left != null && (object)right != null)
				{
					return left.Equals(right);
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
		}

		public static bool operator !=(TopocentricPoint left, TopocentricPoint right)
		{
			if ((object)left != null || (object)right != null)
			{
				if ((object)left != null && (object)right != null)
				{
					return !left.Equals(right);
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// When one operand is null, the other is returned unchanged, so null + null gives null.
		/// </summary>
		public static TopocentricPoint operator +(TopocentricPoint augend, TopocentricPoint addend)
		{
			if ((object)augend != null)
			{
				if ((object)addend != null)
				{
					return Add(augend, addend);
				}
				else
				{
					return augend;
				}
			}
			else
			{
				return addend;
			}
		}

		public static bool operator <(TopocentricPoint left, TopocentricPoint right)
		{
			// A null on either side makes every ordering operator false, including <= and >= on
			// two nulls.
			if ((object)left != null && (object)right != null)
			{
				return left.CompareTo(right) < 0;
			}
			else
			{
				return false;
			}
		}

		public static bool operator >(TopocentricPoint left, TopocentricPoint right)
		{
			if ((object)left != null && (object)right != null)
			{
				return left.CompareTo(right) > 0;
			}
			else
			{
				return false;
			}
		}

		public static bool operator <=(TopocentricPoint left, TopocentricPoint right)
		{
			if ((object)left != null && (object)right != null)
			{
				return left.CompareTo(right) <= 0;
			}
			else
			{
				return false;
			}
		}

		public static bool operator >=(TopocentricPoint left, TopocentricPoint right)
		{
			if ((object)left != null && (object)right != null)
			{
				return left.CompareTo(right) >= 0;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// A null on either side returns the other operand, not a negated value.
		/// </summary>
		public static TopocentricPoint operator -(TopocentricPoint minuend, TopocentricPoint subtrahend)
		{
			if ((object)minuend != null)
			{
				if ((object)subtrahend != null)
				{
					return Subtract(minuend, subtrahend);
				}
				else
				{
					return minuend;
				}
			}
			else
			{
				return subtrahend;
			}
		}

		/// <exception cref="System.ArgumentNullException"></exception>
		public static TopocentricPoint Add(TopocentricPoint augend, TopocentricPoint addend)
		{
			if (augend == null)
			{
				throw new ArgumentNullException(nameof(augend));
			}

			if (addend == null)
			{
				throw new ArgumentNullException(nameof(addend));
			}

			// Adds the stored numbers field by field. The sum is in meters with the default axes
			// and a NaN epoch, and a NaN height on either side makes the sum 2D.
			var sum = new TopocentricPoint((Length)(augend.Easting + addend.Easting), (Length)(augend.Northing + addend.Northing), (Length)(augend.Height + addend.Height));
			return sum;
		}

		/// <exception cref="System.ArgumentNullException"></exception>
		public static TopocentricPoint Subtract(TopocentricPoint minuend, TopocentricPoint subtrahend)
		{
			if (minuend == null)
			{
				throw new ArgumentNullException(nameof(minuend));
			}

			if (subtrahend == null)
			{
				throw new ArgumentNullException(nameof(subtrahend));
			}

			// Subtracts field by field with the same rules as `Add`: meters, default axes, NaN
			// epoch, and NaN propagating through the height.
			var difference = new TopocentricPoint((Length)(minuend.Easting - subtrahend.Easting), (Length)(minuend.Northing - subtrahend.Northing), (Length)(minuend.Height - subtrahend.Height));
			return difference;
		}

		#endregion Operators

		#region IComparable<TopocentricPoint>

		/// <exception cref="System.ArgumentNullException"></exception>
		public int CompareTo(TopocentricPoint other)
		{
			if (other == null)
			{
				throw new ArgumentNullException(nameof(other));
			}

			// Ordering uses the height alone, so points that differ only in easting or northing
			// compare as equal; `double.CompareTo` sorts a NaN height before every number.
			var comparison = Height.CompareTo(other.Height);
			return comparison;
		}

		#endregion

		#region IEquatable<TopocentricPoint>

		public override bool Equals(object obj)
		{
			var other = obj as TopocentricPoint;
			var result = other == null ? false : Equals(other);
			return result;
		}

		public bool Equals(TopocentricPoint other)
		{
			// Unit, axes and abbreviations are not compared. `double.Equals` treats NaN as equal
			// to NaN, so two NaN epochs or two NaN heights match.
			var result = other == null ? false
                : double.IsNaN(Height) && double.IsNaN(other.Height) ? Easting.Equals(other.Easting) && Northing.Equals(other.Northing) && Epoch.Equals(other.Epoch)
                : Easting.Equals(other.Easting) && Northing.Equals(other.Northing) && Height.Equals(other.Height) && Epoch.Equals(other.Epoch);
			return result;
		}

		public override int GetHashCode()
		{
			// Combines the same four values that `Equals` compares, using XOR.
			var hashCode = Easting.GetHashCode() ^ Northing.GetHashCode() ^ Height.GetHashCode() ^ Epoch.GetHashCode();
			return hashCode;
		}

		#endregion

		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="NotSupportedException"></exception>
		public TopocentricCoordinate GetCoordinate(TopocentricAxis axis)
		{
			var index = Axes.IndexOf(axis);
			if (index < 0)
				throw new ArgumentOutOfRangeException(nameof(axis));

			double value;
			switch (axis)
			{
				case TopocentricAxis.Easting:
					value = Easting;
					break;

				// The reversed axes negate the stored value. For example, with easting 5 and a
				// Westing axis, the coordinate is -5.
				case TopocentricAxis.Westing:
					value = -Easting;
					break;

				case TopocentricAxis.Northing:
					value = Northing;
					break;

				case TopocentricAxis.Southing:
					value = -Northing;
					break;

                case TopocentricAxis.Height:
                    value = Height;
                    break;

                case TopocentricAxis.Depth:
                    value = -Height;
                    break;

                // The axis is listed but has no stored value to map to.
                default:
					throw new NotSupportedException();
			}

			var coordinate = new TopocentricCoordinate(value, Unit, _abbreviations[index]);
			return coordinate;
		}

		/// <returns>polar vector and zeniteRadian of azimute; datum azimute is 0</returns>
		public SphericalCoordinates RelativePosition(TopocentricPoint target)
		{
			// Uses the three-value `Deconstruct` on the difference target minus this point.
			var (eastingDifference, northingDifference, heightDifference) = target - this;
			var _eastingDifference = eastingDifference;
			var _northingDifference = northingDifference;
			var _heightDifference = heightDifference;
			var zeniteRadian = double.NaN;

			double _polarVector = double.NaN;
			if (double.IsNaN(_heightDifference))
			{
				_polarVector = Math.Sqrt(Math.Pow(_eastingDifference, 2) + Math.Pow(_northingDifference, 2));
			}
			else
            {
                _polarVector = Math.Sqrt(Math.Pow(_eastingDifference, 2) + Math.Pow(_northingDifference, 2) + Math.Pow(_heightDifference, 2));
                // Measures the angle from the horizontal plane: atan2(height difference,
                // horizontal distance). For a difference of (3, 4, 0), the distance is 5 and the
                // angle is 0.
                zeniteRadian = Math.Atan2(_heightDifference, Math.Sqrt(Math.Pow(_eastingDifference, 2) + Math.Pow(_northingDifference, 2)));
            }

			var _azimuteRadian = Math.Atan2(_eastingDifference, _northingDifference); // north is zero, east 90 and so on

			// Moves atan2's (-π, π] range into [0, 2π). For example, a difference of (-1, 0) gives
			// -π/2, which becomes 3π/2, pointing west.
			if (_azimuteRadian < 0) { _azimuteRadian += 2 * Math.PI; }

			var result = new SphericalCoordinates((Length)_polarVector, (Angle)zeniteRadian, (Angle)_azimuteRadian);
			return result;
		}

		#region IFormattable

		public override string ToString()
		{
			var result = ToString(string.Empty, CultureInfo.CurrentCulture);
			return result;
		}

		public string ToString(string format)
		{
			var result = ToString(format, CultureInfo.CurrentCulture);
			return result;
		}

		public string ToString(IFormatProvider provider)
		{
			var result = ToString(string.Empty, provider);
			return result;
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			// `formatProvider` is cast to `CultureInfo`, so any other non-null provider throws
			// `InvalidCastException`.
			var formatInfo = new LengthFormatInfo(Unit, (CultureInfo)formatProvider);
			// Builds the composite format "{0:<point format>;<caller format>}" and passes it,
			// together with this point, to `LengthFormatInfo`, which acts as the formatter.
			var result = string.Format(formatInfo, $"{{0:{Messages.TopocentricPointToStringFormat};{format}}}", this);
			return result;
		}

		public Uri ToUri(string format = "N2")
		{
			if (format == null)
			{
				throw new ArgumentNullException(nameof(format));
			}

			// Checks easting and northing before the format, because the URI needs both values.
			if (double.IsNaN(Easting) || double.IsNaN(Northing))
			{
				throw new NotSupportedException(Messages.NaNHeight);
			}

			if (!format.StartsWith("n", StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentOutOfRangeException(nameof(format));
			}

			// Only "N" formats are accepted; invariant culture without group separators keeps ','
			// as the field separator. Its default of N2 rounds to two decimals, so the round-trip loses
			// precision beyond that.
			var numberFormat = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			numberFormat.NumberGroupSeparator = string.Empty;
			// The output matches what the URI constructor parses: "urn:E,N" with an optional ",H".
			var result = $"urn:{Easting.ToString(format, numberFormat)},{Northing.ToString(format, numberFormat)}";
			if (!double.IsNaN(Height))
			{
				result += $",{Height.ToString(format, numberFormat)}";
			}

			var uri = new Uri(result);
			return uri;
		}

		#endregion IFormattable

        #region IEnumerable<TopocentricCoordinate>

		/// <summary>
		/// Always yields three coordinates in axis order; for a 2D point the height coordinate
		/// holds NaN.
		/// </summary>
		public IEnumerator<TopocentricCoordinate> GetEnumerator()
		{
			yield return GetCoordinate(Axes[0]);
			yield return GetCoordinate(Axes[1]);
			yield return GetCoordinate(Axes[2]);
		}

        #endregion IEnumerable<TopocentricCoordinate>

        #region IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            var enumerator = GetEnumerator();
            return enumerator;
        }

        #endregion IEnumerable

        #region Deconstuct

        /// <summary>
        /// Lets callers write `var (e, n) = point`; the three-value and four-value forms below add
        /// the height and then the epoch.
        /// </summary>
        public void Deconstruct(out double easting, out double northing)
        {
            var easting_ = Easting;
            var northing_ = Northing;
            easting = easting_;
            northing = northing_;
        }

        public void Deconstruct(out double easting, out double northing, out double height)
        {
            var easting_ = Easting;
            var northing_ = Northing;
            var height_ = Height;
            easting = easting_;
            northing = northing_;
            height = height_;
        }

        public void Deconstruct(out double easting, out double northing, out double height, out double epoch)
        {
            var easting_ = Easting;
            var northing_ = Northing;
            var height_ = Height;
            var epoch_ = Epoch;
            easting = easting_;
            northing = northing_;
            height = height_;
            epoch = epoch_;
        }

        #endregion Deconstruct
    }
}
