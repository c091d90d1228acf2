using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZalriVia.Common.Utilities.Threading {
    /// <summary>
    ///     This is only used by DataBaseDashboard for the moment as a work around when the timer that is running the run sync
    ///     method want to be sure that there is no race condition.
    /// </summary>
    public static class AsyncHelper {
        /// <summary>
        /// Uses the default thread-pool scheduler, so queued work ignores any synchronisation
        /// context of the calling thread.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new TaskFactory(CancellationToken.None,
            TaskCreationOptions.None,
            TaskContinuationOptions.None, TaskScheduler.Default);

        /// <remarks>
        ///     We created them to only create one way to spin up threads: (1) It is more uniform; (2) The source from
        ///     https://blogs.msdn.microsoft.com/pfxteam/2012/04/13/should-i-expose-synchronous-wrappers-for-asynchronous-methods/
        ///     does not do better thread than this solutions, moreover, they do not seem to properly unwrap the tasks.
        /// </remarks>
        public static TResult RunSync<TResult>(Func<Task<TResult>> func) {
            // Unwrap yields the inner task returned by func; GetResult blocks until it completes
            // and rethrows its first exception unwrapped, not as an AggregateException.
            return _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func) {
            _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }
    }
}
