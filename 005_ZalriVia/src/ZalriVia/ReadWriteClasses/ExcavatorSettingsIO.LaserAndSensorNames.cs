/*
 * Reads and writes per-excavator sensor settings and two global lists kept in
 * ZalriVia_Settings.dat: the installed-sensor names and a history of recently deleted sensors. The
 * settings covered are the pitch/roll and compass calibration flags, two laser distances with
 * their stored-markers, and the pitch/roll and compass switches. Most per-excavator methods
 * resolve the excavator with GetExcavatorFileNameAndIDnumber, call ReadSingleSetting,
 * StoreSingleSetting or their Multiple forms on a key in that excavator's file, and convert the
 * result with GetBooleanFromObject or ZalriVia_ConvertClass.ToSingle. Each excavator lookup
 * overwrites the shared fields bOperationSuccessful and iExcavatorIDnumber. The sensor-list
 * methods read and change the shared array saVALUE_DPS_NameOfAllInstalledSensors in memory;
 * WriteBoolPitchRollCalibrated and DeleteSensor also save it. In the readers, conversion
 * exceptions become a failure return, and they are printed only when a DebuggingToggler flag is
 * set.
 */
using System;


namespace ZalriVia.ReadWriteClasses
{
	public partial class ExcavatorSettingsIO
	{
        /// <summary>
        /// Reads the compass-calibrated flag from
        /// Sensors\PitchRollCompassSensorBoolCompassCalibrated.txt in the excavator's file into the
        /// ref argument. If the excavator is unknown or the read fails, it returns false and leaves
        /// the ref unchanged. If the stored object cannot be converted, it sets the ref to false
        /// and returns false, so a true return always comes with a value that was really read.
        /// </summary>
        public bool ReadBoolCompassCalibratedOldMethod(string sExcavatorNameIncoming, ref bool bCompassCalibrated)
        {
            {
                object oCompassCalibrated = new object();
                string sExcavatorFileName = "";
                // Besides filling sExcavatorFileName, the lookup overwrites the shared
                // iExcavatorIDnumber field, so a call changes that field even when the read that
                // follows fails.
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber( sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("Sensors\\PitchRollCompassSensorBoolCompassCalibrated.txt", sExcavatorFileName, ref oCompassCalibrated, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // GetBooleanFromObject is inside the try, so a stored object it cannot
                            // interpret lands in the catch below, where the ref is forced to
                            // false.
                            bCompassCalibrated = GetBooleanFromObject(oCompassCalibrated);
                            return true;
                        }
                        catch (Exception e)
                        {
                            string _ = e.ToString();
							if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
							{
								Console.WriteLine("\nExcavatorSettingsIO: Exception.");
								Console.WriteLine(e.ToString());
							}
                            bCompassCalibrated = false;
							return false;
                        }
                    }
                    else return false;
                }
                else return false;
            }
        }


        /// <summary>
        /// Writes the same value to both the pitch-offset flag and the roll-offset flag, so
        /// ReadBoolPitchRollCalibrated sees true only if the last call here passed true. It then
        /// makes sure a pitch/roll name is in the installed-sensor list, and this happens for false
        /// as well as for true. It returns false if the excavator is unknown, the flag store fails,
        /// there is no free slot, or the list cannot be saved. In the last two cases the two flags
        /// have already been written.
        /// </summary>
        public bool WriteBoolPitchRollCalibrated( string sExcavatorNameIncoming,  bool bPitchRollCalibratedIncoming)
        {
            string sExcavatorFileName = "";
            // sExcavatorFileName becomes the per-excavator file that receives both flags; the
            // installed-sensor list goes to the global file further down.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                object[] oaValue = new object[2];
                string[] saSetting = new string[2];
                saSetting[0] = "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt";
                oaValue[0] = bPitchRollCalibratedIncoming;
                saSetting[1] = "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt";
                oaValue[1] = bPitchRollCalibratedIncoming;
                // The two arrays are parallel: saSetting[k] is stored with oaValue[k], and both
                // offsets are written in a single call.
                StoreMultipleSettings(saSetting, oaValue, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    bool bNameAlreadyStored = false;
                    // Either the compass name or the plain pitch/roll name counts as present. Null
                    // slots simply fail both comparisons, so the scan also works on a partly empty
                    // array.
                    for ( int i = 0 ; i < this.saVALUE_DPS_NameOfAllInstalledSensors.Length ; i++ )
                    {
                        // Check to see if 'sPitchRollCompassSensorString' is stored in 'saVALUE_DPS_NameOfAllInstalledSensors[ i ]'.
                        if ( this.saVALUE_DPS_NameOfAllInstalledSensors[ i ] == ExcavatorSettingsIO.sPitchRollCompassSensorString ) bNameAlreadyStored = true;
                        
                        // Check to see if 'sPitchRollSensorString' is stored in 'saVALUE_DPS_NameOfAllInstalledSensors[ i ]'.
                        if ( this.saVALUE_DPS_NameOfAllInstalledSensors[ i ] == ExcavatorSettingsIO.sPitchRollSensorString ) bNameAlreadyStored = true;
                    }
                    // If a name is already listed, nothing else needs saving, and the method
                    // succeeds without touching ZalriVia_Settings.dat.
                    if ( bNameAlreadyStored )
                    {
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG)
						{
							Console.WriteLine("\nWriteBoolPitchRollCalibrated(): Successfully completed. 'saVALUE_DPS_NameOfAllInstalledSensors' did not have to be updated. Returning 'true'.");
						}
							
						return true;
                    }
					else
					{
						// Find upcoming index position.
						bOperationSuccessful = false;
						// bOperationSuccessful is cleared just above and set again only when a
						// null slot is found, so it doubles as the found flag checked below. Only
						// null counts as free; slots holding "" (which the GetAllSensorNames
						// methods leave behind) are not reused.
						int iIndexUpcoming = 0;
						for (int i = 0; i < saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
						{
                            if (saVALUE_DPS_NameOfAllInstalledSensors[i] == null)
                            {
                                iIndexUpcoming = i;
                                bOperationSuccessful = true;
                                break;
                            }
						}

						// Check result.
						if (bOperationSuccessful)
						{
							// Add name.
							this.saVALUE_DPS_NameOfAllInstalledSensors[ iIndexUpcoming ]							=	ExcavatorSettingsIO.sPitchRollCompassSensorString;

							// Store name array.
							StoreSingleSetting("NameOfAllInstalledSensors", this.saVALUE_DPS_NameOfAllInstalledSensors, "ZalriVia_Settings.dat", ref bOperationSuccessful);
							// The name added is always the compass variant, even when the caller
							// only deals with pitch/roll. The whole array is saved to
							// ZalriVia_Settings.dat, not to the excavator's own file.
							if (bOperationSuccessful)
							{
									if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG)
								{
									Console.WriteLine("\nWriteBoolPitchRollCalibrated(): Successfully completed. 'saVALUE_DPS_NameOfAllInstalledSensors' was also updated. Returning 'true'.");
								}
									
								return true;
							}
							else
							{
								if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG)
								{
									Console.WriteLine("\nWriteBoolPitchRollCalibrated(): Failed to update 'saVALUE_DPS_NameOfAllInstalledSensors'. Returning 'false'.");
								}
								return false;
							}
						}
						else
						{
							if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG)
							{
								Console.WriteLine("\nWriteBoolPitchRollCalibrated(): No available slot in 'saVALUE_DPS_NameOfAllInstalledSensors' was found. Exception. Returning 'false'.");
							}
							return false;
						}

					}
                }
                else return false;
            }//if ( GetExcavatorFileNameAndIDnumber ...
            else return false;
        }//bool WriteBoolPitchRollCalibrated ...



        /// <summary>
        /// The return value reports whether the flags could be read; the ref argument carries the
        /// result, which is true only when both the pitch and roll offset flags convert to true.
        /// Example: pitch true and roll false returns true with the ref set to false. If the
        /// excavator is unknown, the read fails or a conversion throws, it returns false and leaves
        /// the ref untouched.
        /// </summary>
        public bool ReadBoolPitchRollCalibrated(string sExcavatorNameIncoming,  ref bool bPitchRollCalibrated)
        {
            string sExcavatorFileName = "";
            // An empty placeholder. The code below takes the pitch flag from index 0 and the roll
            // flag from index 1, following the order of the keys requested. If the result has
            // fewer entries, the code throws inside the try and the method returns false.
            object[] oaCalibrationStatus = new object[0];
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_PRC)
                {
                    Console.WriteLine("\nReadBoolPitchRollCalibrated(): GetExcavatorFileNameAndIDnumber() ok.");
                }

                // Read calibration status.
                string[] sCalibrationStatusToRead = { "Sensors\\PitchRollCompassSensorBoolPitchOffsetSet.txt", "Sensors\\PitchRollCompassSensorBoolRollOffsetSet.txt" };
                // Both offset flags are read in one call, in the same key order that
                // WriteBoolPitchRollCalibrated stores them.
                ReadMultipleSettings( sCalibrationStatusToRead, sExcavatorFileName, ref oaCalibrationStatus, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_PRC)
                    {
                        Console.WriteLine("\nReadBoolPitchRollCalibrated(): ReadMultipleSettings() ok.");
                    }
                    try
                    {
                        if (GetBooleanFromObject(oaCalibrationStatus[0]) && GetBooleanFromObject(oaCalibrationStatus[1]))
                        {
                            // This is the only positive 'bool'.
                            if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_PRC)
                            {
                                Console.WriteLine("\nReadBoolPitchRollCalibrated(): Both pitch AND roll calibrated. Setting ref to 'true'.");
                            }
                            bPitchRollCalibrated = true;
                            return true;
                        }
                        else
                        {
                            if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_PRC)
                            {
                                Console.WriteLine("\nReadBoolPitchRollCalibrated(): Either pitch OR roll NOT calibrated. Setting ref to 'false'.");
                            }
                            bPitchRollCalibrated = false;
                            return true;
                        }
                    }
                    catch (Exception e)
                    {
                        string _ = e.ToString();
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return false;
                    }
                }
                else return false;
            }
            else
            {
                if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_PRC)
                {
                    Console.WriteLine("\nReadBoolPitchRollCalibrated(): Excavator does not exist.");
                }
                return false;
            }
        }//bool ReadBoolPitchRollCalibrated ...




        /// <summary>
        /// Stores the first laser distance for the named excavator. The text is parsed and passed
        /// through Return_Meter_From_All_MeasUnit_Before_Storage before the excavator is looked up.
        /// ReadLaserSensor_FirstDistance reads it back through Return_Right_MeasUnit, so the two
        /// conversions must be kept paired.
        /// </summary>
        public bool WriteLaserSensor_FirstDistance(string sExcavatorNameIncoming, string sLaserSensor_FirstDistanceIncoming)
        {
            string sExcavatorFileName = "";
            // This conversion runs outside any try block, so if it throws, the exception leaves
            // the method instead of producing a false return.
            sLaserSensor_FirstDistanceIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle( sLaserSensor_FirstDistanceIncoming)).ToString();
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                // The converted float is stored as its ToString() text under
                // LaserSensor_FirstDistance.txt, and the reader parses it again with ToSingle.
                StoreSingleSetting("LaserSensor_FirstDistance.txt", sLaserSensor_FirstDistanceIncoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }





        /// <summary>
        /// Returns the stored first distance after Return_Right_MeasUnit. If the excavator is
        /// unknown, the key cannot be read or the value does not convert, it returns
        /// fErrorEventTriggered, so callers must compare against that field to tell a failure from
        /// a real distance.
        /// </summary>
        public float ReadLaserSensor_FirstDistance(string sExcavatorNameIncoming)
        {
            object sLaserSensor_FirstDistance = new object();
            string sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("LaserSensor_FirstDistance.txt", sExcavatorFileName, ref sLaserSensor_FirstDistance, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle( sLaserSensor_FirstDistance)); 
                    }
                    catch (Exception e)
                    {
                        string _ = e.ToString();
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return fErrorEventTriggered;
                    }
                }
                else return fErrorEventTriggered;
            }
            else return fErrorEventTriggered;
        }






        /// <summary>
        /// Works like WriteLaserSensor_FirstDistance but uses the key
        /// LaserSensor_SecondDistance.txt, with the same conversion before the lookup and outside
        /// any try.
        /// </summary>
        public bool WriteLaserSensor_SecondDistance(string sExcavatorNameIncoming, string sLaserSensor_SecondDistanceIncoming)
        {
            string sExcavatorFileName = "";
            sLaserSensor_SecondDistanceIncoming = Return_Meter_From_All_MeasUnit_Before_Storage( ZalriVia_ConvertClass.ToSingle( sLaserSensor_SecondDistanceIncoming)).ToString();
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("LaserSensor_SecondDistance.txt", sLaserSensor_SecondDistanceIncoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }



        /// <summary>
        /// Reads the second distance back through Return_Right_MeasUnit, and returns
        /// fErrorEventTriggered on each failure path, as the first-distance reader does.
        /// </summary>
        public float ReadLaserSensor_SecondDistance(string sExcavatorNameIncoming)
        {
            object sLaserSensor_SecondDistance = new object();
            string sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("LaserSensor_SecondDistance.txt", sExcavatorFileName, ref sLaserSensor_SecondDistance, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle( sLaserSensor_SecondDistance));
                    }
                    catch (Exception e)
                    {
						string _ = e.ToString();
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return fErrorEventTriggered;
                    }
                }
                else return fErrorEventTriggered;
            }
            else return fErrorEventTriggered;
        }




        /// <summary>
        /// Records whether the first laser's distances have been stored. It takes no excavator name
        /// and always targets GetCurrentExcavatorName, while the matching reader takes a name, so
        /// they agree only when the reader is given the current excavator.
        /// </summary>
        public bool WriteLaserSensor_FirstDistanceValuesStored(bool bLaserLengtSet)
        {
            string													sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(this.GetCurrentExcavatorName, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("FirstLaserSensor_DistancesSet.txt", bLaserLengtSet, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Returns the FirstLaserSensor_DistancesSet.txt flag. Any failure, including a key that
        /// was never written, also returns false, so callers cannot tell it apart from a stored
        /// false.
        /// </summary>
        public bool ReadLaserSensor_FirstDistanceValuesStored(string sExcavatorNameIncoming)
        {
            object													oFirstLaserSensorDistancesSet = new object();
            string													sExcavatorFileName				=	"";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("FirstLaserSensor_DistancesSet.txt", sExcavatorFileName, ref oFirstLaserSensorDistancesSet, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oFirstLaserSensorDistancesSet);
                    }
                    catch (Exception e)
                    {
						string _ = e.ToString();

						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores its argument under IgnorePitchAndRoll.txt for the current excavator. The value is
        /// written as given, and ReadPitchAndRollOn returns it the same way, with no inversion on
        /// either side.
        /// </summary>
        public bool WritePitchAndRollOn(bool bLaserLengtSet)
        {
            string sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(this.GetCurrentExcavatorName, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("IgnorePitchAndRoll.txt", bLaserLengtSet, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;

        }

        /// <summary>
        /// Returns the stored IgnorePitchAndRoll.txt flag for the current excavator. Every failure
        /// path returns true, unlike the other boolean readers in this class, which fall back to
        /// false.
        /// </summary>
        public bool ReadPitchAndRollOn()
        {
            object oIgnorePitchAndRoll = new object();
            string sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(this.GetCurrentExcavatorName, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("IgnorePitchAndRoll.txt", sExcavatorFileName, ref oIgnorePitchAndRoll, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oIgnorePitchAndRoll);
                    }
                    catch (Exception e)
                    {
						string _ = e.ToString();
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return true;
                    }
                }
                else return true;
            }
            else return true;
        }

         /// <summary>
         /// Records the second laser's stored-distances flag for the named excavator; the
         /// first-laser writer instead always uses the current excavator. The file-name variable
         /// starts as the excavator name and is passed by ref to the lookup, and the store runs
         /// only after a successful lookup.
         /// </summary>
         public bool WriteLaserSensor_SecondDistanceValuesStored(string sExcavatorNameIncoming, bool bLaserLengtSet)
        {
            string													sExcavatorFileName = sExcavatorNameIncoming;
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("SecondLaserSensor_DistancesSet.txt", bLaserLengtSet, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }



        /// <summary>
        /// Returns the SecondLaserSensor_DistancesSet.txt flag for the named excavator, with false
        /// for an unknown excavator, a failed read or a conversion exception.
        /// </summary>
        public bool ReadLaserSensor_SecondDistanceValuesStored(string sExcavatorNameIncoming)
        {
            object													oSecondLaserSensorDistancesSet = new object();
            string													sExcavatorFileName				=	"";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("SecondLaserSensor_DistancesSet.txt", sExcavatorFileName, ref oSecondLaserSensorDistancesSet, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oSecondLaserSensorDistancesSet);
                    }
                    catch (Exception e)
                    {
						string _ = e.ToString();
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Removes a sensor name from the installed-sensor list and clears related settings. For
        /// the compass variant, both the pitch/roll flags and the compass calibration flag are
        /// reset to false; for the plain pitch/roll sensor, only the pitch/roll flags are reset.
        /// Those resets go through WriteBoolPitchRollCalibrated, which may put the compass name
        /// into a free slot if neither pitch/roll name is listed, and their results are ignored. A
        /// name that is not in the list counts as already deleted, and the method returns true.
        /// </summary>
        public bool DeleteSensor(string sSensorNameIncoming)
        {
            if (sSensorNameIncoming == PitchRollCompassSensorString)
            {
                this.WriteBoolPitchRollCalibrated(this.GetCurrentExcavatorName, false);
                this.WriteBoolCompassCalibratedOldMethod(this.GetCurrentExcavatorName, false);
            }
            else if (sSensorNameIncoming == PitchRollSensorString)
            {
                this.WriteBoolPitchRollCalibrated(this.GetCurrentExcavatorName, false);

            }
            
            // Deletes the sensor's serial-number entry from the global settings file. Its outcome
            // is lost because the next line overwrites bOperationSuccessful with the result of the
            // index lookup.
            DeleteSingleSetting("\\ZalriVia\\" + sSensorNameIncoming + "SerialNumber.txt", "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // The index lookup runs after the calibration writes above, so it sees any name those
            // writes added to the array.
            bOperationSuccessful = GetSensor_DPS_ArrayIndexNumber(sSensorNameIncoming, ref iSensor_DPS_ArrayIndexNumber);
            if (bOperationSuccessful)
            {

                // The slot is set to null rather than "", which lets
                // WriteBoolPitchRollCalibrated's free-slot search find it again. The whole array
                // is then saved.
                this.saVALUE_DPS_NameOfAllInstalledSensors[ iSensor_DPS_ArrayIndexNumber ] = null;
                StoreSingleSetting("NameOfAllInstalledSensors", this.saVALUE_DPS_NameOfAllInstalledSensors, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG)
                    {
                        Console.WriteLine("\nDeleteSensor() completed successfully. Returning 'true'.");
                    }
                         
                    return true;
                }
                else
                {
                    if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG)
                    {
                        Console.WriteLine("\nDeleteSensor() failed. Returning 'false'.");
                    }
                    return false;
                }
            }
            else
            {
                if ( TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG )
                {
                    Console.WriteLine( "\nDeleteSensor(): 'sSensorNameIncoming' was not installed in the first place, so consider the sensor already deleted." );
                }

                return true;
            }
		}//bool DeleteSensor(string sSensorNameIncoming)




        /// <summary>
        /// Reads the recently deleted sensors from ZalriVia_Settings.dat: serial numbers with one
        /// row per sensor, and their types. If the read or a cast fails, it sets both out arguments
        /// to empty arrays (length 0 and 0 by 0) and returns false, so a false return never hands
        /// back null.
        /// </summary>
        public bool SNofRecentlyDeletedSensors_READ(out TorlaLin.Sensor.enumTypeOfSensor[] sTypeOfSensor_RecentlyDeleted, out byte[ , ] SN_RecentlyDeleted)
		{
			object[]		oaSensorDataRead								=	new object[0];
            if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted)
            {
                Console.WriteLine("\nSNofRecentlyDeletedSensors_READ() entered ");
            }
            
            // The keys are requested in this order because the casts below take the serial numbers
            // from index 0 and the types from index 1.
            ReadMultipleSettings(new string[2] { "RecentlyDeleted_SensorSN", "RecentlyDeleted_SensorType" }, "ZalriVia_Settings.dat", ref oaSensorDataRead, ref bOperationSuccessful);
			if (bOperationSuccessful)
            {
                try
                {
                    // This method does not compare the serial row count with the type count;
                    // SNofRecentlyDeletedSensors_WRITE checks that they match before extending
                    // them.
                    SN_RecentlyDeleted = (byte[ , ])oaSensorDataRead[ 0 ];
                    sTypeOfSensor_RecentlyDeleted = (TorlaLin.Sensor.enumTypeOfSensor[])oaSensorDataRead[ 1 ];
                    if ( TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted)
                    {
                        Console.WriteLine ("\nSNofRecentlyDeletedSensors_READ(): Deleted sensor(s) successfully read from disk.");
                    }
                    return true;
                }
                catch
                {
                    if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted)
                    {
                        Console.WriteLine ("\nSNofRecentlyDeletedSensors_READ(): Cast exception.");
                    }
                    sTypeOfSensor_RecentlyDeleted = new TorlaLin.Sensor.enumTypeOfSensor[0];
                    SN_RecentlyDeleted = new byte[ 0 , 0 ];
                    return false;
                }
            }//if ReadMultipleSettings()
            else
            {
                sTypeOfSensor_RecentlyDeleted = new TorlaLin.Sensor.enumTypeOfSensor[0];
                SN_RecentlyDeleted = new byte[ 0 , 0 ];
                return false;
            }
        }//bool SNofRecentlyDeletedSensors_READ()

        /// <summary>
        /// Puts one deleted sensor at the front of the history and saves it, keeping at most five
        /// entries, newest first. The serial must be exactly 8 bytes; any other length returns
        /// false without touching storage, and a null serial throws into the outer catch and also
        /// returns false. If the existing history cannot be read, a new one-entry history replaces
        /// it.
        /// </summary>
        public bool SNofRecentlyDeletedSensors_WRITE( TorlaLin.Sensor.enumTypeOfSensor sTypeOfSensor_Incoming, byte[] SN_Incoming)
        {
            try
            {
                if ( TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted )
                {
                    Console.WriteLine("\nSNofRecentlyDeletedSensors_WRITE(): SN_Incoming.GetLength(0) = " + SN_Incoming.GetLength(0));
                }
                if ( SN_Incoming.GetLength(0) != 8 ) return false;
                TorlaLin.Sensor.enumTypeOfSensor[] sTypeOfSensor_RecentlyDeleted_READ;
                byte[ , ] SN_RecentlyDeleted_READ;
                // Reads the current history first; the new entry is built on top of it, and the
                // result is written back as a whole.
                if ( SNofRecentlyDeletedSensors_READ( out sTypeOfSensor_RecentlyDeleted_READ, out SN_RecentlyDeleted_READ ) )
                {
                    // The type list and the serial rows must stay parallel. If their lengths
                    // differ, the method returns false and stores nothing.
                    if ( sTypeOfSensor_RecentlyDeleted_READ.GetLength(0) == SN_RecentlyDeleted_READ.GetLength(0) )
                    {
                        bool bMaxValue = false;
                        int _iMaxNumberOfDeletedSensorsToRemember;
                        // _iMaxNumberOfDeletedSensorsToRemember is the number of old entries
                        // copied out. Example: 3 stored entries are all kept, giving a new length
                        // of 4. With 5 or more stored, the first 5 are copied and the new length
                        // is 5, but the shift below moves only 4 of them, so the fifth and any
                        // later entries are dropped.
                        if (sTypeOfSensor_RecentlyDeleted_READ.GetLength(0) >= 5)
                        {
                            bMaxValue = true;
                            _iMaxNumberOfDeletedSensorsToRemember = 5;
                        }
                        else
                        {
                            _iMaxNumberOfDeletedSensorsToRemember = sTypeOfSensor_RecentlyDeleted_READ.GetLength(0);
                        }
                        TorlaLin.Sensor.enumTypeOfSensor[] sTempSensorTypeArray = new TorlaLin.Sensor.enumTypeOfSensor[_iMaxNumberOfDeletedSensorsToRemember];
                        for ( int i = 0; i < _iMaxNumberOfDeletedSensorsToRemember; ++i)
                        {
                            sTempSensorTypeArray[i] = sTypeOfSensor_RecentlyDeleted_READ[i];
                        }
                        if (bMaxValue)
                        {
                            sTypeOfSensor_RecentlyDeleted_READ = new TorlaLin.Sensor.enumTypeOfSensor[_iMaxNumberOfDeletedSensorsToRemember];
                        }
                        else
                        {
                            sTypeOfSensor_RecentlyDeleted_READ = new TorlaLin.Sensor.enumTypeOfSensor[_iMaxNumberOfDeletedSensorsToRemember+1];
                        }
                        // Each kept entry moves up one index, leaving index 0 free for the
                        // incoming sensor type.
                        for ( int i = 1; i < sTypeOfSensor_RecentlyDeleted_READ.GetLength(0); ++i)
                        {
                            sTypeOfSensor_RecentlyDeleted_READ[i] = sTempSensorTypeArray[i - 1];
                        }
                        sTypeOfSensor_RecentlyDeleted_READ[0] = sTypeOfSensor_Incoming;
                        // Stored serial rows are read as 8 bytes wide. If the stored array has
                        // narrower rows, this throws, the outer catch takes it and the method
                        // returns false.
                        byte[,] SN_TempArray = new byte[_iMaxNumberOfDeletedSensorsToRemember, 8];
                        for (int i = 0; i < _iMaxNumberOfDeletedSensorsToRemember; ++i)
                        {
                            for ( int j = 0; j < 8; ++j )
                            {
                                SN_TempArray[ i , j ] = SN_RecentlyDeleted_READ[ i, j ];
                            }
                        }
                        if ( bMaxValue )
                        {
                            SN_RecentlyDeleted_READ = new byte[_iMaxNumberOfDeletedSensorsToRemember, 8];
                        }
                        else
                        {
                            SN_RecentlyDeleted_READ = new byte[ _iMaxNumberOfDeletedSensorsToRemember + 1 , 8 ];
                        }
                        // This is the same one-step shift as for the types, so serial row k always
                        // belongs to type k.
                        for ( int i = 1; i < SN_RecentlyDeleted_READ.GetLength(0); ++i)
                        {
                            for ( int j = 0; j < 8; ++j)
                            {
                                    SN_RecentlyDeleted_READ[i, j] = SN_TempArray[i - 1, j];
                            }
                        }
                        // The incoming serial fills row 0, which matches the type written to index
                        // 0 above.
                        for (int i = 0; i < 8; ++i)
                        {
                            SN_RecentlyDeleted_READ[0, i] = SN_Incoming[i];
                        }
                    }//if ( sTypeOfSensor_RecentlyDeleted_READ.GetLength(0) == SN_RecentlyDeleted_READ.GetLength(0) )
                    else
                    {
                        if ( TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted )
                        {
                           Console.WriteLine("\nSNofRecentlyDeletedSensors_WRITE(): Exception. Different array length:");
                           Console.WriteLine ("sTypeOfSensor_RecentlyDeleted.GetLength(0) = "	+	sTypeOfSensor_RecentlyDeleted_READ.GetLength(0));
                           Console.WriteLine ("SN_RecentlyDeleted.GetLength(0) = "			+	SN_RecentlyDeleted_READ.GetLength(0));
                           Console.WriteLine ("SN_RecentlyDeleted.GetLength(1) = "			+	SN_RecentlyDeleted_READ.GetLength(1));
                       }
                        return false;
                    }
                }//if ( SNofRecentlyDeletedSensors_READ(out sTypeOfSensor_RecentlyDeleted_READ, out SN_RecentlyDeleted_READ) ) 
                else // Setting does not exist. create new.
                {
                    // This branch also runs when stored data exists but fails to cast in the read,
                    // so that data is replaced rather than extended.
                    SN_RecentlyDeleted_READ = new byte[1, 8];
                    for (int i = 0; i < 8; ++i)
                    {
                        SN_RecentlyDeleted_READ[0,i] = SN_Incoming[i];
                    }
                    sTypeOfSensor_RecentlyDeleted_READ = new TorlaLin.Sensor.enumTypeOfSensor[1];
                    sTypeOfSensor_RecentlyDeleted_READ[0] = sTypeOfSensor_Incoming;
                }// If ... does not exist.
                object[] oaValue = new object[2];
                object[] saSettingName = new object[2];
                saSettingName[0] = "RecentlyDeleted_SensorSN";
                oaValue[0] = SN_RecentlyDeleted_READ;
                saSettingName[1] = "RecentlyDeleted_SensorType";
                oaValue[1] = sTypeOfSensor_RecentlyDeleted_READ;
                // Both settings are stored together, so the serial list and the type list stay
                // parallel in ZalriVia_Settings.dat.
                StoreMultipleSettings(saSettingName, oaValue, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                // The history is considered saved only if both settings were stored in the single
                // call above.
                if ( bOperationSuccessful ) return true;
                else
                {
                    if ( TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted )
                    {
                        Console.WriteLine("\nSNofRecentlyDeletedSensors_WRITE(): StoreMultipleSettings() failed!");
                    }
                    return false;
                }
            }// try...
            catch (Exception e)
			{
                if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_SensorsRecentlyDelted)
                {
                    Console.WriteLine("\nSNofRecentlyDeletedSensors_WRITE(): Exception:");
                    Console.WriteLine(e.ToString());
                }
                return false;
			}
		}// SNofRecentlyDeletedSensors_WRITE(...)
		
		
        /// <summary>
        /// Builds the list of installed sensor names that have a Sensors\ entry for the current
        /// excavator. The first pass counts names to size the result, and the second pass fills it.
        /// The plain and compass pitch/roll names share one place in the count. The out parameter
        /// hides the member bOperationSuccessful, so this method leaves that member alone. On any
        /// exception it sets the out parameter to false and returns null.
        /// </summary>
        public string[] GetAllSensorNamesBothExcavatorSystem_(out bool bOperationSuccessful)
		{
			object													oPitchRollCalibratedAndCompassInclude	=	new object();
            bOperationSuccessful = true;
            bool bPitchRollSensorIncluded = false;
            bool bPitchRollCompassSensorIncluded = false;
            int iArrayIndex = 0;
            bool bEnableCompass = false;


            try
            {
                if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_GASNES)
                {
                    Console.WriteLine("\nGetAllSensorNamesBothExcavatorSystem() entered. 'saVALUE_DPS_NameOfAllInstalledSensors' = ");
                    for ( int i = 0; i < this.saVALUE_DPS_NameOfAllInstalledSensors.Length; ++i)
                    {
                        Console.WriteLine("saVALUE_DPS_NameOfAllInstalledSensors[" + i + "] = " + this.saVALUE_DPS_NameOfAllInstalledSensors[i]);
                    }
                }
                int iArrayIndexResulting = 0;
                // Counting rule: the pitch/roll pair adds one for whichever of its names comes
                // first and nothing for the second, with no hashtable check. Every other non-null
                // name is counted only if hashtableForCurrentExvacator has a Sensors\ key for it.
                for (int i = 0; i < this.saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                {
                    if (this.saVALUE_DPS_NameOfAllInstalledSensors[i] != null)
                    {
                        if (this.saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollSensorString)
                        {
                            bPitchRollSensorIncluded = true;
                            // iArrayIndex keeps the last slot that holds the plain pitch/roll
                            // name. It is used only when the compass name is also installed.
                            iArrayIndex = i;
                            if (!(bPitchRollSensorIncluded & bPitchRollCompassSensorIncluded))
                            {
                                iArrayIndexResulting++;
                            }
                        }

                        else if (this.saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollCompassSensorString)
                        {
                            bPitchRollCompassSensorIncluded = true;
                            if (!(bPitchRollSensorIncluded & bPitchRollCompassSensorIncluded))
                            {
                                iArrayIndexResulting++;
                            }
                        }

                        else if (this.hashtableForCurrentExvacator.Contains("Sensors\\" + this.saVALUE_DPS_NameOfAllInstalledSensors[i]))
                        {
                            iArrayIndexResulting++;
                        }
                    }//if array != null.
                }
                if (bPitchRollSensorIncluded & bPitchRollCompassSensorIncluded)
                {
                    if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_GASNES)
                    {
                        Console.WriteLine("GetAllSensorNamesBothExcavatorSystem(): Removing 'sPitchRollSensorString' from 'saVALUE_DPS_NameOfAllInstalledSensors'");
                    }
                    // When both names are installed, the plain pitch/roll slot is blanked to "" in
                    // the shared array itself, not in a copy. The change stays for later calls and
                    // is saved the next time the array is stored.
                    this.saVALUE_DPS_NameOfAllInstalledSensors[iArrayIndex] = "";
                }

                // The result is sized by the count above; iArrayIndexResulting is then reset and
                // reused as the write position.
                string[] saSensorNamesBothExcavatorSystem = new string[iArrayIndexResulting];

                iArrayIndexResulting = 0;

                for (int i = 0; i < this.saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
                {
                    if (this.saVALUE_DPS_NameOfAllInstalledSensors[i] != null)
                    {
                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_GASNES)
                        {
                            Console.WriteLine("GetAllSensorNamesBothExcavatorSystem.saVALUE_DPS_NameOfAllInstalledSensors[ " + i + "] = " + this.saVALUE_DPS_NameOfAllInstalledSensors[i]);
                        }
                        // The plain pitch/roll name is added only when the current excavator has a
                        // compass pitch/roll entry whose enable flag is missing or converts to
                        // false. bEnableCompass starts out false, so a missing flag counts as
                        // disabled.
                        if (this.saVALUE_DPS_NameOfAllInstalledSensors[i] == ExcavatorSettingsIO.sPitchRollSensorString)
                        {
                            if (this.hashtableForCurrentExvacator.Contains("Sensors\\" + sPitchRollCompassSensorString))
                            {
                                if (this.hashtableForCurrentExvacator.Contains("Sensors\\" + sPitchRollCompassSensorString + sEnableCompassFileName))
                                {
                                    oPitchRollCalibratedAndCompassInclude = this.settingsHash["Sensors\\" + sPitchRollCompassSensorString + sEnableCompassFileName];
                                    bEnableCompass = GetBooleanFromObject(oPitchRollCalibratedAndCompassInclude);

                                }
                                if (!(bEnableCompass))
                                {
                                    if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_GASNES)
                                    {
                                        Console.WriteLine("\nGetAllSensorNamesBothExcavatorSystem(): hashtableForCurrentExvacator' contains 'PitchRollCompassSensor' with with 'bEnableCompass = false', so adding 'sPitchRollSensorString' to 'saSensorNamesBothExcavatorSystem'.");
                                    }
                                    saSensorNamesBothExcavatorSystem[ iArrayIndexResulting ] = ExcavatorSettingsIO.sPitchRollSensorString;
                                    iArrayIndexResulting++;
                                }
                            }
                        }
                        else if ( hashtableForCurrentExvacator.Contains("Sensors\\" + this.saVALUE_DPS_NameOfAllInstalledSensors[i]))
                        {
                            saSensorNamesBothExcavatorSystem[iArrayIndexResulting] = this.saVALUE_DPS_NameOfAllInstalledSensors[i];
                            iArrayIndexResulting++;
                        }
                    }
                }
                if ( TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_GASNES )
                {
                    Console.WriteLine("\nGetAllSensorNamesBothExcavatorSystem() exiting with:");
                    for ( int i = 0; i < saSensorNamesBothExcavatorSystem.Length; ++i )
                    {
						Console.WriteLine("saSensorNamesBothExcavatorSystem[" + i + "] = " + saSensorNamesBothExcavatorSystem[i]);
						
					}
							
					Console.WriteLine("\nGetAllSensorNamesBothExcavatorSystem() completed successfully.");
				}
					
				return saSensorNamesBothExcavatorSystem;
			}
			catch (Exception e)
			{
				if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_GASNES)
				{
					Console.WriteLine("\nGetAllSensorNamesBothExcavatorSystem(): Exception.");
					Console.WriteLine(e.ToString());
				}
				e.ToString();
				bOperationSuccessful = false;
				return null;
			}
		}
		
		// This is an alternative to the preceeding method that does not require an excavator to be selected.
		public string[] GetAllSensorNamesSystem()
		{
            // Works from saVALUE_DPS_NameOfAllInstalledSensors alone and does not need a selected
            // excavator. It collapses two pairs: when both pitch/roll names are installed,
            // sPitchRollSensorString is dropped, and when both arm names are installed,
            // sArmSensorString is dropped. Example: {sPitchRollSensorString,
            // sPitchRollCompassSensorString, sArmSensorString, null, X} counts 3, blanks the first
            // slot, and returns {sPitchRollCompassSensorString, sArmSensorString, X}.
            bool bPitchRollSensorIncluded				=	false;
            int iPitchRollSensorIncludedIndex			=	0;
            bool bPitchRollCompassSensorIncluded		=	false;
            bool bArmSensorIncluded						=	false;
            int iArmSensorIncludedIndex					=	0;
            bool bArmLaserSensorIncluded				=	false;
            int iDoubleComponentsDetected				=	0;
            for (int i = 0; i < this.saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
			{
                if (saVALUE_DPS_NameOfAllInstalledSensors[i] != null)
                {
                    if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollSensorString)
                    {
                        bPitchRollSensorIncluded = true;
                        iPitchRollSensorIncludedIndex = i;
                        // As in the method above, only the first name of each pair increments the
                        // count. Any other non-null, non-empty name is counted too.
                        if (!(bPitchRollSensorIncluded & bPitchRollCompassSensorIncluded))
                        {
                            ++iDoubleComponentsDetected;
                        }
                    }
                    else if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sPitchRollCompassSensorString)
                    {
                        bPitchRollCompassSensorIncluded = true;
                        if (!( bPitchRollSensorIncluded & bPitchRollCompassSensorIncluded))
                        {
                            ++iDoubleComponentsDetected;
                        }
                    }
                    else if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sArmSensorString)
                    {
                        bArmSensorIncluded = true;
                        iArmSensorIncludedIndex = i;
                        if (!( bArmSensorIncluded & bArmLaserSensorIncluded))
                        {
                            ++iDoubleComponentsDetected;
                        }
                    }
                    else if (saVALUE_DPS_NameOfAllInstalledSensors[i] == sArmLaserSensorString)
                    {
                        bArmLaserSensorIncluded = true;
                        if (!( bArmSensorIncluded & bArmLaserSensorIncluded))
                        {
                            ++iDoubleComponentsDetected;
                        }
                    }
                    else if (saVALUE_DPS_NameOfAllInstalledSensors[i] != "")
                    {
                        ++iDoubleComponentsDetected;
                    }
                }//if array != null.
            }
            // These blankings write "" into the shared array, so they affect later callers.
            // WriteBoolPitchRollCalibrated's free-slot search takes only null, so it does not
            // reuse these slots.
            if (bPitchRollSensorIncluded & bPitchRollCompassSensorIncluded)
            {
                saVALUE_DPS_NameOfAllInstalledSensors[iPitchRollSensorIncludedIndex] = "";
            }
            if (bArmSensorIncluded & bArmLaserSensorIncluded)
            {
                saVALUE_DPS_NameOfAllInstalledSensors[iArmSensorIncludedIndex] = "";
            }
            // The array is sized by the first pass. The copy loop below must skip exactly the
            // entries the count skipped, null and "", or the two passes no longer agree.
            string[] saSensorNamesBothExcavatorSystem	=	new string[iDoubleComponentsDetected];
            int j = 0;
            for (int i = 0; i < this.saVALUE_DPS_NameOfAllInstalledSensors.Length; i++)
            {
                // Empty entries are skipped here, as they were when counting above.
                if (saVALUE_DPS_NameOfAllInstalledSensors[i] != null && saVALUE_DPS_NameOfAllInstalledSensors[i] != "")
                {
                    saSensorNamesBothExcavatorSystem[j] = this.saVALUE_DPS_NameOfAllInstalledSensors[i];
                    ++j;
                }
            }
            
            return saSensorNamesBothExcavatorSystem;
        }


        /// <summary>
        /// Stores the compass-included switch under CompassIncluded.txt in the named excavator's
        /// file.
        /// </summary>
        public bool WriteUseCompass(string sExcavatorNameIncoming, bool bUseCompasslIncoming)
        {
            string sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("CompassIncluded.txt", bUseCompasslIncoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Private reader for CompassIncluded.txt. Any failure, including an unknown excavator, a
        /// failed read or a conversion exception, returns false, the same as a stored false.
        /// </summary>
        private bool ReadUseCompass(string sExcavatorNameIncoming)
        {
            object oIfNotUseCompassSkipComparison = new object();
            string sExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("CompassIncluded.txt", sExcavatorFileName, ref oIfNotUseCompassSkipComparison, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oIfNotUseCompassSkipComparison);
                    }
                    catch (Exception e)
                    {
						string _ = e.ToString();
						
						if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
						{
							Console.WriteLine("\nExcavatorSettingsIO: Exception.");
							Console.WriteLine(e.ToString());
						}
						return false;
                    }
                }
                else return false;
            }
            else return false;
        }//bool ReadUseCompass(string sExcavatorNameIncoming)
    }//public partial class ExcavatorSettingsIO
}//namespace ZalriVia.ReadWriteClasses
