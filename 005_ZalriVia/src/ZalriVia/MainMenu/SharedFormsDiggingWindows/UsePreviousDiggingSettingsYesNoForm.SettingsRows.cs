/*
 * Fills the form's two parallel lists, ArrayListFirstColumn with translated labels and
 * ArrayListSecondColumn with display values, to summarize the digging settings stored on
 * mainMenuForm.ex for the current topLevelDiggingModeEnum. Three general rows come first:
 * navigation mode, machine and bucket. Outside GPS mode the code then reads a per-mode stored flag
 * and a per-mode reference string, sets the refMode field from the string, and uses the flag to
 * pick one of two row layouts. Inside a layout, bLaserSensorInSystem and bCompassInSystem decide
 * which optional rows appear. Every stored read is a ReturnPath_* call whose out fields on ex feed
 * the DigSet_* call around it.
 */
using System;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.LanguageTextStrings;
using ZalriVia.ClassMethods;
using ZalriVia.GraphicClasses;


using NewNet.NewNet_DXF;

using ZalriVia.MainMenu;
using ZalriVia.MainMenu.NewSimpleProject;
using ZalriVia.MainMenu.NewDigPath;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
	internal partial class UsePreviousDiggingSettingsYesNoForm : ZalriViaForm
	{
        /// <summary>
        /// Returns nothing; its result is the rows appended to the two column lists, plus the
        /// refMode field it assigns outside GPS mode. It only appends and never clears either list,
        /// so the lists must be empty before the call or the new rows land after the old ones.
        /// mainMenuForm, mainMenuForm.ex, topLevelDiggingModeEnum and the two sensor flags must
        /// already be set. A null mainMenuForm throws a NullReferenceException on the first line,
        /// before any row is added.
        /// </summary>
        private void SetSettingsString()
        {
            // Row i of the summary is FirstColumn[i] paired with SecondColumn[i]. That alignment
            // holds only because every path below adds to both lists the same number of times:
            // each label Add is followed by exactly one value Add before the next label. One extra
            // or missing Add on either side shifts every later value under the wrong label.
            // Example: the three general rows put labels at indexes 0 to 2 and their values at the
            // same indexes.
            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Navigation_Mode);
            // GetModeText computes the navigation mode value from the main form's current state,
            // not from stored digging settings. It shows whatever mode the main form holds when
            // this runs, independent of topLevelDiggingModeEnum.
            ArrayListSecondColumn.Add(mainMenuForm.gmc.getStringsMethods.GetModeText(mainMenuForm));
            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Machine_Machine);
            // The machine value is the current excavator name passed through GetOnlyMachineNames.
            // The same current-excavator name also keys the bucket lookup two lines down, so both
            // rows refer to one machine.
            ArrayListSecondColumn.Add(UsefulStringMethods.GetOnlyMachineNames(mainMenuForm.ex.GetCurrentExcavatorName));
            // Unlike the other labels, this one is built by a helper from mainMenuForm instead of
            // a fixed allTextStrings entry, and no ':' is appended to it here. Its value is
            // ReadCurrentBucket for the current excavator name. These three general rows are added
            // in every mode, GPS included.
            ArrayListFirstColumn.Add(UsefulStringMethods.GetSingleBucketText(mainMenuForm));
            ArrayListSecondColumn.Add(mainMenuForm.ex.ReadCurrentBucket(mainMenuForm.ex.GetCurrentExcavatorName));

            // In GPS mode the method ends after the three general rows. No stored digging setting
            // is read, refMode keeps whatever value it already had, and no mode rows appear.
            // Example: GPS mode with a trench project yields exactly three label/value pairs.
            // Everything below runs only when IsGPSMode reports false for gpsOrRegularModeEnum.
            if (!UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
            {
                // Selects between the two row layouts further down. It starts false and stays
                // false for Bucketdefined and for any enum value the next switch does not list.
                // Those modes therefore get the layout built around a single digging height read
                // at index 0.
                bool existButReparse = false;

                // Reads one stored boolean per digging mode. Each mode has its own ReturnPath_*
                // method and its own index for this flag: 8 for plane, 10 for single grade, 11 for
                // dual grade and profile, and 12 for trench, trench with offset, canal and wall.
                // Changing an index here reads a different stored field through the same path and
                // can flip which layout appears.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:

                        // Argument order matters. C# evaluates arguments left to right, so
                        // ReturnPath_LevelDigging runs first and writes its out values into
                        // ex.sStringThatHasNoUse and ex.bLengthMeasurement; only then is
                        // ex.bLengthMeasurement read as the second argument. Swapping the two
                        // arguments, or copying bLengthMeasurement into a local before the call,
                        // would pass the value left over from the previous read instead. Every
                        // settings read in this method relies on the same ordering.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        // Single grade keeps its flag at index 10 of its own path. The flag only
                        // picks the layout; the rows shown later come from fresh ReturnPath calls,
                        // each of which overwrites the two shared out fields on ex again.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.DualGradeDigging:

                        // Dual grade reads its flag at index 11, the same number profile digging
                        // uses. The two go through different path methods, though, so an index is
                        // meaningful only together with the ReturnPath_* method it is passed to.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.TrenchDigging:

                        // Plain trench reads its flag at index 12. Trench with offset uses the
                        // same index and the same later indexes through
                        // ReturnPath_TrenchOffsetDigging. The two trench sections below therefore
                        // differ only in path method and mode label, and keeping them in step
                        // means editing both.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        // A true result here later selects the trench-with-offset rows that show
                        // two reference heights, width and wall grade instead of a single digging
                        // height.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        // Profile's flag is at index 11. When it is true, the profile rows show
                        // reference heights read at indexes 12 and 13; when it is false, they show
                        // the digging height at index 0 instead.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.CanalDigging:

                        // Canal's flag is at index 12. A true value selects the rows whose
                        // reference heights come from indexes 13 and 14 rather than the digging
                        // height at index 0.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.WallDigging:

                        // Wall digging uses the same flag index as canal and the same later
                        // indexes (13, 14, 7, 11, 10 and 8). The wall and canal sections differ
                        // only in path method and labels.
                        existButReparse = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.Bucketdefined:

                        // Bucket-defined digging reads no flag and is forced to false. Its rows
                        // therefore come from the Bucketdefined case of the false-flag layout:
                        // digging height, grade and, with a compass, compass direction.
                        existButReparse = false;

                        break;
                }

                // Holds the stored reference-mode string, used here only to set refMode. It is
                // read at index 2 for each mode listed in the next switch. A mode not listed there
                // leaves it as the empty string it starts with, and that value goes into the
                // comparison below unchanged.
                string sToCheck = "";

                // The case order in this switch differs from the first switch: Bucketdefined comes
                // third. C# switch sections cannot fall through, so case order has no effect on
                // the result.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:

                        // Index 2 is the reference-mode slot for plane digging, as it is for every
                        // other mode read here. The same slot is read again later when the
                        // Reference mode row is built, instead of reusing sToCheck.
                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        // Single grade's reference string also comes from index 2. The later read
                        // for the displayed row uses the same path method and the same index.
                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.Bucketdefined:

                        // No reference string is read for bucket-defined digging; sToCheck stays
                        // the empty string. No Bucketdefined row built in this method consults
                        // refMode, so whatever the comparison below yields has no effect on these
                        // rows.
                        sToCheck = "";

                        break;

                    case Possible_Projects_OneDTwoD.DualGradeDigging:

                        // Dual grade's reference string is read from index 2 of the dual grade
                        // path, even though its flag sits at index 11.
                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.TrenchDigging:

                        // Plain trench: index 2 through ReturnPath_TrenchDigging. Trench with
                        // offset reads the same index through its own path in the next case.
                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        // Profile reads its reference string from index 2, like every other mode
                        // in this switch.
                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.CanalDigging:

                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;

                    case Possible_Projects_OneDTwoD.WallDigging:

                        // Wall reads its reference string from index 2, the last case of this
                        // switch. An enum value without a case keeps sToCheck empty.
                        sToCheck = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                        break;
                }

                // refMode takes only two values: Bucket on an exact match with
                // ex.DiggingReferenceModeBucket, Laser otherwise. Because it can only be Bucket or
                // Laser, every inner switch on refMode below adds exactly one label, which keeps
                // the two lists aligned. A third ReferenceMode value without a case would add a
                // value with no label and shift every later row.
                if (sToCheck == mainMenuForm.ex.DiggingReferenceModeBucket)
                {
                    refMode = ReferenceMode.Bucket;
                }
                else
                {
                    // The fallback covers the laser constant and any other stored text. Example: a
                    // stored value that matches neither constant gives refMode Laser here. The
                    // Reference mode row, which compares against the laser constant instead, shows
                    // the bucket text for that same value.
                    refMode = ReferenceMode.Laser;
                }

                // A true flag selects rows built around two reference heights read from
                // mode-specific indexes: one labelled by refMode as bucket or laser reference, and
                // one for the ground. A false flag, handled in the else part, shows a single
                // digging height from index 0 instead. In both layouts the Reference mode row
                // appears only when a laser sensor is present.
                if (existButReparse)
                {
                    // Each case except Bucketdefined writes the same leading rows in this order:
                    // Digging mode; Reference mode if a laser sensor exists; the reference-height
                    // label chosen by refMode with its value; then the ground reference height.
                    // Mode-specific rows follow, and a Compass direction row closes the list where
                    // a compass condition allows it.
                    switch (topLevelDiggingModeEnum)
                    {
                        // Plane digging checks only bLaserSensorInSystem. The compass flag plays
                        // no part, and no grade or direction row is added. Example: with a laser
                        // this case adds four rows, seven in total; without one it adds three, six
                        // in total.
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            // The Reference mode row exists only with a laser sensor. Without one,
                            // the laser/bucket choice is not shown as a row, though refMode still
                            // selects the height label below.
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                // The displayed reference mode comes from re-reading index 2 and
                                // comparing it with the laser constant, which is a different test
                                // from the one that set refMode. The row shows the laser text on a
                                // match with DiggingReferenceModeLaser and the bucket text for any
                                // other stored value.
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }

                                // The label for the next value follows refMode: bucket wording for
                                // Bucket, laser wording for Laser. The value is read from index 9
                                // in both cases, so only the label depends on the reference mode.
                                switch (refMode)
                                {
                                    case ReferenceMode.Bucket:

                                        ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                        break;

                                    case ReferenceMode.Laser:

                                        ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                        break;
                                }
                                // Length values are formatted the same way throughout. The float
                                // read from index 9 becomes text via float.ToString(), which uses
                                // the current culture's decimal separator. That text is passed to
                                // ReturnStringWithTwoDecimals, and the length unit is appended
                                // with no space. Percent and degree rows put a space before their
                                // suffix instead.
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                // The ground reference height label is added as-is, with no ':'
                                // appended in this method. Its value comes from index 10 of the
                                // plane digging settings.
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            }
                            else
                            {
                                // Without a laser the plane rows skip Reference mode: Digging
                                // mode, reference height and ground reference height. The height
                                // label still follows refMode, which was set from the stored
                                // string regardless of sensors.
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);

                                switch (refMode)
                                {
                                    case ReferenceMode.Bucket:

                                        ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                        break;

                                    case ReferenceMode.Laser:

                                        ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                        break;
                                }
                                // Same index 9 value and formatting as the laser branch. The two
                                // plane branches differ only by the Reference mode row, so a
                                // change to either height row has to be made in both.
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            }
                            break;

                        // Single grade nests the compass test outside the laser test, giving four
                        // sub-layouts. All four show Digging mode, reference height (index 11),
                        // ground reference height (12) and grade Z (7). A laser adds Reference
                        // mode, and a compass adds Compass direction (8). Example: compass plus
                        // laser gives 6 mode rows, 9 in total.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    // The re-read of index 2 through the single grade path decides
                                    // the laser or bucket text, independent of how refMode was
                                    // set.
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    // Single grade stores its reference height at index 11 and its
                                    // ground reference height at 12, one and two past its flag
                                    // index 10. Other modes use other pairs, so these indexes
                                    // cannot be copied between cases.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    // Grade Z is read at index 7, the index every mode in this
                                    // method uses for it. The number goes to the formatter without
                                    // any conversion and is followed by a space and the percent
                                    // text.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // The stored compass direction is multiplied by 180 and
                                    // divided by π in float arithmetic, converting radians to
                                    // degrees for display. Example: 1.5708 shows as about 90.00.
                                    // Nothing wraps the result, so 6.2832 shows as about 360 and a
                                    // negative stored value stays negative.
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    // The degree suffix comes from
                                    // AllTextStrings_NotNeedingTranslation rather than the
                                    // per-language allTextStrings, so it is the same text in every
                                    // language. A space separates it from the number.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Compass without laser: the same rows as the branch above
                                    // minus Reference mode, so 5 mode rows and 8 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    // Same index 11 read as in the laser branch. Only the presence
                                    // of the Reference mode row separates the two compass
                                    // branches.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // Same conversion as the laser branch. Example: a stored
                                    // 0.7854 shows as about 45.00 degrees.
                                    float g = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(g.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            else
                            {
                                // Without a compass, index 8 is neither read nor shown in either
                                // sub-branch. With a laser the layout is Digging mode, Reference
                                // mode, both reference heights and grade Z.
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    // Grade Z is the last single grade row when there is a laser
                                    // but no compass: 5 mode rows, 8 in total.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                }
                                else
                                {
                                    // Neither sensor: Digging mode, reference height, ground
                                    // reference height and grade Z. That is 4 mode rows and 7 in
                                    // total, the smallest single grade layout.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                }
                            }
                            break;

                        case Possible_Projects_OneDTwoD.Bucketdefined:

                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                float h = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(h.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            else
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            }
                            break;

                        // Dual grade nests the tests the other way round: laser outside, compass
                        // inside. The Compass direction row appears when a compass is present or
                        // when no laser is present. Truth table: laser plus compass shows it;
                        // laser only hides it; compass only shows it; neither shows it. The
                        // false-flag layout applies the same rule in one condition.
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            if (this.bLaserSensorInSystem)
                            {
                                if (this.bCompassInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    // The dual grade path's index 2 decides the laser or bucket
                                    // wording of this row.
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    // Dual grade's reference heights come from indexes 12 and 13,
                                    // one and two past its flag index 11.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    // Grade X is read at index 10 and shown in percent like grade
                                    // Z. It is placed after grade Z, so a dual grade summary
                                    // always lists Z before X.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // Dual grade's direction comes from index 8 and is converted
                                    // from radians. Example: π (3.1416) shows as about 180.00.
                                    // With laser and compass this case adds 7 mode rows, 10 in
                                    // total.
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Laser without compass: every dual grade row except Compass
                                    // direction, so 6 mode rows and 9 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                }
                            }
                            else
                            {
                                // No laser: Reference mode is skipped, but Compass direction is
                                // added without checking bCompassInSystem. Systems with and
                                // without a compass both get 6 mode rows, 9 in total.
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);

                                switch (refMode)
                                {
                                    case ReferenceMode.Bucket:

                                        ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                        break;

                                    case ReferenceMode.Laser:

                                        ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                        break;
                                }
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                // Index 8 is read here even when no compass exists in the system.
                                // Example: 4.7124 radians shows as about 270.00.
                                float h = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(h.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Trench digging uses single grade's nesting (compass outside, laser
                        // inside) with its own indexes: reference heights at 13 and 14, grade Z at
                        // 7, width at 10, wall grade at 11, and compass direction at 9 rather than
                        // the 8 most other modes use.
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    // Trench reads its reference height at index 13, just after
                                    // its flag index 12. The ground reference height follows at
                                    // 14.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    // Trench width is a length, so it gets the length unit with no
                                    // space. The wall grade on the next row gets the degree
                                    // suffix.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    // Wall grade carries the degree suffix but, unlike compass
                                    // direction, is not multiplied by 180/π. The stored number
                                    // goes straight to the formatter.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // Trench direction is read at index 9, not 8. Example: a
                                    // stored 0.5236 shows as about 30.00 degrees. With compass and
                                    // laser there are 8 trench rows, 11 in total.
                                    float g = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(g.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Compass without laser: every trench row except Reference
                                    // mode, so 7 mode rows and 10 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            else
                            {
                                // No compass: the index 9 direction is neither read nor shown.
                                // With a laser, 7 trench rows remain, 10 in total.
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Neither sensor: 6 trench rows and 9 in total, the laser
                                    // branch's rows minus Reference mode.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            break;

                        // Trench with offset repeats the trench layout row for row and index for
                        // index, only through ReturnPath_TrenchOffsetDigging and under the
                        // trench-with-offset mode label. None of the rows here shows a separate
                        // offset value.
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    // The displayed reference mode is read from index 2 of the
                                    // offset path, the same slot sToCheck came from for this mode.
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // Direction at index 9, as in plain trench. Example: -0.7854
                                    // shows as about -45.00, with no adjustment into a 0 to 360
                                    // range.
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    float g = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(g.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            else
                            {
                                // Offset trench without compass drops the direction row. With a
                                // laser, 7 mode rows remain.
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Neither sensor: 6 offset trench rows, matching plain trench
                                    // with the same sensors.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            break;

                        // Profile digging uses compass-outside, laser-inside nesting like single
                        // grade. Its reference heights are read at 12 and 13, grade Z at 7, height
                        // to profile floor at 10, and compass direction at 8.
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    // Profile's reference height is at index 12, one past its flag
                                    // index 11. The ground reference height is at 13.
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    // Height to profile floor is a length read at index 10 and
                                    // shown with the length unit, placed after grade Z.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // Example: a stored 0.2618 shows as about 15.00 degrees. With
                                    // laser and compass the profile case adds 7 rows, 10 in total.
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Compass without laser: Reference mode is skipped but the
                                    // direction is still added, giving 6 profile rows and 9 in
                                    // total. Both compass branches name their direction local f,
                                    // which is legal because each lives in its own braced block.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            else
                            {
                                // Without a compass the profile rows stop at the floor height.
                                // With a laser that is 6 profile rows, 9 in total.
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                                else
                                {
                                    // Neither sensor: 5 profile rows and 8 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                            }
                            break;

                        // Canal digging: reference heights at 13 and 14, grade Z at 7, then canal
                        // floor length at 11 before canal floor height at 10, so display order
                        // does not follow index order. Compass direction is at 8.
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    // Canal floor length is read at index 11 and shown as a length
                                    // with the unit appended directly.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // Canal floor height is read at index 10. Its label is the
                                    // Digging_EnterHeightCanalFloor text, used here only as a
                                    // display label.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // The full laser-and-compass canal layout has 8 mode rows, 11
                                    // in total. Example: a stored 1.0472 shows as about 60.00
                                    // degrees.
                                    float g = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(g.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Compass without laser: all canal rows except Reference mode,
                                    // 7 mode rows and 10 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            else
                            {
                                // No compass: index 8 is not read. With a laser, 7 canal rows
                                // remain.
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                                else
                                {
                                    // Neither sensor: 6 canal rows, 9 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                            }
                            break;

                        // Wall digging mirrors canal, with the same nesting and the same indexes,
                        // through ReturnPath_WallDigging and with wall labels. Floor length (11)
                        // is shown before floor height (10).
                        case Possible_Projects_OneDTwoD.WallDigging:

                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    // Wall floor length is read at index 11 and shown as a length.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // Height to wall floor is read at index 10, after the length
                                    // row.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    // Example: a stored 2.0944 shows as about 120.00 degrees. The
                                    // laser-and-compass wall layout has 8 mode rows, 11 in total.
                                    float g = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(g.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                else
                                {
                                    // Compass without laser: Reference mode is skipped, the
                                    // direction is kept, 7 mode rows. This branch reuses the local
                                    // name g from the sibling branch; each is scoped to its own
                                    // block.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                    float g = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(g.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                            }
                            else
                            {
                                // No compass: the wall layout ends at height to wall floor. With a
                                // laser it has 7 mode rows.
                                if (this.bLaserSensorInSystem)
                                {
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                    }
                                    else
                                    {
                                        ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                    }
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                                else
                                {
                                    // Neither sensor: 6 wall rows, 9 in total.
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);

                                    switch (refMode)
                                    {
                                        case ReferenceMode.Bucket:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");

                                            break;

                                        case ReferenceMode.Laser:

                                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");

                                            break;
                                    }
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
                                    ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                }
                            }
                            break;

                        // A mode with no case here adds no mode rows, so the summary holds only
                        // the three general rows.
                        default:
                            break;
                    }
                }
                else
                {
                    // False-flag layout: each case shows a single digging height read at index 0
                    // in place of the two reference heights, and none of these cases reads
                    // refMode. The bucket/laser choice therefore appears only as the Reference
                    // mode row, when a laser exists. Grade and mode-specific rows use the same
                    // indexes as the other layout, and the laser and compass tests are separate
                    // ifs rather than nested branches.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            // Plane digging here gives Digging mode, optional Reference mode and
                            // digging height: 2 or 3 mode rows, 5 or 6 in total.
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                // Plane's stored index 2 is compared with the laser constant; any
                                // other value shows the bucket text.
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            // Digging height comes from index 0 in every case of this layout and
                            // is shown as a length with the unit appended directly.
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            break;

                        // Single grade: Digging mode, optional Reference mode, digging height
                        // (index 0), grade Z (index 7), and direction (index 8) only with a
                        // compass. Example: laser but no compass gives 4 mode rows, 7 in total.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            // The direction row depends on the compass alone here, independent of
                            // the laser test above. Example: a stored 0.3491 shows as about 20.00
                            // degrees.
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Bucket-defined digging has no laser test at all, so no Reference mode
                        // row appears even with a laser sensor. The rows are digging height (0),
                        // grade Z (7) and, with a compass, direction (8): 3 or 4 mode rows.
                        case Possible_Projects_OneDTwoD.Bucketdefined:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                // Bucket-defined direction is read at index 8 of its own path.
                                // Example: 0.1745 shows as about 10.00 degrees.
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Dual grade: Digging mode, optional Reference mode, digging height (0),
                        // grade Z (7), grade X (10), then the direction row under the rule below.
                        // That makes 5 or 6 mode rows.
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            // Same rule as the nested dual grade branches: the direction row is
                            // skipped only when a laser is present without a compass. Example:
                            // laser false and compass false still shows it; laser true and compass
                            // false hides it.
                            if (!this.bLaserSensorInSystem || this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                // Index 8 may be read here with no compass in the system, whenever
                                // no laser is present.
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Trench here: digging height (0), grade Z (7), width (10), wall grade
                        // (11), and direction from index 9 with a compass. That is 5 to 7 mode
                        // rows depending on the sensors.
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                            // Wall grade keeps the degree suffix without the radian conversion
                            // used for direction, matching the other trench layout.
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                // Trench direction stays at index 9 in this layout too. Example:
                                // 0.8727 shows as about 50.00 degrees.
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Trench with offset repeats the trench rows through its own path: indexes
                        // 0, 7, 10, 11 and, with a compass, 9.
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                // Offset direction at index 9. Example: 1.2217 shows as about
                                // 70.00 degrees.
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Profile here: digging height (0), grade Z (7), height to profile floor
                        // (10), and direction (8) with a compass. That is 4 to 6 mode rows.
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Canal here: digging height (0), grade Z (7), floor length (11), floor
                        // height (10), and direction (8) with a compass. Length is again listed
                        // before height.
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Wall here mirrors canal with wall labels: indexes 0, 7, 11, 10 and, with
                        // a compass, 8. That is 5 to 7 mode rows.
                        case Possible_Projects_OneDTwoD.WallDigging:

                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
                            ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
                            if (this.bLaserSensorInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
                                if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                                else
                                {
                                    ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                            }
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + " " + mainMenuForm.allTextStrings.Digging_Percent);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
                            ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                            if (this.bCompassInSystem)
                            {
                                ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
                                // Example: a stored 2.618 shows as about 150.00 degrees. This is
                                // the last row any case of this method can add.
                                float f = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180 / (float)Math.PI;
                                ArrayListSecondColumn.Add(UsefulStringMethods.ReturnStringWithTwoDecimals(f.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            }
                            break;

                        // Unlisted modes add no rows in this layout either, leaving only the three
                        // general rows.
                        default:
                            break;
                    }
                }
            }
        }
	}
}
