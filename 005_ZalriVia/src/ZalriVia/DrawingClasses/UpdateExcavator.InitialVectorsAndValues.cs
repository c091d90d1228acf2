/*
 * Fills the fields of UpdateExcavator with the machine geometry, sensor options and
 * digging-project settings for the current excavator and bucket, all read through mainMenuForm.ex.
 * The single method works in a fixed order: mode-dependent lengths first, then reference points
 * and sensor flags, then joint start points for the machine type, then the settings of the active
 * digging project, and last the bucket linkage lengths and calibration offsets. Later steps read
 * fields written by earlier ones: fBoomLength, fBoomOffY and fBucketFront feed the start points,
 * and bTiltActive, bDrillActive and bBucketSensorDirectlyOnBucket steer the calibration. Several
 * branches leave the fields they skip at whatever value they held before the call.
 */
using TorlaLin;
using TorlaLin.Enums;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using System;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so every result lands in instance fields. It
        /// must run before any code that reads those fields, and running it again overwrites most
        /// of them with fresh values from mainMenuForm.ex. It reads sCurrentExcavator,
        /// sCurrentBucket, typeOfBucket, currentExcavatorTypeEnum, ReferenceMode and
        /// topLevelDigginModeEnum, which must already hold the current selection. Each settings
        /// read passes mainMenuForm.ex.bLengthMeasurement as an out argument to a ReturnPath_
        /// method and then reads that same field as the next argument. Because C# evaluates
        /// arguments left to right, the flag that is read is the one the path call just wrote.
        /// </summary>
        private void InititialiseVectorsAndValues() // initialiseVectorsAndValues
        {
            // The arm sensor name depends on whether wired sensors are connected. It is used only
            // in the drill branch at the end, where it picks the arm sensor's direction and
            // standard offset.
            string tmpArmString;
            if (mainMenuForm.WiredSensorsConnected)
            {
                tmpArmString = mainMenuForm.ex.ArmSensorString;
            }
            else
            {
                tmpArmString = mainMenuForm.ex.ArmLaserSensorString;
            }

            // Mode-dependent lengths. The doser modes set fLengthDoser, fHeightDoser and
            // fBladeHeight but not fBoomLength, fBoomOffY or fBucketFront. The machine-type switch
            // further down then builds its start points from whatever those three fields held
            // before this call.
            switch (mainMenuForm.SelectedMode)
            {
                // for doser modes
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    {
                        fLengthDoser = mainMenuForm.ex.ReadBoomLength(sCurrentExcavator, false, mainMenuForm);
                        // The boom Y offset is passed through GetBommYIfErrorValue together with
                        // mainMenuForm before use. The same wrapped call also supplies fBoomOffY
                        // in the other branches.
                        fHeightDoser = UsefulBitmapMethods.GetBommYIfErrorValue(
                            mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),
                            mainMenuForm);
                        fBladeHeight = mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket); // blade front is used for blade so I can use it for bladeheight
                        break;
                    }
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    {
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(sCurrentExcavator, false, mainMenuForm);
                        // For dredgers fLengthDoser holds the artic boom length, while fBoomLength
                        // holds the plain boom length. fHeightDoser and fBoomOffY both come from
                        // the same wrapped Y offset call.
                        fLengthDoser = mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavator, mainMenuForm); // same as in Doser just long arm instead of short arm
                        fHeightDoser = UsefulBitmapMethods.GetBommYIfErrorValue(
                            mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),
                            mainMenuForm);
                        fBladeHeight = mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket); // blade front is used for blade so I can use it for bladeheight
                        // fBucketFront and fBladeHeight come from the same bucket front length, so
                        // in dredger mode both fields hold one value.
                        fBucketFront = mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket);
                        fBoomOffY = UsefulBitmapMethods.GetBommYIfErrorValue(
                            mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),
                            mainMenuForm);
                        break;
                    }
                // Every mode not listed above takes this branch, including Excavator3D and the
                // wheel loader modes. It sets the three values the start-point switch reads: boom
                // length, boom Y offset and bucket front length.
                default:
                    {
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(sCurrentExcavator, false, mainMenuForm);
                        fBoomOffY = UsefulBitmapMethods.GetBommYIfErrorValue(
                            mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),
                            mainMenuForm);
                        fBucketFront = mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket);
                        break;
                    }
            }
            // Read for every mode, after the switch, from the current bucket.
            fBucketCalibrationOffsetAdjustment = mainMenuForm.ex.ReadBuBucketCalibrationOffsetLength(sCurrentBucket);

            // vPreviousRefPoint is reset to the origin first. If shared setting 13 is false, it
            // stays at (0, 0, 0) rather than keeping an older point.
            vPreviousRefPoint = new Vector3(0, 0, 0);
            // Read per excavator and not touched again in this method.
            vLengthReferencePoint = mainMenuForm.ex.Read_LengthReferencePoint(sCurrentExcavator);
            // Shared digging setting 13 is a flag. Only when it is true are shared settings 1, 2
            // and 3 read as the X, Y and Z of the point. The same three reads are repeated further
            // down for vReferencePoint.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement))
            {
                vPreviousRefPoint.X = mainMenuForm.ex.DigSet_ReturnFloatValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);
                vPreviousRefPoint.Y = mainMenuForm.ex.DigSet_ReturnFloatValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);
                vPreviousRefPoint.Z = mainMenuForm.ex.DigSet_ReturnFloatValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);
            }

            // The bucket tip position to return starts at the origin on every call.
            vPosBucketTipToReturn = new Vector3(0, 0, 0);

            // Tilt and drill buckets count as active only when the tilt sensor is included. The
            // drill branch turns on both flags, so InitializeTiltBucketValues also runs for drill
            // buckets.
            if (typeOfBucket == TypeOfBucketEnum.tilt && mainMenuForm.ex.ReadTiltSensorIncluded())
            {
                // This branch sets only bTiltActive. bDrillActive keeps whatever value it held
                // before this call.
                bTiltActive = true;
            }
            else if (typeOfBucket == TypeOfBucketEnum.drill && mainMenuForm.ex.ReadTiltSensorIncluded())
            {
                bDrillActive = true;
                bTiltActive = true;
            }
            else
            {
                // Any other bucket type clears both flags, and so does a tilt or drill bucket
                // without the tilt sensor.
                bDrillActive = false;
                bTiltActive = false;
            }

            bCompassIncluded = mainMenuForm.ex.ReadCompassIncluded();
            // If a built-in accelerometer/gyro exists and is switched on for this excavator, it
            // overrides the external sensor settings: pitch and roll count as present and are not
            // ignored.
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm)
                && mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                bPitchRollIncluded = true;
                bIgnorePitchAndRoll = false;
            }
            else
            {
                // Otherwise presence comes from the pitch/roll sensor setting. Pitch and roll are
                // ignored when ReadPitchAndRollOn returns false.
                bPitchRollIncluded = mainMenuForm.ex.PitchRollSensorIncluded();
                bIgnorePitchAndRoll = !mainMenuForm.ex.ReadPitchAndRollOn();
            }


            // The flag is true only when the stored placement equals
            // BucketSensorPlacementDirectlyOnBucket. It later decides whether calibration angles
            // are used as read or combined with arm angles through fCalculateBucketAngle.
            if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true)
                == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                bBucketSensorDirectlyOnBucket = true;
            }
            else
            {
                bBucketSensorDirectlyOnBucket = false;
            }

            // The belt-side point lies on the X axis at the negated, wrapped boom X offset, the
            // opposite sign of the X used for the boom bolt below. An offset of 0.4 gives (-0.4,
            // 0, 0).
            vPosBeltSideAdjusted_ConstantStartPoint = new Vector3(
                -UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)), 0, 0);


            // Main antenna offset: X is minus the roll length, Y is minus the antenna height, and
            // Z is the pitch length as read. With a height of 3.2 the Y is -3.2, which the GPS
            // height alarm term below turns back into +3.2.
            vAnt1SwingCenter_ConstantStartPoint_GPS = new Vector3(
                -mainMenuForm.ex.ReadRollLengthMainAntenna(sCurrentExcavator),
                -mainMenuForm.ex.ReadHeightMainAntenna(sCurrentExcavator),
                mainMenuForm.ex.ReadPitchMainAntenna(sCurrentExcavator));
            // Work vector for the direction calculation, reset to zero on each call.
            vAntenna1ToSwingCenter_GPS_DirectionCalculation = new Vector3(0,0,0);

            // Constant start points per machine type. Each point carries one segment on one axis.
            // The boom bolt gets the boom offsets, the next bolt gets the boom length on +Z, and
            // each following bolt gets its segment length on -Y. The bucket tip gets fBucketFront
            // on -Y, and the side tips get half the bucket width on X. A type not listed here sets
            // nothing, so all start and live positions stay as they were.
            switch (currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.NormalExcavator:
                    {
                        // X and Z go through GetBommXZIfErrorValue, and Y uses fBoomOffY. This Y
                        // is therefore only current if the first switch set fBoomOffY for the
                        // selected mode.
                        vPosBoomBolt_ConstantStartPoint = new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(
                                    mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)),
                            fBoomOffY,
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
                        // The arm bolt sits fBoomLength along +Z; a boom of 5.7 gives (0, 0, 5.7).
                        vPosArmBolt_ConstantStartPoint = new Vector3(0, 0, fBoomLength);

                        // Only RefLaser and RefBucket change the laser start point. Any other
                        // reference mode leaves vPosLaser_ConstantStartPoint unchanged.
                        switch (ReferenceMode)
                        {

                            case enumReferenceMode.RefLaser:
                                {
                                    // At this point the boom and arm bolt start points already
                                    // hold this call's values. The bucket bolt, tip and side tip
                                    // start points still hold their earlier ones.
                                    CalculateLaserOriginalStartpoint();
                                    break;
                                }
                            case enumReferenceMode.RefBucket:
                                {
                                    vPosLaser_ConstantStartPoint = new Vector3(0, -1, 1); // otherwise when refBucket start point is zero then graphical frozen
                                    break;
                                }
                        }

                        // The arm length is negated so the bucket bolt is placed on -Y; an arm of
                        // 2.9 gives (0, -2.9, 0).
                        vPosBucketBolt_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false), 0);
                        vPosBucketTip_ConstantStartPoint = new Vector3(0, -fBucketFront, 0);
                        // The side tips split the bucket width evenly around the centre: a width
                        // of 1.2 gives -0.6 and +0.6 on X.
                        vPosLeftBucketTip_ConstantStartPoint = new Vector3(-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);
                        vPosRightBucketTip_ConstantStartPoint = new Vector3(mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);

                        // Live positions start at the origin; only the start points above carry
                        // geometry.
                        vPosBoomBolt = new Vector3(0, 0, 0);
                        vPosArmBolt = new Vector3(0, 0, 0);
                        vPosBucketBolt = new Vector3(0, 0, 0);
                        vPosBucketTip = new Vector3(0, 0, 0);
                        vPosLeftBucketTip = new Vector3(0, 0, 0);
                        vPosRightBucketTip = new Vector3(0, 0, 0);
                        vPosLaser = new Vector3(0, 0, 0);

                        break;
                    }
                // Artic boom: fBoomLength now reaches the artic boom bolt, and the artic boom
                // length reaches the arm bolt, one more joint than the normal excavator.
                case CurrentExcavatorType.ExcavatorWithArticBoom:
                    {
                        vPosBoomBolt_ConstantStartPoint = new Vector3(
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)),
                            fBoomOffY,
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
                        vPosArticBoomBolt_ConstantStartPoint = new Vector3(0, 0, fBoomLength);
                        vPosArmBolt_ConstantStartPoint = new Vector3(0, 0, mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavator, mainMenuForm));

                        vPosBucketBolt_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false), 0);
                        vPosBucketTip_ConstantStartPoint = new Vector3(0, -fBucketFront, 0);
                        vPosLeftBucketTip_ConstantStartPoint = new Vector3(-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);
                        vPosRightBucketTip_ConstantStartPoint = new Vector3(mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);

                        // Unlike the normal case, the laser start point is set here after every
                        // bucket start point. CalculateLaserOriginalStartpoint therefore runs with
                        // this call's bucket values already in place.
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                {
                                    CalculateLaserOriginalStartpoint();
                                    break;
                                }
                            case enumReferenceMode.RefBucket:
                                {
                                    vPosLaser_ConstantStartPoint = new Vector3(0, -1, 1); // otherwise when refBucket start point is zero then graphical frozen
                                    break;
                                }
                        }

                        vPosLaser = new Vector3(0, 0, 0);

                        vPosBoomBolt = new Vector3(0, 0, 0);
                        vPosArticBoomBolt = new Vector3(0, 0, 0);
                        vPosArmBolt = new Vector3(0, 0, 0);
                        vPosBucketBolt = new Vector3(0, 0, 0);
                        vPosBucketTip = new Vector3(0, 0, 0);
                        vPosLeftBucketTip = new Vector3(0, 0, 0);
                        vPosRightBucketTip = new Vector3(0, 0, 0);
                        break;
                    }
                // Artic arm: the arm length places the artic arm bolt, and the artic arm length
                // places the bucket bolt. This case and the next set no laser start point and do
                // not reset vPosLaser.
                case CurrentExcavatorType.ExcavatorWithArticArm:
                    {
                        vPosBoomBolt_ConstantStartPoint = new Vector3(
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)),
                            fBoomOffY,
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
                        vPosArmBolt_ConstantStartPoint = new Vector3(0, 0, fBoomLength);
                        vPosArticArmBolt_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false), 0);

                        vPosBucketBolt_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadArticArmLength(sCurrentExcavator), 0);
                        vPosBucketTip_ConstantStartPoint = new Vector3(0, -fBucketFront, 0);
                        vPosLeftBucketTip_ConstantStartPoint = new Vector3(-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);
                        vPosRightBucketTip_ConstantStartPoint = new Vector3(mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);

                        vPosBoomBolt = new Vector3(0, 0, 0);
                        vPosArmBolt = new Vector3(0, 0, 0);
                        vPosArticArmBolt = new Vector3(0, 0, 0);
                        vPosBucketBolt = new Vector3(0, 0, 0);
                        vPosBucketTip = new Vector3(0, 0, 0);
                        vPosLeftBucketTip = new Vector3(0, 0, 0);
                        vPosRightBucketTip = new Vector3(0, 0, 0);
                        break;
                    }
                // Artic boom and arm combines both extra joints, giving boom, artic boom, arm,
                // artic arm and bucket bolts in one chain.
                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    {
                        vPosBoomBolt_ConstantStartPoint = new Vector3(
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)),
                            fBoomOffY,
                            UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
                        vPosArticBoomBolt_ConstantStartPoint = new Vector3(0, 0, fBoomLength);
                        vPosArmBolt_ConstantStartPoint = new Vector3(0, 0, mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavator, mainMenuForm));
                        vPosArticArmBolt_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false), 0);

                        vPosBucketBolt_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadArticArmLength(sCurrentExcavator), 0);
                        vPosBucketTip_ConstantStartPoint = new Vector3(0, -fBucketFront, 0);
                        vPosLeftBucketTip_ConstantStartPoint = new Vector3(-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);
                        vPosRightBucketTip_ConstantStartPoint = new Vector3(mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket) / 2, 0, 0);

                        vPosBoomBolt = new Vector3(0, 0, 0);
                        vPosArticBoomBolt = new Vector3(0, 0, 0);
                        vPosArmBolt = new Vector3(0, 0, 0);
                        vPosArticArmBolt = new Vector3(0, 0, 0);
                        vPosBucketBolt = new Vector3(0, 0, 0);
                        vPosBucketTip = new Vector3(0, 0, 0);
                        vPosLeftBucketTip = new Vector3(0, 0, 0);
                        vPosRightBucketTip = new Vector3(0, 0, 0);
                        break;
                    }

            }

            // Only the listed modes compute the GPS height alarm term. In any other mode
            // fToAddWhenGPSHeightAlarm keeps its previous value.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator3D:
                case GNSSMode.Belrobex:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    {
                        // Negating the antenna Y turns the negated height back into a positive
                        // one, and the boom bolt Y is added to it. An antenna height of 3.2 and a
                        // boom Y offset of 1.1 give 4.3. This must come after the machine-type
                        // switch, which sets vPosBoomBolt_ConstantStartPoint.
                        fToAddWhenGPSHeightAlarm = -vAnt1SwingCenter_ConstantStartPoint_GPS.Y + vPosBoomBolt_ConstantStartPoint.Y;
                        break;
                    }
            }


            // The tolerance is stored as half of level-digging setting 1, so a setting of 0.10
            // becomes 0.05.
            fDiggingTolerance = mainMenuForm.ex.DigSet_ReturnFloatValue(
                mainMenuForm.ex.ReturnPath_LevelDigging(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), 
                mainMenuForm.ex.bLengthMeasurement) / 2;
            // refpoint
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement))
            {
                // This is the same gated read of shared settings 1 to 3 as for vPreviousRefPoint.
                // When setting 13 is false, vReferencePoint is not written here and keeps its
                // earlier value.
                vReferencePoint.X = mainMenuForm.ex.DigSet_ReturnFloatValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);
                vReferencePoint.Y = mainMenuForm.ex.DigSet_ReturnFloatValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);
                vReferencePoint.Z = mainMenuForm.ex.DigSet_ReturnFloatValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement);
            }

            // Project settings. Each project reads from its own settings path with its own
            // indices, so the same index means different things in different cases. Fields a case
            // does not set keep their earlier values, such as fGradeX in the trench modes or both
            // grades in plane digging. A project not listed changes none of them.
            switch (topLevelDigginModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    {
                        // When bUseHeights is true, the depth is the difference of two absolute
                        // heights; otherwise it is read directly from index 0.
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            // A reference height of 102.0 and a digging height of 100.5 give a
                            // depth of 1.5.
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }
                        break;
                    }
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    {
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }
                        // Single grade has no cross grade, so fGradeX is forced to 0 while fGradeZ
                        // comes from index 7.
                        fGradeX = 0;
                        // Grades are stored as percent and divided by 100, so a setting of 2
                        // becomes 0.02.
                        fGradeZ = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);

                        break;
                    }
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    {
                        // Bucket-defined digging has no heights option and does not set
                        // bUseHeights, which keeps its earlier value.
                        DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fGradeX = 0;
                        fGradeZ = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        break;
                    }
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    {
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }
                        // Dual grade reads a cross grade from index 10 and a length grade from
                        // index 7, both as percent divided by 100.
                        fGradeX = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        fGradeZ = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        break;
                    }
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    {
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_TrenchDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }

                        // Trench sets no fGradeX, so any cross grade from an earlier run remains.
                        fGradeZ = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        fTrenchWidth = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        // The wall setting is taken in degrees, converted with fDegToRad and
                        // stored as its tangent: 45 gives 1, and 60 gives about 1.732.
                        fTrenchWallSteepConstant = (float)Math.Tan(mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) * fDegToRad);
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        break;
                    }
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    {
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }

                        fGradeZ = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        // Profile reads its side flag from index 14 and its floor height from
                        // index 10.
                        bReferenceOnThisSide = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_ProfileDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fHeightFromProfileStartToProfileFloor = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);

                        // The distance to the floor is the height divided by the absolute grade,
                        // so 1.5 with a 2 percent grade gives 75. A grade of 0 divides by zero and
                        // gives infinity, or NaN when the height is also 0.
                        fZDistanceToProfileFloorFromProfileStart = fHeightFromProfileStartToProfileFloor / (Math.Abs(fGradeZ));
                        break;
                    }
                case Possible_Projects_OneDTwoD.CanalDigging:
                    {
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }

                        // Canal negates the grade after the percent conversion, so a setting of 2
                        // gives -0.02. The distance below uses the absolute value, so the sign
                        // does not change it.
                        fGradeZ = -mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        // The canal floor height comes from index 10 and the floor distance from
                        // index 11. The side flag uses index 15 here, not 14 as in profile
                        // digging.
                        fHeightFromCanalStartToCanalFloor = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        bReferenceOnThisSide = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_CanalDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCanalFloorDistance = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);

                        fZDistanceToCanalFloorFromCanalStart = fHeightFromCanalStartToCanalFloor / (Math.Abs(fGradeZ));
                        break;
                    }
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    {
                        // Trench with offset reads the floor height before the height branches,
                        // because it is subtracted from the depth whichever branch ran.
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fHeightFromCanalStartToCanalFloor = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }
                        // A depth of 1.5 with a floor height of 0.5 leaves 1.0.
                        DiggingDepthToReferenceHeight -= fHeightFromCanalStartToCanalFloor;

                        // Here index 11 is taken in degrees and converted with fdeg2rad instead of
                        // being divided by 100, then negated: 30 gives about -0.5236.
                        fGradeZ = -mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) * UseFul_Constants.fdeg2rad;
                        // The side flag is fixed to true in this mode rather than read.
                        bReferenceOnThisSide = true;
                        fTrenchSidewaysOffset = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCanalFloorDistance = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);

                        // This uses the same height-over-absolute-grade formula, but fGradeZ is
                        // now in radians: a height of 1.5 with 30 degrees gives about 2.865.
                        fZDistanceToCanalFloorFromCanalStart = fHeightFromCanalStartToCanalFloor / (Math.Abs(fGradeZ));
                        // The grade along the canal direction is a separate percent value from
                        // index 7, so 3 becomes 0.03.
                        fTrenchWithOffsetGradeInCanalDirection = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        break;
                    }
                case Possible_Projects_OneDTwoD.WallDigging:
                    {
                        // Wall digging reuses the canal fields: floor height from index 10 and
                        // floor distance from index 11. Its grade from index 7 stays positive.
                        bUseHeights = mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        if (bUseHeights)
                        {
                            fReferenceHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            fDiggingHeightWhenHeights = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                            DiggingDepthToReferenceHeight = (fReferenceHeightWhenHeights - fDiggingHeightWhenHeights);
                        }
                        else
                        {
                            DiggingDepthToReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(
                                mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                mainMenuForm.ex.bLengthMeasurement);
                        }
                        fGradeZ = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement) / 100;
                        fHeightFromCanalStartToCanalFloor = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCompassCorrectionValue = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);
                        fCanalFloorDistance = mainMenuForm.ex.DigSet_ReturnFloatValue(
                            mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement);

                        // This is the same division as in the other floor cases; a grade of 0
                        // yields infinity, or NaN with a zero height.
                        fZDistanceToCanalFloorFromCanalStart = fHeightFromCanalStartToCanalFloor / (Math.Abs(fGradeZ));
                        break;
                    }
            }
            
            // Bucket linkage lengths. The control length is read per excavator, while the web
            // length is read per bucket.
            fLengthCtrl = mainMenuForm.ex.ReadCtrlLength(sCurrentExcavator);
            fLengthWeb = mainMenuForm.ex.ReadWebLength(sCurrentBucket);
            fLengthLinkBtoBB = 0; // this one is set by calculation

            fLengthCtrlToBucket = mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sCurrentExcavator);

            mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false);

            // The original control angle is the arcsine of control X divided by the
            // lower-arm-bolt-to-control distance. With a control X of 0.3 and a distance of 0.5,
            // the angle is asin(0.6), about 0.6435 rad. A ratio outside -1 to 1, or a distance of
            // 0, makes Math.Asin return NaN, which then spreads to both lengths below.
            fOriginalAngleBetweenContXContY = (float)Math.Asin(mainMenuForm.ex.ReadControl_X(sCurrentExcavator) / fLengthCtrlToBucket);

            // Splitting the distance by that angle gives back control X as fLengthContX and the
            // other leg as fLengthContY, so 0.5 and 0.3 give 0.3 and 0.4.
            fLengthContX = fLengthCtrlToBucket * (float)Math.Sin(fOriginalAngleBetweenContXContY);
            fLengthContY = fLengthCtrlToBucket * (float)Math.Cos(fOriginalAngleBetweenContXContY);

            fLengthLink = mainMenuForm.ex.ReadLinkLength(sCurrentExcavator);

            // These work values are zeroed, and the lengths above set, before the first
            // fCalculateBucketAngle call below.
            fAngleBetweenContXContY = 0; // this one is needed in calculation
            vBucketBoltPosWebCalc = new Vector3(0, 0, 0);
            vLinkBoltPosWebCalc = new Vector3(0, 0, 0);
            vCtrlBoltPosWebCalc = new Vector3(0, 0, 0);
            fAngleNextToLinkBolt = 0;
            fAngleNextToBucketBolt = 0;
            fCalibratedBucketOffsetFromWebAngle = 0; // <- this one is used for calibration


            // The web-angle offset is computed from the stored bucket and arm calibration angles
            // of the current bucket.
            fCalibratedBucketOffsetFromWebAngle = fCalculateBucketAngle(
                mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sCurrentBucket),
                mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sCurrentBucket));

            // Without a bucket bottom calibration the offset is 0. With one, a sensor on the
            // bucket uses its stored bucket angle as read. Any other placement combines the stored
            // bucket and arm angles through fCalculateBucketAngle.
            if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sCurrentBucket))
            {
                if (bBucketSensorDirectlyOnBucket)
                {
                    fOffsetBucketBottomBucketFront = mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(sCurrentBucket);
                }
                else
                {
                    fOffsetBucketBottomBucketFront = fCalculateBucketAngle(
                    mainMenuForm.ex.ReadBucketBottomCalibration_BucketAngle(sCurrentBucket),
                    mainMenuForm.ex.ReadBucketBottomCalibration_ArmAngle(sCurrentBucket));
                }
            }
            else
            {
                fOffsetBucketBottomBucketFront = 0;
            }

            // The offset is written back for the current bucket on every call, including the 0 of
            // an uncalibrated bucket.
            mainMenuForm.ex.WriteBucketBottomCalibration_OffsetBetweenBuBotBuFront(
                sCurrentBucket,
                fOffsetBucketBottomBucketFront);

            // Tilt setup runs after the bucket offsets are in place. It also runs for drill
            // buckets, because the drill branch sets bTiltActive.
            if (bTiltActive)
            {
                InitializeTiltBucketValues();
            }

            if (bDrillActive)
            {
                // Each sign flips to -1 when the stored direction of that sensor equals
                // SensorDirectionReverse. The arm sign uses the wired or laser arm sensor chosen
                // at the top, and only the indirect branch below uses it.
                float fBucketsensorsign = 1f;
                float fArmsensorsign = 1f;
                if (mainMenuForm.ex.SensorDirectionReverse
                    == mainMenuForm.ex.ReadSensorDirection(
                    sCurrentExcavator,
                    mainMenuForm.ex.BucketSensorString))
                {
                    fBucketsensorsign = -1f;
                }
                if (mainMenuForm.ex.SensorDirectionReverse
                    == mainMenuForm.ex.ReadSensorDirection(
                    sCurrentExcavator,
                    tmpArmString))
                {
                    fArmsensorsign = -1f;
                }
                float fTiltAxisValue = 0;
                if (bBucketSensorDirectlyOnBucket)
                {
                    // With the sensor on the bucket, the tilt axis value is the tilt angle minus
                    // the calibration angle, times the sign. Angles of 35 and 5 give 30, or -30
                    // for a reversed sensor.
                    fTiltAxisValue = (mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sCurrentBucket)
                       - mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sCurrentBucket)) * fBucketsensorsign;
                }
                else
                {
                    // Otherwise the bucket and arm tilt angles each have their standard sensor
                    // offset removed and their sign applied before fCalculateBucketAngle combines
                    // them.
                    fTiltAxisValue =
                        fCalculateBucketAngle(
                        (mainMenuForm.ex.ReadBucketSensorAngleBucketTilt(sCurrentBucket)
                        - mainMenuForm.ex.ReadStandardAngleSensorOffset(sCurrentExcavator, mainMenuForm.ex.BucketSensorString)) * fBucketsensorsign,
                        (mainMenuForm.ex.ReadArmSensorAngleBucketTilt(sCurrentBucket)
                        - mainMenuForm.ex.ReadStandardAngleSensorOffset(sCurrentExcavator, tmpArmString)) * fArmsensorsign);
                }
                // Set only for drill buckets; for any other bucket the field keeps its earlier
                // value.
                fOffsetBetweenBucketFrontAndTiltAxis = fTiltAxisValue;
            }
        }
    }
}
