/*
 * Stores and loads sensor calibration settings through the class's shared ReadSingleSetting and
 * StoreSingleSetting helpers. Bucket flags and distances use a path built as "Buckets\\" plus the
 * bucket key that GetBucketKeyAndIDnumber resolves, and they live in the current excavator's file
 * named by sVALUE_DPS_CurrentExcavatorFileName. Compass and orientation values go to the file that
 * GetExcavatorFileNameAndIDnumber resolves from a named excavator. The address-confirmed flag and
 * the sensor 3 and 6 switches go to the fixed ZalriVia_Settings.dat. Every method passes its
 * status through the instance field bOperationSuccessful and overwrites the shared key and ID
 * fields, so overlapping calls on one instance would see each other's values.
 */
using System;
using TorlaLin.ReadWriteClasses;
using Microsoft.DirectX;
using TorlaLin.Enums;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        #region Methods

        #region Distances To Remote Tilt Sensor

        #region Length from tilt sensor to bucket bolt

        /// <summary>
        /// Returns the stored tilt-sensor-to-bolt distance for the named bucket, or
        /// fErrorEventTriggered when the bucket can't be resolved, the setting can't be read or the
        /// stored object can't be converted. There is no separate status, so callers must compare
        /// the result against fErrorEventTriggered to detect failure.
        /// </summary>
        public float ReadLengthBucketTiltToBucketBolt(string sBucketNameIncoming)
        {
            // The stored value arrives through ReadSingleSetting's ref parameter, which is why
            // this is an object rather than a float.
            object fLengthBucketTiltToBucketBolt = new object();

            // Fills the shared fields sKEY_BucketName and iBucketIDnumber from the bucket name.
            // Only the key is used below, to build the setting path, so a failed lookup must stop
            // the method before any path is built.
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            // Assigned only on the path that reaches the final return; both failure branches
            // return the sentinel directly, which keeps the compiler's definite-assignment rule
            // satisfied.
            float fReturnValue;

            if (bOperationSuccessful)
            {
                // Prefix, key and suffix are joined with no separator, so a bucket key "B2" gives
                // "Buckets\\B2LengthBucketTiltToBucketBolt.txt". The file comes from
                // sVALUE_DPS_CurrentExcavatorFileName, not from the caller, so the value belongs
                // to whichever excavator is current at call time.
                ReadSingleSetting("Buckets\\" +
                                        sKEY_BucketName +
                                        "LengthBucketTiltToBucketBolt.txt" 
                                        ,
                                        sVALUE_DPS_CurrentExcavatorFileName
                                        ,
                                        ref fLengthBucketTiltToBucketBolt
                                        ,
                                        ref bOperationSuccessful
                                        );

                // At this point bOperationSuccessful holds the read's outcome, not the bucket
                // lookup's, because ReadSingleSetting received it by ref.
                if (bOperationSuccessful)
                {
                    try
                    {
                        // The stored object goes through ZalriVia_ConvertClass.ToSingle and then
                        // Return_Right_MeasUnit before being returned. Exceptions from either step
                        // land in the catch below, so a non-numeric stored value gives the
                        // sentinel instead of propagating.
                        fReturnValue = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(fLengthBucketTiltToBucketBolt));
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        // This is the same sentinel as the two early returns, so a caller can't
                        // tell a conversion failure from a missing bucket or a missing setting.
                        fReturnValue = fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }
            }
            else
            {
                return fErrorEventTriggered;
            }

            return fReturnValue;

        }

        #endregion

        #region Is The Bucket On The Tilt Sensor Calibrated

        /// <summary>
        /// Stores the calibrated flag for the named bucket under "Buckets\\" + key +
        /// "BucketCalibratedBool.txt" in the current excavator's file. ReadBoolBucketCalibrated
        /// builds the identical path. The method returns true only when both the bucket lookup and
        /// the store report success.
        /// </summary>
        public bool WriteBoolBucketCalibrated(string sBucketNameIncoming, bool bBucketCalibratedIncoming)
        {
            // If the bucket name doesn't resolve, the method returns false below without calling
            // StoreSingleSetting, so nothing is written.
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                // The bool goes to StoreSingleSetting unconverted, so its stored form is decided
                // there. The reader turns it back with GetBooleanFromObject, and the two must stay
                // compatible.
                StoreSingleSetting("Buckets\\" +
                                          sKEY_BucketName +
                                          "BucketCalibratedBool.txt" 
                                          ,
                                          bBucketCalibratedIncoming
                                          ,
                                          sVALUE_DPS_CurrentExcavatorFileName
                                          ,
                                          ref bOperationSuccessful
                                          );

                // bOperationSuccessful now carries the store's result, replacing the lookup result
                // it held before the call.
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
        /// Reads the calibrated flag back. False stands both for a stored false and for every
        /// failure: an unknown bucket, an unreadable setting or an unconvertible value. Callers
        /// that must tell these apart can't rely on this return alone.
        /// </summary>
        public bool ReadBoolBucketCalibrated(string sBucketNameIncoming)
        {
            object bBucketCalibrated = new object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            bool bReturnValue;

            if (bOperationSuccessful)
            {
                // Must match the path built in WriteBoolBucketCalibrated character for character,
                // or the read fails and the method returns false.
                ReadSingleSetting("Buckets\\" +
                                        sKEY_BucketName +
                                        "BucketCalibratedBool.txt"
                                        ,
                                        sVALUE_DPS_CurrentExcavatorFileName
                                        ,
                                        ref bBucketCalibrated
                                        ,
                                        ref bOperationSuccessful
                                        );

                if (bOperationSuccessful)
                {
                    try
                    {
                        // GetBooleanFromObject turns whatever object the read produced into a
                        // bool. Any exception it throws is caught below and mapped to false.
                        bReturnValue = GetBooleanFromObject(bBucketCalibrated);
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        // Exception details reach the console only when
                        // DebuggingToggler.bDEBUG_ExOnly is set. Otherwise the failure is silent
                        // and shows only as the false result.
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(exc.ToString());
                        }
                       
                        bReturnValue = false;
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

            return bReturnValue;

        }

        #endregion

        #endregion

        #region Normal Or Bottom Bucket For Mod2

        #region Exacavator Incx Bucket, Is The Sensor On The Bottom Of The Bucket Or The Top

        /// <summary>
        /// Stores the bucket-bottom flag for the named bucket in the current excavator's file. The
        /// key suffix is the literal text "sBucketBottomCalibratedBoolFileName" with no extension,
        /// and ReadBoolBucketBottomCalibrated builds the same string, so the two must change
        /// together.
        /// </summary>
        public bool WriteBoolBucketBottomCalibrated(string sBucketNameIncoming, bool bBucketBottomCalibratedIncoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                // With bucket key "B2" the stored setting is
                // "Buckets\\B2sBucketBottomCalibratedBoolFileName". A name differing from the
                // reader's by one character would make later reads fail.
                StoreSingleSetting("Buckets\\" +
                                        sKEY_BucketName +
                                        "sBucketBottomCalibratedBoolFileName"
                                        ,
                                        bBucketBottomCalibratedIncoming
                                        ,
                                        sVALUE_DPS_CurrentExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                // The return simply mirrors bOperationSuccessful as StoreSingleSetting left it.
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
        /// Counterpart of WriteBoolBucketBottomCalibrated. As with ReadBoolBucketCalibrated, false
        /// covers both a stored false and any failure along the way.
        /// </summary>
        public bool ReadBoolBucketBottomCalibrated(string sBucketNameIncoming)
        {
            object bBucketBottomCalibrated = new object();

            // Overwrites the shared bucket key and ID fields. A caller that read them after
            // another bucket call gets this bucket's values instead.
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            bool bReturnValue;

            if (bOperationSuccessful)
            {
                // The path must equal the writer's exactly, extensionless suffix included. With
                // bucket key "B2" both methods use
                // "Buckets\\B2sBucketBottomCalibratedBoolFileName".
                ReadSingleSetting("Buckets\\" +
                                        sKEY_BucketName +
                                        "sBucketBottomCalibratedBoolFileName"
                                        ,
                                        sVALUE_DPS_CurrentExcavatorFileName
                                        ,
                                        ref bBucketBottomCalibrated
                                        ,
                                        ref bOperationSuccessful
                                        );

                if (bOperationSuccessful)
                {
                    try
                    {
                        // A stored value that GetBooleanFromObject can't convert ends as false
                        // through the catch below, which is indistinguishable from a stored false.
                        bReturnValue = GetBooleanFromObject(bBucketBottomCalibrated);
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(exc.ToString());
                        }

                        bReturnValue = false;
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

            return bReturnValue;

        }

        #endregion

        #region Exacavator Incx Bucket, Is The Bucket Turned 180 degrees Compared To The Other Part Of The Compass?

        /// <summary>
        /// Stores whether the named bucket is turned 180 degrees, under "Buckets\\" + key +
        /// "sTurned180BoolFileName" in the current excavator's file. A failed bucket lookup returns
        /// false without storing.
        /// </summary>
        public bool WriteBoolTurned180(string sBucketNameIncoming, bool bTurned180Incoming)
        {
            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            if (bOperationSuccessful)
            {
                // The suffix is literal text shared with ReadBoolTurned180. Changing it here alone
                // would orphan flags already stored under the old name.
                StoreSingleSetting("Buckets\\" +
                                        sKEY_BucketName +
                                        "sTurned180BoolFileName"
                                        ,
                                        bTurned180Incoming
                                        ,
                                        sVALUE_DPS_CurrentExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                // True only when StoreSingleSetting leaves the flag set. The earlier lookup result
                // no longer counts, because the store overwrote the flag.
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
        /// Reads the turned-180 flag back. False is returned both when the flag is stored as false
        /// and when the bucket lookup, the read or the conversion fails.
        /// </summary>
        public bool ReadBoolTurned180(string sBucketNameIncoming)
        {
            object bTurned180 = new object();

            bOperationSuccessful = GetBucketKeyAndIDnumber(sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);

            bool bReturnValue;

            if (bOperationSuccessful)
            {
                // Builds the same path as WriteBoolTurned180 and reads it from the current
                // excavator's file.
                ReadSingleSetting("Buckets\\" +
                                        sKEY_BucketName +
                                        "sTurned180BoolFileName"
                                        ,
                                        sVALUE_DPS_CurrentExcavatorFileName
                                        ,
                                        ref bTurned180
                                        ,
                                        ref bOperationSuccessful
                                        );

                if (bOperationSuccessful)
                {
                    try
                    {
                        // A conversion failure is logged only under the debug switch and then
                        // mapped to false, like the other bucket flag readers.
                        bReturnValue = GetBooleanFromObject(bTurned180);
                    }
                    catch (Exception exc)
                    {
                        exc.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(exc.ToString());
                        }

                        bReturnValue = false;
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

            return bReturnValue;

        }

        #endregion

        #endregion

        #region Sensor Post 1.x Values

        /// <summary>
        /// Stores nine compass calibration numbers for a named excavator, each as its own float
        /// setting in that excavator's file. They are an offset and a scale factor per axis, plus
        /// the three components of vMiddleVector. The target file comes from the excavator name
        /// rather than the current-excavator field.
        /// </summary>
        public bool WriteNewCompassValues(
                string sExcavatorNameIncoming, 
                float fOffsetXIncoming, 
                float fScaleFactorXIncoming, 
                float fOffsetYIncoming, 
                float fScaleFactorYIncoming, 
                float fOffsetZIncoming, 
                float fScaleFactorZIncoming, 
                Vector3 vMiddleVector
                )
        {
            // Starts empty and is filled by the lookup. It is used only when the lookup succeeds,
            // because the else branch returns first.
            string sExcavatorFileName = "";

            // Also overwrites the shared iExcavatorIDnumber; only the file name is used in this
            // method.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber);

            if (bOperationSuccessful)
            {

                // All nine stores share one ref flag and none is skipped when an earlier one
                // reports failure. The check after them sees the flag as StoreSingleSetting left
                // it after the last store, the Z middle component.
                StoreSingleSetting("sNewCompassValuessOffsetX", fOffsetXIncoming, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessScaleFactorX", fScaleFactorXIncoming, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessOffsetY", fOffsetYIncoming, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessScaleFactorY", fScaleFactorYIncoming, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessOffsetZ", fOffsetZIncoming, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessScaleFactorZ", fScaleFactorZIncoming, sExcavatorFileName, ref bOperationSuccessful);

                // The vector is split into three scalar settings. ReadNewCompassValues reassembles
                // them by setting X, Y and Z on a fresh vector.
                StoreSingleSetting("sNewCompassValuessMiddleCompensationX", vMiddleVector.X, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessMiddleCompensationY", vMiddleVector.Y, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("sNewCompassValuessMiddleCompensationZ", vMiddleVector.Z, sExcavatorFileName, ref bOperationSuccessful);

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
        /// Loads the nine compass values into the caller's ref variables and returns no status.
        /// Each float is assigned only after its own read reports success, so a missing setting
        /// leaves the caller's previous value in place. The vector, in contrast, is reset first.
        /// </summary>
        public void ReadNewCompassValues(
                string sExcavatorNameIncoming, 
                ref float fOffsetXIncoming, 
                ref float fScaleFactorXIncoming, 
                ref float fOffsetYIncoming, 
                ref float fScaleFactorYIncoming, 
                ref float fOffsetZIncoming, 
                ref float fScaleFactorZIncoming, 
                ref Vector3 vMiddleVector
                )
        {

            // One object slot is reused for all nine reads, so each cast sees whatever the
            // preceding ReadSingleSetting left in it.
            object ReadCompassValues = new object();

            string sExcavatorFileName = "";

            try
            {

                #region Get Excavator IDnumber

                // Resolves the excavator's settings file. The resulting name is passed unchanged
                // to each of the nine reads that follow.
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                        ref sExcavatorFileName, 
                                                                        ref iExcavatorIDnumber
                                                                        );

                #endregion

                // The caller's vector is reset to (0, 0, 0) before any read. Any component whose
                // read fails or isn't reached ends as 0, while the six float parameters keep the
                // caller's values in the same situation.
                vMiddleVector = new Vector3(0, 0, 0);

                ReadSingleSetting("sNewCompassValuessOffsetX", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                // The (float) cast unboxes the object and succeeds only if it holds a boxed float;
                // anything else throws. The empty catch at the end swallows the exception, leaving
                // this output and every later one as they were at that moment.
                if (bOperationSuccessful) fOffsetXIncoming                  = (float)ReadCompassValues;

                ReadSingleSetting("sNewCompassValuessScaleFactorX", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) fScaleFactorXIncoming             = (float)ReadCompassValues;
 
                // The middle X component is read right after the X offset and scale, so reads go
                // axis by axis rather than in the writer's order. Each value has its own key, so
                // the order doesn't change what is read.
                ReadSingleSetting("sNewCompassValuessMiddleCompensationX", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) vMiddleVector.X                   = (float)ReadCompassValues;


                ReadSingleSetting("sNewCompassValuessOffsetY", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) fOffsetYIncoming                  = (float)ReadCompassValues;

                ReadSingleSetting("sNewCompassValuessScaleFactorY", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                // Example: if this setting holds a boxed double, the cast throws after the X
                // values, the middle X and the Y offset are already set. The Y scale, the middle Y
                // and all Z values then stay as they were: the caller's floats keep their old
                // values and vector Y and Z stay 0.
                if (bOperationSuccessful) fScaleFactorYIncoming             = (float)ReadCompassValues;

                ReadSingleSetting("sNewCompassValuessMiddleCompensationY", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) vMiddleVector.Y                   = (float)ReadCompassValues;


                ReadSingleSetting("sNewCompassValuessOffsetZ", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) fOffsetZIncoming                  = (float)ReadCompassValues;

                // The Z reads come last, so they are the first values lost when any earlier cast
                // throws.
                ReadSingleSetting("sNewCompassValuessScaleFactorZ", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) fScaleFactorZIncoming             = (float)ReadCompassValues;

                ReadSingleSetting("sNewCompassValuessMiddleCompensationZ", sExcavatorFileName, ref ReadCompassValues, ref bOperationSuccessful);
                if (bOperationSuccessful) vMiddleVector.Z                   = (float)ReadCompassValues;

            }

            catch
            {

            }
        }

        #endregion

        #region Sensor Orientation Values

        #region Top of the bracket normal

        /// <summary>
        /// Stores the five arrays captured with the bracket top in its normal position: compass X,
        /// Y and Z, pitch and roll. Each array is one setting in the named excavator's file. Array
        /// lengths aren't compared here, so readers get back whatever lengths were stored.
        /// </summary>
        public bool WriteTopOfBracketNormalCalValues(
                string sExcavatorNameIncoming, 
                float[] fCompXIncoming, 
                float[] fCompYIncoming, 
                float[] fCompZIncoming, 
                float[] fPitchIncoming, 
                float[] fRollIncoming
                )
        {

            string sExcavatorFileName = "";

            // If the excavator name doesn't resolve, the method returns false below and none of
            // the five arrays is stored.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                    ref sExcavatorFileName, 
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {

                
                // The keys are "sTopOfBracketNormalCalValues" plus X, Y, Z, Pitch or Roll.
                // ReadTopOfBracketNormalCalValues uses the same five keys, and renaming one here
                // would make existing stored arrays unreachable from the reader.
                StoreSingleSetting(
                                        "sTopOfBracketNormalCalValuesX"
                                        , 
                                        fCompXIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketNormalCalValuesY"
                                        , 
                                        fCompYIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketNormalCalValuesZ"
                                        , 
                                        fCompZIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketNormalCalValuesPitch"
                                        , 
                                        fPitchIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketNormalCalValuesRoll"
                                        , 
                                        fRollIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                // The result reflects the flag as the roll store left it. No store is skipped when
                // an earlier one reports failure.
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
        /// Loads the five arrays stored by WriteTopOfBracketNormalCalValues. The parameters are
        /// out, so every path must assign all five: the try assigns each from its cast, and the
        /// catch assigns empty arrays.
        /// </summary>
        public void ReadTopOfBracketNormalCalValues(
            string sExcavatorNameIncoming, 
            out float[] fCompassX, 
            out float[] fCompassY, 
            out float[] fCompassZ, 
            out float[] fPitchIncoming, 
            out float[] fRollIncoming
            )
        {

            // A single object is reused by all five reads; each cast below takes whatever it holds
            // after the matching read.
            object ReadSensorOrientationValues = new object();

            string sExcavatorFileName = "";

            try
            {
                // The lookup result goes into bOperationSuccessful, which the first read then
                // receives by ref.
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                        ref sExcavatorFileName, 
                                                                        ref iExcavatorIDnumber
                                                                        );

                ReadSingleSetting("sTopOfBracketNormalCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                // A cast to float[] succeeds for a float array or null, and any other content
                // throws. The catch then replaces all five outputs with empty arrays, including
                // ones already read successfully.
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketNormalCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketNormalCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketNormalCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                // Example: if this pitch entry holds a double[], X, Y and Z have already been
                // cast, but the throw sends control to the catch. The caller then receives five
                // empty arrays, losing X, Y and Z as well.
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketNormalCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // Empty arrays rather than null, so on this path callers can read Length without a
                // null check, and a length of 0 marks the failure.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #region Top of the bracket upside down

        /// <summary>
        /// Same five-array layout as the normal-position writer, stored under keys prefixed
        /// "sTopOfBracketUpsideDownCalValues" for the upside-down bracket position.
        /// ReadTopOfBracketUpsideDownCalValues reads them back.
        /// </summary>
        public bool WriteTopOfBracketUpsideDownCalValues(
            string sExcavatorNameIncoming, 
            float[] fCompXIncoming, 
            float[] fCompYIncoming, 
            float[] fCompZIncoming, 
            float[] fPitchIncoming, 
            float[] fRollIncoming)
        {

            string sExcavatorFileName = "";

            // A failed lookup skips all five stores and returns false.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                    ref sExcavatorFileName, 
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {

                // Each store receives the shared flag by ref, so after this sequence it reflects
                // the last store.
                StoreSingleSetting(
                                        "sTopOfBracketUpsideDownCalValuesX"
                                        , 
                                        fCompXIncoming
                                        , 
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketUpsideDownCalValuesY"
                                        , 
                                        fCompYIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketUpsideDownCalValuesZ"
                                        , 
                                        fCompZIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketUpsideDownCalValuesPitch"
                                        , 
                                        fPitchIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sTopOfBracketUpsideDownCalValuesRoll"
                                        , 
                                        fRollIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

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
        /// Loads the upside-down arrays. On any exception all five outputs become empty arrays,
        /// which keeps the out parameters definitely assigned.
        /// </summary>
        public void ReadTopOfBracketUpsideDownCalValues(
            string sExcavatorNameIncoming, 
            out float[] fCompassX, 
            out float[] fCompassY, 
            out float[] fCompassZ, 
            out float[] fPitchIncoming, 
            out float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            object ReadSensorOrientationValues = new object();

            try
            {
                // The excavator file name resolved here is the only file argument the five reads
                // below receive.
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                        ref sExcavatorFileName, 
                                                                        ref iExcavatorIDnumber
                                                                        );

                // The key must match the one written by WriteTopOfBracketUpsideDownCalValues
                // exactly, "sTopOfBracketUpsideDownCalValuesX".
                ReadSingleSetting("sTopOfBracketUpsideDownCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketUpsideDownCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketUpsideDownCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketUpsideDownCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sTopOfBracketUpsideDownCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                // Roll is read last. It is assigned here only if no earlier cast threw, because a
                // throw sends every output to the catch's empty array.
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // A zero-length X array tells the caller the load failed, unless X was genuinely
                // stored empty.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #region Rotate the sensor 360 degrees

        /// <summary>
        /// Stores the five arrays recorded while the sensor is rotated through 360 degrees, under
        /// keys prefixed "sRotateSensor360DegreesCalValues" in the named excavator's file. The
        /// result is true only when the lookup and the final store succeed.
        /// </summary>
        public bool WriteRotateSensor360DegreesCalValues(
                string sExcavatorNameIncoming, 
                float[] fCompXIncoming, 
                float[] fCompYIncoming, 
                float[] fCompZIncoming, 
                float[] fPitchIncoming, 
                float[] fRollIncoming
                )
        {

            string sExcavatorFileName = "";

            // Overwrites the shared iExcavatorIDnumber even though this method only uses the file
            // name.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                    ref sExcavatorFileName, 
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {
                

                // Order of the five stores doesn't matter to the reader, because each array is
                // fetched by its own key.
                StoreSingleSetting(
                                        "sRotateSensor360DegreesCalValuesX"
                                        , 
                                        fCompXIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sRotateSensor360DegreesCalValuesY"
                                        , 
                                        fCompYIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sRotateSensor360DegreesCalValuesZ"
                                        , 
                                        fCompZIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sRotateSensor360DegreesCalValuesPitch"
                                        , 
                                        fPitchIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sRotateSensor360DegreesCalValuesRoll"
                                        , 
                                        fRollIncoming
                                        , 
                                        sExcavatorFileName
                                        , 
                                        ref bOperationSuccessful
                                        );

                // The flag checked here is the one the last StoreSingleSetting call wrote.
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
        /// Loads the 360-degree rotation arrays written by WriteRotateSensor360DegreesCalValues,
        /// with the same all-or-nothing fallback to empty arrays when any step throws.
        /// </summary>
        public void ReadRotateSensor360DegreesCalValues(
            string sExcavatorNameIncoming, 
            out float[] fCompassX, 
            out float[] fCompassY, 
            out float[] fCompassZ, 
            out float[] fPitchIncoming, 
            out float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            object ReadSensorOrientationValues = new object();

            try
            {
                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                        ref sExcavatorFileName, 
                                                                        ref iExcavatorIDnumber
                                                                        );

                // Reads "sRotateSensor360DegreesCalValuesX" from the resolved excavator file; the
                // cast on the next line decides whether the whole load survives.
                ReadSingleSetting("sRotateSensor360DegreesCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sRotateSensor360DegreesCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sRotateSensor360DegreesCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sRotateSensor360DegreesCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sRotateSensor360DegreesCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // Every output is reset here, so partial results from before the throw are never
                // returned.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #region Parallell to the belt, first point

        /// <summary>
        /// Stores the five arrays for the first point parallel to the belt. The keys are
        /// "sParallellBeltFirstPointDegreesCalValues" plus the axis or angle name, spelled exactly
        /// as ReadParallellBeltFirstPointDegreesCalValues expects.
        /// </summary>
        public bool WriteParallellBeltFirstPointDegreesCalValues(
            string sExcavatorNameIncoming,
            float[] fCompXIncoming,
            float[] fCompYIncoming,
            float[] fCompZIncoming,
            float[] fPitchIncoming,
            float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            // Resolves the excavator file; on failure the else branch returns false before any
            // store.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sExcavatorFileName,
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {


                // Renaming this key string changes what is stored, so data already saved under the
                // old name would no longer be found by the reader.
                StoreSingleSetting(
                                        "sParallellBeltFirstPointDegreesCalValuesX"
                                        ,
                                        fCompXIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellBeltFirstPointDegreesCalValuesY"
                                        ,
                                        fCompYIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellBeltFirstPointDegreesCalValuesZ"
                                        ,
                                        fCompZIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellBeltFirstPointDegreesCalValuesPitch"
                                        ,
                                        fPitchIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellBeltFirstPointDegreesCalValuesRoll"
                                        ,
                                        fRollIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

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
        /// Loads the first-belt-point arrays. As in the other orientation readers, any exception,
        /// including a failed cast, sets all five outputs to empty arrays.
        /// </summary>
        public void ReadParallellBeltFirstPointDegreesCalValues(
            string sExcavatorNameIncoming,
            out float[] fCompassX,
            out float[] fCompassY,
            out float[] fCompassZ,
            out float[] fPitchIncoming,
            out float[] fRollIncoming
            )
        {

            object ReadSensorOrientationValues = new object();

            string sExcavatorFileName = "";

            try
            {
                #region Get Excavator IDnumber from excvatorname

                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                        ref sExcavatorFileName,
                                                                        ref iExcavatorIDnumber
                                                                        );

                #endregion

                // Each cast follows its own read. A stored float[] of any length, even zero,
                // passes through unchanged.
                ReadSingleSetting("sParallellBeltFirstPointDegreesCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellBeltFirstPointDegreesCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellBeltFirstPointDegreesCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellBeltFirstPointDegreesCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellBeltFirstPointDegreesCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // The empty-array fallback matches the other orientation readers, so callers can
                // handle every calibration step's failure the same way.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #region 90 degrees Rotation first

        /// <summary>
        /// Stores the five arrays for the first 90-degree rotation. The keys begin with
        /// "sWriteFirstNintyDegreeRotationCalValues", and that whole prefix is part of the stored
        /// key, which the reader repeats.
        /// </summary>
        public bool WriteFirstNintyDegreeRotationCalValues(
            string sExcavatorNameIncoming,
            float[] fCompXIncoming,
            float[] fCompYIncoming,
            float[] fCompZIncoming,
            float[] fPitchIncoming,
            float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            // A failed excavator lookup returns false below without storing any of the five
            // arrays.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sExcavatorFileName,
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {


                // The reader must use this exact string, "Write" prefix included, for the values
                // to round-trip.
                StoreSingleSetting(
                                        "sWriteFirstNintyDegreeRotationCalValuesX"
                                        ,
                                        fCompXIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sWriteFirstNintyDegreeRotationCalValuesY"
                                        ,
                                        fCompYIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sWriteFirstNintyDegreeRotationCalValuesZ"
                                        ,
                                        fCompZIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sWriteFirstNintyDegreeRotationCalValuesPitch"
                                        ,
                                        fPitchIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sWriteFirstNintyDegreeRotationCalValuesRoll"
                                        ,
                                        fRollIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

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
        /// Loads the first 90-degree rotation arrays using the same "sWrite..." keys the writer
        /// stored them under.
        /// </summary>
        public void ReadFirstNintyDegreeRotationCalValues(
            string sExcavatorNameIncoming,
            out float[] fCompassX,
            out float[] fCompassY,
            out float[] fCompassZ,
            out float[] fPitchIncoming,
            out float[] fRollIncoming
            )
        {

            object ReadSensorOrientationValues = new object();

            string sExcavatorFileName = "";

            try
            {
                #region Get Excavator IDnumber from excvatorname

                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                        ref sExcavatorFileName,
                                                                        ref iExcavatorIDnumber
                                                                        );

                #endregion

                // The key begins with "sWrite" even though this is a read, because it has to equal
                // the key stored by WriteFirstNintyDegreeRotationCalValues.
                ReadSingleSetting("sWriteFirstNintyDegreeRotationCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sWriteFirstNintyDegreeRotationCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sWriteFirstNintyDegreeRotationCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sWriteFirstNintyDegreeRotationCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sWriteFirstNintyDegreeRotationCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // Empty arrays on failure, as in the other readers, so no out parameter is left
                // unassigned.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #region Parllell the other way

        /// <summary>
        /// Stores the five arrays for the parallel measurement taken the other way, under keys
        /// prefixed "sParallellOtherWayCalValues" in the named excavator's file.
        /// </summary>
        public bool WriteParallellOtherWayCalValues(
            string sExcavatorNameIncoming,
            float[] fCompXIncoming,
            float[] fCompYIncoming,
            float[] fCompZIncoming,
            float[] fPitchIncoming,
            float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sExcavatorFileName,
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {


                // Stored one array per key. ReadParallellOtherWayCalValues reads the same five
                // keys.
                StoreSingleSetting(
                                        "sParallellOtherWayCalValuesX"
                                        ,
                                        fCompXIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellOtherWayCalValuesY"
                                        ,
                                        fCompYIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellOtherWayCalValuesZ"
                                        ,
                                        fCompZIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellOtherWayCalValuesPitch"
                                        ,
                                        fPitchIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sParallellOtherWayCalValuesRoll"
                                        ,
                                        fRollIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                // True only if the lookup succeeded and the final roll store left the flag set.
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
        /// Loads the other-way parallel arrays. A failed cast on any of them discards all five in
        /// favour of empty arrays.
        /// </summary>
        public void ReadParallellOtherWayCalValues(
            string sExcavatorNameIncoming,
            out float[] fCompassX,
            out float[] fCompassY,
            out float[] fCompassZ,
            out float[] fPitchIncoming,
            out float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            object ReadSensorOrientationValues = new object();

            try
            {
                #region Get Excavator IDnumber from excvatorname

                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                        ref sExcavatorFileName,
                                                                        ref iExcavatorIDnumber
                                                                        );

                #endregion

                // The cast below throws if this entry isn't a float[] or null, ending the load in
                // the catch.
                ReadSingleSetting("sParallellOtherWayCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellOtherWayCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellOtherWayCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellOtherWayCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sParallellOtherWayCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // Resets X along with the others, even if X was read successfully before the
                // throw.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #region 90 degrees last

        /// <summary>
        /// Stores the five arrays for the last 90-degree rotation under keys prefixed
        /// "sLastNintyDegreeRotationCalValues". Unlike the first-rotation keys, these have no
        /// "sWrite" prefix.
        /// </summary>
        public bool WriteLastNintyDegreeRotationCalValues(
            string sExcavatorNameIncoming,
            float[] fCompXIncoming,
            float[] fCompYIncoming,
            float[] fCompZIncoming,
            float[] fPitchIncoming,
            float[] fRollIncoming
            )
        {

            string sExcavatorFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sExcavatorFileName,
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {


                // The key must equal the one ReadLastNintyDegreeRotationCalValues uses,
                // "sLastNintyDegreeRotationCalValuesX".
                StoreSingleSetting(
                                        "sLastNintyDegreeRotationCalValuesX"
                                        ,
                                        fCompXIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sLastNintyDegreeRotationCalValuesY"
                                        ,
                                        fCompYIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sLastNintyDegreeRotationCalValuesZ"
                                        ,
                                        fCompZIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sLastNintyDegreeRotationCalValuesPitch"
                                        ,
                                        fPitchIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                StoreSingleSetting(
                                        "sLastNintyDegreeRotationCalValuesRoll"
                                        ,
                                        fRollIncoming
                                        ,
                                        sExcavatorFileName
                                        ,
                                        ref bOperationSuccessful
                                        );

                // Like the other orientation writers, the result depends on the flag after the
                // last of the five stores.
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
        /// Loads the last 90-degree rotation arrays, returning either all five as cast or, after
        /// any exception, five empty arrays.
        /// </summary>
        public void ReadLastNintyDegreeRotationCalValues(
            string sExcavatorNameIncoming,
            out float[] fCompassX,
            out float[] fCompassY,
            out float[] fCompassZ,
            out float[] fPitchIncoming,
            out float[] fRollIncoming
            )
        {

            object ReadSensorOrientationValues = new object();

            string sExcavatorFileName = "";

            try
            {
                #region Get Excavator IDnumber from excvatorname

                bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                        ref sExcavatorFileName,
                                                                        ref iExcavatorIDnumber
                                                                        );

                #endregion

                // Reads from the file resolved from sExcavatorNameIncoming, not from the
                // current-excavator field the bucket methods use.
                ReadSingleSetting("sLastNintyDegreeRotationCalValuesX", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassX = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sLastNintyDegreeRotationCalValuesY", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassY = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sLastNintyDegreeRotationCalValuesZ", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fCompassZ = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sLastNintyDegreeRotationCalValuesPitch", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fPitchIncoming = (float[])ReadSensorOrientationValues;

                ReadSingleSetting("sLastNintyDegreeRotationCalValuesRoll", sExcavatorFileName, ref ReadSensorOrientationValues, ref bOperationSuccessful);
                fRollIncoming = (float[])ReadSensorOrientationValues;

            }
            catch
            {
                // A caller can't tell from this result which of the five reads caused the failure.
                fCompassX = new float[0];
                fCompassY = new float[0];
                fCompassZ = new float[0];

                fPitchIncoming = new float[0];
                fRollIncoming = new float[0];

            }
        }

        #endregion

        #endregion

        #region Is Original Sensor Address OK

        #region All sensor addresses

        /// <summary>
        /// This reads from the general settings file, ZalriVia_Settings.dat, not from the current
        /// machine's file. The flag is therefore shared by every excavator. A missing or unreadable
        /// value counts as "not confirmed" and returns false.
        /// </summary>
        public bool Read_bAllOriginalSensorAdrPreviouslyConfirmedOK()
        {

            object bInput = new object();

            // The key "OriginalAdrOK" is read from the fixed file ZalriVia_Settings.dat, so no
            // excavator lookup is needed first.
            ReadSingleSetting("OriginalAdrOK", "ZalriVia_Settings.dat", ref bInput, ref bOperationSuccessful);

            bool bReturnValue;

            if (bOperationSuccessful)
            {
                try
                {
                    // A stored value GetBooleanFromObject can't convert ends as false through the
                    // catch, with nothing logged.
                    bReturnValue = GetBooleanFromObject(bInput);

                }
                catch (Exception exc)
                {
                    exc.ToString();
                    bReturnValue = false;
                }
            }
            else
            {
                return false;
            }

            return bReturnValue;
        }

        /// <summary>
        /// Writes the shared address-confirmed flag to ZalriVia_Settings.dat. The method returns
        /// nothing, so its outcome is left only in bOperationSuccessful.
        /// </summary>
        public void Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(bool bAllOriginalSensorAdrOK)
        {


            // Uses the same key and file as the reader above, so the next read returns this value
            // if the store succeeded.
            StoreSingleSetting("OriginalAdrOK", bAllOriginalSensorAdrOK, "ZalriVia_Settings.dat", ref bOperationSuccessful);

        }

        #endregion

        #region For sensor three and six

        /// <summary>
        /// Stores the disabled flag for sensor 3 or 6 in ZalriVia_Settings.dat. Any other number
        /// returns false before anything is stored; for example, 4 returns false. True means the
        /// store succeeded and says nothing about the value of bDisabled.
        /// </summary>
        public bool WriteSensorDisabledOrEnabled(int iSensorNumber, bool bDisabled)
        {

            string sFileName = "";

            // Only sensors 3 and 6 have a key, "Sensor3_Disabled" or "Sensor6_Disabled", and the
            // same mapping is repeated in ReadSensorDisabledOrEnabled.
            if (iSensorNumber == 3)
            {
                sFileName = "Sensor3_Disabled";
                
            }
            else if (iSensorNumber == 6)
            {
                sFileName = "Sensor6_Disabled";

            }
            else
            {
                return false;
            }

            // Stored in the general settings file, so the flag applies regardless of which
            // excavator is current.
            StoreSingleSetting(sFileName, bDisabled, "ZalriVia_Settings.dat", ref bOperationSuccessful);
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
        /// Returns whether the read succeeded, and the flag itself comes back through bDisabled.
        /// For sensor 3 with a stored true, it returns true and bDisabled is true. For sensor 5 it
        /// returns false and leaves bDisabled unchanged.
        /// </summary>
        public bool ReadSensorDisabledOrEnabled(int iSensorNumber, ref bool bDisabled)
        {

            object bTestIfTrue = new object();

            string sFileName = "";

            // This mapping must match the writer's exactly, or reads would look at a different key
            // than the one written.
            if (iSensorNumber == 3)
            {
                sFileName = "Sensor3_Disabled";

            }
            else if (iSensorNumber == 6)
            {
                sFileName = "Sensor6_Disabled";

            }
            else
            {
                return false;
            }

            ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref bTestIfTrue, ref bOperationSuccessful);

            bool bReturnValue;

            if (bOperationSuccessful)
            {
                try
                {
                    // bDisabled is assigned only when the conversion succeeds. On a conversion
                    // error the caller's value stays unchanged and the method returns false.
                    bDisabled = GetBooleanFromObject(bTestIfTrue);

                    bReturnValue = true;

                }
                catch (Exception exc)
                {
                    exc.ToString();
                    bReturnValue = false;
                }
            }
            else
            {
                return false;
            }

            return bReturnValue;
        }

        #endregion

        #endregion

        #region Pitch- and rollfilterFrequency

        /// <summary>
        /// Stores a PitchRollFilter value for the named excavator under
        /// "Sensors\\sPitchRollFilterFileName" in that excavator's file. The result is true only
        /// when both the lookup and the store succeed.
        /// </summary>
        public bool WritePitchRollFilter(string sExcavatorNameIncoming, PitchRollFilter fPitchRollFilterIncoming)
        {

            string sExcavatorFileName = "";

            // The excavator file resolved here decides which machine the filter setting belongs
            // to.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, 
                                                                    ref sExcavatorFileName, 
                                                                    ref iExcavatorIDnumber
                                                                    );

            if (bOperationSuccessful)
            {
                if (bOperationSuccessful)
                {
                    // The enum value is passed to StoreSingleSetting as is, so its stored form
                    // depends on that helper. The "Sensors\\" prefix places the key apart from the
                    // calibration keys above.
                    StoreSingleSetting(
                                            "Sensors\\sPitchRollFilterFileName"
                                            , 
                                            fPitchRollFilterIncoming, 
                                            sExcavatorFileName,
                                            ref bOperationSuccessful
                                            );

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
            else
            {
                return false;
            }

        }

        #endregion


        #endregion

    }
}
