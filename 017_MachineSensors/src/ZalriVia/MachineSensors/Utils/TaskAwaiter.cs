using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ZalriVia.MachineSensors.Utils
{
    /// <summary>
    /// Polls a condition until it holds. The condition is checked at once and then every
    /// interval; TimeSpan.MaxValue waits without limit.
    /// </summary>
    public static class TaskAwaiter
    {
        /// <summary>
        /// Completes with the number of checks made once the condition is true; throws
        /// TimeoutException when the timeout passes first.
        /// </summary>
        public static async Task<int> WaitUntilAsync(Func<bool> condition, TimeSpan timeout, int intervalMilliseconds)
        {
            var watch = Stopwatch.StartNew();
            var checks = 0;
            while (true)
            {
                checks++;
                if (condition())
                {
                    return checks;
                }

                if (timeout != TimeSpan.MaxValue && watch.Elapsed >= timeout)
                {
                    throw new TimeoutException();
                }

                await Task.Delay(intervalMilliseconds).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Completes once the condition is false; throws TimeoutException when it still holds at
        /// the timeout.
        /// </summary>
        public static Task<int> WaitWhileAsync(Func<bool> condition, TimeSpan timeout, int intervalMilliseconds)
        {
            return WaitUntilAsync(() => !condition(), timeout, intervalMilliseconds);
        }
    }
}
