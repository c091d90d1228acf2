/*
 * Finds a firmware for a GNSS rover component that is newer than the installed one and downloads
 * its files through AdministratorOperations. Newness is judged by position in the component's
 * SupportedFirmwareVersions list: a later index counts as newer, and a version missing from that
 * list is never offered. DoesNewAndvalidFirmwareExist returns the first qualifying firmware in the
 * order the server list provides, which may not be the latest one.
 */
using System;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using ZalriVia.GnssPositioning;
using ZalriViaIOMethods;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.ZalriViaGNSSSpecific
{
    static class FirmwareUpgrades
    {
        internal static bool DoesNewAndvalidFirmwareExist(GnssRoverComponentInformation hardware, out ClassDefinitions.FirmwareClass firmwareThatIsNever)
        {
            // When false is returned, the out value is an empty FirmwareClass, not null.
            firmwareThatIsNever = new ClassDefinitions.FirmwareClass();
            ClassDefinitions.FirmwareClass[] allforHardwareModel = AdministratorOperations.GetAllFirmwaresForModel(hardware.ComponentId);
            for (int i = 0; i < allforHardwareModel.Length; i++)
            {
                if (FirmwareIsValidAndNever(allforHardwareModel[i], hardware))
                {
                    firmwareThatIsNever = allforHardwareModel[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Example: supported list [a, b, c] with current version b (index 1): c (index 2)
        /// qualifies and a (index 0) does not. If the current version is not in the list, its index
        /// is -1, so every supported version qualifies.
        /// </summary>
        private static bool FirmwareIsValidAndNever(ClassDefinitions.FirmwareClass firmwareClass, GnssRoverComponentInformation hardware)
        {
            //Check if the new firmware is in the list of supported firmware versions! (It could otherwise cause a hardware issue)
            int indexForNewFirmwareVersion = hardware.SupportedFirmwareVersions.IndexOf(firmwareClass.VersionNumber);

            if (indexForNewFirmwareVersion == -1) // The new firmware is not in the list of supported firmware versions.
            {
                return false;
            }
            int indexForCurrentFirmwareVersion = hardware.SupportedFirmwareVersions.IndexOf(hardware.CurrentFirmwareVersion);
            if (indexForNewFirmwareVersion > indexForCurrentFirmwareVersion) // The new is new
            {
                return true;
            }
            return false;

        }


        internal static FileStruct[] DownLoadFirmwareFiles(ClassDefinitions.FirmwareClass firmware, ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            // The progress watcher is passed through so the caller can follow the download.
            return AdministratorOperations.GetFirmwareFiles(firmware, progressWatcher);
        }

        /// <summary>
        /// Only the Mosaic X5 model is compared, using the Septentrio version comparison; every
        /// other model returns false.
        /// </summary>
        static bool FirmwareIsNever(GnssRoverComponentId hardwareModel, string currentVersion, string newVersion)
        {
            GnssRoverComponentId localhm = hardwareModel;
            switch (localhm)
            {
                case GnssRoverComponentId.SeptentrioMosaicX5:
                    {
                        if (UsefulBoolMethods.IsNewSeptentrioFirmwareVersionsNewer(currentVersion, newVersion))
                            return true;
                        return false;
                    }
                default:
                    return false;
            }
        }
    }
}
