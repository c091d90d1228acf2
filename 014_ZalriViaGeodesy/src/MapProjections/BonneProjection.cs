/*
 * Projects ellipsoidal latitude and longitude to plane coordinates with the equal-area Bonne
 * projection, and back again. The constructor accepts only the Bonne and south-orientated Bonne
 * methods, rejects a zero origin latitude, and precomputes two values for the origin parallel that
 * both conversions reuse. ConvertForward finds each point's radius from a fixed centre and its
 * angle along that arc, then adds the false offsets. ConvertReverse removes the offsets, recovers
 * the radius and meridional length, and solves for latitude through the rectifying latitude. It
 * then divides the arc angle back out to get longitude.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace ZalriVia.Geodesy.MapProjections
{
    using static Math;

    [MapProjection( MapProjectionSurface.Pseudoconical, MapProjectionProperty.EqualArea, Forward = true, Reverse = true )]
    [CoordinateOperationMethod( CoordinateOperationMethod.Bonne )]
    [CoordinateOperationMethod( CoordinateOperationMethod.BonneSouthOrientated )]
    [CoordinateOperationEllipsoid]
    public sealed class BonneProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>
        /// Origin latitude and longitude plus the false easting and northing; all offset handling
        /// reads from here.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly BonneProjectionParameters _projection;

        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly Ellipsoid _ellipsoid;

        /// <summary>
        /// Value m1 = cos φ1 / sqrt(1 − e² sin² φ1) at the origin latitude φ1; multiplied by the
        /// semi-major axis and divided by sin φ1, it gives the radius of the origin parallel's arc.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly double _quotientConst;

        /// <summary>
        /// Meridional arc length from the equator to the origin latitude, used to shift every
        /// radius so the origin parallel keeps radius a·m1/sin φ1.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly double _referenceParallelMeridionalLength;

        #region Constructors

        /// <summary>
        ///   Инициализирует новый экземпляр класса, используя указанные параметры проекции.
        /// </summary>
        /// <param name="projection">
        ///   Параметры проекции в формате <see cref="BonneProjectionParameters"/>.
        /// </param>
        /// <param name="ellipsoid">
        ///   Параметры эллипсоида земли в формате <see cref="EllipsoidParameters"/>.
        /// </param>
        /// <param name="method">
        ///   Метод проекции в формате <see cref="CoordinateOperationMethod"/>.
        /// </param>
        public BonneProjection( BonneProjectionParameters projection, EllipsoidParameters ellipsoid, CoordinateOperationMethod method ) : base( projection, ellipsoid, method )
        {
            // Only the two Bonne variants are accepted; any other method would reach the
            // NotSupportedException branches in the conversions.
            CoordinateOperationMethod methodType = method;
            switch ( methodType )
            {
                case CoordinateOperationMethod.Bonne:
                case CoordinateOperationMethod.BonneSouthOrientated:
                    break;
                default:
                    throw new ArgumentOutOfRangeException( nameof( method ) );
            }

            // The origin latitude is later used as a divisor through sin φ1, so zero would make
            // the arc radius infinite.
            if ( projection.NaturalOrigin.Latitude == 0 )
            {
                throw new ArgumentOutOfRangeException( nameof( projection ), ErrorMessages.ProjectionInvalidReferenceParallel() );
            }

            if ( method == CoordinateOperationMethod.BonneSouthOrientated )
            {
                // The south-orientated variant replaces the base system's axes with southing,
                // westing and height, in that order; the plain Bonne variant keeps the base value.
                SystemParameters = new TopocentricSystemParameters( LengthUnit.Meter, new List<TopocentricAxis> {TopocentricAxis.Southing, TopocentricAxis.Westing, TopocentricAxis.Height} );
            }

            _projection = projection;
            _ellipsoid = new Ellipsoid( ellipsoid );
            // Worked example on a sphere (e² = 0) with φ1 = 60°: m1 = 0.5 / 1 = 0.5, and with a =
            // 6378137 the origin arc radius a·m1/sin φ1 is about 3682418 m.
            _quotientConst = Cos( projection.NaturalOrigin.Latitude ) / Sqrt( 1 - _ellipsoid.EccentricitySquared * Pow( Sin( projection.NaturalOrigin.Latitude ), 2 ) );
            _referenceParallelMeridionalLength = _ellipsoid.GetMeridionalLengthFromEquator( projection.NaturalOrigin.Latitude );
        }

        #endregion

        #region ICoordinateOperation<GeographicPoint,TopocentricPoint> Members

        /// <summary>
        ///   Executes the forward projection of the specified geographic point.
        /// </summary>
        /// <param name="point">
        ///   The geographic point to transform. Its coordinates must be expressed in radians.
        /// </param>
        /// <returns>
        ///   A new topocentric point containing the projected coordinates.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="point"/> is a <see langword="null"/> reference.
        /// </exception>
        public TopocentricPoint ConvertForward( GeographicPoint point )
        {
            if ( point is null )
            {
                throw new ArgumentNullException( nameof( point ) );
            }

            // Same m value as the constructor, but at the point's own latitude.
            var quotientConst = Cos( point.Latitude ) / Sqrt( 1 - _ellipsoid.EccentricitySquared * Pow( Sin( point.Latitude ), 2 ) );
            double meridionalLengthFromEquator = _ellipsoid.GetMeridionalLengthFromEquator( point.Latitude );
            // Radius ρ of the point's parallel arc. At the origin latitude the meridional terms
            // cancel and ρ equals a·m1/sin φ1.
            double absOrdinate = _ellipsoid.SemiMajorAxis * _quotientConst / Sin( _projection.NaturalOrigin.Latitude ) + _referenceParallelMeridionalLength - meridionalLengthFromEquator;
            // The angle is chosen so that ρ·angle equals a·m·Δλ, the true length along the
            // parallel; this preserves area. At the origin longitude the angle is 0.
            double angle = _ellipsoid.SemiMajorAxis * quotientConst * ( point.Longitude - _projection.NaturalOrigin.Longitude ) / absOrdinate;
            double abscissa = absOrdinate * Sin( angle );
            // At the natural origin the angle is 0 and ρ equals the origin radius, so both
            // abscissa and ordinate are 0 and the result is just the offsets.
            double ordinate = _ellipsoid.SemiMajorAxis * _quotientConst / Sin( _projection.NaturalOrigin.Latitude ) - absOrdinate * Cos( angle );
            TopocentricPoint projectedPoint;
            CoordinateOperationMethod methodType = Method;
            switch ( methodType )
            {
                case CoordinateOperationMethod.Bonne:
                    {
                        double easting = abscissa + _projection.Offset.Easting;
                        double northing = ordinate + _projection.Offset.Northing;
                        projectedPoint = new TopocentricPoint( easting, northing, point.Altitude, point.Epoch, SystemParameters );
                        break;
                    }

                case CoordinateOperationMethod.BonneSouthOrientated:
                    {
                        // The stored easting and northing are the negated westing and southing,
                        // that is abscissa − FE and ordinate − FN.
                        double westing = _projection.Offset.Easting - abscissa;
                        double southing = _projection.Offset.Northing - ordinate;
                        projectedPoint = new TopocentricPoint( -westing, -southing, point.Altitude, point.Epoch, SystemParameters );
                        break;
                    }

                default:
                    throw new NotSupportedException();
            }

            return projectedPoint;
        }

        /// <summary>
        ///   Executes the reverse projection.
        /// </summary>
        /// <param name="point">
        ///   The topocentric point to transform.
        /// </param>
        /// <returns>
        ///   The transformed geographic point containing its coordinates in radians.
        /// </returns>
        public GeographicPoint ConvertReverse( TopocentricPoint point )
        {
            if ( point is null )
            {
                throw new ArgumentNullException( nameof( point ) );
            }

            double topocentricX, topocentricY, absOrdinate, distanceToPole;
            GeographicPoint geographicPoint;

            CoordinateOperationMethod methodType = Method;
            switch ( methodType )
            {
                case CoordinateOperationMethod.Bonne:
                    topocentricX = point.Easting - _projection.Offset.Easting;
                    topocentricY = point.Northing - _projection.Offset.Northing;
                    break;

                case CoordinateOperationMethod.BonneSouthOrientated:
                    // Adding the false easting and northing back undoes the negation applied in
                    // the south-orientated forward branch, recovering the raw abscissa and
                    // ordinate.
                    topocentricX = _projection.Offset.Easting + point.Easting;
                    topocentricY = _projection.Offset.Northing + point.Northing;
                    break;

                default:
                    throw new NotSupportedException();
            }

            // Recovers ρ as the distance from the arc centre (0, a·m1/sin φ1); it takes the sign
            // of the origin latitude so that a southern origin gives a negative radius.
            distanceToPole = Sqrt( Pow( topocentricX, 2 ) + Pow( _ellipsoid.SemiMajorAxis * _quotientConst / Sin( _projection.NaturalOrigin.Latitude ) - topocentricY, 2 ) ) * Sign( _projection.NaturalOrigin.Latitude );
            // Inverts the forward radius formula. Here absOrdinate holds the point's meridional
            // length from the equator, not an ordinate.
            absOrdinate = _ellipsoid.SemiMajorAxis * _quotientConst / Sin( _projection.NaturalOrigin.Latitude ) + _referenceParallelMeridionalLength - distanceToPole;
            // Scales meridional length to the rectifying latitude μ = 2π·M / meridional
            // circumference; a quarter circumference gives π/2.
            var rectifyingLatitude = 2 * PI * absOrdinate / _ellipsoid.MeridionalCircumference;
            double latitude = _ellipsoid.GetLatitudeFromRectifyingLatitude( rectifyingLatitude );
            var quotientConst = Cos( latitude ) / Sqrt( 1 - _ellipsoid.EccentricitySquared * Pow( Sin( latitude ), 2 ) );
            // m is zero where cos φ is zero, as at a pole; longitude is undefined there, so the
            // origin longitude is used instead of dividing by zero.
            if ( quotientConst == 0 )
            {
                geographicPoint = new GeographicPoint( (Angle) latitude, (Angle) _projection.NaturalOrigin.Longitude, (Length) point.Height, point.Epoch );
            }
            else
            {
                double longitude;
                if ( _projection.NaturalOrigin.IsNorthernHemisphere )
                {
                    // The arctangent gives the arc angle; multiplying by ρ and dividing by a·m
                    // reverses the forward angle formula to recover Δλ.
                    longitude = _projection.NaturalOrigin.Longitude + distanceToPole * Atan( topocentricX / ( _ellipsoid.SemiMajorAxis * _quotientConst / Sin( _projection.NaturalOrigin.Latitude ) - topocentricY ) )
                                / ( _ellipsoid.SemiMajorAxis * quotientConst );
                }
                else
                {
                    // Negates both terms of the arctangent ratio, which leaves the ratio
                    // unchanged; the hemisphere sign still enters through distanceToPole.
                    longitude = _projection.NaturalOrigin.Longitude + distanceToPole * Atan( -topocentricX / ( topocentricY - _ellipsoid.SemiMajorAxis * _quotientConst / Sin( _projection.NaturalOrigin.Latitude ) ) )
                                / ( _ellipsoid.SemiMajorAxis * quotientConst );
                }

                geographicPoint = new GeographicPoint( (Angle) latitude, (Angle) longitude, (Length) point.Height, point.Epoch );
            }

            return geographicPoint;
        }

        #endregion
    }
}
