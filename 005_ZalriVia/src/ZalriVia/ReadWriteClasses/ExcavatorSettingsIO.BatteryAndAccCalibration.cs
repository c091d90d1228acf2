/*
 * Reads and writes per-sensor settings in "ZalriVia_Settings.dat": battery voltages, accelerometer
 * calibration arrays with their stored flags, and pairs of RF values. Each method turns a sensor
 * number into one or more key names, hands them to the class's StoreSingleSetting,
 * StoreMultipleSettings or ReadSingleSetting, then checks the class member bOperationSuccessful,
 * which those helpers fill by reference, to decide between true and false. The calibration methods
 * work together: StoreAccCalibrationValues writes the value array and then the matching "_Stored"
 * flag, READAccCalibrationStoredToDiskBool tests whether the flag key can be read, and
 * READAccCalibrationValues reads the array back and accepts only 17 elements. Every method catches
 * exceptions, returns false instead of throwing, and writes console output only when its
 * DebuggingToggler switches are on.
 */
using System;
using TorlaLin.Sensor;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses {


    public partial class ExcavatorSettingsIO
    {

        // 4-7-19:   Added.
        //		(PURPOSE:  Split out 'StoreBatteryVoltage()', so only that, the original function called for ALL sensors outside of '/settings' function remains, calling this functions for each. The old one had been erasing all other values and setting only one or TWO battery values.).
        // 		RETURN:  true - all set properly.   false - failure.
        public bool StoreBatteryVoltage(
            bool bStoreSingleSensor,
            SerialPortMethods.enumSensorNumber sensorOne, float fBatteryVoltage_SensorOne,
            SerialPortMethods.enumSensorNumber sensorTwo, float fBatteryVoltage_SensorTwo,
            SerialPortMethods.enumSensorNumber sensorThree, float fBatteryVoltage_SensorThree,
            SerialPortMethods.enumSensorNumber sensorFour, float fBatteryVoltage_SensorFour,
            SerialPortMethods.enumSensorNumber sensorFive, float fBatteryVoltage_SensorFive,
            SerialPortMethods.enumSensorNumber sensorSix, float fBatteryVoltage_SensorSix
        )
        {
            // Everything, including the store call and its result check, sits inside this try, so
            // any exception ends as a false return rather than reaching the caller.
            try
            {

                #region  Setup to avoid compile errors ...
                // Both arrays must be assigned before the branches below, because the
                // single-sensor path writes only slot 0 and the multi-sensor paths replace them.
                // The two arrays are parallel: the name at index i is stored with the value at
                // index i.
                object[] objaSettingNamesToRead = new object[1];
                object[] objaValuesToRead = new object[1];
                #endregion  Setup to avoid compile errors ...

                // Single mode writes one key picked from the six enum arguments. Otherwise the
                // method writes a set of three to six keys in one StoreMultipleSettings call.
                if (bStoreSingleSensor)
                {
                    string strSensorToStore = "";
                    float fBatteryToStore = 0f;
                    // Each enum argument is compared with its own position (sensorOne with One,
                    // sensorTwo with Two, and so on), and the first match in order one to six
                    // wins. Example: if sensorTwo is Two and sensorFive is Five, only
                    // "BatteryVoltage_Sensor2" with fBatteryVoltage_SensorTwo is stored.
                    if (sensorOne == SerialPortMethods.enumSensorNumber.One)
                    {
                        strSensorToStore = "BatteryVoltage_Sensor1";
                        fBatteryToStore = fBatteryVoltage_SensorOne;
                    }
                    else if (sensorTwo == SerialPortMethods.enumSensorNumber.Two)
                    {
                        strSensorToStore = "BatteryVoltage_Sensor2";
                        fBatteryToStore = fBatteryVoltage_SensorTwo;
                    }
                    else if (sensorThree == SerialPortMethods.enumSensorNumber.Three)
                    {
                        strSensorToStore = "BatteryVoltage_Sensor3";
                        fBatteryToStore = fBatteryVoltage_SensorThree;
                    }
                    else if (sensorFour == SerialPortMethods.enumSensorNumber.Four)
                    {
                        strSensorToStore = "BatteryVoltage_Sensor4";
                        fBatteryToStore = fBatteryVoltage_SensorFour;
                    }
                    else if (sensorFive == SerialPortMethods.enumSensorNumber.Five)
                    {
                        strSensorToStore = "BatteryVoltage_Sensor5";
                        fBatteryToStore = fBatteryVoltage_SensorFive;
                    }
                    else if (sensorSix == SerialPortMethods.enumSensorNumber.Six)
                    {
                        strSensorToStore = "BatteryVoltage_Sensor6";
                        fBatteryToStore = fBatteryVoltage_SensorSix;
                    }
                    else    ////// EXCEPTION ... (THIS FUNCTION IS SET TO STORE A SINGLE SENSOR, BUT NO SENSORS WERE READ).
                    {
                        // This branch only logs; it does not return, so execution still reaches
                        // the assignments and the store call below.
                        if (DebuggingToggler.bDEBUG_Battery || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nStoreBatteryVoltage():  Exception. 'bStoreSingleSensor == true' but no sensor specified.");
                        }
                    }    ////// END if/else IF SENSOR SPECIFIED.

                    // The length-1 arrays from the setup region are passed on unchanged in size,
                    // so StoreMultipleSettings writes exactly one key in single mode.
                    objaSettingNamesToRead[0] = strSensorToStore;
                    objaValuesToRead[0] = fBatteryToStore;
                }

                    #region  '/settings'
                else if (sensorTwo == SerialPortMethods.enumSensorNumber.Two)
                {
                    // In multi mode, sensors 1, 4 and 5 are always written, and their enum
                    // arguments are never examined. Sensors 2, 3 and 6 are added only when
                    // sensorTwo, sensorThree or sensorSix equals Two, Three or Six. The nested
                    // tests below cover all eight combinations of those three.
                    if (sensorThree == SerialPortMethods.enumSensorNumber.Three)
                    {
                        // Reached only with sensors 2 and 3 both present. Sensor 6 decides between
                        // six keys and five.
                        if (sensorSix == SerialPortMethods.enumSensorNumber.Six)
                        {
                            // All six keys are stored in ascending sensor order, so the array
                            // length is 6.
                            objaSettingNamesToRead = new object[6];
                            objaValuesToRead = new object[6];

                            objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                            objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                            objaSettingNamesToRead[1] = "BatteryVoltage_Sensor2";
                            objaValuesToRead[1] = fBatteryVoltage_SensorTwo;

                            objaSettingNamesToRead[2] = "BatteryVoltage_Sensor3";
                            objaValuesToRead[2] = fBatteryVoltage_SensorThree;

                            objaSettingNamesToRead[3] = "BatteryVoltage_Sensor4";
                            objaValuesToRead[3] = fBatteryVoltage_SensorFour;

                            objaSettingNamesToRead[4] = "BatteryVoltage_Sensor5";
                            objaValuesToRead[4] = fBatteryVoltage_SensorFive;

                            objaSettingNamesToRead[5] = "BatteryVoltage_Sensor6";
                            objaValuesToRead[5] = fBatteryVoltage_SensorSix;
                        }
                        else
                        {
                            // Sensors 2 and 3 are present and 6 is absent, so this stores keys 1
                            // to 5 and the arrays shrink to 5.
                            objaSettingNamesToRead = new object[5];
                            objaValuesToRead = new object[5];

                            objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                            objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                            objaSettingNamesToRead[1] = "BatteryVoltage_Sensor2";
                            objaValuesToRead[1] = fBatteryVoltage_SensorTwo;

                            objaSettingNamesToRead[2] = "BatteryVoltage_Sensor3";
                            objaValuesToRead[2] = fBatteryVoltage_SensorThree;

                            objaSettingNamesToRead[3] = "BatteryVoltage_Sensor4";
                            objaValuesToRead[3] = fBatteryVoltage_SensorFour;

                            objaSettingNamesToRead[4] = "BatteryVoltage_Sensor5";
                            objaValuesToRead[4] = fBatteryVoltage_SensorFive;
                        }    ////// END if/else STATEMENTS (IF SENSOR SIX)
                    }
                    else if (sensorSix == SerialPortMethods.enumSensorNumber.Six)
                    {
                        // Sensor 2 and sensor 6 are present and sensor 3 is absent. Keys 1, 2, 4,
                        // 5 and 6 go in, which makes five entries, and Sensor4 moves up to index
                        // 2.
                        objaSettingNamesToRead = new object[5];
                        objaValuesToRead = new object[5];

                        objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                        objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                        objaSettingNamesToRead[1] = "BatteryVoltage_Sensor2";
                        objaValuesToRead[1] = fBatteryVoltage_SensorTwo;

                        objaSettingNamesToRead[2] = "BatteryVoltage_Sensor4";
                        objaValuesToRead[2] = fBatteryVoltage_SensorFour;

                        objaSettingNamesToRead[3] = "BatteryVoltage_Sensor5";
                        objaValuesToRead[3] = fBatteryVoltage_SensorFive;

                        objaSettingNamesToRead[4] = "BatteryVoltage_Sensor6";
                        objaValuesToRead[4] = fBatteryVoltage_SensorSix;
                    }
                    else
                    {
                        // Only sensor 2 is added to the fixed set, giving four entries: 1, 2, 4
                        // and 5.
                        objaSettingNamesToRead = new object[4];
                        objaValuesToRead = new object[4];

                        objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                        objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                        objaSettingNamesToRead[1] = "BatteryVoltage_Sensor2";
                        objaValuesToRead[1] = fBatteryVoltage_SensorTwo;

                        objaSettingNamesToRead[2] = "BatteryVoltage_Sensor4";
                        objaValuesToRead[2] = fBatteryVoltage_SensorFour;

                        objaSettingNamesToRead[3] = "BatteryVoltage_Sensor5";
                        objaValuesToRead[3] = fBatteryVoltage_SensorFive;
                    }    ////// END if/else STATEMENTS ... (IF SENSOR THREE).
                }
                else if (sensorThree == SerialPortMethods.enumSensorNumber.Three)
                {
                    // Sensor 2 is absent and sensor 3 is present, so the key list starts 1, 3 and
                    // then continues with 4, 5 and possibly 6.
                    if (sensorSix == SerialPortMethods.enumSensorNumber.Six)
                    {
                        objaSettingNamesToRead = new object[5];
                        objaValuesToRead = new object[5];

                        objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                        objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                        objaSettingNamesToRead[1] = "BatteryVoltage_Sensor3";
                        objaValuesToRead[1] = fBatteryVoltage_SensorThree;

                        objaSettingNamesToRead[2] = "BatteryVoltage_Sensor4";
                        objaValuesToRead[2] = fBatteryVoltage_SensorFour;

                        objaSettingNamesToRead[3] = "BatteryVoltage_Sensor5";
                        objaValuesToRead[3] = fBatteryVoltage_SensorFive;

                        objaSettingNamesToRead[4] = "BatteryVoltage_Sensor6";
                        objaValuesToRead[4] = fBatteryVoltage_SensorSix;
                    }
                    else
                    {
                        // Sensors 3 and 6 are present but sensor 2 is absent. This gives four
                        // entries in the order 1, 3, 4, 5.
                        objaSettingNamesToRead = new object[4];
                        objaValuesToRead = new object[4];

                        objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                        objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                        objaSettingNamesToRead[1] = "BatteryVoltage_Sensor3";
                        objaValuesToRead[1] = fBatteryVoltage_SensorThree;

                        objaSettingNamesToRead[2] = "BatteryVoltage_Sensor4";
                        objaValuesToRead[2] = fBatteryVoltage_SensorFour;

                        objaSettingNamesToRead[3] = "BatteryVoltage_Sensor5";
                        objaValuesToRead[3] = fBatteryVoltage_SensorFive;
                    }    ////// END if/else STATEMENTS (IF SENSOR SIX).
                }
                else if (sensorSix == SerialPortMethods.enumSensorNumber.Six)
                {
                    // Sensor 6 is the only optional sensor present: 1, 4, 5, 6.
                    objaSettingNamesToRead = new object[4];
                    objaValuesToRead = new object[4];

                    objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                    objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                    objaSettingNamesToRead[1] = "BatteryVoltage_Sensor4";
                    objaValuesToRead[1] = fBatteryVoltage_SensorFour;

                    objaSettingNamesToRead[2] = "BatteryVoltage_Sensor5";
                    objaValuesToRead[2] = fBatteryVoltage_SensorFive;

                    objaSettingNamesToRead[3] = "BatteryVoltage_Sensor6";
                    objaValuesToRead[3] = fBatteryVoltage_SensorSix;
                }
                else
                {
                    // No optional sensor matched. Only the fixed set 1, 4 and 5 is stored, which
                    // is the smallest case at three entries.
                    objaSettingNamesToRead = new object[3];
                    objaValuesToRead = new object[3];

                    objaSettingNamesToRead[0] = "BatteryVoltage_Sensor1";
                    objaValuesToRead[0] = fBatteryVoltage_SensorOne;

                    objaSettingNamesToRead[1] = "BatteryVoltage_Sensor4";
                    objaValuesToRead[1] = fBatteryVoltage_SensorFour;

                    objaSettingNamesToRead[2] = "BatteryVoltage_Sensor5";
                    objaValuesToRead[2] = fBatteryVoltage_SensorFive;
                }    ////// END if/else STATEMENTS (HANDLES ALL COMBINATIONS).
                #endregion  '/settings'



                // Every branch above reaches this single call. The arrays are passed as built, and
                // success comes back through the class member bOperationSuccessful rather than
                // through a return value.
                StoreMultipleSettings(objaSettingNamesToRead, objaValuesToRead, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                // bOperationSuccessful is a class member, not a local. It has to be read straight
                // after the call that filled it, before any other setting helper can overwrite it.
                if (bOperationSuccessful)
                {
                    if (DebuggingToggler.bDEBUG_Battery)
                    {
                        Console.WriteLine("\nStoreBatteryVoltage():  'StoreMultipleSettings()' successful.");
                    }
                    return true;
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_Battery)
                    {
                        Console.WriteLine("\nStoreBatteryVoltage():  'StoreMultipleSettings()' failed. Returning 'false'.");
                    }
                    return false;
                }
            }
            catch (Exception E_Num)
            {
                E_Num.ToString();

                if (DebuggingToggler.bDEBUG_Battery || DebuggingToggler.bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nStoreBatteryVoltage():  Exception");
                    Console.WriteLine(E_Num.ToString());
                }
                return false;
            }
        }    ////// END function STORE BATTERY VOLTAGE




        // 4-6-19:  Added.
        //          (PURPOSE:  Read and pass, by reference, the battery voltage at the time of the last settings save).
        //          RETURN:  true - success.   false - failure.
        public bool ReadBatteryVoltage(SerialPortMethods.enumSensorNumber sensorNumber, ref float fBatteryVoltage)
        {
            // A ref argument must be definitely assigned before the call. This placeholder object
            // is what ReadSingleSetting replaces with the value it read.
            object objBatteryVoltageRead = new object();


            try
            {
                // The key name follows the pattern "BatteryVoltage_SensorN", the same names
                // StoreBatteryVoltage writes. For example, enumSensorNumber.Four reads
                // "BatteryVoltage_Sensor4".
                string strReadSetting = "";
                switch (sensorNumber)
                {
                    case SerialPortMethods.enumSensorNumber.One:
                        strReadSetting = "BatteryVoltage_Sensor1";
                        break;
                    case SerialPortMethods.enumSensorNumber.Two:
                        strReadSetting = "BatteryVoltage_Sensor2";
                        break;
                    case SerialPortMethods.enumSensorNumber.Three:
                        strReadSetting = "BatteryVoltage_Sensor3";
                        break;
                    case SerialPortMethods.enumSensorNumber.Four:
                        strReadSetting = "BatteryVoltage_Sensor4";
                        break;
                    case SerialPortMethods.enumSensorNumber.Five:
                        strReadSetting = "BatteryVoltage_Sensor5";
                        break;
                    case SerialPortMethods.enumSensorNumber.Six:
                        strReadSetting = "BatteryVoltage_Sensor6";
                        break;
                    // The default case only logs and breaks. It does not return, so the read below
                    // still runs with the key name as initialised above.
                    default:
                        if (DebuggingToggler.bDEBUG_Battery || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nReadBatteryVoltage():  'sensorNumber' invalid. Returning 'false'.");
                        }
                        break;
                }    ////// END SWITCH.

                // On success, objBatteryVoltageRead holds the stored value as an object, and the
                // success flag is again taken from the shared bOperationSuccessful member.
                ReadSingleSetting(strReadSetting, "ZalriVia_Settings.dat", ref objBatteryVoltageRead, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // fBatteryVoltage is assigned only after ToSingle has returned. If the
                        // conversion throws, the caller's variable keeps its previous value and
                        // the inner catch returns false.
                        fBatteryVoltage = ZalriVia_ConvertClass.ToSingle(objBatteryVoltageRead);

                        if (DebuggingToggler.bDEBUG_Battery)
                        {
                            Console.WriteLine("\nReadBatteryVoltage():  'ReadSingleSetting()' successful. Returning 'true'.");
                        }
                        return true;
                    }
                    catch (Exception E_Num)
                    {
                        // This inner catch separates a value that was read but could not be
                        // converted from a failure of the read itself, which the outer catch and
                        // the else branch handle.
                        E_Num.ToString();

                        if (DebuggingToggler.bDEBUG_Battery || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nReadBatteryVoltage():  Exception converting read value.");
                        }
                        return false;
                    }
                }
                else
                {
                    // A failed read leaves fBatteryVoltage untouched, so callers must check the
                    // return value before using it.
                    if (DebuggingToggler.bDEBUG_Battery || DebuggingToggler.bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nReadBatteryVoltage():  'ReadSingleSetting()' failed. Returning 'false'.");
                    }
                    return false;
                }
            }
            catch (Exception E_Num)
            {
                E_Num.ToString();

                if (DebuggingToggler.bDEBUG_Battery || DebuggingToggler.bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nReadBatteryVoltage():  Exception");
                    Console.WriteLine(E_Num.ToString());
                }
                return false;
            }
        }    ////// END FUNCTION READ BATTERY VOLTAGE
        
        

        /*
        4-10-19:  Added.
        
        If the calibration flag for the sensor has been written to disk, this will return TRUE. Returns FALSE if there is something wrong with that data (in which case, the calibration values have to be read from the sensors and written to the appropriate config file).
       */
        public bool READAccCalibrationStoredToDiskBool(int iSensorNumberIncoming)
        {
            // A ref argument must be definitely assigned, so this placeholder is passed to
            // ReadSingleSetting. The method only decides its result from bOperationSuccessful and
            // does not inspect the content of obj afterwards.
            object obj = new object();  // To hold result.

            try
            {
                if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                {
                    Console.WriteLine("\nREADAccCalibrationStoredToDiskBool() entered. iSensorNumberIncoming = " + iSensorNumberIncoming.ToString());
                }

                // Only the integers 1 to 6 are accepted; each maps to
                // "AccCalibration_SensorN_Stored", the flag key that StoreAccCalibrationValues
                // writes. Sensor numbers here are plain ints rather than enumSensorNumber values.
                string strReadSetting = "";
                if (iSensorNumberIncoming == 1)
                {
                    strReadSetting = "AccCalibration_Sensor1_Stored";
                }
                else if (iSensorNumberIncoming == 2)
                {
                    strReadSetting = "AccCalibration_Sensor2_Stored";
                }
                else if (iSensorNumberIncoming == 3)
                {
                    strReadSetting = "AccCalibration_Sensor3_Stored";
                }
                else if (iSensorNumberIncoming == 4)
                {
                    strReadSetting = "AccCalibration_Sensor4_Stored";
                }
                else if (iSensorNumberIncoming == 5)
                {
                    strReadSetting = "AccCalibration_Sensor5_Stored";
                }
                else if (iSensorNumberIncoming == 6)
                {
                    strReadSetting = "AccCalibration_Sensor6_Stored";
                }
                else
                {
                    // Any other number returns false before the settings file is touched, so 0 or
                    // 7 never causes a read.
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nREADAccCalibrationStoredToDiskBool(): 'iSensorNumberIncoming' not supported. Returning 'false'.");
                    }
                    return false;
                }

                // The answer comes only from whether ReadSingleSetting reports success for the
                // flag key.
                ReadSingleSetting(strReadSetting, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);




                // true means the read succeeded. false covers a failed read, an unsupported sensor
                // number, and any exception below.
                if (bOperationSuccessful)
                {
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nREADAccCalibrationStoredToDiskBool() successful. Returning 'true'.");
                    }
                    return true;
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nREADAccCalibrationStoredToDiskBool() failed. Value not stored. Returning 'false'.");
                    }
                    return false;
                }
            }
            catch(Exception E_Num)
            {
                E_Num.ToString();
                if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                {
                    Console.WriteLine("\nREADAccCalibrationStoredToDiskBool() Exception. Returning 'false'.");
                    Console.WriteLine(E_Num.ToString());
                }
                return false;
            }
        }    ////// END FUNCTION READ ACCEL CALIBRATION DATA
        




        /*
        4-19-19:  Added.
        
        Writes the calibration values for the sensor to the settings file, then stores the flag that they have been stored.
        Will return 'false' if anything isn't correct or if there is an exception. Will return 'true' if everything goes smoothly.
        */
        public bool StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber sensorNumber, float[] faAccInterpolationPoints)
        {
            try
            {
                if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                {
                    Console.WriteLine("\nStoreAccCalibrationValues() entered for sensorNumber = " + sensorNumber.ToString());
                }

                // The first switch picks the key for the calibration array,
                // "AccCalibrationValues_SensorN". Its default case only logs and does not return.
                string strSettingToStore = "";
                switch(sensorNumber)
                {
                    case SerialPortMethods.enumSensorNumber.One:
                        strSettingToStore = "AccCalibrationValues_Sensor1";
                        break;
                    case SerialPortMethods.enumSensorNumber.Two:
                        strSettingToStore = "AccCalibrationValues_Sensor2";
                        break;
                    case SerialPortMethods.enumSensorNumber.Three:
                        strSettingToStore = "AccCalibrationValues_Sensor3";
                        break;
                    case SerialPortMethods.enumSensorNumber.Four:
                        strSettingToStore = "AccCalibrationValues_Sensor4";
                        break;
                    case SerialPortMethods.enumSensorNumber.Five:
                        strSettingToStore = "AccCalibrationValues_Sensor5";
                        break;
                    case SerialPortMethods.enumSensorNumber.Six:
                        strSettingToStore = "AccCalibrationValues_Sensor6";
                        break;
                    default:
                        if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                        {
                            Console.WriteLine("\nStoreAccCalibrationValues():  Exception, unsupported sensor number.");
                        }
                        break;
                }    ////// END SWITCH (STRING TO STORE).
                
                
                // The array is stored first, as one setting value, and its length is not checked
                // here. READAccCalibrationValues later accepts only 17 elements, so an array of
                // any other length is written but rejected when read back.
                StoreSingleSetting(strSettingToStore, faAccInterpolationPoints, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                // The flag is written only after the values have been stored. A failure here
                // returns false without writing the flag, so READAccCalibrationStoredToDiskBool
                // cannot report a sensor whose value store failed.
                if (bOperationSuccessful)
                {
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nStoreAccCalibrationValues():  StoreSingleSetting() successful. Storing booleans.");
                    }
                    
                    #region  Stores booleans ...
                    // strSettingToStore is reused and switched to the flag key of the same sensor.
                    // For example, sensor Three goes from "AccCalibrationValues_Sensor3" to
                    // "AccCalibration_Sensor3_Stored".
                    switch (sensorNumber)
                    {
                        case SerialPortMethods.enumSensorNumber.One:
                            strSettingToStore = "AccCalibration_Sensor1_Stored";
                            break;
                        case SerialPortMethods.enumSensorNumber.Two:
                            strSettingToStore = "AccCalibration_Sensor2_Stored";
                            break;
                        case SerialPortMethods.enumSensorNumber.Three:
                            strSettingToStore = "AccCalibration_Sensor3_Stored";
                            break;
                        case SerialPortMethods.enumSensorNumber.Four:
                            strSettingToStore = "AccCalibration_Sensor4_Stored";
                            break;
                        case SerialPortMethods.enumSensorNumber.Five:
                            strSettingToStore = "AccCalibration_Sensor5_Stored";
                            break;
                        case SerialPortMethods.enumSensorNumber.Six:
                            strSettingToStore = "AccCalibration_Sensor6_Stored";
                            break;
                        default:
                            if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                            {
                                Console.WriteLine("\nStoreAccCalibrationValues():  Exception, unsupported sensor number.");
                            }
                            break;
                    }    ////// END SWITCH (STRING TO STORE).
                    #endregion  Stores booleans ...
                    
                    // A second, separate store call writes the boolean. If this one fails, the
                    // value array written above stays in the file even though the method returns
                    // false.
                    StoreSingleSetting(strSettingToStore, true, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                    // bOperationSuccessful now reflects only the flag store, because the second
                    // StoreSingleSetting call has overwritten the value it held after the array
                    // store.
                    if (bOperationSuccessful)
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                        {
                            Console.WriteLine("\nStoreAccCalibrationValues():  Booleans also successfully stored. Returning 'true'.");
                        }
                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                        {
                            Console.WriteLine("\nStoreAccCalibrationValues():  Failed to store booleans.");
                        }
                        return false;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nStoreAccCalibrationValues():  StoreSingleSetting() failed.");
                    }
                    return false;
                }
            }
            catch(Exception E_Num)
            {
                E_Num.ToString();

                if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                {
                    Console.WriteLine("\nStoreAccCalibrationValues():  Exception");
                    Console.WriteLine(E_Num.ToString());
                }
                return false;
            }
        }    ////// END FUNCTION STORE ACCEL CALIBRATION DATA
        



        /*
        4-19-19:  Added.
        
        4-24-19:  REFACTORED... Updated to return an array of floating point values, second argument. Now checks if the read array is valid or not; if not, it notifies the caller that it is invalid (return value == 'false').
        */
        public bool READAccCalibrationValues(int iSensorNumberIncoming, ref float[] faAccInterpolationPoints)
        {

            // The placeholder satisfies the definite-assignment rule for the ref argument.
            // ReadSingleSetting is expected to replace it with the stored array.
            object obj = new Object();
            
            try
            {

                // The key "AccCalibrationValues_SensorN" matches what StoreAccCalibrationValues
                // writes. Only ints 1 to 6 are accepted, and anything else returns false before
                // any read.
                string strSettingToRead = "";
                if (iSensorNumberIncoming == 1)
                {
                    strSettingToRead = "AccCalibrationValues_Sensor1";
                }
                else if (iSensorNumberIncoming == 2)
                {
                    strSettingToRead = "AccCalibrationValues_Sensor2";
                }
                else if (iSensorNumberIncoming == 3)
                {
                    strSettingToRead = "AccCalibrationValues_Sensor3";
                }
                else if (iSensorNumberIncoming == 4)
                {
                    strSettingToRead = "AccCalibrationValues_Sensor4";
                }
                else if (iSensorNumberIncoming == 5)
                {
                    strSettingToRead = "AccCalibrationValues_Sensor5";
                }
                else if (iSensorNumberIncoming == 6)
                {
                    strSettingToRead = "AccCalibrationValues_Sensor6";
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nREADAccCalibrationValues(): 'iSensorNumberIncoming' not supported. Returning 'false'.");
                    }
                    return false;
                }    ////// END if/else SET STRING TO READ FROM BASED ON SENSOR.


                // On success, obj should hold a float[] as stored by StoreAccCalibrationValues.
                ReadSingleSetting(strSettingToRead, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    // The cast is unchecked. If obj is not a float[], an InvalidCastException goes
                    // to the outer catch and false is returned with the caller's array unchanged.
                    // If obj is null, the cast succeeds, the Length check below throws, and false
                    // is returned with the caller's reference already set to null.
                    faAccInterpolationPoints = (float[])obj;

                    #region  Error Checking for Erroneous Files ...
                    // Exactly 17 elements counts as valid. The caller's reference is replaced
                    // before this test, so on a false return for a wrong length it still points at
                    // the array that was read. For example, a 16-element array comes back through
                    // the ref parameter together with false.
                    if (faAccInterpolationPoints.Length == 17)
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                        {
                            Console.WriteLine("\nREADAccCalibrationValues() successful. Array has 17 elements. Returning 'true'.");
                        }
                        return true;
                    }
                    else    ////// Calibration incomplete OR source file is empty OR something else.
                    {
                        // Any length other than 17, including an empty array, is reported as
                        // failure, so callers cannot tell a short array from a missing key by the
                        // return value alone.
                        if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                        {
                            Console.WriteLine("\nREADAccCalibrationValues(): read array has WRONG number of elements. Returning 'false'.");
                        }
                        return false;
                    }
                    #endregion  Error Checking for Erroneous Files ...

                }
                else
                {
                    if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                    {
                        Console.WriteLine("\nREADAccCalibrationValues(): ReadSingleSetting() failed. Returning 'false'.");
                    }
                    return false;
                }
            }
            catch(Exception E_Num)
            {
                E_Num.ToString();
                if (DebuggingToggler.bDEBUG_EEPROM_Acc)
                {
                    Console.WriteLine("\nREADAccCalibrationValues() Exception. Returning 'false'.");
                    Console.WriteLine(E_Num.ToString());
                }
                return false;
            }
        }    ////// END FUNCTION READ ACCEL CALIBRATION DATA
        



        /*
        4-19-19:  Added.

        /// <summary>
        /// Writes original RF and/or temporary RF for individual sensor to file.
        /// </summary>

        When both RF values are re-written, this writes BOTH new RF values in a single store.
        */
        public bool Store_RF_States(int iSensorNumberIncoming, bool bOverWrite_Original_RF, int iValue_Original_RF, bool bOverWrite_Temp_RF, int iValue_Temp_RF)
        {
            // Unlike the calibration methods, this accepts sensor numbers 0 to 6. Each sensor has
            // two int keys, "EEPROM_SensorN_FREQ" for the original value and
            // "EEPROM_SensorN_Temp_FREQ" for the temporary value.
            try
            {
                if (DebuggingToggler.bDEBUG_EEPROM)
                {
                    Console.WriteLine("\nStore_RF_States(): entering method");
                }

                #region  Set strings to proper values ...
                // Both key names are built up front, so the presence check below can cover the
                // pair before any write happens.
                string strString_Orig_RF = "";
                string strString_Temp_RF = "";
                if (iSensorNumberIncoming == 0)
                {
                    strString_Orig_RF = "EEPROM_Sensor0_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor0_Temp_FREQ";
                }
                else if (iSensorNumberIncoming == 1)
                {
                    strString_Orig_RF = "EEPROM_Sensor1_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor1_Temp_FREQ";
                }
                else if (iSensorNumberIncoming == 2)
                {
                    strString_Orig_RF = "EEPROM_Sensor2_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor2_Temp_FREQ";
                }
                else if (iSensorNumberIncoming == 3)
                {
                    strString_Orig_RF = "EEPROM_Sensor3_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor3_Temp_FREQ";
                }
                else if (iSensorNumberIncoming == 4)
                {
                    strString_Orig_RF = "EEPROM_Sensor4_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor4_Temp_FREQ";
                }
                else if (iSensorNumberIncoming == 5)
                {
                    strString_Orig_RF = "EEPROM_Sensor5_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor5_Temp_FREQ";
                }
                else if (iSensorNumberIncoming == 6)
                {
                    strString_Orig_RF = "EEPROM_Sensor6_FREQ";
                    strString_Temp_RF = "EEPROM_Sensor6_Temp_FREQ";
                }
                else    ////// Invalid case.
                {
                    if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nStore_RF_States(): Exception. 'iSensorNumberIncoming' unsupported. Returning 'false'");
                    }
                    return false;
                }    ////// END SET STRINGS TO PROPER VALUES
                #endregion  Set strings to proper values ...


                #region  Ensure that the file populates all fields ...
                // settingsHash is checked with Contains before Add because an add under an
                // existing key would throw. A key seen for the first time starts at -1, so storing
                // only one value of the pair still leaves the other key in settingsHash with that
                // value.
                if (!settingsHash.Contains(strString_Orig_RF))
                {
                    settingsHash.Add(strString_Orig_RF, -1);
                }

                // The temporary key gets the same -1 default on its first use, independent of
                // which value is about to be written.
                if (!settingsHash.Contains(strString_Temp_RF))
                {
                    settingsHash.Add(strString_Temp_RF, -1);
                }
                #endregion  Ensure that the file populates all fields ...

                // The two booleans pick one of four cases: original only, temporary only, both
                // together, or neither. Example: sensor 3, original only, value 42 calls
                // StoreSingleSetting("EEPROM_Sensor3_FREQ", 42, ...).
                if (bOverWrite_Original_RF && !bOverWrite_Temp_RF)
                {
                    StoreSingleSetting(strString_Orig_RF, iValue_Original_RF, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nStore_RF_States(): Original RF successfully stored. Returning 'true'");
                        }
                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nStore_RF_States(): Failed to store original RF. Returning 'false'");
                        }
                        return false;
                    }
                }
                else if (!bOverWrite_Original_RF && bOverWrite_Temp_RF)
                {
                    // Only the temporary key is written. The original value passed in is ignored
                    // in this case.
                    StoreSingleSetting(strString_Temp_RF, iValue_Temp_RF, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nStore_RF_States(): Temporary RF successfully stored. Returning 'true'");
                        }
                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nStore_RF_States(): Failed to store temporary RF. Returning 'false'");
                        }
                        return false;
                    }
                }
                else if (bOverWrite_Original_RF && bOverWrite_Temp_RF)
                {
                    // When both values are written, they go through one StoreMultipleSettings call
                    // instead of two single stores. The name array and the value array are
                    // parallel, with index 0 for the original value and index 1 for the temporary
                    // value.
                    object[] straRFs = new object[2];
                    object[] iaRFValues = new object[2];

                    // The ints are boxed into an object[] because StoreMultipleSettings takes
                    // object arrays for both names and values, as StoreBatteryVoltage also does.
                    iaRFValues[0] = iValue_Original_RF;
                    iaRFValues[1] = iValue_Temp_RF;

                    #region  Set strings to proper values ...
                    // These names repeat the same mapping that built strString_Orig_RF and
                    // strString_Temp_RF above. If a key pattern changes, both chains need the same
                    // change.
                    if (iSensorNumberIncoming == 0)
                    {
                        straRFs[0] = "EEPROM_Sensor0_FREQ";
                        straRFs[1] = "EEPROM_Sensor0_Temp_FREQ";
                    }
                    else if (iSensorNumberIncoming == 1)
                    {
                        straRFs[0] = "EEPROM_Sensor1_FREQ";
                        straRFs[1] = "EEPROM_Sensor1_Temp_FREQ";
                    }
                    else if (iSensorNumberIncoming == 2)
                    {
                        straRFs[0] = "EEPROM_Sensor2_FREQ";
                        straRFs[1] = "EEPROM_Sensor2_Temp_FREQ";
                    }
                    else if (iSensorNumberIncoming == 3)
                    {
                        straRFs[0] = "EEPROM_Sensor3_FREQ";
                        straRFs[1] = "EEPROM_Sensor3_Temp_FREQ";
                    }
                    else if (iSensorNumberIncoming == 4)
                    {
                        straRFs[0] = "EEPROM_Sensor4_FREQ";
                        straRFs[1] = "EEPROM_Sensor4_Temp_FREQ";
                    }
                    else if (iSensorNumberIncoming == 5)
                    {
                        straRFs[0] = "EEPROM_Sensor5_FREQ";
                        straRFs[1] = "EEPROM_Sensor5_Temp_FREQ";
                    }
                    else if (iSensorNumberIncoming == 6)
                    {
                        straRFs[0] = "EEPROM_Sensor6_FREQ";
                        straRFs[1] = "EEPROM_Sensor6_Temp_FREQ";
                    }
                    else    ////// Invalid case.
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM || DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nStore_RF_States(): Exception. 'iSensorNumberIncoming' unsupported. Returning 'false'");
                        }
                        return false;
                    }    ////// END SET STRINGS TO PROPER VALUES
                    #endregion  Set strings to proper values ...

                    // A single success flag comes back for the pair, so a false return does not
                    // say which of the two keys failed.
                    StoreMultipleSettings(straRFs, iaRFValues, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nStore_RF_States(): Original AND Temp RF successfully stored. Returning 'true'");
                        }
                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_EEPROM)
                        {
                            Console.WriteLine("\nStore_RF_States(): Failed to store Original AND Temp RF. Returning 'false'");
                        }
                        return false;
                    }

                }
                else if (!bOverWrite_Original_RF && !bOverWrite_Temp_RF)
                {
                    // If you want to write to EITHER Original RF or Temp RF, ONE BOOLEAN MUST BE 'true'! Return 'true', because no write occurs, which is still alright.
                    return true;
                }


                // The four boolean combinations above each return, so this line is reached only if
                // those tests are changed; it logs and returns false.
                if (DebuggingToggler.bDEBUG_EEPROM)
                {
                    Console.WriteLine("\nStore_RF_States(): Exception. Impossible state entered. Returning 'false'.");
                }
                return false;
            }    ////// END try CATCH (MAIN BODY OF FUNCTION).
            catch (Exception E_Num)
            {
                E_Num.ToString();
                if (DebuggingToggler.bDEBUG_EEPROM)
                {
                    Console.WriteLine("\nStore_RF_States(): Exception. ");
                    Console.WriteLine(E_Num.ToString());
                }
                return false;
            }    ////// END CATCH.

        }    ////// END FUNCTION STORE RF STATES




    }    ////// END CLASS EXCAVATOR SETTINGS I/O

}    ////// END NAMESPACE
