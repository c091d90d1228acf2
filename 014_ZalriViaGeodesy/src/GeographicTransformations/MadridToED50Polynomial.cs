/*
 * Applies a forward-only polynomial shift to geographic points. Latitude and longitude corrections
 * in arcseconds are computed from the point's latitude and longitude in degrees and from its
 * altitude, then added to the point. The reverse direction is not available.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    [CoordinateOperationMethod(CoordinateOperationMethod.MadridToED50Polynomial)]
    [GeographicTransformation(Forward = true, Reverse = false)]
    public sealed class MadridToED50Polynomial : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MadridToED50PolynomialParameters parameters;

        public MadridToED50Polynomial(
            MadridToED50PolynomialParameters parameters)
            : base(parameters, CoordinateOperationMethod.MadridToED50Polynomial)
        {
            this.parameters = parameters;
        }

        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The latitude correction is u = A0 + A1·lat + A2·lon + A3·h in arcseconds, so
            // CoefficientsA needs at least four elements. For example, with A = [1, 0, 0, 0] every
            // point's latitude grows by one arcsecond.
            var u = this.parameters.CoefficientsA()[0] +
                    (this.parameters.CoefficientsA()[1] * Angle.FromRadian(point.Latitude, AngleUnit.Degree)) +
                    (this.parameters.CoefficientsA()[2] * Angle.FromRadian(point.Longitude, AngleUnit.Degree)) +
                    (this.parameters.CoefficientsA()[3] * point.Altitude);

            // The longitude correction has the same form with the B coefficients, plus the stored
            // longitude offset, which is converted to arcseconds first so all terms share one
            // unit.
            var v = Angle.FromRadian(this.parameters.LongitudeOffset(), AngleUnit.ArcSecond) +
                        this.parameters.CoefficientsB()[0] +
                        (this.parameters.CoefficientsB()[1] * Angle.FromRadian(point.Latitude, AngleUnit.Degree)) +
                        (this.parameters.CoefficientsB()[2] * Angle.FromRadian(point.Longitude, AngleUnit.Degree)) +
                        (this.parameters.CoefficientsB()[3] * point.Altitude);

            // Altitude is only an input to the polynomials and is returned unchanged.
            var result = new GeographicPoint(
                point.Latitude + Angle.ToRadian(u, AngleUnit.ArcSecond),
                point.Longitude + Angle.ToRadian(v, AngleUnit.ArcSecond),
                point.Altitude,
                point.Epoch,
                point.LongitudeFirst,
                point.AltitudeIsDepth);

            return result;
        }

        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            // Matches Reverse = false in the class attribute; the exception message is the
            // operation's Name.
            throw new NotSupportedException(this.Name);
        }
    }
}
