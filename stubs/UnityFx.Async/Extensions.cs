// Stand-in for UnityFx.Async (see AsyncResult.cs): conversion from tasks and awaiting operations.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace UnityFx.Async.Extensions
{
    public static class AsyncExtensions
    {
        public static IAsyncOperation ToAsync(this Task task) => new AsyncResult(task);

        public static IAsyncOperation<TResult> ToAsync<TResult>(this Task<TResult> task) => new AsyncResult<TResult>(task);

        public static TaskAwaiter GetAwaiter(this IAsyncOperation op) => AsyncResult.GetTask(op).GetAwaiter();

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> op) => ((Task<TResult>)AsyncResult.GetTask(op)).GetAwaiter();
    }
}
