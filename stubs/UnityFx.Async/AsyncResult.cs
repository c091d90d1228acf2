// Stand-in for the UnityFx.Async library (promises over asynchronous operations), which is not
// served by the package registry. Only the members the project calls are here: an operation that
// wraps a Task, Task.ToAsync(), awaiting an operation, and Then continuations that really run.
using System;
using System.Threading.Tasks;

namespace UnityFx.Async
{
    /// <summary>
    /// An asynchronous operation; it completes when the task it wraps completes.
    /// </summary>
    public interface IAsyncOperation
    {
        bool IsCompleted { get; }
        bool IsCompletedSuccessfully { get; }
        bool IsFaulted { get; }
        bool IsCanceled { get; }
        Exception Exception { get; }
    }

    /// <summary>
    /// An asynchronous operation with a result.
    /// </summary>
    public interface IAsyncOperation<TResult> : IAsyncOperation
    {
        TResult Result { get; }
    }

    /// <summary>
    /// The operation behind every <see cref="IAsyncOperation"/> made here: a thin wrapper of a task.
    /// </summary>
    public class AsyncResult : IAsyncOperation
    {
        internal AsyncResult(Task task)
        {
            Task = task ?? throw new ArgumentNullException(nameof(task));
        }

        internal Task Task { get; }

        public bool IsCompleted => Task.IsCompleted;
        public bool IsCompletedSuccessfully => Task.Status == TaskStatus.RanToCompletion;
        public bool IsFaulted => Task.IsFaulted;
        public bool IsCanceled => Task.IsCanceled;
        public Exception Exception => Task.Exception?.InnerException;

        internal static Task GetTask(IAsyncOperation op)
        {
            if (op == null) throw new ArgumentNullException(nameof(op));
            return ((AsyncResult)op).Task;
        }
    }

    /// <summary>
    /// An operation with a result, wrapping a <see cref="Task{TResult}"/>.
    /// </summary>
    public class AsyncResult<TResult> : AsyncResult, IAsyncOperation<TResult>
    {
        internal AsyncResult(Task<TResult> task) : base(task)
        {
        }

        /// <summary>
        /// Blocks until the operation completes, as reading a task's result does.
        /// </summary>
        public TResult Result => ((Task<TResult>)Task).GetAwaiter().GetResult();
    }
}
