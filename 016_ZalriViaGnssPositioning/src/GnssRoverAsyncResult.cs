using System;
using System.Threading;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Completion is signalled three ways, in order: the wait handle, the IsCompleted flag, then
	/// the optional callback. CompletedSynchronously is always false because the worker always runs
	/// on a pool thread.
	/// </summary>
	public sealed class GnssRoverAsyncResult<T> : IAsyncResult, IDisposable
	{
		private readonly AsyncCallback userCallback;

		private bool disposed;

		private volatile bool isCompleted;

		private ManualResetEvent asyncWaitHandle = new ManualResetEvent(false);

		private Exception exception;

		private T result;

		public object AsyncState { get; }

		public WaitHandle AsyncWaitHandle { get { return asyncWaitHandle; } }

		public bool CompletedSynchronously { get { return false; } }

		public bool IsCompleted { get { return isCompleted; } }

		internal GnssRoverAsyncResult(Func<T> worker, AsyncCallback userCallback, object state)
		{
			this.userCallback = userCallback;
			AsyncState = state;

			RunWorkAsynchronously(worker);
		}

		~GnssRoverAsyncResult()
		{
			Dispose(false);
		}

		internal T End()
		{
			if (!IsCompleted)
			{
				asyncWaitHandle.WaitOne();
				asyncWaitHandle.Close();
			}

			// A worker exception is rethrown here on the caller's thread instead of escaping on
			// the pool thread.
			if (exception != null)
				throw exception;

			return result;
		}

		#region IDisposable Implementation

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (disposed)
				return;

			asyncWaitHandle.Close();

			if (disposing)
				asyncWaitHandle = null;

			disposed = true;
		}

		#endregion


		private void RunWorkAsynchronously(Func<T> worker)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(_ =>
			{
				try
				{
					result = worker();
				}
				catch (Exception e)
				{
					exception = e;
				}
				finally
				{
					// The handle is set before the flag, so a caller that sees IsCompleted skips
					// the wait in End.
					asyncWaitHandle.Set();
					isCompleted = true;

					userCallback?.Invoke(this);
				}
			}));
		}
	}
}
