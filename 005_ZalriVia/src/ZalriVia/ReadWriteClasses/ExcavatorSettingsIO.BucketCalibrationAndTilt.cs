/*
 * Stores and retrieves per-bucket calibration, dimension and tilt-sensor settings for the current
 * excavator, with each setting kept as one named value in the excavator's settings file. Every
 * setting accessor except the private tilt-offset pair first resolves a bucket name through
 * GetBucketKeyAndIDnumber into sKEY_BucketName. It then builds the key "Buckets\\" + that key + a
 * fixed suffix and passes it, with sVALUE_DPS_CurrentExcavatorFileName, to StoreSingleSetting or
 * ReadSingleSetting. The fields bOperationSuccessful, sKEY_BucketName and iBucketIDnumber are
 * shared scratch state that each call overwrites. Readers convert the returned object and fall
 * back to a fixed value when lookup, read or conversion fails; that value is fErrorEventTriggered,
 * 0, true, false or sSensorDirectionNormal depending on the setting.
 */
using System;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;


namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Returns the named bucket's zoom adjustment as an int, or 0 when the bucket lookup, the
        /// read or the conversion fails, so a stored 0 and a failure look the same to the caller.
        /// The key suffix has no .txt ending, and any writer of this setting must use exactly the
        /// same suffix for the value to be found here.
        /// </summary>
        public int ReadZoomAdjustMent(string sBucketNameIncoming)
        {
            int iZoomAdjustMentReturn;

            // The object is only converted after ReadSingleSetting reports success through the
            // shared flag; on failure it is never looked at.
            Object oReadValue_ZoomAdjustMent = new Object();

            // Resolves the name into the shared sKEY_BucketName and iBucketIDnumber fields; the
            // key below is built from sKEY_BucketName, so this lookup must run before the read and
            // its result must be checked first.
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                // bOperationSuccessful is passed by ref and reused as the read result, so after
                // this call it reflects the read and no longer the lookup.
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sZoomAdjustMentFileName",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_ZoomAdjustMent, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // Any exception from the integer conversion is caught below and turns the
                        // result into 0 instead of reaching the caller.
                        iZoomAdjustMentReturn = ZalriVia_ConvertClass.ToInt32(oReadValue_ZoomAdjustMent);
                    }
                    catch(Exception ex)
                    {
                        ex.ToString();

                        // Exception details go to the console only when the global bDEBUG_ExOnly
                        // toggle is set; otherwise the failure is silent and only the fallback
                        // value shows it.
                        if(TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        iZoomAdjustMentReturn = 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

            return iZoomAdjustMentReturn;
        }


        /// <summary>
        /// Parses the text to a float, passes it through
        /// Return_Meter_From_All_MeasUnit_Before_Storage, and stores the string form of the result
        /// under the bucket's BuFrontLength.txt key. Returns true only when both the bucket lookup
        /// and the store succeed. Parsing and conversion run before the lookup and outside any try,
        /// so an exception from them reaches the caller instead of becoming false.
        /// </summary>
        public bool WriteBuFrontLength(string sBucketNameIncoming, string sBuFrontLengthIncoming)
        {
            // float.ToString uses the current culture, so the stored text carries the decimal
            // separator of the running machine, and the read side must parse it the same way.
            sBuFrontLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(
                ZalriVia_ConvertClass.ToSingle(sBuFrontLengthIncoming)).ToString();

            // The shared fields are overwritten here; the key below depends on sKEY_BucketName
            // from this call.
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                // StoreSingleSetting sets bOperationSuccessful through its ref argument, and that
                // flag alone decides the return value.
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "BuFrontLength.txt",
                    sBuFrontLengthIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the bucket's front length and returns it after Return_Right_MeasUnit. On a failed
        /// lookup, read or conversion it returns fErrorEventTriggered, so callers must compare with
        /// that field to tell failure from a real length.
        /// </summary>
        public float ReadBuFrontLength(string sBucketNameIncoming)
        {
            float fBuFrontLength;

            Object oReadValue_BuFrontLength = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "BuFrontLength.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BuFrontLength, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // The write side applies Return_Meter_From_All_MeasUnit_Before_Storage and
                        // this side applies Return_Right_MeasUnit, so changing either helper
                        // changes how every stored front length is interpreted.
                        fBuFrontLength = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oReadValue_BuFrontLength));
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        // A conversion failure yields the same sentinel as a failed lookup or
                        // read, so the caller cannot tell these cases apart.
                        fBuFrontLength = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fBuFrontLength;
        }


        /// <summary>
        /// Same flow as WriteBuFrontLength for the BuWidthLength.txt key: parse, convert through
        /// Return_Meter_From_All_MeasUnit_Before_Storage, format with the current culture, store.
        /// Returns true only if lookup and store succeed, and parse or conversion exceptions reach
        /// the caller.
        /// </summary>
        public bool WriteBuWidthLength(string sBucketNameIncoming, string sBuWidthLengthIncoming)
        {
            sBuWidthLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(
                ZalriVia_ConvertClass.ToSingle(sBuWidthLengthIncoming)).ToString();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "BuWidthLength.txt",
                    sBuWidthLengthIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the width length, applies Return_Right_MeasUnit, and returns fErrorEventTriggered
        /// on any failure. Unlike the front length reader, its catch writes nothing to the console
        /// even when debugging is on.
        /// </summary>
        public float ReadBuWidthLength(string sBucketNameIncoming)
        {
            float fBuWidthLength;

            Object oReadValue_BuWidthLength = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "BuWidthLength.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BuWidthLength, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // The write side applies the storage conversion to this key too, so the
                        // two helpers must stay matched for width values to come back unchanged.
                        fBuWidthLength = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oReadValue_BuWidthLength));
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        fBuWidthLength = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fBuWidthLength;
        }


        /// <summary>
        /// Unlike the front and width lengths, this value is only parsed and re-formatted, with no
        /// unit conversion, so it is stored in whatever unit the caller supplies. Parsing happens
        /// outside any try, so bad text surfaces as an exception rather than false.
        /// </summary>
        public bool WriteBuBucketCalibrationOffsetLength(string sBucketNameIncoming, string sBuBucketCalibrationOffsetLengthIncoming)
        {
            // Parsing then formatting normalises the text, e.g. "0.250" becomes "0.25" on a
            // culture using a point as separator.
            sBuBucketCalibrationOffsetLengthIncoming = ZalriVia_ConvertClass.ToSingle(sBuBucketCalibrationOffsetLengthIncoming).ToString();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "BuBucketCalibrationOffsetLength.txt",
                    sBuBucketCalibrationOffsetLengthIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the calibration offset length with no unit conversion, matching its writer. Every
        /// failure returns 0 rather than fErrorEventTriggered, so a missing value acts as a zero
        /// offset for callers.
        /// </summary>
        public float ReadBuBucketCalibrationOffsetLength(string sBucketNameIncoming)
        {
            float fBuBucketCalibrationOffsetLength;

            Object oReadValue_BuBucketCalibrationOffsetLength = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "BuBucketCalibrationOffsetLength.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BuBucketCalibrationOffsetLength, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fBuBucketCalibrationOffsetLength = ZalriVia_ConvertClass.ToSingle(oReadValue_BuBucketCalibrationOffsetLength);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        fBuBucketCalibrationOffsetLength = 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

            return fBuBucketCalibrationOffsetLength;
        }

        /// <summary>
        /// Stores the float unchanged under BucketCalibrationBucketSensorAngle.txt; no unit
        /// conversion is applied, so the angle keeps whatever unit the caller uses. Returns true
        /// only if the lookup and the store both succeed.
        /// </summary>
        public bool WriteBucketCalibration_BucketAngle(string sBucketNameIncoming, float fBucketSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "BucketCalibrationBucketSensorAngle.txt",
                    fBucketSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the bucket sensor angle saved by WriteBucketCalibration_BucketAngle under the same
        /// key and returns it unchanged. Lookup, read and conversion failures all return
        /// fErrorEventTriggered, which callers must check before using the angle.
        /// </summary>
        public float ReadBucketCalibration_BucketAngle(string sBucketNameIncoming)
        {
            float fReadAngle;
            Object oReadValue_bucketAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "BucketCalibrationBucketSensorAngle.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_bucketAngle, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadAngle = ZalriVia_ConvertClass.ToSingle(oReadValue_bucketAngle);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        // The console output is the only trace of a conversion failure and depends
                        // on the global debug toggle.
                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        fReadAngle = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadAngle;
        }


        /// <summary>
        /// Stores the fBucketSensorAngleIncoming value unchanged as the blade distance under the
        /// sBladeDistanceBetweenBooms suffix, which has no .txt ending. The reader must use exactly
        /// this suffix. Returns true only if the lookup and the store succeed.
        /// </summary>
        public bool WriteBladeDistanceBetweenBooms(string sBucketNameIncoming, float fBucketSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sBladeDistanceBetweenBooms",
                    fBucketSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the blade distance stored by WriteBladeDistanceBetweenBooms and returns it
        /// unchanged. Every failure returns 0, not fErrorEventTriggered, so a bucket without this
        /// setting reads as distance 0.
        /// </summary>
        public float ReadBladeDistanceBetweenBooms(string sBucketNameIncoming, MainMenuForm mainMenuForm)
        {
            float fBladeDistanceBetweenBooms;
            Object oReadValue_BladeDistanceBetweenBooms = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sBladeDistanceBetweenBooms",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BladeDistanceBetweenBooms, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fBladeDistanceBetweenBooms = ZalriVia_ConvertClass.ToSingle(oReadValue_BladeDistanceBetweenBooms);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        // Zero is the fallback here, matching the early returns below.
                        fBladeDistanceBetweenBooms = 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

            return fBladeDistanceBetweenBooms;
        }


        /// <summary>
        /// Stores the incoming float unchanged under the sBucketOffsetDrainPlowBottom suffix. The
        /// reader subtracts the serial port supervisor's BucketOffset from this stored value, so it
        /// is saved raw and not yet shifted. Returns true only when lookup and store succeed.
        /// </summary>
        public bool WriteBucketOffsetDrainPlowBottom(string sBucketNameIncoming, float fBucketSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketOffsetDrainPlowBottom",
                    fBucketSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Returns the stored drain plow bottom offset minus the current BucketOffset of
        /// mainMenuForm.serialPortSupervisor. When lookup, read or conversion fails it returns a
        /// fixed constant minus that same BucketOffset instead.
        /// </summary>
        public float ReadBucketOffsetDrainPlowBottom(string sBucketNameIncoming, MainMenuForm mainMenuForm)
        {
            float fBucketOffsetDrainPlowBottom;

            // This fallback is computed before any lookup, so mainMenuForm and its
            // serialPortSupervisor are dereferenced on every call and must be non-null even when
            // the setting is missing. Example: with BucketOffset 0.3 the fallback is 5.3386 − 0.3
            // = 5.0386.
            float fBucketOffsetToAdd = 5.3386f - mainMenuForm.serialPortSupervisor.BucketOffset;

            Object oReadValue_BucketOffsetDrainPlowBottom = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketOffsetDrainPlowBottom",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BucketOffsetDrainPlowBottom, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // On success the stored value is shifted by the same BucketOffset;
                        // example: stored 1.0 with BucketOffset 0.3 returns 0.7.
                        fBucketOffsetDrainPlowBottom = ZalriVia_ConvertClass.ToSingle(oReadValue_BucketOffsetDrainPlowBottom) - mainMenuForm.serialPortSupervisor.BucketOffset;
                    }
                    catch(Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        // A conversion failure returns the same shifted constant as a failed
                        // lookup or read, so the caller always gets a usable number and no
                        // sentinel.
                        fBucketOffsetDrainPlowBottom = fBucketOffsetToAdd;
                    }
                }
                else
                {
                    return fBucketOffsetToAdd;
                }
            }
            else
            {
                return fBucketOffsetToAdd;
            }

            return fBucketOffsetDrainPlowBottom;
        }


        /// <summary>
        /// Stores the bottom-calibration bucket sensor angle unchanged under the
        /// sBucketBottomCalibration_BucketSensorAngleFileName suffix, which has no .txt ending.
        /// Returns true only if the lookup and the store succeed.
        /// </summary>
        public bool WriteBucketBottomCalibration_BucketAngle(string sBucketNameIncoming, float fBucketSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketBottomCalibration_BucketSensorAngleFileName",
                    fBucketSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the bottom-calibration bucket sensor angle stored under the same suffix and
        /// returns it unchanged, or fErrorEventTriggered when lookup, read or conversion fails.
        /// </summary>
        public float ReadBucketBottomCalibration_BucketAngle(string sBucketNameIncoming)
        {
            float fReadAngle;
            Object oReadValue_bucketBottomCalibrate_bucketAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketBottomCalibration_BucketSensorAngleFileName",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_bucketBottomCalibrate_bucketAngle, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadAngle = ZalriVia_ConvertClass.ToSingle(oReadValue_bucketBottomCalibrate_bucketAngle);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        fReadAngle = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadAngle;
        }

        /// <summary>
        /// Stores the arm sensor angle recorded during bucket calibration unchanged under
        /// BucketCalibrationArmSensorAngle.txt. Returns true only when both lookup and store
        /// succeed.
        /// </summary>
        public bool WriteBucketCalibration_ArmAngle(string sBucketNameIncoming, float fArmSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "BucketCalibrationArmSensorAngle.txt",
                    fArmSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the calibration arm sensor angle from BucketCalibrationArmSensorAngle.txt,
        /// returning fErrorEventTriggered on any failure so callers can reject an uncalibrated
        /// bucket.
        /// </summary>
        public float ReadBucketCalibration_ArmAngle(string sBucketNameIncoming)
        {
            float fReadAngle;
            Object oReadValue_bucketArmAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "BucketCalibrationArmSensorAngle.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_bucketArmAngle, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadAngle = ZalriVia_ConvertClass.ToSingle(oReadValue_bucketArmAngle);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        fReadAngle = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadAngle;
        }

        /// <summary>
        /// Stores the bottom-calibration arm sensor angle unchanged under
        /// sBucketBottomCalibration_ArmSensorAngleFileName, with no .txt ending. Returns true only
        /// if lookup and store succeed.
        /// </summary>
        public bool WriteBucketBottomCalibration_ArmAngle(string sBucketNameIncoming, float fArmSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketBottomCalibration_ArmSensorAngleFileName",
                    fArmSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the bottom-calibration arm angle saved by WriteBucketBottomCalibration_ArmAngle,
        /// falling back to fErrorEventTriggered when lookup, read or conversion fails.
        /// </summary>
        public float ReadBucketBottomCalibration_ArmAngle(string sBucketNameIncoming)
        {
            float fReadAngle;
            Object oReadValue_bucketBottomCalibrate_armAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketBottomCalibration_ArmSensorAngleFileName",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_bucketBottomCalibrate_armAngle, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadAngle = ZalriVia_ConvertClass.ToSingle(oReadValue_bucketBottomCalibrate_armAngle);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        fReadAngle = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadAngle;
        }

        /// <summary>
        /// Stores the given float unchanged as the bottom-calibration offset under
        /// sBucketBottomCalibration_OffsetBetweenBuBotBuFront. No unit conversion is applied here,
        /// unlike the front and width length writers.
        /// </summary>
        public bool WriteBucketBottomCalibration_OffsetBetweenBuBotBuFront(string sBucketNameIncoming, float fArmSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketBottomCalibration_OffsetBetweenBuBotBuFront",
                    fArmSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the bottom-calibration offset stored under the same suffix and returns it without
        /// unit conversion, or fErrorEventTriggered on any failure.
        /// </summary>
        public float ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(string sBucketNameIncoming)
        {
            float fReadDimension;
            Object oReadValue_bucketBottomCalibrate_dimension = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sBucketBottomCalibration_OffsetBetweenBuBotBuFront",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_bucketBottomCalibrate_dimension, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadDimension = ZalriVia_ConvertClass.ToSingle(oReadValue_bucketBottomCalibrate_dimension);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        if (TorlaLin.ReadWriteClasses.DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }

                        fReadDimension = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadDimension;
        }


        /// <summary>
        /// Stores the bucket sensor angle for the tilt setup unchanged under
        /// BucketSensorAngleBucketTilt.txt. Returns true only if the lookup and store succeed.
        /// </summary>
        public bool WriteBucketSensorAngleBucketTilt(string sBucketNameIncoming, float fArmSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "BucketSensorAngleBucketTilt.txt",
                    fArmSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the tilt-setup bucket sensor angle, returning fErrorEventTriggered on any failure.
        /// Its catch writes nothing to the console, so conversion failures here leave no trace even
        /// with debugging on.
        /// </summary>
        public float ReadBucketSensorAngleBucketTilt(string sBucketNameIncoming)
        {
            float fReadAngle;
            Object oReadValue_BucketSensorAngleBucketTilt = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "BucketSensorAngleBucketTilt.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BucketSensorAngleBucketTilt, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadAngle = ZalriVia_ConvertClass.ToSingle(oReadValue_BucketSensorAngleBucketTilt);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        fReadAngle = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadAngle;
        }


        /// <summary>
        /// Stores the tilt-axis calibrated flag as a bool under TiltAxisCalibrated.txt. Returns
        /// true only when the lookup and the store both succeed.
        /// </summary>
        public bool WriteTiltAxisCalibrated(string sBucketNameIncoming, bool bCalibratedIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "TiltAxisCalibrated.txt",
                    bCalibratedIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Returns the stored tilt-axis calibrated flag via GetBooleanFromObject. Each failure,
        /// including an unreadable value, returns false, so a bucket without this setting counts as
        /// not calibrated.
        /// </summary>
        public bool ReadTiltAxisCalibrated(string sBucketNameIncoming)
        {
            Object oReadValue_BucketAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "TiltAxisCalibrated.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BucketAngle, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oReadValue_BucketAngle);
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
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the tilt sensor direction-set flag as a bool under the
        /// sTiltSensorDirectionSetFileName suffix, with no .txt ending. Returns true only when
        /// lookup and store succeed.
        /// </summary>
        public bool WriteTiltSensorDirectionSet(string sBucketNameIncoming, bool bCalibratedIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "sTiltSensorDirectionSetFileName",
                    bCalibratedIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Returns the stored direction-set flag. Unlike the calibrated flags, every failure here
        /// returns true, so a bucket that never stored this flag is treated as having its direction
        /// set.
        /// </summary>
        public bool ReadTiltSensorDirectionSet(string sBucketNameIncoming)
        {
            bool bReadAngle;
            Object oReadValue_BucketAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "sTiltSensorDirectionSetFileName",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BucketAngle, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        bReadAngle = GetBooleanFromObject(oReadValue_BucketAngle);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        // A value GetBooleanFromObject cannot turn into a bool also defaults to
                        // true, matching the early returns.
                        bReadAngle = true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return bReadAngle;
        }



        /// <summary>
        /// Encodes a tilt offset angle into the tilt sensor calibration array and writes the array
        /// back. Math.Sin takes radians, so the offset must be given in radians. Any exception,
        /// including from the read or the write, returns false; otherwise the result is true.
        /// </summary>
        private bool WriteTiltSensorOffset(float fTiltOffsetIncoming)
        {
            try
            {
                // The current values are read first so that indexes 2 and 3 are written back
                // unchanged and only indexes 0 and 1 are replaced; an array shorter than four
                // elements throws and ends in false.
                float[] fSensorArray = ReadTiltSensorCalibrationValues();

                // Example: an offset of 0.1 rad with sensitivity S stores S × sin(0.1) ≈ S ×
                // 0.0998 in index 0 and the same product in index 1.
                fSensorArray[0] = ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.fSensorSensitivity * (float)Math.Sin(fTiltOffsetIncoming);
                fSensorArray[1] = ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.fSensorSensitivity * (float)Math.Sin(fTiltOffsetIncoming);

                // All four values are passed back so the stored array keeps its layout;
                // WriteTiltSensorCalibrationValues' own success result is not checked, so true
                // means only that no exception occurred.
                WriteTiltSensorCalibrationValues(fSensorArray[0], fSensorArray[1], fSensorArray[2], fSensorArray[3]);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Recovers a tilt offset angle in radians by taking the arcsine of one calibration array
        /// element divided by fSensorSensitivity, choosing the element by the current bucket's tilt
        /// sensor placement. It returns fErrorEventTriggered for an unknown placement, for NotSet
        /// without a calibrated standard sensor, and for any exception.
        /// </summary>
        private float ReadTiltSensorOffset()
        {
            try
            {
                float[] fSensorArray = ReadTiltSensorCalibrationValues();

                // The placement is looked up for ReadCurrentBucket, so the result follows
                // whichever bucket is current at the time of the call.
                switch (ReadPlacementTiltSensor(ReadCurrentBucket()))
                {
                    case PlacementTiltSensor.Forward:
                        {
                            // Forward uses index 1. If WriteTiltSensorOffset stored S × 0.0998 for
                            // 0.1 rad, Asin(0.0998) gives about 0.1 back. A ratio outside −1..1
                            // makes Math.Asin return NaN, which is returned as is and does not
                            // reach the catch.
                            return (float)Math.Asin(fSensorArray[1] / ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.fSensorSensitivity);
                        }

                    case PlacementTiltSensor.Sideways:
                        {
                            // Sideways uses index 0 instead, with the same arcsine conversion and
                            // the same NaN behaviour for out-of-range ratios.
                            return (float)Math.Asin(fSensorArray[0] / ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.fSensorSensitivity);
                        }

                    case PlacementTiltSensor.NotSet:
                        {
                            // With no placement stored, index 1 is used only when
                            // ReadStandardAngleSensorCalibrated reports the tilt-bucket sensor
                            // calibrated for the current excavator; otherwise the sentinel is
                            // returned.
                            if (ReadStandardAngleSensorCalibrated(GetCurrentExcavatorName, TiltBucketSensorString))
                            {
                                return (float)Math.Asin(fSensorArray[1] / ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.fSensorSensitivity);
                            }
                            else
                            {
                                return ExcavatorSettingsIO.fErrorEventTriggered;
                            }
                        }

                    default:
                        {
                            return ExcavatorSettingsIO.fErrorEventTriggered;
                        }
                }
            }
            catch
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }
        }


        /// <summary>
        /// Stores the direction text for the bucket from ReadCurrentBucket rather than a
        /// caller-named bucket, under TiltSensorDirection.txt. Returns true only when lookup and
        /// store succeed.
        /// </summary>
        public bool WriteTiltSensorDirection(string sDirectionIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(ReadCurrentBucket(), ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "TiltSensorDirection.txt",
                    sDirectionIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the direction text for the current bucket and returns it as stored. Any failure
        /// returns sSensorDirectionNormal, so a bucket without a stored direction is treated as
        /// normal.
        /// </summary>
        public string ReadTiltSensorDirection()
        {
            string sReadedDirection;
            Object oReadValue_ReadedDirection = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(ReadCurrentBucket(), ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "TiltSensorDirection.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_ReadedDirection, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // Whatever text was stored is returned unvalidated, so callers comparing
                        // it with sSensorDirectionNormal must match the exact text that was
                        // written.
                        sReadedDirection = ZalriVia_ConvertClass.ToString(oReadValue_ReadedDirection);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        sReadedDirection = sSensorDirectionNormal;
                    }
                }
                else
                {
                    return sSensorDirectionNormal;
                }
            }
            else
            {
                return sSensorDirectionNormal;
            }

            return sReadedDirection;
        }



        /// <summary>
        /// Stores the tilt sensor calibrated flag as a bool under TiltSensorCalibrated.txt. Returns
        /// true only when lookup and store succeed.
        /// </summary>
        public bool WriteTiltSensorCalibrated(string sBucketNameIncoming, bool bCalibratedIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "TiltSensorCalibrated.txt",
                    bCalibratedIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Private reader for the TiltSensorCalibrated.txt flag; each failure, including an
        /// unreadable value, returns false, so a missing setting counts as not calibrated.
        /// </summary>
        private bool ReadTiltSensorCalibrated(string sBucketNameIncoming)
        {
            Object oReadValue_BucketAngle = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "TiltSensorCalibrated.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_BucketAngle, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        return GetBooleanFromObject(oReadValue_BucketAngle);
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
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Stores the arm sensor angle for the tilt setup unchanged under
        /// ArmSensorAngleBucketTilt.txt, with no unit conversion. Returns true only when lookup and
        /// store succeed.
        /// </summary>
        public bool WriteArmSensorAngleBucketTilt(string sBucketNameIncoming, float fArmSensorAngleIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "ArmSensorAngleBucketTilt.txt",
                    fArmSensorAngleIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the tilt-setup arm sensor angle and returns it unchanged, or fErrorEventTriggered
        /// on any failure; conversion failures are not logged.
        /// </summary>
        public float ReadArmSensorAngleBucketTilt(string sBucketNameIncoming)
        {
            float fReadAngle;
            Object oReadValue_ArmSensorAngleBucketTilt = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "ArmSensorAngleBucketTilt.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_ArmSensorAngleBucketTilt, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadAngle = ZalriVia_ConvertClass.ToSingle(oReadValue_ArmSensorAngleBucketTilt);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        fReadAngle = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadAngle;
        }


        /// <summary>
        /// Converts the length with Return_Meter_From_All_MeasUnit_Before_Storage and stores the
        /// float under LengthBucketTiltToBucketTip.txt. It takes a float, so no parsing step is
        /// needed, unlike the string-based length writers. Returns true only when lookup and store
        /// succeed.
        /// </summary>
        public bool WriteLengthBucketTiltToBucketTip(string sBucketNameIncoming, float fLengthIncoming)
        {
            // The conversion runs before the bucket lookup, so it happens even when the lookup
            // then fails and false is returned.
            fLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(fLengthIncoming);

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "LengthBucketTiltToBucketTip.txt",
                    fLengthIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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
        /// Reads the tilt-to-tip length and applies Return_Right_MeasUnit, the read-side helper
        /// used for the other lengths; every failure returns fErrorEventTriggered.
        /// </summary>
        public float ReadLengthBucketTiltToBucketTip(string sBucketNameIncoming)
        {
            float fReadLength;
            Object oReadValue_LengthBucketTiltToBucketTip = new Object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                ReadSingleSetting("Buckets\\" + sKEY_BucketName + "LengthBucketTiltToBucketTip.txt",
                    sVALUE_DPS_CurrentExcavatorFileName, ref oReadValue_LengthBucketTiltToBucketTip, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fReadLength = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oReadValue_LengthBucketTiltToBucketTip));
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        fReadLength = ExcavatorSettingsIO.fErrorEventTriggered;
                    }
                }
                else
                {
                    return ExcavatorSettingsIO.fErrorEventTriggered;
                }
            }
            else
            {
                return ExcavatorSettingsIO.fErrorEventTriggered;
            }

            return fReadLength;
        }


        /// <summary>
        /// Converts the length with Return_Meter_From_All_MeasUnit_Before_Storage and stores it
        /// under LengthBucketTiltToBucketBolt.txt; any reader must use the same key and apply the
        /// matching read-side conversion. Returns true only when lookup and store succeed.
        /// </summary>
        public bool WriteLengthBucketTiltToBucketBolt(string sBucketNameIncoming, float fLengthIncoming)
        {
            fLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(fLengthIncoming);

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting("Buckets\\" + sKEY_BucketName + "LengthBucketTiltToBucketBolt.txt",
                    fLengthIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);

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


    }

}
