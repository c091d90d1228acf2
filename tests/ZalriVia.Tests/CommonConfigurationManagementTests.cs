using System.Threading;
using Xunit;
using ZalriVia.Common.ConfigurationManagement;

namespace ZalriVia.Tests
{
    public class CommonConfigurationManagementTests
    {
        [Fact]
        public void TimerMeasuresSecondsFromTheLastResetAndSinceItStarted()
        {
            var timer = new HighPerformanceTimer();
            Thread.Sleep(120);
            var firstLap = timer.TimeElapsed();
            timer.ResetStartTime();
            Thread.Sleep(30);

            var sinceReset = timer.TimeElapsed();
            var sinceStart = timer.GetTimeSinceClassStarted();

            Assert.InRange(firstLap, 0.1, 5.0);
            Assert.InRange(sinceReset, 0.02, 5.0);
            Assert.True(sinceStart >= firstLap + sinceReset);
        }
    }
}
