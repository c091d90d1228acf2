/*
 * Measures elapsed time in seconds from Stopwatch timestamps stored as doubles. The constructor
 * reads the tick frequency and stamps both a resettable start and a fixed creation time.
 * TimeElapsed measures from the resettable start, while GetTimeSinceClassStarted measures from
 * creation.
 */
using System.Diagnostics;

namespace ZalriVia.Common.ConfigurationManagement
{
    public class HighPerformanceTimer
    {
        private double BeginTime;
        private double EndTime;
        private readonly double Frequency;
        private readonly double ClassStartedTime;

        // The system's performance counter through Stopwatch, which reads the same counter on
        // Windows and also runs under Mono, where Kernel32.dll is not there.
        private static int QueryPerformanceCounter(ref double Counter)
        {
            Counter = Stopwatch.GetTimestamp();
            // Always returns 1, and every shown caller ignores the result.
            return 1;
        }

        private static int QueryPerformanceFrequency(ref double Frequency)
        {
            Frequency = Stopwatch.Frequency;
            return 1;
        }

        public HighPerformanceTimer()
        {
            QueryPerformanceFrequency(ref this.Frequency);
            QueryPerformanceCounter(ref this.BeginTime);
            QueryPerformanceCounter(ref this.ClassStartedTime);
        }

        public void ResetStartTime()
        {
            // Moves only the start used by TimeElapsed; the creation time stays fixed.
            QueryPerformanceCounter(ref this.BeginTime);
        }

        public double TimeElapsed()
        {
            QueryPerformanceCounter(ref this.EndTime);
            // Ticks divided by ticks per second gives seconds: 5,000,000 ticks at a frequency of
            // 10,000,000 gives 0.5.
            return ((this.EndTime - this.BeginTime) / this.Frequency);
        }

        public double GetTimeSinceClassStarted()
        {
            double QueryEndTime = 0;
            // Reads into a local, so EndTime keeps the last TimeElapsed reading.
            QueryPerformanceCounter(ref QueryEndTime);
            return ((QueryEndTime - this.ClassStartedTime) / this.Frequency);
        }
    }
}
