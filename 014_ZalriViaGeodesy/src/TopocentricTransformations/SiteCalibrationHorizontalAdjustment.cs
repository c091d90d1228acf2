/*
 * Applies a two-dimensional similarity transformation to the easting and northing of topocentric
 * points: rotation and scale about an origin, then a shift. The constructor derives matrix entries
 * and shifts for both directions once from the parameters and keeps them in readonly fields.
 * ConvertForward and ConvertReverse then need only a few multiply-adds per point. Height, epoch
 * and classifying parameters pass through unchanged.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.TopocentricTransformations
{
	/// <summary>Performs a Site Calibration coordinate operation transforming <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> to <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" />.</summary>
	[CoordinateOperationMethod(CoordinateOperationMethod.SiteCalibrationHorizontalAdjustment)]
	[TopocentricTransformation(Forward = true, Reverse = true)]
	public sealed class SiteCalibrationHorizontalAdjustment : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly SiteCalibrationHorizontalAdjustmentParameters parameters;

		/// <summary>
		/// Scale times the cosine and sine of the rotation, which Math.Cos and Math.Sin take in
		/// radians. With zero rotation and scale 1 they are 1 and 0, so forward is a pure shift.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaledCosine;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaledSine;

		/// <summary>
		/// The offset carried back through the inverse rotation and divided by scale. This lets
		/// reverse rotate first and add this shift afterwards, rather than subtract the offset
		/// before rotating.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double reverseEastingShift;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double reverseNorthingShift;

		/// <summary>
		/// Inverse matrix entries: the cosine and sine of the negated rotation, over the scale. A
		/// zero scale makes these and both reverse shifts infinite or NaN.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double inverseCosine;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double inverseSine;

		/// <summary>Initializes a new instance of the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SiteCalibrationHorizontalAdjustment" /> class.</summary>
		/// <param name="parameters">The parameters.</param>
		public SiteCalibrationHorizontalAdjustment(SiteCalibrationHorizontalAdjustmentParameters parameters)
			: base(parameters, CoordinateOperationMethod.SiteCalibrationHorizontalAdjustment)
		{
			this.parameters = parameters;
			scaledCosine = this.parameters.ScaleDifference() * Math.Cos(this.parameters.HorizontalRotation());
			scaledSine = this.parameters.ScaleDifference() * Math.Sin(this.parameters.HorizontalRotation());
			reverseEastingShift = (this.parameters.Offset().Northing * Math.Sin(this.parameters.HorizontalRotation()) - this.parameters.Offset().Easting * Math.Cos(this.parameters.HorizontalRotation())) / this.parameters.ScaleDifference();
			reverseNorthingShift = (0.0 - (this.parameters.Offset().Northing * Math.Cos(this.parameters.HorizontalRotation()) + this.parameters.Offset().Easting * Math.Sin(this.parameters.HorizontalRotation()))) / this.parameters.ScaleDifference();
			inverseCosine = Math.Cos(0.0 - this.parameters.HorizontalRotation()) / this.parameters.ScaleDifference();
			inverseSine = Math.Sin(0.0 - this.parameters.HorizontalRotation()) / this.parameters.ScaleDifference();
		}

		/// <summary>Converts using forward the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from average site coordinates to calibrated average site coordinates.</summary>
		/// <param name="point">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from average site coordinates to calibrated average site coordinates.</param>
		public TopocentricPoint ConvertForward(TopocentricPoint point)
		{
			// The null check comes before any arithmetic.
			if (point == null)
			{
				throw new ArgumentNullException("point");
			}
			// Coordinates are taken relative to the origin, so rotation and scale pivot on it. The
			// origin is added back in the result.
			double num = point.Northing - parameters.Origin().Northing;
			double num2 = point.Easting - parameters.Origin().Easting;
			// E' = offE + k(c·dE + s·dN) and N' = offN + k(−s·dE + c·dN). Example: zero rotation,
			// scale 1, offset (10, 5) and origin (0, 0) take (100, 200) to (110, 205).
			double northing = parameters.Offset().Northing - num2 * scaledSine + num * scaledCosine + parameters.Origin().Northing;
			double easting = parameters.Offset().Easting + num2 * scaledCosine + num * scaledSine + parameters.Origin().Easting;
			TopocentricPoint result = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
			return result;
		}

		/// <summary>Converts using reverse the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from calibrated average site coordinates to average site coordinates.</summary>
		/// <param name="point">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from calibrated average site coordinates to average site coordinates.</param>
		public TopocentricPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException("point");
			}
			double num = point.Easting - parameters.Origin().Easting;
			double num2 = point.Northing - parameters.Origin().Northing;
			// Same example traced back: the reverse shifts are −10 and −5, so (110, 205) returns
			// to (100, 200).
			double easting = reverseEastingShift + num * inverseCosine + num2 * inverseSine + parameters.Origin().Easting;
			double northing = reverseNorthingShift - num * inverseSine + num2 * inverseCosine + parameters.Origin().Northing;
			TopocentricPoint result = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
			return result;
		}
	}
}
