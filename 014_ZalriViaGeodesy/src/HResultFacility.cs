using System;
using System.Runtime.InteropServices;

internal static class HResultFacility
{
    internal static void ThrowForWin32Error(int errorCode)
    {
        Marshal.ThrowExceptionForHR(ToHResult(errorCode));
    }

    /// <summary>
    /// Positive Win32 codes become HRESULTs with the WIN32 facility and the error bit set, so 5
    /// becomes 0x80070005. Zero and negative values pass through unchanged.
    /// </summary>
    private static int ToHResult(int errorCode)
    {
        uint result;

        if (errorCode > 0)
        {
            result = unchecked((uint)errorCode);

            //// Clear the top 16 bits of the Win32 error code, so the result isn't 
            //// misinterpreted, 
            result &= 0xFFFF;

            //// Set the facility bits to WIN32. 
            result |= 0x00070000;

            //// Set the error bit. 
            result |= UInt32.Parse("80000000", System.Globalization.NumberStyles.AllowHexSpecifier);

            return (int)result;
        }
        else
        {
            return errorCode;
        }
    }
}
