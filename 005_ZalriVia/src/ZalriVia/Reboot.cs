/*
 * Warm-resets the device by calling the Windows CE power API with the reset state flag.
 */
using System.Runtime.InteropServices;

namespace ZalriVia
{
    static class Reboot
    {
        private const int POWER_STATE_RESET = 0x00800000; 
  

        [DllImport("coredll.dll")]
        extern private static int SetSystemPowerState( char [] psState, int StateFlags, int Options);




        internal static  void WarmReset()
        {
            // No state name is passed; the flag alone selects the reset.
            SetSystemPowerState(null, POWER_STATE_RESET, 0);
        }

    }
}
