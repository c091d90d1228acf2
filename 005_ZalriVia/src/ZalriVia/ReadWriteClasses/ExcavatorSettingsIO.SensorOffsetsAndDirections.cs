using System;
using System.Linq;
using System.IO;

using ZalriVia.Business.Kinematics;
using TorlaLin;
using TorlaLin.ReadWriteClasses;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Splits the vector into three separate settings, one per component, stored under the
        /// sOffsetZAxisCompassRefPoint_X, _Y and _Z keys in the excavator's file;
        /// ReadOffsetCompassNewWay rebuilds the vector from the same keys. If the excavator name
        /// cannot be resolved, nothing is written and false is returned.
        /// </summary>
        public bool WriteOffsetCompass_NewWay(String sExcavatorNameIncoming, dVector3 fValueIncoming)
        {
            // Ref arguments must be definitely assigned before the call, so this starts empty and
            // GetExcavatorFileNameAndIDnumber fills it.
            String sExcavatorFileName_L = "";
            
            // The lookup also writes the shared iExcavatorIDnumber field, so code that reads that
            // field afterwards sees this excavator's ID.
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber( sExcavatorNameIncoming,
                                                                                        ref sExcavatorFileName_L,
                                                                                        ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // The three stores pass the same flag by ref and nothing is checked between them,
                // so a failed X store does not stop Y and Z from being written; the test below
                // sees the flag as the Z store left it.
                StoreSingleSetting(@"sOffsetZAxisCompassRefPoint_X.txt", fValueIncoming.X, sExcavatorFileName_L, ref bOperationSuccessful);
                StoreSingleSetting(@"sOffsetZAxisCompassRefPoint_Y.txt", fValueIncoming.Y, sExcavatorFileName_L, ref bOperationSuccessful);
                StoreSingleSetting(@"sOffsetZAxisCompassRefPoint_Z.txt", fValueIncoming.Z, sExcavatorFileName_L, ref bOperationSuccessful);
                
                if (ExcavatorSettingsIO.bOperationSuccessful)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads the X, Y and Z components written by WriteOffsetCompass_NewWay into a new
        /// dVector3. Every failure path returns a freshly constructed dVector3: an unknown
        /// excavator, a failed read, or a cast exception caught by the outer catch. A stored vector
        /// equal to that default therefore cannot be told apart from an error by the return value
        /// alone.
        /// </summary>
        public dVector3 ReadOffsetCompassNewWay(String sExcavatorNameIncoming)
        {
            // One holder is reused for all three reads; each ReadSingleSetting call replaces it
            // through ref before it is cast.
            object ObjectUsedMultipleTimes;
            String sExcavatorFileName_L;

            try
            {
                ObjectUsedMultipleTimes = new object();

                //get the excavator name
                sExcavatorFileName_L = "";
                ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    dVector3 pntReturn = new dVector3();
                    
                    ReadSingleSetting(@"sOffsetZAxisCompassRefPoint_X.txt", sExcavatorFileName_L, ref ObjectUsedMultipleTimes, ref bOperationSuccessful);
                    // A (double) cast on an object is an unboxing conversion, so the stored value
                    // must be a boxed double exactly; a boxed float or a string throws
                    // InvalidCastException, which the outer catch turns into the default vector.
                    pntReturn.X = (double) ObjectUsedMultipleTimes;
                    
                    ReadSingleSetting(@"sOffsetZAxisCompassRefPoint_Y.txt", sExcavatorFileName_L, ref ObjectUsedMultipleTimes, ref bOperationSuccessful);
                    pntReturn.Y = (double) ObjectUsedMultipleTimes;
                    
                    ReadSingleSetting(@"sOffsetZAxisCompassRefPoint_Z.txt", sExcavatorFileName_L, ref ObjectUsedMultipleTimes, ref bOperationSuccessful);
                    pntReturn.Z = (double) ObjectUsedMultipleTimes;

                    //return value
                    if (ExcavatorSettingsIO.bOperationSuccessful)
                    {
                        try { return pntReturn; }
                        catch (Exception ex)
                        {
                            string s2All = ex.ToString();
                            if (DebuggingToggler.bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                Console.WriteLine(ex.ToString());
                            }
                            return (new dVector3());
                        }
                    }
                    else
                    {
                        //error
                        return (new dVector3());
                    }
                }
                else 
                {
                    //error
                    return (new dVector3());
                }
            }
            catch
            {
                // Catches anything thrown above, including the three unboxing casts, and returns
                // the same default as the explicit error branches.
                return (new dVector3());
            }
        }
        // --------------------------------
        // GENERAL -  SERIAL NUMBERS

        // All sensors
        public bool DoesSensorAlreadyExistInSystem(string sSensorNameIncoming)
        {
            // Scans the installed-sensor name list in order and stops at the first match; an empty
            // list returns false. The other name checks in this file use ==, but this comparison
            // goes through UsefulBoolMethods.stringEqualLowerCase.
            bool bExists = false;
            for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
            {
                // Naive string comparison: caution!
                if (UsefulBoolMethods.stringEqualLowerCase(saVALUE_DPS_NameOfAllInstalledSensors[i], sSensorNameIncoming))
                {
                    if (DebuggingToggler.bDEBUG_DSEIS)
                    {
                        Console.WriteLine("\nDoesSensorAlreadyExistInSystem(): saVALUE_DPS_NameOfAllInstalledSensors[i] == sSensorNameIncoming = " + sSensorNameIncoming);
                    }
                        
                    bExists = true;
                    break;
                }
            }

            if (bExists == true)
            {
                if (DebuggingToggler.bDEBUG_DSEIS)
                {
                    Console.WriteLine("\nDoesSensorAlreadyExistInSystem(): SensorNameIncoming installed, returning 'true'.");
                }
                return true;
            }
            else
            {
                if (DebuggingToggler.bDEBUG_DSEIS)
                {
                    Console.WriteLine("\nDoesSensorAlreadyExistInSystem(): SensorNameIncoming NOT installed, returning 'false'.");
                }
                return false;
            }
        }
        /// <summary>
        /// Looks up a key of the form Sensors\&lt;name&gt; in the current excavator's hashtable
        /// field, the same prefix the per-sensor setting keys below use. It takes no excavator
        /// name, so it only answers for whichever table is loaded at the time. Any exception from
        /// the lookup is swallowed and reported as false.
        /// </summary>
        public bool DoesSensorAlreadyExistInExcavator(string sSensorNameIncoming)
        {
            try
            {
                if (hashtableForCurrentExvacator.Contains(@"Sensors\" + sSensorNameIncoming) == true)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                string s2All = ex.ToString();

                return false;
            }
        }
        // --------------------------------
        // SENSOR DIRECTION: OF WHOLE CHAIN

        public bool WriteSensorDirection(string sExcavatorNameIncoming, string sSensorNameIncoming, string sSensorDirectionIncoming)
        {
            // Stores a direction string under Sensors\<name>Direction.txt, but only for a standard
            // angle sensor or the pitch-roll-compass sensor; any other name returns false without
            // writing. Tilt sensor directions go to WriteTiltSensorDirection, which takes no
            // excavator name, so the excavator argument is not used for that sensor.
            string sExcavatorFileName_L = "";           //MUST BE INITIALIZED
            // The tilt sensor is handled separately.
            if (sSensorNameIncoming == this.TiltBucketSensorString)
                return WriteTiltSensorDirection(sSensorDirectionIncoming);

            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // The shared flag is reused here to mean "name is valid": it is cleared, set by
                // the loop or the compass check, and then used to decide whether to store.
                ExcavatorSettingsIO.bOperationSuccessful = false;

                // Loop through all possible angle sensors; trap for any make-believe types of sensors
                // This is a case-sensitive string comparison.
                string[] sStringNamesOfAllPossibleStandardAngleSensors = GetAllPossibleStandardAngleSensorNames();

                // The match is exact, so a name that differs only in letter case from a listed
                // sensor is rejected.
                foreach (string iSensorName in sStringNamesOfAllPossibleStandardAngleSensors)
                {
                    if (iSensorName == sSensorNameIncoming)
                    {
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                        break;
                    }
                }

                // The compass sensor is also allowed
                if (sSensorNameIncoming == sPitchRollCompassSensorString)
                    ExcavatorSettingsIO.bOperationSuccessful = true;


                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    //Set value
                    StoreSingleSetting(@"Sensors\" + sSensorNameIncoming + "Direction.txt", sSensorDirectionIncoming, sExcavatorFileName_L, ref ExcavatorSettingsIO.bOperationSuccessful);
                    if (ExcavatorSettingsIO.bOperationSuccessful)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Reads the direction saved by WriteSensorDirection, after the same name checks. An
        /// unknown excavator or a name outside the list returns sErrorEventTriggered. When the
        /// setting is missing, a default is written and returned, so the next read finds a stored
        /// value.
        /// </summary>
        public string ReadSensorDirection(string sExcavatorNameIncoming, string sSensorNameIncoming)
        {
            object oDircetionObject;
            String sExcavatorFileName_L;

            // The tilt sensor is handled separately.
            if (sSensorNameIncoming == this.TiltBucketSensorString)
                return this.ReadTiltSensorDirection();

            oDircetionObject = new object();
            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ExcavatorSettingsIO.bOperationSuccessful = false;

                //loop through all possible angle sensors
                //trap for any make-believe types of sensors
                // This is a case-sensitive string comparison.
                string[] sStringNamesOfAllPossibleStandardAngleSensors = GetAllPossibleStandardAngleSensorNames();
                
                foreach (string iSensorName in sStringNamesOfAllPossibleStandardAngleSensors)
                {
                    if (iSensorName == sSensorNameIncoming)
                    {
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                        break;
                    }
                }

                // The compass sensor is also allowed
                if (sSensorNameIncoming == sPitchRollCompassSensorString)
                    ExcavatorSettingsIO.bOperationSuccessful = true;

                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    // This key must match the one WriteSensorDirection builds,
                    // Sensors\<name>Direction.txt, so the two methods must change together.
                    ReadSingleSetting(@"Sensors\" + sSensorNameIncoming + "Direction.txt", sExcavatorFileName_L, ref oDircetionObject, ref ExcavatorSettingsIO.bOperationSuccessful);

                    if (ExcavatorSettingsIO.bOperationSuccessful)
                    {
                        try
                        {
                            // Anything ZalriVia_ConvertClass.ToString throws is logged when
                            // DebuggingToggler.bDEBUG_ExOnly is set and is returned as
                            // sErrorEventTriggered.
                            return ZalriVia_ConvertClass.ToString(oDircetionObject);
                        }
                        catch (Exception ex)
                        {
                            string s2All = ex.ToString();
                            if (DebuggingToggler.bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                Console.WriteLine(ex.ToString());
                            }
                            return sErrorEventTriggered;
                        }
                    }
                    else	//This situation will happen in the following circumstances:
                    {		//1) The program is being booted for the first time on a particular machine.
                            //2) A sensor has been changed since the last boot-up.

                        //If the value doesn't exist, we will write a default value. It will be corrected later.

                        //This section makes a critical assumption that one of the following 2 is true:
                        //      1) The boom has _always_ been correctly configured as being reverse side faced
                        //      2) In a newly set-up system, there will _always_ be a chance to change the setting _before_ any 'WaitingForOccupantWindowForm' 
                        //				is called, and prior to any blade height controll.
                        //Hence, we will be able to capture this disaster, prior to any calculations.

                        if (sSensorNameIncoming == this.BoomSensorString)
                        {
                            // The result of this write is not checked; the default is returned
                            // either way, and if the write failed, the next read takes this
                            // fallback again. The nested WriteSensorDirection call repeats the
                            // excavator lookup and name check and leaves its own result in the
                            // shared flag.
                            WriteSensorDirection(   sExcavatorNameIncoming, 
                                                    sSensorNameIncoming, 
                                                    this.SensorDirectionReverse);
                            return this.SensorDirectionReverse;
                        }

                        else
                        {
                            // Every sensor other than the boom, including the pitch-roll compass,
                            // defaults to SensorDirectionNormal.
                            WriteSensorDirection(   sExcavatorNameIncoming, 
                                                    sSensorNameIncoming, 
                                                    this.SensorDirectionNormal);
                            return this.SensorDirectionNormal;
                        }
                    }
                }
                else
                {
                    // Name of sensor <sSensorNameIncoming> is not a valid name of a standard angle sensor
                    return sErrorEventTriggered;
                }
            }
            else
            {
                // Excavator does not exist
                return sErrorEventTriggered;
            }
        }

        /// <summary>
        /// Reads the direction stored for the current bucket under Buckets\&lt;bucket
        /// key&gt;Direction.txt in the named excavator's file. The bucket comes from
        /// ReadCurrentBucket, and GetBucketKeyAndIDnumber writes the shared sKEY_BucketName and
        /// iBucketIDnumber fields that the key is built from. Every failure path returns
        /// SensorDirectionNormal rather than an error marker, including a stored value that is not
        /// a string.
        /// </summary>
        public string ReadBucketSensorDirection(string sExcavatorNameIncoming)
        {
            object ObjectUsedMultipleTimes;

            ObjectUsedMultipleTimes = new object(); 
            
            try
            {
                String sExcavatorFileName_L;

                //get the excavator name
                sExcavatorFileName_L = "";
                ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);

                // Neither lookup result is tested on its own; the flag is passed on to
                // ReadSingleSetting, and only its value after that read decides the fallback.
                ExcavatorSettingsIO.bOperationSuccessful = GetBucketKeyAndIDnumber(ReadCurrentBucket(), ref sKEY_BucketName, ref iBucketIDnumber);


                ReadSingleSetting(@"Buckets\" + sKEY_BucketName + "Direction.txt", sExcavatorFileName_L, ref ObjectUsedMultipleTimes, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful == false)   //This situation will happen if a new excavator/bucket setting has been put in place.
                    return this.SensorDirectionNormal;                                     //Or -note- if something has failed.

                // A (string) cast throws InvalidCastException for any non-string object, and the
                // catch below turns that into SensorDirectionNormal.
                return (string) ObjectUsedMultipleTimes;
            }
            catch
            {
                return this.SensorDirectionNormal;
            }

        }
        // --------------------------------
        // TILT BUCKET - SENSOR CALIBRATION

        /// <summary>
        /// Stores the tilt sensor calibration values of the current bucket, together with the arm and bucket sensor angles at calibration time.
        /// </summary>
        public bool WriteTiltSensorCalibrationValues(   float f_X_AxisCalibrationValue, 
                                                        float f_Y_AxisCalibrationValue,
                                                        float fArmSensorAngleWhenTiltCalib, 
                                                        float fBucketSensorAngleWhenTiltCalib)
        {
            //Pack Values
            string sExcavatorFileName_L = "";
            // The index order is the storage layout: X calibration, Y calibration, arm angle,
            // bucket angle. ReadTiltSensorCalibrationValues returns the stored array unchanged, so
            // both sides depend on this order.
            float[] fTiltSensorCalibrationValues = new float[4];

            fTiltSensorCalibrationValues[0] = f_X_AxisCalibrationValue;
            fTiltSensorCalibrationValues[1] = f_Y_AxisCalibrationValue;
            fTiltSensorCalibrationValues[2] = fArmSensorAngleWhenTiltCalib;
            fTiltSensorCalibrationValues[3] = fBucketSensorAngleWhenTiltCalib;

            // Pack File Name
            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(this.GetCurrentExcavatorName, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // Get the bucket name
                ExcavatorSettingsIO.bOperationSuccessful = GetBucketKeyAndIDnumber(ReadCurrentBucket(), ref sKEY_BucketName, ref iBucketIDnumber);

                // Set value
                StoreSingleSetting(@"Buckets\" + sKEY_BucketName + "sTiltSensorCalibrationValuesFileName.txt", fTiltSensorCalibrationValues, sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads the four-value array stored by WriteTiltSensorCalibrationValues for the current
        /// excavator and current bucket. The fallback array holds fErrorEventTriggered in all four
        /// slots, so callers detect a missing or failed read by comparing the elements with that
        /// value. On success the stored object is cast straight to float[] with no element
        /// conversion.
        /// </summary>
        public float[] ReadTiltSensorCalibrationValues()
        {
            object oTiltCalibrationObject;
            string sExcavatorFileName_L;
            float[] fTiltSensorCalibrationValues = new float[4];

            fTiltSensorCalibrationValues[0] = fErrorEventTriggered;        // f_X_AxisCalibrationValue
            fTiltSensorCalibrationValues[1] = fErrorEventTriggered;        // f_Y_AxisCalibrationValue

            fTiltSensorCalibrationValues[2] = fErrorEventTriggered;        // fArmSensorAngleWhenTiltCalib
            fTiltSensorCalibrationValues[3] = fErrorEventTriggered;        // fBucketSensorAngleWhenTiltCalib

            oTiltCalibrationObject = new object();
            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(GetCurrentExcavatorName, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // GetBucketKeyAndIDnumber fills the shared sKEY_BucketName field that the key
                // below is built from.
                ExcavatorSettingsIO.bOperationSuccessful = GetBucketKeyAndIDnumber(ReadCurrentBucket(), ref sKEY_BucketName, ref iBucketIDnumber);
                ExcavatorSettingsIO.bOperationSuccessful = GetBucketKeyAndIDnumber(ReadCurrentBucket(), ref sKEY_BucketName, ref iBucketIDnumber);


                // The key includes the bucket, so each bucket of an excavator keeps its own
                // calibration set; switching the current bucket changes which set is read.
                ReadSingleSetting(@"Buckets\" + sKEY_BucketName + "sTiltSensorCalibrationValuesFileName.txt", sExcavatorFileName_L, ref oTiltCalibrationObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful == false)   //This situation will happen if a new excavator/bucket setting has been put in place.
                    return fTiltSensorCalibrationValues;            // Or -note- if something has failed.
                else
                    return (float[])oTiltCalibrationObject;
            }
            else
                return fTiltSensorCalibrationValues;
        }

        // --------------------------------
        // PITCH OFFSET: OF WHOLE CHAIN

        public bool WritePitchOffset(string sExcavatorNameIncoming, float fPitchOffsetIncoming)
        {
            // Writes the offset together with a true "offset set" flag in one
            // StoreMultipleSettings call. The two arrays are matched by position, so the first key
            // gets true and the second gets the float. ReadBoolPitchOffsetSet reads that flag,
            // which lets callers tell a stored offset from one that was never written.
            string sExcavatorFileName_L = "";           //MUST BE INITIALIZED

            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // Set value
                object[] sStringNames = { "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt", "Sensors\\PitchRollCompassSensorPitchOffset.txt" };
                object[] sObjectNames = { true, fPitchOffsetIncoming };
                StoreMultipleSettings(sStringNames, sObjectNames, sExcavatorFileName_L, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns fErrorEventTriggered when the excavator is unknown, the value is missing or the
        /// conversion throws. The result is a plain float, so callers must compare it with that
        /// value to detect an error; ReadBoolPitchOffsetSet gives a separate yes/no answer.
        /// </summary>
        public float ReadPitchOffset(string sExcavatorNameIncoming)
        {
            object oPitchOffsetObject;
            string sExcavatorFileName_L;

            oPitchOffsetObject = new object();

            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ReadSingleSetting(@"Sensors\PitchRollCompassSensorPitchOffset.txt", sExcavatorFileName_L, ref oPitchOffsetObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    try
                    {
                        return ZalriVia_ConvertClass.ToSingle(oPitchOffsetObject);
                    }
                    catch (Exception ex)
                    {
                        string s2All = ex.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    //error
                    return fErrorEventTriggered;
                }
            }
            else
            {
                //error
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Reads the flag written alongside the pitch offset. False covers both "never set" and
        /// every failure, including an exception thrown by GetBooleanFromObject.
        /// </summary>
        public bool ReadBoolPitchOffsetSet(string sExcavatorNameIncoming)
        {
            object oPitchOffsetBoolObject;
            string sExcavatorFileName_L;

            oPitchOffsetBoolObject = new object();

            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ReadSingleSetting(@"Sensors\PitchRollCompassSensorBoolPitchOffsetSet.txt", sExcavatorFileName_L, ref oPitchOffsetBoolObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oPitchOffsetBoolObject);
                    }
                    catch (Exception ex)
                    {
                        string s2All = ex.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        return false;
                    }
                }
                else
                {
                    //error
                    return false;
                }
            }
            else
            {
                //error
                return false;
            }
        }

        // --------------------------------
        // ROLL OFFSET: OF WHOLE CHAIN

        public bool WriteRollOffset(string sExcavatorNameIncoming, float fRollOffsetIncoming)
        {
            // Same as WritePitchOffset but with the roll keys:
            // PitchRollCompassSensorBoolRollOffsetSet.txt gets true and
            // PitchRollCompassSensorRollOffset.txt gets the value, matched by position.
            string sExcavatorFileName_L = "";           //MUST BE INITIALIZED

            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // Set value
                object[] sStringNames = { "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt", "Sensors\\PitchRollCompassSensorRollOffset.txt" };
                object[] sObjectNames = { true, fRollOffsetIncoming };
                StoreMultipleSettings(sStringNames, sObjectNames, sExcavatorFileName_L, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same pattern as ReadPitchOffset, using the roll key; every failure returns
        /// fErrorEventTriggered, including a conversion exception.
        /// </summary>
        public float ReadRollOffset(string sExcavatorNameIncoming)
        {
            object oRollOffsetObject;
            string sExcavatorFileName_L;

            oRollOffsetObject = new object();

            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ReadSingleSetting(@"Sensors\PitchRollCompassSensorRollOffset.txt", sExcavatorFileName_L, ref oRollOffsetObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    try
                    {
                        return ZalriVia_ConvertClass.ToSingle(oRollOffsetObject);
                    }
                    catch (Exception ex)
                    {
                        string s2All = ex.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    //error
                    return fErrorEventTriggered;
                }
            }
            else
            {
                //error
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Roll counterpart of ReadBoolPitchOffsetSet; any failure reads as false, the same as an
        /// offset that was never written.
        /// </summary>
        public bool ReadBoolRollOffsetSet(string sExcavatorNameIncoming)
        {
            object oRollOffsetBoolObject;
            string sExcavatorFileName_L;

            oRollOffsetBoolObject = new object();

            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ReadSingleSetting(@"Sensors\PitchRollCompassSensorBoolRollOffsetSet.txt", sExcavatorFileName_L, ref oRollOffsetBoolObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oRollOffsetBoolObject);
                    }
                    catch (Exception ex)
                    {
                        string s2All = ex.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        return false;
                    }
                }
                else
                {
                    //error
                    return false;
                }
            }
            else
            {
                //error
                return false;
            }
        }

        // **********************
        // STANDARD ANGLE SENSOR: OFFSET

        /// <summary>
        /// Assume OTHER STANDARD ANGLE SENSORS: 'fStandardAngleSensorOffsetIncoming' is a delta put in to marry up "X/Y" calibration sensor readings to the information held in software.
        /// </summary>
        /// <param name="sExcavatorNameIncoming"></param>
        /// <param name="sSensorNameIncoming"></param>
        /// <param name="fStandardAngleSensorOffsetIncoming"></param>
        public bool WriteStandardAngleSensorOffset(String sExcavatorNameIncoming, string sSensorNameIncoming, float fStandardAngleSensorOffsetIncoming)
        {
            // A tilt sensor offset goes to WriteTiltSensorOffset before any logging or lookup. Any
            // other name must be in GetAllPossibleStandardAngleSensorNames; unlike the direction
            // methods, this method does not accept the pitch-roll-compass name. The offset is
            // stored together with a companion Calibrated flag set to true, in the same
            // StoreMultipleSettings call.
            string sExcavatorFileName_L = "";         	//MUST BE INITIALIZED
            int i;

            // The tilt sensor is handled separately.
            if (sSensorNameIncoming == this.TiltBucketSensorString)
                return WriteTiltSensorOffset(fStandardAngleSensorOffsetIncoming);



            if (DebuggingToggler.bDEBUG_StdSensVal)
            {
                Console.WriteLine("\nWriteStandardAngleSensorOffset() entered. sSensorNameIncoming = " + sSensorNameIncoming + ", offsetIncoming = " + fStandardAngleSensorOffsetIncoming);
            }


            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                // The flag is cleared so that it ends up true only if the loop below finds the
                // name.
                ExcavatorSettingsIO.bOperationSuccessful = false;

                // Loop through all possible angle sensors; trap for any make-believe types of sensors
                // This is a case-sensitive string comparison.
                string[] sStringNamesOfAllPossibleStandardAngleSensors =  GetAllPossibleStandardAngleSensorNames();
                
                for (i = 0; i < sStringNamesOfAllPossibleStandardAngleSensors.Length; i++)
                {
                    if (sStringNamesOfAllPossibleStandardAngleSensors[i] == sSensorNameIncoming)
                    {
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                        break;
                    }
                }

                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    // Set value
                    object[] sStringNames = { "Sensors\\" + sSensorNameIncoming + "Calibrated.txt", "Sensors\\" + sSensorNameIncoming + "Offset.txt" };
                    // Each position in this array is written to the key at the same position in
                    // sStringNames: Calibrated gets true and Offset gets the float.
                    object[] sObjectNames = { true, fStandardAngleSensorOffsetIncoming };
                    StoreMultipleSettings(sStringNames, sObjectNames, sExcavatorFileName_L, ref ExcavatorSettingsIO.bOperationSuccessful);
                    if (ExcavatorSettingsIO.bOperationSuccessful)
                    {
                        if (DebuggingToggler.bDEBUG_StdSensVal)
                        {
                            Console.WriteLine("\nWriteStandardAngleSensorOffset(): StoreMultipleSettings() successful");
                        }
                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG_StdSensVal)
                        {
                            Console.WriteLine("\nWriteStandardAngleSensorOffset(): StoreMultipleSettings() failed");
                        }
                        return false;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_StdSensVal)
                    {
                        Console.WriteLine("\nWriteStandardAngleSensorOffset(): 'sSensorNameIncoming' is not a valid type of sensor");
                    }
                    return false;
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG_StdSensVal)
                {
                    Console.WriteLine("\nWriteStandardAngleSensorOffset(): Excavator does not exist. Returning 'false'");
                }
                return false;
            }
        }


        /// <summary>
        /// Reads only the Offset key written by WriteStandardAngleSensorOffset; the companion
        /// Calibrated flag is not checked. A tilt sensor name is answered by ReadTiltSensorOffset,
        /// which ignores the excavator name. An unknown excavator, an invalid name, a missing value
        /// and a conversion failure all return fErrorEventTriggered, each with its own debug
        /// message when bDEBUG_StdSensVal is set.
        /// </summary>
        public float ReadStandardAngleSensorOffset(string sExcavatorNameIncoming, string sSensorNameIncoming)
        {
            object oStandardAngleSensorOffsetObject;
            String sExcavatorFileName_L;
            int i;

            oStandardAngleSensorOffsetObject = new object();
            if (DebuggingToggler.bDEBUG_StdSensVal)
            {
                Console.WriteLine("\nReadStandardAngleSensorOffset() entered. sSensorNameIncoming = " + sSensorNameIncoming);
            }

            // The tilt sensor is handled separately.
            if (sSensorNameIncoming == this.TiltBucketSensorString)
                return this.ReadTiltSensorOffset();

            //get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ExcavatorSettingsIO.bOperationSuccessful = false;

                //loop through all possible angle sensors
                //trap for any make-believe types of sensors
                // This is a case-sensitive string comparison.
                string[] sStringNamesOfAllPossibleStandardAngleSensors =  GetAllPossibleStandardAngleSensorNames();
                
                for (i = 0; i < sStringNamesOfAllPossibleStandardAngleSensors.Length; i++)
                {
                    if (sStringNamesOfAllPossibleStandardAngleSensors[i] == sSensorNameIncoming)
                    {
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                        break;
                    }
                }

                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    // This key must match the Offset key built in WriteStandardAngleSensorOffset,
                    // Sensors\<name>Offset.txt.
                    ReadSingleSetting(@"Sensors\" + sSensorNameIncoming + "Offset.txt", sExcavatorFileName_L, ref oStandardAngleSensorOffsetObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                    if (ExcavatorSettingsIO.bOperationSuccessful)
                    {
                        try
                        {
                            if (DebuggingToggler.bDEBUG_StdSensVal)
                            {
                                Console.WriteLine("\nReadStandardAngleSensorOffset() successful");
                            }
                            return ZalriVia_ConvertClass.ToSingle(oStandardAngleSensorOffsetObject);
                        }
                        catch (Exception ex)
                        {
                            string s2All = ex.ToString();
                            if (DebuggingToggler.bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                Console.WriteLine(ex.ToString());
                            }
                            return fErrorEventTriggered;
                        }
                    }
                    else
                    {
                        // This situation will happen if a new excavator/bucket setting has been put in place
                        // error
                        if (DebuggingToggler.bDEBUG_StdSensVal)
                        {
                            Console.WriteLine("\nReadStandardAngleSensorOffset(): Value does not exist");
                        }
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    //error
                    if (DebuggingToggler.bDEBUG_StdSensVal)
                    {
                        Console.WriteLine("\nReadStandardAngleSensorOffset(): 'sSensorNameIncoming' is not a valid type of sensor");
                    }
                    return fErrorEventTriggered;
                }
            }
            else
            {
                //error
                if (DebuggingToggler.bDEBUG_StdSensVal)
                {
                    Console.WriteLine("\nReadStandardAngleSensorOffset(): Excavator does not exist");
                }
                return fErrorEventTriggered;
            }
        }

        // **********************
        // SENSOR - ORIENTATION STUFF
        public bool WriteStandardAngleAdjustedBecauseOfSlewWheel(string sExcavatorNameIncoming, string sSensorNameIncoming, bool adjusted)
        {
            // Stores a per-sensor bool under
            // Sensors\<name>sStandardAngleAdjustedBecauseOfSlewWheel. Unlike the other keys it has
            // no .txt suffix, so the reader must use the identical string. The sensor name is not
            // checked against any list here.
            string sExcavatorFileName_L = "";         	//MUST BE INITIALIZED

            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                StoreSingleSetting(@"Sensors\" + sSensorNameIncoming + "sStandardAngleAdjustedBecauseOfSlewWheel", adjusted, sExcavatorFileName_L, ref ExcavatorSettingsIO.bOperationSuccessful);
                // The return value reflects only the excavator lookup; the result of the store is
                // left in the shared bOperationSuccessful flag.
                return true;
            }
            else
            {
                // Excavator does not exist
                return false;
            }
        }

        /// <summary>
        /// Returns the flag stored by WriteStandardAngleAdjustedBecauseOfSlewWheel, using the same
        /// key without a suffix. A missing value and an unknown excavator both return false, which
        /// looks the same as a stored false. GetBooleanFromObject is called outside any try, so an
        /// exception it throws reaches the caller.
        /// </summary>
        public bool ReadStandardAngleAdjustedBecauseOfSlewWheel(string sExcavatorNameIncoming, string sSensorNameIncoming)
        {
            object oStandardAngleAdjustedBecauseOfSlewWheelObject;
            string sExcavatorFileName_L;

            oStandardAngleAdjustedBecauseOfSlewWheelObject = new object();

            // Get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ReadSingleSetting(@"Sensors\" + sSensorNameIncoming + "sStandardAngleAdjustedBecauseOfSlewWheel", sExcavatorFileName_L, ref oStandardAngleAdjustedBecauseOfSlewWheelObject, ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                    return GetBooleanFromObject(oStandardAngleAdjustedBecauseOfSlewWheelObject);
                else
                {
                    // Value does not exist
                    // error
                    return false;
                }
            }
            else
            {
                //Excavator does not exist
                //error
                return false;
            }
        }
        // --------------------------------
        // SENSOR POSITION IN THE CHAIN

        public bool WriteSensorNumberXIsTypeOfSensorY(  String sExcavatorNameIncoming, 
                                                        string sSensorNameIncoming, 
                                                        Int32 iSensorIsNumberIncoming)
        {
            // Records which position in the sensor chain a sensor type occupies, as an Int32 under
            // Sensors\<name>SensorIsNumberXInTheChain.txt. Accepted names are the standard angle
            // sensors plus sPitchRollCompassSensorString and sPitchRollSensorString; the
            // pitch-roll checks run only if the list gave no match. The number itself is not
            // range-checked.
            string sExcavatorFileName_L = "";		//MUST BE INITIALIZED
            int i;

            // Get the excavator name
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ExcavatorSettingsIO.bOperationSuccessful = false;

                //loop through all possible angle sensors
                //trap for any make-believe types of sensors
                // This is a case-sensitive string comparison.
                // The tilt sensor is not included in this list because it is not a standard angle sensor.

                string[] sStandardAngleSensorNames = GetAllPossibleStandardAngleSensorNames();
                
                for (i = 0; i < sStandardAngleSensorNames.Length; i++)
                {
                    if (sStandardAngleSensorNames[i] == sSensorNameIncoming)
                    {
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                        break;
                    }
                }

                // The pitch-roll (compass) sensors are also allowed
                if (ExcavatorSettingsIO.bOperationSuccessful == false)
                {
                    if (sSensorNameIncoming == sPitchRollCompassSensorString)
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                    else if (sSensorNameIncoming == sPitchRollSensorString)
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                }

                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    // Set value
                    string sStringNamesOfAllPossibleStandardAngleSensors = @"Sensors\" + sSensorNameIncoming + "SensorIsNumberXInTheChain.txt"; 

                    // The local named like a list of sensor names holds only the single key string
                    // built just above.
                    StoreSingleSetting(sStringNamesOfAllPossibleStandardAngleSensors, iSensorIsNumberIncoming, sExcavatorFileName_L, ref ExcavatorSettingsIO.bOperationSuccessful);
                    if (ExcavatorSettingsIO.bOperationSuccessful)
                    {
                        return true;
                    }
                    else
                    {
                        // error
                        return false;
                    }
                }
                else
                {
                    // error
                    return false;
                }
            }
            else
            {
                // Excavator does not exist
                return false;
            }
        }

        /// <summary>
        /// Checks the name the same way as WriteSensorNumberXIsTypeOfSensorY, then converts the
        /// stored object with ZalriVia_ConvertClass.ToInt32. The ref parameter is assigned only
        /// after that conversion succeeds, so on every false return the caller's variable keeps its
        /// old value; for example, a caller that passes -1 still has -1 after a missing setting.
        /// </summary>
        public bool ReadSensorNumberXIsTypeOfSensorY(String sExcavatorNameIncoming, string sSensorNameIncoming, ref Int32 iSensorIsNumber)
        {
            object oSensorNumberLocationInChain;
            string sExcavatorFileName_L;
            int iSensorNumberOut;

            oSensorNumberLocationInChain = new object();

            // Get the excavator name
            sExcavatorFileName_L = "";
            ExcavatorSettingsIO.bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName_L, ref iExcavatorIDnumber);
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                ExcavatorSettingsIO.bOperationSuccessful = false;

                //loop through all possible angle sensors
                //trap for any make-believe types of sensors
                // This is a case-sensitive string comparison.
                string[] sStringNamesOfAllPossibleStandardAngleSensors =  GetAllPossibleStandardAngleSensorNames();

                for (int i = 0; i < sStringNamesOfAllPossibleStandardAngleSensors.Length; i++)
                {
                    if (sStringNamesOfAllPossibleStandardAngleSensors[i] == sSensorNameIncoming)
                    {
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                        break;
                    }
                }

                // The pitch-roll (compass) sensors are also allowed
                if (ExcavatorSettingsIO.bOperationSuccessful == false)
                {
                    if (sSensorNameIncoming == sPitchRollCompassSensorString)
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                    else if (sSensorNameIncoming == sPitchRollSensorString)
                        ExcavatorSettingsIO.bOperationSuccessful = true;
                }


                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    // Get value
                    ReadSingleSetting(@"Sensors\" + sSensorNameIncoming + "SensorIsNumberXInTheChain.txt", sExcavatorFileName_L, ref oSensorNumberLocationInChain, ref ExcavatorSettingsIO.bOperationSuccessful);
                    if (ExcavatorSettingsIO.bOperationSuccessful)
                    {
                        try
                        {
                            // Converting into a local first means the ref argument is written only
                            // after the conversion has succeeded.
                            iSensorNumberOut = ZalriVia_ConvertClass.ToInt32(oSensorNumberLocationInChain);
                            iSensorIsNumber = iSensorNumberOut;
                            return true;
                        }
                        catch (Exception ex)
                        {
                            string s2All = ex.ToString();
                            if (DebuggingToggler.bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                Console.WriteLine(ex.ToString());
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // error
                        return false;
                    }
                }
                else
                {
                    // error
                    return false;
                }
            }
            else
            {
                //Excavator does not exist
                //error
                return false;
            }
        }
        // --------------------------------
        // SET UP "APP INI" FILE VARIABLES TO SHOW WHICH SENSORS ARE INCLUDED

        public bool ReadCompassIncluded()
        {
            // Looks for the pitch-roll-compass name in the installed-sensor list using an exact ==
            // match, skipping null slots. Finding it is not enough: the method then returns
            // ReadUseCompass for the current excavator, so a compass that is installed but not
            // enabled gives false. It returns at the first match; no match or an empty list gives
            // false.
            for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
            {
                if (saVALUE_DPS_NameOfAllInstalledSensors[i] != null)
                {
                    if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollCompassSensorString)
                    {
                        // ReadUseCompass is asked about GetCurrentExcavatorName, so the answer
                        // depends on which excavator is current when this runs.
                        if (this.ReadUseCompass(this.GetCurrentExcavatorName) == true)
                        {
                            if (DebuggingToggler.bDEBUG_PRC)
                            {
                                Console.WriteLine("\nReadCompassIncluded(). ReadUseCompass() returns 'true' so returning 'true' ");
                            }
                            return true;
                        }
                        else
                        {
                            if (DebuggingToggler.bDEBUG_PRC)
                            {
                                Console.WriteLine("\nReadCompassIncluded(). ReadUseCompass() returns 'false' so returning 'false' ");
                            }
                            return false;
                        }
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_PRC)
                    {
                        Console.WriteLine("\nReadCompassIncluded(): saVALUE_DPS_NameOfAllInstalledSensors[" + i.ToString() + "] == null ");
                    }
                }   
            }
            if (DebuggingToggler.bDEBUG_PRC)
            {
                Console.WriteLine("\nReadCompassIncluded() returns 'false' ");
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as a non-null installed-sensor entry equals sTiltBucketSensorString
        /// exactly; unlike ReadCompassIncluded, no further per-excavator setting is checked.
        /// </summary>
        public bool ReadTiltSensorIncluded()
        {
            // Loop through chain and see if an sTiltBucketSensorString has been included
            for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
            {
                if (saVALUE_DPS_NameOfAllInstalledSensors[i] != null)
                {
                    if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sTiltBucketSensorString)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan as ReadTiltSensorIncluded, looking for sArmLaserSensorString; the match is
        /// exact, so an entry equal only to sArmSensorString does not count.
        /// </summary>
        public bool ReadLaserIncluded()
        {
            // Loop through chain and see if an sArmLaserSensorString has been included
            for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
            {
                if (saVALUE_DPS_NameOfAllInstalledSensors[i] != null)
                {
                    if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sArmLaserSensorString)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // --------------------------------
        // STORE - SENSOR SERIAL NUMBER
        // --------------------------------

        /// <summary>
        ///     Stores the 8-byte serial number of a sensor.
        /// </summary>
        /// <param name="sTypeOfSensor">"PitchRollCompassSensor", "PitchRollSensor", "BoomSensor", "ArmSensor", "ArticBoomSensor", "ArmLaserSensor", or "BucketSensor"</param>
        public bool StoreSensorSerialNumber(string sTypeOfSensor, byte[] SensorSerialNumberIncoming)
        {
            // Accepts exactly 8 bytes; any other length returns false, and a null array throws on
            // .Length, which the catch below turns into false. Short names are first mapped to
            // their full names. Bytes 6 and 7 of the caller's own array are then overwritten in
            // place with a value chosen by sensor type before storing, so the caller sees the
            // changed array after the call.
            try
            {
                // Validate (byte) incoming serial number
                if (SensorSerialNumberIncoming.Length == 8)
                {
                    // Short-hand name
                    if (sTypeOfSensor == sPitchRollSensorString)
                        sTypeOfSensor = sPitchRollCompassSensorString;

                    // The type tests below see the mapped name, so a type passed as
                    // sPitchRollSensorString or sArmSensorString gets the bytes of its mapped full
                    // name.
                    if (sTypeOfSensor == sArmSensorString)
                        sTypeOfSensor = sArmLaserSensorString;


                    if (sTypeOfSensor == sBoomSensorString)
                    {
                        // Worked example: for the boom sensor, an incoming {a,b,c,d,e,f,g,h} is
                        // stored as {a,b,c,d,e,f,1,1}. A type that matches none of these tests
                        // keeps its last two bytes unchanged.
                        SensorSerialNumberIncoming[6] = 1;
                        SensorSerialNumberIncoming[7] = 1;
                    }

                    if (sTypeOfSensor == sPitchRollSensorString || sTypeOfSensor == sPitchRollCompassSensorString)
                    {
                        SensorSerialNumberIncoming[6] = 2;
                        SensorSerialNumberIncoming[7] = 2;
                    }

                    if (sTypeOfSensor == sArticBoomSensorString)
                    {
                        SensorSerialNumberIncoming[6] = 3;
                        SensorSerialNumberIncoming[7] = 3;
                    }

                    if (sTypeOfSensor == sArmSensorString || sTypeOfSensor == sArmLaserSensorString)
                    {
                        SensorSerialNumberIncoming[6] = 4;
                        SensorSerialNumberIncoming[7] = 4;
                    }

                    if (sTypeOfSensor == sBucketSensorString)
                    {
                        SensorSerialNumberIncoming[6] = 5;
                        SensorSerialNumberIncoming[7] = 5;
                    }

                    // Serial numbers go to the fixed "ZalriVia_Settings.dat" file under
                    // "\ZalriVia\", not to a per-excavator file. They are therefore shared by all
                    // excavators.
                    string sArticulatedDrivingPath = @"\ZalriVia\" + sTypeOfSensor + "SerialNumber.txt";


                    // -------------------

                    // Write value
                    StoreSingleSetting(@sArticulatedDrivingPath, SensorSerialNumberIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
                    if (ExcavatorSettingsIO.bOperationSuccessful)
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
                    if (DebuggingToggler.bDEBUG_SN)
                    {
                        Console.WriteLine("StoreSensorSerialNumber(): Exception. Incoming serial number is NOT 8 bytes. Returning 'false'.");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                string s2All = ex.ToString();
                if (DebuggingToggler.bDEBUG_SN)
                {
                    Console.WriteLine("StoreSensorSerialNumber(): Exception");
                    Console.WriteLine(ex.ToString());
                }
                return false;
            }
        }


        /// <summary>
        /// Deletes serial number from the standard location.
        /// </summary>
        public bool DeleteSensorSerialNumber(String sTypeOfSensor)
        {
            // Short-hand name
            if (sTypeOfSensor == sPitchRollSensorString)
                sTypeOfSensor = sPitchRollCompassSensorString;

            if (sTypeOfSensor == sArmSensorString)
                sTypeOfSensor = sArmLaserSensorString;

            // A
            string sArticulatedDrivingPath = @"\ZalriVia\" + sTypeOfSensor + "SerialNumber.txt";
            // Deletion is done by storing null under both serial-number keys, the byte form and
            // the _AsString form, so one call clears what either StoreSensorSerialNumber overload
            // wrote.
            StoreSingleSetting(@sArticulatedDrivingPath, null, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);

            // B
            string sArticulatedDrivingPath2 = @"\ZalriVia\" + sTypeOfSensor + "SerialNumber_AsString.txt";
            // Both stores write into the same flag, so the result below is the flag as this second
            // store leaves it.
            StoreSingleSetting(@sArticulatedDrivingPath2, null, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);


            // Success?
            if (ExcavatorSettingsIO.bOperationSuccessful)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///     Stores the serial number of a sensor as a string.
        /// </summary>
        /// <param name="sTypeOfSensor">"PitchRollCompassSensor", "PitchRollSensor", "BoomSensor", "ArmSensor", "ArticBoomSensor", "ArmLaserSensor", or "BucketSensor"</param>
        public bool StoreSensorSerialNumber(string sTypeOfSensor, string SensorSerialNumberIncoming)
        {
            // Stores the text form under its own <type>SerialNumber_AsString.txt key, so it sits
            // alongside the 8-byte form stored by the other overload; no length or format check is
            // applied. The same short-name mapping applies, so sPitchRollSensorString and
            // sPitchRollCompassSensorString share one entry, as do sArmSensorString and
            // sArmLaserSensorString.
            try
            {
                // Short-hand name
                if (sTypeOfSensor == sPitchRollSensorString)
                    sTypeOfSensor = sPitchRollCompassSensorString;

                if (sTypeOfSensor == sArmSensorString)
                    sTypeOfSensor = sArmLaserSensorString;

                // The key starts with \ZalriVia\ rather than a per-excavator folder, like the
                // byte-form key, and DeleteSensorSerialNumber builds the same two names.
                string sArticulatedDrivingPath = @"\ZalriVia\" + sTypeOfSensor + "SerialNumber_AsString.txt";


                // -------------------

                // Write value
                StoreSingleSetting(@sArticulatedDrivingPath, SensorSerialNumberIncoming, "ZalriVia_Settings.dat", ref ExcavatorSettingsIO.bOperationSuccessful);
                if (ExcavatorSettingsIO.bOperationSuccessful)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                string s2All = ex.ToString();
                if (DebuggingToggler.bDEBUG_SN)
                {
                    Console.WriteLine("StoreSensorSerialNumber(): Exception");
                    Console.WriteLine(ex.ToString());
                }
                return false;
            }

        }
    }
}
