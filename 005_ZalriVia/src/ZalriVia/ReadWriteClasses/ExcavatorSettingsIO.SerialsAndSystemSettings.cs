/*
 * Saves and loads the system's individual settings, each under its own string key, and passes the
 * store name ZalriVia_Settings.dat with every call. Every read goes through ReadSingleSetting and
 * every write through StoreSingleSetting, and both report through the shared bOperationSuccessful
 * field, so that field holds only the result of the most recent call. Reads turn the returned
 * object into the expected type and fall back to a fixed default when the key is missing or holds
 * another type, so for most settings an unset value looks the same as a stored default. Keys for
 * sensor serials and temperature offsets are built from the sensor type string after two aliases
 * are folded onto their assembly names. Many writes also call StoreFirstTimeEver(false)
 * afterwards, which clears the first-time flag.
 */
using System;

using TorlaLin.ReadWriteClasses;
using TorlaLin.Enums;
using TorlaLin.Sensor;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Summary description for ExcavatorSettingsIO.
    /// </summary>
    /// 
    public partial class ExcavatorSettingsIO
    {
        //-------------------------------------------------------------------------- 

        public bool ReadSensorSerialNumber(string sTypeOfSensor, ref byte[] SN)
        {
            // Reads the serial stored as raw bytes under the key <type>SerialNumber.txt and
            // returns it through SN; the method returns true only when a non-null byte[] was read.
            // The string overload further down uses the separate key
            // <type>SerialNumber_AsString.txt, so the two forms are stored and read independently.
            // objValue starts as a placeholder object and is replaced through ref by
            // ReadSingleSetting.
            object objValue = new object();

            try
            {
                // The plain pitch/roll and arm type strings are mapped onto the compass and laser
                // assembly strings before the key is built, so both names share one stored serial.
                // For example, sArmSensorString builds the same key as sArmLaserSensorString. The
                // two checks are independent, and any other type string passes through unchanged.
                if (sTypeOfSensor == ExcavatorSettingsIO.sPitchRollSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sPitchRollCompassSensorString;

                if (sTypeOfSensor == ExcavatorSettingsIO.sArmSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sArmLaserSensorString;

                // For a type string X this produces the key \ZalriVia\XSerialNumber.txt. It is
                // passed as the setting name, and the store name is passed as a separate argument.
                string sFileName = "\\ZalriVia\\" + sTypeOfSensor + "SerialNumber.txt";

                // ReadSingleSetting sets bOperationSuccessful through ref, and the branch below
                // reads that shared field straight after the call, before any other call can
                // overwrite it.
                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // 'as' does not throw. A stored value of any other type gives null, which
                        // is written back into the caller's SN and makes the method return false.
                        // On a type mismatch the caller's earlier array is therefore replaced with
                        // null, not kept.
                        SN = objValue as byte[];

                        return SN != null;

                    }
                    catch (Exception ex)
                    {
                        // Console output is printed only when the DebuggingToggler flags are on.
                        // When they are off, the false return is the only sign of failure.
                        if (DebuggingToggler.bDEBUG_SN == true)
                        {
                            Console.WriteLine("ReadSensorSerialNumber():Exception casting read value to byte[]");
                        }

                        ex.ToString();

                        if (DebuggingToggler.bDEBUG_ExOnly == true)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        return false;
                    }

                }
                else
                {
                    // When the key is missing, SN is left exactly as the caller passed it, unlike
                    // the type-mismatch case above, which sets it to null.
                    if (DebuggingToggler.bDEBUG_SN == true)
                    {
                        Console.WriteLine("ReadSensorSerialNumber(): Value does not exist. Returning 'false'");
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Anything thrown while building the key or reading the store ends here and gives
                // false.
                ex.ToString();

                if (DebuggingToggler.bDEBUG_SN == true)
                {
                    Console.WriteLine("ReadSensorSerialNumber(): Exception");
                    Console.WriteLine(ex.ToString());
                }

                return false;
            }
        }

        public void StoreCoordinatorSerial(string sIncoming)
        {
            try
            {
                // Writes a true marker under one key and then the serial under a second key. The
                // marker is not reset if the second write fails, so ReadCoordinatorSerialStored
                // can report true while no serial was saved. bOperationSuccessful ends up holding
                // only the serial write's result. Exceptions are swallowed and nothing is
                // returned, so only that field or a read-back shows whether the call worked.
                string sFileName = "\\ZalriVia\\sCoordinatorSerialStored";

                bool bTemp = true;                

                StoreSingleSetting(sFileName, bTemp, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                sFileName = "\\ZalriVia\\sCoordinatorSerialNumber";

                StoreSingleSetting(sFileName, sIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                
            }
            catch
            {
                
            }
        }

        public string ReadCoordinatorSerial()
        {

            // Returns "" when the key is missing. The direct string cast throws
            // InvalidCastException for any other stored type, and the catch also turns that into
            // "". A stored null passes the cast and is returned as null.
            object objValue = new object();

            try
            {
                string sFileName = "\\ZalriVia\\sCoordinatorSerialNumber";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return (string)objValue;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        public bool ReadCoordinatorSerialStored()
        {

            object objValue = new object();

            try
            {
                // Reads the marker that StoreCoordinatorSerial writes. GetBooleanFromObject turns
                // the stored object into a bool. A missing key or a thrown exception reads as
                // false, the same as a cleared marker.
                string sFileName = "\\ZalriVia\\sCoordinatorSerialStored";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return GetBooleanFromObject(objValue);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public string ReadSensorSerialNumber(string sTypeOfSensor)
        {
            // String form of the serial, read from the _AsString key rather than the byte key used
            // by the overload above. The sensor type aliases are folded exactly as there, so both
            // overloads resolve the same pair of sensor names.
            object objValue = new object();

            try
            {
                if (sTypeOfSensor == ExcavatorSettingsIO.sPitchRollSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sPitchRollCompassSensorString;

                if (sTypeOfSensor == ExcavatorSettingsIO.sArmSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sArmLaserSensorString;

                // For a type string X the key is \ZalriVia\XSerialNumber_AsString.txt.
                string sFileName = "\\ZalriVia\\" + sTypeOfSensor + "SerialNumber_AsString.txt";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // ZalriVia_ConvertClass does the conversion, so a value stored as
                        // something other than a string may still come back as text.
                        return ZalriVia_ConvertClass.ToString(objValue);
                    }
                    catch (Exception ex)
                    {
                        if (DebuggingToggler.bDEBUG_SN == true)
                        {
                            Console.WriteLine("ReadSensorSerialNumber():Exception casting read value to byte[]");
                        }

                        ex.ToString();

                        if (DebuggingToggler.bDEBUG_ExOnly == true)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        return string.Empty;
                    }

                }
                else
                {
                    if (DebuggingToggler.bDEBUG_SN == true)
                    {
                        Console.WriteLine("ReadSensorSerialNumber(): Value does not exist. Returning 'false'");
                    }

                    // A missing key gives string.Empty rather than null, so callers can test the
                    // result with a length or emptiness check.
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception from key building or the store read also gives string.Empty.
                // Callers cannot tell it apart from a missing serial.
                ex.ToString();

                if (DebuggingToggler.bDEBUG_SN == true)
                {
                    Console.WriteLine("ReadSensorSerialNumber(): Exception");
                    Console.WriteLine(ex.ToString());
                }

                return string.Empty;
            }
        }

        //-------------------------------------------------------------------------- 

        public int ReadBrightnessValue()
        {
            //This returns the brightness Value byte:

            try
            {
                // Convert.ToInt32 accepts several stored forms. A boxed int 200 and the string
                // "200" both give 200, while a non-numeric string throws FormatException and the
                // outer catch returns 128. No range check is applied, so a stored 300 comes back
                // as 300.
                int iBrightnessValue = 0;

                object objValue = new object();
                string sFileName = "ScreenBrightness";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    iBrightnessValue = Convert.ToInt32(objValue);
                }
                else
                {
                    // 128 is the fallback for a missing key, and the catch below uses the same
                    // value. Change both together.
                    iBrightnessValue = 128;
                }

                return iBrightnessValue;

            }
            catch (Exception)
            {
                return 128;
            }
        }

        public bool StoreBrightnessValue(int brightnessValue)
        {

            try
            {
                string sFileName = "ScreenBrightness";

                // The int is stored boxed as int, and ReadBrightnessValue turns it back with
                // Convert.ToInt32. The return value mirrors bOperationSuccessful from this single
                // write.
                StoreSingleSetting(sFileName, brightnessValue, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return true;
                }

                return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        public string ReadSensorInfo(string sensorType)
        {
            string info = string.Empty;

            try
            {
                object savedSensorInfo = new object();
                string sFileName = "";

                // The type match ignores case, so "bucketsensor" and "BucketSensor" both select
                // BucketSensorInfo. Only the bucket and tilt bucket enum names are mapped. A null
                // sensorType throws on ToLower, and the catch returns string.Empty.
                if (sensorType.ToLower() == enumTypeOfSensor.BucketSensor.ToString().ToLower())
                {
                    sFileName = "BucketSensorInfo";
                }
                else if (sensorType.ToLower() == enumTypeOfSensor.TiltBucketSensor.ToString().ToLower())
                {
                    sFileName = "TiltSensorInfo";
                }

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref savedSensorInfo, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    // Convert.ToString gives string.Empty for a stored null and the value's text
                    // for anything else, so a value stored as a non-string still comes back as
                    // text.
                    info = Convert.ToString(savedSensorInfo);
                }
                else
                {
                    info = string.Empty;
                }
            }
            catch (Exception)
            {
                info = string.Empty;
            }

            return info;
        }

        public bool StoreSensorInfo(string serialNumber, string sensorType)
        {

            try
            {
                string sFileName = "";

                // Uses the same case-insensitive mapping as ReadSensorInfo, so a value written
                // here is found by a read with any casing of the same enum name. The serialNumber
                // argument is the text stored under that key.
                if (sensorType.ToLower() == enumTypeOfSensor.BucketSensor.ToString().ToLower())
                {
                    sFileName = "BucketSensorInfo";
                }
                else if (sensorType.ToLower() == enumTypeOfSensor.TiltBucketSensor.ToString().ToLower())
                {
                    sFileName = "TiltSensorInfo";
                }

                // The key resolved above decides where the text goes. The return value is
                // bOperationSuccessful from this write.
                StoreSingleSetting(sFileName, serialNumber, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return true;
                }

                return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Localizer
        public string ReadLocalizerCountryCode()
        {
            try
            {
                // objValue.ToString() throws NullReferenceException when the stored value is null,
                // and the catch turns that into "", the same result as a missing key.
                object objValue = new object();
                string sFileName = "LocalizerCountryCode";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return objValue.ToString();
                }

                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        public bool StoreLocalizerCountryCode(string value)
        {
            try
            {
                string sFileName = "LocalizerCountryCode";
                // Stores the code exactly as given. No first-time flag is cleared here.
                StoreSingleSetting(sFileName, value, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool WriteMadgwickBeta(int beta)
        {
            // There is no try block here, so anything thrown inside StoreSingleSetting reaches the
            // caller. The result is bOperationSuccessful from this write.
            StoreSingleSetting(_madgwickBetaKey, beta, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }

        public int ReadMadgwickBeta()
        {
            object objValue = new object();
            // The key comes from the _madgwickBetaKey field, which WriteMadgwickBeta also uses, so
            // both stay in step as long as they share that field.
            ReadSingleSetting(_madgwickBetaKey, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);
            // The 'is int' check guards the unboxing cast. A missing key, or a value stored as
            // another numeric type such as long or float, gives -1, so -1 also means "not set" to
            // callers.
            if (bOperationSuccessful && objValue is int)
            {
                int value = (int)objValue;
                return value;
            }

            return -1;
        }

        public bool WriteUseLegacyAlgorithm(bool value)
        {
            // The key literal "PreferedAngleCalculation" must match ReadUseLegacyAlgorithm
            // character for character, including its spelling.
            StoreSingleSetting("PreferedAngleCalculation", value, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            return bOperationSuccessful;
        }
        public bool ReadUseLegacyAlgorithm()
        {
            object objValue = new object();
            ReadSingleSetting("PreferedAngleCalculation", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);
            // Returns the stored bool only when the value really is a boxed bool. A missing key or
            // any other type reads as false.
            if (bOperationSuccessful && objValue is bool)
            {
                bool value = (bool)objValue;
                return value;
            }

            return false;
        }

        public string ReadLocalizerSpatialReferenceId()
        {
            try
            {
                object objValue = new object();
                string sFileName = "LocalizerSpatialReferenceId";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    // Same rules as ReadLocalizerCountryCode: the value's text is returned, and a
                    // missing key or a null value gives "".
                    return objValue.ToString();
                }

                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        public bool StoreLocalizerSpatialReferenceId(string value)
        {
            try
            {
                string sFileName = "LocalizerSpatialReferenceId";
                // Stores the identifier text as passed. The result is this write's
                // bOperationSuccessful.
                StoreSingleSetting(sFileName, value, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion


        public bool StoreTemperatureOffset(string sTypeOfSensor, float fTemperatureOffset)
        {

            try
            {

                //Sends in "PitchRollSensor :"
                //Want the stored serial to match the assembly that the sensor is typed as. So:

                if (sTypeOfSensor == ExcavatorSettingsIO.sPitchRollSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sPitchRollCompassSensorString;

                if (sTypeOfSensor == ExcavatorSettingsIO.sArmSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sArmLaserSensorString;

                // Uses the same alias folding as the serial reads, so the plain and assembly type
                // names share one key, <type>TemperatureOFFSET.txt. ReadTemperatureOffset builds
                // the identical key.
                string sFileName = "\\ZalriVia\\" + sTypeOfSensor + "TemperatureOFFSET.txt";


                // The offset is boxed as a float. ReadTemperatureOffset unboxes with (float), so
                // it depends on exactly this stored type.
                StoreSingleSetting(sFileName, fTemperatureOffset, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ex.ToString();

                return false;
            }

        }

        public bool ReadTemperatureOffset(string sTypeOfSensor, ref float fTemperatureOffset)
        {

            object objValue = new object();

            try
            {
                //Sends in "PitchRollSensor :"
                //Want the stored serial to match the assembly that the sensor is typed as. So:

                if (sTypeOfSensor == ExcavatorSettingsIO.sPitchRollSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sPitchRollCompassSensorString;

                if (sTypeOfSensor == ExcavatorSettingsIO.sArmSensorString)
                    sTypeOfSensor = ExcavatorSettingsIO.sArmLaserSensorString;

                // Must build the same key as StoreTemperatureOffset, including the alias mapping
                // above, or stored offsets will not be found.
                string sFileName = "\\ZalriVia\\" + sTypeOfSensor + "TemperatureOFFSET.txt";

                ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    try
                    {
                        // Unboxing needs a boxed float. A value stored as double, such as 1.5d,
                        // throws InvalidCastException and the method returns false. On every false
                        // return the ref argument keeps the value the caller passed in.
                        fTemperatureOffset = (float)objValue;

                        return true;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (DebuggingToggler.bDEBUG_ExOnly == true)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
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
                ex.ToString();

                return false;
            }
        }


        //-------------------------------------------

        public void StoreLicenseCode(string LicenseCodeIncoming)
        {
            // Reads the current list first and combines it with the incoming code through
            // UsefulArrayMethods.ExpandArray, then replaces the whole stored array with the
            // result. ReadLicenseCode gives an empty array when nothing is stored, so the first
            // code starts from an empty list.
            string[] sTemp = UsefulArrayMethods.ExpandArray(ReadLicenseCode(), LicenseCodeIncoming);

            StoreSingleSetting("sKEY_DPS_DiggingLicenseCodeFileName", sTemp, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // StoreFirstTimeEver runs last and overwrites bOperationSuccessful. Afterwards the
            // field reflects the first-time write, not the license write. The same holds for every
            // store method below that ends with this call.
            StoreFirstTimeEver(false);
        }

        public void DeleteLicenseCode()
        {
            // Writes an empty array rather than removing the key, so ReadLicenseCode afterwards
            // returns zero entries. Unlike StoreLicenseCode, this does not touch the first-time
            // flag.
            StoreSingleSetting("sKEY_DPS_DiggingLicenseCodeFileName", new string[0], "ZalriVia_Settings.dat", ref bOperationSuccessful);

        }

        public string[] ReadLicenseCode()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingLicenseCodeFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // The direct cast throws for any type other than string[], and the catch then
                    // returns an empty array. A stored null passes the cast and comes back as
                    // null.
                    return (string[])objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return new string[0];
                }
            }
            else
            {
                return new string[0];
            }
        }

        //-------------------------------------------

        public void StoreDateTimeSet(bool DateTimeSetIncoming)
        {
            // Stores the flag as a boxed bool, which ReadDateTimeSet converts through
            // GetBooleanFromObject.
            StoreSingleSetting("sKEY_DPS_DiggingDateTimeSetFileName", DateTimeSetIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public bool ReadDateTimeSet()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingDateTimeSetFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // If the conversion throws, the method returns false, the same as a missing
                    // key.
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        //-------------------------------------------

        public void StoreTryingToUpdateProgram(bool TryingToUpdateProgramIncoming)
        {
            // Saves the flag and then clears the first-time flag.
            StoreSingleSetting("sKEY_DPS_DiggingTryingToUpdateProgramFileName", TryingToUpdateProgramIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public bool ReadTryingToUpdateProgram()
        {
            object objValue = new object();

            // Unlike most boolean reads here, a missing key or a failed conversion gives true. A
            // fresh store reads as true until false has been stored.
            ReadSingleSetting("sKEY_DPS_DiggingTryingToUpdateProgramFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        //---------------------

        public void StoreAssemblyVersionBeforeUpgrading(Version AssemblyVersionBeforeUpgradingIncoming)
        {
            StoreSingleSetting("sKEY_DPS_DiggingAssemblyVersionBeforeUpgradingFileName", AssemblyVersionBeforeUpgradingIncoming.ToString(), "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public Version ReadAssemblyVersionBeforeUpgrading()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingAssemblyVersionBeforeUpgradingFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // Parses the stored text. "2.3" gives 2.3, while a string with one component,
                    // non-numeric parts or null throws, and the catch returns 0.0. A missing key
                    // also gives 0.0, so 0.0 means no usable stored version.
                    return new Version((string)objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return new Version(0, 0);
                }
            }
            else
            {
                return new Version(0, 0);
            }
        }
        //------------------

        public void StoreDPOfficeAutoConnect(bool DPOfficeAutoConnectIncoming)
        {
            // The auto-connect flag is stored under the AutoConnect key, and the read below uses
            // that same key.
            StoreSingleSetting("sKEY_DPS_DiggingDPOfficeAutoConnectFileName", DPOfficeAutoConnectIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public bool ReadDPOfficeAutoBackup()
        {
            object objValue = new object();

            // This read uses the auto-connect key written by the store method above, despite its
            // own name. A missing key or failed conversion gives true.
            ReadSingleSetting("sKEY_DPS_DiggingDPOfficeAutoConnectFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        //-------------------------------------------

        public void StoreChangesMadeToSystemThatShouldBeBackedup(bool ChangesMadeToSystemThatShouldBeBackedupIncoming)
        {
            // Saves the pending-changes flag and then clears the first-time flag.
            StoreSingleSetting("sKEY_DPS_DiggingChangesMadeToSystemThatShouldBeBackedupFileName", ChangesMadeToSystemThatShouldBeBackedupIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public bool ReadChangesMadeToSystemThatShouldBeBackedup()
        {
            object objValue = new object();

            // A missing key or a failed conversion reads as true, so a fresh store reports pending
            // changes until false is stored.
            ReadSingleSetting("sKEY_DPS_DiggingChangesMadeToSystemThatShouldBeBackedupFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        //------------------

        public void StoreDPOfficePassword(string DPOfficePasswordIncoming)
        {
            // Stores the text exactly as passed, with no first-time flag change.
            StoreSingleSetting("sKEY_DPS_DiggingDPOfficePasswordFileName", DPOfficePasswordIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public string ReadDPOfficePassword()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingDPOfficePasswordFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // The string cast throws for any other stored type, and the catch gives
                    // string.Empty. A missing key gives the same result.
                    return (string)objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        //-----------------

        public void StoreDPOfficeUsername(string DPOfficeUsernameIncoming)
        {
            // Stores the username text as given. Reads use the matching key below.
            StoreSingleSetting("sKEY_DPS_DiggingDPOfficeUsernameFileName", DPOfficeUsernameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public string ReadDPOfficeUsername()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingDPOfficeUsernameFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // Same cast-and-fallback rule as the password read: non-string or missing
                    // values give string.Empty.
                    return (string)objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }


        //------------------

        public void StoreTypeOfLaserReference(LaserReferenceType TypeOfLaserReferenceIncoming)
        {
            // The enum is stored as a plain int through Convert.ToInt32, not as a boxed enum.
            StoreSingleSetting("sKEY_DPS_DiggingTypeOfLaserReferenceFileName", Convert.ToInt32(TypeOfLaserReferenceIncoming), "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public LaserReferenceType ReadTypeOfLaserReference()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingTypeOfLaserReferenceFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // Unboxing the stored int straight to the enum works when the enum's
                    // underlying type is int. Any other stored type throws, and the method falls
                    // back to Manual, the same as a missing key.
                    return (LaserReferenceType)objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return LaserReferenceType.Manual;
                }
            }
            else
            {
                return LaserReferenceType.Manual;
            }
        }


        //-------------------------------------------

        public void StoreHighContrast(bool HighContrastIncoming)
        {
            StoreSingleSetting("sKEY_DPS_DiggingHighContrastFileName", HighContrastIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public bool ReadHighContrast()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingHighContrastFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // High contrast defaults to false for a missing key or a failed conversion.
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public void StoreCyrerexClient(bool cyrerexClientIncoming)
        {
            // The key literal differs from the method's name. Store and read must use this same
            // literal to find each other's value.
            StoreSingleSetting("sKEY_DPS_DiggingKuuraClientFileName", cyrerexClientIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public bool ReadCyrerexClient()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingKuuraClientFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // A missing or unconvertible value reads as false.
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        //-------------------------------------------

        public void StoreShowExcavatorIn3D(bool ShowExcavatorIn3DIncoming)
        {
            // Stored as a boxed bool with no first-time flag change.
            StoreSingleSetting("sKEY_DPS_DiggingShowExcavatorIn3DFileName", ShowExcavatorIn3DIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public bool ReadShowExcavatorIn3D()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingShowExcavatorIn3DFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // Unlike high contrast, this flag defaults to true, so the 3D view is on until
                    // false is stored.
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        //-------------------------------------------

        public void StoreLanguage(AvailableLanguages LanguageIncoming)
        {
            // The enum is stored boxed as itself, so the read below can unbox it straight back.
            // This key also ends in .txt but is passed as a setting name like the others.
            StoreSingleSetting("DiggingLanguage.txt", LanguageIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public AvailableLanguages ReadLanguage()
        {
            object objValue = new object();

            ReadSingleSetting("DiggingLanguage.txt", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // The unboxing cast accepts the boxed enum written by StoreLanguage. Any other
                    // stored type throws, and English is returned, the same as for a missing key.
                    return (AvailableLanguages)objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return AvailableLanguages.English;
                }
            }
            else
            {
                return AvailableLanguages.English;
            }
        }


        //-------------------------------------------

        public void StoreCountry(AvailableCountrys CountryIncoming)
        {
            // Stored as the boxed enum value, followed by clearing the first-time flag.
            StoreSingleSetting("sKEY_DPS_DiggingCountryFileName", CountryIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public AvailableCountrys ReadCountry()
        {
            object objValue = new object();

            ReadSingleSetting("sKEY_DPS_DiggingCountryFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // Falls back to AvailableCountrys.Other when the value is missing or of
                    // another type.
                    return (AvailableCountrys)objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return AvailableCountrys.Other;
                }
            }
            else
            {
                return AvailableCountrys.Other;
            }
        }


        //-------------------------------------------

        public void StoreUnhandledExceptions(string[][] UnhandledExceptionsIncoming)
        {
            // Replaces the whole stored jagged array. Callers that want to add entries must read,
            // extend and store the full array themselves.
            StoreSingleSetting("DiggingUnhandledExceptions.txt", UnhandledExceptionsIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            StoreFirstTimeEver(false);
        }

        public string[][] ReadUnhandledExceptions()
        {
            object objValue = new object();

            ReadSingleSetting("DiggingUnhandledExceptions.txt", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    // The cast succeeds only for a stored string[][]. Otherwise, or when the key
                    // is missing, an empty outer array with no rows is returned.
                    return (string[][])objValue;
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return new string[0][];
                }
            }
            else
            {
                return new string[0][];
            }
        }


        //-------------------------------------------

        public void StoreFirstTimeEver(bool FirstTimeEverIncoming)
        {
            // This is the only writer of the first-time key in this class. The many store methods
            // that call it always pass false, and it does not call itself, so there is no
            // recursion.
            StoreSingleSetting("DiggingFirstTimeEver.txt", FirstTimeEverIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public bool ReadFirstTimeEver()
        {
            object objValue = new object();

            // A missing key reads as false, so a store that was never written looks the same as
            // one whose flag was cleared. Only an explicit StoreFirstTimeEver(true) makes this
            // return true.
            ReadSingleSetting("DiggingFirstTimeEver.txt", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {
                try
                {
                    return GetBooleanFromObject(objValue);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly == true)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(ex.ToString());
                    }

                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool StoreLastBackHoeCurrent(string sBackHoeNameIncoming)
        {

            try
            {
                // The name is saved as given. The return value is this write's
                // bOperationSuccessful, and exceptions give false.
                StoreSingleSetting("sLastBackHoeCurrentFileName", sBackHoeNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public string ReadLastBackHoeCurrent()
        {

            object objValue = new object();

            try
            {
                // A missing key returns the sErrorEventTriggered sentinel rather than "" or null,
                // so callers compare against that sentinel. A non-string stored value throws on
                // the cast and also gives the sentinel.
                ReadSingleSetting("sLastBackHoeCurrentFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return ((string)objValue);
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }


        public string ReadLastWheelLoaderCurrent()
        {

            object objValue = new object();

            try
            {
                // Same sentinel rules as ReadLastBackHoeCurrent, under the wheel loader key that
                // StoreLastWheelLoaderCurrent writes.
                ReadSingleSetting("sLastWheelLoaderCurrentFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return ((string)objValue);
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }

        public string ReadLastDredgerCurrent()
        {
            object objValue = new object();

            try
            {
                // Reads the dredger name under its own key. A missing or non-string value gives
                // sErrorEventTriggered.
                ReadSingleSetting("sLastDredgerCurrentFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return ((string)objValue);
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }


        public string ReadLastHarvesterCurrent()
        {
            object objValue = new object();

            try
            {
                // The harvester key is read with the same cast-or-sentinel rule as the other
                // machine names.
                ReadSingleSetting("sLastHarvesterCurrentFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return ((string)objValue);
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }


        public string ReadLastDoserCurrent()
        {
            object objValue = new object();

            try
            {
                // The doser key is read with the same cast-or-sentinel rule as the other machine
                // names.
                ReadSingleSetting("sLastDoserCurrentFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return ((string)objValue);
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }


        public string ReadLastDrainPlowCurrent()
        {
            object objValue = new object();

            try
            {
                // The drain plow key follows the same pattern. The key literal must match
                // StoreLastDrainPlowCurrent exactly.
                ReadSingleSetting("sLastDrainPlowCurrentFileName", "ZalriVia_Settings.dat", ref objValue, ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return ((string)objValue);
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }


        public bool StoreLastWheelLoaderCurrent(string sWheelLoaderNameIncoming)
        {

            try
            {
                // Each machine kind keeps its own last-current key, so storing a wheel loader name
                // does not affect the back hoe or excavator entries.
                StoreSingleSetting("sLastWheelLoaderCurrentFileName", sWheelLoaderNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool StoreLastDredgerCurrent(string sDredgerNameIncoming)
        {
            try
            {
                // Writes the dredger name and returns this write's success flag. Exceptions give
                // false.
                StoreSingleSetting("sLastDredgerCurrentFileName", sDredgerNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool StoreLastHarvesterCurrent(string sHarvesterNameIncoming)
        {
            try
            {
                // Writes the harvester name under the key that ReadLastHarvesterCurrent reads.
                StoreSingleSetting("sLastHarvesterCurrentFileName", sHarvesterNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool StoreLastDoserCurrent(string sDoserNameIncoming)
        {
            try
            {
                // Writes the doser name under the key that ReadLastDoserCurrent reads.
                StoreSingleSetting("sLastDoserCurrentFileName", sDoserNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool StoreLastDrainPlowCurrent(string sDrainPlowNameIncoming)
        {
            try
            {
                // Writes the drain plow name under the key that ReadLastDrainPlowCurrent reads.
                StoreSingleSetting("sLastDrainPlowCurrentFileName", sDrainPlowNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool StoreLastExcavatorCurrent(string sExcavatorNameIncoming)
        {

            try
            {
                // Stores the excavator name under its own key, returning bOperationSuccessful from
                // this write or false when an exception is thrown.
                StoreSingleSetting("sLastExcavatorCurrentFileName", sExcavatorNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }
    }
}
