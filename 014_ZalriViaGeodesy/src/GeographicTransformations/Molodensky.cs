using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Provides the Molodensky coordinate operation method and its abridged form.
    /// </summary>
    /// <details>
    ///   <para>
    ///     <b>Class Molodensky</b> performs the change of latitude, longitude, and ellipsoid height of a
    ///     <see cref="GeographicPoint"/> based on the Molodensky coordinate operation method in forward direction or its inverse, in
    ///     case of reverse direction. The Molodensky geographic coordinate operation method is determined based on the
    ///     <see cref="CoordinateOperationMethod"/> value specified in the constructor.
    ///   </para>
    ///   <para>
    ///     The interpolation involves the use of a Cartesian delta vector and a difference of the size of the semi-major axes of the
    ///     two ellipsoids. The Molodensky formula used for the transformations is the most complicated of the methods presented in
    ///     this chapter.
    ///   </para>
    ///   <para>
    ///     The abridged forms use the same formula as the regular forms but simplify the last component of that departing from
    ///     latitude and longitude. When throughout the world applicable a generally recognized third parameter should be added, as
    ///     that will give a more meaningful third side condition. This, however, may be a deformed flattening, if the applied method
    ///     is concentrated on two dimensional transformation between systems. It should be indicated explicitly if either a
    ///     mathematical difference of the flattenings or a defined or deformed flattening is applied. If a defined or deformed
    ///     flattening is used, there is no need for distinction between flattening and difference of flattenings when the abridged
    ///     form is applied. If the method should be applicable outside the defined area of the systems, it is usually more
    ///     meaningful to published a defined or deformed flattening, as that makes a better approximation for the regularly applied
    ///     ellipsoid height over a larger area.
    ///   </para>
    /// </details>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.AbridgedMolodensky)]
    [CoordinateOperationMethod(CoordinateOperationMethod.AbridgedMolodensky2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Molodensky)]
    [CoordinateOperationEllipsoid]
    public sealed class Molodensky : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Forward shift as supplied. The reverse direction builds a negated copy rather than
        /// changing this value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly MolodenskyParameters _parameters;
        /// <summary>
        /// Only the source ellipsoid is held. The target ellipsoid is implied by the semi-major
        /// axis and flattening differences, so every radius of curvature, a, f and e² in both
        /// formulas comes from this ellipsoid, in both directions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly Ellipsoid _ellipsoid;

        /// <summary>
        /// Creates an instance of <see cref="Molodensky"/> by the specified <see cref="MolodenskyParameters"/> parameter, source
        /// <see cref="EllipsoidParameters"/> ellipsoid parameter, and the <see cref="CoordinateOperationMethod"/> value through
        /// which the coordinate operation method is determined.
        /// </summary>
        /// <param name="parameters"> The <see cref="MolodenskyParameters"/> parameters. </param>
        /// <param name="ellipsoid"> The source <see cref="EllipsoidParameters"/> ellipsoid. </param>
        /// <param name="method"> The <see cref="CoordinateOperationMethod"/> value of the coordinate operation method. </param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///   <paramref name="method"/>
        ///   <para>
        ///     - <see cref="CoordinateOperationMethod.Molodensky"/>,
        ///   </para>
        ///   <para> - <see cref="CoordinateOperationMethod.AbridgedMolodensky"/>,</para>
        ///   <para>
        ///     or - <see cref="CoordinateOperationMethod.AbridgedMolodensky2D"/>
        ///   </para>
        ///   is required.
        /// </exception>
        public Molodensky(MolodenskyParameters parameters, EllipsoidParameters ellipsoid, CoordinateOperationMethod method)
            : base(parameters, method)
        {
            // Only the three Molodensky variants are accepted. Any other method throws before a
            // field is assigned, which lets the conversion switches treat every non-abridged value
            // as the full form.
            switch (method)
            {
                case CoordinateOperationMethod.AbridgedMolodensky2D:
                case CoordinateOperationMethod.AbridgedMolodensky:
                case CoordinateOperationMethod.Molodensky:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }

            _parameters = parameters;
            _ellipsoid = new Ellipsoid(ellipsoid);
        }

        /// <summary>
        /// Gets an <see cref="CoordinateOperationEllipsoidCollection"/> collection containing the source and target ellipsoids of
        /// the coordinate operation method.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationEllipsoidCollection"/> collection containing the source and target ellipsoids of the
        /// coordinate operation method.
        /// </value>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                var ellipsoids = new CoordinateOperationEllipsoidCollection();
                // Lists only the source entry, because the target ellipsoid is never held.
                ellipsoids.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _ellipsoid.Parameters));
                return ellipsoids;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> The string representing the current object. </returns>
        public override string ToString()
        {
            return $"{base.ToString()}, {_ellipsoid?.ToString()}}}";
        }

        #region Interface ICoordinateOperation<GeographicPoint,GeographicPoint>

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> to target <see cref="GeographicPoint"/> based on the derived
        /// <see cref="Molodensky"/> class <see cref="CoordinateOperationMethod"/> method in forward direction.
        /// </summary>
        /// <param name="point"> The <see cref="GeographicPoint"/> to convert. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="point"/> is null. </exception>
        /// <returns>
        /// The converted <see cref="GeographicPoint"/> object of the <see cref="GeographicPoint"/> specified in the reference frame
        /// of the target <see cref="GeographicPoint"/> coordinate reference system.
        /// </returns>
        /// <example>
        ///   <code language="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.cs" region="Molodensky"/>
        ///   <para>
        ///     The example output:
        ///     <code lang="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.Output.cs" region="Molodensky"/>
        ///   </para>
        /// </example>
        /// <seealso cref="GeographicPoint"/>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Both abridged variants share one routine. AbridgedMolodensky2D differs only in
            // keeping the altitude, and the default branch can only be Molodensky because the
            // constructor rejected everything else.
            switch (Method)
            {
                case CoordinateOperationMethod.AbridgedMolodensky2D:
                case CoordinateOperationMethod.AbridgedMolodensky:
                    return AbridgedMolodensky(point, _parameters);

                default:
                    return StandardMolodensky(point, _parameters);
            }
        }

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> to target <see cref="GeographicPoint"/> based on the derived
        /// <see cref="Molodensky"/> class <see cref="CoordinateOperationMethod"/> method in reverse direction.
        /// </summary>
        /// <param name="point"> The <see cref="GeographicPoint"/> to convert. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="point"/> is null. </exception>
        /// <returns>
        /// The converted <see cref="GeographicPoint"/> object of the <see cref="GeographicPoint"/> specified in the reference frame
        /// of the source <see cref="GeographicPoint"/> coordinate reference system.
        /// </returns>
        /// <example>
        ///   <code language="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.cs" region="Molodensky"/>
        ///   <para>
        ///     The example output:
        ///     <code lang="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.Output.cs" region="Molodensky"/>
        ///   </para>
        /// </example>
        /// <seealso cref="GeographicPoint"/>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The reverse negates all five parameters and reruns the same formula with the source
            // ellipsoid, evaluated at the input point. Forward followed by reverse therefore
            // returns the start only to first order, not exactly. The spatial reference identifier
            // is not carried over.
            var inverse = new MolodenskyParameters(new GeocentricPoint((Length)(-_parameters.GetTranslation().X),
                (Length)(-_parameters.GetTranslation().Y),
                (Length)(-_parameters.GetTranslation().Z)), (Length)(-_parameters.GetSemiMajorAxisDifference()),
                            -_parameters.GetFlatteningDifference(), string.Empty);

            switch (Method)
            {
                case CoordinateOperationMethod.AbridgedMolodensky2D:
                case CoordinateOperationMethod.AbridgedMolodensky:
                    return AbridgedMolodensky(point, inverse);

                default:
                    return StandardMolodensky(point, inverse);
            }
        }

        #endregion Interface ICoordinateOperation<GeographicPoint,GeographicPoint>

        /// <summary>
        /// Computes the regular Molodensky transformation of the point with the specified parameters.
        /// </summary>
        private GeographicPoint StandardMolodensky(GeographicPoint a,
                                                   MolodenskyParameters x)
        {
            double φ, λ, h;

            // Latitude and longitude are radians, as passed to Math.Sin and Math.Cos. M and N are
            // taken at the input latitude.
            double M = _ellipsoid.GetRadiusOfCurvatureInTheMeridian(a.Latitude);
            double N = _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(a.Latitude);

            // Projects the translation onto the local north direction in metres, before the
            // ellipsoid-difference terms are added.
            φ = -x.GetTranslation().X * Math.Sin(a.Latitude) * Math.Cos(a.Longitude);
            φ -= x.GetTranslation().Y * Math.Sin(a.Latitude) * Math.Sin(a.Longitude);
            φ += x.GetTranslation().Z * Math.Cos(a.Latitude);

            φ += N * _ellipsoid.EccentricitySquared * Math.Sin(a.Latitude) * Math.Cos(a.Latitude) * x.GetSemiMajorAxisDifference() / _ellipsoid.SemiMajorAxis;

            φ += Math.Sin(a.Latitude) * Math.Cos(a.Latitude) * (M / (1 - _ellipsoid.Flattening) + N * (1 - _ellipsoid.Flattening)) * x.GetFlatteningDifference();

            // Dividing by M + h turns the metre shift into radians. Example: ΔZ = 100 m at the
            // equator with GRS 1980 gives M ≈ 6,335,439 m and a latitude shift of about 1.578e-5
            // rad, roughly 3.26″.
            φ /= (M + a.Altitude);

            λ = -x.GetTranslation().X * Math.Sin(a.Longitude);
            λ += x.GetTranslation().Y * Math.Cos(a.Longitude);
            // Cos(latitude) is in the denominator, so the longitude shift grows without bound as
            // the latitude approaches a pole.
            λ /= ((N + a.Altitude) * Math.Cos(a.Latitude));

            h = x.GetTranslation().X * Math.Cos(a.Latitude) * Math.Cos(a.Longitude);
            h += x.GetTranslation().Y * Math.Cos(a.Latitude) * Math.Sin(a.Longitude);
            h += x.GetTranslation().Z * Math.Sin(a.Latitude);
            // At the equator N equals a, so this term reduces to −Δa.
            h -= _ellipsoid.SemiMajorAxis * x.GetSemiMajorAxisDifference() / N;

            h += N * (1 - _ellipsoid.Flattening) * Math.Pow(Math.Sin(a.Latitude), 2) * x.GetFlatteningDifference();

            // The shifts are added to the input position, and epoch and axis-order flags are
            // copied unchanged.
            var point = new GeographicPoint(a.Latitude + φ, a.Longitude + λ, a.Altitude + h, a.Epoch, a.LongitudeFirst,
                a.AltitudeIsDepth);

            return point;
        }

        private GeographicPoint AbridgedMolodensky(GeographicPoint a,
                                                   MolodenskyParameters x)
        {
            double φ, λ, h;

            double M = _ellipsoid.GetRadiusOfCurvatureInTheMeridian(a.Latitude);

            double N = _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(a.Latitude);

            φ = -x.GetTranslation().X * Math.Sin(a.Latitude) * Math.Cos(a.Longitude);
            φ -= x.GetTranslation().Y * Math.Sin(a.Latitude) * Math.Sin(a.Longitude);
            φ += x.GetTranslation().Z * Math.Cos(a.Latitude);

            // The abridged form folds both ellipsoid differences into the single term (a·Δf +
            // f·Δa)·sin 2φ.
            φ += (_ellipsoid.SemiMajorAxis * x.GetFlatteningDifference() + _ellipsoid.Flattening * x.GetSemiMajorAxisDifference()) * Math.Sin(2 * a.Latitude);
            // Unlike the full form, the abridged form divides by M alone and ignores the point's
            // height.
            φ /= M;

            λ = -x.GetTranslation().X * Math.Sin(a.Longitude);
            λ += x.GetTranslation().Y * Math.Cos(a.Longitude);
            // As in the full form, cos(latitude) in the denominator makes this shift unbounded
            // near the poles.
            λ /= (N * Math.Cos(a.Latitude));

            GeographicPoint point;
            // The 2D variant returns the input altitude unshifted; only the 3D abridged form
            // computes h.
            if (Method == CoordinateOperationMethod.AbridgedMolodensky2D)
            {
                point = new GeographicPoint(a.Latitude + φ, a.Longitude + λ, a.Altitude, a.Epoch, a.LongitudeFirst, a.AltitudeIsDepth);
            }
            else
            {
                h = x.GetTranslation().X * Math.Cos(a.Latitude) * Math.Cos(a.Longitude);
                h += x.GetTranslation().Y * Math.Cos(a.Latitude) * Math.Sin(a.Longitude);
                h += x.GetTranslation().Z * Math.Sin(a.Latitude);

                h += (_ellipsoid.SemiMajorAxis * x.GetFlatteningDifference() + _ellipsoid.Flattening * x.GetSemiMajorAxisDifference()) * Math.Pow(Math.Sin(a.Latitude), 2);
                // Here −Δa applies at every latitude, whereas the full form divides a·Δa by N.
                h -= x.GetSemiMajorAxisDifference();

                point = new GeographicPoint(a.Latitude + φ, a.Longitude + λ, a.Altitude + h, a.Epoch, a.LongitudeFirst,
                    a.AltitudeIsDepth);
            }

            return point;
        }
    }
}
