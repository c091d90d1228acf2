using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;

namespace ZalriVia.Common.ConfigurationManagement
{
    /// <summary>
    /// The computer the program runs on: its network address (which names the machine to the office
    /// and to the access codes), whether it is the vendor's field computer, and the lock that lets one
    /// caller at a time open the computer's serial ports.
    /// </summary>
    public static class Computer
    {
        /// <summary>
        /// Taken around opening or closing a serial port.
        /// </summary>
        public static readonly Semaphore ComPortSemaphore = new Semaphore(1, 1);

        /// <summary>
        /// The hardware address of the first network adapter (not the loopback) that has one, as
        /// hex pairs with colons (AA:BB:CC:DD:EE:FF); empty without such an adapter.
        /// </summary>
        public static string MacAddress
        {
            get
            {
                byte[] address = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(nic => nic.GetPhysicalAddress().GetAddressBytes())
                    .FirstOrDefault(bytes => bytes.Length > 0);
                return address == null ? string.Empty : string.Join(":", address.Select(b => b.ToString("X2")));
            }
        }

        public static string MacAddressWithoutColons => MacAddress.Replace(":", string.Empty);

        /// <summary>
        /// A hardware address written without separators, with the leading zeros its 12 digits need
        /// (the form of MacAddressWithoutColons).
        /// </summary>
        public static string InsertLeadingZeros(string macAddress) => (macAddress ?? string.Empty).PadLeft(12, '0');

        /// <summary>
        /// Whether the computer is an Avalue field computer, by the manufacturer the system reports;
        /// false where it reports none.
        /// </summary>
        public static bool IsAvalueComputer()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Manufacturer FROM Win32_ComputerSystem"))
                {
                    return searcher.Get().Cast<ManagementBaseObject>()
                        .Any(system => (system["Manufacturer"] as string ?? string.Empty).IndexOf("Avalue", StringComparison.OrdinalIgnoreCase) >= 0);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
