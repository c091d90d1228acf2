/*
 * Measures time with the Windows performance counter. The constructor records the start count and
 * converts the timeout into counter ticks, IsExpired compares the counts since the start with that
 * limit, and Elapsed converts them back into time.
 */
using System;
using System.ComponentModel;
using ZalriVia.MachineSensors.AngleSensors;

sealed class ElapsedTimer
{
    public ElapsedTimer() : this(TimeSpan.FromMilliseconds(0))
    {
    }

    public ElapsedTimer(TimeSpan timeout)
    {
        // Despite its name, this field holds counter ticks: a 5 s timeout at a 10,000,000 Hz
        // frequency gives 50,000,000.
        this.timeoutMilliSeconds = (timeout.TotalMilliseconds * TicksPerSecond) / 1000.0;
        timeoutTicks = GetTimeStamp();
    }
    private long timeoutTicks;
    private double timeoutMilliSeconds;
    private static long TicksPerSecond = GetFrequency();
    public bool IsExpired()
    {
        return (GetTimeStamp() - timeoutTicks > timeoutMilliSeconds);
    }
    public TimeSpan Elapsed()
    {
        // Integer division truncates to whole seconds, so 1.7 s worth of counts is reported as 1
        // s.
        return new TimeSpan((GetTimeStamp() - timeoutTicks) / TicksPerSecond * TimeSpan.TicksPerSecond);
    }
    private static long GetTimeStamp()
    {
        long result;
        if (!UnmanagedMethods.QueryPerformanceCounter(out result))
        {
            throw new Win32Exception();
        }
        return result;
    }
    private static long GetFrequency()
    {
        long result;
        if (!UnmanagedMethods.QueryPerformanceFrequency(out result))
        {
            result = long.MaxValue;
        }
        return result;
    }
}
