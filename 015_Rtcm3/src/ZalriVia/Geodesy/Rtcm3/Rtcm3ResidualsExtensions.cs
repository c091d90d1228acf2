using System;
using ZalriVia.GnssPositioning.Rtcm3;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// Extension methods for <see cref="Rtcm3Residuals{T}"/>.
    /// </summary>
    internal static class Rtcm3ResidualsExtensions
    {
        /// <summary>
        /// Half the span of the 4 x 4 residual grid in grid spacings: the grid origin lies at its
        /// centre, 1.5 spacings from the outer nodes, as the grid shift operation indexes it.
        /// </summary>
        private const double HalfGridSpan = 1.5;

        /// <summary>
        /// Determines whether a point lies within the nodes of the residual grid, so that the
        /// residuals of the specified dimension can be interpolated there.
        /// </summary>
        /// <returns><c>true</c> if the point is covered; <c>false</c> if it is not or no dimension is asked for.</returns>
        internal static bool IsPointWithinRange<T>(this Rtcm3Residuals<T> residuals, T point, TransformationDimension dimension)
            where T : IPoint, ICoordinatePair<double>
        {
            if (dimension == TransformationDimension.None)
            {
                return false;
            }

            var origin = residuals.OriginOfGrids;
            var extension = residuals.GridAreaExtension;
            return Math.Abs(point.Abscissa - origin.Abscissa) <= HalfGridSpan * extension.Abscissa
                   && Math.Abs(point.Ordinate - origin.Ordinate) <= HalfGridSpan * extension.Ordinate;
        }
    }
}
