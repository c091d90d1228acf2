/*
 * Works with Windows time zones through the HKLM Time Zones registry key and the kernel32
 * SetTimeZoneInformation call. GetDisplayNameAllTimeZones opens that key read-only but returns the
 * single entry "System zone" with index 0, so GetDisplayNameCurrentTimeSone always yields "System
 * zone". SetTimeZone picks a subkey by index and copies its names and binary TZI data into a
 * TimeZoneInformation. It enables the time zone privilege around the native call and the registry
 * update, then hands the local time read at the start to SystemTimeForm.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security;
using Microsoft.Win32.SafeHandles;
using System.Security.AccessControl;
using System.Management;
using Microsoft.Win32;
using TorlaLin.Structs;
using TorlaLin.Forms.Settings;
using ZalriVia.MainMenu.Settings.Hardware.ProgramSettings.Regional.SystemTime;
using ZalriVia;

namespace TorlaLin
{
    public class TimeZoneClass
    {
        public const int ERROR_ACCESS_DENIED = 0x0005;
        public const int CORSEC_E_MISSING_STRONGNAME = unchecked((int)0x8013141B);

        [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool SetTimeZoneInformation([In]ref TimeZoneInformation lpTimeZoneInformation);

        public static string[] GetDisplayNameAllTimeZones(out int currentTimeZone)
        {
            currentTimeZone = 0;
            GetTimeZoneRegistry(false);
            return new string[] { "System zone" };
        }

        /// <summary>
        /// Walks the subkey names, records the index whose name equals currentTimeZoneName, and
        /// replaces each name in place with its Display value, so afterwards allSubKeys holds
        /// display names. If no name matches, the incoming currentTimeZone is returned unchanged. A
        /// subkey lacking Display makes ToString throw NullReferenceException.
        /// </summary>
        private static int SetDisplayNames(int currentTimeZone, RegistryKey regTimeZones, string currentTimeZoneName, ref string[] allSubKeys)
        {
            for (int i = 0; i < allSubKeys.Length; i++)
            {
                if (allSubKeys[i] == currentTimeZoneName)
                {
                    currentTimeZone = i;
                }
                RegistryKey regTimeZoneKey = regTimeZones.OpenSubKey(allSubKeys[i]);

                allSubKeys[i] = regTimeZoneKey.GetValue("Display").ToString();
            }
            return currentTimeZone;
        }

        private static string GetTimeZoneName(RegistryKey regTimeZones)
        {
            return regTimeZones.GetValue("Default").ToString();
        }

        /// <summary>
        /// Get the registry in read- or read/write-mode
        /// </summary>
        /// <param name="writeable"></param>
        /// <returns></returns>
        private static RegistryKey GetTimeZoneRegistry(bool writeable)
        {
            // Returns null when the key does not exist; writeable true requests write access to
            // HKLM.
            return Registry.LocalMachine.OpenSubKey(
                @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones", writeable);
        }

        public static bool SetTimeZone(int numberToSet)
        {
            // Captured before the zone changes and passed at the end to
            // SystemTimeForm.StoreSystemTimeForReal, together with a new SYSTEMTIME.
            DateTime currTime = DateTime.Now;
            //Get the registry in read mode
            RegistryKey regTimeZones = GetTimeZoneRegistry(true);
            if (regTimeZones == null)
            {
                //We don't have permission to write => Do nothing
                return false;
            }
            else
            {
                // numberToSet indexes the subkey names in the order GetSubKeyNames returns them,
                // so callers must pick the number from that same ordering. An index out of range
                // throws IndexOutOfRangeException.
                string[] allSubKeys = regTimeZones.GetSubKeyNames();
                string daylightName = (String)regTimeZones.OpenSubKey(allSubKeys[numberToSet]).GetValue("Dlt");
                string standardName = (String)regTimeZones.OpenSubKey(allSubKeys[numberToSet]).GetValue("Std");
                byte[] currentTimeZone = (Byte[])regTimeZones.OpenSubKey(allSubKeys[numberToSet]).GetValue("TZI");
                RegistryTimeZoneInformation rtzi = new RegistryTimeZoneInformation(currentTimeZone);
                TimeZoneInformation tzi = new TimeZoneInformation();
                tzi.Bias = rtzi.Bias;
                tzi.DaylightBias = rtzi.DaylightBias;
                tzi.StandardBias = rtzi.StandardBias;
                tzi.DaylightDate = rtzi.DaylightDate;
                tzi.StandardDate = rtzi.StandardDate;
                tzi.DaylightName = daylightName;
                tzi.StandardName = standardName;
                // The registry Default value is written whether or not SetTimeZoneInformation
                // succeeded; only its bool result reaches the caller.
                TokenPrivilegesAccess.EnablePrivilege("SeTimeZonePrivilege");
                bool ret = SetTimeZoneInformation(ref tzi);
                int err = Marshal.GetLastWin32Error();
                regTimeZones.SetValue("Default", regTimeZones.GetSubKeyNames()[numberToSet]);
                TokenPrivilegesAccess.DisablePrivilege("SeTimeZonePrivilege");
                SYSTEMTIME st = new SYSTEMTIME();
                SystemTimeForm.StoreSystemTimeForReal(currTime, ref st);
                return ret;
            }
        }

        /// <summary>
        /// Gets the name of the user's current time zone.
        /// </summary>
        /// <returns>Name of the user's current time zone.</returns>
        public static string GetDisplayNameCurrentTimeSone()
        {
            int currentTimeZone = 0;
            // Relies on GetDisplayNameAllTimeZones setting currentTimeZone to a valid index into
            // its returned array; with the single-entry array, that index is 0.
            return GetDisplayNameAllTimeZones(out currentTimeZone)[currentTimeZone];
        }
    }
}
