/*
 * Finds the COM port names of Bluetooth devices whose registered name starts with a given prefix.
 * It queries WMI for every Plug and Play entity and keeps only those in one fixed device class.
 * For each of these, it takes a hex address from the device ID. It then reads the device name
 * stored under that address in the Bluetooth port registry key.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;

namespace ZalriVia.GnssPositioning.Veltebex
{
    internal static class Bluetooth
    {
        internal static string[] GetPortNames(string deviceName)
        {
            var regex = new Regex("(COM\\d+)");

            var result = new List<string>();

            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity"))
            {
                foreach (ManagementObject obj in searcher.Get())
                {
                    var name = obj["Name"] as string;
                    var deviceId = obj["DeviceID"] as string;
                    var classGuid = obj["ClassGuid"] as string;

                    // Entities with a missing class or device ID, or with any other class GUID,
                    // are skipped.
                    if (classGuid != null && deviceId != null && string.Equals(classGuid, "{4d36e978-e325-11ce-bfc1-08002be10318}", StringComparison.Ordinal))
                    {
                        var token = deviceId.Split('&');
                        // Device IDs with fewer than five '&'-separated segments are skipped; the
                        // address is the text before the first '_' in the fifth segment.
                        if (token.Length > 4)
                        {
                            var splitted = token[4].Split('_');
                            var address = splitted[0];
                            var match = regex.Match(name);
                            var portName = string.Empty;

                            // Only the first COMn in the display name is used; with no match, an
                            // empty port name is still added if the device passes the checks
                            // below.
                            if (match.Success)
                            {
                                portName = match.Groups[1].ToString();
                            }

                            // Addresses that are not hex or parse to zero are rejected; an empty
                            // deviceName prefix matches any name, including the empty string
                            // returned for an unknown address.
                            if (ulong.TryParse(address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong parsedAddress) && parsedAddress > 0UL && GetBluetoothDeviceName(address).StartsWith(deviceName, StringComparison.Ordinal))
                            {
                                result.Add(portName);
                            }
                        }
                    }
                }
            }

            return result.ToArray();
        }

        private static string GetBluetoothDeviceName(string address)
        {
            var key = @"SYSTEM\CurrentControlSet\Services\BTHPORT\Parameters\Devices\" + address;
            using (var regkey = Registry.LocalMachine.OpenSubKey(key))
            {
                if (regkey != null)
                {
                    // The name is stored as raw bytes and decoded as ASCII; a missing key or a
                    // value that is not a byte array gives an empty string.
                    var val = regkey.GetValue("Name") as byte[];

                    if (val != null)
                    {
                        return Encoding.ASCII.GetString(val);
                    }
                }
            }

            return string.Empty;
        }
    }
}
