/*
 * Saves GPS logs, grid lists and geoid parameters for the excavator settings. Most of it works by
 * passing a key, a value and a settings file name to StoreSingleSetting and ReadSingleSetting. The
 * store and read methods pass the shared field bOperationSuccessful by ref into each settings call
 * and check it afterwards, so a method's result follows the last call that set it. Each grid type
 * has a list key and a current-grid key, and DeleteGrid updates both before passing the name to
 * DeleteGeoid, which removes the .geoid file and moves the current geoid. Geoid parameters are
 * stored under a prefix plus the geoid name, and most readers fall back to the bare prefix key
 * before returning a default.
 */
using System;
using TorlaLin;
using TorlaLin.ReadWriteClasses;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GeoideSettings;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Writes the whole log to NMEA_Log.txt and replaces any earlier file, because CreateText
        /// truncates. The path is the folder string plus the file name with nothing between them,
        /// so ZalriViaFolderPath must already end with a directory separator.
        /// </summary>
        public void WriteGPSLog_ToTxtFile(string[] sGPSLogIncoming)
        {
            string sFilename = "NMEA_Log.txt";
            // An array of 0 or 1 entries writes nothing and leaves any existing file as it was;
            // only arrays of two or more entries are written.
            if (sGPSLogIncoming.GetLength(0) > 1)
            {
                using (System.IO.StreamWriter sw = System.IO.File.CreateText(HashTableHandler.ZalriViaFolderPath + sFilename))
                {
                    for (int i = 0; i < sGPSLogIncoming.GetLength(0); i++)
                    {
                        // Write is used, not WriteLine, so the entries are joined exactly as
                        // given; any line breaks must already be inside the strings.
                        sw.Write(sGPSLogIncoming[i]);
                    }
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// Each call writes the log to a new numbered file, "0Veltebex_Log.txt", "1Veltebex_Log.txt" and
        /// so on. Earlier logs are kept.
        /// </summary>
        public void WriteVeltebexLog_ToTxtFile(string[] sGPSLogIncoming)
        {
            // The counter found below is put in front of this name, which gives
            // "0Veltebex_Log.txt", "1Veltebex_Log.txt" and so on.
            string sFilename = "Veltebex_Log.txt";

            int i = 0;
            // Probes 0, 1, 2, ... until a name is free. With 0Veltebex_Log.txt and 1Veltebex_Log.txt
            // present, i ends at 2. The cost grows with the number of logs already on disk.
            while (System.IO.File.Exists(HashTableHandler.ZalriViaFolderPath + i.ToString() + sFilename))
            {
                i++;
            }

            // The probe above runs even when the array is too short to be written. In that case no
            // file is created, and the next call finds the same number again.
            sFilename = i.ToString() + sFilename;

            // The same rule as in WriteGPSLog_ToTxtFile applies: only arrays with two or more
            // entries are written.
            if (sGPSLogIncoming.GetLength(0) > 1)
            {
                if (!System.IO.File.Exists(HashTableHandler.ZalriViaFolderPath + sFilename))
                {
                    using (System.IO.StreamWriter sw = System.IO.File.CreateText(HashTableHandler.ZalriViaFolderPath + sFilename))
                    {
                        // i is reused here as the entry index; the file name was already built
                        // from its earlier value.
                        for (i = 0; i < sGPSLogIncoming.GetLength(0); i++)
                        {
                            sw.Write(sGPSLogIncoming[i]);
                        }
                        sw.Flush();
                    }
                }
                else
                {
                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(HashTableHandler.ZalriViaFolderPath + sFilename))
                    {
                        for (i = 0; i < sGPSLogIncoming.GetLength(0); i++)
                        {
                            sw.Write(sGPSLogIncoming[i]);
                        }
                        sw.Flush();
                    }
                }
            }
        }
        /// <summary>
        /// Stores the log array inside the excavator's own settings file under the key
        /// "sGPSLogFileName", not as a text file. GetExcavatorFileNameAndIDnumber first resolves
        /// the excavator name to that file and also writes the shared iExcavatorIDnumber field. If
        /// that lookup fails, nothing is stored and false is returned.
        /// </summary>
        public bool WriteGPSLog(string sExcavatorNameIncoming, string[] sGPSLogIncoming)
        {
            string sFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                // The result is the shared flag as StoreSingleSetting leaves it.
                StoreSingleSetting("sGPSLogFileName", sGPSLogIncoming, sFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads back the array stored by WriteGPSLog for the named excavator. An unknown
        /// excavator, an unreadable key or a stored value that is not a string[] each give an empty
        /// array.
        /// </summary>
        public string[] ReadGPSLog(string sExcavatorNameIncoming)
        {
            object objectToBeRetrieved = new object();
            string sFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sGPSLogFileName", sFileName, ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        // A stored value of another type makes this cast throw, and the catch
                        // turns that into an empty array. A stored null passes the cast and is
                        // returned as null.
                        return (string[])objectToBeRetrieved;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        // The exception text goes to the console only when this debug toggle is
                        // on; otherwise it is dropped.
                        if (DebuggingToggler.bDEBUG_ExOnly) { Console.WriteLine("\nExcavatorSettingsIO: Exception."); Console.WriteLine(ex.ToString()); }
                        return new string[0];
                    }
                }
                else
                {
                    return new string[0];
                }
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Each get reads the settings file again and also overwrites bOperationSuccessful. Reading
        /// this property between a store and a check of the flag can therefore change what the
        /// check sees.
        /// </summary>
        public string CurrentGeoid
        {
            get { return ReadCurrentGeoid(); }
        }
        /// <summary>
        /// Saves the name as the current X grid under "sKEY_DPS_CurrentGridX" in
        /// ZalriVia_Settings.dat and returns the shared flag as the store left it. StoreGridArrayX
        /// and DeleteGrid call it to keep this key in step with the X list.
        /// </summary>
        public bool StoreCurrentGridX(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            StoreSingleSetting("sKEY_DPS_CurrentGridX", sGeoidNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);            
            return bOperationSuccessful;
        }
        /// <summary>
        /// Returns the current X grid name, or "sNone" when the key cannot be read. DeleteGrid also
        /// stores "sNone" once the X list is empty, so callers get the same value for "never set"
        /// and "list emptied".
        /// </summary>
        public string ReadCurrentGridX()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_CurrentGridX", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {                
                // A stored value that is not a string makes this cast throw to the caller, because
                // nothing here catches it.
                return (string)objectToBeRetrieved;                
            }
            else
            {               
                return "sNone";                
            }
        }
        /// <summary>
        /// The XY version of StoreCurrentGridX, written under "sKEY_DPS_CurrentGridXY".
        /// </summary>
        public bool StoreCurrentGridXY(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            StoreSingleSetting("sKEY_DPS_CurrentGridXY", sGeoidNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        /// <summary>
        /// The XY version of ReadCurrentGridX, with the same "sNone" result when the read fails.
        /// </summary>
        public string ReadCurrentGridXY()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_CurrentGridXY", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string)objectToBeRetrieved;
            }
            else
            {
                return "sNone";
            }
        }
        /// <summary>
        /// Stores the current Great Britain grid name under its own key, the same way
        /// StoreCurrentGridX does for X.
        /// </summary>
        public bool StoreCurrentGridGreatBritain(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
                StoreSingleSetting("sKEY_DPS_CurrentGridGreatBritain", sGeoidNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
        }
        /// <summary>
        /// Reads the current Great Britain grid, or "sNone" when the key cannot be read.
        /// </summary>
        public string ReadCurrentGridGreatBritain()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_CurrentGridGreatBritain", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string)objectToBeRetrieved;
            }
            else
            {
                return "sNone";
            }
        }
        /// <summary>
        /// The Y version of StoreCurrentGridX.
        /// </summary>
        public bool StoreCurrentGridY(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            StoreSingleSetting("sKEY_DPS_CurrentGridY", sGeoidNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        /// <summary>
        /// The Y version of ReadCurrentGridX; it returns "sNone" on a failed read.
        /// </summary>
        public string ReadCurrentGridY()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_CurrentGridY", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string)objectToBeRetrieved;
            }
            else
            {
                return "sNone";
            }
        }
        /// <summary>
        /// The Z version of StoreCurrentGridX.
        /// </summary>
        public bool StoreCurrentGridZ(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            StoreSingleSetting("sKEY_DPS_CurrentGridZ", sGeoidNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        /// <summary>
        /// The Z version of ReadCurrentGridX; it returns "sNone" on a failed read.
        /// </summary>
        public string ReadCurrentGridZ()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_CurrentGridZ", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string)objectToBeRetrieved;
            }
            else
            {
                return "sNone";
            }
        }
        /// <summary>
        /// Records the name in the X grid list and as the current X grid. The steps run in order:
        /// read the list, pass it through DeleteItemsThatsEqual and then ExpandArray with the name,
        /// store the current key, then store the list. The returned flag comes from the list store
        /// only, because that store overwrites the flag left by StoreCurrentGridX.
        /// </summary>
        public bool StoreGridArrayX(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            string[] sArray;
            // An unreadable list comes back as an empty array, so the first grid stored starts a
            // new list.
            sArray = ReadGridArrayX();
            // Entries equal to the name are cleared before ExpandArray is applied, so storing a
            // name that is already listed does not add a second copy of it.
            sArray = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArray);
            sArray = UsefulArrayMethods.ExpandArray(sArray, sGeoidNameIncoming);
            StoreCurrentGridX(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);            
            StoreSingleSetting("sKEY_DPS_GridArrayX", sArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            
            return bOperationSuccessful;
        }
        /// <summary>
        /// Returns the stored X grid list, or an empty array when the key cannot be read. A cast
        /// failure is not caught here.
        /// </summary>
        public string[] ReadGridArrayX()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_GridArrayX", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string[])objectToBeRetrieved;
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Same steps as StoreGridArrayX, applied to the XY list and the current XY key.
        /// </summary>
        public bool StoreGridArrayXY(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            string[] sArray;
            sArray = ReadGridArrayXY();
            sArray = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArray);
            sArray = UsefulArrayMethods.ExpandArray(sArray, sGeoidNameIncoming);
            StoreCurrentGridXY(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);            
            StoreSingleSetting("sKEY_DPS_GridArrayXY", sArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);            
            return bOperationSuccessful;
        }
        /// <summary>
        /// Returns the XY grid list, or an empty array when the read fails.
        /// </summary>
        public string[] ReadGridArrayXY()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_GridArrayXY", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string[])objectToBeRetrieved;
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Same steps as StoreGridArrayX, applied to the Great Britain list and the current Great
        /// Britain key.
        /// </summary>
        public bool StoreGridArrayGreatBritain(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
                string[] sArray;
                sArray = ReadGridArrayGreatBritain();
                sArray = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArray);
                sArray = UsefulArrayMethods.ExpandArray(sArray, sGeoidNameIncoming);
                StoreCurrentGridGreatBritain(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);
                StoreSingleSetting("sKEY_DPS_GridArrayGreatBritain", sArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                return bOperationSuccessful;
        }
        /// <summary>
        /// Returns the Great Britain grid list, or an empty array when the read fails.
        /// </summary>
        public string[] ReadGridArrayGreatBritain()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_GridArrayGreatBritain", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string[])objectToBeRetrieved;
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Same steps as StoreGridArrayX, applied to the Y list and the current Y key.
        /// </summary>
        public bool StoreGridArrayY(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            string[] sArray;
            sArray = ReadGridArrayY();
            sArray = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArray);
            sArray = UsefulArrayMethods.ExpandArray(sArray, sGeoidNameIncoming);
            StoreCurrentGridY(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);            
            StoreSingleSetting("sKEY_DPS_GridArrayY", sArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        /// <summary>
        /// Returns the Y grid list, or an empty array when the read fails.
        /// </summary>
        public string[] ReadGridArrayY()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_GridArrayY", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string[])objectToBeRetrieved;
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Same steps as StoreGridArrayX, applied to the Z list and the current Z key.
        /// </summary>
        public bool StoreGridArrayZ(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            string[] sArray;
            sArray = ReadGridArrayZ();
            sArray = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArray);
            sArray = UsefulArrayMethods.ExpandArray(sArray, sGeoidNameIncoming);
            StoreCurrentGridZ(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);            
            StoreSingleSetting("sKEY_DPS_GridArrayZ", sArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        /// <summary>
        /// Returns the Z grid list, or an empty array when the read fails.
        /// </summary>
        public string[] ReadGridArrayZ()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_GridArrayZ", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return (string[])objectToBeRetrieved;
            }
            else
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Removes a grid name from the list picked by the type argument and moves that type's
        /// current grid to the first remaining entry, or to "sNone". It then deletes the geoid file
        /// of the same name through DeleteGeoid. The return value is the shared flag, not
        /// DeleteGeoid's return value, so it follows whichever settings call last set the flag.
        /// </summary>
        public bool DeleteGrid(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming, GeoideFormGrid.TypeGrid tyoeIfGridArrayIncoming)
        {
            switch (tyoeIfGridArrayIncoming)
            {
                case GeoideFormGrid.TypeGrid.X:
                    string[] sArrayX;
                    sArrayX = ReadGridArrayX();
                    // The reduced list is stored before the current grid is checked, so the
                    // fallback below picks from the list after the removal. Example: with list
                    // {"a","b"} and current "a", deleting "a" stores {"b"} and makes "b" current.
                    sArrayX = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArrayX);
                    StoreSingleSetting("sKEY_DPS_GridArrayX", sArrayX, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                    // The current key changes only when the deleted name is the current X grid;
                    // otherwise it is left as it was.
                    if (sGeoidNameIncoming == ReadCurrentGridX())
                    {
                        if (sArrayX.Length != 0)
                        {
                            StoreCurrentGridX(sArrayX[0], ref posStructIncoming, mainMenuFormIncoming);
                        }
                        else
                        {
                            // An emptied list leaves "sNone" as the current value, which is the
                            // same value ReadCurrentGridX returns for a missing key.
                            StoreCurrentGridX("sNone", ref posStructIncoming, mainMenuFormIncoming);
                        }
                    }                    
                    break;
                // This branch reads and writes the XY list and the current XY grid keys.
                case GeoideFormGrid.TypeGrid.XY:
                    string[] sArrayXY;
                    sArrayXY = ReadGridArrayXY();
                    sArrayXY = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArrayXY);
                    StoreSingleSetting("sKEY_DPS_GridArrayXY", sArrayXY, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                    // As in the X branch, the current XY grid moves only when it was the deleted
                    // name.
                    if (sGeoidNameIncoming == ReadCurrentGridXY())
                    {
                        if (sArrayXY.Length != 0)
                        {
                            StoreCurrentGridXY(sArrayXY[0], ref posStructIncoming, mainMenuFormIncoming);
                        }
                        else
                        {
                            StoreCurrentGridXY("sNone", ref posStructIncoming, mainMenuFormIncoming);
                        }
                    }                    
                    break;
                case GeoideFormGrid.TypeGrid.Y:
                    string[] sArrayY;
                    sArrayY = ReadGridArrayY();
                    sArrayY = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArrayY);
                    StoreSingleSetting("sKEY_DPS_GridArrayY", sArrayY, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                    // The Y list gets the same steps: remove, store, then move the current Y grid
                    // only if it matched.
                    if (sGeoidNameIncoming == ReadCurrentGridY())
                    {
                        if (sArrayY.Length != 0)
                        {
                            StoreCurrentGridY(sArrayY[0], ref posStructIncoming, mainMenuFormIncoming);
                        }
                        else
                        {
                            StoreCurrentGridY("sNone", ref posStructIncoming, mainMenuFormIncoming);
                        }
                    }                    
                    break;
                case GeoideFormGrid.TypeGrid.Z:
                    string[] sArrayZ;
                    sArrayZ = ReadGridArrayZ();
                    sArrayZ = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArrayZ);
                    StoreSingleSetting("sKEY_DPS_GridArrayZ", sArrayZ, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                    // The Z list gets the same steps: remove, store, then move the current Z grid
                    // only if it matched.
                    if (sGeoidNameIncoming == ReadCurrentGridZ())
                    {
                        if (sArrayZ.Length != 0)
                        {
                            StoreCurrentGridZ(sArrayZ[0], ref posStructIncoming, mainMenuFormIncoming);
                        }
                        else
                        {
                            StoreCurrentGridZ("sNone", ref posStructIncoming, mainMenuFormIncoming);
                        }
                    }                    
                    break;
                case GeoideFormGrid.TypeGrid.GreatBritain:
                        string[] sArrayGB;
                        sArrayGB = ReadGridArrayGreatBritain();
                        sArrayGB = UsefulArrayMethods.DeleteItemsThatsEqual(sGeoidNameIncoming, sArrayGB);
                        StoreSingleSetting("sKEY_DPS_GridArrayGreatBritain", sArrayGB, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                        // The Great Britain list gets the same steps, with the current Great
                        // Britain grid moved only if it matched.
                        if (sGeoidNameIncoming == ReadCurrentGridGreatBritain())
                        {
                            if (sArrayGB.Length != 0)
                            {
                                StoreCurrentGridGreatBritain(sArrayGB[0], ref posStructIncoming, mainMenuFormIncoming);
                            }
                            else
                            {
                                StoreCurrentGridGreatBritain("sNone", ref posStructIncoming, mainMenuFormIncoming);
                            }
                        }                    
                    break;
            }

            // This runs after whichever case matched, and also when none did, so the geoid file
            // with this name is always tried. Its boolean return value is ignored.
            DeleteGeoid(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);

            return bOperationSuccessful;
        }
        
        
        /// <summary>
        /// Saves the name under "sKEY_DPS_CurrentGeoid"; CreateNewGeoid and DeleteGeoid call this
        /// to set or move the current geoid.
        /// </summary>
        public bool StoreCurrentGeoid(string sGeoidNameIncoming, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming)
        {
            StoreSingleSetting("sKEY_DPS_CurrentGeoid", sGeoidNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        /// <summary>
        /// This is the read behind CurrentGeoid; it gives "sNone" when the key cannot be read.
        /// </summary>
        private string ReadCurrentGeoid()
        {
            object objectToBeRetrieved = new object();
            ReadSingleSetting("sKEY_DPS_CurrentGeoid", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {                
                return (string)objectToBeRetrieved;                
            }
            else
            {                
                return "sNone";                
            }
        }
        /// <summary>
        /// Lists geoid names from the geoid folder. The folder is created first, so GetFiles does
        /// not fail when it is missing.
        /// </summary>
        public string[] GetAllGeoidNames()
        {
            if (!System.IO.Directory.Exists(GetGeoidDirectoryPath()))
            {
                System.IO.Directory.CreateDirectory(GetGeoidDirectoryPath());
            }

            string[] sArrayWithGeoidFilenames = System.IO.Directory.GetFiles(GetGeoidDirectoryPath());
            System.Collections.ArrayList geoidFilesArrayList = new System.Collections.ArrayList(new string[0]);
            for (int i = 0; i < sArrayWithGeoidFilenames.Length; i++)
            {
                // The == comparison is ordinal and case-sensitive, so "x.GEOID" is skipped.
                // Path.GetExtension of "a.unmasked.geoid" is ".geoid", so unmasked files are
                // listed too.
                if (System.IO.Path.GetExtension(sArrayWithGeoidFilenames[i]) == ".geoid")
                {
                    geoidFilesArrayList.Add(System.IO.Path.GetFileNameWithoutExtension(sArrayWithGeoidFilenames[i]));
                }
            }
            sArrayWithGeoidFilenames = (string[])geoidFilesArrayList.ToArray(typeof(string));
            // This is a second strip: "a.unmasked.geoid" became "a.unmasked" in the first loop and
            // becomes "a" here. As a result, "a.geoid" and "a.unmasked.geoid" both yield "a".
            for (int i = 0; i < sArrayWithGeoidFilenames.Length; i++)
            {
                sArrayWithGeoidFilenames[i] = System.IO.Path.GetFileNameWithoutExtension(sArrayWithGeoidFilenames[i]);
            }
            return sArrayWithGeoidFilenames;
        }

        /// <summary>
        /// Counts by listing the folder on every read, which also creates the folder if it is
        /// missing.
        /// </summary>
        public int NumberOfGeoids
        {
            get { return GetAllGeoidNames().Length; }
        }
        /// <summary>
        /// Forwards get and set to MeasuringUnit2, which forwards to MeasuringUnit, so both
        /// properties read and write whatever MeasuringUnit holds.
        /// </summary>
        public ZalriVia.MeasuringUnit MeasuringUnit1
        {
            get
            {
                return MeasuringUnit2;
            }
            set
            {
                MeasuringUnit2 = value;
            }
        }
        public ZalriVia.MeasuringUnit MeasuringUnit2
        {
            get
            {
                return MeasuringUnit;
            }
            set
            {
                MeasuringUnit = value;
            }
        }
        /// <summary>
        /// Makes the name the current geoid and writes each parameter under its own prefix plus
        /// that name in ZalriVia_Settings.dat. Only the last write's outcome reaches the returned
        /// flag, so an earlier failed write does not show in the result.
        /// </summary>
        public bool CreateNewGeoid(string sGeoidNameIncoming, int iNumberOfColumnsGeoid, int iNumberOfRowsGeoid, double dDeltaDistanceLat, double dDeltaDistanceLon, double dStartLat, double dStartLon, double dStopLat, double dStopLon, ref PositionSystemStruct posStructIncoming, MainMenuForm mainMenuFormIncoming, int valuesToIgnoreLastRowNorway)
        {
            // Strips any folder and the last extension, so "C:\grids\abc.geoid" is stored as "abc"
            // and "abc.unmasked.geoid" becomes "abc.unmasked".
            sGeoidNameIncoming = System.IO.Path.GetFileNameWithoutExtension(sGeoidNameIncoming);
            
            StoreCurrentGeoid(sGeoidNameIncoming, ref posStructIncoming, mainMenuFormIncoming);
            WriteNumberOfColumnsGeoid(sGeoidNameIncoming, iNumberOfColumnsGeoid);
            WriteNumberOfRowsGeoid(sGeoidNameIncoming, iNumberOfRowsGeoid);
            WriteDeltaDistanceLatitudeGeoid(sGeoidNameIncoming, dDeltaDistanceLat);
            WriteDeltaDistanceLongitudeGeoid(sGeoidNameIncoming, dDeltaDistanceLon);
            WriteStartLatitudeGeoid(sGeoidNameIncoming, dStartLat);
            WriteStartLongitudeGeoid(sGeoidNameIncoming, dStartLon);
            WriteStopLatitudeGeoid(sGeoidNameIncoming, dStopLat);
            WriteStopLongitudeGeoid(sGeoidNameIncoming, dStopLon);
            WriteValuesToIgnoreLastRowNorway(sGeoidNameIncoming, valuesToIgnoreLastRowNorway);
            return bOperationSuccessful;
        }

        /// <summary>
        /// Deletes the geoid file for the name, trying the plain path first and then the
        /// ".unmasked.geoid" form. If the deleted geoid was current, the first name still listed
        /// becomes current, or "sNone" when none remain. A missing file or any exception gives
        /// false; otherwise the shared flag is returned, as set by ReadCurrentGeoid or by the
        /// StoreCurrentGeoid that follows it.
        /// </summary>
        public bool DeleteGeoid(string sGeoidNameIncoming, ref PositionSystemStruct posStructIoncoming, MainMenuForm mainMenuFormincoming)
        {
            try {
                string sVectorFileName = "";
                if (DebuggingToggler.bDEBUG_DelEx) { Console.WriteLine("\n -#- DeleteGeoid() entered with sGeoidNameIncoming = " + sGeoidNameIncoming); }
                sVectorFileName = GetGeoidFilePath(sGeoidNameIncoming);
                if (!System.IO.File.Exists(sVectorFileName))
                {
                    // Example: ".../abc.geoid" becomes ".../abc.unmasked.geoid". A path without
                    // ".geoid" is unchanged, so the existence check below fails again and false is
                    // returned.
                    sVectorFileName = sVectorFileName.Replace(".geoid", ".unmasked.geoid");
                }
                if (System.IO.File.Exists(sVectorFileName))
                {
                    System.IO.File.Delete(sVectorFileName);
                    if (ReadCurrentGeoid() == sGeoidNameIncoming)
                    {
                        // The list is read after the delete, so the removed file is not offered as
                        // the new current geoid. A remaining file that strips to the same name can
                        // still be offered.
                        string[] geoidArray = GetAllGeoidNames();
                        if (geoidArray.Length != 0)
                        {
                            StoreCurrentGeoid(geoidArray[0], ref posStructIoncoming, mainMenuFormincoming);
                        }
                        else
                        {
                            StoreCurrentGeoid("sNone", ref posStructIoncoming, mainMenuFormincoming);
                        }
                    }
                    if (bOperationSuccessful)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is dropped and shows up only as a false result.
                ex.ToString();
                return false;
            }
        }
        
        /// <summary>
        /// True when stringEqualLowerCase matches the name against the listed geoid names. Listing
        /// the names also creates the geoid folder if it is absent.
        /// </summary>
        public bool DoesGeoidAlreadyExist(string sGeoidNameIncoming)
        {
            if (UsefulBoolMethods.stringEqualLowerCase(GetAllGeoidNames(), sGeoidNameIncoming))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the column count under "sNumberOfColumnsGeoidFileName" followed directly by the
        /// geoid name; for "abc" the key is "sNumberOfColumnsGeoidFileNameabc". The other
        /// Write...Geoid methods below build their keys the same way with their own prefixes.
        /// </summary>
        public bool WriteNumberOfColumnsGeoid(string sGeoidNameIncoming, int sNumberOfColumnsGeoidIncoming)
        {
            
            StoreSingleSetting("sNumberOfColumnsGeoidFileName" + sGeoidNameIncoming, sNumberOfColumnsGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Looks up the key for this geoid first. If that read fails, it tries the bare prefix key,
        /// which is shared by all geoids, and it returns 0 when both fail.
        /// </summary>
        public int ReadNumberOfColumnsGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sNumberOfColumnsGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    // Unboxing needs a boxed int exactly. A stored long or double throws here, as
                    // does a stored null, and the catch returns 0.
                    return (int)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0;                    
                }
            }
            else
            {
                // This fallback covers a value saved under the prefix alone, with no geoid name
                // appended.
                ReadSingleSetting("sNumberOfColumnsGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (int)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0;                        
                    }
                }
                else
                {
                    return 0;
                }
            }                        
        }
        
        /// <summary>
        /// Stores the latitude step under "sDeltaDistanceLatitudeGeoidFileName" plus the geoid
        /// name.
        /// </summary>
        public bool WriteDeltaDistanceLatitudeGeoid(string sGeoidNameIncoming, double sDeltaDistanceLatitudeGeoidIncoming)
        {
           
            StoreSingleSetting("sDeltaDistanceLatitudeGeoidFileName" + sGeoidNameIncoming, sDeltaDistanceLatitudeGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same lookup order as ReadNumberOfColumnsGeoid, with 0.0 as the default.
        /// </summary>
        public double ReadDeltaDistanceLatitudeGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sDeltaDistanceLatitudeGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    // A value stored as an int or a float does not unbox as double; it throws here
                    // and the catch returns 0.0.
                    return (double)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0.0d;                    
                }
            }
            else
            {
                ReadSingleSetting("sDeltaDistanceLatitudeGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (double)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0.0d;                        
                    }
                }
                else
                {
                    return 0.0d;
                }
            }
        }
        
        /// <summary>
        /// Stores the stop longitude under "sStopLongitudeGeoidFileName" plus the geoid name.
        /// </summary>
        public bool WriteStopLongitudeGeoid(string sGeoidNameIncoming, double sStopLongitudeGeoidIncoming)
        {
            
            StoreSingleSetting("sStopLongitudeGeoidFileName" + sGeoidNameIncoming, sStopLongitudeGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Tries the key for this geoid, then the bare prefix key, and returns 0.0 if both fail or
        /// the value is not a boxed double.
        /// </summary>
        public double ReadStopLongitudeGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sStopLongitudeGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    return (double)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0.0d;                    
                }
            }
            else
            {
                ReadSingleSetting("sStopLongitudeGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (double)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0.0d;                        
                    }
                }
                else
                {
                    return 0.0d;
                }
            }
        }
        
        /// <summary>
        /// Stores the count under "sValuesToIgnoreLastRowNorwayFileName" plus the geoid name.
        /// </summary>
        public bool WriteValuesToIgnoreLastRowNorway(string sGeoidNameIncoming, int sValuesToIgnoreLastRowNorwayIncoming)
        {
            
            StoreSingleSetting("sValuesToIgnoreLastRowNorwayFileName" + sGeoidNameIncoming, sValuesToIgnoreLastRowNorwayIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the other readers, this one has no fallback to a bare prefix key. A failed read,
        /// a stored null or a non-int value returns 15.
        /// </summary>
        public int ReadValuesToIgnoreLastRowNorway(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sValuesToIgnoreLastRowNorwayFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    return (int)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return (15);                    
                }
            }
            else
            {
                return (15);
            }
        }
        
        /// <summary>
        /// Stores the stop latitude under "sStopLatitudeGeoidFileName" plus the geoid name.
        /// </summary>
        public bool WriteStopLatitudeGeoid(string sGeoidNameIncoming, double sStopLatitudeGeoidIncoming)
        {
            
            StoreSingleSetting("sStopLatitudeGeoidFileName" + sGeoidNameIncoming, sStopLatitudeGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Tries the key for this geoid, then the bare prefix key, and returns 0.0 if both fail.
        /// </summary>
        public double ReadStopLatitudeGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sStopLatitudeGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    return (double)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0.0d;                    
                }
            }
            else
            {
                ReadSingleSetting("sStopLatitudeGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (double)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0.0d;                        
                    }
                }
                else
                {
                    return 0.0d;
                }
            }
        }
        
        /// <summary>
        /// Stores the longitude step under "sDeltaDistanceLongitudeGeoidFileName" plus the geoid
        /// name.
        /// </summary>
        public bool WriteDeltaDistanceLongitudeGeoid(string sGeoidNameIncoming, double sDeltaDistanceLongitudeGeoidIncoming)
        {
            
            StoreSingleSetting("sDeltaDistanceLongitudeGeoidFileName" + sGeoidNameIncoming, sDeltaDistanceLongitudeGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same two-key lookup with a 0.0 default; a value that is not a double also gives
        /// 0.0.
        /// </summary>
        public double ReadDeltaDistanceLongitudeGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sDeltaDistanceLongitudeGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    return (double)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0.0d;                   
                }
            }
            else
            {
                ReadSingleSetting("sDeltaDistanceLongitudeGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (double)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0.0d;
                        
                    }
                }
                else
                {
                    return 0.0d;
                }
            }
        }

        /// <summary>
        /// Stores the start latitude under "sStartLatitudeGeoidFileName" plus the geoid name.
        /// </summary>
        public bool WriteStartLatitudeGeoid(string sGeoidNameIncoming, double sStartLatitudeGeoidIncoming)
        {
            
            StoreSingleSetting("sStartLatitudeGeoidFileName" + sGeoidNameIncoming, sStartLatitudeGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Tries the key for this geoid, then the bare prefix key, and returns 0.0 if both fail.
        /// </summary>
        public double ReadStartLatitudeGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sStartLatitudeGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    return (double)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0.0d;                    
                }
            }
            else
            {
                ReadSingleSetting("sStartLatitudeGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (double)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0.0d;                        
                    }
                }
                else
                {
                    return 0.0d;
                }
            }
        }
        
        /// <summary>
        /// Stores the start longitude under "sStartLongitudeGeoidFileName" plus the geoid name.
        /// </summary>
        public bool WriteStartLongitudeGeoid(string sGeoidNameIncoming, double sStartLongitudeGeoidIncoming)
        {
            
            StoreSingleSetting("sStartLongitudeGeoidFileName" + sGeoidNameIncoming, sStartLongitudeGeoidIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same two-key lookup with a 0.0 default; a cast failure on either read also
        /// returns 0.0.
        /// </summary>
        public double ReadStartLongitudeGeoid(string sGeoidNameIncoming)
        {
            object objectToBeRetrieved = new object();

            ReadSingleSetting("sStartLongitudeGeoidFileName" + sGeoidNameIncoming, "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    return (double)objectToBeRetrieved;                    
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0.0d;
                    
                }
            }
            else
            {
                ReadSingleSetting("sStartLongitudeGeoidFileName", "ZalriVia_Settings.dat", ref objectToBeRetrieved, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (double)objectToBeRetrieved;                        
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0.0d;                        
                    }
                }
                else
                {
                    return 0.0d;
                }
            }
        }
    }
}
