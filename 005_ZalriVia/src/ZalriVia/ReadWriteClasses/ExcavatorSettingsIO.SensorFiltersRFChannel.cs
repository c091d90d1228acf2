/*
 * Stores and retrieves sensor filter tuning values for a named excavator, along with radio channel
 * and sensor software flags kept in ZalriVia_Settings.dat. Each per-excavator method first maps
 * the name to its settings file through GetExcavatorFileNameAndIDnumber. It then moves one keyed
 * entry through StoreSingleSetting or ReadSingleSetting. The class fields bOperationSuccessful and
 * iExcavatorIDnumber are overwritten on every call, so they reflect only the latest operation.
 * Readers turn a failed lookup, a missing entry or an unconvertible value into a fixed default
 * instead of throwing. ReadCurrentRFchannel merges the channel each installed sensor reports into
 * one channel or a mismatch result.
 */
using System;
using TorlaLin;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Reads / writes excavator specific parameter settings from / to ZalriVia_Settings.dat
    /// </summary>
    public partial class ExcavatorSettingsIO
    {
        #region Public Methods: Pitch Roll Filter Settings
        
        /// <summary>
        /// Returns the stored PitchRollFilter for the excavator. It returns PitchRollFilter.minimum
        /// when the name lookup fails, the entry cannot be read, or the stored object is not that
        /// enum. The key carries no BoomSensorString prefix, so one value serves the excavator
        /// whatever that prefix holds.
        /// </summary>
        public ZalriVia.PitchRollFilter ReadPitchRollFilter( string sExcavatorNameIncoming)
        {
            // Passed by ref so ReadSingleSetting can hand back the stored value.
            object oPitchRollFilterInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            ZalriVia.PitchRollFilter fPitchRollFilter;

            // The lookup also writes the excavator's ID into the field iExcavatorIDnumber; this
            // method makes no further use of that ID.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                if (bOperationSuccessful)
                {


                    // ReadSingleSetting reports success through the same shared field, overwriting
                    // the result of the lookup above.
                    ReadSingleSetting("Sensors\\sPitchRollFilterFileName", sExcavatorSettingsFileName,
                        ref oPitchRollFilterInOBJECTform, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // This is an unboxing cast. It throws InvalidCastException if the
                            // stored object is neither this enum nor a boxed value of its
                            // underlying type, and the catch turns that into the default.
                            fPitchRollFilter =
                                (ZalriVia.PitchRollFilter) oPitchRollFilterInOBJECTform;

                        }
                        catch (Exception errU)
                        {
                            // The exception text is produced and discarded. The caller therefore
                            // receives minimum for an unreadable entry exactly as for an entry
                            // that really stores minimum.
                            errU.ToString();
                            fPitchRollFilter = ZalriVia.PitchRollFilter.minimum;
                        }
                    }
                    else
                    {
                        return ZalriVia.PitchRollFilter.minimum;
                    }

                }
                else
                {
                    return ZalriVia.PitchRollFilter.minimum;
                }



            }
            else
            {
                return ZalriVia.PitchRollFilter.minimum;
            }

            // Reached only after a successful read; both the try and the catch assign
            // fPitchRollFilter, so every path here has a value.
            return fPitchRollFilter;
        }
        
        #endregion

        #region Public Methods: Sensor Max Variation and Sensor Minimum New Value Filter Constant Settings

        /// <summary>
        /// Saves the boom max variation under a key built from BoomSensorString, so
        /// ReadSensorMaxVariation finds it only while BoomSensorString has the same value. Returns
        /// true only when both the file lookup and the store succeed; a failed lookup skips the
        /// store entirely.
        /// </summary>
        public bool WriteSensorMaxVariation(string sExcavatorNameIncoming, float fSensorMaxVariationIncoming)
        {
            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // The key must match the string ReadSensorMaxVariation builds character for
                    // character, including the .txt ending.
                    StoreSingleSetting("Sensors\\" + BoomSensorString + "SensorMaxVariation.txt",
                        fSensorMaxVariationIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    // A false result here means the name resolved but StoreSingleSetting reported
                    // failure.
                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;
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
        /// Returns fMaxVariationInitialValue when the excavator file or the entry is missing, or
        /// when ZalriVia_ConvertClass.ToSingle throws on the stored value.
        /// </summary>
        public float ReadSensorMaxVariation(string sExcavatorNameIncoming)
        {
            object oSensorMaxVariationInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            float fSensorMaxVariation;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // Same key as WriteSensorMaxVariation; the float written there comes back here
                    // as an object and is converted with ZalriVia_ConvertClass.ToSingle.
                    ReadSingleSetting("Sensors\\" + BoomSensorString + "SensorMaxVariation.txt", sExcavatorSettingsFileName,
                        ref oSensorMaxVariationInOBJECTform, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fSensorMaxVariation = ZalriVia_ConvertClass.ToSingle(oSensorMaxVariationInOBJECTform);
                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            fSensorMaxVariation = fMaxVariationInitialValue;
                        }
                    }
                    else
                    {
                        return fMaxVariationInitialValue;
                    }

                }
                else
                {
                    return fMaxVariationInitialValue;
                }



            }
            else
            {
                return fMaxVariationInitialValue;
            }

            // Holds either the converted value or fMaxVariationInitialValue from the catch.
            return fSensorMaxVariation;
        }

        /// <summary>
        /// Stores the chosen RegularAngleSensorFilter under a BoomSensorString-prefixed key. The
        /// enum itself goes to StoreSingleSetting, and ReadSensorFilterToUse later unboxes it back
        /// to the same type. Returns true only if the lookup and the store both succeed.
        /// </summary>
        public bool WriteSensorFilterToUse(string sExcavatorNameIncoming, ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter  fSensorFilterToUseIncoming)
        {

            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    StoreSingleSetting("Sensors\\" + BoomSensorString + "sSensorFilterToUseFileName", fSensorFilterToUseIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;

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
        /// Returns the stored filter, defaulting to WestermanWithImpact on a failed lookup, a
        /// failed read, or a value that cannot be unboxed to RegularAngleSensorFilter.
        /// </summary>
        public ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter ReadSensorFilterToUse(string sExcavatorNameIncoming)
        {
            object oSensorFilterToUseInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter fSensorFilterToUse;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);


           
            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // The key must stay identical to the one WriteSensorFilterToUse builds, or
                    // every read falls back to the default.
                    ReadSingleSetting("Sensors\\" + BoomSensorString + "sSensorFilterToUseFileName",
                        sExcavatorSettingsFileName,
                        ref oSensorFilterToUseInOBJECTform, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // Succeeds for a boxed RegularAngleSensorFilter or a boxed value of
                            // its underlying type; anything else, such as a string, throws and
                            // lands in the catch.
                            fSensorFilterToUse = (ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter)oSensorFilterToUseInOBJECTform;
                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            fSensorFilterToUse = ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter.WestermanWithImpact;
                        }
                    }
                    else
                    {
                        return ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter.WestermanWithImpact;
                    }


                }
                else
                {
                    return ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter.WestermanWithImpact;
                }
            }
            else
            {
                return ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter.WestermanWithImpact;
            }






            return fSensorFilterToUse;
        }

        /// <summary>
        /// Stores the general averaging count under the boom sensor prefix. The parameter name
        /// begins with f but the value is an int, which the reader converts back with
        /// ZalriVia_ConvertClass.ToInt32. No range check is made, so zero or negative counts are
        /// stored as given.
        /// </summary>
        public bool WriteSensorNumberOfTimesToAverage(string sExcavatorNameIncoming, int fSensorNumberOfTimesToAverageIncoming)
        {
            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // This key differs from the boom-specific count's key, so both counts can
                    // coexist in one excavator file.
                    StoreSingleSetting("Sensors\\" + BoomSensorString + "sSensorNumberOfTimesToAverageFileName",
                        fSensorNumberOfTimesToAverageIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;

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
        /// Returns the averaging count, or 10 when the lookup, the read or the integer conversion
        /// fails. ReadSensorNumberOfTimesToAverageBoomSensor uses this method as its own fallback,
        /// so this 10 is also the boom sensor's last default.
        /// </summary>
        public int ReadSensorNumberOfTimesToAverage(string sExcavatorNameIncoming)
        {
            object oSensorNumberOfTimesToAverageInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            int fSensorNumberOfTimesToAverage;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    ReadSingleSetting("Sensors\\" + BoomSensorString + "sSensorNumberOfTimesToAverageFileName",
                        sExcavatorSettingsFileName,
                        ref oSensorNumberOfTimesToAverageInOBJECTform, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // A stored value that ZalriVia_ConvertClass.ToInt32 rejects raises an
                            // exception, and the catch substitutes 10.
                            fSensorNumberOfTimesToAverage = ZalriVia_ConvertClass.ToInt32(oSensorNumberOfTimesToAverageInOBJECTform);
                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            fSensorNumberOfTimesToAverage = 10;
                        }
                    }
                    else
                    {
                        return 10;
                    }


                }
                else
                {
                    return 10;
                }


            }
            else
            {
                return 10;
            }

            return fSensorNumberOfTimesToAverage;
        }

        /// <summary>
        /// Stores a boom-specific averaging count under its own key, separate from the general
        /// count written by WriteSensorNumberOfTimesToAverage.
        /// </summary>
        public bool WriteSensorNumberOfTimesToAverageBoomSensor(string sExcavatorNameIncoming, int fSensorNumberOfTimesToAverageBoomSensorIncoming)
        {
            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    StoreSingleSetting("Sensors\\" + BoomSensorString + "sSensorNumberOfTimesToAverageBoomSensorFileName",
                        fSensorNumberOfTimesToAverageBoomSensorIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;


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
        /// Returns the boom-specific count; when it is unavailable, it falls back to
        /// ReadSensorNumberOfTimesToAverage and, through that, to 10. Example: no boom entry but a
        /// general entry of 20 gives 20; neither entry gives 10.
        /// </summary>
        public int ReadSensorNumberOfTimesToAverageBoomSensor(string sExcavatorNameIncoming)
        {
            object oSensorNumberOfTimesToAverageBoomSensorInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            int fSensorNumberOfTimesToAverageBoomSensor;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // A missing entry under this boom-specific key leads to the general count via
                    // the else branch below.
                    ReadSingleSetting("Sensors\\" + BoomSensorString + "sSensorNumberOfTimesToAverageBoomSensorFileName",
                        sExcavatorSettingsFileName,
                        ref oSensorNumberOfTimesToAverageBoomSensorInOBJECTform, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fSensorNumberOfTimesToAverageBoomSensor =
                                ZalriVia_ConvertClass.ToInt32(oSensorNumberOfTimesToAverageBoomSensorInOBJECTform);
                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            // This nested read repeats the file lookup, so bOperationSuccessful
                            // and iExcavatorIDnumber end up describing the general-count read, not
                            // the boom one.
                            fSensorNumberOfTimesToAverageBoomSensor =
                                ReadSensorNumberOfTimesToAverage(sExcavatorNameIncoming);
                        }
                    }
                    else
                    {
                        return ReadSensorNumberOfTimesToAverage(sExcavatorNameIncoming);
                    }


                }
                else
                {
                    return (ReadSensorNumberOfTimesToAverage(sExcavatorNameIncoming));
                }


            }
            else
            {
                // The nested call performs its own lookup with the same name; if that lookup also
                // fails, the result is 10.
                return (ReadSensorNumberOfTimesToAverage(sExcavatorNameIncoming));
            }


            return fSensorNumberOfTimesToAverageBoomSensor;
        }



        /// <summary>
        /// Stores the internal pitch/roll sensor averaging count. Its key has no BoomSensorString
        /// prefix, so the value is shared whatever that prefix holds. The key must match the
        /// reader's string exactly, including the word public in it.
        /// </summary>
        public bool WriteSensorNumberOfTimesToAverageInternalPitchRollSensor(string sExcavatorNameIncoming, int fSensorNumberOfTimesToAverageInternalPitchRollSensorIncoming)
        {
            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // Same literal key as in
                    // ReadSensorNumberOfTimesToAverageInternalPitchRollSensor; changing one
                    // without the other makes reads fall back to 50.
                    StoreSingleSetting("Sensors\\sSensorNumberOfTimesToAveragepublicPitchRollSensorFileName",
                        fSensorNumberOfTimesToAverageInternalPitchRollSensorIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;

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
        /// Returns the internal pitch/roll averaging count, defaulting to 50 on any lookup, read or
        /// conversion failure; this default differs from the 10 used by the boom counts.
        /// </summary>
        public int ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(string sExcavatorNameIncoming)
        {
            object oSensorNumberOfTimesToAverageInternalPitchRollSensorInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            int fSensorNumberOfTimesToAverageInternalPitchRollSensor;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    ReadSingleSetting("Sensors\\sSensorNumberOfTimesToAveragepublicPitchRollSensorFileName",
                        sExcavatorSettingsFileName,
                        ref oSensorNumberOfTimesToAverageInternalPitchRollSensorInOBJECTform, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fSensorNumberOfTimesToAverageInternalPitchRollSensor =
                                ZalriVia_ConvertClass.ToInt32(oSensorNumberOfTimesToAverageInternalPitchRollSensorInOBJECTform);
                        }
                        catch (Exception)
                        {
                            // Here the exception is not bound to a variable; the fallback is the
                            // same 50 returned on a read failure.
                            fSensorNumberOfTimesToAverageInternalPitchRollSensor = 50;
                        }
                    }
                    else
                    {
                        return 50;
                    }


                }
                else
                {
                    return 50;
                }



            }
            else
            {
                return 50;
            }


            return fSensorNumberOfTimesToAverageInternalPitchRollSensor;
        }




        /// <summary>
        /// Stores the boom minimum new value filter constant as a float, under a
        /// BoomSensorString-prefixed key ending in .txt, for
        /// ReadSensorMinimumNewValueFilterConstant to read back.
        /// </summary>
        public bool WriteSensorMinimumNewValueFilterConstant(string sExcavatorNameIncoming, float fSensorMinimumNewValueFilterConstantIncoming)
        {
            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    StoreSingleSetting("Sensors\\" + BoomSensorString + "SensorMinimumNewValueFilterConstant.txt",
                        fSensorMinimumNewValueFilterConstantIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;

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
        /// Returns the stored constant, or fFilterConstantInitialValue when the lookup, the read or
        /// the ToSingle conversion fails.
        /// </summary>
        public float ReadSensorMinimumNewValueFilterConstant(string sExcavatorNameIncoming)
        {
            object oSensorMinimumNewValueFilterConstantInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            float fSensorMinimumNewValueFilterConstant;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    ReadSingleSetting("Sensors\\" + BoomSensorString + "SensorMinimumNewValueFilterConstant.txt",
                        sExcavatorSettingsFileName,
                        ref oSensorMinimumNewValueFilterConstantInOBJECTform, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // A conversion failure and a failed read give the same
                            // fFilterConstantInitialValue, so callers see no difference between
                            // them.
                            fSensorMinimumNewValueFilterConstant =
                                ZalriVia_ConvertClass.ToSingle(oSensorMinimumNewValueFilterConstantInOBJECTform);
                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            fSensorMinimumNewValueFilterConstant = fFilterConstantInitialValue;
                        }
                    }
                    else
                    {
                        return fFilterConstantInitialValue;
                    }

                }
                else
                {
                    return fFilterConstantInitialValue;
                }


            }
            else
            {
                return fFilterConstantInitialValue;
            }

            return fSensorMinimumNewValueFilterConstant;


        }

        #endregion

        #region Public Methods: Sensor Max Variation and Sensor Minimum New Value Filter Constant for Compass Settings

        /// <summary>
        /// Compass counterpart of WriteSensorMaxVariation. The key uses CompassSensorString and a
        /// CompassMaxVariation suffix, so it is a different entry from the boom max variation.
        /// </summary>
        public bool WriteCompassMaxVariation(string sExcavatorNameIncoming, float fCompassMaxVariationIncoming)
        {

            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    StoreSingleSetting("Sensors\\" + CompassSensorString + "CompassMaxVariation.txt",
                        fCompassMaxVariationIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;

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
        /// Returns the compass max variation, falling back to fMaxVariationCompassInitialValue, a
        /// field separate from the boom default fMaxVariationInitialValue.
        /// </summary>
        public float ReadCompassMaxVariation(string sExcavatorNameIncoming)
        {
            object oCompassMaxVariationInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            float fCompassMaxVariation;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    // The key must be the same string WriteCompassMaxVariation builds, using
                    // CompassSensorString rather than BoomSensorString.
                    ReadSingleSetting("Sensors\\" + CompassSensorString + "CompassMaxVariation.txt", sExcavatorSettingsFileName,
                        ref oCompassMaxVariationInOBJECTform, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fCompassMaxVariation = ZalriVia_ConvertClass.ToSingle(oCompassMaxVariationInOBJECTform);
                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            fCompassMaxVariation = fMaxVariationCompassInitialValue;
                        }
                    }
                    else
                    {
                        return fMaxVariationCompassInitialValue;
                    }


                }
                else
                {
                    return fMaxVariationCompassInitialValue;
                }



            }
            else
            {
                return fMaxVariationCompassInitialValue;
            }

            return fCompassMaxVariation;
        }


        /// <summary>
        /// Compass counterpart of WriteSensorMinimumNewValueFilterConstant, keyed with
        /// CompassSensorString; returns true only when both the lookup and the store succeed.
        /// </summary>
        public bool WriteCompassMinimumNewValueFilterConstant(string sExcavatorNameIncoming, float fCompassMinimumNewValueFilterConstantIncoming)
        {
            string sExcavatorSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                if (bOperationSuccessful)
                {



                    StoreSingleSetting("Sensors\\" + CompassSensorString + "CompassMinimumNewValueFilterConstant.txt",
                        fCompassMinimumNewValueFilterConstantIncoming,
                        sExcavatorSettingsFileName, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                        return true;
                    else
                        return false;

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
        /// Returns the compass filter constant, or fFilterConstantInitialValueCompass on any
        /// lookup, read or conversion failure.
        /// </summary>
        public float ReadCompassMinimumNewValueFilterConstant(string sExcavatorNameIncoming)
        {
            object oCompassMinimumNewValueFilterConstantInOBJECTform = new object();
            string sExcavatorSettingsFileName = "";
            float fCompassMinimumNewValueFilterConstant;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorSettingsFileName,
                ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {


                if (bOperationSuccessful)
                {

                    ReadSingleSetting("Sensors\\" + CompassSensorString + "CompassMinimumNewValueFilterConstant.txt",
                        sExcavatorSettingsFileName,
                        ref oCompassMinimumNewValueFilterConstantInOBJECTform, ref bOperationSuccessful);

                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fCompassMinimumNewValueFilterConstant =
                                ZalriVia_ConvertClass.ToSingle(oCompassMinimumNewValueFilterConstantInOBJECTform);

                        }
                        catch (Exception errU)
                        {
                            errU.ToString();
                            fCompassMinimumNewValueFilterConstant = fFilterConstantInitialValueCompass;
                        }
                    }
                    else
                    {
                        return fFilterConstantInitialValueCompass;
                    }

                }
                else
                {
                    return fFilterConstantInitialValueCompass;
                }


            }
            else
            {
                return fFilterConstantInitialValueCompass;
            }



            return fCompassMinimumNewValueFilterConstant;
        }

        #endregion

        #region Public Methods: READ  and STORE RF channel and Sensor SW settings IN ZalriVia_Settings.dat

        /// <summary>
        /// Works out which radio channel the installed sensors share. Each parameter describes
        /// sensor slots one to six, and NOT_INSTALLED_SO_EXIT skips that slot. Returns
        /// ERROR_RF_Mismatch_Btw_Sensors when two reporting sensors disagree, and the matching enum
        /// for a shared channel from 1 to 16. It returns CH1_0x1A when no sensor reports a positive
        /// channel or the shared value lies outside 1 to 16.
        /// </summary>
        public ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber ReadCurrentRFchannel(TorlaLin.Sensor.enumTypeOfSensor SensorOneIs
            , TorlaLin.Sensor.enumTypeOfSensor SensorTwoIs
            , TorlaLin.Sensor.enumTypeOfSensor SensorThreeIs
            , TorlaLin.Sensor.enumTypeOfSensor SensorFourIs
            , TorlaLin.Sensor.enumTypeOfSensor SensorFiveIs
            , TorlaLin.Sensor.enumTypeOfSensor SensorSixIs)
        {

            // Each array holds two entries filled by Read_RF_States, and only element 0 is
            // consulted below. A skipped slot keeps 0 and so drops out of the comparison.
            int[] iSensorOneRFchannelsArray = new int[] {0, 0};
            int[] iSensorTwoRFchannelsArray = new int[] {0, 0};
            int[] iSensorThreeRFchannelsArray = new int[] {0, 0};
            int[] iSensorFourRFchannelsArray = new int[] {0, 0};
            int[] iSensorFiveRFchannelsArray = new int[] {0, 0};
            int[] iSensorSixRFchannelsArray = new int[] {0, 0};

            bool bSensorThreeIsDisabled, bSensorSixIsDisabled;

            bSensorThreeIsDisabled = false;
            bSensorSixIsDisabled = false;


            // If the disabled flag cannot be read, the sensor is treated as enabled and read as
            // usual; the same holds for sensor six below.
            if (!(ReadSensorDisabledOrEnabled(3, ref bSensorThreeIsDisabled)))
            {
                bSensorThreeIsDisabled = false;
            }


            if (!(ReadSensorDisabledOrEnabled(6, ref bSensorSixIsDisabled)))
            {
                bSensorSixIsDisabled = false;
            }


            if (bSensorThreeIsDisabled)
                SensorThreeIs =
                    TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT; //so we dont read sensor 3 if it's disabled

            if (bSensorSixIsDisabled)
                SensorSixIs =
                    TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT; //so we dont read sensor 6 if it's disabled



            // Only installed slots are read. A slot whose element 0 is still 0 or negative
            // afterwards counts as not reporting.
            if (SensorOneIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_RF_States(1, ref iSensorOneRFchannelsArray);
            }

            if (SensorTwoIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                Read_RF_States(2, ref iSensorTwoRFchannelsArray);

            if (SensorThreeIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                Read_RF_States(3, ref iSensorThreeRFchannelsArray);

            if (SensorFourIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                Read_RF_States(4, ref iSensorFourRFchannelsArray);

            if (SensorFiveIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                Read_RF_States(5, ref iSensorFiveRFchannelsArray);

            if (SensorSixIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                Read_RF_States(6, ref iSensorSixRFchannelsArray);

            // Positions 0 to 5 stand for sensors one to six. Only positive channels are copied, so
            // every other position stays 0.
            int[] tempIntArray = new int[6];

            if (iSensorOneRFchannelsArray[0] > 0)
                tempIntArray[0] = iSensorOneRFchannelsArray[0];
            if (iSensorTwoRFchannelsArray[0] > 0)
                tempIntArray[1] = iSensorTwoRFchannelsArray[0];
            if (iSensorThreeRFchannelsArray[0] > 0)
                tempIntArray[2] = iSensorThreeRFchannelsArray[0];
            if (iSensorFourRFchannelsArray[0] > 0)
                tempIntArray[3] = iSensorFourRFchannelsArray[0];
            if (iSensorFiveRFchannelsArray[0] > 0)
                tempIntArray[4] = iSensorFiveRFchannelsArray[0];
            if (iSensorSixRFchannelsArray[0] > 0)
                tempIntArray[5] = iSensorSixRFchannelsArray[0];

            //User may not have sensors .Do not add '0' sensors to the list
            int[] tempIntArrayToUsePlsDontAddZeros = new int[0];
            // Keeps the positive entries in sensor order, passing each to
            // UsefulArrayMethods.ExpandArray, so the result has one element per reporting sensor.
            // Example: {3,0,3,0,0,0} becomes {3,3}.
            for (int i2 = 0; i2 < tempIntArray.Length; i2++)
            {
                if (tempIntArray[i2] > 0)
                {
                    tempIntArrayToUsePlsDontAddZeros =
                        UsefulArrayMethods.ExpandArray(tempIntArrayToUsePlsDontAddZeros, tempIntArray[i2]);
                }
            }




            //CHECK IF ALL CONNECTED SENSORS ARE RESPONDING TO THE SAME RF CHANNEL ON POWERUP
            bool bRF_mismatch = false;
            // Comparing neighbours is enough, because all elements are equal exactly when every
            // adjacent pair is equal. With fewer than two reporting sensors there is nothing to
            // compare and no mismatch. Example: {3,3} passes, while {3,5} sets the flag at i = 1.
            if (tempIntArrayToUsePlsDontAddZeros.Length >= 2)
            {
                for (int i = 1; i < tempIntArrayToUsePlsDontAddZeros.Length; i++)
                {
                    if (tempIntArrayToUsePlsDontAddZeros[i] != tempIntArrayToUsePlsDontAddZeros[i - 1])
                    {
                        bRF_mismatch = true;
                        break;
                    }
                }
            }

            if (bRF_mismatch)
            {
                return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors;
            }
            else
            {

                if (tempIntArrayToUsePlsDontAddZeros.Length >= 1)
                {
                    // The first element stands for all of them, because the check above found them
                    // equal. Example: {3,3} returns CH3_0x18.
                    switch (tempIntArrayToUsePlsDontAddZeros[0])
                    {
                        case 1:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

                        case 2:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;

                        case 3:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;

                        case 4:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;

                        case 5:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;

                        case 6:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;

                        case 7:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;

                        case 8:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;

                        case 9:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;

                        case 10:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;

                        case 11:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;

                        case 12:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;

                        case 13:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;

                        case 14:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;

                        case 15:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;

                        case 16:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;

                        // A positive channel above 16 gets the channel 1 result, the same as when
                        // no sensor reports.
                        default:

                            return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

                    }
                }
                else
                {
                    // No reporting sensor, for example every slot not installed or disabled,
                    // yields channel 1 rather than an error.
                    return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
                }
            }
        }



        /// <summary>
        /// Stored in ZalriVia_Settings.dat rather than a per-excavator file, so all excavators
        /// share one previous channel.
        /// </summary>
        public bool StorePreviouslyUsedRFchannel(ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber PrevRadioChannel)
        {
            // Key and file name are fixed strings. The enum value is passed as is, and
            // ReadPreviouslyUsedRFchannel unboxes it back to enumRadioChannelNumber.
            StoreSingleSetting("PrevRadioChannel", PrevRadioChannel, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            if (bOperationSuccessful)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the channel saved by StorePreviouslyUsedRFchannel, or NONE_EXIT when the entry
        /// cannot be read or is not an enumRadioChannelNumber.
        /// </summary>
        public ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber ReadPreviouslyUsedRFchannel()
        {
            //'0x1A ENCODING AS IN SENSOR = channel 1
            //'.            0x19 = 2
            //'.            0x18 = 3
            //'.            0x17 = 4
            //'.            0x16 = 5

            //'.            0x15 = 6
            //'.            0x14 = 7
            //'.            0x13 = 8
            //'.            0x12 = 9
            //'.            0x11 = 10

            //'.            0x10 = 11
            //'.            0x0F = 12
            //'.            0x0E = 13
            //'.            0x0D = 14
            //'.            0x0C = 15

            //'.            0x0B = 16


            object oPrevRFchannelInOBJECTform = new object();
            ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber enumPrevRFchannel;

            // Reads ZalriVia_Settings.dat directly with no name lookup, so the result does not
            // depend on any excavator, and only ReadSingleSetting sets bOperationSuccessful here.
            ReadSingleSetting("PrevRadioChannel", "ZalriVia_Settings.dat", ref oPrevRFchannelInOBJECTform,
                ref bOperationSuccessful);
            if (bOperationSuccessful)
            {

                try
                {
                    // The same unboxing rules apply as for the other enum readers; a stored object
                    // of another type throws and yields NONE_EXIT.
                    enumPrevRFchannel = (ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber) oPrevRFchannelInOBJECTform;

                }
                catch (Exception errU)
                {
                    errU.ToString();
                    enumPrevRFchannel = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
                }
            }
            else
            {
                return ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
            }

            return enumPrevRFchannel;
        }

        

        /// <summary>
        /// Saves the whole flag array under one key. ReadSensorSoftwareSettings expects exactly
        /// three elements and replaces any other length with defaults, so callers must pass three
        /// to keep their values.
        /// </summary>
        public bool StoreSensorSoftwareSettings(bool[] bSensorSoftwareChecks)
        {
            //NOTE: bools 1 and 2 are for boom and compass SW, repectively. Bool 3 is for MEMbased boom (all synonyms for redundant sensor #1)
            StoreSingleSetting("SensorSWsettings", bSensorSoftwareChecks, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            
            if (bOperationSuccessful)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Always assigns the out array, even on failure. Returns true when the entry was read and
        /// was a bool array, including when a wrong-length array was replaced by defaults. Returns
        /// false when the read failed or the cast threw.
        /// </summary>
        public bool ReadSensorSoftwareSettings(out bool[] bSensorSoftwareChecks)
        {
            object oRedundantSensorData = new object();
            ReadSingleSetting("SensorSWsettings", "ZalriVia_Settings.dat", ref oRedundantSensorData, ref bOperationSuccessful);
            
            // Carries the result out of the try/catch, since both branches must finish before the
            // method returns.
            bool temp;
            if (bOperationSuccessful)
            {
                try
                {
                    bSensorSoftwareChecks = (bool[])oRedundantSensorData;
                    // Example: a stored two-element array gives {true, true, false} with a true
                    // result, not the stored values.
                    if (bSensorSoftwareChecks.Length != 3) //If file has old settings
                    {
                        bSensorSoftwareChecks = new bool[] { true, true, false };
                    }
                    temp = true;
                }
                catch (Exception errU)
                {
                    // A stored object that is not a bool[] ends here with the same defaults but a
                    // false result.
                    errU.ToString();
                    bSensorSoftwareChecks = new bool[] { true, true, false };
                    temp = false;
                }
            }
            else
            {
                // The out array must be assigned before returning, so the defaults are set even
                // though the result is false.
                bSensorSoftwareChecks = new bool[] { true, true, false };
                return false;
            }

            return temp;
        }

        #endregion
    }
}
