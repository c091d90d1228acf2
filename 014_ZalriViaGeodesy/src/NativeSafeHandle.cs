/*
 * Hands a raw OS handle to a SafeHandle that owns it, so the runtime calls kernel32 CloseHandle
 * once on dispose or finalization; handles of 0 or -1 count as invalid and are never released.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

internal sealed class NativeSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
{
	public NativeSafeHandle(IntPtr handle) : base(true)
	{
		base.SetHandle(handle);
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	protected override bool ReleaseHandle()
	{
		NativeMethods.CloseHandle(this.handle);
		Marshal.GetLastWin32Error();
		return true;
	}
}

/// <summary>
/// The system calls that <see cref="NativeSafeHandle"/> makes.
/// </summary>
internal static class NativeMethods
{
	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern bool CloseHandle(IntPtr handle);
}
