/*
 * Fills SettingsListBox with label and value rows that summarize the stored digging settings for
 * the active digging mode. SetContentsOfListBox branches first on bReferenceHeightsUsed, then on
 * previousFormEnum, then on topLevelDiggingModeEnum. As a result, every mode's row list exists in
 * four near-identical copies that have to change together. Each value is read by passing a
 * mode-specific index to a ReturnPath_* method on mainMenuForm.ex, whose out arguments overwrite
 * shared fields on ex that the next DigSet_Return* call reads. Rows are only appended here, and
 * the method ends by restoring the selected row when settings have been saved.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
namespace TorlaLin.Forms.Digging
{
    #region Using_Directives

    using ZalriVia.Business.Entities;
    using ZalriVia.Common.Logging;
    using ZalriVia.Presentation.Components;
    using global::TorlaLin.Enums;
    using global::TorlaLin.Forms.MainMenu;
    using global::TorlaLin.Text;
    using System;
    using System.Windows.Forms;
    using UsefulStringMethods = global::ZalriVia.UsefulStringMethods;

    #endregion



    /// <summary>
    /// Digging settings form: Summary list box
    /// </summary>
    public partial class DiggingSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Builds the rows in label-then-value order: each AddItem call carries a label and the
        /// AddItemSecondColum call right after it carries that row's value, so the two calls of a
        /// pair must stay adjacent when rows are moved or inserted. The method reads form fields
        /// that are set elsewhere and must be valid before the call: bReferenceHeightsUsed,
        /// previousFormEnum, bNoSettingsEverSet, bLaserSensorInSystem, topLevelDiggingModeEnum,
        /// refMode, iFirstSelected and mainMenuForm. Nothing in the method removes rows that are
        /// already in the box, so the caller decides whether the list starts empty.
        /// </summary>
        private void SetContentsOfListBox()
        {
            // The two halves differ only in their height rows. With reference heights, every mode
            // except Bucketdefined shows a reference height labelled by refMode plus a ground
            // reference height, read from mode-specific indices such as 9 and 10 for plane
            // digging. Without reference heights, each mode instead shows one digging height read
            // from index 0. Bucketdefined shows the index 0 digging height in both halves, so its
            // rows are the same either way.
            if (bReferenceHeightsUsed)
            {
                // Only DiggingSettings and the six wizard-related PreviousForm values have cases.
                // Any other previousFormEnum value adds no rows in this branch, but the selection
                // step at the end of the method still runs when bNoSettingsEverSet is false.
                switch (this.previousFormEnum)
                {
                    // When the form is reached from the normal settings screen, rows are built
                    // only for settings that have been saved at least once.
                    case PreviousForm.DiggingSettings:
                        #region Fill_List_With_Previous_Form_A_DiggingsSettings
                        // When bNoSettingsEverSet is true, this whole block is skipped. The final
                        // SelectedIndex assignment is skipped as well, so this call adds no rows
                        // and changes no selection.
                        if (!bNoSettingsEverSet)
                        {
                            // The reference-mode row, with its laser or bucket value, is added
                            // only when a laser sensor is fitted. Without one, neither the label
                            // nor its value is added, and the list starts with the height rows
                            // below.
                            if (bLaserSensorInSystem)
                            {
                                // On this screen Bucketdefined gets no reference-mode label. Its
                                // case in the switch below also reads no path, so the label and
                                // value stay consistently absent for that mode.
                                if (topLevelDiggingModeEnum != ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);
                                }

                                // Declared before the switch because each case assigns it and the
                                // comparison after the switch reads it. A mode with no case leaves
                                // this initial value in place.
                                string sDiggingMode = "";
                                // Index 2 is the reference-mode entry in each mode's path method.
                                // The string read back is compared with the two mode constants on
                                // ex right after this switch.
                                switch (topLevelDiggingModeEnum)
                                {
                                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                        // C# evaluates arguments left to right, so
                                        // ReturnPath_LevelDigging runs first and writes its out
                                        // results into ex.sStringThatHasNoUse and
                                        // ex.bLengthMeasurement. The second argument then reads
                                        // the ex.bLengthMeasurement that was just written. Copying
                                        // that flag into a local before the call, or swapping the
                                        // argument order, would pass the flag left over from the
                                        // previous read.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                        // Index numbers belong to each path method, not to one
                                        // shared table. For example, index 10 gives the ground
                                        // reference height for plane digging but the X grade for
                                        // dual grade, so an index must always be paired with the
                                        // path method of the current mode.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                        // No path method is called for Bucketdefined. The shared
                                        // out fields on ex therefore keep whatever values the last
                                        // read left in them.
                                        sDiggingMode = "";
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                        // Dual grade reads its reference mode from its own path at
                                        // index 2. The call shape is the same for every mode; only
                                        // the path method changes.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                        // Plain trench digging reads its reference mode through
                                        // ReturnPath_TrenchDigging. The offset variant in the next
                                        // case uses a different method.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                        // Trench with offset has its own path method,
                                        // ReturnPath_TrenchOffsetDigging. Its reference mode is
                                        // read through that method rather than the trench one,
                                        // even at the same index 2.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                        // Profile digging follows the same pattern with
                                        // ReturnPath_ProfileDigging at index 2.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                        // Canal digging reads its reference mode through
                                        // ReturnPath_CanalDigging at index 2.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                        // Wall digging is the last mode with a case. Any enum
                                        // value without a case leaves sDiggingMode at its initial
                                        // value and calls no path method at all.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                }

                                // C# == on strings compares contents ordinally and
                                // case-sensitively, so the stored text has to match the constant
                                // exactly. If it matches neither DiggingReferenceModeBucket nor
                                // DiggingReferenceModeLaser, the ReferenceMode label added above
                                // stays without a value.
                                if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    // The row shows the translated label from allTextStrings, not
                                    // the stored mode string. The text shown therefore follows the
                                    // current language while the stored value stays the same.
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                                else if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    // Laser is checked only after bucket fails to match, so at
                                    // most one of the two values is written for the ReferenceMode
                                    // row per call.
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                            }

                            // Builds the height, grade, size and compass rows for the active mode.
                            // A mode value without a case here adds no rows beyond the
                            // reference-mode row above.
                            switch (topLevelDiggingModeEnum)
                            {
                                // Plane digging lists just two rows here: the reference height
                                // from index 9 and the ground reference height from index 10. It
                                // has no grade or compass rows.
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    // refMode only picks the label of the next row. It is a form
                                    // field separate from the sDiggingMode string read above, and
                                    // the two are not compared here. If refMode is neither Laser
                                    // nor Bucket, no label row is added, but the value call right
                                    // after the switch still runs.
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    // The float goes through ToString() before
                                    // ReturnStringWithTwoDecimals, so the current culture sets the
                                    // decimal separator. For example, 1.5f becomes "1.5" under a
                                    // culture with a point separator and "1,5" where a comma is
                                    // used. The length unit text is appended after formatting, so
                                    // it never passes through the helper.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // The ground reference height row always follows the reference
                                    // height row, whichever refMode label was chosen above.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    // Index 10 of the level-digging path holds the ground
                                    // reference height, which gets the same two-decimal formatting
                                    // and length unit as the row above.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    break;

                                // Single grade reads its reference height at 11 and its ground
                                // height at 12. It then adds the Z grade from 7 and, when a
                                // compass is fitted, the direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    // Index 11 is single grade's reference height. Dual grade uses
                                    // 12 for the same row, so the numbers cannot be swapped
                                    // between modes.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    // Ground height for single grade comes from index 12, one past
                                    // its reference height.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // Each mode that has a Z grade row reads it from index 7 of
                                    // its own path method.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    // The percent sign comes from
                                    // AllTextStrings_NotNeedingTranslation, while the length unit
                                    // on the height rows comes from the translated allTextStrings.
                                    // The grade value itself is formatted the same two-decimal way
                                    // as the heights.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                    // ReadCompassIncluded() is asked again in each mode case
                                    // rather than once per call. When it returns false, neither
                                    // the label nor the direction row is added, so the list is two
                                    // entries shorter.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        // The stored direction is in radians and is turned into
                                        // degrees by multiplying by 180 and dividing by π, so
                                        // 1.5708 becomes about 90.00 and 0.7854 about 45.00.
                                        // Math.PI is a double, so the cast keeps the whole
                                        // expression in float arithmetic.
                                        float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        // The degree value is formatted like the other numbers and
                                        // given the untranslated degree suffix from
                                        // AllTextStrings_NotNeedingTranslation.
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;

                                // Bucketdefined has no refMode label and no reference heights,
                                // even in this branch. It shows the digging height from index 0,
                                // the Z grade from 7 and, with a compass, the direction from 8,
                                // the same rows it has when reference heights are off.
                                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    // ReturnPath_BucketDefinedDigging is called only for this
                                    // mode, and its index 0 is the digging height in every copy of
                                    // the row list.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    // The bucket-defined Z grade is read from index 7 of its own
                                    // path and shown with the percent suffix like the other grade
                                    // rows.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                    // The compass direction for bucket-defined digging reuses the
                                    // grade compass label that single and dual grade also use.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        // Same radian-to-degree step as single grade, read from
                                        // the bucket-defined path at index 8.
                                        float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;

                                // Dual grade shows the reference height from 12, the ground height
                                // from 13, the Z grade from 7, the X grade from 10 and the compass
                                // direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    // Dual grade's reference height sits at index 12, one above
                                    // single grade's 11, because each path method numbers its own
                                    // entries.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    // Ground height for dual grade is at 13, whereas single grade
                                    // keeps it at 12.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    // Only dual grade has an X grade row. Like the Z grade, it
                                    // carries the percent suffix.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                    // Index 10 here is the X grade, a percentage. In plane
                                    // digging, canal and wall, index 10 is a length, which shows
                                    // why the pairing with the path method matters.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        // The dual-grade direction uses index 8 and the shared
                                        // grade compass label. For example, a stored 3.1416 shows
                                        // as about 180.00 after conversion.
                                        float fCompassDirectionDegreesDual = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesDual.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Trench shows the reference height from 13, the ground height
                                // from 14, the Z grade from 7, the width from 10, the wall grade
                                // from 11, and the compass direction from 9 rather than 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    // Trench moves its reference height up to index 13. Several
                                    // modes share 13 for this row, but single and dual grade do
                                    // not.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    // Trench width at index 10 is a length, so it gets the
                                    // translated length unit.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    // The wall grade at index 11 gets the degree suffix rather
                                    // than percent, so it reads as an angle while the Z grade
                                    // above reads as a percentage. The value is printed as read,
                                    // with no radian conversion like the one on the compass row.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                    // The compass rows are the last rows for plain trench digging.
                                    // The offset variant adds rows after them.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // Both trench modes use their own compass label,
                                        // Digging_TrenchCompassDirection, instead of the grade
                                        // compass label.
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        // Index 9 holds the trench direction and is converted from
                                        // radians like the others. For example, 3.1416 shows as
                                        // about 180.00.
                                        float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Trench with offset shares trench's indices (13, 14, 7, 10, 11
                                // and 9). It also adds the floor height from 15 and the sideways
                                // offset from 16, as the wizard blocks do.
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    // The label choice repeats the trench case exactly. As there,
                                    // a refMode other than Laser or Bucket leaves the value row
                                    // below without a label.
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    // Every row in this case reads through
                                    // ReturnPath_TrenchOffsetDigging, not
                                    // ReturnPath_TrenchDigging, even though the indices are the
                                    // same.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    // Trench-with-offset width from index 10, shown with the
                                    // length unit like plain trench width.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    // The wall grade again takes the degree suffix, unconverted,
                                    // as in the trench case.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        // Reusing the local name from the trench case is legal
                                        // because each declaration lives inside its own if block.
                                        float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    // Trench with offset gets these two rows, read from indices 15
                                    // and 16, after the compass direction, here and on the wizard
                                    // screens. The label used here is the canal floor height
                                    // text.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    // These two rows use ReturnStringWithRightAmountOfDesimals
                                    // with 3 as its second argument instead of the two-decimal
                                    // helper, and no unit text is appended after the value.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                    // The sideways offset at index 16 is formatted exactly like
                                    // the floor height row above it.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    break;

                                // Profile shows the reference height from 12, the ground height
                                // from 13, the Z grade from 7, the height to the profile floor
                                // from 10 and the compass direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    // Profile keeps its reference height at 12, like dual grade,
                                    // rather than at 13 like the trench, canal and wall modes.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                    // Profile's floor height at index 10 is a length, so it gets
                                    // the length unit.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // In the profile, canal and wall cases, the direction is
                                        // computed before its label is added. This order has no
                                        // effect on the list, because computing the value only
                                        // touches ex's out fields.
                                        float fCompassDirectionDegreesProfile = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        // Profile has its own compass label,
                                        // Digging_ProfileCompassDirection.
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesProfile.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Canal shows the reference height from 13, the ground height from
                                // 14, the Z grade from 7, the floor length from 11, the floor
                                // height from 10 and the compass direction from 8. The floor
                                // length row comes before the floor height row even though its
                                // index is higher.
                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                    // Canal floor length, index 11, shown as a length with the
                                    // unit suffix.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // This is the same label that trench with offset uses for its
                                    // index 15 row. Here it belongs to canal's index 10, formatted
                                    // with two decimals and the length unit.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // Canal direction from index 8. For example, 6.2832 rad
                                        // comes out near 360.00, because the conversion does not
                                        // wrap a full turn back to 0.
                                        float fCompassDirectionDegreesCanal = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesCanal.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Wall mirrors canal's layout: 13, 14 and 7, then the wall floor
                                // length from 11 before the height to the wall floor from 10, and
                                // the compass direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    switch (refMode)
                                    {
                                        case ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;

                                        case ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                    }

                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                    // Height to the wall floor from index 10, with the length
                                    // unit.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // Wall direction from index 8, converted to degrees. For
                                        // example, 0.5236 rad shows as about 30.00.
                                        float fCompassDirectionDegreesWall = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesWall.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;
                            }
                        }

                        #endregion

                        // Leaves the previousFormEnum switch. C# does not allow a non-empty case
                        // section to fall through into the wizard cases, so this break is
                        // required.
                        break;

                    // Six PreviousForm values share this body through stacked case labels. Unlike
                    // the DiggingSettings case, there is no bNoSettingsEverSet check, so rows are
                    // built even when no settings were ever saved. The closing selection step
                    // still depends on that flag.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:

                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        #region Fill_List_With_Previous_Form_E_MainMenu_Wizard
                        // This laser check does not exclude Bucketdefined, so the ReferenceMode
                        // label is added for every mode when a laser sensor is present.
                        if (bLaserSensorInSystem)
                        {
                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);

                            string sDiggingMode = "";
                            // This switch has no Bucketdefined case. For that mode no path is
                            // read, and sDiggingMode keeps its initial value when the comparisons
                            // below run.
                            switch (topLevelDiggingModeEnum)
                            {
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    // Evaluation works the same way as in the DiggingSettings
                                    // branch: the path call sets ex.bLengthMeasurement before the
                                    // second argument reads it.
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    // Trench with offset again reads its reference mode through
                                    // its own path method at index 2.
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                            }

                            // If the string matches neither constant, the ReferenceMode label
                            // added just above is left without a value.
                            if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeBucket)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                            }
                            else if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeLaser)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                            }
                        }

                        // The rows below repeat the DiggingSettings branch mode for mode, with the
                        // same indices and labels. A change to one copy needs the same change here
                        // and in both copies of the else branch.
                        switch (topLevelDiggingModeEnum)
                        {
                            // Plane digging in the wizard view shows the reference height from 9
                            // and the ground height from 10, as on the settings screen.
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                // The value text is built in the same order as before: read the
                                // value, call ToString() with the current culture, apply the
                                // two-decimal helper, then add the length unit.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                break;

                            // Single grade shows rows from 11, 12 and 7, plus the compass
                            // direction from 8 when ReadCompassIncluded() returns true.
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    // With a compass, for example, −1.5708 rad multiplies out to
                                    // about −90.0 before formatting, since the conversion keeps
                                    // the sign.
                                    float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;

                            // Bucketdefined again shows the index 0 digging height instead of
                            // reference heights. In this wizard block its ReferenceMode label may
                            // already be in the list from the laser block above.
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;

                            // Dual grade in the wizard view shows rows from 12, 13, 7 and 10, with
                            // the compass direction from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                // The X grade row from index 10 appears only in the dual-grade
                                // cases of each copy.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float fCompassDirectionDegreesDual = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesDual.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Trench in the wizard view shows rows from 13, 14 and 7, the width
                            // from 10, the wall grade from 11 in degrees, and the compass
                            // direction from 9.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    // The trench direction is still read from index 9 here, not 8
                                    // as in the grade modes.
                                    float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Trench with offset lists the same rows as trench here, then the
                            // floor height (15) and sideways offset (16) after the compass row.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                // Trench with offset reads the trench indices through its own path
                                // method.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                // The floor height and sideways offset rows come after the compass
                                // rows. When no compass is fitted, they follow the wall grade row
                                // directly.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));

                                break;

                            // Profile in the wizard view shows rows from 12, 13, 7 and 10, with
                            // the compass direction from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    float fCompassDirectionDegreesProfile = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesProfile.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Canal in the wizard view shows rows from 13, 14 and 7, the floor
                            // length from 11, the floor height from 10, and the compass direction
                            // from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    // Canal direction, radians to degrees. For example, 0.7854
                                    // gives about 45.00.
                                    float fCompassDirectionDegreesCanal = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesCanal.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Wall in the wizard view shows rows from 13, 14 and 7, the wall floor
                            // length from 11, the height to the wall floor from 10, and the
                            // compass direction from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                switch (refMode)
                                {
                                    case ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;

                                    case ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                }

                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    // Wall direction from index 8, converted the same way as in
                                    // the other modes.
                                    float fCompassDirectionDegreesWall = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesWall.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;
                        }

                        #endregion

                        // Ends the wizard case group. Control then skips the else branch and
                        // reaches the selection step.
                        break;
                }
            }
            else
            {
                // Without reference heights, each mode's height rows are replaced by one
                // digging-height row read from index 0, and there is no refMode label switch. The
                // reference-mode block and the grade, size and compass rows match the other
                // branch.
                switch (this.previousFormEnum)
                {
                    // Same guard as with reference heights: rows appear here only after settings
                    // have been saved.
                    case PreviousForm.DiggingSettings:
                        #region Fill_List_Without_Reference_Heights_Previous_Form_A_DiggingsSettings
                        // When no settings were ever saved, this copy also adds nothing, and the
                        // selection step is skipped.
                        if (!bNoSettingsEverSet)
                        {
                            // The reference-mode row depends on the laser sensor exactly as in the
                            // reference-height branch.
                            if (bLaserSensorInSystem)
                            {
                                // Bucketdefined again skips the ReferenceMode label on this
                                // screen.
                                if (topLevelDiggingModeEnum != ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);
                                }

                                string sDiggingMode = "";
                                switch (topLevelDiggingModeEnum)
                                {
                                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                        // Index 2 still gives the reference-mode string when
                                        // reference heights are off.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    // Bucketdefined reads nothing and keeps the initial string for
                                    // the comparison below.
                                    case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                        sDiggingMode = "";
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                        // Trench with offset reads its reference mode through
                                        // ReturnPath_TrenchOffsetDigging at index 2.
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;

                                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                        sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                }

                                // Same exact-match comparison as before. A stored string that
                                // matches neither constant writes no value.
                                if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                                else if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                            }

                            // Every case here starts with the Digging_DiggingHeight label and the
                            // index 0 value, then adds the mode's remaining rows.
                            switch (topLevelDiggingModeEnum)
                            {
                                // Here plane digging shows only the digging height row, one row
                                // instead of the two reference-height rows.
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    // Index 0 is the digging height for the level-digging path.
                                    // With reference heights, indices 9 and 10 take its place.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    break;

                                // Single grade shows the digging height from 0, the Z grade from 7
                                // and the compass direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    // The Z grade keeps index 7 in this branch too. Only the
                                    // height rows change between the branches.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;

                                // Bucketdefined's rows are the same as in the reference-height
                                // branch: 0, 7 and 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;

                                // Dual grade shows the digging height from 0, the Z grade from 7,
                                // the X grade from 10 and the compass direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float fCompassDirectionDegreesDual = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesDual.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Trench shows the digging height from 0, the Z grade from 7, the
                                // width from 10, the wall grade from 11 in degrees, and the
                                // compass direction from 9.
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Trench with offset shows the trench rows from its own path
                                // method, then the floor height from 15 and the sideways offset
                                // from 16.
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        // The trench-with-offset direction comes from index 9 of
                                        // its own path. For example, 1.0472 rad shows as about
                                        // 60.00.
                                        float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    // As in the reference-height branch, these two rows use
                                    // ReturnStringWithRightAmountOfDesimals with 3 and carry no
                                    // unit suffix.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    break;

                                // Profile shows the digging height from 0, the Z grade from 7, the
                                // height to the profile floor from 10 and the compass direction
                                // from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        float fCompassDirectionDegreesProfile = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesProfile.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Canal shows the digging height from 0, the Z grade from 7, the
                                // floor length from 11, the floor height from 10 and the compass
                                // direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    // The canal floor height from index 10 is formatted with two
                                    // decimals here, while trench with offset uses the
                                    // three-argument helper for its own floor height row.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        float fCompassDirectionDegreesCanal = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesCanal.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;

                                // Wall shows the digging height from 0, the Z grade from 7, the
                                // wall floor length from 11, the height to the wall floor from 10
                                // and the compass direction from 8.
                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // Wall direction in degrees. For example, 2.3562 rad gives
                                        // about 135.00.
                                        float fCompassDirectionDegreesWall = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesWall.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }

                                    break;
                            }
                        }

                        #endregion

                        // Ends the DiggingSettings case of the branch without reference heights.
                        break;

                    // The same six wizard values as in the reference-height branch, again with no
                    // bNoSettingsEverSet guard.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:

                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        #region Fill_List_Without_Reference_Heights_Previous_Form_E_MainMenu_Wizard
                        // Whenever a laser sensor is present, the ReferenceMode label is added for
                        // every mode here, Bucketdefined included.
                        if (bLaserSensorInSystem)
                        {
                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);

                            string sDiggingMode = "";
                            // This switch has no Bucketdefined case, matching the wizard block in
                            // the other branch.
                            switch (topLevelDiggingModeEnum)
                            {
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    // Index 2 of the level-digging path, read with the same
                                    // out-field order as every other call.
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;

                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    sDiggingMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                                    break;
                            }

                            // Writes the translated mode name as the value of the ReferenceMode
                            // row. A string that matches neither constant leaves that row without
                            // a value.
                            if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeBucket)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                            }
                            else if (sDiggingMode == mainMenuForm.ex.DiggingReferenceModeLaser)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                            }
                        }

                        // Each case adds the index 0 digging height first, then the same mode rows
                        // as the DiggingSettings copy above.
                        switch (topLevelDiggingModeEnum)
                        {
                            // Plane digging shows one row, the digging height from index 0.
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                break;

                            // Single grade shows rows from 0 and 7, and the compass direction from
                            // 8 when a compass is fitted.
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;

                            // Bucketdefined shows rows from 0 and 7, and the compass direction
                            // from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float fCompassDirectionDegreesSingle = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesSingle.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;

                            // Dual grade shows rows from 0, 7 and 10, and the compass direction
                            // from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float fCompassDirectionDegreesDual = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesDual.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Trench shows the digging height from 0, the Z grade from 7, the
                            // width from 10, the wall grade from 11 and the compass direction from
                            // 9.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Trench with offset adds the floor height and sideways offset rows
                            // after the compass row on wizard screens too.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                // Starts with the digging height from index 0 of the trench-offset
                                // path, then adds the trench rows.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    float fCompassDirectionDegreesTrench = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesTrench.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                // Unlike the other rows, the floor height and sideways offset are
                                // formatted with ReturnStringWithRightAmountOfDesimals and 3 and
                                // get no unit text, in this copy as in the other three.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString(), 3));

                                break;

                            // Profile shows rows from 0, 7 and 10, and the compass direction from
                            // 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    // Profile direction from index 8. For example, 4.7124 rad
                                    // shows as about 270.00.
                                    float fCompassDirectionDegreesProfile = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesProfile.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Canal shows rows from 0 and 7, the floor length from 11, the floor
                            // height from 10 and the compass direction from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    float fCompassDirectionDegreesCanal = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesCanal.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;

                            // Wall shows rows from 0 and 7, the wall floor length from 11, the
                            // height to the wall floor from 10 and the compass direction from 8.
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    // Wall direction, converted from radians like every other
                                    // compass row in this method.
                                    float fCompassDirectionDegreesWall = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180.0f / (float)Math.PI;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(fCompassDirectionDegreesWall.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }

                                break;
                        }

                        #endregion

                        // Last break of the else branch. Both branches then meet at the selection
                        // step.
                        break;
                }
            }
            
            // The selection is restored only when settings have been saved. When
            // bNoSettingsEverSet is true, the wizard cases may still have added rows, but no row
            // is selected here.
            if (!bNoSettingsEverSet)
            {
                // iFirstSelected is assigned as is, so it must be a valid index for the rows just
                // built. That row count depends on the mode, the laser sensor, the compass and
                // refMode. For example, plane digging without reference heights and without a
                // laser sensor builds only the single digging height row.
                this.SettingsListBox.SelectedIndex = this.iFirstSelected;
            }
        }
    }
}
