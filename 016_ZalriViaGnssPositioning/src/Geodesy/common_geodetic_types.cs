namespace ZalriVia.GnssPositioning.Geodesy
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>Enumerates geoid interpolation methods.</summary>
    public enum GeoidInterpolationMethod
    {
        /// <summary>Unknown interpolation method.</summary>
        Unknown,

        /// <summary>Bilinear interpolation.</summary>
        Bilinear,
    }

    /// <summary>A map projection interface.</summary>
    public interface IMapProjection
    {
        /// <summary>
        /// Gets a map projection method parameters.
        /// </summary>
        /// <value>
        /// A map projection method parameters.
        /// </value>
        ProjectionParameters Parameters { get; }

        /// <summary>
        /// Gets an oblate spheroid.
        /// </summary>
        /// <value>
        /// An oblate spheroid.
        /// </value>
        OblateSpheroid Ellipsoid { get; }

        /// <summary>
        /// Projects the specified coordinates in accordance with the map projection.
        /// </summary>
        /// <param name="coordinates">The projected geodetic coordinates.</param>
        /// <returns>The topocentric coordinates of a point on a plane.</returns>
        CoordinatesTopocentric Project(CoordinatesGeodetic coordinates);
    }

    /// <summary>Enumerates reference frame transformation convention.</summary>
    public enum HelmertTransformationSignConvention
    {
        /// <summary>The position vector transformation (scale and rotation as a "real" tranformation).</summary>
        PositionVectorTransformation,

        /// <summary>The coordinate frame rotation (scale and rotation as axes rotation).</summary>
        /// <remarks>In this convention, the sign of the rotations is reversed, and the scale factor is augmented by unity.</remarks>
        CoordinateFrameRotation
    }
}
