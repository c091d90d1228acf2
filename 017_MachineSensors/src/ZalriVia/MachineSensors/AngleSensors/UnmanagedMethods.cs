/*
 * Declares the Windows kernel32 high-resolution performance counter functions that ElapsedTimer
 * calls; each returns false on failure.
 */
namespace ZalriVia.MachineSensors.AngleSensors
{
    static class UnmanagedMethods
    {
        [global::System.Runtime.InteropServices.DllImport("kernel32")]
        public extern static bool QueryPerformanceCounter(out long val);

        [global::System.Runtime.InteropServices.DllImport("kernel32")]
        public extern static bool QueryPerformanceFrequency(out long val);
    }
}
