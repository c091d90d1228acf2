namespace ZalriVia.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading.Tasks;

    /// <summary>
    /// Looks up the place of a point for <see cref="LocalizationManager"/>: its zone, datum and
    /// country code, and its time zone.
    /// </summary>
    internal abstract class LocalizationManagerWrapper
    {
        internal abstract Task<ICollection<string>> GetLocationAsync(GeographicPoint point);

        internal abstract Task<TimeSpan> GetTimeZoneAsync(GeographicPoint point);
    }

    /// <summary>
    /// The lookup of the program. No location service is reachable from here, so a point has no
    /// known zone, datum or country; its time zone is the nautical one of its longitude (one hour
    /// for each 15 degrees east of Greenwich).
    /// </summary>
    internal sealed class ZalriViaLocalizationManagerWrapper : LocalizationManagerWrapper
    {
        internal override Task<ICollection<string>> GetLocationAsync(GeographicPoint point)
            => GeoManager.GetLocationAsync(IPAddress.None);

        internal override Task<TimeSpan> GetTimeZoneAsync(GeographicPoint point)
            => Task.FromResult(TimeSpan.FromHours(Math.Round(Angle.FromRadian(point.Shorten().Longitude, AngleUnit.Degree) / 15d)));
    }

    /// <summary>
    /// Looks up the zone, datum and country code of a network address. No location service is
    /// reachable from here: every address gives an empty collection.
    /// </summary>
    internal static class GeoManager
    {
        internal static Task<ICollection<string>> GetLocationAsync(IPAddress address)
            => Task.FromResult<ICollection<string>>(Array.Empty<string>());
    }
}
