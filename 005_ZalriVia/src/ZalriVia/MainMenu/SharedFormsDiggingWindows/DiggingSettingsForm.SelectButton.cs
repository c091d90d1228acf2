/*
 * Turns the row chosen in the digging settings list into the matching settings form when the
 * select button is pressed. The handler picks a table from two flags: whether reference heights
 * are used, and whether a laser sensor is in the system. It then switches on the current digging
 * mode and finally on SettingsListBox.SelectedIndex. Each matched row builds a new form from the
 * main menu form, the digging mode, the previous form value and usually the row index, shows and
 * activates it, and then this settings form disposes and closes itself. Row positions are fixed
 * here, so the list must be filled in exactly this order or the wrong form opens.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.RentaDexCE;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using Microsoft.WindowsCE.Forms;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    partial class DiggingSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Reads three fields of this form (bReferenceHeightsUsed, topLevelDiggingModeEnum and
        /// bLaserSensorInSystem) plus the list selection. It opens at most one follow-up form, then
        /// closes this form for every mode named in the switches. A mode value not named in the
        /// active switch matches no case, so nothing opens and DisposeAndClose is never reached. In
        /// that case this form stays on screen after the press.
        /// </summary>
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // With reference heights, the height setting takes two rows:
            // ReferenceHeightWhenJustHeightsForm, then DiggingHeightWhenJustHeightsForm. The else
            // branch uses a single SetDiggingHeightForm row instead, so every later row in this
            // branch sits one index higher. Example: for single grade with a laser, SetGradeZForm
            // is row 3 here and row 2 in the else branch. Bucket-defined digging is the exception
            // and keeps one height row in both branches.
            if (bReferenceHeightsUsed)
            {
                // Each mode case below has the same shape: a laser table, a non-laser table, then
                // DisposeAndClose. The laser table puts ChangeReferenceModeForm at row 0 and
                // pushes every other row down by one. Example: the reference height row is 1 with
                // a laser and 0 without.
                switch (topLevelDiggingModeEnum)
                {
                    // Plane digging has only the reference height and digging height rows, plus
                    // the reference mode row when a laser is present. It has no grade, compass or
                    // other mode-specific rows.
                    case Possible_Projects_OneDTwoD.PlaneDigging:

                        if (bLaserSensorInSystem)
                        {
                            // The cases are written out of numeric order, but the mapping is the
                            // same as in the other laser tables: 0 reference mode, 1 reference
                            // height, 2 digging height.
                            switch (SettingsListBox.SelectedIndex)
                            {


                                case 1:
                                    // The object initializer sets Visible before Activate runs, so
                                    // the new form is shown and brought to the front in one
                                    // expression. The instance is not stored anywhere, so this
                                    // handler keeps no way to reach it afterwards. The current
                                    // SelectedIndex is passed along as the last argument.
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    // The digging height form gets the same four arguments in the
                                    // same order as the reference height form: main menu form,
                                    // mode, previous form value, row index.
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 0:
                                    // Row 0 is the reference mode row, which only the laser tables
                                    // contain.
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;


                                // Any other index opens nothing but still reaches DisposeAndClose
                                // below, so the settings form closes with no replacement. This
                                // includes -1, which a list box reports when no row is selected.
                                default:
                                    break;


                            }
                        }
                        else
                        {
                            // Without a laser there is no reference mode row, so the two height
                            // rows start at 0. This switch has no default: index 2 or more, or -1,
                            // opens nothing and still falls through to DisposeAndClose.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                            }


                        }


                        // Runs after the switch whatever it matched. The new form is therefore
                        // already built from this form's fields and the list selection before this
                        // form goes away. Keep it after the switch so those reads happen while
                        // this form is still open.
                        DisposeAndClose();
                        break;
                    // Single grade adds a Z grade row and a compass row after the height rows.
                    // With a laser: 0 reference mode, 1 reference height, 2 digging height, 3 Z
                    // grade, 4 compass.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    // SetGradeZForm takes the row index before previousFormEnum,
                                    // the reverse of the height forms' constructors. When moving a
                                    // row between forms, keep each constructor's own argument
                                    // order.
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 4:
                                    // The compass row opens CompassDirection only when
                                    // ReadCompassIncluded returns true at the moment of the press.
                                    // Otherwise row 4 opens nothing, yet the settings form still
                                    // closes below. The rows after it are not shifted, because
                                    // compass is the last row in this mode.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }

                                    break;

                                default:
                                    break;

                            }
                        }
                        else
                        {
                            // Non-laser single grade uses the laser rows shifted up by one: 0
                            // reference height, 1 digging height, 2 Z grade, 3 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    // Same Z grade constructor call as the laser table, at the
                                    // shifted index 2. The row index passed is 2, not 3.
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;


                                case 3:
                                    // Same compass check as the laser table, at the shifted index
                                    // 3. If no compass is included, pressing select here simply
                                    // closes the settings form.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }
                        }




                        // The single grade case closes this form after either table, including
                        // when the compass check failed or the index matched nothing.
                        DisposeAndClose();
                        break;
                    // Bucket-defined digging does not look at bLaserSensorInSystem. It uses
                    // SetDiggingHeightForm even though reference heights are on, so its rows are
                    // identical in both top-level branches: 0 digging height, 1 Z grade, 2
                    // compass.
                    case Possible_Projects_OneDTwoD.Bucketdefined:

                        switch (SettingsListBox.SelectedIndex)
                        {

                            case 0:
                                // Row 0 is the single digging height row. This mode has no
                                // reference mode row, even when a laser is present.
                                new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                break;
                            case 1:
                                new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                break;
                            case 2:
                                // Row 2 opens CompassDirection only when ReadCompassIncluded is
                                // true. Otherwise nothing opens.
                                if (mainMenuForm.ex.ReadCompassIncluded())
                                { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }

                                break;

                            // Row 3 is matched but does nothing. Like any unmatched row, it then
                            // closes the settings form through DisposeAndClose.
                            case 3:
                                break;




                        }

                        // Bucket-defined digging always closes here, since it has no branches
                        // besides the switch.
                        DisposeAndClose();
                        break;


                    // Dual grade adds an X grade row directly after the Z grade row. With a laser:
                    // 0 reference mode, 1 reference height, 2 digging height, 3 Z grade, 4 X
                    // grade, 5 compass.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;



                                case 3:
                                    // Z grade is row 3 with a laser because of the extra reference
                                    // mode row at 0 and the two height rows.
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // SetGradeXForm uses the same argument order as SetGradeZForm,
                                    // with the row index before previousFormEnum.
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // Compass is the last row here, at index 5 with a laser. When
                                    // ReadCompassIncluded is false, this row opens nothing.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {


                            // Without a laser the rows are 0 reference height, 1 digging height, 2
                            // Z grade, 3 X grade, 4 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;


                                case 3:
                                    // X grade at index 3 is the non-laser position. The laser
                                    // table has it at 4.
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // Compass check at the non-laser index 4.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }
                        }





                        // Dual grade closes this form after both tables, whether or not a form was
                        // opened.
                        DisposeAndClose();
                        break;
                    // Trench digging puts trench width and trench side grade rows between Z grade
                    // and compass. With a laser: 3 Z grade, 4 width, 5 side grade, 6 compass.
                    case Possible_Projects_OneDTwoD.TrenchDigging:



                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // SetTrenchWidth follows the SetGradeZForm argument order,
                                    // with the row index before previousFormEnum.
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // SetTrenchSideGrade takes the same arguments in the same
                                    // order as SetTrenchWidth.
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 6:
                                    // Compass row at 6 with a laser. Without a compass it opens
                                    // nothing, and no other rows depend on its position.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {

                            // Without a laser the trench rows are 0 reference height, 1 digging
                            // height, 2 Z grade, 3 width, 4 side grade, 5 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // Compass check at the non-laser index 5.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }

                        }

                        // Trench digging closes this form after either table.
                        DisposeAndClose();
                        break;



                    // Trench with offset is the one mode whose rows after the compass move when no
                    // compass is included: the code treats the compass row as absent and shifts
                    // the offset rows up by one. Example with a laser: with a compass, 6 compass,
                    // 7 offset height, 8 offset; without one, 6 offset height, 7 offset. Row 8
                    // still opens the offset form either way.
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:


                        if (bLaserSensorInSystem)
                        {
                            // Rows 0 to 5 match the plain trench table; only rows 6 and up depend
                            // on the compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 6:
                                    // Row 6 is the compass row when ReadCompassIncluded is true.
                                    // Otherwise it is the offset height row, because the compass
                                    // row is missing from the order.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {
                                        // TrenchOffsetHeightForm and TrenchOffsetOffsetForm take
                                        // no row index, only the main menu form, the mode and the
                                        // previous form value.
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;

                                case 7:
                                    // Row 7 is the offset height row when a compass is included,
                                    // and the offset row when it is not.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {

                                        // Without a compass, the offset row moves up from 8 to 7.
                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;
                                // Row 8 only exists in the order that includes a compass, so it
                                // opens the offset form without checking ReadCompassIncluded.
                                case 8:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                default:
                                    break;

                            }
                        }
                        else
                        {

                            // Non-laser trench with offset follows the same scheme one index
                            // lower: 5 is compass or offset height, 6 is offset height or offset,
                            // 7 is offset. Rows 0 to 4 match the plain trench table without a
                            // laser.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // Row 5 is the compass when one is included, otherwise the
                                    // offset height row.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {



                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;

                                case 6:
                                    // Row 6 is offset height with a compass, offset without one.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {

                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;


                                case 7:
                                    // Row 7 is the last row in the order with a compass, so it
                                    // opens the offset form directly.
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                default:
                                    break;

                            }
                        }


                        // Trench with offset closes this form after either table, as the other
                        // modes do.
                        DisposeAndClose();
                        break;

                    // Profile digging adds a row for SetHeightProfileStartProfileFloorl after Z
                    // grade. With a laser: 3 Z grade, 4 that form, 5 compass.
                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // SetHeightProfileStartProfileFloorl takes its arguments in
                                    // the grade-form order, with the row index before
                                    // previousFormEnum.
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // Compass check at laser index 5. Nothing opens when
                                    // ReadCompassIncluded is false.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {

                            // Without a laser: 0 reference height, 1 digging height, 2 Z grade, 3
                            // profile start/floor, 4 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // Compass check at the non-laser index 4.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }
                        }


                        // Profile digging closes this form after either table.
                        DisposeAndClose();
                        break;

                    // Canal and wall digging share these case labels and therefore the same rows.
                    // After Z grade come SetLengthCanalFloor, then
                    // SetHeightProfileStartProfileFloorl, then compass. With a laser: 3 Z grade, 4
                    // canal floor length, 5 profile start/floor, 6 compass.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                    case Possible_Projects_OneDTwoD.WallDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // SetLengthCanalFloor uses the grade-form argument order, with
                                    // the row index before previousFormEnum.
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 5:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 6:
                                    // Compass check at laser index 6. The call is split over two
                                    // lines but has the same arguments as elsewhere.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum,
                                        SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {

                            // This non-laser switch has no default, but an unmatched index behaves
                            // the same as with one: nothing opens and the form closes below.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    // Canal floor length is row 3 without a laser, one below its
                                    // laser position.
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 4:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 5:
                                    // Compass check at the non-laser index 5.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum,
                                        SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    break;


                            }
                        }

                        // Canal and wall digging close this form after either table.
                        DisposeAndClose();
                        break;

                }
            }
            else
            {
                // Without reference heights, the height setting is one SetDiggingHeightForm row,
                // so every later row sits one index lower than in the first branch. The modes and
                // their extra rows otherwise mirror the first branch.
                switch (topLevelDiggingModeEnum)
                {

                    // Plane digging without reference heights: with a laser, 0 reference mode and
                    // 1 digging height; without one, only row 0.
                    case Possible_Projects_OneDTwoD.PlaneDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    // The reference mode row keeps index 0 in every laser table of
                                    // this branch.
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    // SetDiggingHeightForm takes the height-form argument order,
                                    // with previousFormEnum before the row index.
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;


                                default:
                                    break;


                            }
                        }
                        else
                        {
                            // Only row 0 is handled here. Any other index closes the settings form
                            // with nothing opened.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                            }
                        }


                        // Plane digging closes this form after either table.
                        DisposeAndClose();
                        break;
                    // Single grade without reference heights: with a laser, 0 reference mode, 1
                    // digging height, 2 Z grade, 3 compass.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 3:
                                    // Compass check at laser index 3. When ReadCompassIncluded is
                                    // false, the press only closes the settings form.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }

                                    break;

                                default:
                                    break;

                            }
                        }
                        else
                        {
                            // Without a laser: 0 digging height, 1 Z grade, 2 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    // Compass check at the non-laser index 2.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }


                        }




                        // Single grade closes this form after either table.
                        DisposeAndClose();
                        break;
                    // Bucket-defined digging here matches the first branch row for row and again
                    // ignores bLaserSensorInSystem.
                    case Possible_Projects_OneDTwoD.Bucketdefined:

                        switch (SettingsListBox.SelectedIndex)
                        {

                            case 0:
                                new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                break;
                            case 1:
                                new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                break;
                            case 2:
                                // Row 2 opens CompassDirection only when ReadCompassIncluded is
                                // true.
                                if (mainMenuForm.ex.ReadCompassIncluded())
                                { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }

                                break;

                            // Row 3 does nothing and then closes the settings form, as in the
                            // first branch.
                            case 3:
                                break;




                        }

                        // Bucket-defined digging always closes here.
                        DisposeAndClose();
                        break;


                    // Dual grade without reference heights: with a laser, 0 reference mode, 1
                    // digging height, 2 Z grade, 3 X grade, 4 compass.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    // X grade at laser index 3 here, versus 4 in the first branch,
                                    // because there is one fewer height row.
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // Compass check at laser index 4.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {


                            // Without a laser: 0 digging height, 1 Z grade, 2 X grade, 3 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    // Compass check at the non-laser index 3.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }
                        }





                        // Dual grade closes this form after either table.
                        DisposeAndClose();
                        break;
                    // Trench digging without reference heights: with a laser, 2 Z grade, 3 width,
                    // 4 side grade, 5 compass.
                    case Possible_Projects_OneDTwoD.TrenchDigging:



                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // Compass check at laser index 5.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {


                            // Without a laser: 0 digging height, 1 Z grade, 2 width, 3 side grade,
                            // 4 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // Compass check at the non-laser index 4.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }

                        }

                        // Trench digging closes this form after either table.
                        DisposeAndClose();
                        break;



                    // Trench with offset again shifts the offset rows when no compass is included.
                    // Example with a laser: with a compass, 5 compass, 6 offset height, 7 offset;
                    // without one, 5 offset height, 6 offset. Row 7 opens the offset form either
                    // way.
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:



                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 5:
                                    // Row 5 is the compass when ReadCompassIncluded is true,
                                    // otherwise the offset height row.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;

                                case 6:
                                    // Row 6 is offset height with a compass, offset without one.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {

                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;
                                // Row 7 exists only in the order with a compass, so it opens the
                                // offset form without a check.
                                case 7:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                default:
                                    break;

                            }
                        }
                        else
                        {

                            // Non-laser trench with offset follows the same scheme one index
                            // lower: 4 is compass or offset height, 5 is offset height or offset,
                            // 6 is offset.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetTrenchSideGrade(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // Row 4 is the compass when one is included, otherwise the
                                    // offset height row.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {



                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;

                                case 5:
                                    // Row 5 is offset height with a compass, offset without one.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new TrenchOffsetHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {

                                        new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();

                                    }
                                    break;


                                // Row 6 is the last row in the order with a compass and always
                                // opens the offset form.
                                case 6:
                                    new TrenchOffsetOffsetForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                default:
                                    break;

                            }
                        }


                        // Trench with offset closes this form after either table.
                        DisposeAndClose();
                        break;

                    // Profile digging without reference heights: with a laser, 2 Z grade, 3
                    // profile start/floor, 4 compass.
                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 4:
                                    // Compass check at laser index 4.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {

                            // Without a laser: 0 digging height, 1 Z grade, 2 profile start/floor,
                            // 3 compass.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    // Compass check at the non-laser index 3.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    { new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate(); }
                                    break;

                                default:
                                    break;

                            }
                        }


                        // Profile digging closes this form after either table.
                        DisposeAndClose();
                        break;

                    // Canal and wall digging share these rows. With a laser: 0 reference mode, 1
                    // digging height, 2 Z grade, 3 canal floor length, 4 profile start/floor, 5
                    // compass.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                    case Possible_Projects_OneDTwoD.WallDigging:

                        if (bLaserSensorInSystem)
                        {
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;


                                case 2:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 3:
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 4:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 5:
                                    // Compass check at laser index 5.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }


                                    break;
                                default:
                                    break;


                            }

                        }
                        else
                        {

                            // Without a laser: 0 digging height, 1 Z grade, 2 canal floor length,
                            // 3 profile start/floor, 4 compass. There is no default, so other
                            // indices open nothing.
                            switch (SettingsListBox.SelectedIndex)
                            {
                                case 0:
                                    new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, previousFormEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                                    break;

                                case 1:
                                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;

                                case 2:
                                    new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 3:
                                    new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    break;
                                case 4:
                                    // Compass check at the non-laser index 4.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex, previousFormEnum) { Visible = true }.Activate();
                                    }
                                    break;

                            }
                        }

                        // Canal and wall digging close this form after either table, which ends
                        // the handler for this branch.
                        DisposeAndClose();
                        break;


                }
            }
        }



    }
}
