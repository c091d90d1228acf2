/*
 * Opens the settings editor that matches the highlighted entry of SettingsListBox, then closes
 * this form. The editor is chosen from four pieces of form state read together:
 * bReferenceHeightsUsed, topLevelDiggingModeEnum, bLaserSensorInSystem and
 * SettingsListBox.SelectedIndex. With a laser sensor, every mode except Bucketdefined has
 * ChangeReferenceModeForm at index 0, so each later entry sits one index higher than in the same
 * mode without a laser sensor. Each editor is built with mainMenuForm, the mode and
 * previousFormEnum, and all but the two TrenchOffset forms also receive the selected index. The
 * new editor is shown first, and DisposeAndClose then ends this form.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using ZalriVia;


namespace TorlaLin.Forms.Digging
{
    public partial class DiggingSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Diggin Settings form button control
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {

            // This flag decides how heights are offered. When it is set, each mode except
            // Bucketdefined lists ReferenceHeightWhenJustHeightsForm and then
            // DiggingHeightWhenJustHeightsForm. In the else branch those two give way to a single
            // SetDiggingHeightForm. As a result, every entry after the heights sits one index
            // higher in this branch. Example for single grade digging with a laser sensor:
            // SetGradeZForm is index 3 here and index 2 in the else branch.
            if(bReferenceHeightsUsed)
            {
                // Only modes listed as case labels do anything here. For any other value of
                // topLevelDiggingModeEnum no section runs, DisposeAndClose is never reached, and
                // this form stays open with nothing new shown.
                switch (topLevelDiggingModeEnum)

                {
                    // Plane digging has the shortest lists in this branch. There are no grade,
                    // compass or shape entries, only the reference-mode entry (when a laser sensor
                    // is present) and the two height entries: three indices with a laser sensor,
                    // two without.
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        // The laser flag is tested inside each mode, not once at the top, because
                        // each mode has its own list length. It only decides whether index 0 is
                        // ChangeReferenceModeForm and so whether the other entries move up by one.
                        if (bLaserSensorInSystem)
                        {

                            // The cases below are written in the order 1, 2, 0, but a switch
                            // matches by value, not position. Index 0 still opens
                            // ChangeReferenceModeForm, as it does in every other laser layout.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                // Example: with reference heights and a laser sensor in plane
                                // digging, a SelectedIndex of 1 lands here and that same 1 is
                                // passed on as the last constructor argument.
                                case 1:
                                    // Setting Visible to true in the object initializer shows the
                                    // new form modelessly, the same as calling Show, so this
                                    // handler does not wait for it. Activate then brings the new
                                    // form to the front and gives it focus. The instance is not
                                    // stored anywhere in this handler.
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 0:
                                    // ChangeReferenceModeForm, both reference-height forms and
                                    // SetDiggingHeightForm take previousFormEnum before the
                                    // selected index. The grade, trench, profile, length and
                                    // compass forms take the index first. Keep each group's order
                                    // when moving a call from one to the other.
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                            }
                        }

                        else
                        {

                            // Without a laser sensor there is no ChangeReferenceModeForm entry, so
                            // the two height forms sit at 0 and 1. Index 2 or higher, or -1 with
                            // nothing highlighted, matches no case.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                            }
                        }

                        // DisposeAndClose runs after the inner switch whatever that switch did. A
                        // SelectedIndex of -1, when the ListBox has no selection, or one past the
                        // last case still closes this form without opening another. The call comes
                        // only after the new form has been shown, so the next form already exists
                        // when this one is disposed.
                        DisposeAndClose();
                        break;

                    // Single grade digging adds SetGradeZForm and CompassDirection after the two
                    // height entries. With a laser sensor: 0 ChangeReferenceModeForm, 1
                    // ReferenceHeightWhenJustHeightsForm, 2 DiggingHeightWhenJustHeightsForm, 3
                    // SetGradeZForm, 4 CompassDirection. Without one, the first entry is gone and
                    // the rest move down by one.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    // SetGradeZForm takes the selected index before
                                    // previousFormEnum, the reverse of the height forms above, and
                                    // is passed 3 on this path.
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:

                                    // The compass check is made at the moment the button is
                                    // pressed, not stored on the form. When
                                    // mainMenuForm.ex.ReadCompassIncluded() returns false, index 4
                                    // opens nothing, yet DisposeAndClose below still closes this
                                    // form.
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // The non-laser layout for single grade digging: 0
                            // ReferenceHeightWhenJustHeightsForm, 1
                            // DiggingHeightWhenJustHeightsForm, 2 SetGradeZForm, 3
                            // CompassDirection.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:

                                    // Index 3 is the last case in this layout. A higher index, or
                                    // a false compass check, reaches DisposeAndClose with no form
                                    // opened.
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Bucketdefined is the only mode that never reads bLaserSensorInSystem. Its
                    // block is identical to the one in the else branch, so even with reference
                    // heights in use it opens SetDiggingHeightForm rather than the two
                    // reference-height forms. Layout: 0 SetDiggingHeightForm, 1 SetGradeZForm, 2
                    // CompassDirection.
                    case Possible_Projects_OneDTwoD.Bucketdefined:

                        switch (SettingsListBox.SelectedIndex)
                        {
                            case 0:
                                new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                break;
                            case 1:
                                new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                break;
                            case 2:

                                if(mainMenuForm.ex.ReadCompassIncluded())
                                    new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                break;
                        }
                        // Bucket mode closes the same way as the others: after its switch, whether
                        // or not an entry matched.
                        DisposeAndClose();
                        break;

                    // Dual grade digging is single grade digging with SetGradeXForm placed right
                    // after SetGradeZForm. That pushes CompassDirection one slot further, to index
                    // 5 with a laser sensor and 4 without.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    // SetGradeXForm uses the same argument order as SetGradeZForm
                                    // (index, then previousFormEnum) and is passed 4 here.
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:
                                    // CompassDirection is index 5 in this layout. As in every
                                    // mode, a false result from ReadCompassIncluded opens nothing
                                    // for it.
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // The non-laser layout for dual grade digging: 0
                            // ReferenceHeightWhenJustHeightsForm, 1
                            // DiggingHeightWhenJustHeightsForm, 2 SetGradeZForm, 3 SetGradeXForm,
                            // 4 CompassDirection.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Trench digging puts SetTrenchWidth and SetTrenchSideGrade between
                    // SetGradeZForm and CompassDirection. That gives seven cases with a laser
                    // sensor (compass at 6) and six without (compass at 5).
                    case Possible_Projects_OneDTwoD.TrenchDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    // SetTrenchWidth and SetTrenchSideGrade follow the grade
                                    // forms' order, index before previousFormEnum, and receive 4
                                    // and 5 on this path.
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 6:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // The non-laser trench layout: 0 ReferenceHeightWhenJustHeightsForm, 1
                            // DiggingHeightWhenJustHeightsForm, 2 SetGradeZForm, 3 SetTrenchWidth,
                            // 4 SetTrenchSideGrade, 5 CompassDirection.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 5:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Trench with offset begins with the trench digging entries and adds
                    // TrenchOffsetHeightForm and TrenchOffsetOffsetForm at the end. Unlike the
                    // other modes, the indices after the compass slot depend on
                    // ReadCompassIncluded. The compass check here therefore picks between two
                    // forms rather than between a form and nothing.
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                // With the compass included, index 6 is CompassDirection, 7 is
                                // TrenchOffsetHeightForm and 8 is TrenchOffsetOffsetForm. With it
                                // excluded, 6 is TrenchOffsetHeightForm and 7 is
                                // TrenchOffsetOffsetForm, so each later form is reached one index
                                // earlier. Example: TrenchOffsetHeightForm opens for index 7 when
                                // the check returns true and for index 6 when it returns false.
                                case 6:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                        // Both branches of this if/else end in break, so the end
                                        // of the case section cannot be reached, which C#
                                        // requires. There is no fall-through into case 7.
                                        break;
                                    }
                                    else
                                    {
                                        // The two TrenchOffset forms are built without the
                                        // selected index, unlike every other form in this handler.
                                        // They receive only mainMenuForm, the mode and
                                        // previousFormEnum.
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }

                                case 7:

                                    // Only one case runs per press, so ReadCompassIncluded is
                                    // called at most once per click even though it appears in two
                                    // cases of this switch.
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }

                                // Index 8 opens TrenchOffsetOffsetForm without any compass check.
                                // When the check would return false, indices 7 and 8 both lead to
                                // TrenchOffsetOffsetForm.
                                case 8:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // Without a laser sensor the same pattern starts one index lower. 0 to
                            // 4 run from ReferenceHeightWhenJustHeightsForm to SetTrenchSideGrade.
                            // Then 5 is CompassDirection or TrenchOffsetHeightForm, 6 is
                            // TrenchOffsetHeightForm or TrenchOffsetOffsetForm, and 7 is always
                            // TrenchOffsetOffsetForm.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 5:
                                    // Example with no laser sensor and the compass check false: 5
                                    // opens TrenchOffsetHeightForm, while 6 and 7 both open
                                    // TrenchOffsetOffsetForm.
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }

                                case 6:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }

                                case 7:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        // Closing happens here whichever trench-offset form was chosen, including
                        // when a compass-dependent case opened nothing because SelectedIndex fell
                        // outside 0 to 7.
                        DisposeAndClose();
                        break;

                    // Profile digging adds SetHeightProfileStartProfileFloorl right after
                    // SetGradeZForm: index 4 with a laser sensor and 3 without. CompassDirection
                    // is the slot after it.
                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    // SetHeightProfileStartProfileFloorl takes the index before
                                    // previousFormEnum, like SetGradeZForm, and is passed 4 on
                                    // this path.
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // The non-laser profile layout: 0 ReferenceHeightWhenJustHeightsForm,
                            // 1 DiggingHeightWhenJustHeightsForm, 2 SetGradeZForm, 3
                            // SetHeightProfileStartProfileFloorl, 4 CompassDirection.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Canal and wall digging share this block through stacked case labels, so any
                    // change here applies to both modes. With a laser sensor: 0
                    // ChangeReferenceModeForm, 1 ReferenceHeightWhenJustHeightsForm, 2
                    // DiggingHeightWhenJustHeightsForm, 3 SetGradeZForm, 4 SetLengthCanalFloor, 5
                    // SetHeightProfileStartProfileFloorl, 6 CompassDirection.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                    case Possible_Projects_OneDTwoD.WallDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    // SetLengthCanalFloor uses the index-first argument order
                                    // shared with the grade and profile forms.
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 6:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // The non-laser canal and wall layout: 0
                            // ReferenceHeightWhenJustHeightsForm, 1
                            // DiggingHeightWhenJustHeightsForm, 2 SetGradeZForm, 3
                            // SetLengthCanalFloor, 4 SetHeightProfileStartProfileFloorl, 5
                            // CompassDirection.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:


                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 5:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        // This is the last close in the reference-height branch. Like the others,
                        // it runs whether or not the inner switch opened a form.
                        DisposeAndClose();
                        break;
                }
            }
            else
            {
                // Without reference heights, each mode shows one SetDiggingHeightForm in place of
                // the two reference-height forms. Every entry after it therefore sits one index
                // lower than in the branch above, while ChangeReferenceModeForm stays at index 0
                // with a laser sensor. Example: trench SetTrenchWidth with a laser sensor is 4
                // above and 3 here.
                switch (topLevelDiggingModeEnum)

                {
                    // Plane digging without reference heights has only height entries. With a
                    // laser sensor, 0 is ChangeReferenceModeForm and 1 is SetDiggingHeightForm.
                    // Without one, only index 0 exists, and any other index closes this form with
                    // nothing opened.
                    case Possible_Projects_OneDTwoD.PlaneDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                            }

                        }
                        else
                        {

                            // This single-case switch still makes the SelectedIndex test: 0 opens
                            // SetDiggingHeightForm, while -1 or any other value opens nothing
                            // before the close below.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Single grade digging without reference heights. With a laser sensor: 0
                    // ChangeReferenceModeForm, 1 SetDiggingHeightForm, 2 SetGradeZForm, 3
                    // CompassDirection. Without one: 0 SetDiggingHeightForm, 1 SetGradeZForm, 2
                    // CompassDirection.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 3:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 2:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // This bucket block repeats the reference-height one exactly. Both values of
                    // bReferenceHeightsUsed and of bLaserSensorInSystem give 0
                    // SetDiggingHeightForm, 1 SetGradeZForm, 2 CompassDirection.
                    case Possible_Projects_OneDTwoD.Bucketdefined:

                        switch (SettingsListBox.SelectedIndex)
                        {
                            case 0:
                                new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                break;
                            case 1:
                                new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                break;
                            case 2:

                                if(mainMenuForm.ex.ReadCompassIncluded())
                                    new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                break;
                        }
                        DisposeAndClose();
                        break;

                    // Dual grade digging without reference heights. With a laser sensor: 0
                    // ChangeReferenceModeForm, 1 SetDiggingHeightForm, 2 SetGradeZForm, 3
                    // SetGradeXForm, 4 CompassDirection. Without one, the same forms occupy 0 to
                    // 3.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Trench digging without reference heights. With a laser sensor: 0
                    // ChangeReferenceModeForm, 1 SetDiggingHeightForm, 2 SetGradeZForm, 3
                    // SetTrenchWidth, 4 SetTrenchSideGrade, 5 CompassDirection. Without one, the
                    // same forms occupy 0 to 4.
                    case Possible_Projects_OneDTwoD.TrenchDigging:


                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Trench with offset without reference heights. With a laser sensor, 5 is
                    // CompassDirection or TrenchOffsetHeightForm, 6 is TrenchOffsetHeightForm or
                    // TrenchOffsetOffsetForm, and 7 is always TrenchOffsetOffsetForm. Without one,
                    // those three slots are 4, 5 and 6.
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                // As in the reference-height branch, this compass slot opens
                                // TrenchOffsetHeightForm when ReadCompassIncluded returns false,
                                // so the selected entry moves one place earlier without the
                                // compass.
                                case 5:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }

                                case 6:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                        break;
                                    }

                                case 7:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            // Example with no laser sensor and the compass check false: 4 opens
                            // TrenchOffsetHeightForm, while 5 and 6 both open
                            // TrenchOffsetOffsetForm. With the check true, 4 is CompassDirection,
                            // 5 TrenchOffsetHeightForm and 6 TrenchOffsetOffsetForm.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }

                                case 5:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }
                                    else
                                    {
                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                        break;
                                    }

                                case 6:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Profile digging without reference heights. With a laser sensor: 0
                    // ChangeReferenceModeForm, 1 SetDiggingHeightForm, 2 SetGradeZForm, 3
                    // SetHeightProfileStartProfileFloorl, 4 CompassDirection. Without one, the
                    // same forms occupy 0 to 3.
                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        DisposeAndClose();
                        break;

                    // Canal and wall digging again share one block. With a laser sensor: 0
                    // ChangeReferenceModeForm, 1 SetDiggingHeightForm, 2 SetGradeZForm, 3
                    // SetLengthCanalFloor, 4 SetHeightProfileStartProfileFloorl, 5
                    // CompassDirection. Without one, the same forms occupy 0 to 4.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                    case Possible_Projects_OneDTwoD.WallDigging:

                        if (bLaserSensorInSystem)
                        {

                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 4:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                                case 5:

                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true}.Activate();
                                    break;
                            }
                        }
                        else
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex){ Visible = true}.Activate();
                                    break;
                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 2:
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 3:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                                case 4:
                                    if(mainMenuForm.ex.ReadCompassIncluded())
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum){ Visible = true}.Activate();
                                    break;
                            }
                        }
                        // This is the last close in the handler. A mode value with no case label
                        // in this switch skips it, just as in the reference-height branch, and
                        // leaves this form open.
                        DisposeAndClose();
                        break;
                }
            }

        }


    }
}
