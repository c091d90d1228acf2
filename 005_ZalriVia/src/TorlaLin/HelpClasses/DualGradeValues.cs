/*
 * Runs the step-by-step setup of a dual-grade digging project. The current step is held in
 * formToGoToEnum, and it decides which setup form is built, which calculator and title the shared
 * forms show, and which DualGradeStruct field an incoming value is stored in. GoToRightForm moves
 * the step forward or back through SetUpForwardWindowToGoTO or SetUpBackWardWindowToGoTO, whose
 * branches follow the chosen vector setup and how each point is obtained; InitializeWindowToGoTo
 * then builds the form and GoToRightWindow shows it and closes the previous one. The overload
 * taking an index jumps straight to the edit step for a summary row, so its indexes must match the
 * row order of the two summary builders. A new project is written by StoreValuesToDisk with a form
 * at the Summary step, and a saved project is rewritten by the parameterless StoreValuesToDisk on
 * a forward move past its edit step.
 */
using System;
using ZalriVia;
using TorlaLin.HelpClasses;
using TorlaLin.Forms;
using TorlaLin.Structs;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Calculators;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Mathematics;
using ZalriVia.Presentation.Components;
using ZalriVia.Business.Kinematics;
using TorlaLin.Text;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace TorlaLin.HelpClasses
{
    /// <summary>
    /// Holds one DualGradeStruct and a single current step for a whole setup session, and every
    /// override reads that step. The same instance must be kept across all forms of one setup,
    /// because a new instance starts again at ChooseTypeOfWork with a fresh or reloaded struct.
    /// </summary>
    public class DualGradeValues : NewZalriViaProjectInterface
    {
        #region Fields
        /// <summary>
        /// Values being edited. It is read from the project's settings at construction or starts as
        /// a new struct, and it is changed in place by the TemporarySetRightValue overloads.
        /// StoreValuesToDisk writes it out.
        /// </summary>
        DualGradeStruct dualGradeStruct;
        /// <summary>
        /// Passed to every form built in InitializeWindowToGoTo, and supplies sProjectName for all
        /// reads and writes.
        /// </summary>
        ZalriViaProjectsValues zalriViaProjectValues;
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Current step. It starts at ChooseTypeOfWork, so the first forward move goes to Name.
        /// Almost every method here switches on it.
        /// </summary>
        PossibleForms formToGoToEnum;
        /// <summary>
        /// Summary row last chosen through GoToRightForm(int). Both list builders reselect it, so
        /// the list comes back on the row just edited. It is 0 until a row is chosen.
        /// </summary>
        int iLastWindowGoneTO;
        /// <summary>
        /// Z of each point as last set from a reading or typed coordinate, before any digging
        /// height is applied.
        /// </summary>
        double dBaseZ_1;
        /// <summary>
        /// Same role as dBaseZ_1 for the second point. Both are assigned only in
        /// TemporarySetRightValue(dVector3).
        /// </summary>
        double dBaseZ_2;
        /// <summary>
        /// True when a saved project is being edited. The constructor then loads its struct, and a
        /// move that lands on Summary is redirected to EnterProject, which returns to the project
        /// screen and saves only on a forward move.
        /// </summary>
        bool bFromEnterProject;
        #endregion

        /// <summary>
        /// Returns false only on the two digging-height steps and true on every other step.
        /// </summary>
        public bool UpdateValuesCalculator()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return false;
            }

            return true;
        }

        

        #region Constructor
        /// <summary>
        /// Takes mainMenuForm from the incoming project values first, because the load below goes
        /// through its settings IO. When bFromEnterProjectIncoming is set, the struct is read under
        /// sProjectName; otherwise a new DualGradeStruct starts with its own defaults.
        /// </summary>
        public DualGradeValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;
            formToGoToEnum = PossibleForms.ChooseTypeOfWork;

            if(bFromEnterProjectIncoming)
            {
                dualGradeStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadDualGradeStruct(zalriViaProjectValues.sProjectName);
            }
            else
            {
                dualGradeStruct = new DualGradeStruct();
            }
        }
        #endregion

        #region From Interface
        /// <summary>
        /// Moves one step forward or back and opens that step's form. The step is changed first and
        /// the redirect is checked next; the form is built last because InitializeWindowToGoTo
        /// reads the final step. bSendThingsChosen and sChosenText pass through unchanged to
        /// GoToRightWindow.
        /// </summary>
        public override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            SetRightWindowToGoToEnum(bForward);
            
            // Trace for a saved project: moving forward from EnterTrenchGrade falls to the default
            // branch and gives Summary, which becomes EnterProject here, and
            // InitializeWindowToGoTo saves because bForward is true. Moving back reaches Summary
            // through the backward default and also becomes EnterProject, but nothing is written.
            if (bFromEnterProject && formToGoToEnum == PossibleForms.Summary)
            {
                formToGoToEnum = PossibleForms.EnterProject;
            }

            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
        }

        /// <summary>
        /// Jumps from a summary row straight to the edit step for that value, bypassing the forward
        /// and backward tables. For TwoPoints, rows 0 to 2 are the first point's X, Y and Z, rows 3
        /// to 5 are the second point's, and row 6 is the sideways grade. For
        /// Point_Direction_AndGrade, rows 0 to 2 are the first point, 3 is grade, 4 is heading and
        /// 5 is sideways grade. An index with no case keeps the current step and rebuilds its form.
        /// </summary>
        public override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            // Stored before the switch, even for an index with no case, so the next list that is
            // built reselects this row.
            iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm windowToGoTo = new ProjectSetupForm();

            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    switch(iSelectedIndexIncming)
                    {
                        case 0:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
                            break;
                        case 1:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
                            break;
                        case 2:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
                            break;
                        case 3:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X;
                            break;
                        case 4:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y;
                            break;
                        case 5:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z;
                            break;
                        case 6:
                            formToGoToEnum = PossibleForms.EnterGradeSideways;
                            break;
                    }
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    switch (iSelectedIndexIncming)
                    {
                        case 0:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
                            break;
                        case 1:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
                            break;
                        case 2:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
                            break;
                        case 3:
                            formToGoToEnum = PossibleForms.EnterTrenchGrade;
                            break;
                        case 4:
                            formToGoToEnum = PossibleForms.EnterTrenchDirection;
                            break;
                        case 5:
                            formToGoToEnum = PossibleForms.EnterGradeSideways;
                            break;
                    }
                    break;

            }

            // Called as a backward move with no chosen-things form, so the new form opens directly
            // and the old one is closed. No jump target is EnterProject, so bForward false never
            // skips a save here.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
        }

        /// <summary>
        /// Picks the keypad by step: plus/minus metres for digging heights, plus/minus percent for
        /// both grades, plus/minus angle for heading, and plain metres for every other step,
        /// coordinates included.
        /// </summary>
        public override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
                case PossibleForms.GradeSideways:
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterGradeSideways:
                case PossibleForms.EnterTrenchGrade:
                    return mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
                default:
                    return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
        }



        /// <summary>
        /// Checks if it's possible to store the value in the CalculatorTextBox
        /// </summary>
        public override ErrorState IsValueOk(string sCalculatorText)
        {
            try
            {
                double d = Convert.ToDouble(sCalculatorText);

                return ErrorState.OK;
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }
        }

        /// <summary>
        /// Checks a three-part coordinate before it is stored. All three texts go through
        /// TodVector3 first, and any exception there gives CouldNotConvertToNumber. The point
        /// checks run only on the steps listed below; on every other step, CoordinateForm_1
        /// included, any value that converts is OK.
        /// </summary>
        public ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            try
            {
                dVector3 dValue = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                switch (formToGoToEnum)
                {
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:
                        // Uses exact double equality on all three axes. A second point that
                        // differs from the first by only 0.001 in Z is therefore accepted, while
                        // identical points, which define no line, are refused.
                        if (dualGradeStruct.FirstPoint.X == dValue.X && dualGradeStruct.FirstPoint.Y == dValue.Y && dualGradeStruct.FirstPoint.Z == dValue.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        // Rejects a second point more than 10000 from the first, as measured by
                        // DistanceFromXY. A distance of exactly 10000 still passes.
                        if (dVector3.DistanceFromXY(dValue, dualGradeStruct.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        break;
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:
                        // Same sameness test for the first point, this time compared with the
                        // stored second point.
                        if (dualGradeStruct.SecondPoint.X == dValue.X && dualGradeStruct.SecondPoint.Y == dValue.Y && dualGradeStruct.SecondPoint.Z == dValue.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        if (dVector3.DistanceFromXY(dValue, dualGradeStruct.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        break;
                }

                return ErrorState.OK;
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }
        } 

        #endregion

        /// <summary>
        /// Builds the form for the current step. Chooser, name and summary steps get forms built
        /// from the shared project values. Coordinate steps get a CoordinateForm filled from the
        /// point being edited. Height, grade and heading steps get an AnyTypeOfCalculatorForm whose
        /// boolean is true only on the two heading steps.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            ProjectSetupForm windowToGoTo = new ProjectSetupForm();
            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    windowToGoTo = new ProjectNameForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseVectorSetup:
                    windowToGoTo = new ChooseVectorSetUpForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    windowToGoTo = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    windowToGoTo = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                    break;
                case PossibleForms.CoordinateForm_1:
                    // Setup-flow coordinate step: the form opens with the first point's current X,
                    // Y and Z as text and no TextBoxFocus. The Enter steps below pass a focus so
                    // that the tapped axis gets the cursor.
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(dualGradeStruct.FirstPoint.X),
                        Convert.ToString(dualGradeStruct.FirstPoint.Y), Convert.ToString(dualGradeStruct.FirstPoint.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.CoordinateForm_2:
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(dualGradeStruct.SecondPoint.X),
                        Convert.ToString(dualGradeStruct.SecondPoint.Y), Convert.ToString(dualGradeStruct.SecondPoint.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    windowToGoTo = new UseBucketForm(zalriViaProjectValues);
                    break;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.GradeSideways:
                case PossibleForms.TrenchGrade:
                    windowToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;
                case PossibleForms.TrenchDirection:
                    windowToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
                    break;
                case PossibleForms.Summary:
                    windowToGoTo = new TorlaLin.Forms.Digging.Projects.SummaryForm(zalriViaProjectValues);
                    break;
                case PossibleForms.EnterCoordinateForm_1_X:
                    // Edit steps reached from a summary row. All three axes are shown so the
                    // three-part IsValueOk can check the point as a whole, and TextBoxFocus
                    // selects the box for the tapped row, here X.
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, dualGradeStruct.FirstPoint.X.ToString(), dualGradeStruct.FirstPoint.Y.ToString(),
                    dualGradeStruct.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Y:
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, dualGradeStruct.FirstPoint.X.ToString(), dualGradeStruct.FirstPoint.Y.ToString(),
                dualGradeStruct.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, dualGradeStruct.FirstPoint.X.ToString(), dualGradeStruct.FirstPoint.Y.ToString(),
                dualGradeStruct.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_X:
                    // Same as the first-point Enter steps, but filled from the second point.
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, dualGradeStruct.SecondPoint.X.ToString(), dualGradeStruct.SecondPoint.Y.ToString(),
                    dualGradeStruct.SecondPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, dualGradeStruct.SecondPoint.X.ToString(), dualGradeStruct.SecondPoint.Y.ToString(),
                dualGradeStruct.SecondPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    windowToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues, dualGradeStruct.SecondPoint.X.ToString(), dualGradeStruct.SecondPoint.Y.ToString(),
                dualGradeStruct.SecondPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterTrenchDirection:
                    // The heading is filled in after rounding through the helper with 3 as the
                    // decimal count, while the two grade steps below use the three-decimal helper.
                    // The trailing true matches the TrenchDirection case above.
                    windowToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dualGradeStruct.Direction.ToString() ,3), true);
                    break;
                case PossibleForms.EnterTrenchGrade:
                    windowToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(dualGradeStruct.Grade.ToString()), false);
                    break;
                case PossibleForms.EnterGradeSideways:
                    windowToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(dualGradeStruct.GradeSideWays.ToString()), false);
                    break;
                // Reached only through the redirect in GoToRightForm(ZalriViaForm, ...) while a
                // saved project is being edited.
                case PossibleForms.EnterProject:
                    {
                        // Saves only on a forward move. Backing out of an edit step returns to the
                        // project screen and leaves the disk untouched, although the changed value
                        // stays in this object's struct.
                        if(bForward)
                        {
                            StoreValuesToDisk();
                        }

                        windowToGoTo = new EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);

                        break;
                    }
            }

            // Called last, once the step is final and the form has been built.
            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, windowToGoTo);
        }

        /// <summary>
        /// Builds the summary list for the new-project Summary step, titled with the mode text. The
        /// rows come from the builder for the chosen setup. An unknown setup replaces the list with
        /// an untitled empty one before the selection is set.
        /// </summary>
        public override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            String sModeText = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;

            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sModeText, "", mainMenuForm);

            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    {
                        GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                        break;
                    }
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    {
                        GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                        break;
                    }
                default:
                    {
                        summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                        break;
                    }
            }

            // Reselects the row last jumped from; if no jump has been made, this is row 0.
            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
        }

        /// <summary>
        /// Hides the calculator only on the two heading steps; every other step returns true.
        /// </summary>
        public bool GetCalcVisible()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same rows as GetRightSummaryListBox, but titled with the dual-grade mode and the project
        /// name for a saved project's screen. There is no default branch, so an unknown setup keeps
        /// the titled list with no rows.
        /// </summary>
        public override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            String sModeText = mainMenuForm.allTextStrings.Digging_ModeDualGrade + " " + zalriViaProjectValues.sProjectName;

            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sModeText, "", mainMenuForm);

            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    {
                        GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                        break;
                    }
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    {
                        GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                        break;
                    }
            }

            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
        }

        /// <summary>
        /// Six rows in a fixed order that GoToRightForm(int) relies on: the first point's X
        /// labelled North, Y labelled East and Z under the GetZAxisProperly label, then grade,
        /// heading and sideways grade. Lengths go through ConvertLengthToString with the unit
        /// suffix, and the other three go through ConvertAngleToString with a percent or degree
        /// suffix. Each AddItem is paired with the AddItemSecondColum after it.
        /// </summary>
        private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.Grade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.Direction) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.GradeSideWays) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
        }

        /// <summary>
        /// Seven rows: the first point's X, Y and Z, the second point's X, Y and Z, then the
        /// sideways grade, matching indexes 0 to 6 in GoToRightForm(int). Adding, removing or
        /// reordering a pair here changes which edit step a tapped row opens.
        /// </summary>
        private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + 
                mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.X) + 
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + 
                mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Y) + 
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + 
                mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Z) + 
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + 
                mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.SecondPoint.X) + 
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + 
                mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.SecondPoint.Y) + 
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + 
                mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.SecondPoint.Z) + 
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.GradeSideWays) + 
                AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);

        }

        /// <summary>
        /// Static, so it acts only on the two forms passed in. With bSendThingsChosen set, a
        /// TellThingsHaveBeenChosenForm gets both forms and the chosen text and is shown, and the
        /// old form is not closed here. Otherwise the new form is shown and activated before the
        /// old one is disposed.
        /// </summary>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            if (bSendThingsChosen)
            {
                TellThingsHaveBeenChosenForm chooseForm = new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen,
                    zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose);
                chooseForm.Visible = true;
                chooseForm.Activate();
            }
            else
            {
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();

                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }

        /// <summary>
        /// Dispatches to the forward or backward table. Both only change formToGoToEnum and build
        /// nothing.
        /// </summary>
        private void SetRightWindowToGoToEnum(bool bForward)
        {
            if (bForward)
            {
                SetUpForwardWindowToGoTO();
            }
            else
            {
                SetUpBackWardWindowToGoTO();
            }
        }
        /// <summary>
        /// Forward table. Trace for TwoPoints with both points typed: ChooseTypeOfWork, Name,
        /// ChooseVectorSetup, ChooseHowToGetCoordinate_1, CoordinateForm_1,
        /// ChooseHowToGetCoordinate_2, CoordinateForm_2, GradeSideways, Summary. For
        /// Point_Direction_AndGrade with the bucket, ChooseHowToGetCoordinate_1 is followed by
        /// Use_BucketForm_1, DiggingHeightForm_1, TrenchGrade, TrenchDirection, GradeSideways and
        /// Summary. Steps not listed, all Enter steps included, go to Summary.
        /// </summary>
        private void SetUpForwardWindowToGoTO()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    formToGoToEnum = PossibleForms.Name;
                    break;
                case PossibleForms.ChooseVectorSetup:
                    formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    // Branches on how the first point is obtained, so
                    // TemporarySetRightValue(WayToChoosePoint) must have stored it before this
                    // move. File keeps the step, so the same chooser form is built again.
                    switch (dualGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File:
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.CoordinateForm_1;
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.DiggingHeightForm_1;
                    break;
                // A typed first point and a bucket point followed by its height both finish the
                // first point. The setup type then decides whether the second point or the trench
                // grade comes next; an unknown setup keeps the step.
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.DiggingHeightForm_1:
                    switch(dualGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            formToGoToEnum = PossibleForms.TrenchGrade;
                            break;
                    }
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    switch (dualGradeStruct.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.File:
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.CoordinateForm_2;
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_2:
                    formToGoToEnum = PossibleForms.DiggingHeightForm_2;
                    break;
                // Both ways of getting the second point lead to the sideways grade, the last value
                // before Summary.
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.DiggingHeightForm_2:
                    formToGoToEnum = PossibleForms.GradeSideways;
                    break;
                case PossibleForms.TrenchGrade:
                    formToGoToEnum = PossibleForms.TrenchDirection;
                    break;
                case PossibleForms.TrenchDirection:
                    formToGoToEnum = PossibleForms.GradeSideways;
                    break;
                case PossibleForms.GradeSideways:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        #region From interface
        /// <summary>
        /// Draws the picture for the current step. Grades are held in percent and drawn as ratios,
        /// so Grade 2.5 gives 0.025. The sideways grade is drawn negated, so GradeSideWays 2 gives
        /// -0.02. Every picture uses the same constraints adjusted to screen width, and steps not
        /// listed draw nothing.
        /// </summary>
        public override void DrawRightPicture(System.Drawing.Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    {
                        // bPluss chooses between the depth and height bucket illustrations on the
                        // plus/minus keypad.
                        if (bPluss)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
                        }
                        else
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
                        }
                        break;
                    }
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, dualGradeStruct.Grade / 100, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                        break;
                    }
                case PossibleForms.GradeSideways:
                case PossibleForms.EnterGradeSideways:
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, -dualGradeStruct.GradeSideWays / 100, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                        break;
                    }
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    {
                        // The heading picture takes the trench grade as a ratio along with
                        // Direction. The axes are drawn afterwards, so they appear on top of it.
                        mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, dualGradeStruct.Grade / 100, dualGradeStruct.Direction, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                        mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Title for the current step, taken from the localized strings. Steps not listed, such as
        /// Name or Summary, get an empty string.
        /// </summary>
        public override string GetRightText()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
                case PossibleForms.ChooseVectorSetup:
                    return mainMenuForm.allTextStrings.Project_DefineWith;
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.EnterCoordinateForm_1_X:
                case PossibleForms.EnterCoordinateForm_1_Y:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    return mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return mainMenuForm.allTextStrings.Digging_Height;
                case PossibleForms.GradeSideways:
                case PossibleForms.EnterGradeSideways:
                    return mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    return mainMenuForm.allTextStrings.Project_Heading;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Opens the conversion keypad for the step: the plus/minus form for heights, the degrees
        /// converter for heading, and the percent converter for both grades. Any other step opens
        /// nothing. Each form gets the calling form and the calculator, is shown and activated, and
        /// is not kept here afterwards.
        /// </summary>
        public override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    {
                        PlussMinusCalculatorForm plussForm = new PlussMinusCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
                        plussForm.Visible = true;
                        plussForm.Activate();
                        break;
                    }
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    ConvertToDegreesCalculatorForm convertDegreeForm = 
                        new ConvertToDegreesCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction);
                    convertDegreeForm.Visible = true;
                    convertDegreeForm.Activate();

                    break;
                case PossibleForms.GradeSideways:
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterGradeSideways:
                case PossibleForms.EnterTrenchGrade:
                    {
                        ConvertToPercentCalculator convertToPercentForm = 
                            new ConvertToPercentCalculator(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ);
                        convertToPercentForm.Visible = true;
                        convertToPercentForm.Activate();
                        break;
                    }
            }

        }
        /// <summary>
        /// Does not depend on the step; it returns whatever GetModeCurrentMachine gives for the
        /// main form.
        /// </summary>
        public override string GetRightTracking()
        {
            return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        } 
        #endregion

        /// <summary>
        /// Backward table. Trace for TwoPoints with a bucket first point and a typed second point:
        /// GradeSideways goes to CoordinateForm_2, then ChooseHowToGetCoordinate_2,
        /// DiggingHeightForm_1, Use_BucketForm_1, then ChooseVectorSetup. Steps not listed,
        /// including ChooseTypeOfWork, Summary and the Enter steps, give Summary.
        /// </summary>
        private void SetUpBackWardWindowToGoTO()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    formToGoToEnum = PossibleForms.ChooseTypeOfWork;
                    break;
                case PossibleForms.ChooseVectorSetup:
                    formToGoToEnum = PossibleForms.Name;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.CoordinateForm_1:
                    switch (dualGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File:
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                            break;
                    }
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    formToGoToEnum = PossibleForms.Use_BucketForm_1;
                    break;
                case PossibleForms.DiggingHeightForm_2:
                    formToGoToEnum = PossibleForms.Use_BucketForm_2;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    // Returns to the last screen of the first point, chosen by how that point was
                    // obtained. File has no case here, so the step stays unchanged.
                    switch (dualGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.DiggingHeightForm_1;
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.CoordinateForm_1;
                            break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_2:
                    formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                    break;
                case PossibleForms.CoordinateForm_2:
                    {
                        switch (dualGradeStruct.wayTooChooseSecondPoint)
                        {
                            case WayToChoosePoint.File:
                                break;
                            case WayToChoosePoint.Bucket:
                                formToGoToEnum = PossibleForms.Use_BucketForm_2;
                                break;
                            case WayToChoosePoint.Type:
                                formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                                break;
                        }
                        break;
                    }
                case PossibleForms.GradeSideways:
                    {
                        // The screen before the sideways grade depends on the setup and, for
                        // TwoPoints, also on how the second point was obtained.
                        switch (dualGradeStruct.typeOfVectorSetup)
                        {
                            case TypeOfVectorSetup.TwoPoints:
                                {
                                    switch (dualGradeStruct.wayTooChooseSecondPoint)
                                    {
                                        case WayToChoosePoint.Bucket:
                                            formToGoToEnum = PossibleForms.DiggingHeightForm_2;
                                            break;
                                        case WayToChoosePoint.Type:
                                            formToGoToEnum = PossibleForms.CoordinateForm_2;
                                            break;
                                    }
                                    break;
                                }
                            case TypeOfVectorSetup.Point_Direction_AndGrade:
                                formToGoToEnum = PossibleForms.TrenchDirection;
                                break;
                        }
                        break;
                    }
                case PossibleForms.TrenchDirection:
                    formToGoToEnum = PossibleForms.TrenchGrade;
                    break;
                case PossibleForms.TrenchGrade:
                    formToGoToEnum = PossibleForms.CoordinateForm_1;
                    break;
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// Stores a keypad value into the field for the current step. Grades and heading are
        /// narrowed to float. A digging height is subtracted from the point's Z. Example: Z 12.0
        /// with height 1.5 gives 10.5. Entering the height again starts from the Z the point was
        /// last set with, so the height is applied only once.
        /// </summary>
        public override void TemporarySetRightValue(double ValueIncoming)
        {
            // Narrowed once, for the grade and heading fields only; the two height cases below use
            // the double as it arrived.
            float fIn = Convert.ToSingle(ValueIncoming);
            switch (formToGoToEnum)
            {

                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    dualGradeStruct.Direction = fIn;
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    dualGradeStruct.Grade = fIn;
                    break;
                case PossibleForms.GradeSideways:
                case PossibleForms.EnterGradeSideways:
                    dualGradeStruct.GradeSideWays = fIn;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    // The base comes from the last point stored through
                    // TemporarySetRightValue(dVector3). Before any point has arrived the base is
                    // 0, so a height of 1.5 would give Z -1.5.
                    dualGradeStruct.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
                    break;
                case PossibleForms.DiggingHeightForm_2:
                    dualGradeStruct.SecondPoint.Z = dBaseZ_2 - ValueIncoming;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores how a point will be obtained, but only on the two chooser steps; on any other
        /// step the value is dropped. The forward and backward tables read these fields, so this
        /// must run before the move.
        /// </summary>
        public override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    dualGradeStruct.wayToChooseFirstPoint = ValueIncoming;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    dualGradeStruct.wayTooChooseSecondPoint = ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// Stored whatever the current step. It is read by both tables, both summary builders, the
        /// row jump and the reference line written to disk.
        /// </summary>
        public override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            dualGradeStruct.typeOfVectorSetup = ValueIncoming;
        }

        /// <summary>
        /// Stores a whole point from a bucket reading or a coordinate form, choosing the first or
        /// second point by the current step. It also records that Z as the base for a later digging
        /// height. On any other step the point is dropped.
        /// </summary>
        public void TemporarySetRightValue(dVector3 ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.EnterCoordinateForm_1_X:
                case PossibleForms.EnterCoordinateForm_1_Y:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    dualGradeStruct.FirstPoint = ValueIncoming;
                    dBaseZ_1 = ValueIncoming.Z;
                    break;
                case PossibleForms.Use_BucketForm_2:
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    dualGradeStruct.SecondPoint = ValueIncoming;
                    dBaseZ_2 = ValueIncoming.Z;
                    break;
            }
        }

        /// <summary>
        /// Creates a new project from the collected values, but only at the Summary step; on any
        /// other step it writes nothing and returns false. The name check comes first, so
        /// CreateNewProject is never reached for a name already in use, and the error form opens
        /// over the calling form.
        /// </summary>
        public override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            if(formToGoToEnum == PossibleForms.Summary)
            {
                if(mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                {
                    GeneralErrorForm testForm = new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists);
                    testForm.Visible = true;
                    testForm.Activate();
                    return false;
                }

                // Creates the project with the first point. The mode, the struct and the reference
                // line are then written under the same name.
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName, zalriViaProjectValues.diggingModes_ZalriViaGPS, dualGradeStruct.FirstPoint,
                    mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);

                #region Store Diggingmode
                mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.DualGrade);

                #endregion

                #region Store DualGradeStruct
                mainMenuForm.zalriViaProjectSettingsIO.WriteDualGradeStruct(zalriViaProjectValues.sProjectName, dualGradeStruct, mainMenuForm);
                #endregion

                #region Store One BackGroundMap
                // Reference line named with the localized Digging_Refline string, starting at the
                // first point.
                ZalriViaBackGroundMapStruct backGroundStruct = new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline, TypeOfBackGround.LinesMadeInZalriVia);

                backGroundStruct.AddCoordinate(dualGradeStruct.FirstPoint);

                // Gives the line its second coordinate. For TwoPoints that is the second point;
                // for Point_Direction_AndGrade it is a coordinate that MathLibrary computes from
                // the first point, Grade and Direction. An unknown setup leaves a line with one
                // coordinate.
                switch(dualGradeStruct.typeOfVectorSetup)
                {
                    case TypeOfVectorSetup.TwoPoints:
                        backGroundStruct.AddCoordinate(dualGradeStruct.SecondPoint);
                        break;
                    case TypeOfVectorSetup.Point_Direction_AndGrade:
                        backGroundStruct.AddCoordinate(MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(dualGradeStruct.FirstPoint, dualGradeStruct.Grade, dualGradeStruct.Direction, 1000));
                        break;
                }

                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName, backGroundStruct, true, true, mainMenuForm);

                // Makes the reference line the project's current map, sets the changed flag, and
                // then re-instantiates the main form's map struct, in that order.
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(zalriViaProjectValues.sProjectName, mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
                mainMenuForm.bChangesMadeToBackGroundMap = true;
                mainMenuForm.InstanciateZalriViaMapStruct();
                #endregion

                return true;
            }
            return false;
        }

        /// <summary>
        /// Rewrites a saved project's struct and reference line; InitializeWindowToGoTo calls it on
        /// a forward move into EnterProject. Unlike the overload taking a form, it does not depend
        /// on the step and does no existence check.
        /// </summary>
        public bool StoreValuesToDisk()
        {
            bool bToReturn = mainMenuForm.zalriViaProjectSettingsIO.WriteDualGradeStruct(zalriViaProjectValues.sProjectName, dualGradeStruct, mainMenuForm);

            ZalriViaBackGroundMapStruct backGroundStruct = new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline, TypeOfBackGround.LinesMadeInZalriVia);

            backGroundStruct.AddCoordinate(dualGradeStruct.FirstPoint);

            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    backGroundStruct.AddCoordinate(dualGradeStruct.SecondPoint);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    backGroundStruct.AddCoordinate(MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(dualGradeStruct.FirstPoint, dualGradeStruct.Grade, dualGradeStruct.Direction, 1000));
                    break;
            }

            // When the project already has a map under the reference line's name, the map is
            // written with the first flag false; otherwise it is written with true, as for a new
            // project.
            if(UsefulBoolMethods.ArrayContains(mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(zalriViaProjectValues.sProjectName), backGroundStruct.sName))
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName, backGroundStruct, false, true, mainMenuForm);
            }
            else
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName, backGroundStruct, true, true, mainMenuForm);
            }

            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(zalriViaProjectValues.sProjectName, mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
            mainMenuForm.bChangesMadeToBackGroundMap = true;
            mainMenuForm.InstanciateZalriViaMapStruct();

            // Returns only the result of the struct write; the map writes do not affect it.
            return bToReturn;
        }

        /// <summary>
        /// Member order is not step order. The sequence is defined by the forward and backward
        /// tables, and members are only compared by name here, never used as numbers.
        /// </summary>
        private enum PossibleForms
        {
            ChooseVectorSetup,
            ChooseHowToGetCoordinate_1,
            ChooseHowToGetCoordinate_2,
            Use_BucketForm_1,
            Use_BucketForm_2,
            CoordinateForm_1,
            CoordinateForm_2,
            DiggingHeightForm_1,
            DiggingHeightForm_2,
            ChooseTypeOfWork,
            GradeSideways,
            TrenchGrade,
            TrenchDirection,
            /// <summary>
            /// The Enter steps are set only by GoToRightForm(int). Neither table moves into one,
            /// and both move out of one to Summary.
            /// </summary>
            EnterCoordinateForm_1_X,
            EnterCoordinateForm_2_X,
            EnterCoordinateForm_1_Y,
            EnterCoordinateForm_2_Y,
            EnterCoordinateForm_1_Z,
            EnterCoordinateForm_2_Z,
            EnterGradeSideways,
            EnterTrenchGrade,
            EnterTrenchDirection,
            /// <summary>
            /// End of a new setup. While a saved project is being edited, this step is replaced by
            /// EnterProject.
            /// </summary>
            Summary,
            Name,
            EnterProject
        }
    }
}
