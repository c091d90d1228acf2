using ZalriVia.Geodesy.GridInterpolations.Interpolators;
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Provides the norway_offshore_interpolation transformation or coordinate conversion method
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.NorwayOffshoreInterpolation)]
    public sealed class NorwayOffshoreInterpolation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IDisposable
    {
        /// <summary>
        /// Set once both chains have been released; a second Dispose call returns immediately.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _disposed;
        /// <summary>
        /// Used alone at or above 65° latitude, and blended with the south chain between 62° and
        /// 65°.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ConcatenatedTransformationCollection<GeographicPoint> _northTransformation;
        /// <summary>
        /// Used alone at or below 62° latitude, and blended with the north chain between 62° and
        /// 65°.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ConcatenatedTransformationCollection<GeographicPoint> _southTransformation;

        /// <summary>
        /// Creates an instance of the <see cref="NorwayOffshoreInterpolation"/> class.
        /// </summary>
        public NorwayOffshoreInterpolation()
            : base(new NoCoordinateOperationParameters("Norway Offshore Reduction"), CoordinateOperationMethod.NorwayOffshoreInterpolation)
        {
            // The north chain is a single seven-parameter position vector step from International
            // 1924 to GRS 1980. Because it is the 2D variant, heights are not carried through it.
            _northTransformation = new ConcatenatedTransformationCollection<GeographicPoint>(new NoCoordinateOperationParameters("Sea_01"));
            _northTransformation.Add(new GeocentricTransformation(new GeocentricTransformationParameters(new GeocentricPoint(-116.641, -56.931, -110.559, LengthUnit.Meter),
                                                                                        new GeocentricRotation(4.327, 4.464, -4.444, AngleUnit.Microradian),
                                                                                        new ScaleFactor(-3.52, ScaleFactorUnit.PartsPerMillion), "Sea_02")
                                          , ReferenceEllipsoid.International1924, ReferenceEllipsoid.Grs1980
                                          , CoordinateOperationMethod.PositionVectorTransformationGeographic2D));

            // Fifteen coefficients match the terms of a two-variable polynomial of degree 4 (1 + 2
            // + 3 + 4 + 5). The Add order is the term order, so reordering these lines changes the
            // result.
            var xCoefficients = new System.Collections.Generic.List<double>();
            xCoefficients.Add(-0.00000556098);
            xCoefficients.Add(-0.00000155391);
            xCoefficients.Add(-0.00000040262);
            xCoefficients.Add(-0.000000509693);
            xCoefficients.Add(-0.000000819775);
            xCoefficients.Add(-0.000000247592);
            xCoefficients.Add(0.000000136682);
            xCoefficients.Add(0.000000186198);
            xCoefficients.Add(0.00000012335);
            xCoefficients.Add(5.68797e-08);
            xCoefficients.Add(-2.32217e-09);
            xCoefficients.Add(-7.69931e-09);
            xCoefficients.Add(-7.86953e-09);
            xCoefficients.Add(-6.12216e-09);
            xCoefficients.Add(-4.01382e-09);

            // Same count and term order as the x coefficients; both lists must stay fifteen
            // entries long and aligned.
            var yCoefficients = new System.Collections.Generic.List<double>();
            yCoefficients.Add(1.48944e-05);
            yCoefficients.Add(2.68191e-06);
            yCoefficients.Add(2.4529e-06);
            yCoefficients.Add(2.944e-07);
            yCoefficients.Add(1.5226e-06);
            yCoefficients.Add(9.10592e-07);
            yCoefficients.Add(-3.68241e-07);
            yCoefficients.Add(-8.51732e-07);
            yCoefficients.Add(-5.66713e-07);
            yCoefficients.Add(-0.000000185188);
            yCoefficients.Add(0.0000000284312);
            yCoefficients.Add(0.0000000684853);
            yCoefficients.Add(0.0000000500828);
            yCoefficients.Add(0.0000000415937);
            yCoefficients.Add(7.62236e-09);

            _southTransformation = new ConcatenatedTransformationCollection<GeographicPoint>(new NoCoordinateOperationParameters("Sea_05"));
            _southTransformation.Add(new PolynomialTransformations.ReversiblePolynomial(new PolynomialTransformations.ReversiblePolynomialParameters(55, 0, new ScaleFactor(1, ScaleFactorUnit.Unity), xCoefficients, yCoefficients,
                                                                                                                                                                    CoordinateOperationDirection.Forward, "Sea_06")
                                      , CoordinateOperationMethod.ReversiblePolynomialOfDegree4));

            // Second step of the south chain, with its own seven parameters; also the 2D variant,
            // so heights pass through unchanged.
            _southTransformation.Add(new GeocentricTransformation(new GeocentricTransformationParameters(new GeocentricPoint(-82.981, -99.719, -110.709, LengthUnit.Meter),
                                                                                        new GeocentricRotation(-0.5076, 0.1503, 0.3898, AngleUnit.Microradian),
                                                                                        new ScaleFactor(-0.3143, ScaleFactorUnit.PartsPerMillion), "Sea_07")
                                          , ReferenceEllipsoid.International1924, ReferenceEllipsoid.Grs1980
                                          , CoordinateOperationMethod.PositionVectorTransformationGeographic2D));
        }

        /// <summary>
        /// Gets an <see cref="CoordinateOperationEllipsoidCollection"/> collection containing the source and target ellipsoids of
        /// the coordinate operation method.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationEllipsoidCollection"/> collection containing the source and target ellipsoids of the
        /// coordinate operation method.
        /// </value>
        public override CoordinateOperationEllipsoidCollection Ellipsoids => new CoordinateOperationEllipsoidCollection
        {
            new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.International1924]),
            new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Target, EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980])
        };

        /// <summary>
        /// Releases all resources used by the current instance of the <see cref="NorwayOffshoreInterpolation"/> class.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> The string representing the current object. </returns>
        public override string ToString()
        {
            return $"<Transformation version=\"{ErrorMessages.aie()}\">\n" +
                   $"    <CoordinateOperationMethod>\n        {_northTransformation?.ToString()}\n    </CoordinateOperationMethod>\n" +
                   $"{ErrorMessages.ans()}\">\n    <CoordinateOperationMethod>\n        {_southTransformation?.ToString()}}}";
        }

        #region Interface ICoordinateOperation<GeographicPoint,GeographicPoint>

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> to target <see cref="GeographicPoint"/> based on the
        /// <see cref="NorwayOffshoreInterpolation"/> class <see cref="CoordinateOperationMethod"/> method in forward direction.
        /// </summary>
        /// <param name="point"> The <see cref="GeographicPoint"/> to convert. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="point"/> is null. </exception>
        /// <returns>
        /// The converted <see cref="GeographicPoint"/> object of the <see cref="GeographicPoint"/> specified in the reference frame
        /// of the target <see cref="GeographicPoint"/> coordinate reference system.
        /// </returns>
        /// <example>
        ///   <code language="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.cs"
        /// region="NorwayOffshoreInterpolation"/>
        /// </example>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The input latitude is in radians and is compared in degrees. Exactly 65° goes to the
            // north chain only and exactly 62° to the south chain only.
            if (Angle.FromRadian(point.Latitude, AngleUnit.Degree) >= 65.0)
            {
                return _northTransformation.ConvertForward(point);
            }
            if (Angle.FromRadian(point.Latitude, AngleUnit.Degree) <= 62.0)
            {
                return _southTransformation.ConvertForward(point);
            }

            // The weight runs from 0 at 62° to 1 at 65°. For example, 63.5° gives 0.5 and 64.4°
            // gives 0.8.
            var weight = (Angle.FromRadian(point.Latitude, AngleUnit.Degree) - 62.0) / 3.0;

            (double phi1, double lambda1) = _northTransformation.ConvertForward(point);
            (double phi2, double lambda2) = _southTransformation.ConvertForward(point);

            // Both chains are run for points in the band. The south result is listed first and the
            // north result second, matching a weight that grows northward.
            var phi = BilinearInterpolator.GetPolynomialValue(new[] { phi2, phi1 }, weight);
            var lambda = BilinearInterpolator.GetPolynomialValue(new[] { lambda2, lambda1 }, weight);

            // Altitude is copied from the input, since both chains are 2D.
            var geographicr = new GeographicPoint(phi, lambda, point.Altitude, point.Epoch, point.LongitudeFirst,
                                               point.AltitudeIsDepth);
            return geographicr;
        }

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> to target <see cref="GeographicPoint"/> based on the
        /// <see cref="NorwayOffshoreInterpolation"/> class <see cref="CoordinateOperationMethod"/> method in reverse direction.
        /// </summary>
        /// <param name="point"> The <see cref="GeographicPoint"/> to convert. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="point"/> is null. </exception>
        /// <returns>
        /// The converted <see cref="GeographicPoint"/> object of the <see cref="GeographicPoint"/> specified in the reference frame
        /// of the source <see cref="GeographicPoint"/> coordinate reference system.
        /// </returns>
        /// <example>
        ///   <code language="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.cs"
        /// region="NorwayOffshoreInterpolation"/>
        /// </example>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The band is chosen by the latitude of the point being converted back. A point near
            // 62° or 65° can therefore fall in a different band than it did going forward.
            if (Angle.FromRadian(point.Latitude, AngleUnit.Degree) >= 65.0)
            {
                return _northTransformation.ConvertReverse(point);
            }
            if (Angle.FromRadian(point.Latitude, AngleUnit.Degree) <= 62.0)
            {
                return _southTransformation.ConvertReverse(point);
            }

            var weight = (Angle.FromRadian(point.Latitude, AngleUnit.Degree) - 62.0) / 3.0;

            (double phi1, double lambda1) = _northTransformation.ConvertReverse(point);
            (double phi2, double lambda2) = _southTransformation.ConvertReverse(point);

            var phi = BilinearInterpolator.GetPolynomialValue(new[] { phi2, phi1 }, weight);
            var lambda = BilinearInterpolator.GetPolynomialValue(new[] { lambda2, lambda1 }, weight);

            var geographicr = new GeographicPoint(phi, lambda, point.Altitude, point.Epoch, point.LongitudeFirst,
                                               point.AltitudeIsDepth);
            return geographicr;
        }

        #endregion Interface ICoordinateOperation<GeographicPoint,GeographicPoint>

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="NorwayOffshoreInterpolation"/> and optionally releases the
        /// managed resources.
        /// </summary>
        /// <param name="disposing">
        ///   True to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls no-ops.
            if (_disposed)
            {
                return;
            }

            // Both chains are released whichever path called this.
            _northTransformation?.Dispose();
            _southTransformation?.Dispose();
            if (!disposing)
            {
                _northTransformation = null;
                _southTransformation = null;
            }

            _disposed = true;
        }
    }
}
