using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.TopocentricTransformations
{
	/// <summary>Performs a Site Calibration coordinate operation transforming <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> to <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" />.</summary>
	[TopocentricTransformation(Forward = true, Reverse = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.SiteCalibrationVerticalAdjustment)]
	public sealed class SiteCalibrationVerticalAdjustment : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly SiteCalibrationVerticalAdjustmentParameters parameters;

		/// <summary>Initializes a new instance of the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.SiteCalibrationVerticalAdjustment" /> class.</summary>
		/// <param name="parameters">The parameters.</param>
		public SiteCalibrationVerticalAdjustment(SiteCalibrationVerticalAdjustmentParameters parameters)
			: base(parameters, CoordinateOperationMethod.SiteCalibrationVerticalAdjustment)
		{
			this.parameters = parameters;
		}

		/// <summary>Converts using forward the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from observed heights to the heights.</summary>
		/// <param name="point">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from observed heights to the heights</param>
		public TopocentricPoint ConvertForward(TopocentricPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException("point");
			}
			// The easting term grows linearly with distance from the origin. For example, a scale
			// of 0.99 and dE = 100 add (1 - 0.99) × 100 = 1.0 to the height.
			double num = (1.0 - parameters.GetInclinationInEasting()) * (point.Easting - parameters.GetOrigin().Easting);
			double num2 = (1.0 - parameters.GetInclinationInNorthing()) * (point.Northing - parameters.GetOrigin().Northing);
			// The new height is the observed height plus the constant term plus both slope terms.
			// Easting and northing pass through unchanged.
			double height = point.Height + parameters.GetVerticalAdjustment() + num + num2;
			TopocentricPoint result = new TopocentricPoint(point.Easting, point.Northing, height, point.Epoch, point.ClassifyingParameters());
			return result;
		}

		/// <summary>Converts using reverse the <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from heights to the observed heights.</summary>
		/// <param name="point">The <see cref="T:ZalriVia.Geodesy.TopocentricTransformations.TopocentricPoint" /> from heights to the observed heights.</param>
		public TopocentricPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException("point");
			}
			// The slope terms are recomputed from the same easting and northing. Since
			// ConvertForward leaves them untouched, the reverse exactly undoes the forward height
			// change.
			double num = (1.0 - parameters.GetInclinationInEasting()) * (point.Easting - parameters.GetOrigin().Easting);
			double num2 = (1.0 - parameters.GetInclinationInNorthing()) * (point.Northing - parameters.GetOrigin().Northing);
			// The whole correction, constant term included, is subtracted in one step, mirroring
			// the addition in ConvertForward.
			double height = point.Height - (parameters.GetVerticalAdjustment() + num + num2);
			TopocentricPoint result = new TopocentricPoint(point.Easting, point.Northing, height, point.Epoch, point.ClassifyingParameters());
			return result;
		}
	}
}
