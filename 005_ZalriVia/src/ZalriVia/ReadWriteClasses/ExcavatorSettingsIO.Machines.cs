using System;
using System.IO;
using TorlaLin.Enums;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// The list of installed machines. Each machine owns one slot of
    /// saVALUE_DPS_NameAndNumberOfAllInstalledExcavators in ZalriVia_Settings.dat and the
    /// ExcavatorN.dat file of that slot (GetExcavatorFileNameAndIDnumber). The machine type is the
    /// marker its name starts with (FileInputOutputConstants.sDredgerString and the others, added by
    /// the new machine wizard); a name without a marker is an excavator. The placeholder name
    /// written on the first start holds slot 0 until the first machine is made, and is never
    /// counted or listed as a machine.
    /// </summary>
    public partial class ExcavatorSettingsIO
    {
        private static readonly string[] saMachineTypeMarkers =
        {
            FileInputOutputConstants.sBackHoeString, FileInputOutputConstants.sWheelLoaderString,
            FileInputOutputConstants.sDredgerString, FileInputOutputConstants.sHarvesterString,
            FileInputOutputConstants.sDoserString, FileInputOutputConstants.sDrainPlowString
        };

        public string ReadCurrentExcavator()
        {
            return sVALUE_DPS_CurrentExcavator;
        }

        /// <summary>
        /// The marker of the machine type that a mode works with, as in the mode switch of
        /// ChangeModeForm; "" for the excavator modes.
        /// </summary>
        private static string MachineTypeMarker(GNSSMode gnssMode)
        {
            switch (gnssMode)
            {
                case GNSSMode.BackHoe2D:
                case GNSSMode.DemoBackHoe2D:
                    return FileInputOutputConstants.sBackHoeString;
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    return FileInputOutputConstants.sWheelLoaderString;
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    return FileInputOutputConstants.sDredgerString;
                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    return FileInputOutputConstants.sHarvesterString;
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    return FileInputOutputConstants.sDoserString;
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                case GNSSMode.DrainPlow:
                case GNSSMode.DemoDrainPlow:
                    return FileInputOutputConstants.sDrainPlowString;
                default:
                    return "";
            }
        }

        private static string MachineTypeMarker(string sMachineNameIncoming)
        {
            foreach (string sMarker in saMachineTypeMarkers)
            {
                if (sMachineNameIncoming.StartsWith(sMarker, StringComparison.Ordinal))
                    return sMarker;
            }
            return "";
        }

        /// <summary>
        /// Fills the array with the machines of one type (null: every type) in slot order. With
        /// none it returns false and an empty array, as GetAllBucketNames does.
        /// </summary>
        private bool GetAllMachinesNames(ref string[] saNamesOut, string sMarkerIncoming)
        {
            string[] saNames = new string[0];
            if (saVALUE_DPS_NameAndNumberOfAllInstalledExcavators != null)
            {
                foreach (string sName in saVALUE_DPS_NameAndNumberOfAllInstalledExcavators)
                {
                    if (sName != null && sName != sTemporaryExcavatorNameString &&
                        (sMarkerIncoming == null || MachineTypeMarker(sName) == sMarkerIncoming))
                    {
                        Array.Resize(ref saNames, saNames.Length + 1);
                        saNames[saNames.Length - 1] = sName;
                    }
                }
            }
            saNamesOut = saNames;
            return saNames.Length > 0;
        }

        public bool GetAllMachinesNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, null); }
        public bool GetAllExcavatorNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, ""); }
        public bool GetAllBackhoeNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, FileInputOutputConstants.sBackHoeString); }
        public bool GetAllWheelLoaderNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, FileInputOutputConstants.sWheelLoaderString); }
        public bool GetAllDredgerNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, FileInputOutputConstants.sDredgerString); }
        public bool GetAllHarvesterNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, FileInputOutputConstants.sHarvesterString); }
        public bool GetAllDoserNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, FileInputOutputConstants.sDoserString); }
        public bool GetAllDrainPlowNames(ref string[] saNamesOut) { return GetAllMachinesNames(ref saNamesOut, FileInputOutputConstants.sDrainPlowString); }

        private int NumberOfMachines(string sMarkerIncoming)
        {
            string[] saNames = new string[0];
            GetAllMachinesNames(ref saNames, sMarkerIncoming);
            return saNames.Length;
        }

        public int NumberOfMachines() { return NumberOfMachines(null); }
        public int NumberOfExcavators() { return NumberOfMachines(""); }
        public int NumberOfBackhoes() { return NumberOfMachines(FileInputOutputConstants.sBackHoeString); }
        public int NumberOfWheelLoaders() { return NumberOfMachines(FileInputOutputConstants.sWheelLoaderString); }
        public int NumberOfDredgers() { return NumberOfMachines(FileInputOutputConstants.sDredgerString); }
        public int NumberOfHarvesters() { return NumberOfMachines(FileInputOutputConstants.sHarvesterString); }
        public int NumberOfDosers() { return NumberOfMachines(FileInputOutputConstants.sDoserString); }
        public int NumberOfDrainPlows() { return NumberOfMachines(FileInputOutputConstants.sDrainPlowString); }

        /// <summary>
        /// Case is ignored, as in DoesBucketAlreadyExist.
        /// </summary>
        public bool DoesExcavatorAlreadyExist(string sExcavatorNameIncoming)
        {
            string[] saNames = new string[0];
            GetAllMachinesNames(ref saNames);
            return UsefulBoolMethods.stringEqualLowerCase(saNames, sExcavatorNameIncoming);
        }

        /// <summary>
        /// The first slot that is empty or still holds the placeholder, or -1 when all are taken.
        /// </summary>
        private int FreeExcavatorSlot()
        {
            for (int i = 0; i < saVALUE_DPS_NameAndNumberOfAllInstalledExcavators.Length; i++)
            {
                if (saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[i] == null ||
                    saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[i] == sTemporaryExcavatorNameString)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Puts the name into a free slot and stores the list. The slot's file gets the name and,
        /// when it has none yet, an empty bucket list (InitializeHashtableCode needs one). On failure
        /// the slot is given back and "" is returned.
        /// </summary>
        private string TakeExcavatorSlot(string sExcavatorNameIncoming)
        {
            int iSlot = FreeExcavatorSlot();
            if (iSlot < 0 || string.IsNullOrEmpty(sExcavatorNameIncoming) || DoesExcavatorAlreadyExist(sExcavatorNameIncoming))
                return "";

            string sPreviousName = saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[iSlot];
            saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[iSlot] = sExcavatorNameIncoming;
            StoreSingleSetting(HashtableKeyConstants.sKEY_DPS_NameAndNumberOfAllInstalledExcavators,
                saVALUE_DPS_NameAndNumberOfAllInstalledExcavators, ZalriViaSettingsFileName, ref bOperationSuccessful);

            string sFileName = "";
            if (bOperationSuccessful)
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber);
            if (!bOperationSuccessful)
            {
                saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[iSlot] = sPreviousName;
                return "";
            }
            return sFileName;
        }

        private bool WriteExcavatorNameAndBucketList(string sExcavatorNameIncoming, string sFileName)
        {
            StoreSingleSetting(HashtableKeyConstants.sKEY_ExcavatorName_whose_VALUE_is_string, sExcavatorNameIncoming, sFileName, ref bOperationSuccessful);
            object oBuckets = new object();
            bool bBucketListExists = false;
            ReadSingleSetting(HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets, sFileName, ref oBuckets, ref bBucketListExists);
            if (bOperationSuccessful && !bBucketListExists)
                StoreSingleSetting(HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets, new string[iMaxAllowableNumberOfBuckets], sFileName, ref bOperationSuccessful);
            // The placeholder's file may be the one in memory: read it again from disk.
            if (sFileName == sVALUE_DPS_CurrentExcavatorFileName)
                ReLoad();
            return bOperationSuccessful;
        }

        /// <summary>
        /// Lengths come as the text typed in the wizard, in the measuring unit shown; an empty
        /// text is a length that was not asked for and is not stored.
        /// </summary>
        public bool CreateNewExcavator(string sExcavatorNameIncoming, string sBoomLengthIncoming, bool bArticBoomIncoming,
            string sArticBoomLengthIncoming, string sArmLengthIncoming, bool bArticArmIncoming, string sArticArmLengthIncoming,
            string sCtrlLengthIncoming, string sLowerArmBoltToCtrlArm_LengthIncoming, string sControl_XIncoming,
            string sLinkLengthIncoming, string sBoomOff_XLengthIncoming, string sBoomOff_YLengthIncoming, string sBoomOff_ZLengthIncoming)
        {
            try
            {
                string sFileName = TakeExcavatorSlot(sExcavatorNameIncoming);
                if (sFileName == "" || !WriteExcavatorNameAndBucketList(sExcavatorNameIncoming, sFileName))
                    return false;

                bool bAllStored = WriteArticBoomBool(sExcavatorNameIncoming, bArticBoomIncoming);
                bAllStored &= WriteArticArmBool(sExcavatorNameIncoming, bArticArmIncoming);

                string[] saLengths = { sBoomLengthIncoming, sArticBoomLengthIncoming, sArmLengthIncoming, sArticArmLengthIncoming,
                    sCtrlLengthIncoming, sLowerArmBoltToCtrlArm_LengthIncoming, sControl_XIncoming, sLinkLengthIncoming,
                    sBoomOff_XLengthIncoming, sBoomOff_YLengthIncoming, sBoomOff_ZLengthIncoming };
                Func<string, string, bool>[] writers = { WriteBoomLength, WriteArticBoomLength, WriteArmLength, WriteArticArmLength,
                    WriteCtrlLength, WriteLowerArmBoltToCtrlArm_Length, WriteControl_X, WriteLinkLength,
                    WriteBoomOff_XLength, WriteBoomOff_YLength, WriteBoomOff_ZLength };
                for (int i = 0; i < saLengths.Length; i++)
                {
                    if (!string.IsNullOrEmpty(saLengths[i]))
                        bAllStored &= writers[i](sExcavatorNameIncoming, saLengths[i]);
                }
                return bAllStored;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Makes the named machine the current one and loads its file, and remembers it as the
        /// last used machine of the type the mode works with (read back by ChangeModeForm). A name
        /// that is not installed changes nothing and gives false.
        /// </summary>
        public bool StoreCurrentExcavator(string sExcavatorNameIncoming, GNSSMode gnssModeIncoming)
        {
            string sFileName = "";
            int iIDnumber = 0;
            if (string.IsNullOrEmpty(sExcavatorNameIncoming) ||
                !GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iIDnumber))
                return false;

            StoreSingleSetting(HashtableKeyConstants.sKEY_DPS_CurrentExcavator, sExcavatorNameIncoming, ZalriViaSettingsFileName, ref bOperationSuccessful);
            if (!bOperationSuccessful)
                return false;
            ReLoad();
            bool bLoaded = bOperationSuccessful;

            string sMarker = MachineTypeMarker(gnssModeIncoming);
            if (sExcavatorNameIncoming != sTemporaryExcavatorNameString && MachineTypeMarker(sExcavatorNameIncoming) == sMarker)
            {
                if (sMarker == FileInputOutputConstants.sBackHoeString) StoreLastBackHoeCurrent(sExcavatorNameIncoming);
                else if (sMarker == FileInputOutputConstants.sWheelLoaderString) StoreLastWheelLoaderCurrent(sExcavatorNameIncoming);
                else if (sMarker == FileInputOutputConstants.sDredgerString) StoreLastDredgerCurrent(sExcavatorNameIncoming);
                else if (sMarker == FileInputOutputConstants.sHarvesterString) StoreLastHarvesterCurrent(sExcavatorNameIncoming);
                else if (sMarker == FileInputOutputConstants.sDoserString) StoreLastDoserCurrent(sExcavatorNameIncoming);
                else if (sMarker == FileInputOutputConstants.sDrainPlowString) StoreLastDrainPlowCurrent(sExcavatorNameIncoming);
                else StoreLastExcavatorCurrent(sExcavatorNameIncoming);
            }
            return bLoaded;
        }

        /// <summary>
        /// Frees the machine's slot and deletes its file. The caller makes another machine current
        /// (DeleteMachineYesNoForm); when the last machine goes, the placeholder of the first start
        /// comes back as the current machine.
        /// </summary>
        public bool DeleteExcavator(string sExcavatorNameIncoming)
        {
            string sFileName = "";
            int iIDnumber = 0;
            if (sExcavatorNameIncoming == sTemporaryExcavatorNameString ||
                !GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iIDnumber))
                return false;
            try
            {
                saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[iIDnumber] = null;
                bool bNoMachineLeft = NumberOfMachines() == 0;
                if (bNoMachineLeft)
                    saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[0] = sTemporaryExcavatorNameString;

                StoreSingleSetting(HashtableKeyConstants.sKEY_DPS_NameAndNumberOfAllInstalledExcavators,
                    saVALUE_DPS_NameAndNumberOfAllInstalledExcavators, ZalriViaSettingsFileName, ref bOperationSuccessful);
                if (!bOperationSuccessful)
                    return false;

                File.Delete(HashTableHandler.ZalriViaFolderPath + sFileName);
                if (bNoMachineLeft)
                {
                    StoreSingleSetting(HashtableKeyConstants.sKEY_DPS_CurrentExcavator, sTemporaryExcavatorNameString, ZalriViaSettingsFileName, ref bOperationSuccessful);
                    ReLoad();
                }
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Gives the current machine a new name: its slot, the current machine setting and the
        /// name kept in its own file. Its settings stay as they are.
        /// </summary>
        public bool ChangeCurrentExcavatorName(string sNewExcavatorNameIncoming)
        {
            string sFileName = "";
            int iIDnumber = 0;
            if (string.IsNullOrEmpty(sNewExcavatorNameIncoming) || sVALUE_DPS_CurrentExcavator == sTemporaryExcavatorNameString ||
                !GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sFileName, ref iIDnumber))
                return false;

            saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[iIDnumber] = sNewExcavatorNameIncoming;
            object[] oKeys = { HashtableKeyConstants.sKEY_DPS_NameAndNumberOfAllInstalledExcavators, HashtableKeyConstants.sKEY_DPS_CurrentExcavator };
            object[] oValues = { saVALUE_DPS_NameAndNumberOfAllInstalledExcavators, sNewExcavatorNameIncoming };
            StoreMultipleSettings(oKeys, oValues, ZalriViaSettingsFileName, ref bOperationSuccessful);
            if (!bOperationSuccessful)
                return false;
            sVALUE_DPS_CurrentExcavator = sNewExcavatorNameIncoming;
            StoreSingleSetting(HashtableKeyConstants.sKEY_ExcavatorName_whose_VALUE_is_string, sNewExcavatorNameIncoming, sFileName, ref bOperationSuccessful);
            return bOperationSuccessful;
        }

        /// <summary>
        /// A new machine under the new name with a copy of every setting of the existing one.
        /// </summary>
        public bool CopyExcavatorFromCurrentToNew(string sNewExcavatorNameIncoming, string sExcavatorToCopyIncoming)
        {
            string sSourceFileName = "";
            int iIDnumber = 0;
            if (!GetExcavatorFileNameAndIDnumber(sExcavatorToCopyIncoming, ref sSourceFileName, ref iIDnumber))
                return false;
            return CopyExcavatorFileToNewSlot(sNewExcavatorNameIncoming, HashTableHandler.ZalriViaFolderPath + sSourceFileName);
        }

        /// <summary>
        /// Imports a machine file from a backup folder (such as a USB stick) as a new machine.
        /// </summary>
        public bool ImportExcavatorFromUSB(string sExcavatorNameIncoming, string sFolderPathIncoming, string sExcavatorFileNameIncoming)
        {
            return CopyExcavatorFileToNewSlot(sExcavatorNameIncoming, Path.Combine(sFolderPathIncoming, sExcavatorFileNameIncoming));
        }

        private bool CopyExcavatorFileToNewSlot(string sExcavatorNameIncoming, string sSourceFilePath)
        {
            try
            {
                if (!File.Exists(sSourceFilePath))
                    return false;
                string sFileName = TakeExcavatorSlot(sExcavatorNameIncoming);
                if (sFileName == "")
                    return false;
                string sTargetFilePath = HashTableHandler.ZalriViaFolderPath + sFileName;
                if (Path.GetFullPath(sSourceFilePath) != Path.GetFullPath(sTargetFilePath))
                    File.Copy(sSourceFilePath, sTargetFilePath, true);
                // The placeholder's slot is the file in memory: the copy is read before its name is stored.
                if (sFileName == sVALUE_DPS_CurrentExcavatorFileName)
                    ReLoad();
                return WriteExcavatorNameAndBucketList(sExcavatorNameIncoming, sFileName);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// The per-machine flags that the digging check (CheckExcavatorSettingsOKBeforeDigging)
        /// reads: the GPS antenna radius has been checked, and the coordinate-controlled sets are
        /// done. A new machine starts with both false; a missing flag reads as false.
        /// </summary>
        public bool WriteRadiusChecked(string sExcavatorNameIncoming, bool bCheckedIncoming)
        {
            return WriteMachineFlag(sExcavatorNameIncoming, "RadiusChecked.txt", bCheckedIncoming);
        }

        public bool ReadRadiusChecked(string sExcavatorNameIncoming)
        {
            return ReadMachineFlag(sExcavatorNameIncoming, "RadiusChecked.txt");
        }

        public bool WriteCoordinateControlledSet(string sExcavatorNameIncoming, bool bSetIncoming)
        {
            return WriteMachineFlag(sExcavatorNameIncoming, "CoordinateControlledSet.txt", bSetIncoming);
        }

        public bool ReadCoordinateControlledSet(string sExcavatorNameIncoming)
        {
            return ReadMachineFlag(sExcavatorNameIncoming, "CoordinateControlledSet.txt");
        }

        private bool WriteMachineFlag(string sExcavatorNameIncoming, string sKey, bool bValue)
        {
            string sFileName = "";
            if (!GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber))
                return false;
            StoreSingleSetting(sKey, bValue, sFileName, ref bOperationSuccessful);
            return bOperationSuccessful;
        }

        private bool ReadMachineFlag(string sExcavatorNameIncoming, string sKey)
        {
            string sFileName = "";
            object oValue = new object();
            if (!GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber))
                return false;
            ReadSingleSetting(sKey, sFileName, ref oValue, ref bOperationSuccessful);
            return bOperationSuccessful && oValue is bool && (bool)oValue;
        }
    }
}
