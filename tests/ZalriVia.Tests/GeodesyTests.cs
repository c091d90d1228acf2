using System;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.MapProjections;
using Xunit;

namespace ZalriVia.Tests
{
    public class GeodesyTests
    {
        [Fact]
        public void ProjectionJobIsRefusedByTheLicenceCheck()
        {
            // No licence key is set (none is made here), so a transverse Mercator projection cannot be built.
            var parameters = new TransverseMercatorProjectionParameters(
                new GeographicPoint(0d, 9d, AngleUnit.Degree), new ScaleFactor(0.9996), new TopocentricPoint(500000d, 0d, LengthUnit.Meter));
            var ellipsoid = new EllipsoidParameters(6378137d, 298.257223563d);

            Assert.Empty(License.Information.Features);
            Assert.Throws<LicenseException>(() => new TransverseMercatorProjection(parameters, ellipsoid));
        }
    }
}
