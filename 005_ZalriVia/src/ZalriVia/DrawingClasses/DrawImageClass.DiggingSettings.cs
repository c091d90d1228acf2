/*
 * Turns the stored digging settings into the drawing state of DrawImageClass: display flags, the
 * side-view choice, the color mode, the tolerance, the screen scale and the grade constants.
 * SetDiggingSettings does the work, and every value comes from mainMenuForm.ex, which takes a path
 * built by one of its ReturnPath_* methods from an index and converts the stored value to bool,
 * float, int or string. The selected GNSSMode and topLevelDiggingModeEnum decide which settings
 * apply. For GPS modes, gpsGetInfo supplies the grades and decides whether the top view gets
 * string-line labels from SetInfoDisplayStringLines or a map label from SetCurrentBackGroundMap.
 * Both helpers replace InformationToDisplayTopViewArray and turn on bShowBackGroundMap.
 */
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Reads the settings in a fixed order, and later steps depend on earlier ones. The
        /// side-view choice needs bShowTopView and bShowBucketView, and height-from-reference is
        /// first set by setting 29, then overridden per project type or by the GPS branch. Many
        /// flags here are only raised, never cleared, so a setting that reads false or zero leaves
        /// the field with whatever value it already had.
        /// </summary>
        private void SetDiggingSettings()
        {
            // Every read follows the same pattern: ReturnPath_* writes the out fields
            // ex.sStringThatHasNoUse and ex.bLengthMeasurement, and then ex.bLengthMeasurement is
            // passed as the second argument. C# evaluates arguments left to right, so the
            // converter receives the flag that this same path call just produced. A vertical
            // distance of exactly 0f raises the profile flag.
            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == 0f)
            {
                bProfileVerticalDistanceEqualsZero = true;
            }
            // The canal check reads the same index, 10, as the profile check above, but through
            // the canal path.
            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == 0f)
            {
                bCanalVerticalDistanceEqualsZero = true;
            }
            // Settings 14 and 15 set the target arrow and the top view.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                bShowTargetArrow = true;
            }
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                // The top view is raised first and then lowered again for the excluded modes.
                // Example: Excavator2D with PlaneDigging and setting 15 true ends with
                // bShowTopView false.
                bShowTopView = true;
                // Top view stays off for 2D excavator or backhoe plane digging and for Belrobex even
                // when the setting asks for it, so those checks must come after the assignment
                // above.
                if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.PlaneDigging && (mainMenuForm.SelectedMode == GNSSMode.Excavator2D || mainMenuForm.SelectedMode == GNSSMode.BackHoe2D))
                {
                    bShowTopView = false;
                }
                if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
                {
                    bShowTopView = false;
                }
            }
            // The bucket view comes on if setting 16 is true, or if the bucket tip uses both left
            // and right points. In that second case the view shows even when the setting is off.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                bShowBucketView = true;
            }
            else if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
            {
                bShowBucketView = true;
            }
            // Turning on a height or length readout also empties sDiggingHeight, so the newly
            // shown readout starts blank. The LeftAndRight tip forces this readout on just as it
            // does for the bucket view.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(17, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                sDiggingHeight = "";
                bShowDiggingHeight = true;
            }
            else if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
            {
                sDiggingHeight = "";
                bShowDiggingHeight = true;
            }
            // Belrobex uses setting 24 for digging length and never shows height from reference;
            // every other listed mode uses setting 23 and setting 29.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator2D:
                case GNSSMode.Excavator3D:
                case GNSSMode.BackHoe2D:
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
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        sDiggingHeight = "";
                        bShowDiggingLength = true;
                    }
                    else if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
                    {
                        sDiggingHeight = "";
                        bShowDiggingLength = true;
                    }
                    // Setting 29 turns height-from-reference on. For 2D excavator and backhoe it
                    // is then replaced by a per-project setting, whose index differs by project
                    // type, for example 8 for plane digging and 11 for profile digging.
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(29, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        sDiggingHeight = "";
                        bShowHeightFromReference = true;
                        if (mainMenuForm.SelectedMode == GNSSMode.Excavator2D || mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                        {
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                // Bucket-defined projects have no per-project setting here and
                                // always turn height-from-reference off. Project types not listed
                                // keep the true value set from setting 29.
                                case Possible_Projects_OneDTwoD.Bucketdefined:
                                    bShowHeightFromReference = false;
                                    break;
                            }
                        }
                    }
                    // In GPS modes, the top-view labels are rebuilt from the current GPS digging
                    // mode, and afterwards height-from-reference is read again.
                    if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                    {
                        if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                        {
                            SetInfoDisplayStringLines();
                        }
                        else
                        {
                            // A background map is used when the stored current-map name differs
                            // from this fixed string and the project has at least one map name
                            // stored.
                            if (mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentBackGroundMap(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) != "Hei_do_not_112_d" && mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject).Length != 0)
                            {
                                SetCurrentBackGroundMap();
                            }
                            // For the two line-and-points modes, the map label is set regardless
                            // of the check above. If both conditions hold, SetCurrentBackGroundMap
                            // runs twice, and the second call simply rebuilds the same one-entry
                            // array.
                            if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                            {
                                SetCurrentBackGroundMap();
                            }
                        }
                        // This reassignment takes the plain value of setting 29 and replaces any
                        // value chosen earlier, including the per-project value for 2D modes.
                        bShowHeightFromReference = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(29, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    }
                    break;
                case GNSSMode.Belrobex:
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(24, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        sDiggingHeight = "";
                        bShowDiggingLength = true;
                    }
                    else if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
                    {
                        sDiggingHeight = "";
                        bShowDiggingLength = true;
                    }
                    bShowHeightFromReference = false;
                    break;
            }
            // This switch must come after the top-view and bucket-view flags are final. It maps
            // the two flags to one view choice: both true gives BucketViewAndTopView, only top
            // gives TopView, only bucket gives BucketView, and neither gives None. Modes not
            // listed keep their previous otherAngleView.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator2D:
                case GNSSMode.Excavator3D:
                case GNSSMode.BackHoe2D:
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
                case GNSSMode.Belrobex:
                    if (bShowBucketView && bShowTopView)
                    {
                        otherAngleView = OtherAngleView.BucketViewAndTopView;
                    }
                    else if (bShowTopView)
                    {
                        otherAngleView = OtherAngleView.TopView;
                    }
                    else if (bShowBucketView)
                    {
                        otherAngleView = OtherAngleView.BucketView;
                    }
                    else
                    {
                        otherAngleView = OtherAngleView.None;
                    }
                    break;
            }
            // Setting 5 is compared in turn against three reference strings held by ex and may be
            // read up to three times. A value that matches none of them gives DoNotChangeColor.
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeBackGroundColorString)
            {
                changeColorEnum = DrawImageClass.ChangeColor.ChangeBackGroundColor;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeColorWholeExcavatorString)
            {
                changeColorEnum = DrawImageClass.ChangeColor.ChangeColor;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsChangeColorOnlyBucketString)
            {
                changeColorEnum = DrawImageClass.ChangeColor.ChangeBucketColor;
            }
            else
            {
                changeColorEnum = DrawImageClass.ChangeColor.DoNotChangeColor;
            }
            // The tolerance always comes from the level-digging setting 1, whatever the selected
            // mode or project type.
            fDiggingTolerance = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            // The scale starts as integer setting 7, is passed twice through
            // Return_Meter_From_All_MeasUnit_Before_Storage, and is then scaled by
            // AdjustToScreenSize with false as its second argument.
            fMeterEqualsPixels = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)));
            fMeterEqualsPixels = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(fMeterEqualsPixels, false);
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator2D:
                case GNSSMode.BackHoe2D:
                    // In 2D modes, setting 13 marks the reference point as set. Like the other
                    // flags raised here, a false value leaves bReferencePointSet as it was.
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bReferencePointSet = true;
                    }
                    // For each project type, index 6 marks its settings as set, and most types
                    // store a grade in percent that is divided by 100 into a ratio. Example: a
                    // stored 2.5 becomes fGradeZConstant 0.025.
                    switch (topLevelDiggingModeEnum)
                    {
                        // Plane digging and trench-with-offset only set the flag and leave both
                        // grade constants untouched.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                fGradeXConstant = 0f;
                                // Single-grade and bucket-defined projects slope along Z only, so
                                // X is reset to zero.
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                fGradeXConstant = 0f;
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                // Dual grade reads a second grade for X from index 10. Example:
                                // values of 1 and 3 give an X ratio of 0.01 and a Z ratio of 0.03.
                                fGradeXConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                // Trench, profile, canal and wall projects set only Z and leave
                                // fGradeXConstant at its earlier value.
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                            {
                                bDiggingSettingsSet = true;
                                fGradeZConstant = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / 100f;
                            }
                            break;
                    }
                    break;
                case GNSSMode.Excavator3D:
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
                    // For 3D and other GNSS machines, settings count as set once at least one
                    // project exists. The reference point always counts as set.
                    if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects < 1)
                    {
                        bDiggingSettingsSet = false;
                    }
                    else
                    {
                        bDiggingSettingsSet = true;
                    }
                    bReferencePointSet = true;
                    // The grades start at zero so that GPS digging modes without their own grade,
                    // and non-GPS modes, draw flat.
                    fGradeXConstant = 0f;
                    fGradeZConstant = 0f;
                    fGradeDirection = 0f;
                    // Each GPS digging mode has its own info object on gpsGetInfo. Its X and Z
                    // grades are cast to float and used directly, with no division by 100.
                    if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                    {
                        if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.SingleGrade)
                        {
                            fGradeXConstant = (float)gpsGetInfo.getSingleGradeInfoClass.fGradeX;
                            fGradeZConstant = (float)gpsGetInfo.getSingleGradeInfoClass.fGradeZ;
                        }
                        else if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.DualGrade)
                        {
                            fGradeXConstant = (float)gpsGetInfo.getDualGradeInfoClass.fGradeX;
                            fGradeZConstant = (float)gpsGetInfo.getDualGradeInfoClass.fGradeZ;
                        }
                        else if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Trench)
                        {
                            fGradeXConstant = (float)gpsGetInfo.getTrenchInfoClass.fGradeX;
                            fGradeZConstant = (float)gpsGetInfo.getTrenchInfoClass.fGradeZ;
                        }
                        else if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Baugrube)
                        {
                            fGradeXConstant = (float)gpsGetInfo.getBaugrubeInfoClass.fGradeX;
                            fGradeZConstant = (float)gpsGetInfo.getBaugrubeInfoClass.fGradeZ;
                        }
                        else if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Wall)
                        {
                            fGradeXConstant = (float)gpsGetInfo.getWallInfoClass.fGradeX;
                            fGradeZConstant = (float)gpsGetInfo.getWallInfoClass.fGradeZ;
                        }
                        else if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Profile)
                        {
                            fGradeXConstant = (float)gpsGetInfo.getProfileInfoClass.fGradeX;
                            fGradeZConstant = (float)gpsGetInfo.getProfileInfoClass.fGradeZ;
                        }
                    }
                    break;
                // Belrobex has no grade, and settings and reference point always count as set.
                case GNSSMode.Belrobex:
                    bDiggingSettingsSet = true;
                    bReferencePointSet = true;
                    fGradeXConstant = 0f;
                    fGradeZConstant = 0f;
                    fGradeDirection = 0f;
                    break;
            }
            // These three flags are assigned outright rather than only raised, so a false setting
            // turns them off. They are read for every mode, including those skipped by the
            // switches above.
            bDrawGroundGain = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(26, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            bDrawPercentBucket = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(28, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            bDrawLineToDiggingHeightBucketView = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(27, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
        }

        /// <summary>
        /// Passes the request straight to gpsGetInfo and changes no state in this class.
        /// </summary>
        public void DeSelectLine()
        {
            gpsGetInfo.DeSelectLine();
        }

        /// <summary>
        /// Shows the current background map's name as the single top-view label, paired with the
        /// distance-to-reference-line value.
        /// </summary>
        public void SetCurrentBackGroundMap()
        {
            sCurrentBackGroundMap = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentBackGroundMap(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            // The array is replaced, not extended, so any labels set earlier, such as the five
            // string-line entries, are dropped.
            InformationToDisplayTopViewArray = new DrawImageClass.WhatToDisplayTopViewGPS[1];
            // Names longer than 10 characters are cut to their first 10. Example: a 14-character
            // name keeps characters 0 to 9, while a name of 10 or fewer is kept as is.
            if (sCurrentBackGroundMap.Length > 10)
            {
                sCurrentBackGroundMap = sCurrentBackGroundMap.Substring(0, 10);
            }
            bShowBackGroundMap = true;
            InformationToDisplayTopViewArray[0] = new DrawImageClass.WhatToDisplayTopViewGPS(sCurrentBackGroundMap, DrawImageClass.InformationToDisplayTopView.DistanceToRefLine);
        }

        /// <summary>
        /// Sets up five top-view labels for string-line digging: flake name, profile number, inner
        /// and outer flake distances, and distance to the reference line.
        /// </summary>
        private void SetInfoDisplayStringLines()
        {
            bShowBackGroundMap = true;
            // Slot order fixes the display order. The reference-line entry goes into slot 4 even
            // though it is written before slots 2 and 3, so every slot is filled before the loop
            // reads it.
            InformationToDisplayTopViewArray = new DrawImageClass.WhatToDisplayTopViewGPS[5];
            // The flake-name entry has an empty label, and the loop below still passes it through
            // ReturnMaxLengthString like the others.
            InformationToDisplayTopViewArray[0] = new DrawImageClass.WhatToDisplayTopViewGPS("", DrawImageClass.InformationToDisplayTopView.FlakeName);
            InformationToDisplayTopViewArray[1] = new DrawImageClass.WhatToDisplayTopViewGPS(mainMenuForm.allTextStrings.Project_ShortProfileNumber, DrawImageClass.InformationToDisplayTopView.ProfileNumber);
            // The label for the reference-line entry is the name of the line the GPS info
            // currently measures against.
            InformationToDisplayTopViewArray[4] = new DrawImageClass.WhatToDisplayTopViewGPS(gpsGetInfo.getStringLineInfo.sLineToMeasureAgainst, DrawImageClass.InformationToDisplayTopView.DistanceToRefLine);
            InformationToDisplayTopViewArray[2] = new DrawImageClass.WhatToDisplayTopViewGPS(mainMenuForm.allTextStrings.Digging_DistInnerFlake, DrawImageClass.InformationToDisplayTopView.DistanceInnerFlake);
            InformationToDisplayTopViewArray[3] = new DrawImageClass.WhatToDisplayTopViewGPS(mainMenuForm.allTextStrings.Digging_DistOuterFlake, DrawImageClass.InformationToDisplayTopView.DistanceOuterFlake);
            // Each label is passed through ReturnMaxLengthString with a limit of 6 on wide screens
            // and 8 otherwise, and written back into its entry.
            for (int i = 0; i < InformationToDisplayTopViewArray.Length; i++)
            {
                if (mainMenuForm.bWideScreen)
                {
                    InformationToDisplayTopViewArray[i].sTringToDisplayFirstItem = UsefulStringMethods.ReturnMaxLengthString(InformationToDisplayTopViewArray[i].sTringToDisplayFirstItem, 6);
                }
                else
                {
                    InformationToDisplayTopViewArray[i].sTringToDisplayFirstItem = UsefulStringMethods.ReturnMaxLengthString(InformationToDisplayTopViewArray[i].sTringToDisplayFirstItem, 8);
                }
            }
        }
    }
}
