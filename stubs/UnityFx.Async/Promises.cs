// Stand-in for UnityFx.Async (see AsyncResult.cs): promise continuations. A Then callback runs once
// the operation has completed successfully; a failed or cancelled operation skips it and passes its
// failure on to the operation Then returns.
using System;
using System.Threading.Tasks;

namespace UnityFx.Async.Promises
{
    public static class PromiseExtensions
    {
        public static IAsyncOperation Then(this IAsyncOperation op, Action successCallback)
        {
            var task = AsyncResult.GetTask(op);
            return new AsyncResult(RunAfter(task, successCallback));
        }

        public static IAsyncOperation Then<TResult>(this IAsyncOperation<TResult> op, Action<TResult> successCallback)
        {
            var task = (Task<TResult>)AsyncResult.GetTask(op);
            return new AsyncResult(RunAfter(task, successCallback));
        }

        private static async Task RunAfter(Task task, Action successCallback)
        {
            await task.ConfigureAwait(false);
            successCallback();
        }

        private static async Task RunAfter<TResult>(Task<TResult> task, Action<TResult> successCallback)
        {
            var result = await task.ConfigureAwait(false);
            successCallback(result);
        }
    }
}
