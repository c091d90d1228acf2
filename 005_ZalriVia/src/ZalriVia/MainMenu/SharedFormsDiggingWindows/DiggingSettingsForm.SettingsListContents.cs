/*
 * Fills the settings list with label and value pairs for the digging mode held in
 * topLevelDiggingModeEnum. bReferenceHeightsUsed chooses between two layouts: one shows reference
 * heights, the other a single digging height. previousFormEnum chooses between the settings path,
 * which adds nothing until settings have been set once, and the wizard paths, which always fill
 * the list. Each value is read from mainMenuForm.ex by passing a mode-specific index to a
 * ReturnPath method and handing the result to DigSet_ReturnFloatValue or DigSet_ReturnStringValue.
 * The value is then formatted and given a unit, percent or degree suffix, and the stored first
 * selection is restored last.
 */
using System.Windows.Forms;
using ZalriVia.LanguageTextStrings;
using ZalriVia.GraphicClasses;
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal partial class DiggingSettingsForm : ZalriViaForm
    {

        /// <summary>
        /// Nothing in this method clears SettingsListBox; it only calls AddItem and
        /// AddItemSecondColum, so any emptying of the list before a refill is up to the caller. The
        /// same per-mode row layout is written out four times: reference heights or not, times the
        /// settings path or the wizard path. A change to one mode's rows therefore has to be
        /// repeated in up to four places to keep the layouts alike.
        /// </summary>
        private void SetContentsOfListBox()
        {
            // When true, most modes show a label worded by refMode with one stored height, then a
            // ground reference height. When false, every mode starts with a single digging height
            // read at index 0 of its own path. Bucketdefined is the one mode whose rows are the
            // same in both layouts: digging height, grade and optional compass.
            if (this.bReferenceHeightsUsed)
            {
                // Only DiggingSettings and the six wizard values have cases. Any other previous
                // form matches nothing, so this block adds no rows for it, and only the final
                // selection step below can still run.
                switch (this.previousFormEnum)
                {
                    // The settings path shows values that already exist, so its whole body is
                    // guarded by bNoSettingsEverSet. The wizard cases further down have no such
                    // guard.
                    case PreviousForm.DiggingSettings:
                        // While bNoSettingsEverSet is true this case adds no rows at all. The
                        // final SelectedIndex step tests the same flag, so an empty list is never
                        // given a selection from iFirstSelected.
                        if (this.bNoSettingsEverSet == false)
                        {
                            // The reference-mode row, a label plus the stored mode, is offered
                            // only when a laser sensor is in the system. Without one the list
                            // starts directly with the height rows of the mode.
                            if (this.bLaserSensorInSystem == true)
                            {
                                // On this path Bucketdefined gets no reference-mode label. Its
                                // case in the switch below also sets text directly instead of
                                // reading a stored mode, so that mode never reads index 2.
                                if (this.topLevelDiggingModeEnum != Possible_Projects_OneDTwoD.Bucketdefined)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);
                                }
                                // text will hold the stored reference mode for the current project
                                // type. It starts as an empty string, so a mode with no case in
                                // the switch keeps that starting value.
                                string text = "";
                                // Every reading branch passes index 2 to its own mode's path
                                // method. ReturnPath writes bLengthMeasurement through its out
                                // parameter before the field is read as the second argument of
                                // DigSet_ReturnStringValue, because C# evaluates arguments left to
                                // right. Copying the field into a local before the ReturnPath call
                                // would pass the flag left over from an earlier read.
                                switch (this.topLevelDiggingModeEnum)
                                {
                                    // PlaneDigging is read through ReturnPath_LevelDigging. The
                                    // enum name and the path method name differ, so a search for
                                    // one will not find the other.
                                    case Possible_Projects_OneDTwoD.PlaneDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    // Bucketdefined is the only case that assigns text without a
                                    // read. It repeats the initial empty value and leaves
                                    // bLengthMeasurement as the previous call left it.
                                    case Possible_Projects_OneDTwoD.Bucketdefined:
                                        text = "";
                                        break;
                                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.TrenchDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.ProfileDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.CanalDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.WallDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                }
                                // The stored string is compared with the two constants on ex using
                                // C# string equality, which is ordinal and case-sensitive. If text
                                // matches neither constant, no second column is written after the
                                // reference-mode label added above.
                                if (text == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    // The displayed text is the translated string from
                                    // allTextStrings, not the stored value. The comparison uses
                                    // the fixed constants on ex while the display follows the
                                    // current language.
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                                else if (text == this.mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                            }
                            // These per-mode rows are added whether or not the laser block above
                            // ran. In this layout every mode except Bucketdefined first adds a
                            // label chosen by refMode and then two height values, followed by
                            // whatever grade, size and compass rows that mode has.
                            switch (this.topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    // refMode only decides the wording of the first label. The
                                    // value written after it comes from the same index whichever
                                    // wording was used. If refMode is neither Bucket nor Laser, no
                                    // label is added but the value still goes into a second
                                    // column.
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    // The value takes this route: ReturnPath_LevelDigging with
                                    // index 9, then DigSet_ReturnFloatValue with the flag it set,
                                    // then float.ToString, then ReturnStringWithTwoDecimals, and
                                    // finally the unit text. float.ToString uses the current
                                    // culture, so a comma culture hands the formatter text such as
                                    // 1,5 instead of 1.5.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    // Plane digging shows no grade or compass rows. In this layout
                                    // it has the refMode-worded height from index 9 and the ground
                                    // height from index 10, so with a laser fitted it makes three
                                    // AddItem calls and without one it makes two.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    // From here on the refMode label switch is repeated for each
                                    // mode. Only the index read after it changes from mode to
                                    // mode.
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    // Single grade takes its two heights from indices 11 and 12 of
                                    // its own path, not the 9 and 10 used by plane digging.
                                    // Indices belong to one path method and cannot be copied
                                    // between cases.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    // The grade value is read at index 7 and given the percent
                                    // suffix. Every mode that shows a grade row reads it at index
                                    // 7 of its own path.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    // ReadCompassIncluded is called again in each case instead of
                                    // once at the top. The compass label and value are added only
                                    // when it returns true, so with a compass this case makes four
                                    // AddItem calls plus the reference-mode one.
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        // The stored direction is multiplied by 180 and divided by
                                        // pi to turn radians into degrees. For example, 0.7853982
                                        // becomes 45, 3.1415927 becomes 180, and 0.5 becomes about
                                        // 28.6479 before formatting.
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        // The converted float is turned back into text with
                                        // ToString and then passed to ReturnStringWithTwoDecimals.
                                        // The degree suffix comes from
                                        // AllTextStrings_NotNeedingTranslation rather than from
                                        // the translated strings used for the other units.
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Bucketdefined has no refMode label and no ground row, even in
                                // the reference-height layout.
                                case Possible_Projects_OneDTwoD.Bucketdefined:
                                    // The rows come from ReturnPath_BucketDefinedDigging at
                                    // indices 0, 7 and 8: digging height, grade, then compass
                                    // direction. These are the same index numbers single grade
                                    // uses for the same rows in the layout without reference
                                    // heights.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    // As in single grade, the compass row is optional.
                                    // Bucketdefined therefore makes two or three AddItem calls
                                    // here, depending on ReadCompassIncluded.
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Dual grade takes its heights from indices 12 and 13, one higher
                                // than single grade, and adds a second grade row.
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    // Both grade rows carry the percent suffix. Grade Z comes from
                                    // index 7 as in every other mode, and grade X comes from index
                                    // 10.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                    // Grade X follows grade Z, and after it comes the optional
                                    // compass row at index 8. In this layout dual grade makes four
                                    // AddItem calls without a compass and five with one.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Trench digging takes its heights from indices 13 and 14. After
                                // the grade it adds width from index 10 and wall grade from index
                                // 11.
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    // Trench width is a length, so it gets the unit suffix like
                                    // the two height rows.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    // Wall grade gets the degree suffix, but unlike the compass
                                    // rows its value is shown as returned, with no multiplication
                                    // by 180 over pi.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    // The trench compass row uses its own label text,
                                    // Digging_TrenchCompassDirection, rather than the grade
                                    // compass label.
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        // The trench compass value is read at index 9, whereas the
                                        // grade, profile, canal and wall modes read their compass
                                        // value at index 8.
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // The offset trench case repeats every trench row in the same
                                // order, with the same indices 13, 14, 7, 10, 11 and 9, but reads
                                // them through ReturnPath_TrenchOffsetDigging.
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    // Under the canal-floor label this row shows offset-trench
                                    // index 15. It is formatted with
                                    // ReturnStringWithRightAmountOfDesimals and a count of 3, and
                                    // no unit text is appended.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    // The sideways offset from index 16 is formatted like the row
                                    // above: the count 3 is passed and no suffix follows. With
                                    // laser and compass this case makes nine AddItem calls, the
                                    // most of any mode.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    break;
                                // Profile digging takes its heights from indices 12 and 13, its
                                // grade from 7 and the height to the profile floor from 10. It has
                                // no width or wall-grade rows.
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                    // The profile floor height is a length and gets the unit
                                    // suffix, like the two reference heights above it.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        // In the profile, canal and wall cases the compass value
                                        // is computed before its label is added. The other modes
                                        // add the label first. The list ends up the same either
                                        // way, because the value only sits in a local until
                                        // AddItemSecondColum is called.
                                        float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Canal digging takes its heights from indices 13 and 14, then
                                // canal floor length from index 11 and canal floor height from
                                // index 10. Length is listed before height even though height has
                                // the lower index.
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    // Here the canal floor height uses two decimals and the unit
                                    // text. The offset trench case shows the same label with the
                                    // count 3 and no unit.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        // The canal compass value is converted from radians like
                                        // the others: a stored 1 becomes about 57.29578 degrees
                                        // before ReturnStringWithTwoDecimals.
                                        float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Wall digging follows the canal layout with wall-floor labels:
                                // heights from 13 and 14, grade from 7, floor length from 11,
                                // floor height from 10 and compass from 8.
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    switch (this.refMode)
                                    {
                                        case DiggingSettingsForm.ReferenceMode.Bucket:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                            break;
                                        case DiggingSettingsForm.ReferenceMode.Laser:
                                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                            break;
                                    }
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                    // Both wall-floor rows are lengths and get the unit suffix. In
                                    // this layout wall digging makes five AddItem calls before the
                                    // optional compass row.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                            }
                        }
                        // This break ends the DiggingSettings case whether or not any rows were
                        // added.
                        break;
                    // Six wizard-related values share one body. It has no bNoSettingsEverSet test,
                    // so it lists the current values even before anything was set, while the final
                    // selection step still depends on that flag.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        // As on the settings path, the reference-mode row depends only on a laser
                        // sensor being in the system.
                        if (this.bLaserSensorInSystem == true)
                        {
                            // Here the reference-mode label is added for every mode, Bucketdefined
                            // included. The DiggingSettings case skips it for Bucketdefined.
                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);
                            string text = "";
                            // This switch has no Bucketdefined case. For that mode text keeps its
                            // starting empty string and no path method is called.
                            switch (this.topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                            }
                            // The match works as on the settings path: one of the two translated
                            // texts is written only when the stored string equals the matching
                            // constant on ex.
                            if (text == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                            }
                            else if (text == this.mainMenuForm.ex.DiggingReferenceModeLaser)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                            }
                        }
                        // The mode rows below match the DiggingSettings reference-height rows
                        // index by index. The two copies have to be kept in step by hand.
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                // refMode again picks only the wording of the first label. The
                                // value that follows is read at index 9 whatever refMode holds.
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // The refMode-worded plane height is read from index 9 and the
                                // ground height from index 10, both with two decimals and the unit
                                // text.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // Single grade heights come from indices 11 and 12, grade from 7
                                // and compass from 8, the same as the settings-path copy.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    // Radians to degrees again: 3.1415927 times 180 divided by
                                    // 3.1415927 gives 180.
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            // Bucketdefined is identical here to its settings-path copy: index 0
                            // height, index 7 grade, optional index 8 compass.
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // Dual grade heights come from indices 12 and 13, then grade Z
                                // from 7 and grade X from 10, both as percent.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                // Grade X uses the percent suffix, not the unit text, even though
                                // it is read from the same index 10 that other modes use for
                                // lengths.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // Trench heights come from 13 and 14, then grade from 7, width
                                // from 10 and wall grade from 11.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                // The wall grade is shown as stored with a degree suffix and is
                                // not converted from radians, unlike the compass value below it.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    // The trench compass value is read at index 9, like its
                                    // settings-path copy.
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            // Offset trench appends the floor height (index 15) and sideways
                            // offset (index 16) after the compass row, as in the DiggingSettings
                            // copy.
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // The offset trench path repeats the trench indices 13, 14, 7, 10,
                                // 11 and 9 through its own path method.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                // The wall grade here also keeps its stored value and gets only
                                // the degree suffix.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                // Index 15 is shown with the count 3 and no suffix, so this row
                                // prints as a bare number, unlike the length rows above.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                // Index 16 follows the same formatting. In the wizard path these
                                // two rows are added even when no compass row came before them.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // Profile heights come from indices 12 and 13, then grade from 7
                                // and profile floor height from 10.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    // The compass value is computed before its label, as in the
                                    // settings-path copy of this case.
                                    float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // Canal heights come from 13 and 14, then grade from 7, floor
                                // length from 11 and floor height from 10.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                // Canal floor length uses two decimals with the unit, like every
                                // canal length row.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                switch (this.refMode)
                                {
                                    case DiggingSettingsForm.ReferenceMode.Bucket:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightBucket);
                                        break;
                                    case DiggingSettingsForm.ReferenceMode.Laser:
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_referenceHeightlaser);
                                        break;
                                }
                                // Wall heights come from 13 and 14, then grade from 7, floor
                                // length from 11 and floor height from 10.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                // The wall floor length and height rows match the canal pattern:
                                // length from 11 first, then height from 10.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    // The wall compass value is read at index 8 and converted to
                                    // degrees before formatting.
                                    float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                        }
                        // This break ends the wizard cases for the reference-height layout.
                        break;
                }
            }
            else
            {
                // Without reference heights every mode begins with a single digging-height row
                // read at index 0 of its own path, in place of the refMode-worded pair. refMode is
                // not read anywhere in this branch.
                switch (this.previousFormEnum)
                {
                    case PreviousForm.DiggingSettings:
                        // As in the other layout, the settings path adds nothing until some
                        // settings have been saved.
                        if (this.bNoSettingsEverSet == false)
                        {
                            // The reference-mode row is built the same way as in the
                            // reference-height layout. It depends only on the laser sensor, not on
                            // bReferenceHeightsUsed.
                            if (this.bLaserSensorInSystem == true)
                            {
                                // Bucketdefined again gets no reference-mode label on the settings
                                // path.
                                if (this.topLevelDiggingModeEnum != Possible_Projects_OneDTwoD.Bucketdefined)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);
                                }
                                // text starts empty, and only the modes that read a stored mode
                                // replace it.
                                string text = "";
                                // Each reading branch uses index 2, the same index the
                                // reference-height layout reads for the stored mode.
                                switch (this.topLevelDiggingModeEnum)
                                {
                                    case Possible_Projects_OneDTwoD.PlaneDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    // Bucketdefined sets text without a read, as in the other
                                    // settings-path copy.
                                    case Possible_Projects_OneDTwoD.Bucketdefined:
                                        text = "";
                                        break;
                                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.TrenchDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.ProfileDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.CanalDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                    case Possible_Projects_OneDTwoD.WallDigging:
                                        text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                        break;
                                }
                                // The stored mode is matched against the two constants on ex. With
                                // no match, no second column follows the label.
                                if (text == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                                }
                                else if (text == this.mainMenuForm.ex.DiggingReferenceModeLaser)
                                {
                                    this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                                }
                            }
                            // From here each mode lists its digging height first and drops the
                            // ground reference row. Every mode therefore makes one AddItem call
                            // fewer than in the reference-height layout, except Bucketdefined,
                            // which is unchanged.
                            switch (this.topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    // Plane digging shows only its digging height here. Without a
                                    // laser this case makes a single AddItem call, so the list has
                                    // one label row.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    // Single grade reads digging height at 0, grade at 7 and
                                    // compass at 8, the same indices Bucketdefined uses on its own
                                    // path.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    // The grade row has the percent suffix, as in every layout.
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    // The compass row is optional, so single grade makes two or
                                    // three AddItem calls here, plus one for the reference mode
                                    // when a laser is fitted.
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        // The compass value is converted from radians to degrees
                                        // before formatting: a stored 0.5 gives about 28.6479.
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                case Possible_Projects_OneDTwoD.Bucketdefined:
                                    // Bucketdefined rows match the reference-height layout
                                    // exactly, because this mode never shows reference heights.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    // Dual grade reads digging height at 0, then grade Z at 7 and
                                    // grade X at 10.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    // Grade X at index 10 has the percent suffix. With a compass
                                    // this case makes four AddItem calls.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    // Trench reads digging height at 0, then grade at 7, width at
                                    // 10 and wall grade at 11.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // The wall grade gets the degree suffix without the radian
                                    // conversion applied to the compass row.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        // The trench compass value is read at index 9, unlike the
                                        // index 8 used by the grade modes.
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Offset trench reads digging height at 0 and otherwise repeats
                                // the trench rows, then adds two more rows at the end.
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                        float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    // This is index 15 under the canal-floor label, formatted with
                                    // the count 3 and no unit.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    // Index 16 is the sideways offset, formatted the same way.
                                    // With laser and compass this case makes eight AddItem calls.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                    break;
                                // Profile reads digging height at 0, then grade at 7 and profile
                                // floor height at 10.
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        // The compass value is computed before its label is added.
                                        // The list order is still label then value.
                                        float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Canal reads digging height at 0, then grade at 7, floor length
                                // at 11 and floor height at 10.
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    // The canal floor height here uses two decimals and the unit
                                    // text, as in the canal case of the other layout.
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                                // Wall reads digging height at 0, then grade at 7, floor length at
                                // 11 and floor height at 10.
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                    if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                    {
                                        // The wall compass value is converted from radians like
                                        // every compass row: a stored 0.7853982 shows as 45 before
                                        // formatting.
                                        float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                        this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                        this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    }
                                    break;
                            }
                        }
                        // This break ends the settings path of the single-height layout.
                        break;
                    // The wizard cases fill the list without checking bNoSettingsEverSet, as in
                    // the reference-height layout.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        // The laser test again decides whether the reference-mode row comes first.
                        if (this.bLaserSensorInSystem == true)
                        {
                            // The reference-mode label is added for every mode here, Bucketdefined
                            // included.
                            this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ReferenceMode);
                            string text = "";
                            // This switch has no Bucketdefined case either, so that mode keeps the
                            // starting empty text.
                            switch (this.topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    text = this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                                    break;
                            }
                            // The stored mode text is matched against the two constants as in the
                            // other three copies.
                            if (text == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
                            }
                            else if (text == this.mainMenuForm.ex.DiggingReferenceModeLaser)
                            {
                                this.SettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
                            }
                        }
                        // These rows match the settings-path copy of the single-height layout
                        // index by index.
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                // Plane digging again lists only its digging height from index 0.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                // Single grade reads indices 0, 7 and the optional 8, like its
                                // settings-path copy.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            // Bucketdefined is the same in all four copies: heights at 0, grade at
                            // 7, compass at 8.
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                // Dual grade reads height at 0, grade Z at 7 and grade X at 10,
                                // then the optional compass at 8.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeXValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                // Trench reads height at 0, grade at 7, width at 10 and wall grade
                                // at 11, then the optional compass at 9.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                // The wall grade carries the degree suffix but keeps its stored
                                // value, as in the other copies.
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    // The trench compass row uses index 9 and the trench compass
                                    // label.
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            // This wizard copy of offset trench adds the floor-height and
                            // sideways-offset rows after the compass row.
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                // Offset trench reads digging height at index 0 of its own path,
                                // then the trench rows, then indices 15 and 16.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWidth);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_TrenchCompassDirection);
                                    float value = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                // Index 15 is shown with the count 3 and no unit, under the
                                // canal-floor label.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                // Index 16 is formatted the same way and is the last row of this
                                // case.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString(), 3));
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // Profile reads height at 0, grade at 7 and profile floor height
                                // at 10, then the optional compass at 8.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    // The compass value is converted from radians before its label
                                    // is added, as in every profile copy.
                                    float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_ProfileCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                // Canal reads height at 0, grade at 7, floor length at 11 and
                                // floor height at 10.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                // The canal floor height uses two decimals and the unit text,
                                // unlike the same label in the offset trench case.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_CanalCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                // Wall reads height at 0, grade at 7, floor length at 11 and floor
                                // height at 10, then the optional compass at 8.
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_DiggingHeight);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_GradeZValue);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Percent);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_LengthWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_HeightToWallFloor);
                                this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                                if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    // The wall compass value is converted to degrees and paired
                                    // with the wall compass label.
                                    float value2 = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) * 180f / 3.1415927f;
                                    this.SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_WallCompassDirection);
                                    this.SettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithTwoDecimals(value2.ToString()) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                        }
                        // This break ends the wizard cases of the single-height layout.
                        break;
                }
            }
            // The selection is restored only once settings exist. On the settings path that is
            // also the only time rows were added, but on the wizard paths rows can be present and
            // still get no restored selection.
            if (this.bNoSettingsEverSet == false)
            {
                // SelectedIndex is set after every row is in place, since an earlier call would
                // point at rows not yet added. iFirstSelected has to fit the list just built,
                // whose length varies by mode. For example, single-height plane digging without a
                // laser makes one AddItem call, while reference-height offset trench with laser
                // and compass makes nine.
                this.SettingsListBox.SelectedIndex = this.iFirstSelected;
            }
        }
    }
}
