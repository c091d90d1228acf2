/*
 * Wraps a raw OS handle so that it is released at most once, either by Dispose or by the finalizer
 * when Dispose was never called. Subclasses decide what counts as invalid and how to release it.
 * SafeFileHandle treats IntPtr.Zero as invalid and releases the handle through
 * NativeMethods.CloseHandle.
 */
#region Using Directives
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

using CompilerServices = System.Runtime.CompilerServices;
#endregion
namespace ZalriVia.GnssPositioning
{
    internal abstract class SafeHandle : IDisposable
    {
        public SafeHandle() { }
        ~SafeHandle() { this.DoDispose(); }
        public IntPtr Handle { get { return this.handle; } }
        public IntPtr UnsafeGetHandle() { return this.handle; }
        public void UnsafeSetHandle(IntPtr handle) { this.handle = handle; }
        public abstract bool IsInvalid { get; }
        protected abstract bool ReleaseHandle();
        /// <summary>
        /// The disposed flag stops repeated calls from releasing again. The flag is set even when
        /// the handle was invalid, and finalization is suppressed so the finalizer cannot release
        /// the handle a second time.
        /// </summary>
        public void Dispose()
        {
            if (!this.disposed)
                this.DoDispose();
            this.disposed = true;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private void DoDispose() { if (!this.IsInvalid) this.ReleaseHandle(); }
        private bool disposed;
        private IntPtr handle = IntPtr.Zero;
    }
}
namespace ZalriVia.GnssPositioning
{
    internal sealed class SafeFileHandle : SafeHandle
    {
        public SafeFileHandle() { }
        public override bool IsInvalid { get { return this.Handle == IntPtr.Zero; } }
        protected override bool ReleaseHandle() { return NativeMethods.CloseHandle(this.Handle); }
    }
}
