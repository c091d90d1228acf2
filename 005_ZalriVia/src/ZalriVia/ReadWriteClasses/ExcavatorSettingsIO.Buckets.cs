/*
 * Manages per-bucket settings for the excavator whose settings file is named in
 * sVALUE_DPS_CurrentExcavatorFileName, plus a few per-excavator bucket values. Buckets live in the
 * slot array saVALUE_NameAndNumberOfAllBuckets: slot index i gives a bucket the key BucketNr(i+1),
 * and each per-bucket setting is stored under "Buckets\\" plus that key plus a suffix, so lookups
 * run name, then slot, then key, then setting. Most methods first call GetBucketKeyAndIDnumber,
 * which fills the instance fields sKEY_BucketName and iBucketIDnumber, then build keys from them
 * for the Store, Read and Delete setting helpers. The static flag bOperationSuccessful is shared
 * by all instances and overwritten at each step, so a result reflects only the latest step. Most
 * readers map failure to a fallback value.
 */
using System;

using TorlaLin;
using TorlaLin.ReadWriteClasses;


namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Claims the first empty slot, derives its key, and writes the name, three lengths and
        /// three calibration values together with the updated slot array in one
        /// StoreMultipleSettings call. Returns false when no slot is empty or when the store
        /// reports failure. The slot array must already be allocated; NumberOfBuckets allocates 20
        /// empty slots when it is null.
        /// </summary>
        public bool CreateNewBucket(string sBucketNameIncoming, 
            string sWebLengthIncoming,
            string sBuFrontLengthIncoming,
            string sBuWidthLengthIncoming,
            bool bBucketCalibrationBoolIncoming,
            float fBucketCalibration_BucketAngleIncoming,
            float fBucketCalibration_ArmAngleIncoming){

            // Each length is turned into a float, passed through
            // Return_Meter_From_All_MeasUnit_Before_Storage and turned back into text, so the
            // stored string is the converted value, not the caller's input. ReadWebLength applies
            // Return_Right_MeasUnit on the way back.
            sWebLengthIncoming = this.Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sWebLengthIncoming)).ToString();
            sBuFrontLengthIncoming = this.Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBuFrontLengthIncoming)).ToString();
            sBuWidthLengthIncoming = this.Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBuWidthLengthIncoming)).ToString();

            // The shared flag doubles as the loop's found marker: it stays false only if no slot
            // is null.
            ExcavatorSettingsIO.bOperationSuccessful = false;

            // First fit: with slots ["A", null, "C", ...] the loop stops at index 1, so gaps left
            // by DeleteBucket are filled before any later slot.
            for (int iBucketNumber = 0; iBucketNumber < this.saVALUE_NameAndNumberOfAllBuckets.Length; iBucketNumber++)
            {
                if (this.saVALUE_NameAndNumberOfAllBuckets[iBucketNumber] == null)
                {
                    this.iBucketIDnumber = iBucketNumber;
                    ExcavatorSettingsIO.bOperationSuccessful = true;
                    break;
                }
            }

            // From here iBucketIDnumber holds the free slot, and every key built below is derived
            // from it.
            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                //Create Key
                switch (this.iBucketIDnumber)
                {
                    // Slot index i maps to key BucketNr(i+1). For example, index 1 gives
                    // "BucketNr2" and so setting keys like "Buckets\\BucketNr2WebLength.txt".
                    // Indexes 0 to 19 each get their own key, and any other index falls to the
                    // default.
                    case 0 :
                        this.sKEY_BucketName = "BucketNr1";
                        break; 
                    case 1 :
                        this.sKEY_BucketName = "BucketNr2";
                        break; 
                    case 2 :
                        this.sKEY_BucketName = "BucketNr3";
                        break; 
                    case 3 :
                        this.sKEY_BucketName = "BucketNr4";
                        break; 
                    case 4 :
                        this.sKEY_BucketName = "BucketNr5";
                        break; 
                    case 5 :
                        this.sKEY_BucketName = "BucketNr6";
                        break; 
                    case 6 :
                        this.sKEY_BucketName = "BucketNr7";
                       break; 
                    case 7 :
                        this.sKEY_BucketName = "BucketNr8";
                        break; 
                    case 8 :
                        this.sKEY_BucketName = "BucketNr9";
                        break; 
                    case 9 :
                        this.sKEY_BucketName = "BucketNr10";
                        break; 
                    case 10 :
                        this.sKEY_BucketName = "BucketNr11";
                        break; 
                    case 11 :
                        this.sKEY_BucketName = "BucketNr12";
                        break; 
                    case 12 :
                        this.sKEY_BucketName = "BucketNr13";
                        break; 
                    case 13 :
                        this.sKEY_BucketName = "BucketNr14";
                        break; 
                    case 14 :
                        this.sKEY_BucketName = "BucketNr15";
                        break; 
                    case 15 :
                        this.sKEY_BucketName = "BucketNr16";
                        break; 
                    case 16 :
                        this.sKEY_BucketName = "BucketNr17";
                        break; 
                    case 17 :
                        this.sKEY_BucketName = "BucketNr18";
                        break; 
                    case 18 :
                        this.sKEY_BucketName = "BucketNr19";
                        break; 
                    case 19 :
                        this.sKEY_BucketName = "BucketNr20";
                        break; 
                    default:
                        this.sKEY_BucketName = "BucketNr20";
                        break;
                }

                // Console tracing like this is gated by DebuggingToggler.bDEBUG and does not
                // affect the result.
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nCreateNewBucket(): Available key found.");}

                //Create available key and store attributes together with the array of all buckets
                object[] saKeyName  = { "Buckets\\" + this.sKEY_BucketName,
                                          "Buckets\\" + this.sKEY_BucketName + "WebLength.txt",
                                          "Buckets\\" + this.sKEY_BucketName + "BuFrontLength.txt",
                                          "Buckets\\" + this.sKEY_BucketName + "BuWidthLength.txt",
                                          "Buckets\\" + this.sKEY_BucketName + "BucketCalibratedBool.txt",
                                          "Buckets\\" + this.sKEY_BucketName + "BucketCalibrationBucketSensorAngle.txt",
                                          "Buckets\\" + this.sKEY_BucketName + "BucketCalibrationArmSensorAngle.txt",
                                          HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets};

                // Values pair with saKeyName by position, so both arrays must keep the same order
                // and length of eight entries. The name goes under the bare key. The calibration
                // flag and angles are stored as bool and float objects rather than strings. The
                // last entry is the whole slot array.
                object[] objValueArray = {   sBucketNameIncoming,
                                               sWebLengthIncoming,
                                               sBuFrontLengthIncoming,
                                               sBuWidthLengthIncoming,
                                               bBucketCalibrationBoolIncoming,
                                               fBucketCalibration_BucketAngleIncoming,
                                               fBucketCalibration_ArmAngleIncoming,
                                               this.saVALUE_NameAndNumberOfAllBuckets
                };

                // This runs after objValueArray is built but before the store. The last value
                // entry is the same array object, so this write is visible through it when
                // StoreMultipleSettings runs.
                this.saVALUE_NameAndNumberOfAllBuckets[this.iBucketIDnumber] = sBucketNameIncoming;

                //Storing bucket and the new array with buckets, overwriting the old
                this.StoreMultipleSettings(    saKeyName, 
                                               objValueArray, 
                                               this.sVALUE_DPS_CurrentExcavatorFileName,
                                               ref ExcavatorSettingsIO.bOperationSuccessful);

                //lastly, evaluate if bucket was successfully stored and return
                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    if (ExcavatorSettingsIO.bOperationSuccessful == true)
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nCreateNewBucket(): Bucket successfully stored. Returning 'true'.");}

                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nCreateNewBucket(): Storing bucket failed. Returning 'false'.");}
                        
                        return false;
                    }
                }
                else
                {
                    // Reached when the store call left the flag false.
                    return false;
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nCreateNewBucket(): No available keys were found. Exception. Returning 'false'");}
                
                // No null slot was found, so every slot already holds a name.
                return false;
            }
        }

        /// <summary>
        /// Records which bucket is selected for the current excavator. The write happens only when
        /// GetBucketKeyAndIDnumber returns true for the name. What is stored under
        /// "Buckets\\CurrentBucket.txt" is the bucket name itself, not its BucketNr key. The lookup
        /// also overwrites sKEY_BucketName and iBucketIDnumber as a side effect.
        /// </summary>
        public bool StoreCurrentBucket(string sBucketNameIncoming)
        {
            //This method takes the bucket name, fetches corresponding fileName for excavator and stores it in current excavator file
            
            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                //store bucket name in current excavator 
                this.StoreSingleSetting("Buckets\\CurrentBucket.txt", sBucketNameIncoming, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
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
                //Exception error has occured within called method, must be taken care of there.
                return false;
            }
        }

        /// <summary>
        /// Reads the selected bucket name from the current excavator's file, with three outcomes.
        /// It returns null when the read step reports failure, sErrorEventTriggered when converting
        /// the stored object to a string throws, and otherwise the name. Callers have to check for
        /// both null and the error constant.
        /// </summary>
        public string ReadCurrentBucket()
        {
            // The new object only satisfies definite assignment for the ref argument; the value
            // used is whatever ReadSingleSetting leaves in it.
            object objTemp = new object();

            this.ReadSingleSetting("Buckets\\CurrentBucket.txt", this.sVALUE_DPS_CurrentExcavatorFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);
            string sReturnValue;
             
            if(ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                if(DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nReadCurrentBucket(): ReadSingleSetting() successful.");}

                try
                {
                    //returns bucket name
                    sReturnValue = ZalriVia_ConvertClass.ToString(objTemp);
                }
                catch(Exception GenEx)
                {
                    if(DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nReadCurrentBucket(): Error casting value.");
                        System.Console.WriteLine(GenEx.ToString());}

                    GenEx.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(GenEx.ToString());
                    }

                    // The error constant stands in for a name, so a caller can tell a conversion
                    // failure from the null of a failed read.
                    sReturnValue = ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            else
            {
                if(DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nReadCurrentBucket(): ReadSingleSetting() failed => No bucket exists. Returning 'null'.");}

                return null;
            }

            return sReturnValue;
        }

 
        /// <summary>
        /// Works like ReadCurrentBucket() but for a named excavator: that excavator's file name is
        /// looked up first and used in place of sVALUE_DPS_CurrentExcavatorFileName. The lookup
        /// also overwrites the instance field iExcavatorIDnumber.
        /// </summary>
        public string ReadCurrentBucket(string sExcavatorNameIncoming)
        {
            object objTemp = new object();
            // Stays empty until the excavator lookup fills it through the ref parameter.
            string sFileName = "";
            
            ExcavatorSettingsIO.bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref this.iExcavatorIDnumber);

            // The read runs whether or not the lookup succeeded. The flag handed to it holds the
            // lookup's result.
            this.ReadSingleSetting("Buckets\\CurrentBucket.txt", sFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);
            string sReturnValue;
             
            if(ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                if(DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nReadCurrentBucket(): ReadSingleSetting() successful.");}

                try
                {
                    //returns bucket name
                    sReturnValue = ZalriVia_ConvertClass.ToString(objTemp);
                }
                catch(Exception GenEx)
                {
                    if(DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nReadCurrentBucket(): Error casting value.");
                        System.Console.WriteLine(GenEx.ToString());}

                    GenEx.ToString();

                    if (DebuggingToggler.bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                        Console.WriteLine(GenEx.ToString());
                    }

                    sReturnValue = ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            else
            {
                if(DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nReadCurrentBucket(): ReadSingleSetting() failed => No bucket exists. Returning 'null'.");}

                return null;
            }

            return sReturnValue;
        }
        
        /// <summary>
        /// Fills installedBuckets with the non-null slot names in slot order, sized to
        /// NumberOfBuckets, and returns whether any was found. For example, slots ["A", null, "C",
        /// null, ...] give a count of 2 and the array ["A", "C"], because empty slots are skipped
        /// and leave no gaps. With no buckets, the ref gets a zero-length array and the method
        /// returns false.
        /// </summary>
        public bool GetAllBucketNames(ref string[] installedBuckets)
        {
            try
            {
                // Called first because it allocates the slot array when it is null, so the loop
                // below can read its Length.
                int iNumberOfBuckets = this.NumberOfBuckets();

                if (iNumberOfBuckets == 0)
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nGetAllBucketNames(): NumberOfBuckets() returns 0. Setting ref to 'null' and returning 'false'");}

                    // A zero-length array rather than null lets callers loop over the result
                    // without a null check.
                    installedBuckets = new string[0];
                    return false;
                }
                else
                {
                    installedBuckets = new string[iNumberOfBuckets];

                    // Reset because the static flag still holds whatever an earlier call left in
                    // it.
                    ExcavatorSettingsIO.bOperationSuccessful = false;

                    // Write position in installedBuckets. It advances only on a non-null slot, so
                    // names are packed from index 0 and the last index written is iNumberOfBuckets
                    // - 1.
                    int iInstalledBucketsPointer = 0;

                    for (int ii = 0; ii < this.saVALUE_NameAndNumberOfAllBuckets.Length; ii++)
                    {
                        if (this.saVALUE_NameAndNumberOfAllBuckets[ii] != null)
                        {
                            installedBuckets[iInstalledBucketsPointer] = this.saVALUE_NameAndNumberOfAllBuckets[ii];
                            iInstalledBucketsPointer++;

                            // Set on each hit; it stays false only if every slot is null.
                            ExcavatorSettingsIO.bOperationSuccessful = true;
                        }
                    }

                    if (ExcavatorSettingsIO.bOperationSuccessful == true)
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nGetAllBucketNames() completed successfully.");}

                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nGetAllBucketNames() failed. No elements in 'saVALUE_NameAndNumberOfAllBuckets' unlike null found.");}
                        
                        return false;
                    }
                }
            }
            catch(Exception GenEx)
            {
                if(DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nGetAllBucketNames(): Exception.");
                    System.Console.WriteLine(GenEx.ToString());}

                GenEx.ToString();
                // Any exception becomes a false result, and installedBuckets keeps whatever it
                // held when the exception was thrown.
                return false;
            }
        }
        
        /// <summary>
        /// Counts the occupied slots. When the slot array is null, it allocates 20 empty slots and
        /// returns 0, which gives CreateNewBucket and the other slot scans an array to index into.
        /// The 20 slots line up with the 20 distinct keys BucketNr1 to BucketNr20.
        /// </summary>
        public int NumberOfBuckets()
        {
            if (this.saVALUE_NameAndNumberOfAllBuckets == null)
            {
                this.saVALUE_NameAndNumberOfAllBuckets = new string[20];
                return 0;
            }    
            else
            {
                int iNumber = 0;

                for (int ii = 0; ii < this.saVALUE_NameAndNumberOfAllBuckets.Length; ii++)
                {
                    if (this.saVALUE_NameAndNumberOfAllBuckets[ii] != null)
                    {
                        iNumber++;
                    }
                }

                return iNumber;
            }
        }
        
        /// <summary>
        /// Removes a bucket with two stores. First it deletes its seven per-bucket keys, which are
        /// the name key plus the six value keys CreateNewBucket writes. Then it stores the slot
        /// array again with that slot set to null, so the freed slot, and with it the same BucketNr
        /// key, can be reused by CreateNewBucket.
        /// </summary>
        public bool DeleteBucket(string sBucketNameIncoming)
        {
            //Get bucket filename

            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);
            
            // Keys are built only after the lookup has set sKEY_BucketName for this bucket.
            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                string[] saFile =  { "Buckets\\" + this.sKEY_BucketName, 
                                       "Buckets\\" + this.sKEY_BucketName + "WebLength.txt",
                                       "Buckets\\" + this.sKEY_BucketName + "BuFrontLength.txt",
                                       "Buckets\\" + this.sKEY_BucketName + "BuWidthLength.txt", 
                                       "Buckets\\" + this.sKEY_BucketName + "BucketCalibratedBool.txt",
                                       "Buckets\\" + this.sKEY_BucketName + "BucketCalibrationBucketSensorAngle.txt",
                                       "Buckets\\" + this.sKEY_BucketName + "BucketCalibrationArmSensorAngle.txt"};

                //delete txt-fileName
                this.DeleteMultipleSettings(saFile, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                // The slot array is changed only after the delete succeeds, so a failed delete
                // leaves the bucket listed and its slot unavailable to CreateNewBucket.
                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    //delete id and name from array
                    this.saVALUE_NameAndNumberOfAllBuckets[this.iBucketIDnumber] = null;

                    //store 
                    this.StoreSingleSetting(HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets, this.saVALUE_NameAndNumberOfAllBuckets, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                    if (ExcavatorSettingsIO.bOperationSuccessful == true)
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nDeleteBucket() successful. Returning 'true'.");}

                        return true;
                    }
                    else
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nDeleteBucket() failed to update 'saVALUE_NameAndNumberOfAllBuckets'. Returning 'false'.");}
                        
                        return false;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nDeleteBucket() failed. Returning 'false'.");}
                    
                    return false;        
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nDeleteBucket():  Excavator does not exist. Returning 'false'.");}

                return false;
            }
        }

        /// <summary>
        /// Renames a bucket in place: the slot index, and so the BucketNr key, stays the same, and
        /// only the name under the bare key and the slot array entry change. Every per-bucket
        /// setting therefore stays attached to the bucket. For example, renaming "A" in slot 2
        /// leaves its values under "Buckets\\BucketNr3..." keys.
        /// </summary>
        public bool ChangeBucketName(string sCurrentBucketName, string sNewBucketName)
        {
            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sCurrentBucketName, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.saVALUE_NameAndNumberOfAllBuckets[this.iBucketIDnumber] = sNewBucketName;
                
                // Keys and values pair by position: the slot array goes to the list key, and the
                // new name goes to the bucket's bare key.
                string[] saKeys = {HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets, "Buckets\\" + this.sKEY_BucketName};
                object[] objValues = {this.saVALUE_NameAndNumberOfAllBuckets, sNewBucketName};

                this.StoreMultipleSettings(saKeys, objValues, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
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
        /// Gathers the current names with GetAllBucketNames and returns what
        /// UsefulBoolMethods.stringEqualLowerCase reports for that list and the candidate name. The
        /// gathering call's return value is not checked; with no buckets, the array passed on is
        /// empty.
        /// </summary>
        public bool DoesBucketAlreadyExist(string sBucketNameIncoming)
        {
            //this method is meant for asking the user so that no more than one bucket with a given name exists

            string[] saBucketNames = new string[0];
            
            this.GetAllBucketNames(ref saBucketNames);

            return UsefulBoolMethods.stringEqualLowerCase(saBucketNames, sBucketNameIncoming);
        }


        #region GnnsBucket

        /// <summary>
        /// Overwrites one bucket's web length. The string is converted before the bucket lookup, so
        /// the conversion runs even for an unknown bucket, but only a successful lookup leads to
        /// the store.
        /// </summary>
        public bool WriteWebLength(string sBucketNameIncoming, string sWebLengthIncoming)
        {
            if (DebuggingToggler.bDEBUG)
            {System.Console.WriteLine("\nWriteWebLength(): sWebLengthIncoming =" + sWebLengthIncoming);}

            sWebLengthIncoming = this.Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sWebLengthIncoming)).ToString();

            // Resolving the name sets sKEY_BucketName, from which the key is built. Storing
            // without this lookup would reuse whatever bucket the previous call left in the field.
            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.StoreSingleSetting("Buckets\\" + this.sKEY_BucketName + "WebLength.txt", sWebLengthIncoming, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nWriteWebLength(): Completed successfully. Returning 'true'.");}

                    return true;
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nWriteWebLength(): Failed to store. Returning 'false'.");}
                    
                    return false;        
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nWriteWebLength(): Bucket does not exist. Returning 'false'.");}
                
                return false;
            }
        }

        /// <summary>
        /// Returns the bucket's web length passed through Return_Right_MeasUnit, the read-side
        /// counterpart of the conversion used in CreateNewBucket and WriteWebLength. It returns
        /// fErrorEventTriggered when the lookup fails, the read fails or the stored object cannot
        /// be converted to float. Callers must compare against that constant rather than expect an
        /// exception.
        /// </summary>
        public float ReadWebLength(string sBucketNameIncoming)
        {
            object objTemp = new object();

            if (DebuggingToggler.bDEBUG_IO_Bug_2010_11_25)
                Console.WriteLine("\nReadWebLength() calls GetBucketKeyAndIDnumber() with sBucketNameIncoming = " + sBucketNameIncoming);

            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            float fReturnValue;
            
            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                // Extra tracing under a dedicated debug flag. It prints the key fields after
                // GetBucketKeyAndIDnumber has set them, along with the file name the read will
                // use.
                if (DebuggingToggler.bDEBUG_IO_Bug_2010_11_25)
                {
                    Console.WriteLine("\nReadWebLength(): GetBucketKeyAndIDnumber() returned sKEY_BucketName = " + sKEY_BucketName);
                    Console.WriteLine("\nReadWebLength(): GetBucketKeyAndIDnumber() returned iBucketIDnumber = " + iBucketIDnumber.ToString());
                    Console.WriteLine("\nReadWebLength(): sVALUE_DPS_CurrentExcavatorFileName = " + sVALUE_DPS_CurrentExcavatorFileName);
                }

                this.ReadSingleSetting("Buckets\\" + this.sKEY_BucketName + "WebLength.txt", this.sVALUE_DPS_CurrentExcavatorFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    try
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nReadWebLength(): Completed successfully. Returning = " + ZalriVia_ConvertClass.ToString(objTemp));}

                        // The conversion sits inside the try, so a stored value that ToSingle
                        // rejects by throwing yields fErrorEventTriggered.
                        fReturnValue = this.Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objTemp));
                    }
                    catch (Exception GenEx)
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nReadWebLength(): Failed while casting return value. Returning 'false'.");}

                        GenEx.ToString();

                        fReturnValue = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nReadWebLength(): Failed to read value. Returning 'false'.");}
                    
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nReadWebLength(): Bucket does not exist. Returning 'fErrorEventTriggered'.");}

                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReturnValue;
        }

        /// <summary>
        /// Reads the bucket front length below the tilt axis and falls back to ReadBuFrontLength
        /// whenever the lookup, the read or the conversion fails. A bucket without this setting
        /// therefore reports its ReadBuFrontLength value. The key has no .txt suffix and must stay
        /// identical to the one in WritefPartOfBucketFrontBelowTiltAxis.
        /// </summary>
        public float ReadfPartOfBucketFrontBelowTiltAxis(string sBucketNameIncoming)
        {
            object objTemp = new object();

            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            float fReturnValue;
            
            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.ReadSingleSetting("Buckets\\" + this.sKEY_BucketName + "sReadfPartOfBucketFrontBelowTiltAxisLengthFileName", this.sVALUE_DPS_CurrentExcavatorFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    try
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nReadWebLength(): Completed successfully. Returning = " + ZalriVia_ConvertClass.ToString(objTemp));}

                        fReturnValue = this.Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objTemp));
                    }
                    catch (Exception GenEx)
                    {
                        if (DebuggingToggler.bDEBUG)
                        {System.Console.WriteLine("\nReadWebLength(): Failed while casting return value. Returning 'false'.");}

                        GenEx.ToString();

                        fReturnValue = this.ReadBuFrontLength(sBucketNameIncoming);
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nReadWebLength(): Failed to read value. Returning 'false'.");}
                    
                    return this.ReadBuFrontLength(sBucketNameIncoming);
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nReadWebLength(): Bucket does not exist. Returning 'fErrorEventTriggered'.");}

                return this.ReadBuFrontLength(sBucketNameIncoming);
            }

            return fReturnValue;
        }

        /// <summary>
        /// Stores the below-tilt-axis length under the same key that
        /// ReadfPartOfBucketFrontBelowTiltAxis reads. Like the other lengths, it first goes through
        /// Return_Meter_From_All_MeasUnit_Before_Storage, and the reader applies
        /// Return_Right_MeasUnit.
        /// </summary>
        public bool WritefPartOfBucketFrontBelowTiltAxis(string sBucketNameIncoming, string sfPartOfBucketFrontBelowTiltAxisLengthIncoming)
        {
            sfPartOfBucketFrontBelowTiltAxisLengthIncoming = this.Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sfPartOfBucketFrontBelowTiltAxisLengthIncoming)).ToString();

            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.StoreSingleSetting("Buckets\\" + this.sKEY_BucketName + "sReadfPartOfBucketFrontBelowTiltAxisLengthFileName", sfPartOfBucketFrontBelowTiltAxisLengthIncoming, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nWriteWebLength(): Completed successfully. Returning 'true'.");}

                    return true;
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nWriteWebLength(): Failed to store. Returning 'false'.");}
                    
                    return false;        
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nWriteWebLength(): Bucket does not exist. Returning 'false'.");}
                
                return false;
            }
        }
        #endregion
        #region BucketSensorPlacement

        /// <summary>
        /// Stores the placement for a whole excavator, not for one bucket. The key
        /// "BucketSensorPlacement.txt" has no Buckets\\ prefix and goes into the file of the named
        /// excavator, which need not be the current one. The string is stored unchanged without
        /// unit conversion, and the excavator lookup also sets iExcavatorIDnumber.
        /// </summary>
        public bool WriteBucketSensorPlacement(string sExcavatorNameIncoming, string sBucketSensorPlacementLengthIncoming)
        {
            if (DebuggingToggler.bDEBUG)
            {System.Console.WriteLine("\nWriteBucketSensorPlacementLength(): sBucketSensorPlacementLengthIncoming =" + sBucketSensorPlacementLengthIncoming);}

            string sExcavatorFileName = "";
            
            ExcavatorSettingsIO.bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref this.iExcavatorIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.StoreSingleSetting("BucketSensorPlacement.txt", sBucketSensorPlacementLengthIncoming, sExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nWriteBucketSensorPlacementLength(): Completed successfully. Returning 'true'.");}

                    return true;
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {System.Console.WriteLine("\nWriteBucketSensorPlacementLength(): Failed to store. Returning 'false'.");}
                    
                    return false;        
                }
            }
            else
            {
                if (DebuggingToggler.bDEBUG)
                {System.Console.WriteLine("\nWriteBucketSensorPlacementLength(): Bucket does not exist. Returning 'false'.");}
                
                return false;
            }
        }


        /// <summary>
        /// Reads the excavator-level placement written by WriteBucketSensorPlacement from the named
        /// excavator's file. An unknown excavator, a failed read and a failed conversion all return
        /// BucketSensorPlacementDirectlyOnBucket, so that marker is also the default.
        /// </summary>
        public string ReadBucketSensorPlacement(string sExcavatorNameIncoming, bool bDum)
        {
            object objTemp = new object();
                string sFileName = "";
            
            ExcavatorSettingsIO.bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref this.iExcavatorIDnumber);

            string sReturnValue;
            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                
                this.ReadSingleSetting("BucketSensorPlacement.txt", sFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    try
                    {
                        sReturnValue = ZalriVia_ConvertClass.ToString(objTemp);

                    }
                    catch (Exception GenEx)
                    {
                        GenEx.ToString();
                        sReturnValue = this.BucketSensorPlacementDirectlyOnBucket;
                    }
                }
                else
                {
                    return this.BucketSensorPlacementDirectlyOnBucket;
                }
            }
            else
            {
                return this.BucketSensorPlacementDirectlyOnBucket;
            }
            return sReturnValue;
        }


        /// <summary>
        /// Searches the per-bucket placement keys in the named excavator's file, BucketNr1 through
        /// BucketNr20 via GetBucketKeyFromIDnumber. It stops at the first value equal to
        /// BucketSensorPlacementControlArm or BucketSensorPlacementDirectlyOnBucket. The loop
        /// leaves sKEY_BucketName set to the last key it tried.
        /// </summary>
        public string ReadBucketSensorPlacement(string sExcavatorNameIncoming, string sBucketNameIncoming)
        {

            object objTemp = new object();
                string sExcavatorFileName = "";
            
            ExcavatorSettingsIO.bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref this.iExcavatorIDnumber);

            string s = "";


            // For example, if the keys for BucketNr1 and BucketNr2 hold neither marker and
            // BucketNr3 holds the control-arm marker, the loop breaks at ii = 2 with s holding
            // that marker.
            for (int ii = 0; ii < 20; ii++)
            {
                this.sKEY_BucketName = this.GetBucketKeyFromIDnumber(ii);


                this.ReadSingleSetting("Buckets\\" + this.sKEY_BucketName + "BucketSensorPlacement.txt", sExcavatorFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);

                try
                {
                    s = ZalriVia_ConvertClass.ToString(objTemp);

                    // Plain string equality against the two markers held by the instance; the
                    // first match ends the search.
                    if (this.BucketSensorPlacementControlArm == s)
                    {
                        break;
                    }
                    else if (this.BucketSensorPlacementDirectlyOnBucket == s)
                    {
                        break;
                    }

                }
                catch
                {
                    // A value that cannot be converted counts as the on-bucket marker but does not
                    // stop the search, so a later key may still match.
                    s = this.BucketSensorPlacementDirectlyOnBucket;
                }
            }

            string sReturnValue;

            // The flag tested here is the one left by the last ReadSingleSetting in the loop. That
            // is the read for the key where the search stopped, or for BucketNr20 when nothing
            // matched.
            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    try
                    {
                        sReturnValue = s;
                    }
                    catch (Exception GenEx)
                    {
                        GenEx.ToString();
                        sReturnValue = this.BucketSensorPlacementDirectlyOnBucket;
                    }
                }
                else
                {
                    return this.BucketSensorPlacementDirectlyOnBucket;
                }
            }
            else
            {
                return this.BucketSensorPlacementDirectlyOnBucket;
            }
            // When no key matched and the last read succeeded, s holds whatever the BucketNr20
            // value converted to, and that is returned.
            return sReturnValue;
        }

        #endregion BucketSensorPlacement

        #region OtherBucketSettings

        /// <summary>
        /// Stores the enum value itself as the setting object, not its text, under the bucket's
        /// TypeOfBucket key; ReadTypeOfBucket casts it back.
        /// </summary>
        public bool WriteTypeOfBucket(string sBucketNameIncoming, ZalriVia.TypeOfBucketEnum sTypeOfBucketIncoming)
        {
            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.StoreSingleSetting("Buckets\\" + this.sKEY_BucketName + "TypeOfBucket.txt", sTypeOfBucketIncoming, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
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
        /// Returns the stored bucket type only when ReadTiltSensorIncluded() is true; otherwise
        /// every bucket reads as Regular. Regular is also the result for an unknown bucket, a
        /// failed read, or a stored object that is not a boxed TypeOfBucketEnum.
        /// </summary>
        public ZalriVia.TypeOfBucketEnum ReadTypeOfBucket(string sBucketNameIncoming)
        {
            object objTemp = new object();

            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.ReadSingleSetting("Buckets\\" + this.sKEY_BucketName + "TypeOfBucket.txt", this.sVALUE_DPS_CurrentExcavatorFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    try
                    {
                        // This is an unboxing cast, so it throws when the stored object has
                        // another type, for example a string, and the catch maps that to Regular.
                        ZalriVia.TypeOfBucketEnum sTypeOfBucket = (ZalriVia.TypeOfBucketEnum)objTemp;

                        // The tilt-sensor check comes after the read, so a stored type is hidden,
                        // not erased, while no tilt sensor is included.
                        if (this.ReadTiltSensorIncluded() == true)
                        {
                            return sTypeOfBucket;
                        }
                        else
                        {
                            return ZalriVia.TypeOfBucketEnum.Regular;
                        }
                    }
                    catch (Exception GenEx)
                    {
                        GenEx.ToString();

                        return ZalriVia.TypeOfBucketEnum.Regular;
                    }
                }
                else
                {
                    return ZalriVia.TypeOfBucketEnum.Regular;
                }
            }
            else
            {
                return ZalriVia.TypeOfBucketEnum.Regular;
            }
        }

        /// <summary>
        /// Stores the enum value object under a per-bucket key whose spelling, including ".txt",
        /// must match the one in ReadPlacementTiltSensor.
        /// </summary>
        public bool WritePlacementTiltSensor(string sBucketNameIncoming, ZalriVia.PlacementTiltSensor sPlacementTiltSensorIncoming)
        {
            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.StoreSingleSetting("Buckets\\" + this.sKEY_BucketName + "sPlacementTiltSensorFileName.txt", sPlacementTiltSensorIncoming, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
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
        /// Any failure, including an object of another type in the unboxing cast, yields NotSet, so
        /// NotSet covers both never-written and unreadable settings.
        /// </summary>
        public ZalriVia.PlacementTiltSensor ReadPlacementTiltSensor(string sBucketNameIncoming)
        {
            object objTemp = new object();

            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.ReadSingleSetting("Buckets\\" + this.sKEY_BucketName + "sPlacementTiltSensorFileName.txt", this.sVALUE_DPS_CurrentExcavatorFileName, ref objTemp, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
                {
                    try
                    {
                        return (ZalriVia.PlacementTiltSensor)objTemp;
                    }
                    catch (Exception GenEx)
                    {
                        GenEx.ToString();

                        return ZalriVia.PlacementTiltSensor.NotSet;
                    }
                }
                else
                {
                    return ZalriVia.PlacementTiltSensor.NotSet;
                }
            }
            else
            {
                return ZalriVia.PlacementTiltSensor.NotSet;
            }
        }

        /// <summary>
        /// Stores the int as a boxed object under a per-bucket key without a .txt suffix; reading
        /// it back needs the identical key and an unboxing cast to int.
        /// </summary>
        public bool StoreZoomAdjustMent(string sBucketNameIncoming, int sZoomAdjustMentIncoming)
        {
            ExcavatorSettingsIO.bOperationSuccessful = this.GetBucketKeyAndIDnumber(sBucketNameIncoming, ref this.sKEY_BucketName, ref this.iBucketIDnumber);

            if (ExcavatorSettingsIO.bOperationSuccessful == true)
            {
                this.StoreSingleSetting("Buckets\\" + this.sKEY_BucketName + "sZoomAdjustMentFileName", sZoomAdjustMentIncoming, this.sVALUE_DPS_CurrentExcavatorFileName, ref ExcavatorSettingsIO.bOperationSuccessful);

                if (ExcavatorSettingsIO.bOperationSuccessful == true)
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

        #endregion OtherBucketSettings
    }
}
