/*
 * Measures elapsed time in seconds with the framework's high-resolution timestamp. Each instance
 * keeps two reference points: BeginTime, which ResetStartTime can move, and ClassStartedTime,
 * which stays fixed from construction. TimeElapsed measures from the first, and
 * GetTimeSinceClassStarted from the second.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalriVia
{
    class TimerClass
    {
        private double BeginTime;
        private double EndTime;
        /// <summary>
        /// Timestamp ticks per second. Every elapsed-time result divides by it, so it must be set
        /// before any measurement.
        /// </summary>
        private double Frequency;
        private double ClassStartedTime;
        
        // The Windows CE counter (coredll.dll) on the desktop: the framework's high-resolution timestamp.
        internal static int QueryPerformanceCounter(ref double Counter) { Counter = System.Diagnostics.Stopwatch.GetTimestamp(); return 1; }
        /// <summary>
        /// Always returns 1 and writes Stopwatch.Frequency into the reference parameter.
        /// </summary>
        internal static int QueryPerformanceFrequency(ref double Frequency) { Frequency = System.Diagnostics.Stopwatch.Frequency; return 1; }
        
        internal TimerClass()
        {
            // The frequency is read first so that both elapsed-time methods have a valid divisor
            // from the start.
            QueryPerformanceFrequency(ref Frequency);
            QueryPerformanceCounter(ref BeginTime);
            QueryPerformanceCounter(ref ClassStartedTime);
            
        }
        internal void ResetStartTime()
        {
            QueryPerformanceCounter(ref BeginTime);
        }
        internal double TimeElapsed()
        {
            QueryPerformanceCounter(ref EndTime);
            // The tick difference divided by ticks per second gives seconds. With a frequency of
            // 10,000,000, a difference of 25,000,000 ticks gives 2.5.
            return (EndTime - BeginTime) / Frequency;
        }
        internal double GetTimeSinceClassStarted()//Gets the time since CONSTRUCTOR any resettings of BeginTime has no effect //Sept2013
        {
            // A local is used here so that BeginTime and EndTime are left untouched.
            double dXTimeNow = 0;
            QueryPerformanceCounter(ref dXTimeNow);
            return  (dXTimeNow - ClassStartedTime) / Frequency;
        }
    }
}
