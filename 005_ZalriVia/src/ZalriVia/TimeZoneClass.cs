/*
 * Lists and changes the device time zone through the "Time Zones" key under HKEY_LOCAL_MACHINE,
 * where each subkey is one zone and the key's "Default" value names the current one.
 * GetDisplayNameAllTimeZones turns the subkey names into their "Display" strings and reports the
 * position of the current zone. SetTimeZone takes a position in that same list, builds a
 * TimeZoneInformation from the chosen subkey and passes it to the native SetTimeZoneInformation.
 * It then records the choice in "Default" and puts back the clock time read before the change.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace ZalriVia
{
    namespace MainMenu.Settings
    {
        namespace Hardware
        {
            using System.Runtime.InteropServices;
            using System.Security;

            namespace ProgramSettings
            {
                namespace Regional
                {
                    namespace SystemTime
                    {
                        using SystemTimeForm = ZalriVia.MainMenu.Settings.ProgramSettings.Regional.SystemTime.SystemTimeForm;

                        /// <summary>
                        /// All members are static and keep no state; the registry key is reopened
                        /// on each call.
                        /// </summary>
                        internal class TimeZoneClass
                        {

                            // Codes for System.Runtime.Interopservices.Marshal.GetLastWin32Error
                            internal const int ERROR_ACCESS_DENIED = 5;

                            // Code thrown up when CAS is used and assembly is not signed.
                            internal const int CORSEC_E_MISSING_STRONGNAME = -2146233317;

                            /// <summary>
                            /// P/Invoke into the Windows CE core library; the struct is passed by
                            /// reference as input only.
                            /// </summary>
                            [DllImport("coredll.dll", EntryPoint = "SetTimeZoneInformation", CharSet = CharSet.Auto)]
                            static extern private bool SetTimeZoneInformation(
                             [In] ref TimeZoneInformation lpTimeZoneInformation
                        );

                            static internal string[] GetDisplayNameAllTimeZones(out int currentTimeZone)
                            {

                                // Standard time zone index
                                currentTimeZone = 0;

                                // Read-only access is enough here, since this path only reads
                                // names and values.
                                RegistryKey regTimeZones = GetTimeZoneRegistry(false);
                                if (regTimeZones == null)
                                {
                                    // With no key, a one-entry placeholder list is returned and
                                    // currentTimeZone stays 0, so it points at that placeholder.
                                    return new string[1] { "System zone" };
                                }

                                string currentTimeZoneName = GetTimeZoneName(regTimeZones);

                                // The HKLM\Time Zones\TimeZoneName key has the values:
                                // the default is the DST Zone TimeZoneName key (seems to me this should
                                // be the Std Zone TimeZoneName)
                                // Display
                                // Dlt (daylight time name)
                                // Std (standard time name)
                                // TZI (time zone information)
                                string[] allSubKeys = regTimeZones.GetSubKeyNames();

                                // The subkey array is overwritten in place, so the caller gets
                                // display strings rather than key names, in subkey order.
                                currentTimeZone = SetDisplayNames(currentTimeZone, regTimeZones, currentTimeZoneName, ref allSubKeys);

                                return allSubKeys;
                            }

                            /// <summary>
                            /// For example, with subkeys ["A","B","C"] and a current name of "B",
                            /// the result is 1 and the array holds the three "Display" strings;
                            /// with no match, the passed-in value (0) comes back unchanged.
                            /// </summary>
                            private static int SetDisplayNames(int currentTimeZone, RegistryKey regTimeZones, string currentTimeZoneName, ref string[] allSubKeys)
                            {
                                for (int i = 0; i < allSubKeys.Length; i++)
                                {
                                    // The match must be tested before the entry is replaced below,
                                    // because after that it no longer holds the key name.
                                    if (allSubKeys[i] == currentTimeZoneName)
                                    {
                                        currentTimeZone = i;
                                    }

                                    RegistryKey regDisplayName = regTimeZones.OpenSubKey(allSubKeys[i]);
                                    allSubKeys[i] = regDisplayName.GetValue("Display").ToString();
                                }

                                return currentTimeZone;
                            }

                            private static string GetTimeZoneName(RegistryKey regTimeZones)
                            {
                                // The key's "Default" value holds the subkey name of the active
                                // zone.
                                string currentTimeZoneName = regTimeZones.GetValue("Default").ToString();
                                return currentTimeZoneName;
                            }

                            private static RegistryKey GetTimeZoneRegistry(bool writeable)
                            {
                                // Callers pass true only when they will write "Default" back, as
                                // SetTimeZone does.
                                RegistryKey regTimeZones = Registry.LocalMachine.OpenSubKey(@"Time Zones", writeable);
                                return regTimeZones;
                            }

                            // sets the time zone using the number in the registry list.
                            // Returns false if it was not made.
                            static internal bool SetTimeZone(int numberToSet)
                            {
                                // this is here becuase I want to reset the time after calling SetTimeZoneInformation,
                                // so this proc makes a time change so I need to store the current time here.
                                DateTime TempTime = DateTime.Now;

                                RegistryKey regTimeZones = GetTimeZoneRegistry(true);
                                if (regTimeZones == null)
                                {
                                    return false;
                                }

                                // numberToSet is a position in this array, so it only matches the
                                // list shown to the user if GetSubKeyNames returns the same order
                                // as in GetDisplayNameAllTimeZones; a value outside the array
                                // throws.
                                string[] allSubKeys = regTimeZones.GetSubKeyNames();
                                string dltName = (string)regTimeZones.OpenSubKey(allSubKeys[numberToSet]).GetValue("Dlt");
                                string stdName = (string)regTimeZones.OpenSubKey(allSubKeys[numberToSet]).GetValue("Std");
                                Byte[] rawDaylightRegistryDates = (Byte[])regTimeZones.OpenSubKey(allSubKeys[numberToSet]).GetValue("TZI");
                                RegistryTimeZoneInformation regTzi;
                                // The binary "TZI" value is turned into separate bias and
                                // transition-date fields, which are copied one by one into the
                                // native struct.
                                regTzi = new RegistryTimeZoneInformation(rawDaylightRegistryDates);

                                TimeZoneInformation tziToSet = new TimeZoneInformation();

                                tziToSet.Bias = regTzi.Bias;
                                tziToSet.DaylightBias = regTzi.DaylightBias;
                                tziToSet.StandardBias = regTzi.StandardBias;
                                tziToSet.DaylightDate = regTzi.DaylightDate;
                                tziToSet.StandardDate = regTzi.StandardDate;
                                tziToSet.DaylightName = dltName;
                                tziToSet.StandardName = stdName;

                                // The privilege is enabled only around the native call and the
                                // registry write, then disabled again.
                                TokenPrivilegesAccess.EnablePrivilege("SeTimeZonePrivilege");
                                bool callSucceeded = SetTimeZoneInformation(ref tziToSet);
                                Marshal.GetLastWin32Error();
                                // "Default" is updated whatever the native call returned, so later
                                // reads report this zone.
                                regTimeZones.SetValue("Default", regTimeZones.GetSubKeyNames()[numberToSet]);
                                TokenPrivilegesAccess.DisablePrivilege("SeTimeZonePrivilege");

                                SYSTEMTIME st = new SYSTEMTIME();
                                // The time captured at the start, before the zone change, is
                                // stored back as the system time.
                                SystemTimeForm.StoreSystemTimeForReal(TempTime, ref st);

                                // Only the result of SetTimeZoneInformation is reported.
                                return callSucceeded;
                            }

                            static internal string GetDisplayNameCurrentTimeSone()
                            {
                                int currentTimeZone = 0;
                                // Builds the full display list and indexes it with the current
                                // position, so with no registry key this returns the placeholder
                                // entry.
                                string[] timeSoneDisplayNames = GetDisplayNameAllTimeZones(out currentTimeZone);
                                return timeSoneDisplayNames[currentTimeZone];
                            }
                        }
                    }
                }
            }
        }
    }
}
