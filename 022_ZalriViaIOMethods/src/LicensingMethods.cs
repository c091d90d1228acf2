using ForStartupAndZalriViaProgramUpdate;

namespace ZalriViaIOMethods
{
    public static class LicensingMethods
    {
        /// <summary>
        /// Standard Mac Address looks like this: 0A-1B-2C-3D-4E-5F. The displayed address has a checksum
        /// attached as an extra group at the end.
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public static string GetMacAddressDisplayed(string macAddress)
        {
            string checkSum = CheckSumMethods.GetChecksumMacAddressDisplay(macAddress);
            return macAddress + "-" + checkSum;
        }
    }

}
