using System;



using netDxf;
using netDxf.Entities;
using netDxf.IO;
using netDxf.Tables;



using ZalriVia.Business.Kinematics;

using ZalriVia.Geodesy;

using TorlaLin.ReadWriteClasses;



namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Class for reading and writing all settings and parameters
    /// that have to do with an excavator and it's associated components.
    /// </summary>
    public partial class ExcavatorSettingsIO
    {
        #region --diagnostics
        /// <summary>
        /// Reads the two values stored for one sensor slot, 0 to 6: the FREQ entry and the
        /// Temp_FREQ entry. On a missing key both outputs become -1. For a slot outside 0 to 6, or
        /// on an exception, the method returns 'false' and the caller's array may already have been
        /// replaced by a new int[2] of zeros.
        /// </summary>
        public bool Read_RF_States(int iSensorNumberIncoming, ref int[] iaReturnArray)
        {
            try
            {
                object[] oaReturnValueArray = new object[] { };

                if (DebuggingToggler.bDEBUG_EEPROM)
                {
                    Console.WriteLine("\nRead_RF_States(): entering method");
                } //if( DebuggingToggler.bDEBUG_EEPROM )


                // The caller's array is always replaced, so an array passed in is never written
                // to.
                iaReturnArray = new int[2];

                object[] oaSensorArray = new object[2];

                // Sensor #0 - block module
                if (iSensorNumberIncoming == 0)
                {
                    oaSensorArray[0] = "EEPROM_Sensor0_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor0_Temp_FREQ";
                } //if( iSensorNumberIncoming == 0 )
                  // Sensor #1
                else if (iSensorNumberIncoming == 1)
                {
                    oaSensorArray[0] = "EEPROM_Sensor1_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor1_Temp_FREQ";
                } //else if( iSensorNumberIncoming == 1 )
                  // Sensor #2
                else if (iSensorNumberIncoming == 2)
                {
                    oaSensorArray[0] = "EEPROM_Sensor2_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor2_Temp_FREQ";
                } //else if( iSensorNumberIncoming == 2 )
                  // Sensor #3
                else if (iSensorNumberIncoming == 3)
                {
                    oaSensorArray[0] = "EEPROM_Sensor3_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor3_Temp_FREQ";
                } //else if( iSensorNumberIncoming == 3 )
                  // Sensor #4
                else if (iSensorNumberIncoming == 4)
                {
                    oaSensorArray[0] = "EEPROM_Sensor4_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor4_Temp_FREQ";
                } //else if( iSensorNumberIncoming == 4 )
                  // Sensor #5
                else if (iSensorNumberIncoming == 5)
                {
                    oaSensorArray[0] = "EEPROM_Sensor5_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor5_Temp_FREQ";
                } //else if( iSensorNumberIncoming == 5 )
                  // Sensor #6
                else if (iSensorNumberIncoming == 6)
                {
                    oaSensorArray[0] = "EEPROM_Sensor6_FREQ";
                    oaSensorArray[1] = "EEPROM_Sensor6_Temp_FREQ";
                } //else if( iSensorNumberIncoming == 6 )
                else // unsupported sensor #
                {
                    if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nRead_RF_States(): Exception. 'iSensorNumberIncoming' unsupported. Returning 'false'");
                    }
                    return false;
                }

                // Results come back in the same order as the keys: index 0 is FREQ and index 1 is
                // Temp_FREQ.
                ReadMultipleSettings(oaSensorArray, "ZalriVia_Settings.dat",
                    ref oaReturnValueArray, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    // This is a direct unboxing cast, so a stored value that is not a boxed int
                    // throws and the method returns 'false' from the catch.
                    iaReturnArray[0] = (int)oaReturnValueArray[0];
                    iaReturnArray[1] = (int)oaReturnValueArray[1];

                    if (DebuggingToggler.bDEBUG_EEPROM)
                    {
                        Console.WriteLine("\nRead_RF_States(): Successful. Returning 'true'");
                    } //if( DebuggingToggler.bDEBUG_EEPROM == true)

                    return true;
                } //if( bOperationSuccessful == true )
                else // if( bOperationSuccessful != true )
                {
                    if (DebuggingToggler.bDEBUG_EEPROM)
                    {
                        Console.WriteLine("\nRead_RF_States(): One or more values in hashtable does not exist. Returning 'false'");
                    } //if( DebuggingToggler.bDEBUG_EEPROM == true)
                    // -1 tells the caller that no stored value was found, as opposed to a value
                    // that was read.
                    iaReturnArray[0] = -1;
                    iaReturnArray[1] = -1;
                    return false;
                } //else // if( bOperationSuccessful != true )
            } //try
            catch (Exception e)
            {
                e.ToString();
                if (DebuggingToggler.bDEBUG_EEPROM)
                {
                    Console.WriteLine("\nRead_RF_States(): Exception. ");
                    Console.WriteLine(e.ToString());
                } //if( DebuggingToggler.bDEBUG_EEPROM == true)

                return false;
            } //catch (Exception e)

        } //Read_RF_States( int iSensorNumberIncoming, ref int[] iaReturnArray )

        /// <summary>
        /// Stores the firmware byte for sensor slot 0 to 6 in ZalriVia_Settings.dat under
        /// FirmwareVersion_SensorN. Any other slot number returns 'false' without writing anything.
        /// </summary>
        public bool Store_FirmwareVersion(int iSensorNumberIncoming, byte byFirmwareVersion)
        {
            try
            {
                if (DebuggingToggler.bDEBUG_EEPROM) { Console.WriteLine("\nStore_FirmwareVersion(): entered with iSensorNumberIncoming = " + iSensorNumberIncoming.ToString()); }

                // dummy initialization value
                string sKeyToSearchFor = "";

                // The slot-to-key mapping must match the one in Read_FirmwareVersion. Otherwise a
                // stored version would not be found when it is read back.
                switch (iSensorNumberIncoming)
                {
                    case 0:
                        sKeyToSearchFor = "FirmwareVersion_Sensor0";
                        break;

                    case 1:
                        sKeyToSearchFor = "FirmwareVersion_Sensor1";
                        break;

                    case 2:
                        sKeyToSearchFor = "FirmwareVersion_Sensor2";
                        break;

                    case 3:
                        sKeyToSearchFor = "FirmwareVersion_Sensor3";
                        break;

                    case 4:
                        sKeyToSearchFor = "FirmwareVersion_Sensor4";
                        break;

                    case 5:
                        sKeyToSearchFor = "FirmwareVersion_Sensor5";
                        break;

                    case 6:
                        sKeyToSearchFor = "FirmwareVersion_Sensor6";
                        break;

                    default: // unsupported sensor #
                        if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nStore_FirmwareVersion(): Exception. 'iSensorNumberIncoming' unsupported. Returning 'false'");
                        }
                        return false;
                } //switch( iSensorNumberIncoming )

                StoreSingleSetting(sKeyToSearchFor, byFirmwareVersion, "ZalriVia_Settings.dat",
                    ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    if (DebuggingToggler.bDEBUG_EEPROM) { Console.WriteLine("\nStore_FirmwareVersion(): StoreSingleSetting() successful. Returning 'true'"); }
                    return true;
                } //if( bOperationSuccessful == true )
                else // if( bOperationSuccessful != true )
                {
                    if (DebuggingToggler.bDEBUG_EEPROM) { Console.WriteLine("\nStore_FirmwareVersion(): StoreSingleSetting() failed. Returning 'false'"); }
                    return false;
                } //else // if( bOperationSuccessful != true )
            } //try
            catch (Exception e)
            {
                e.ToString();
                if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nStore_FirmwareVersion(): Exception. ");
                    Console.WriteLine(e.ToString());
                }
                return false;
            } //catch (Exception e)

        } //Store_FirmwareVersion(int iSensorNumberIncoming, byte byFirmwareVersion)

        /// <summary>
        /// Reads the firmware byte for slot 0 to 6. On a missing key, a failed conversion or an
        /// exception, it returns 'false' with 0xFF as the value. For an unsupported slot it returns
        /// 'false' and leaves the caller's byte unchanged.
        /// </summary>
        public bool Read_FirmwareVersion(int iSensorNumberIncoming, ref byte byFirmwareVersion)
        {
            // The holder is replaced by ReadSingleSetting on success. It is only converted after
            // success is reported.
            object oReturnValueHolder = new object();

            try
            {
                if (DebuggingToggler.bDEBUG_EEPROM) { Console.WriteLine("\nRead_FirmwareVersion(): entered with iSensorNumberIncoming = " + iSensorNumberIncoming.ToString()); }

                // dummy initialization value
                string sKeyToSearchFor = "";

                switch (iSensorNumberIncoming)
                {
                    case 0:
                        sKeyToSearchFor = "FirmwareVersion_Sensor0";
                        break;

                    case 1:
                        sKeyToSearchFor = "FirmwareVersion_Sensor1";
                        break;

                    case 2:
                        sKeyToSearchFor = "FirmwareVersion_Sensor2";
                        break;

                    case 3:
                        sKeyToSearchFor = "FirmwareVersion_Sensor3";
                        break;

                    case 4:
                        sKeyToSearchFor = "FirmwareVersion_Sensor4";
                        break;

                    case 5:
                        sKeyToSearchFor = "FirmwareVersion_Sensor5";
                        break;

                    case 6:
                        sKeyToSearchFor = "FirmwareVersion_Sensor6";
                        break;

                    default: // unsupported sensor #
                        if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nRead_FirmwareVersion(): Exception. 'iSensorNumberIncoming' unsupported. Returning 'false'");
                        }
                        return false;
                } //switch( iSensorNumberIncoming )

                // The read result is an object whose type depends on how the value was stored, so
                // it is converted rather than cast below.
                ReadSingleSetting(sKeyToSearchFor, "ZalriVia_Settings.dat", ref oReturnValueHolder,
                    ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // Convert.ToByte accepts any numeric or numeric-string value from 0 to
                        // 255. A value outside that range throws OverflowException, and the inner
                        // catch turns it into 0xFF.
                        byFirmwareVersion = Convert.ToByte(oReturnValueHolder);

                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nRead_FirmwareVersion: Successful. Returning 'true' and byFirmwareVersion = {0:X}", byFirmwareVersion);
                        }
                        return true;
                    } //try
                    catch (Exception e)
                    {
                        e.ToString();
                        if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nRead_FirmwareVersion: Exception casting read value. Returning 'false' and default value 0xFF.");
                            Console.WriteLine(e.ToString());
                        }
                        // 0xFF is the "unknown version" value returned on every failure path after
                        // the slot number has been accepted.
                        byFirmwareVersion = 0xFF;
                        return false;
                    } //catch (Exception e)
                } //if( bOperationSuccessful == true )
                else // if( bOperationSuccessful != true )
                {
                    if (DebuggingToggler.bDEBUG_EEPROM) { Console.WriteLine("\nRead_FirmwareVersion(): Value does not exist. Returning 'false' and default value 0xFF."); }
                    byFirmwareVersion = 0xFF;
                    return false;
                } //else // if( bOperationSuccessful != true )
            } //try
            catch (Exception e)
            {
                e.ToString();
                if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nRead_FirmwareVersion(): Exception. Returning 'false' and default value 0xFF. ");
                    Console.WriteLine(e.ToString());
                }
                byFirmwareVersion = 0xFF;
                return false;
            } //catch (Exception e)

        } //Read_FirmwareVersion(int iSensorNumberIncoming, ref byte byFirmwareVersion)
        #endregion
        #region --dynamic standard sensor values

        // helper function for finding the array index of an Excavator's Sensor that is to be changed.
        private bool GetSensor_DPS_ArrayIndexNumber(string sSensorNameIncoming,
            ref int iSensor_DPS_ArrayIndexNumberIncoming)
        {
            bool bSensorExist = false;

            for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
            {
                if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sSensorNameIncoming)
                {
                    iSensor_DPS_ArrayIndexNumberIncoming = i;
                    bSensorExist = true;
                    break;
                }    //    if( saVALUE_DPS_NameOfAllInstalledSensors[i] == sSensorNameIncoming )
            }    //for( int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++ )	

            if (bSensorExist) { return true; }
            else { return false; }

        } //GetSensor_DPS_ArrayIndexNumber( string sSensorNameIncoming, ref int iSensor_DPS_ArrayIndexNumberIncoming )

        /// <summary>
        /// These are the only sensor names the store and read methods accept. Adding a standard
        /// sensor type means adding its name here.
        /// </summary>
        private string[] GetAllPossibleStandardAngleSensorNames() =>
            new string[] { sBoomSensorString,
                sArmSensorString,
                sArmLaserSensorString,
                sBucketSensorString,
                sTiltBucketSensorString,
                sArticBoomSensorString};



        /// <summary>
        /// Writes the sensor's name entry plus, depending on the two flags, its calibrated flag
        /// with offset and/or its direction. If the sensor is not yet in
        /// saVALUE_DPS_NameOfAllInstalledSensors, it is added to the first empty slot and the whole
        /// list is rewritten to ZalriVia_Settings.dat. The excavator name must resolve through
        /// GetExcavatorFileNameAndIDnumber and the sensor name must match one of the standard names
        /// exactly, otherwise nothing is written.
        /// </summary>
        public bool StoreStandardAngleSensorValues(string sExcavatorNameIncoming,
            string sSensorNameIncoming,
            bool bCalibrateSensor, float fSensorOffsetIncoming,
            bool bSetSensorDirection, string sSensorDirectionIncoming)
        {
            if (DebuggingToggler.bDEBUG_StdSensVal)
            {
                Console.WriteLine("\nStoreStandardAngleSensorValues() entered. " +
                    "sSensorNameIncoming = " + sSensorNameIncoming + ", " +
                    "fSensorOffsetIncoming = " + fSensorOffsetIncoming.ToString());
            }

            // dummy initialization
            string sExcavatorFileName = "";



            // First, find out the actual file name that the Excavator represents
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                ref sExcavatorFileName, ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                // check to see if sensor name is okay
                bOperationSuccessful = false;
                // The comparison is an exact, case-sensitive string match against the six names in
                // GetAllPossibleStandardAngleSensorNames.
                foreach (string s in GetAllPossibleStandardAngleSensorNames())
                {
                    if (s == sSensorNameIncoming)
                    {
                        bOperationSuccessful = true;
                        break;
                    } //if( s == sSensorNameIncoming )
                } //foreach( string s in GetAllPossibleStandardAngleSensorNames() )

                if (bOperationSuccessful)
                {
                    // save all of the sensor values

                    object[] oaKeyDirectoryArray = new object[1];
                    object[] oaValueArray = new object[1];

                    // Save all values
                    if (bCalibrateSensor == true &&
                        bSetSensorDirection != false)
                    {
                        // Four keys are written here: the name, Calibrated, Offset and Direction.
                        // Key i always pairs with value i, so both arrays must be the same length
                        // and in the same order.
                        oaKeyDirectoryArray = new object[4];

                        oaValueArray = new object[4];

                        // Non-changing value
                        oaKeyDirectoryArray[0] = "Sensors\\" + sSensorNameIncoming; // "boom"
                        oaValueArray[0] = sSensorNameIncoming;
                        oaKeyDirectoryArray[1] = "Sensors\\" + sSensorNameIncoming + "Calibrated.txt";       // "boomcalibrated"
                        oaValueArray[1] = bCalibrateSensor;
                        oaKeyDirectoryArray[2] = "Sensors\\" + sSensorNameIncoming + "Offset.txt";          // "boomoffset"
                        oaValueArray[2] = fSensorOffsetIncoming;
                        oaKeyDirectoryArray[3] = "Sensors\\" + sSensorNameIncoming + "Direction.txt";       // "boomdir"
                        oaValueArray[3] = sSensorDirectionIncoming;
                    }
                    else if (bCalibrateSensor == true &&
                        bSetSensorDirection == false)
                    {
                        // With calibration but no direction, the existing Direction entry is left
                        // untouched.
                        oaKeyDirectoryArray = new object[3];

                        oaValueArray = new object[3];

                        // Non-changing value
                        oaKeyDirectoryArray[0] = "Sensors\\" + sSensorNameIncoming; // "boom"
                        oaValueArray[0] = sSensorNameIncoming;
                        oaKeyDirectoryArray[1] = "Sensors\\" + sSensorNameIncoming + "Calibrated.txt";       // "boomcalibrated"
                        oaValueArray[1] = bCalibrateSensor;
                        oaKeyDirectoryArray[2] = "Sensors\\" + sSensorNameIncoming + "Offset.txt";          // "boomoffset"
                        oaValueArray[2] = fSensorOffsetIncoming;
                    } //	else if( bCalibrateSensor == true &&
                    else if (bCalibrateSensor == false &&
                        bSetSensorDirection != false)
                    {
                        // With direction but no calibration, the existing Calibrated and Offset
                        // entries are left untouched. The incoming offset is ignored on this path.
                        oaKeyDirectoryArray = new object[2];

                        oaValueArray = new object[2];

                        // Non-changing value
                        oaKeyDirectoryArray[0] = "Sensors\\" + sSensorNameIncoming; // "boom"
                        oaValueArray[0] = sSensorNameIncoming;
                        oaKeyDirectoryArray[1] = "Sensors\\" + sSensorNameIncoming + "Direction.txt";       // "boomdir"
                        oaValueArray[1] = sSensorDirectionIncoming;
                    } //	else if( bCalibrateSensor == false &&
                    else if (bCalibrateSensor == false &&
                        bSetSensorDirection == false)
                    {
                        // With neither flag set, only the name entry is written. The sensor still
                        // counts as installed in the list below.
                        oaKeyDirectoryArray = new object[1];

                        oaValueArray = new object[1];

                        // Non-changing value
                        oaKeyDirectoryArray[0] = "Sensors\\" + sSensorNameIncoming; // "boom"
                        oaValueArray[0] = sSensorNameIncoming;
                    } //	else if( bCalibrateSensor == false &&



                    // All keys of one call go through a single StoreMultipleSettings call. The
                    // installed-sensor list is only touched after that call reports success.
                    StoreMultipleSettings(oaKeyDirectoryArray, oaValueArray,
                        sExcavatorFileName,
                        ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        if (DebuggingToggler.bDEBUG_StdSensVal)
                        {
                            Console.WriteLine("\nStoreStandardAngleSensorValues(): 'StoreMultipleSettings()' successful");
                        }

                        // NOTE: One thing we need to do is change the
                        // 'NameOfAllInstalledSensors' key since we are activating a Sensor
                        // For starters, discover if the Sensor is present in the array.
                        // If it is not, update the array and place it in storage. If it is
                        // present, then we are just making another change of a value pertaining to that Sensor
                        // (e.g. calibration, offset, etc) and we do not need to update the array.
                        bool bSensorCurrentlytInstalled = false;
                        int iSensorInstalled_ArrayIndex = 0;
                        // The installed check must scan the whole array before any slot is chosen.
                        // Otherwise a sensor that is already listed could be added a second time.
                        for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                        {
                            if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sSensorNameIncoming)
                            {
                                bSensorCurrentlytInstalled = true;
                                break;
                            }
                        } //for( int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++ )

                        // Next, find the array Index of the first element in the array that 
                        // has nothing in it, 'IsNullOrEmpty' <string> type or '0xFF' if <byte> type.
                        // NOTE: Using 'IsNullOrEmpty' because currently we initialize this array as 'string'
                        for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                        {
                            // A slot holding null or "" counts as free. If no slot is free, the
                            // index stays at its starting value of 0.
                            if (string.IsNullOrEmpty(saVALUE_DPS_NameOfAllInstalledSensors[i]))
                            {
                                iSensorInstalled_ArrayIndex = i;
                                break;
                            }
                        } //for( int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++ )

                        // The list in memory is changed before the store runs. If the store fails,
                        // the in-memory copy still holds the new name even though 'false' is
                        // returned.
                        if (!bSensorCurrentlytInstalled)
                        {
                            // Now, make the necessary changes to the key
                            saVALUE_DPS_NameOfAllInstalledSensors[iSensorInstalled_ArrayIndex] = sSensorNameIncoming;

                            // Store value in file again
                            StoreSingleSetting("NameOfAllInstalledSensors",
                                saVALUE_DPS_NameOfAllInstalledSensors,
                                "ZalriVia_Settings.dat",
                                ref bOperationSuccessful);
                            if (bOperationSuccessful)
                            {
                                if (DebuggingToggler.bDEBUG_StdSensVal)
                                {
                                    Console.WriteLine("\nStoreStandardAngleSensorValues() successfully completed, returning 'true'.");
                                }
                                return true;
                            } //if( bOperationSuccessful == true )
                            else
                            {
                                if (DebuggingToggler.bDEBUG_StdSensVal)
                                {
                                    Console.WriteLine("\nStoreStandardAngleSensorValues(): 'StoreSingleSetting' failed, return 'false'");
                                }
                                return false;
                            }


                        } //if( !bSensorCurrentlytInstalled )
                        else
                        {
                            if (DebuggingToggler.bDEBUG_StdSensVal)
                            {
                                Console.WriteLine("\nStoreStandardAngleSensorValues(): 'saVALUE_DPS_NameOfAllInstalledSensors' did not have to be updated so return 'true'");
                            }
                            return true;
                        } //else if( !bSensorCurrentlytInstalled )
                    } //if( bOperationSuccessful == true )
                    else
                    {
                        if (DebuggingToggler.bDEBUG_StdSensVal)
                        {
                            Console.WriteLine("\nStoreStandardAngleSensorValues(): 'StoreMultipleSettings()' failed");
                        }
                        return false;
                    }
                } //if( bOperationSuccessful == true )
                else
                {
                    if (DebuggingToggler.bDEBUG_StdSensVal)
                    {
                        Console.WriteLine("\nStoreStandardAngleSensorValues(): 'sSensorNameIncoming' is not a valid type of sensor");
                    }
                    return false;
                }
            } //if( bOperationSuccessful )
            else
            {
                return false;
            }

        } //StoreStandardAngleSensorValues()

        /// <summary>
        /// Reads the calibrated flag, offset and direction for one standard angle sensor of the
        /// named excavator. It returns 'false' and leaves the ref outputs as passed when the
        /// excavator is unknown, the sensor name is not one of the six standard names, a key is
        /// missing, or an exception is thrown.
        /// </summary>
        public bool ReadStandardAngleSensorValues(string sExcavatorNameIncoming, string sSensorNameIncoming,
            ref bool bSensorCalibrated, ref float fSensorOffset, ref string sSensorDirection)
        {
            if (DebuggingToggler.bDEBUG_StdSensVal)
            {
                Console.WriteLine("\nReadStandardAngleSensorValues() entered. " +
                    "sSensorNameIncoming = " + sSensorNameIncoming);
                Console.WriteLine("\nReadStandardAngleSensorValues() sExcavatorNameIncoming = " + sExcavatorNameIncoming);
            }


            // The empty array only guards against a read that never fills it. Indexing it when
            // nothing was filled would throw and land in the catch.
            object[] oaReturnValueArray = new object[] { };


            try
            {
                // dummy initialization
                string sExcavatorFileName = "";

                // First, find out the actual file name that the Excavator represents
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                    ref sExcavatorFileName, ref iExcavatorIDnumber);

                if (bOperationSuccessful)
                {
                    // check to see if sensor name is okay
                    bOperationSuccessful = false;
                    foreach (string s in GetAllPossibleStandardAngleSensorNames())
                    {
                        if (s == sSensorNameIncoming)
                        {
                            bOperationSuccessful = true;
                            break;
                        } //if( s == sSensorNameIncoming )
                    } //foreach( string s in GetAllPossibleStandardAngleSensorNames() )

                    if (bOperationSuccessful)
                    {
                        object[] oaValueArray = new object[] { };

                        // Only calibration and offset are requested here. Direction is fetched
                        // separately through ReadSensorDirection once this read succeeds.
                        oaValueArray = new object[2];

                        oaValueArray[0] = "Sensors\\" + sSensorNameIncoming + "Calibrated.txt";       // "boomcalibrated"
                        oaValueArray[1] = "Sensors\\" + sSensorNameIncoming + "Offset.txt";          // "boomoffset"

                        // read all values
                        bool bReadingDorverenScan = false;

                        // Get Bucket Calibration info from file
                        if (ReadBucketSensorPlacement(GetCurrentExcavatorName, true) == BucketSensorPlacementDirectlyOnBucket && sSensorNameIncoming == sBucketSensorString)
                        {
                            // ReadCurrentBucket() is called once for each value. Both reads
                            // therefore assume the current bucket does not change between them.
                            bSensorCalibrated = ReadBoolBucketCalibrated(ReadCurrentBucket());
                            fSensorOffset = ReadBucketCalibration_BucketAngle(ReadCurrentBucket());
                            bOperationSuccessful = true;

                            bReadingDorverenScan = true;
                        } //if( ReadBucketSensorPlacement( GetCurrentExcavatorName ) == "DirectlyOnBucket" )

                        // Get current values as was the case
                        if (!bReadingDorverenScan)
                        {
                            // The result array comes back in key order: index 0 is the Calibrated
                            // entry and index 1 is the Offset entry. The casts below rely on that
                            // order.
                            ReadMultipleSettings(oaValueArray,
                                sExcavatorFileName,
                                ref oaReturnValueArray, ref bOperationSuccessful);
                        }

                        // The direction is read on every successful path, whichever source
                        // supplied calibration and offset. Its success is not folded into
                        // bOperationSuccessful, so a missing direction does not turn the result
                        // into 'false'.
                        if (bOperationSuccessful)
                        {
                            // cast object to return values

                            // boomcalibrated
                            if (!bReadingDorverenScan) { bSensorCalibrated = GetBooleanFromObject(oaReturnValueArray[0]); }

                            // boomoffset
                            if (!bReadingDorverenScan) { fSensorOffset = ZalriVia_ConvertClass.ToSingle(oaReturnValueArray[1]); }

                            // Read Direction from file
                            sSensorDirection = ReadSensorDirection(sExcavatorNameIncoming, sSensorNameIncoming);


                            if (DebuggingToggler.bDEBUG_StdSensVal)
                            {
                                Console.WriteLine("\nReadStandardAngleSensorValues() successful. Returning 'true'");
                            } //if( DebuggingToggler.bDEBUG_StdSensVal == true)

                            return true;
                        } //if( bOperationSuccessful == true )
                        else // if( bOperationSuccessful != true )
                        {
                            if (DebuggingToggler.bDEBUG_StdSensVal)
                            {
                                Console.WriteLine("\nReadStandardAngleSensorValues(): One or more keys do not exist. Returning 'false'");
                            } //if( DebuggingToggler.bDEBUG_StdSensVal == true)

                            return false;
                        } //else // if( bOperationSuccessful != true )
                    } //if( bOperationSuccessful == true )
                    else
                    {
                        if (DebuggingToggler.bDEBUG_StdSensVal)
                        {
                            Console.WriteLine("\nReadStandardAngleSensorValues(): 'sSensorNameIncoming' is not a valid type of sensor");
                        }
                        return false;
                    }
                } //if( bOperationSuccessful )
                else
                {
                    if (DebuggingToggler.bDEBUG_StdSensVal)
                    {
                        Console.WriteLine("\nReadStandardAngleSensorValues(): The Excavator does not exist. Returning 'false'");
                    } //if( DebuggingToggler.bDEBUG_StdSensVal == true)

                    return false;
                }
            } //try
            catch (Exception EcX)
            {
                if (DebuggingToggler.bDEBUG_StdSensVal)
                {
                    Console.WriteLine("\nReadStandardAngleSensorValues(): Exception");
                    Console.WriteLine(EcX.ToString());
                }
                EcX.ToString();

                return false;
            } //catch (Exception EcX)

        } //ReadStandardAngleSensorValues()

        #endregion
    } //public partial class ExcavatorSettingsIO
} //namespace ZalriVia.ReadWriteClasses
