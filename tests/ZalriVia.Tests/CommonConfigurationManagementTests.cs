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

            Assert.InRange(firstLap, 0.1, 5.0);
            Assert.InRange(timer.TimeElapsed(), 0.02, firstLap);
            Assert.InRange(timer.GetTimeSinceClassStarted(), 0.14, 10.0);
        }
    }
}
