using System;
using RentaDex.Countries;
using RentaDex.TimeDP;
using Xunit;

namespace ZalriVia.Tests
{
    public class RentaDexTests
    {
        [Fact]
        public void DateTimeDPCountsWholeDaysAndOrdersByUtc()
        {
            var threeDaysAgo = new DateTimeDP(DateTime.UtcNow.AddDays(-3).AddMinutes(-1));
            var now = new DateTimeDP(DateTime.UtcNow);

            Assert.Equal(3, threeDaysAgo.NumberOfDaysSince());
            Assert.True(threeDaysAgo.NewDay());
            Assert.True(threeDaysAgo.CompareTo(now) < 0);
            Assert.Equal(DateTimeKind.Local, now.LocalDateTime.Kind);
        }

        [Fact]
        public void CountriesSortByDisplayName()
        {
            var countries = new[]
            {
                new CountryMethods.CountryInformation { DisplayName = "Norway", TwoLetterISORegionName = "NO" },
                new CountryMethods.CountryInformation { DisplayName = "Denmark", TwoLetterISORegionName = "DK" },
                new CountryMethods.CountryInformation { DisplayName = "Germany", TwoLetterISORegionName = "DE" }
            };

            Array.Sort(countries, CountryMethods.CountryInformation.sortCountries());

            Assert.Equal(new[] { "DK", "DE", "NO" }, Array.ConvertAll(countries, c => c.TwoLetterISORegionName));
        }
    }
}
