/*
 * Finds firmware for a GNSS rover component that the hardware supports and that ranks after its
 * current version, and delegates downloading its files. DoesNewAndvalidFirmwareExist fetches every
 * firmware for the component's model. It returns the first one FirmwareIsValidAndNever accepts, in
 * the order the fetch returns them.
 */
using System;
using System.Collections.Generic;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.Files;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.GnssPositioning;

namespace ZalriVia
{
    public static class FirmwareUpgrades
    {
        public static bool DoesNewAndvalidFirmwareExist(GnssRoverComponentInformation hardware, out Firmware firmwareThatIsNever)
        {
            // When nothing qualifies, the out value is an empty Firmware and the result is false.
            firmwareThatIsNever = new Firmware();
            Firmware[] firmware = AdministratorOperations.GetAllFirmwaresForModel(hardware.ComponentId);
            for (int i = 0; i < firmware.Length; i++)
            {
                if(FirmwareIsValidAndNever(firmware[i], hardware))
                {
                    firmwareThatIsNever = firmware[i];
                    return true;
                }
            }
            return false;
        }

        static bool FirmwareIsValidAndNever(Firmware firmware, GnssRoverComponentInformation hardware)
        {
            // The order of SupportedFirmwareVersions defines which version is newer. With
            // ["1.0","1.1","2.0"] and current "1.1", "2.0" passes (index 2 > 1) and "1.0" fails; a
            // version missing from the list never passes.
            int idx = new List<string>(hardware.SupportedFirmwareVersions).IndexOf(firmware.VersionNumber);
            if (idx == -1)
                return false;
            // If the current version is not listed, IndexOf gives −1, so any listed firmware
            // counts as newer.
            int currentVersionIndex = new List<string>(hardware.SupportedFirmwareVersions).IndexOf(hardware.CurrentFirmwareVersion);
            if (idx > currentVersionIndex)
                return true;
            return false;
        }

        public static FileMetaData[] DownLoadFirmwareFiles(Firmware firmware, ProgressWatcher progressWatcher)
        {
            return AdministratorOperations.GetFirmwareFiles(firmware, progressWatcher);
        }

        /// <summary>
        /// Only the two listed receiver models compare versions through the helper; every other
        /// model gives false.
        /// </summary>
        static bool FirmwareIsNever(GnssRoverComponentId hardwareModel, string currentVersion, string newVersion)
        {
            // the Septentrio receivers among the rover's components (016)
            if (hardwareModel == GnssRoverComponentId.SeptentrioAsteRX2EH || hardwareModel == GnssRoverComponentId.SeptentrioAsteRX4)
            {
                if (UsefulBoolMethods.IsNewSeptentrioFirmwareVersionsNewer(currentVersion, newVersion))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
