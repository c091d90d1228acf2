/*
 * Runs a step-by-step wizard that collects the settings of a trench dig project and stores them on
 * disk. The settings are a first point, then either a second point or a grade and direction, then
 * bottom width, wall slope, bottom height and extra length per end. One enum field holds the
 * current step. Forward and back moves rewrite it through two transition tables, and the other
 * members switch on it to pick the next form, calculator, prompt, picture, validation rule and the
 * trench field a value goes into. Rows of a summary list jump straight to single-value edit steps.
 * A new project is written from the Summary step; when an existing project is being edited,
 * Summary is swapped for EnterProject, which rewrites only the trench values.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using System.Drawing;
using CalriLio;
using ZalriVia;
using ZalriViaInterfaceCE;
using CalriLio.WritePNG;
using IxraVo.Vector;



namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Holds one trench being set up together with the current wizard step. The overrides receive
    /// the form that is currently shown, so they can build the next form and close or hand over the
    /// old one.
    /// </summary>
    class TrenchValues : NewZalriViaProjectInterface
    {
        /// <summary>
        /// The trench values being edited. They are loaded from the project's stored settings when
        /// an existing project is opened, and start from a new TrenchStruct otherwise. The
        /// TemporarySetRightValue overloads write them; the forms, summaries, pictures and disk
        /// writes read them.
        /// </summary>
        TrenchStruct gps_Trench;
        /// <summary>
        /// Shared project values: the project name, the main menu form, the digging mode, and the
        /// navigation targets handed to the project view at EnterProject.
        /// </summary>
        ZalriViaProjectsValues zalriViaProjectValues;
        /// <summary>
        /// Taken from zalriViaProjectValues in the constructor; gives access to text strings,
        /// calculators, drawing helpers and the project settings IO.
        /// </summary>
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Steps of the wizard. Names ending in _1 or _2 belong to the first or second point. Plain
        /// names are steps of the new-project path. Names starting with Enter are single-value
        /// edits reached from a summary list row, plus EnterProject, which leaves for the project
        /// view.
        /// </summary>
        enum PossibleForms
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
            TrenchWidth,
            TrenchSideGrade,
            TrenchGrade,
            TrenchDirection,
            EnterCoordinateForm_1_X,
            EnterCoordinateForm_2_X,
            EnterCoordinateForm_1_Y,
            EnterCoordinateForm_2_Y,
            EnterCoordinateForm_1_Z,
            EnterCoordinateForm_2_Z,
            EnterTrenchWidth,
            EnterTrenchSideGrade,
            EnterTrenchGrade,
            EnterTrenchDirection,
            Summary,
            Name,
            EnterProject,
            TrenchHeightTrenchBottom,
            EnterTrenchHeightTrenchBottom,
            EnterTrenchAddLengthEachEnd,
        };
        /// <summary>
        /// Current step. It is updated before the form for it is built, so while a form is showing
        /// it names that form's step, and every switch in this class reads it that way.
        /// </summary>
        PossibleForms formToGoToEnum;
        /// <summary>
        /// Row last picked in a summary list. It is written back as SelectedIndex when a list is
        /// rebuilt, so the same row stays highlighted after an edit. It starts at 0, the first row.
        /// </summary>
        int iLastWindowGoneTO = 0;
        /// <summary>
        /// Z of the first point as last stored by TemporarySetRightValue(dVector3).
        /// DiggingHeightForm_1 subtracts from this value instead of from the current Z. It stays 0
        /// until a first point is stored.
        /// </summary>
        double dBaseZ_1;
        /// <summary>
        /// Same as dBaseZ_1, but for the second point and DiggingHeightForm_2.
        /// </summary>
        double dBaseZ_2;
        /// <summary>
        /// True when an existing project is being edited. GoToRightForm then routes any move that
        /// lands on Summary to EnterProject, so no new project is created and the project view
        /// opens instead.
        /// </summary>
        bool bFromEnterProject = false;


        /// <summary>
        /// Returns false only on the two direction steps and true for every other step, including
        /// steps that show no calculator.
        /// </summary>
        internal bool GetCalcVisible()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns false only on the two digging height steps; every other step returns true.
        /// </summary>
        internal bool UpdateValuesCalculator()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Sets up a wizard that starts at ChooseTypeOfWork, so the first forward move leads to
        /// Name. The base Z fields are not set here and stay 0 until a point is stored.
        /// </summary>
        internal TrenchValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;
            formToGoToEnum = PossibleForms.ChooseTypeOfWork;

            if (bFromEnterProjectIncoming)
            {
                // Reads the trench values stored under the project name, so the summary rows and
                // edit forms start from the saved values.
                gps_Trench = mainMenuForm.zalriViaProjectSettingsIO.ReadTrenchStruct(zalriViaProjectValues.sProjectName);
            }
            else
            {
                gps_Trench = new TrenchStruct();
            }
        }


        /// <summary>
        /// Moves one step forward or back and opens the form for the new step. The order is fixed:
        /// the transition table runs first, then the Summary-to-EnterProject swap, then the form is
        /// built. For example, when editing an existing project, going forward from
        /// TrenchHeightTrenchBottom gives Summary, which is swapped for EnterProject; that step
        /// saves the trench and opens the project view.
        /// </summary>
        internal override void GoToRightForm(
            ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen,
            string sChosenText)
        {
            SetRightWindowToGoToEnum(bForward);

            // The swap runs after the transition so it catches Summary however it was reached,
            // including the table defaults that send every Enter step back to Summary in both
            // directions.
            if (bFromEnterProject == true &&
                formToGoToEnum == PossibleForms.Summary)
            {
                formToGoToEnum = PossibleForms.EnterProject;
            }

            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
        }


        /// <summary>
        /// Maps a row of a summary list to the edit step for that value and opens its form. The row
        /// order matches the rows added by GetTwoPointsSummayListBox and
        /// GetPointDirectionAndGradeSummaryListBox. An index with no case, or a vector setup that
        /// matches neither branch, leaves the step unchanged, so the current step's form is built
        /// again. The index is saved so the list can highlight it when shown again.
        /// </summary>
        internal override void GoToRightForm(
            int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm projectSetupFormToGoTo = new ProjectSetupForm();

            switch (gps_Trench.typeOfVectorSetup)
            {
                // Ten rows: 0 to 2 are first point X, Y, Z; 3 to 5 are second point X, Y, Z; 6 to
                // 9 are width, wall slope, bottom height and extra length per end.
                case TypeOfVectorSetup.TwoPoints:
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
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X;
                            break;
                        case 4:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y;
                            break;
                        case 5:
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z;
                            break;
                        case 6:
                            formToGoToEnum = PossibleForms.EnterTrenchWidth;
                            break;
                        case 7:
                            formToGoToEnum = PossibleForms.EnterTrenchSideGrade;
                            break;
                        case 8:
                            formToGoToEnum = PossibleForms.EnterTrenchHeightTrenchBottom;
                            break;
                        case 9:
                            formToGoToEnum = PossibleForms.EnterTrenchAddLengthEachEnd;
                            break;
                    }

                    break;
                // Nine rows: 0 to 2 are first point X, Y, Z; 3 is grade; 4 is direction; 5 to 8
                // are width, wall slope, bottom height and extra length per end.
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
                            formToGoToEnum = PossibleForms.EnterTrenchWidth;
                            break;
                        case 6:
                            formToGoToEnum = PossibleForms.EnterTrenchSideGrade;
                            break;
                        case 7:
                            formToGoToEnum = PossibleForms.EnterTrenchHeightTrenchBottom;
                            break;
                        case 8:
                            formToGoToEnum = PossibleForms.EnterTrenchAddLengthEachEnd;
                            break;
                    }


                    break;
            }
            // Called with bForward false and no chosen text, so EnterProject would not save here
            // and the new form replaces the old one directly, with no confirmation window.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
        }


        /// <summary>
        /// Picks the calculator kind for the step: an angle calculator for wall slope, a metre
        /// calculator for widths, heights and the added length, a signed metre calculator for
        /// digging heights, a signed percent calculator for grade and a signed angle calculator for
        /// direction. The default metre calculator covers the coordinate, choice and summary steps.
        /// </summary>
        internal override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    return mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(zalriViaFormIncoming);
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchAddLengthEachEnd:
                    return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    return mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
                default:
                    return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
        }

        internal override ErrorState IsValueOk(string sCalculatorText)
        {
            try
            {
                double dIncomingValue = System.Convert.ToDouble(sCalculatorText);
                switch (formToGoToEnum)
                {
                    case PossibleForms.TrenchWidth:
                    case PossibleForms.EnterTrenchWidth:
                    case PossibleForms.TrenchHeightTrenchBottom:
                    case PossibleForms.EnterTrenchHeightTrenchBottom:
                        // Zero and negative values both fail. For example, "0" or "-0.3" for the
                        // width returns ZeroNotOK, while "0.001" passes.
                        if (dIncomingValue > 0)
                        {
                            return ErrorState.OK;
                        }
                        else
                        {
                            return ErrorState.ZeroNotOK;
                        }
                    case PossibleForms.TrenchSideGrade:
                    case PossibleForms.EnterTrenchSideGrade:
                        // Only the upper bound is checked, so a negative wall slope returns OK.
                        if (dIncomingValue > 90)
                        {
                            return ErrorState.BiggerThan90Deegres;
                        }
                        else
                        {
                            return ErrorState.OK;
                        }
                }
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }

            // Reached by steps with no case in the switch; any number is accepted for them.
            return ErrorState.OK;
        }


        /// <summary>
        /// Checks a typed point given as three texts. Any exception while TodVector3 builds the
        /// vector returns CouldNotConvertToNumber. CoordinateForm_1 has no case here, so the first
        /// point typed during the wizard passes once it converts.
        /// </summary>
        internal ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            try
            {
                dVector3 v3NewVector = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                switch (formToGoToEnum)
                {
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:
                        // The comparison uses exact double equality on all three axes. A second
                        // point of (100, 200, 6) against a first point of (100, 200, 5) is
                        // therefore not rejected here.
                        if (gps_Trench.FirstPoint.X == v3NewVector.X &&
                            gps_Trench.FirstPoint.Y == v3NewVector.Y &&
                            gps_Trench.FirstPoint.Z == v3NewVector.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        // Rejects the point when the DistanceFromXY result from the stored first
                        // point is above 10000; exactly 10000 passes.
                        if (dVector3.DistanceFromXY(v3NewVector, gps_Trench.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        break;
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:
                        // Editing the first point: it is rejected when it equals the stored second
                        // point on all three axes. The distance limit that follows is measured
                        // against the stored FirstPoint.
                        if (gps_Trench.SecondCoordinate.X == v3NewVector.X &&
                            gps_Trench.SecondCoordinate.Y == v3NewVector.Y &&
                            gps_Trench.SecondCoordinate.Z == v3NewVector.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        if (dVector3.DistanceFromXY(v3NewVector, gps_Trench.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        break;
                }
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }

            return ErrorState.OK;
        }

        /// <summary>
        /// Builds the form for the current step and hands it to GoToRightWindow. Every
        /// PossibleForms value has a case, so the plain ProjectSetupForm created first is always
        /// replaced. Only EnterProject writes to disk, and only when moving forward.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward,
            bool bSendThingsChosen, string sChosenText)
        {
            ProjectSetupForm projectSetupFormToGoTo = new ProjectSetupForm();

            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    projectSetupFormToGoTo = new ProjectNameForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseVectorSetup:
                    projectSetupFormToGoTo = new ChooseVectorSetUpForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    projectSetupFormToGoTo = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    projectSetupFormToGoTo = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                    break;
                // The wizard's coordinate form is prefilled with the first point's current values
                // and gets no text box focus argument, unlike the Enter coordinate steps.
                case PossibleForms.CoordinateForm_1:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        Convert.ToString(gps_Trench.FirstPoint.X), Convert.ToString(gps_Trench.FirstPoint.Y),
                        Convert.ToString(gps_Trench.FirstPoint.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.CoordinateForm_2:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        Convert.ToString(gps_Trench.SecondCoordinate.X), Convert.ToString(gps_Trench.SecondCoordinate.Y),
                        Convert.ToString(gps_Trench.SecondCoordinate.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    projectSetupFormToGoTo = new UseBucketForm(zalriViaProjectValues);
                    break;
                // On the new-project path the calculator form opens without a prefilled value. The
                // Enter steps below pass the stored value instead.
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.TrenchWidth:
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.TrenchGrade:
                case PossibleForms.TrenchHeightTrenchBottom:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;
                // Direction is the only new-project step that passes true to
                // AnyTypeOfCalculatorForm.
                case PossibleForms.TrenchDirection:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
                    break;
                case PossibleForms.Summary:
                    projectSetupFormToGoTo = new SummaryForm(zalriViaProjectValues);
                    break;
                // The Enter coordinate steps pass all three current values, so the axes not being
                // edited keep their stored values. The three steps for a point differ only in
                // which text box gets focus.
                case PossibleForms.EnterCoordinateForm_1_X:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        gps_Trench.FirstPoint.X.ToString(), gps_Trench.FirstPoint.Y.ToString(), gps_Trench.FirstPoint.Z.ToString(),
                        CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Y:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        gps_Trench.FirstPoint.X.ToString(), gps_Trench.FirstPoint.Y.ToString(), gps_Trench.FirstPoint.Z.ToString(),
                        CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        gps_Trench.FirstPoint.X.ToString(), gps_Trench.FirstPoint.Y.ToString(), gps_Trench.FirstPoint.Z.ToString(),
                        CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_X:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        gps_Trench.SecondCoordinate.X.ToString(), gps_Trench.SecondCoordinate.Y.ToString(), gps_Trench.SecondCoordinate.Z.ToString(),
                        CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        gps_Trench.SecondCoordinate.X.ToString(), gps_Trench.SecondCoordinate.Y.ToString(), gps_Trench.SecondCoordinate.Z.ToString(),
                        CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    projectSetupFormToGoTo = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        gps_Trench.SecondCoordinate.X.ToString(), gps_Trench.SecondCoordinate.Y.ToString(), gps_Trench.SecondCoordinate.Z.ToString(),
                        CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                // Direction is formatted with ReturnStringWithRightAmountOfDesimals with 3; the
                // other value steps use ReturnStringWithThreeDecimals. Each formats the float
                // field's ToString text.
                case PossibleForms.EnterTrenchDirection:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Trench.Direction.ToString(), 3), true);
                    break;
                case PossibleForms.EnterTrenchGrade:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Trench.Grade.ToString()), false);
                    break;
                case PossibleForms.EnterTrenchSideGrade:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Trench.WallGrade.ToString()), false);
                    break;
                case PossibleForms.EnterTrenchAddLengthEachEnd:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Trench.fMetersToAddEachEnd.ToString()), false);
                    break;
                case PossibleForms.EnterTrenchWidth:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Trench.BottomWidth.ToString()), false);
                    break;
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    projectSetupFormToGoTo = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Trench.HeightToBottom.ToString()), false);
                    break;
                // When this step is reached backward, nothing is written, so values changed in
                // memory during the edit are not stored. This happens when the back table's
                // default turns an Enter step into Summary, which is then swapped for
                // EnterProject.
                case PossibleForms.EnterProject:
                    if (bForward == true)
                    {
                        StoreValuesToDisk();
                    }
                    // Uses the navigation targets held in zalriViaProjectValues, so the back
                    // button from the project view goes where the caller chose.
                    projectSetupFormToGoTo = new EnterMadeInZalriViaProjectsForm(
                        mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, 
                        zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);
                    break;
            }

            // The form is built before any window is shown or closed, so the new form exists when
            // the old one is handed over.
            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, projectSetupFormToGoTo);
        }

        /// <summary>
        /// Builds the summary list with a header of machine mode text followed by trench mode text.
        /// The rows depend on the vector setup. For a setup matching neither branch, the list is
        /// replaced by one with an empty header and no rows. The saved row index is then selected.
        /// </summary>
        internal override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            string sJustMachineMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                mainMenuForm.allTextStrings.Digging_ModeTrench;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sJustMachineMode, "", mainMenuForm);
            switch (gps_Trench.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                    break;
            }
            // Restores the row last picked through GoToRightForm(int, ...), so returning from an
            // edit keeps the same row highlighted.
            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
        }

        /// <summary>
        /// Builds the same rows as GetRightSummaryListBox, but under a header of trench mode text
        /// plus the project name. This switch has no default branch, so an unmatched setup leaves a
        /// list with only the header.
        /// </summary>
        internal override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            string sTopText = mainMenuForm.allTextStrings.Digging_ModeTrench + " " + 
                zalriViaProjectValues.sProjectName;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sTopText, "", mainMenuForm);
            switch (gps_Trench.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
            }
            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
        }

        /// <summary>
        /// Adds nine rows, each a label in the first column and a value with its unit in the
        /// second. Their order must match the row-to-step mapping for Point_Direction_AndGrade in
        /// GoToRightForm. Lengths go through ConvertLengthToString with the length unit; grade,
        /// heading and wall slope go through ConvertAngleToString with the percent or degree text.
        /// </summary>
        private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " +
                        mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " +
                mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " +
                mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.Grade) +
                ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.Direction) +
                ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWidth);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.WallGrade) +
                ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        /// <summary>
        /// Adds ten rows for the two-point setup. Their order must match the TwoPoints row-to-step
        /// mapping in GoToRightForm: first point X, Y, Z, second point X, Y, Z, then width, wall
        /// slope, bottom height and extra length.
        /// </summary>
        private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + 
                mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + 
                mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " +
                mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " +
                mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.SecondCoordinate.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " +
                mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.SecondCoordinate.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " +
                mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.SecondCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWidth);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.WallGrade) +
                ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
            summaryListBoxToReturn.AddItemSecondColum(
                mainMenuForm.ConvertLengthToString(gps_Trench.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        /// <summary>
        /// Switches from the old form to the new one.
        /// </summary>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose,
            bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            if (bSendThingsChosen)
            {
                // With a chosen text, both forms and the text are only passed on to a
                // TellThingsHaveBeenChosenForm, which is shown. This method then neither shows the
                // new form nor closes the old one.
                TellThingsHaveBeenChosenForm tellWindow = new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose,
                    zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText,
                    zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose);
                tellWindow.Visible = true;
                tellWindow.Activate();
            }
            else
            {
                // Without a chosen text, the new form is shown and activated before the old form
                // is disposed and closed.
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }


        /// <summary>
        /// Chooses the forward or backward transition table. Both rewrite formToGoToEnum in place
        /// and open no form themselves.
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
        /// Forward transitions. The new-project path runs ChooseTypeOfWork, Name,
        /// ChooseVectorSetup, ChooseHowToGetCoordinate_1, then CoordinateForm_1 or Use_BucketForm_1
        /// and DiggingHeightForm_1. After that it follows the second-point steps or grade and
        /// direction, then width, wall slope, bottom height and Summary. No step of this path sets
        /// the added length per end; only EnterTrenchAddLengthEachEnd, reached from a summary row,
        /// does.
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
                    // The branch follows the choice stored by
                    // TemporarySetRightValue(WayToChoosePoint). File, or no matching choice,
                    // leaves the step unchanged, so the same choice form is built again.
                    switch (gps_Trench.wayToChooseFirstPoint)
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
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.DiggingHeightForm_1:
                    // Both ways of getting the first point continue the same way. Two points go on
                    // to the second-point choice; point, direction and grade go on to TrenchGrade.
                    // An unmatched setup leaves the step unchanged.
                    switch (gps_Trench.typeOfVectorSetup)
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
                    // Same rule as for the first point: Type leads to typing the point, Bucket to
                    // the bucket step, and File leaves the step where it is.
                    switch (gps_Trench.wayTooChooseSecondPoint)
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
                // Both ways of getting the second point lead to the width step.
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.DiggingHeightForm_2:
                    formToGoToEnum = PossibleForms.TrenchWidth;
                    break;
                case PossibleForms.TrenchWidth:
                    formToGoToEnum = PossibleForms.TrenchSideGrade;
                    break;
                case PossibleForms.TrenchGrade:
                    formToGoToEnum = PossibleForms.TrenchDirection;
                    break;
                // Direction leads to the same width step, where the two setups rejoin.
                case PossibleForms.TrenchDirection:
                    formToGoToEnum = PossibleForms.TrenchWidth;
                    break;
                case PossibleForms.TrenchSideGrade:
                    formToGoToEnum = PossibleForms.TrenchHeightTrenchBottom;
                    break;
                case PossibleForms.TrenchHeightTrenchBottom:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                // Every step without a case, including Summary and each Enter step, goes to
                // Summary. Together with the swap in GoToRightForm, that sends an edit back to
                // Summary or to EnterProject.
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }


        /// <summary>
        /// Draws the illustration for the current step into the given Graphics. Steps without a
        /// case draw nothing.
        /// </summary>
        internal override void DrawRightPicture(Graphics gIncoming, bool bPluss,
            ZalriViaProjectsValues proval)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
                        PNGImageNamed.TrenchWidth_Illustration_280x250(), gIncoming);
                    break;
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
                        PNGImageNamed.TrenchWall_Illustration_340x255(), gIncoming);
                    break;
                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(
                        PNGImageNamed.Profile_LowVertDist_Illustration_340x250(), gIncoming);
                    break;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    // bPluss picks between the bucket tip depth picture and the bucket height
                    // picture.
                    if (bPluss)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(
                            PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(
                            PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
                    }
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    // The grade is stored in percent and drawn as a fraction. For example, a grade
                    // of 2.5 is passed as 0.025. It uses whatever value TemporarySetRightValue
                    // last stored. The size comes from the calculator picture constraints scaled
                    // to the screen width.
                    mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, gps_Trench.Grade / 100f,
                        SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    break;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    // The direction picture uses the same grade fraction plus the stored
                    // direction, then draws the X and Y axes over it at the same screen-scaled
                    // size.
                    mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, gps_Trench.Grade / 100f,
                        gps_Trench.Direction, SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming,
                        SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    break;
            }
        }

        /// <summary>
        /// Returns the prompt text for the current step. Steps without a prompt, such as Name,
        /// ChooseTypeOfWork, Summary and EnterProject, get an empty string.
        /// </summary>
        internal override string GetRightText()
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
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                    return mainMenuForm.allTextStrings.Digging_TrenchWidth;
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    return mainMenuForm.allTextStrings.Digging_TrenchWallGrade;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    return mainMenuForm.allTextStrings.Project_Heading;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    return mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor;
                case PossibleForms.EnterTrenchAddLengthEachEnd:
                    return mainMenuForm.allTextStrings.Digging_AddLengthEachSide;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Opens a helper calculator window for the current step. Heights, widths and the added
        /// length use the plus-minus window, wall slope and direction use the degree converter, and
        /// grade uses the percent converter. Coordinate and choice steps open nothing.
        /// </summary>
        internal override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming,
            Calculator calculatorIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchAddLengthEachEnd:
                    // All seven length and height steps open this window with
                    // TypeOfValue.DitchWidth and true.
                    PlussMinusCalculatorForm plusMinusWindow = new PlussMinusCalculatorForm(
                        mainMenuForm, zalriViaFormIncoming,
                        calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
                    plusMinusWindow.Visible = true;
                    plusMinusWindow.Activate();
                    break;
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    ConvertToDegreesCalculatorForm convertWindow = new ConvertToDegreesCalculatorForm(
                        mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true,
                        ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade);
                    convertWindow.Visible = true;
                    convertWindow.Activate();
                    break;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    convertWindow = new ConvertToDegreesCalculatorForm(
                        mainMenuForm, zalriViaFormIncoming,
                        calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction);
                    convertWindow.Visible = true;
                    convertWindow.Activate();
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    ConvertToPercentCalculator convertToPercWindow = new ConvertToPercentCalculator(
                        mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false,
                        ConvertToPercentCalculator.TypeOfValue.SlopeZ);
                    convertToPercWindow.Visible = true;
                    convertToPercWindow.Activate();
                    break;
            }
        }


        /// <summary>
        /// Returns the current machine mode text from the main menu form; it does not depend on the
        /// wizard step.
        /// </summary>
        internal override string GetRightTracking()
        {
            return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        }


        /// <summary>
        /// Backward transitions. Most steps return to the step that led to them, chosen by the
        /// stored choices: CoordinateForm_1 goes back according to how the first point was chosen,
        /// and TrenchWidth according to the setup and how the second point was chosen. A choice of
        /// File, or an unmatched value, leaves the step unchanged. The default sends Summary and
        /// every Enter step to Summary.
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
                // Going back from the first bucket step lands on ChooseVectorSetup rather than on
                // ChooseHowToGetCoordinate_1.
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.CoordinateForm_1:
                    switch (gps_Trench.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File:
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_1;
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
                    // Goes back to the last step of the first point: DiggingHeightForm_1 after a
                    // bucket pick, CoordinateForm_1 after typing. File leaves the step unchanged.
                    switch (gps_Trench.wayToChooseFirstPoint)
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
                    switch (gps_Trench.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.File:
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                    }
                    break;
                case PossibleForms.TrenchWidth:
                    // Two points return to the second-point step that matches how that point was
                    // chosen. Point, direction and grade return to TrenchDirection.
                    switch (gps_Trench.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            switch (gps_Trench.wayTooChooseSecondPoint)
                            {
                                case WayToChoosePoint.Type:
                                    formToGoToEnum = PossibleForms.CoordinateForm_2;
                                    break;
                                case WayToChoosePoint.Bucket:
                                    formToGoToEnum = PossibleForms.DiggingHeightForm_2;
                                    break;
                            }
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            formToGoToEnum = PossibleForms.TrenchDirection;
                            break;
                    }
                    break;
                case PossibleForms.TrenchSideGrade:
                    formToGoToEnum = PossibleForms.TrenchWidth;
                    break;
                case PossibleForms.TrenchDirection:
                    formToGoToEnum = PossibleForms.TrenchGrade;
                    break;
                // Grade always goes back to CoordinateForm_1, whichever way the first point was
                // chosen.
                case PossibleForms.TrenchGrade:
                    formToGoToEnum = PossibleForms.CoordinateForm_1;
                    break;
                case PossibleForms.TrenchHeightTrenchBottom:
                    formToGoToEnum = PossibleForms.TrenchSideGrade;
                    break;
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// Stores a calculator value into the trench field for the current step; steps without a
        /// case ignore it. The float fields get the value through Convert.ToSingle, so any digits
        /// beyond float precision are rounded off. The digging heights use the double directly.
        /// </summary>
        internal override void TemporarySetRightValue(double ValueIncoming)
        {
            float fIncomingValue = Convert.ToSingle(ValueIncoming);
            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    gps_Trench.Direction = fIncomingValue;
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    gps_Trench.Grade = fIncomingValue;
                    break;
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    gps_Trench.WallGrade = fIncomingValue;
                    break;
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                    gps_Trench.BottomWidth = fIncomingValue;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    // The digging height is subtracted from the Z the bucket recorded, so Z ends
                    // up at the height being dug. For example, a bucket Z of 12.5 with 1.2 entered
                    // gives 11.3. Every call subtracts from the Z the point was last set with, so
                    // the result does not depend on how many times this runs.
                    gps_Trench.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
                    break;
                // Works like the first point, but from dBaseZ_2. For example, a bucket Z of 8.0
                // with -0.5 entered gives 8.5, so a negative height raises the point.
                case PossibleForms.DiggingHeightForm_2:
                    gps_Trench.SecondCoordinate.Z = dBaseZ_2 - ValueIncoming;
                    break;
                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    gps_Trench.HeightToBottom = fIncomingValue;
                    break;
                case PossibleForms.EnterTrenchAddLengthEachEnd:
                    gps_Trench.fMetersToAddEachEnd = fIncomingValue;
                    break;
            }
        }

        /// <summary>
        /// Stores how a point will be chosen, and only on the two choice steps. The forward table
        /// branches on this value, so it must be set before moving forward from the choice step.
        /// </summary>
        internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    gps_Trench.wayToChooseFirstPoint = ValueIncoming;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    gps_Trench.wayTooChooseSecondPoint = ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// Stored whatever the current step is. The value selects branches in both transition
        /// tables, the row-to-step mapping and the summary lists.
        /// </summary>
        internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            gps_Trench.typeOfVectorSetup = ValueIncoming;
        }

        /// <summary>
        /// Stores a whole point as the first or second point, depending on the step. It also resets
        /// that point's base Z, so a later digging height subtracts from this point. For example, a
        /// bucket point with Z 12.5 sets dBaseZ_1 to 12.5 before DiggingHeightForm_1 lowers
        /// FirstPoint.Z. Other steps ignore the call.
        /// </summary>
        internal void TemporarySetRightValue(dVector3 ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.EnterCoordinateForm_1_X:
                case PossibleForms.EnterCoordinateForm_1_Y:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    gps_Trench.FirstPoint = ValueIncoming;
                    dBaseZ_1 = ValueIncoming.Z;
                    break;
                case PossibleForms.Use_BucketForm_2:
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    gps_Trench.SecondCoordinate = ValueIncoming;
                    dBaseZ_2 = ValueIncoming.Z;
                    break;
            }
        }

        /// <summary>
        /// Writes a new project, but only when the current step is Summary; any other step returns
        /// false and writes nothing. An existing project of the same name shows an error window and
        /// returns false. Otherwise the calls run in order: create the project with the first
        /// point, set the digging mode to Trench, write the trench values and store it as the
        /// current project. It returns true once they return.
        /// </summary>
        internal override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Summary:
                    if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                    {
                        GeneralErrorForm errorWindow = new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists);
                        errorWindow.Visible = true;
                        errorWindow.Activate();
                        return false;
                    }
                    mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName,
                        zalriViaProjectValues.diggingModes_ZalriViaGPS, gps_Trench.FirstPoint, mainMenuForm,
                        false, SourceOfProjectFile.MadeInZalriVia, 0, System.DateTime.Now);
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName,
                        DiggingModes_ZalriViaGPS.Trench);
                    mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName,
                        gps_Trench, mainMenuForm, false);
                    mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentProject(zalriViaProjectValues.sProjectName,
                        mainMenuForm, false);

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Rewrites only the trench values under the existing project name and returns the result
        /// of that write. It is called when EnterProject is reached going forward.
        /// </summary>
        internal bool StoreValuesToDisk()
        {
            bool bReturn = mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName,
                gps_Trench, mainMenuForm, false);

            return bReturn;
        }
    }
}
