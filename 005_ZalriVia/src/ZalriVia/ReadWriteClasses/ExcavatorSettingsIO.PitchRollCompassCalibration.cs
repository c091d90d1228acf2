/*
 * Stores and reads per-excavator calibration data for the pitch/roll/compass sensor and for
 * standard angle sensors. Each value is kept as its own named setting inside the excavator's
 * settings file, and the shared installed-sensor list in ZalriVia_Settings.dat is kept in step
 * with what gets calibrated. Most methods first turn the excavator name into a file name through
 * GetExcavatorFileNameAndIDnumber, and they return failure when that lookup fails. Writes go
 * through StoreSingleSetting or StoreMultipleSettings and reads through ReadSingleSetting or
 * ReadMultipleSettings, with booleans decoded by GetBooleanFromObject and numbers by
 * ZalriVia_ConvertClass. The methods share the class fields bOperationSuccessful,
 * iExcavatorIDnumber and saVALUE_DPS_NameOfAllInstalledSensors, so each call overwrites the status
 * left by the one before it.
 */
using System;
using System.Windows.Forms;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        //
        // Write and read pitch & roll & compass (& direction) values.

        /// <summary>
        /// Write pitch and roll and compass angle offsets as well as crawler tilt direction.
        /// Also adds 'PitchRollCompassSensor' to array 'saVALUE_DPS_NameOfAllInstalledSensors'
        /// or if only 'PitchRollSensor' and not compass, then 
        /// 'PitchRollSensor' is added to 'saVALUE_DPS_NameOfAllInstalledSensors'.
        /// </summary>
        public bool StorePitchRollCompassSensorValues(string sExcavatorNameIncoming,
            bool bSetPitchRollCalibrationValues, float fPitchOffsetIncoming, float fRollOffsetIncoming,
            bool bSetCompassCalibrationValues, float fCompass_X_OffsetIncoming, float fCompass_Y_OffsetIncoming, float fCompass_X_ScaleFactorIncoming, float fCompass_Y_ScaleFactorIncoming,
            bool bSetSensorDirection, string sSensorDirectionIncoming, bool bEnableCompassIncoming)
        {
            // The whole body is inside this try, so any exception turns into a false result. That
            // includes an index past the end of the installed-sensor list further down. Settings
            // that were already written before the exception stay written.
            try
            {
                string sExcavatorFileNameIncoming = "";
                // Turns the excavator name into the file that the settings below are written to.
                // This also overwrites the shared fields iExcavatorIDnumber and
                // bOperationSuccessful, so the field reflects this lookup until the next step
                // replaces it.
                bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                    sExcavatorNameIncoming,
                    ref sExcavatorFileNameIncoming,
                    ref iExcavatorIDnumber);


                // When the lookup fails, nothing is written and the method returns false from the
                // final else branch.
                if (bOperationSuccessful == true)
                {
                    if (DebuggingToggler.bDEBUG_PRC == true)
                    {
                        Console.WriteLine("\nStorePitchRollCompassSensorValues(): GetExcavatorFileNameAndIDnumber() ok.");
                    }

                    // These one-element arrays are only placeholders. Each of the eight
                    // combinations of the three flags reaches one of the branches below, and that
                    // branch replaces both arrays with arrays sized to its own entries.
                    object[] oaFileNamesIncoming = new object[1];
                    object[] oaFileValuesIncoming = new object[1];

                    // Every branch puts the sensor string at index 0 and the enable-compass flag
                    // at the last index, so those two are stored whatever the flags say.
                    // Pitch/roll adds four entries, compass adds five and direction adds one. For
                    // example, all three flags set gives 2+4+5+1 = 12 entries, and only pitch/roll
                    // gives 2+4 = 6.
                    if (bSetPitchRollCalibrationValues == true && bSetCompassCalibrationValues == true && bSetSensorDirection == false)
                    {
                        oaFileNamesIncoming = new object[11];
                        oaFileValuesIncoming = new object[11];

                        // This key has no .txt suffix, unlike every other key in this method. It
                        // holds the sensor identification string from
                        // sPitchRollCompassSensorString.
                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt";
                        // The "offset set" flags are written as the constant true and are not
                        // taken from a parameter. This method can only mark offsets as set and
                        // never clears them.
                        oaFileValuesIncoming[1] = true;

                        oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt";
                        oaFileValuesIncoming[2] = true;

                        oaFileNamesIncoming[3] = "Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt";
                        oaFileValuesIncoming[3] = true;

                        oaFileNamesIncoming[4] = "Sensors\\PitchRollCompassSensorPitchOffset.txt";
                        oaFileValuesIncoming[4] = fPitchOffsetIncoming;

                        oaFileNamesIncoming[5] = "Sensors\\PitchRollCompassSensorRollOffset.txt";
                        oaFileValuesIncoming[5] = fRollOffsetIncoming;

                        oaFileNamesIncoming[6] = "Sensors\\PitchRollCompassSensorCompassXOffset.txt";
                        oaFileValuesIncoming[6] = fCompass_X_OffsetIncoming;

                        oaFileNamesIncoming[7] = "Sensors\\PitchRollCompassSensorCompassYOffset.txt";
                        oaFileValuesIncoming[7] = fCompass_Y_OffsetIncoming;

                        oaFileNamesIncoming[8] = "Sensors\\PitchRollCompassSensorCompassXScaleFactor.txt";
                        oaFileValuesIncoming[8] = fCompass_X_ScaleFactorIncoming;

                        oaFileNamesIncoming[9] = "Sensors\\PitchRollCompassSensorCompassYScaleFactor.txt";
                        oaFileValuesIncoming[9] = fCompass_Y_ScaleFactorIncoming;

                        // The key is the common prefix plus sEnableCompassFileName.
                        // ReadCompassEnabeled builds the same key, so any change has to be made in
                        // both places.
                        oaFileNamesIncoming[10] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[10] = bEnableCompassIncoming;

                    }
                    else if (bSetPitchRollCalibrationValues == true && bSetCompassCalibrationValues == false && bSetSensorDirection == false)
                    {
                        // Pitch/roll only: the base pair plus two set-flags and two offsets gives
                        // 6 entries. The compass values passed in are ignored here.
                        oaFileNamesIncoming = new object[6];
                        oaFileValuesIncoming = new object[6];

                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt";
                        oaFileValuesIncoming[1] = true;

                        oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt";
                        oaFileValuesIncoming[2] = true;

                        oaFileNamesIncoming[3] = "Sensors\\PitchRollCompassSensorPitchOffset.txt";
                        oaFileValuesIncoming[3] = fPitchOffsetIncoming;

                        oaFileNamesIncoming[4] = "Sensors\\PitchRollCompassSensorRollOffset.txt";
                        oaFileValuesIncoming[4] = fRollOffsetIncoming;

                        oaFileNamesIncoming[5] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[5] = bEnableCompassIncoming;
                    }
                    else if (bSetPitchRollCalibrationValues == false && bSetCompassCalibrationValues == true && bSetSensorDirection == false)
                    {
                        // Compass only: the base pair plus the calibrated flag, two offsets and
                        // two scale factors gives 7 entries. The pitch and roll offsets passed in
                        // are ignored.
                        oaFileNamesIncoming = new object[7];
                        oaFileValuesIncoming = new object[7];

                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt";
                        oaFileValuesIncoming[1] = true;

                        oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensorCompassXOffset.txt";
                        oaFileValuesIncoming[2] = fCompass_X_OffsetIncoming;

                        oaFileNamesIncoming[3] = "Sensors\\PitchRollCompassSensorCompassYOffset.txt";
                        oaFileValuesIncoming[3] = fCompass_Y_OffsetIncoming;

                        oaFileNamesIncoming[4] = "Sensors\\PitchRollCompassSensorCompassXScaleFactor.txt";
                        oaFileValuesIncoming[4] = fCompass_X_ScaleFactorIncoming;

                        oaFileNamesIncoming[5] = "Sensors\\PitchRollCompassSensorCompassYScaleFactor.txt";
                        oaFileValuesIncoming[5] = fCompass_Y_ScaleFactorIncoming;

                        oaFileNamesIncoming[6] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[6] = bEnableCompassIncoming;
                    }
                    else if (bSetPitchRollCalibrationValues == false && bSetCompassCalibrationValues == false && bSetSensorDirection == false)
                    {
                        // With no flags set, only the sensor string and the enable-compass flag
                        // are refreshed.
                        oaFileNamesIncoming = new object[2];
                        oaFileValuesIncoming = new object[2];

                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[1] = bEnableCompassIncoming;
                    }
                    else if (bSetPitchRollCalibrationValues == true && bSetCompassCalibrationValues == true && bSetSensorDirection == true)
                    {
                        // All three flags set: 12 entries. The direction string sits at index 10,
                        // just before the enable-compass flag at index 11.
                        oaFileNamesIncoming = new object[12];
                        oaFileValuesIncoming = new object[12];

                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt";
                        oaFileValuesIncoming[1] = true;

                        oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt";
                        oaFileValuesIncoming[2] = true;

                        oaFileNamesIncoming[3] = "Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt";
                        oaFileValuesIncoming[3] = true;

                        oaFileNamesIncoming[4] = "Sensors\\PitchRollCompassSensorPitchOffset.txt";
                        oaFileValuesIncoming[4] = fPitchOffsetIncoming;

                        oaFileNamesIncoming[5] = "Sensors\\PitchRollCompassSensorRollOffset.txt";
                        oaFileValuesIncoming[5] = fRollOffsetIncoming;

                        oaFileNamesIncoming[6] = "Sensors\\PitchRollCompassSensorCompassXOffset.txt";
                        oaFileValuesIncoming[6] = fCompass_X_OffsetIncoming;

                        oaFileNamesIncoming[7] = "Sensors\\PitchRollCompassSensorCompassYOffset.txt";
                        oaFileValuesIncoming[7] = fCompass_Y_OffsetIncoming;

                        oaFileNamesIncoming[8] = "Sensors\\PitchRollCompassSensorCompassXScaleFactor.txt";
                        oaFileValuesIncoming[8] = fCompass_X_ScaleFactorIncoming;

                        oaFileNamesIncoming[9] = "Sensors\\PitchRollCompassSensorCompassYScaleFactor.txt";
                        oaFileValuesIncoming[9] = fCompass_Y_ScaleFactorIncoming;

                        oaFileNamesIncoming[10] = "Sensors\\PitchRollCompassSensorDirection.txt";
                        oaFileValuesIncoming[10] = sSensorDirectionIncoming;

                        oaFileNamesIncoming[11] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[11] = bEnableCompassIncoming;
                    }
                    else if (bSetPitchRollCalibrationValues == true && bSetCompassCalibrationValues == false && bSetSensorDirection == true)
                    {
                        // Pitch/roll plus direction: 6 + 1 = 7 entries, with no compass values.
                        oaFileNamesIncoming = new object[7];
                        oaFileValuesIncoming = new object[7];

                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt";
                        oaFileValuesIncoming[1] = true;

                        oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt";
                        oaFileValuesIncoming[2] = true;

                        oaFileNamesIncoming[3] = "Sensors\\PitchRollCompassSensorPitchOffset.txt";
                        oaFileValuesIncoming[3] = fPitchOffsetIncoming;

                        oaFileNamesIncoming[4] = "Sensors\\PitchRollCompassSensorRollOffset.txt";
                        oaFileValuesIncoming[4] = fRollOffsetIncoming;

                        oaFileNamesIncoming[5] = "Sensors\\PitchRollCompassSensorDirection.txt";
                        oaFileValuesIncoming[5] = sSensorDirectionIncoming;

                        oaFileNamesIncoming[6] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[6] = bEnableCompassIncoming;
                    }
                    else if (bSetPitchRollCalibrationValues == false && bSetCompassCalibrationValues == true && bSetSensorDirection == true)
                    {
                        // Compass plus direction: 7 + 1 = 8 entries, with no pitch or roll values.
                        oaFileNamesIncoming = new object[8];
                        oaFileValuesIncoming = new object[8];

                        oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                        oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                        oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt";
                        oaFileValuesIncoming[1] = true;

                        oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensorCompassXOffset.txt";
                        oaFileValuesIncoming[2] = fCompass_X_OffsetIncoming;

                        oaFileNamesIncoming[3] = "Sensors\\PitchRollCompassSensorCompassYOffset.txt";
                        oaFileValuesIncoming[3] = fCompass_Y_OffsetIncoming;

                        oaFileNamesIncoming[4] = "Sensors\\PitchRollCompassSensorCompassXScaleFactor.txt";
                        oaFileValuesIncoming[4] = fCompass_X_ScaleFactorIncoming;

                        oaFileNamesIncoming[5] = "Sensors\\PitchRollCompassSensorCompassYScaleFactor.txt";
                        oaFileValuesIncoming[5] = fCompass_Y_ScaleFactorIncoming;

                        oaFileNamesIncoming[6] = "Sensors\\PitchRollCompassSensorDirection.txt";
                        oaFileValuesIncoming[6] = sSensorDirectionIncoming;

                        oaFileNamesIncoming[7] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                        oaFileValuesIncoming[7] = bEnableCompassIncoming;
                    }
                    else if (bSetPitchRollCalibrationValues == false && bSetCompassCalibrationValues == false)
                    {
                        if (bSetSensorDirection == true)
                        {
                            // Direction only: the base pair plus the direction string gives 3
                            // entries.
                            oaFileNamesIncoming = new object[3];
                            oaFileValuesIncoming = new object[3];

                            oaFileNamesIncoming[0] = "Sensors\\PitchRollCompassSensor";
                            oaFileValuesIncoming[0] = sPitchRollCompassSensorString;

                            oaFileNamesIncoming[1] = "Sensors\\PitchRollCompassSensorDirection.txt";
                            oaFileValuesIncoming[1] = sSensorDirectionIncoming;

                            oaFileNamesIncoming[2] = "Sensors\\PitchRollCompassSensor" + sEnableCompassFileName;
                            oaFileValuesIncoming[2] = bEnableCompassIncoming;
                        }
                    }


                    // Actual writing of settings.
                    StoreMultipleSettings(
                        oaFileNamesIncoming,
                        oaFileValuesIncoming,
                        sExcavatorFileNameIncoming,
                        ref bOperationSuccessful);
                    // StoreMultipleSettings reports through the ref field. The installed-sensor
                    // list is only touched once the excavator settings have been written.
                    if (bOperationSuccessful == true)
                    {
                        if (DebuggingToggler.bDEBUG_PRC == true)
                        {
                            Console.WriteLine("\nStorePitchRollCompassSensorValues(): StoreMultipleSettings() ok.");
                        }



                        // Storing the saVALUE_DPS_NameOfAllInstalledSensors
                        bool bAlreadyPitchAndRoll = false;
                        // From here on the shared installed-sensor list is updated. The variant to
                        // look for depends on bEnableCompassIncoming.
                        int iNoOfNullAvailable = 0;
                        // With compass enabled, only sPitchRollCompassSensorString counts as
                        // present; otherwise only sPitchRollSensorString counts. A list that holds
                        // the other variant is therefore given the new variant as an extra entry,
                        // and the old entry is not replaced.
                        for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                        {
                            // PITCH AND ROLL SENSORS
                            if (bEnableCompassIncoming == true)
                            {
                                if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollCompassSensorString)
                                {
                                    if (DebuggingToggler.bDEBUG_PRC == true)
                                    {
                                        Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'saVALUE_DPS_NameOfAllInstalledSensors' already contains 'PitchRollCompassSensor'.");
                                    }
                                    bAlreadyPitchAndRoll = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollSensorString)
                                {
                                    if (DebuggingToggler.bDEBUG_PRC == true)
                                    {
                                        Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'saVALUE_DPS_NameOfAllInstalledSensors' already contains 'PitchRollSensor'.");
                                    }

                                    bAlreadyPitchAndRoll = true;
                                    break;
                                }
                            }
                        }

                        // Determining no. of sensors in array 'saVALUE_DPS_NameOfAllInstalledSensors'
                        for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                        {
                            // Each slot is counted, and the count is taken back at the first null
                            // or empty slot, which leaves the index of that slot. For example,
                            // ["A","B",null,…] counts 1, 2, 3 and then drops to 2. If no slot is
                            // free, the count equals the array length, the assignment below
                            // throws, and the catch returns false.
                            iNoOfNullAvailable++;
                            if (saVALUE_DPS_NameOfAllInstalledSensors[i] == null || saVALUE_DPS_NameOfAllInstalledSensors[i] == string.Empty)
                            {
                                iNoOfNullAvailable--;
                                break;
                            }
                        }

                        // If not already pitch and roll sensor, then store pitch and roll sensor string in 
                        // settings hashtable.
                        if (bAlreadyPitchAndRoll == false)
                        {

                            // The name that is added matches the enable-compass choice, using the
                            // same rule as the search above.
                            if (bEnableCompassIncoming == true)
                            {
                                if (DebuggingToggler.bDEBUG_PRC == true)
                                {
                                    Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'PitchRollCompassSensor' added to 'saVALUE_DPS_NameOfAllInstalledSensors'.");
                                }

                                saVALUE_DPS_NameOfAllInstalledSensors[iNoOfNullAvailable] = sPitchRollCompassSensorString;
                            }
                            else
                            {
                                if (DebuggingToggler.bDEBUG_PRC == true)
                                {
                                    Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'PitchRollSensor' (NO compass) added to 'saVALUE_DPS_NameOfAllInstalledSensors'.");
                                }

                                saVALUE_DPS_NameOfAllInstalledSensors[iNoOfNullAvailable] = sPitchRollSensorString;
                            }

                            // The whole array is saved to the shared ZalriVia_Settings.dat file,
                            // not to the excavator's own file. The method's result now depends
                            // only on this save.
                            this.StoreSingleSetting(
                                "NameOfAllInstalledSensors",
                                saVALUE_DPS_NameOfAllInstalledSensors,
                                "ZalriVia_Settings.dat",
                                ref bOperationSuccessful);
                            if (bOperationSuccessful == true)
                            {
                                if (DebuggingToggler.bDEBUG_PRC == true)
                                {
                                    Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'saVALUE_DPS_NameOfAllInstalledSensors' successfully updated so returning 'true'.");
                                }
                                // True here means that both the excavator settings and the
                                // installed-sensor list were written.
                                return true;
                            }
                            else
                            {
                                if (DebuggingToggler.bDEBUG_PRC == true)
                                {
                                    Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'saVALUE_DPS_NameOfAllInstalledSensors' failed so returning 'false'.");
                                }
                                return false;
                            }
                        }
                        else
                        {
                            if (DebuggingToggler.bDEBUG_PRC == true)
                            {
                                Console.WriteLine("\nStorePitchRollCompassSensorValues(): 'saVALUE_DPS_NameOfAllInstalledSensors' did not have to be updated so return 'true'.");
                            }
                            // The matching name is already listed, so the list is not saved again
                            // and the result is true.
                            return true;
                        }
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_PRC == true)
                        {
                            Console.WriteLine("\nStorePitchRollCompassSensorValues(): StoreMultipleSettings() failed. Returning 'false'.");
                        }
                        // The excavator settings failed, so the installed-sensor list is left as
                        // it is.
                        return false;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_PRC == true)
                    {
                        Console.WriteLine("\nStorePitchRollCompassSensorValues(): Excavator does not exist.");
                    }
                    // The excavator name could not be resolved, so nothing was written.
                    return false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                if (DebuggingToggler.bDEBUG_PRC == true)
                {
                    Console.WriteLine("\nStorePitchRollCompassSensorValues(): Exception.");
                    Console.WriteLine(e.ToString());
                }
                // Exception details are printed only when the bDEBUG_PRC debug switch is on;
                // otherwise the failure is silent.
                return false;
            }
        }

        /// <summary>
        /// Reloads the installed-sensor list from settingsHash and makes sure it contains the
        /// pitch/roll name. If the name is missing, it is added at the first free slot and the list
        /// is saved. It returns nothing; the outcome of the save is left in the field
        /// bOperationSuccessful. There is no try block here, so a failed cast or any other
        /// exception reaches the caller.
        /// </summary>
        public void checkIfHashTableContainsPitchAndRollString()
        {
            bool iHasPitchAndRollString = false;
            // The field is replaced by whatever settingsHash holds under this key. If the entry is
            // not a string array, the cast throws.
            saVALUE_DPS_NameOfAllInstalledSensors = (string[])settingsHash["NameOfAllInstalledSensors"];
            if (saVALUE_DPS_NameOfAllInstalledSensors != null && saVALUE_DPS_NameOfAllInstalledSensors.Length != 0)
            {
                foreach (var sensor in saVALUE_DPS_NameOfAllInstalledSensors)
                {
                    // The comparison ignores case and skips null slots. Only the plain pitch/roll
                    // name counts here; the compass variant does not satisfy this check.
                    if (sensor != null && sensor.ToLower() == sPitchRollSensorString.ToLower())
                    {
                        iHasPitchAndRollString = true;
                    }
                }
            }
            if (!iHasPitchAndRollString)
            {
                // This uses the same count-then-take-back scheme as the store method, so it ends
                // at the first null or empty slot. With no list at all it stays 0, which is the
                // first slot of the new array created below.
                int iNoOfNullAvailable = 0;
                if (saVALUE_DPS_NameOfAllInstalledSensors != null && saVALUE_DPS_NameOfAllInstalledSensors.Length != 0)
                {
                    for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                    {
                        iNoOfNullAvailable++;
                        if (saVALUE_DPS_NameOfAllInstalledSensors[i] == null || saVALUE_DPS_NameOfAllInstalledSensors[i] == string.Empty)
                        {
                            iNoOfNullAvailable--;
                            break;
                        }
                    }
                }
                // The name is written into the array currently held by the field, and the whole
                // array is then saved to the shared settings file.
                // With no list yet, the name goes into a new list of the usual length. A full list
                // has no free slot, as in the store method, and is left as it is.
                if (saVALUE_DPS_NameOfAllInstalledSensors == null || saVALUE_DPS_NameOfAllInstalledSensors.Length == 0)
                {
                    // The new list is iNumberOfPossibleSensors long, with every slot null. The
                    // name then goes into index 0.
                    saVALUE_DPS_NameOfAllInstalledSensors = new string[iNumberOfPossibleSensors];
                }
                // For a full list the count equals the length, so this guard skips both the write
                // and the save.
                if (iNoOfNullAvailable < saVALUE_DPS_NameOfAllInstalledSensors.Length)
                {
                    saVALUE_DPS_NameOfAllInstalledSensors[iNoOfNullAvailable] = sPitchRollSensorString;
                    // The save result goes into the shared field, because this method has no
                    // return value of its own.
                    this.StoreSingleSetting("NameOfAllInstalledSensors", saVALUE_DPS_NameOfAllInstalledSensors, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                }
            }
        }

        /// <summary>
        /// Reads pitch and roll offsets as well as crawler tilt direction.
        /// </summary>
        public bool ReadPitchRollCompassSensorValues(string sExcavatorNameIncoming,
            ref bool bBoolPitchCalibrated, ref bool bBoolRollCalibrated, ref float fPitchOffset, ref float fRollOffset,
            ref bool bBoolCompassCalibrated, ref float fCompass_X_Offset, ref float fCompass_Y_Offset, ref float fCompass_X_ScaleFactor, ref float fCompass_Y_ScaleFactor,
            ref string sSensorDirection)
        {
            // Every failure path returns false, but the ref outputs are assigned one by one inside
            // the try. If an exception happens partway, the outputs already assigned keep their
            // new values.
            try
            {
                // Place holder values
                object[] oaFileValues = new object[0];
                // This is filled in by the lookup below and names the excavator file that all ten
                // values are read from.
                string sExcavatorFileNameIncoming = "";

                // Resolves the excavator file and updates the shared ID and status fields in the
                // same way the store method does.
                bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                    sExcavatorNameIncoming,
                    ref sExcavatorFileNameIncoming,
                    ref iExcavatorIDnumber);
                if (bOperationSuccessful == true)
                {
                    // Actual method which returns setting.
                    object[] oaFileNames = new object[10];
                    // The index of each name here fixes the position of its value in oaFileValues,
                    // which the assignments below rely on. Names and assignments have to be
                    // changed together. The enable-compass key is not read here;
                    // ReadCompassEnabeled reads it.
                    oaFileNames[0] = "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt";
                    oaFileNames[1] = "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt";
                    oaFileNames[2] = "Sensors\\PitchRollCompassSensorPitchOffset.txt";
                    oaFileNames[3] = "Sensors\\PitchRollCompassSensorRollOffset.txt";
                    oaFileNames[4] = "Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt";
                    oaFileNames[5] = "Sensors\\PitchRollCompassSensorCompassXOffset.txt";
                    oaFileNames[6] = "Sensors\\PitchRollCompassSensorCompassYOffset.txt";
                    oaFileNames[7] = "Sensors\\PitchRollCompassSensorCompassXScaleFactor.txt";
                    oaFileNames[8] = "Sensors\\PitchRollCompassSensorCompassYScaleFactor.txt";
                    oaFileNames[9] = "Sensors\\PitchRollCompassSensorDirection.txt";

                    // The empty array is passed by ref. Indexing 0 to 9 below needs this call to
                    // supply at least ten values in the same order as the names; otherwise the
                    // indexing throws and the catch returns false.
                    this.ReadMultipleSettings(oaFileNames,
                        sExcavatorFileNameIncoming,
                        ref oaFileValues,
                        ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        // Flags are decoded with GetBooleanFromObject and numbers with
                        // ZalriVia_ConvertClass.ToSingle, and a conversion that throws is handled
                        // by the outer catch.
                        bBoolPitchCalibrated = this.GetBooleanFromObject(oaFileValues[0]);
                        bBoolRollCalibrated = this.GetBooleanFromObject(oaFileValues[1]);
                        fPitchOffset = ZalriVia_ConvertClass.ToSingle(oaFileValues[2]);
                        fRollOffset = ZalriVia_ConvertClass.ToSingle(oaFileValues[3]);
                        bBoolCompassCalibrated = this.GetBooleanFromObject(oaFileValues[4]);
                        fCompass_X_Offset = ZalriVia_ConvertClass.ToSingle(oaFileValues[5]);
                        fCompass_Y_Offset = ZalriVia_ConvertClass.ToSingle(oaFileValues[6]);
                        fCompass_X_ScaleFactor = ZalriVia_ConvertClass.ToSingle(oaFileValues[7]);
                        fCompass_Y_ScaleFactor = ZalriVia_ConvertClass.ToSingle(oaFileValues[8]);
                        // The direction is returned as a string, exactly as
                        // StorePitchRollCompassSensorValues stored it.
                        sSensorDirection = ZalriVia_ConvertClass.ToString(oaFileValues[9]);
                        if (DebuggingToggler.bDEBUG_PRC == true)
                        {
                            Console.WriteLine("ReadPitchRollCompassSensorValues(): Setting fCompass_X_Offset = " + fCompass_X_Offset.ToString());
                            Console.WriteLine("ReadPitchRollCompassSensorValues(): Setting fCompass_Y_Offset = " + fCompass_Y_Offset.ToString());
                            Console.WriteLine("ReadPitchRollCompassSensorValues(): Setting fCompass_X_ScaleFactor = " + fCompass_X_ScaleFactor.ToString());
                            Console.WriteLine("ReadPitchRollCompassSensorValues(): Setting fCompass_Y_ScaleFactor = " + fCompass_Y_ScaleFactor.ToString());
                            Console.WriteLine("\nReadPitchRollCompassSensorValues(): Successfully completed. Returning 'true'.");
                        }
                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_PRC == true)
                        {
                            Console.WriteLine("\nReadPitchRollCompassSensorValues(): Failed to read. Returning 'false'.");
                        }
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_PRC == true)
                    {
                        Console.WriteLine("\nReadPitchRollCompassSensorValues(): Excavator does not exist.");
                    }
                }
                // Both a failed read and a failed excavator lookup fall through to this false, and
                // the ref outputs are left untouched.
                return false;
            }
            catch (Exception e)
            {
                if (DebuggingToggler.bDEBUG_PRC == true)
                {
                    Console.WriteLine("\nReadPitchRollCompassSensorValues(): Exception");
                    Console.WriteLine(e.ToString());
                }
                e.ToString();
                // The exception is printed only when bDEBUG_PRC is on; the caller sees only false.
                return false;
            }
        }

        /// <summary>
        /// Reads the enable-compass flag from the excavator's file. The parameter
        /// bOperationSuccessful hides the class field of the same name, so every status assignment
        /// in this method, including the refs passed to the helpers, goes to the caller's variable.
        /// The shared iExcavatorIDnumber field is still overwritten.
        /// </summary>
        public void ReadCompassEnabeled(string sExcavatorNameIncoming,
            ref bool bCompassEnabeled, ref bool bOperationSuccessful)
        {
            // This placeholder is passed by ref to ReadSingleSetting to receive the stored value.
            object oReading = new object();

            string sExcavatorFileNameIncoming = "";
            bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                sExcavatorNameIncoming,
                ref sExcavatorFileNameIncoming,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful == true)
            {
                // The key is built in the same way as the last entry written by
                // StorePitchRollCompassSensorValues: the prefix plus sEnableCompassFileName.
                this.ReadSingleSetting("Sensors\\PitchRollCompassSensor" + sEnableCompassFileName,
                    sExcavatorFileNameIncoming, ref oReading, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // If decoding fails, the catch below reports failure and bCompassEnabeled
                        // keeps the value the caller passed in.
                        bCompassEnabeled = this.GetBooleanFromObject(oReading);
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly == true)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(e.ToString());
                        }
                        bOperationSuccessful = false;
                        return;
                    }
                }
                else
                {
                    // The read failed. The status is set to false explicitly, even though
                    // ReadSingleSetting has already reported through the same ref.
                    bOperationSuccessful = false;
                    return;
                }
            }
            else
            {
                // The excavator lookup failed, and no read was attempted.
                bOperationSuccessful = false;
                return;
            }
        }


        // write standard angle sensor calibrated values 

        public bool WriteStandardAngleSensorCalibrated(
            string sExcavatorNameIncoming, 
            string sSensorNameIncoming, 
            bool bSensorCalibratedIncoming)
        {
            // This is filled in only on the non-tilt path, where the setting goes into the
            // excavator's file.
            string sExcavatorFileNameIncoming = "";

            // The tilt bucket sensor is stored per bucket, through WriteTiltSensorCalibrated and
            // the current bucket. On this path the excavator name is ignored and the
            // installed-sensor list is not updated.
            if (sSensorNameIncoming == this.TiltBucketSensorString)
            {
                return WriteTiltSensorCalibrated(this.ReadCurrentBucket(), bSensorCalibratedIncoming);
            }
            else
            {
                bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                    sExcavatorNameIncoming,
                    ref sExcavatorFileNameIncoming,
                    ref iExcavatorIDnumber);
                if (bOperationSuccessful == true)
                {
                    // The status field is reused as a "name found" flag. It starts false and is
                    // set true only by an exact, case-sensitive match in the list below.
                    bOperationSuccessful = false;

                    // make sure name is correct.
                    string[] saAllPossibleStandardAngleSensorNames = this.GetAllPossibleStandardAngleSensorNames();
                    // Only names returned by GetAllPossibleStandardAngleSensorNames are accepted.
                    // Any other name returns false before anything is written.
                    for (int i = 0; i < saAllPossibleStandardAngleSensorNames.Length; i++)
                    {
                        if (saAllPossibleStandardAngleSensorNames[i] == sSensorNameIncoming)
                        {
                            bOperationSuccessful = true;
                            break;
                        }
                    }


                    // The key is made by wrapping the sensor name. A valid name N is stored under
                    // "Sensors\\NCalibrated.txt" in the excavator's file, and
                    // ReadStandardAngleSensorCalibrated builds the same key.
                    if (bOperationSuccessful == true)
                    {
                        // store Single Setting
                        this.StoreSingleSetting("Sensors\\" + sSensorNameIncoming + "Calibrated.txt",
                            bSensorCalibratedIncoming,
                            sExcavatorFileNameIncoming,
                            ref bOperationSuccessful);
                        // The calibrated flag is already saved by this point. The steps below
                        // register the sensor in the shared list, and they assume the field holds
                        // an array.
                        if (bOperationSuccessful == true)
                        {
                            // store NameOfAllInstalledSensors

                            bool iHasAnglesensor = false;
                            // The scan has no break, so it checks every slot. Any exact match
                            // means the list needs no change.
                            for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                            {
                                if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sSensorNameIncoming)
                                {
                                    iHasAnglesensor = true;
                                }
                            }
                            if (iHasAnglesensor == true)
                            {
                                if (DebuggingToggler.bDEBUG == true)
                                {
                                    Console.WriteLine("\nWriteStandardAngleSensorCalibrated(): Successfully completed. 'saVALUE_DPS_NameOfAllInstalledSensors' did not have to be updated. Returning 'true'.");
                                }
                                return true;
                            }
                            else
                            {
                                bOperationSuccessful = false;

                                int iNoOfNullAvailable = 0;
                                // Here a slot counts as free only when it is null. An empty-string
                                // slot is skipped, unlike in the store method's count.
                                for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                                {
                                    if (saVALUE_DPS_NameOfAllInstalledSensors[i] == null)
                                    {
                                        iNoOfNullAvailable = i;
                                        bOperationSuccessful = true;
                                        break;
                                    }
                                }

                                if (bOperationSuccessful == true)
                                {
                                    // The sensor name goes into the first null slot of the
                                    // in-memory list, which is then saved in full.
                                    saVALUE_DPS_NameOfAllInstalledSensors[iNoOfNullAvailable] = sSensorNameIncoming;

                                    // The save goes to the shared ZalriVia_Settings.dat file, and
                                    // its result decides what this method returns.
                                    this.StoreSingleSetting("NameOfAllInstalledSensors",
                                        saVALUE_DPS_NameOfAllInstalledSensors,
                                        "ZalriVia_Settings.dat",
                                        ref bOperationSuccessful);
                                    if (bOperationSuccessful == true)
                                    {
                                        if (DebuggingToggler.bDEBUG == true)
                                        {
                                            Console.WriteLine("\nWriteStandardAngleSensorCalibrated(): Successfully completed. 'saVALUE_DPS_NameOfAllInstalledSensors' was also updated. Returning 'true'.");
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        if (DebuggingToggler.bDEBUG == true)
                                        {
                                            Console.WriteLine("\nWriteStandardAngleSensorCalibrated(): Failed to update 'saVALUE_DPS_NameOfAllInstalledSensors'. Returning 'false'.");
                                        }
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (DebuggingToggler.bDEBUG == true)
                                    {
                                        Console.WriteLine("\nWriteStandardAngleSensorCalibrated(): No available slot in 'saVALUE_DPS_NameOfAllInstalledSensors' was found. Exception. Returning 'false'.");
                                    }
                                    // The list has no null slot. The method returns false, even
                                    // though the calibrated flag was already written above.
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Writing the calibrated flag failed, so the list was not touched.
                            return false;
                        }
                    }
                    else
                    {
                        // The sensor name is not a known standard angle sensor, and nothing was
                        // written.
                        return false;
                    }
                }
                else
                {
                    // The excavator name could not be resolved.
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the stored calibrated flag for a standard angle sensor. False is returned both
        /// for "not calibrated" and for every failure, so a caller can tell them apart only through
        /// the shared bOperationSuccessful field.
        /// </summary>
        public bool ReadStandardAngleSensorCalibrated(string sExcavatorNameIncoming, string sSensorNameIncoming)
        {
            string sExcavatorFileNameIncoming = "";
            object oReading = new object();

            // Mirrors the write method: the tilt bucket sensor is read per current bucket through
            // ReadTiltSensorCalibrated, and the excavator name is not used.
            if (sSensorNameIncoming == this.TiltBucketSensorString)
            {
                return ReadTiltSensorCalibrated(this.ReadCurrentBucket());
            }
            else
            {
                bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                    sExcavatorNameIncoming,
                    ref sExcavatorFileNameIncoming,
                    ref iExcavatorIDnumber);

                if (bOperationSuccessful == true)
                {
                    // The status field is reused as a "name found" flag, exactly as in
                    // WriteStandardAngleSensorCalibrated.
                    bOperationSuccessful = false;

                    string[] saAllPossibleStandardAngleSensorNames = this.GetAllPossibleStandardAngleSensorNames();
                    for (int i = 0; i < saAllPossibleStandardAngleSensorNames.Length; i++)
                    {
                        // check name
                        if (saAllPossibleStandardAngleSensorNames[i] == sSensorNameIncoming)
                        {
                            // if it is correct then call readsingle setting.
                            bOperationSuccessful = true;
                            break;
                        }
                    }

                    if (bOperationSuccessful == true)
                    {
                        // Read
                        this.ReadSingleSetting("Sensors\\" + sSensorNameIncoming + "Calibrated.txt",
                        sExcavatorFileNameIncoming,
                        ref oReading,
                        ref bOperationSuccessful);

                        // The read reported success, but the object can still fail to decode,
                        // which the try below handles.
                        if (bOperationSuccessful == true)
                        {
                            try
                            {
                                // Throws exceptions to try-catch.
                                return this.GetBooleanFromObject(oReading);
                            }
                            catch (Exception e)
                            {
                                e.ToString();
                                if (DebuggingToggler.bDEBUG_ExOnly == true)
                                {
                                    Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                    Console.WriteLine(e.ToString());
                                }
                                // A value that cannot be decoded gives false. The exception is
                                // printed only when bDEBUG_ExOnly is on.
                                return false;
                            }
                        }
                        else
                        {
                            // The read failed; bOperationSuccessful already shows the failure.
                            return false;
                        }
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
        }

        /// <summary>
        /// Stores a single flag under the literal key "sCompassCalibratedNewMethodFileName" in the
        /// excavator's file. ReadCompassCalibratedNewMethod uses the same literal, so the two have
        /// to stay matched. The installed-sensor list is not changed.
        /// </summary>
        public bool WriteCompassCalibratedNewMethod(string sExcavatorNameIncoming, bool bCompassCalibratedNewMethodIncoming)
        {
            string sExcavatorFileNameIncoming = "";

            bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                sExcavatorNameIncoming,
                ref sExcavatorFileNameIncoming,
                ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                // The result of the store comes back through the shared field and is then returned
                // as the method's result.
                this.StoreSingleSetting("sCompassCalibratedNewMethodFileName",
                    bCompassCalibratedNewMethodIncoming,
                    sExcavatorFileNameIncoming,
                    ref bOperationSuccessful);
                if (bOperationSuccessful == true)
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
        /// Reads the flag stored by WriteCompassCalibratedNewMethod. A failed lookup, a failed read
        /// or a value that cannot be decoded all give false.
        /// </summary>
        public bool ReadCompassCalibratedNewMethod(string sExcavatorNameIncoming)
        {
            object objReading = new object();
            string sExcavatorFileNameIncoming = "";

            bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                sExcavatorNameIncoming,
                ref sExcavatorFileNameIncoming,
                ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                this.ReadSingleSetting("sCompassCalibratedNewMethodFileName",
                    sExcavatorFileNameIncoming,
                    ref objReading,
                    ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // A value that cannot be decoded is caught just below and treated as
                        // false.
                        return this.GetBooleanFromObject(objReading);
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        return false;
                    }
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
        /// Writes the same compass-calibrated key that StorePitchRollCompassSensorValues writes,
        /// then makes sure a pitch/roll entry exists in the shared list. If neither variant is
        /// listed, the compass variant is added whatever the enable-compass setting is.
        /// </summary>
        public bool WriteBoolCompassCalibratedOldMethod(string sExcavatorNameIncoming, bool bCompassCalibratedIncoming)
        {
            string sExcavatorFileNameIncoming = "";


            // This debug dump runs before any check, so it needs the field to hold an array
            // whenever bDEBUG_PRC is on.
            if (DebuggingToggler.bDEBUG_PRC == true)
            {
                Console.WriteLine("\nWriteBoolCompassCalibrated() entered. 'saVALUE_DPS_NameOfAllInstalledSensors' = ");
                for (int j = 0; j < saVALUE_DPS_NameOfAllInstalledSensors.Length; j++)
                {
                    Console.WriteLine("saVALUE_DPS_NameOfAllInstalledSensors[" + j.ToString() + "] = " + saVALUE_DPS_NameOfAllInstalledSensors[j]);
                }
            }

            bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(
                sExcavatorNameIncoming,
                ref sExcavatorFileNameIncoming,
                ref iExcavatorIDnumber);
            if (bOperationSuccessful == true)
            {
                // store Single Setting
                this.StoreSingleSetting("Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt",
                    bCompassCalibratedIncoming,
                    sExcavatorFileNameIncoming,
                    ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    // store NameOfAllInstalledSensors

                    bool iHasPitchAndRollCompass = false;
                    // Either variant counts as already registered, unlike the store method, which
                    // looks only for the variant that matches the enable flag.
                    for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                    {
                        if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollCompassSensorString || saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollSensorString)
                        {
                            iHasPitchAndRollCompass = true;
                        }
                    }
                    if (iHasPitchAndRollCompass == true)
                    {
                        if (DebuggingToggler.bDEBUG_PRC == true)
                        {
                            Console.WriteLine("\nWriteBoolCompassCalibrated(): Successfully completed. 'saVALUE_DPS_NameOfAllInstalledSensors' did not have to be updated. Returning 'true'.");
                        }
                        return true;
                    }
                    else
                    {
                        bOperationSuccessful = false;
                        int iNoOfNullAvailable = 0;

                        // As in WriteStandardAngleSensorCalibrated, only a null slot counts as
                        // free, and empty strings are not reused.
                        for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                        {
                            if (saVALUE_DPS_NameOfAllInstalledSensors[i] == null)
                            {
                                iNoOfNullAvailable = i;
                                bOperationSuccessful = true;
                                break;
                            }
                        }

                        if (bOperationSuccessful == true)
                        {
                            // The compass variant is added to the in-memory list, and the list is
                            // then saved in full to the shared settings file.
                            saVALUE_DPS_NameOfAllInstalledSensors[iNoOfNullAvailable] = sPitchRollCompassSensorString;

                            this.StoreSingleSetting("NameOfAllInstalledSensors",
                                saVALUE_DPS_NameOfAllInstalledSensors,
                                "ZalriVia_Settings.dat",
                                ref bOperationSuccessful);
                            if (bOperationSuccessful == true)
                            {
                                if (DebuggingToggler.bDEBUG_PRC == true)
                                {
                                    Console.WriteLine("\nWriteBoolCompassCalibrated(): Successfully completed. 'saVALUE_DPS_NameOfAllInstalledSensors' was also updated. Returning 'true'.");
                                }
                                return true;
                            }
                            else
                            {
                                if (DebuggingToggler.bDEBUG_PRC == true)
                                {
                                    Console.WriteLine("\nWriteBoolCompassCalibrated(): Failed to update 'saVALUE_DPS_NameOfAllInstalledSensors'. Returning 'false'.");
                                }
                                return false;
                            }
                        }
                        else
                        {
                            if (DebuggingToggler.bDEBUG_PRC == true)
                            {
                                Console.WriteLine("\nWriteBoolCompassCalibrated(): No available slot in 'saVALUE_DPS_NameOfAllInstalledSensors' was found. Exception. Returning 'false'.");
                            }
                            // No null slot remains, so the result is false, although the
                            // calibrated flag was already stored in the excavator's file.
                            return false;
                        }
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_PRC == true)
                    {
                        Console.WriteLine("\nWriteBoolCompassCalibrated(): Saving bCompassCalibrated in hashtable for CurrentExcavator failed. Returning 'false'.");
                    }
                    // Storing the flag failed, so the installed-sensor list was left unchanged.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
