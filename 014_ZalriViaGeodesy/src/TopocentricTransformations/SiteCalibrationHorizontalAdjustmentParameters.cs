using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.TopocentricTransformations
{
	/// <summary>Defines a set of parameters for <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SiteCalibrationHorizontalAdjustment" />.</summary>
	public readonly struct SiteCalibrationHorizontalAdjustmentParameters : ICoordinateOperationParameters, IFormattable, IEquatable<SiteCalibrationHorizontalAdjustmentParameters>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;

		/// <summary>
		/// Origin and offset are object references. Equals, GetHashCode and Parameters dereference
		/// both, so a null origin or offset makes those members throw NullReferenceException.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint origin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint offset;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaleDifference;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double horizontalRotation;

		/// <summary>Gets the parameters.</summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				// A fresh collection is built on each read. Its entry order sets the order of the
				// text output.
				CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
				// Only easting and northing of origin and offset are exposed as parameters; their
				// heights are not.
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingOrigin, Origin().Easting));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingOrigin, Origin().Northing));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingOffset, Offset().Easting));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingOffset, Offset().Northing));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.HorizontalRotation, HorizontalRotation()));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleDifference, ScaleDifference()));
				return coordinateOperationParameterCollection;
			}
		}

		/// <summary>Gets the spatial reference id.</summary>
		public string SpatialReferenceId
		{
			get
			{
				return spatialReferenceId;
			}
		}

		/// <summary>Initializes a new instance of the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SiteCalibrationHorizontalAdjustmentParameters" /> structure.</summary>
		/// <param name="origin">The origin <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" />.</param>
		/// <param name="offsets">The offsets <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" />.</param>
		/// <param name="horizontalRotation">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.Angle" />.</param>
		/// <param name="scaleDifference">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.ScaleFactor" />.</param>
		/// <param name="spatialReferenceId">The spatial reference identifier.</param>
		public SiteCalibrationHorizontalAdjustmentParameters(TopocentricPoint origin, TopocentricPoint offsets, Angle horizontalRotation, ScaleFactor scaleDifference, string spatialReferenceId = "")
		{
			this.origin = origin;
			offset = offsets;
			// Angle and ScaleFactor are reduced to doubles here through their explicit
			// conversions. The horizontal adjustment passes the rotation straight to Math.Sin and
			// Math.Cos.
			this.horizontalRotation = (double)horizontalRotation;
			// The scale is used as a divisor by the reverse transform, so a value of 0 makes
			// reverse results non-finite.
			this.scaleDifference = (double)scaleDifference;
			this.spatialReferenceId = spatialReferenceId;
		}

		/// <summary>
		/// The set from the values the coordinate operation factory hands on (a localisation file):
		/// metres, radians and the scale factor, in the order of <see cref="Parameters"/>.
		/// </summary>
		[CoordinateOperationMethod(CoordinateOperationMethod.SiteCalibrationHorizontalAdjustment)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.EastingOrigin)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.NorthingOrigin)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.EastingOffset)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.NorthingOffset)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.HorizontalRotation)]
		[CoordinateOperationParameter(5, CoordinateOperationParameter.ScaleDifference)]
		[CoordinateOperationParameter(6, CoordinateOperationParameter.SpatialReferenceId)]
		internal SiteCalibrationHorizontalAdjustmentParameters(double eastingOrigin, double northingOrigin, double eastingOffset, double northingOffset, double horizontalRotation, double scaleDifference, string spatialReferenceId)
			: this(new TopocentricPoint(eastingOrigin, northingOrigin), new TopocentricPoint(eastingOffset, northingOffset), horizontalRotation, scaleDifference, spatialReferenceId)
		{
		}

		/// <summary>Gets the origin.</summary>
		internal TopocentricPoint Origin()
		{
			return origin;
		}

		/// <summary>Gets the offset.</summary>
		internal TopocentricPoint Offset()
		{
			return offset;
		}

		/// <summary>Gets the scale difference.</summary>
		internal double ScaleDifference()
		{
			return scaleDifference;
		}

		/// <summary>Gets the horizontal rotation.</summary>
		internal double HorizontalRotation()
		{
			return horizontalRotation;
		}

		/// <summary>Implements the operator ==.</summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator ==(SiteCalibrationHorizontalAdjustmentParameters left, SiteCalibrationHorizontalAdjustmentParameters right)
		{
			return left.Equals(right);
		}

		/// <summary>Implements the operator !=.</summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		public static bool operator !=(SiteCalibrationHorizontalAdjustmentParameters left, SiteCalibrationHorizontalAdjustmentParameters right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		///   Determines whether the specified <see cref="T:System.Object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
		public override bool Equals(object obj)
		{
			bool result;
			if (obj is SiteCalibrationHorizontalAdjustmentParameters)
			{
				SiteCalibrationHorizontalAdjustmentParameters other = (SiteCalibrationHorizontalAdjustmentParameters)obj;
				result = Equals(other);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>Determines whether the specified <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SiteCalibrationHorizontalAdjustmentParameters" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SiteCalibrationHorizontalAdjustmentParameters" /> to compare with this instance.</param>
		public bool Equals(SiteCalibrationHorizontalAdjustmentParameters other)
		{
			// The spatial reference id is not compared, so parameter sets that differ only by id
			// are equal.
			bool result = false;
			// Origin and offset equality is delegated to TopocentricPoint.Equals. Heights and
			// epochs count only if that method compares them.
			if (Origin().Equals(other.Origin()) && Offset().Equals(other.Offset()))
			{
				double num = HorizontalRotation();
				// double.Equals is used rather than ==, so NaN rotations or scales compare equal
				// and keep Equals consistent with GetHashCode.
				if (num.Equals(other.HorizontalRotation()))
				{
					num = ScaleDifference();
					result = num.Equals(other.ScaleDifference());
				}
			}
			return result;
		}

		/// <summary>
		///   Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// The id is excluded from the hash, matching Equals. Identical component hashes cancel
			// out under XOR.
			return Origin().GetHashCode() ^ Offset().GetHashCode() ^ HorizontalRotation().GetHashCode() ^ ScaleDifference().GetHashCode();
		}

		/// <summary>Returns a <see cref="T:System.String" /> that represents this instance.</summary>
		public override string ToString()
		{
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		/// <summary>Converts the numeric value of this instance to its equivalent string representation using the specified format.</summary>
		/// <param name="format">A numeric format string.</param>
		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>Converts the numeric value of this instance to its equivalent string representation using the specified culture-specific format information.</summary>
		/// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		/// <summary>Converts the numeric value of this instance to its equivalent string representation using the specified format and culture-specific format information.</summary>
		/// <param name="format">A numeric format string.</param>
		/// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// formatProvider must be a CultureInfo or null; any other IFormatProvider fails the
			// cast with InvalidCastException.
			return string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);
		}
	}
}
