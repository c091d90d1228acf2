/*
 * Reads system-wide processor time and available memory from Windows performance counters created
 * once in the static constructor. Each Collect method rejects a negative count, then reads that
 * many values back to back into a fresh list stored in a static field. It pauses 50 ms after
 * reading and returns the list; zero samples gives an empty list.
 */
namespace ZalriVia.Common.Logging;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

public static class PerformanceLogger
{
    private static readonly PerformanceCounter ProcessorServerCounter;
    private static readonly PerformanceCounter AvailableMBCounter;

    private static List<float> cpuValues;
    private static List<float> mbValues;

    static PerformanceLogger()
    {
        // The _Total instance covers all processors together.
        ProcessorServerCounter = new PerformanceCounter(
            "Processor",
            "% Processor Time",
            "_Total");
        AvailableMBCounter = new PerformanceCounter("Memory", "Available MBytes");
    }

    public static List<float> CollectProcessorTimeSamples(int samples)
    {
        if (samples < 0)
        {
            throw new ArgumentException();
        }

        cpuValues = new List<float>();
        for (var idx = 0; idx < samples; idx++)
        {
            cpuValues.Add(ProcessorServerCounter.NextValue());
        }

        Thread.Sleep(50);
        return cpuValues;
    }

    public static List<float> CollectAvailableMBytesSamples(int samples)
    {
        if (samples < 0)
        {
            throw new ArgumentException();
        }

        mbValues = new List<float>();
        for (var idx = 0; idx < samples; idx++)
        {
            mbValues.Add(AvailableMBCounter.NextValue());
        }

        Thread.Sleep(50);
        return mbValues;
    }
}
