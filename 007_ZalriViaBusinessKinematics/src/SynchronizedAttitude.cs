/*
 * Guards one EulerAngles value with a reader-writer lock, so several threads can read it at the
 * same time while each write holds the lock alone. EulerAngles is a struct, so Read hands back a
 * copy and Write stores a copy; callers never share the stored value with each other.
 */
using System.Threading;

namespace ZalriVia.Business.Kinematics
{
    public class SynchronizedAttitude
    {
        private readonly ReaderWriterLockSlim _attitudeLock = new ReaderWriterLockSlim();
        private EulerAngles _innerAttitude;

        /// <summary>
        /// The finalizer releases the lock when the object is collected, since the class exposes no
        /// other way to dispose it.
        /// </summary>
        ~SynchronizedAttitude()
        {
            _attitudeLock?.Dispose();
        }

        public EulerAngles Read()
        {
            _attitudeLock.EnterReadLock();

            try
            {
                // The value is copied out before the finally block releases the read lock.
                return _innerAttitude;
            }
            finally
            {
                _attitudeLock.ExitReadLock();
            }
        }

        public void Write(EulerAngles attitude)
        {
            _attitudeLock.EnterWriteLock();
            try
            {
                _innerAttitude = attitude;
            }
            finally
            {
                _attitudeLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Returns false and leaves the stored attitude unchanged if the write lock is not obtained
        /// within timeout milliseconds; a timeout of -1 waits without limit, as Write does.
        /// </summary>
        public bool WriteWithTimeout(EulerAngles attitude, int timeout)
        {
            if (!_attitudeLock.TryEnterWriteLock(timeout))
            {
                return false;
            }

            try
            {
                _innerAttitude = attitude;
            }
            finally
            {
                _attitudeLock.ExitWriteLock();
            }
            return true;
        }
    }
}
