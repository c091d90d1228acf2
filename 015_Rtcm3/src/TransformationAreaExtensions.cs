using System;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Rtcm3;

/// <summary>
/// Provides extension methods for the Rtcm3TransformationParameters.
/// </summary>
internal static class TransformationAreaExtensions
{
    /// <summary>
    /// Determines if a required position is within the area of validity of the transformation parameters.
    /// </summary>
    /// <returns><c>true</c> if the position is within the area or no area has been defined.</returns>
    public static Boolean IsCoveredBy(this Rtcm3TransformationParameters parameters, GeographicPoint geoPosition)
    {
        // If any origin or extension component is NaN, no area is defined and every position
        // counts as covered.
        if (Double.IsNaN(parameters.AreaOfValidityOrigin.Latitude) || Double.IsNaN(parameters.AreaOfValidityOrigin.Longitude) || Double.IsNaN(parameters.AreaOfValidityExtension.Latitude) || Double.IsNaN(parameters.AreaOfValidityExtension.Longitude))
        {
            return true;
        }

        // The extension is the full width centred on the origin. The bounds are strict, so a
        // position exactly on the edge is not covered.
        return parameters.AreaOfValidityOrigin.Latitude + parameters.AreaOfValidityExtension.Latitude * 0.5 > geoPosition.Latitude && parameters.AreaOfValidityOrigin.Latitude - parameters.AreaOfValidityExtension.Latitude * 0.5 < geoPosition.Latitude && parameters.AreaOfValidityOrigin.Longitude + parameters.AreaOfValidityExtension.Longitude * 0.5 > geoPosition.Longitude && parameters.AreaOfValidityOrigin.Longitude - parameters.AreaOfValidityExtension.Longitude * 0.5 < geoPosition.Longitude;
    }
}
