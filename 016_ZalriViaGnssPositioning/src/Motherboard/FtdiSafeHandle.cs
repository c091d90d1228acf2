using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace ZalriVia.GnssPositioning.Motherboard
{
  /// <summary>
  /// Provides an object representation of an unmanaged Ftdi handle.
  /// This class extends from <see cref="SafeHandleZeroOrMinusOneIsInvalid"/>.
  /// Microsft SafeHandle Class guarentess the release of the handle in the event of a failure.
  /// </summary>
  internal sealed class FtdiSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="FtdiSafeHandle"/> class.
    /// </summary>
    /// <param name="handle">The handle.</param>
    public FtdiSafeHandle(IntPtr handle)
      : base(true)
    {
      // Call the constructor and set native handle
      SetHandle(handle);
    }

    /// <summary>
    /// When overridden in a derived class, executes the code required to free the handle.
    /// </summary>
    /// <returns> true if the handle is released successfully; otherwise, in the event of a catastrophic failure, false.</returns>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    protected override bool ReleaseHandle()
    {
      // Runs once from the SafeHandle release path, including during finalization, so it must not
      // throw or allocate beyond the native close.
      FtdiStatus ftStatus = NativeMethods.FtdiClose(handle);
      int err = Marshal.GetLastWin32Error();
      // Only an OK status counts as released; any other status reports release failure to the
      // runtime.
      return ftStatus == FtdiStatus.OK;
    }
  }
}
