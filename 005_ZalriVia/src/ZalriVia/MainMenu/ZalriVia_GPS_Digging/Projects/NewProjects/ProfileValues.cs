/*
 * Runs a step-by-step wizard that builds a profile digging project and keeps every entered value
 * in one profile record, gps_Profile. The step on screen is held in formToGoToEnum. GoToRightForm
 * moves that step forward or back, and InitializeWindowToGoTo then builds the form for the new
 * step, which GoToRightWindow shows while it closes the old one. While a step is open, its form
 * calls back for a title, a calculator and a picture, and passes entered values to the
 * TemporarySetRightValue overloads, which write into whichever field belongs to the current step.
 * The path forks on the vector setup (two points, or one point with grade and direction) and on
 * whether each point comes from the bucket or is typed in. At the end the record is either written
 * as a new project or written over the profile of an existing one.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    using System;
    using System.Drawing;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.VariousForms;
    using ZalriVia.LanguageTextStrings;
    using ZalriVia.TwoDMath;
    using IxraVo.Vector;
    using CalriLio;

    using ZalriViaAndGPS;

    /// <summary>
    /// The override members are the hooks that the shared setup forms call. Almost all of them
    /// answer by switching on formToGoToEnum, so the value of that field decides what every
    /// callback returns.
    /// </summary>
    internal class ProfileValues : NewZalriViaProjectInterface
    {
        /// <summary>
        /// Lists every step the wizard can show. The order of the members is not the order of
        /// navigation, which is set by SetUpForwardWindowToGoTO and SetUpBackWardWindowToGoTO.
        /// Members ending in _1 or _2 belong to the first or second point. The Enter* members are
        /// single-value edit steps reached from a summary row.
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
            ProfileSideGrade,
            ProfileGrade,
            ProfileDirection,
            /// <summary>
            /// These six coordinate edit steps each open the coordinate form with a different text
            /// box focused. They are not part of the forward or back sequence and are entered only
            /// through GoToRightForm(int, ...).
            /// </summary>
            EnterCoordinateForm_1_X,
            EnterCoordinateForm_2_X,
            EnterCoordinateForm_1_Y,
            EnterCoordinateForm_2_Y,
            EnterCoordinateForm_1_Z,
            EnterCoordinateForm_2_Z,
            EnterProfileSideGrade,
            EnterProfileGrade,
            EnterProfileDirection,
            Summary,
            Name,
            /// <summary>
            /// This step replaces Summary when an existing project is being edited. It returns to
            /// that project's settings form instead of showing the new-project summary.
            /// </summary>
            EnterProject,
            ProfileHeightProfileBottom,
            EnterTrenchHeightTrenchBottom,
            EnterAddLength
        }

        /// <summary>
        /// Holds the profile values gathered so far. It keeps the defaults for a new project, or is
        /// replaced by the stored record in the constructor when a project is being edited.
        /// </summary>
        ProfileStruct gps_Profile = new ProfileStruct();
        /// <summary>
        /// The shared project state; it supplies the project name, the digging mode and the forms
        /// to return to.
        /// </summary>
        ZalriViaProjectsValues zalriViaProjectValues;
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Holds the step currently shown. Because it starts at ChooseTypeOfWork, the first forward
        /// move goes to Name.
        /// </summary>
        PossibleForms formToGoToEnum = PossibleForms.ChooseTypeOfWork;
        /// <summary>
        /// Stores the summary row last picked. Each summary list build restores it as the selected
        /// row, so after an edit the same row is highlighted again.
        /// </summary>
        int iLastWindowGoneTO = 0;
        /// <summary>
        /// Holds the Z of the first point as it was last set by a bucket reading or a typed
        /// coordinate. The digging-height step subtracts from this value, not from the Z that has
        /// already been adjusted.
        /// </summary>
        double dBaseZ_1;
        /// <summary>
        /// Holds the same base Z for the second point, used by the DiggingHeightForm_2 step.
        /// </summary>
        double dBaseZ_2;
        /// <summary>
        /// True when an existing project is being edited. In that mode Summary is replaced by
        /// EnterProject, and saving overwrites the stored profile instead of creating a project.
        /// </summary>
        bool bFromEnterProject;


        /// <summary>
        /// Returns false only on the two digging-height steps and true on every other step.
        /// </summary>
        internal bool UpdateValuesCalculator()
        {
            switch(formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns false only on the two direction steps, so the calculator is reported as visible
        /// on every other step.
        /// </summary>
        internal bool GetCalcVisible()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ProfileDirection:
                case PossibleForms.EnterProfileDirection:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Always starts the wizard at ChooseTypeOfWork, whether the project is new or being
        /// edited.
        /// </summary>
        internal ProfileValues (ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;
            formToGoToEnum = PossibleForms.ChooseTypeOfWork;
            // When editing, the saved profile is read by project name. Reading it here means every
            // later prefill and summary row shows the stored values instead of defaults.
            if(bFromEnterProjectIncoming)
               gps_Profile = mainMenuForm.zalriViaProjectSettingsIO.ReadProfileStruct(zalriViaProjectValues.sProjectName);
        }

        /// <summary>
        /// Picks the next or previous step first, and only then builds and shows the form for it.
        /// The step must be known before InitializeWindowToGoTo can choose the form.
        /// </summary>
        internal override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            SetRightWindowToGoToEnum(bForward);
            // When editing, a move that would land on Summary is redirected to EnterProject. On a
            // forward move InitializeWindowToGoTo then writes the profile to disk before it opens
            // the project form.
            if(bFromEnterProject)
                   if(formToGoToEnum == PossibleForms.Summary)
                          formToGoToEnum = PossibleForms.EnterProject;
            
            
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
        }

        /// <summary>
        /// Maps a summary row to its edit step. The row numbers must match the order in which
        /// GetTwoPointsSummayListBox and GetPointDirectionAndGradeSummaryListBox add rows. For
        /// example, with two points, row 3 (second point north) gives EnterCoordinateForm_2_X; with
        /// point, direction and grade, row 4 (heading) gives EnterProfileDirection.
        /// </summary>
        internal override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            // The index is stored before the step is chosen, so the summary list can reselect this
            // row when it is rebuilt.
            iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm projectSetup = new ProjectSetupForm();

            switch (gps_Profile.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    // An index with no case here leaves formToGoToEnum unchanged, so the form for
                    // the current step is rebuilt.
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
                            formToGoToEnum = PossibleForms.EnterProfileSideGrade;
                            break;
                        case 7:
                            formToGoToEnum = PossibleForms.ProfileHeightProfileBottom;
                            break;
                        case 8:
                            formToGoToEnum = PossibleForms.EnterAddLength;
                            break;
                    }
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    // This setup has three coordinate rows, then grade, heading, wall grade,
                    // height to bottom and added length, which makes eight rows numbered 0 to 7.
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
                            formToGoToEnum = PossibleForms.EnterProfileGrade;
                            break;
                        case 4:
                            formToGoToEnum = PossibleForms.EnterProfileDirection;
                            break;
                        case 5:
                            formToGoToEnum = PossibleForms.EnterProfileSideGrade;
                            break;
                        case 6:
                            formToGoToEnum = PossibleForms.ProfileHeightProfileBottom;
                            break;
                        case 7:
                            formToGoToEnum = PossibleForms.EnterAddLength;
                            break;
                    }
                    break;
            }

            // Opens the chosen edit step directly and shows no chosen-item notice. Navigation is
            // not passed through SetRightWindowToGoToEnum here.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
        }

        /// <summary>
        /// Picks the calculator by the unit of the current step. Wall grade and direction use a
        /// signed angle calculator, grade uses a signed percent calculator, digging height uses
        /// signed meters, and lengths use plain meters.
        /// </summary>
        internal override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ProfileSideGrade:
                case PossibleForms.EnterProfileSideGrade:
                    return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
                case PossibleForms.ProfileGrade:
                case PossibleForms.EnterProfileGrade:
                    return mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
                case PossibleForms.ProfileDirection:
                case PossibleForms.EnterProfileDirection:
                    return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
                case PossibleForms.ProfileHeightProfileBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                case PossibleForms.EnterAddLength:
                    return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
            // Any step not listed above, including the coordinate and choice steps, gets the plain
            // meter calculator.
            return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
        }

        internal override ErrorState IsValueOk(string sCalculatorText)
        {
            double dTestValue;
            try
            {
                dTestValue = Convert.ToDouble(sCalculatorText);
                if (formToGoToEnum == PossibleForms.ProfileSideGrade
					|| formToGoToEnum == PossibleForms.EnterProfileSideGrade)
                    if(dTestValue > 90)
                        return ErrorState.BiggerThan90Deegres;
				return ErrorState.OK;
            }
            catch
            {
                   return ErrorState.CouldNotConvertToNumber;
            }
           
        }

        /// <summary>
        /// Validates a typed coordinate triple. TodVector3 builds the vector from the three
        /// strings, and any exception it throws is reported as CouldNotConvertToNumber. After
        /// parsing, the checks depend on which point the current step edits.
        /// </summary>
        internal ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            try
            {
                dVector3 coordinate = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);

                // CoordinateForm_1 has no case of its own, so on that step any triple that parses
                // returns OK.
                switch(formToGoToEnum)
                {
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:
 
                        // These comparisons use exact floating-point equality. A difference of
                        // 0.001 on any one axis is enough for the two points to count as distinct.
                        if(gps_Profile.FirstPoint.X == coordinate.X && 
                            gps_Profile.FirstPoint.Y == coordinate.Y &&
                            gps_Profile.FirstPoint.Z == coordinate.Z)
                            return ErrorState.CoordinateCanNotBeTheSame;
                        // The limit uses a strict greater-than, so a horizontal distance of
                        // exactly 10000 is accepted.
                        if(dVector3.DistanceFromXY (coordinate, gps_Profile.FirstPoint) > 10000)
                            return ErrorState.DistanceTooLong;
                        return ErrorState.OK;
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:
                        // For the first-point edit steps, the new value is compared with the
                        // second point that is already stored.
                        if(gps_Profile.SecondCoordinate.X == coordinate.X && 
                            gps_Profile.SecondCoordinate.Y == coordinate.Y &&
                            gps_Profile.SecondCoordinate.Z == coordinate.Z)
                            return ErrorState.CoordinateCanNotBeTheSame;
                        if(dVector3.DistanceFromXY (coordinate, gps_Profile.FirstPoint) > 10000)
                            return ErrorState.DistanceTooLong;
                        return ErrorState.OK;
                    // Steps other than coordinate steps perform no coordinate check.
                    default:
                        return ErrorState.OK;
                }

            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }
        }

        /// <summary>
        /// Builds the form for the current step. Each of the 28 enum values has a case here, so the
        /// initial ProjectSetupForm is replaced before it is shown. The wizard steps open their
        /// forms without a start value, while the Enter* edit steps prefill the stored value so the
        /// user edits it in place.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();

            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    zalriViaGPSSetupFormToOpen = new ProjectNameForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseVectorSetup:
                    zalriViaGPSSetupFormToOpen = new ChooseVectorSetUpForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    zalriViaGPSSetupFormToOpen = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    zalriViaGPSSetupFormToOpen = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                    break;
                case PossibleForms.CoordinateForm_1:
                    // The coordinate steps prefill the three boxes from the point as it currently
                    // stands, so stepping back shows what was entered before.
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(gps_Profile.FirstPoint.X), Convert.ToString(gps_Profile.FirstPoint.Y), Convert.ToString(gps_Profile.FirstPoint.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.CoordinateForm_2:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(gps_Profile.SecondCoordinate.X), Convert.ToString(gps_Profile.SecondCoordinate.Y), Convert.ToString(gps_Profile.SecondCoordinate.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case  PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    zalriViaGPSSetupFormToOpen = new UseBucketForm(zalriViaProjectValues);
                    break;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.ProfileSideGrade:
                case PossibleForms.ProfileGrade:
                    // These wizard calculator steps open the generic calculator form with no start
                    // value.
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;
                case PossibleForms.ProfileDirection:
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
                    break;
                case PossibleForms.Summary:
                    zalriViaGPSSetupFormToOpen = new SummaryForm(zalriViaProjectValues);
                    break;
                case PossibleForms.EnterCoordinateForm_1_X:
                    // Unlike the wizard coordinate steps, each edit step passes a TextBoxFocus
                    // value. This focuses the box for the axis picked in the summary list.
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Profile.FirstPoint.X.ToString(), gps_Profile.FirstPoint.Y.ToString(), gps_Profile.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Y:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Profile.FirstPoint.X.ToString(), gps_Profile.FirstPoint.Y.ToString(), gps_Profile.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Profile.FirstPoint.X.ToString(), gps_Profile.FirstPoint.Y.ToString(), gps_Profile.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_X:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Profile.SecondCoordinate.X.ToString(), gps_Profile.SecondCoordinate.Y.ToString(), gps_Profile.SecondCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Profile.SecondCoordinate.X.ToString(), gps_Profile.SecondCoordinate.Y.ToString(), gps_Profile.SecondCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Profile.SecondCoordinate.X.ToString(), gps_Profile.SecondCoordinate.Y.ToString(), gps_Profile.SecondCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterProfileDirection:
                    // Edit steps prefill the stored value as a string formatted by
                    // ReturnStringWithRightAmountOfDesimals with 3 as the count.
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Profile.Direction.ToString(), 3), true);
                    break;
                case PossibleForms.ProfileHeightProfileBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Profile.HeightToBottom.ToString(), 3), false);
                    break;
                case PossibleForms.EnterAddLength:
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Profile.fMetersToAddEachEnd.ToString(), 3), false);
                    break;
                case PossibleForms.EnterProfileGrade:
                    // Grade and wall grade are prefilled through ReturnStringWithThreeDecimals
                    // rather than the helper used for the other values.
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Profile.Grade.ToString()), false);
                    break;
                case PossibleForms.EnterProfileSideGrade:
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Profile.WallGrade.ToString()), false);
                    break;
                // The profile is written only on a forward move, so stepping back onto this step
                // saves nothing. The form then opens the project's settings using the return
                // targets held in the project values.
                case PossibleForms.EnterProject:
                    if(bForward)
                        StoreValuesToDisk();
                    zalriViaGPSSetupFormToOpen = new EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);
                    break;
            }

            // Showing the form and closing the old one are left to GoToRightWindow, which also
            // decides whether a chosen-item notice comes first.
            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, zalriViaGPSSetupFormToOpen);
        }

        /// <summary>
        /// Builds the new-project summary with a header of the digging mode text followed by the
        /// profile mode text. The rows are filled according to the vector setup. An unknown setup
        /// replaces the box with one that has no header and no rows.
        /// </summary>
        internal override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming) 
        {
            string sTopText = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sTopText, "", mainMenuForm);
            switch (gps_Profile.typeOfVectorSetup)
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
            // Restores the last row the user edited. The row count depends on the setup: nine rows
            // for two points, eight for point, direction and grade.
            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
        }

        /// <summary>
        /// Builds the same rows for an existing project, with the profile mode text and the project
        /// name as header. This switch has no default, so an unknown setup leaves a box with the
        /// header and no rows.
        /// </summary>
        internal override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            string sTopText = mainMenuForm.allTextStrings.Digging_ModeProfile + " " + zalriViaProjectValues.sProjectName;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sTopText, "", mainMenuForm);
            switch (gps_Profile.typeOfVectorSetup)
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
        /// Adds label/value pairs: an AddItem call is followed by AddItemSecondColum for the same
        /// row. This order of rows defines the indices mapped in GoToRightForm(int, ...), so
        /// adding, removing or reordering a row here must be matched there.
        /// </summary>
        void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            // X is labelled as north and Y as east. Each coordinate is shown through
            // ConvertLengthToString with the length unit appended.
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            // Grade is formatted with ConvertAngleToString but given a percent suffix. Heading and
            // wall grade further down get a degree suffix.
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Profile.Grade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Profile.Direction) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Profile.WallGrade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        /// <summary>
        /// Adds the rows for a two-point profile: six coordinate rows, then wall grade, height to
        /// bottom and added length. These are rows 0 to 8 in GoToRightForm(int, ...). There is no
        /// grade or heading row here.
        /// </summary>
        void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            // Second-point rows use the same north, east and Z labelling as the first point, under
            // the second-coordinate label.
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.SecondCoordinate.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.SecondCoordinate.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.SecondCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Profile.WallGrade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Profile.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        /// <summary>
        /// Shows the next form by one of two paths. With a notice, a TellThingsHaveBeenChosenForm
        /// receives both the old and the new form and the chosen text, and this method closes
        /// neither of them. Without a notice, the new form is made visible and activated first, and
        /// the old form is then disposed.
        /// </summary>
        static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            if (bSendThingsChosen)
            {
                // The notice form takes its main menu and its "choose" label from the form being
                // left.
                new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose,
                    zalriViaGPSSetupFormToOpen,
                    zalriViaGPSSetupFormToClose.mainMenuForm,
                    sChosenText,
                    zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose)
                { Visible = true }.Activate();
            }
            else
            {
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }


        /// <summary>
        /// Runs only the forward or only the backward table, depending on the direction of the
        /// move.
        /// </summary>
        void SetRightWindowToGoToEnum(bool bForward)
        {
            if (bForward)
                SetUpForwardWindowToGoTO();
            else
                SetUpBackWardWindowToGoTO();
        }

        /// <summary>
        /// Forward table. With two typed points the order is ChooseTypeOfWork, Name,
        /// ChooseVectorSetup, ChooseHowToGetCoordinate_1, CoordinateForm_1,
        /// ChooseHowToGetCoordinate_2, CoordinateForm_2, ProfileSideGrade,
        /// ProfileHeightProfileBottom, Summary. A bucket point replaces its CoordinateForm with
        /// Use_BucketForm followed by DiggingHeightForm. With point, direction and grade, the step
        /// after the first point is ProfileGrade, then ProfileDirection, then ProfileSideGrade.
        /// </summary>
        void SetUpForwardWindowToGoTO()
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
                    // This inner switch has no default, so a way of choosing that is neither
                    // Bucket nor Type leaves the step unchanged and its form is rebuilt.
                    switch (gps_Profile.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.CoordinateForm_1;
                            break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.DiggingHeightForm_1;
                    break;
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.DiggingHeightForm_1:
                    // A setup type other than the two listed also leaves the step unchanged.
                    switch (gps_Profile.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            formToGoToEnum = PossibleForms.ProfileGrade;
                            break;
                        default:
                            break;
                    }
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    switch (gps_Profile.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.CoordinateForm_2;
                            break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_2:
                    formToGoToEnum = PossibleForms.DiggingHeightForm_2;
                    break;
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.DiggingHeightForm_2:
                         // From the second point, the next step is ProfileSideGrade whether the
                         // point came from the bucket or was typed.
                         formToGoToEnum = PossibleForms.ProfileSideGrade;
                    break;
                case PossibleForms.ProfileGrade:
                    formToGoToEnum = PossibleForms.ProfileDirection;
                    break;
                case PossibleForms.ProfileDirection:
                    formToGoToEnum = PossibleForms.ProfileSideGrade;
                    break;
                case PossibleForms.ProfileSideGrade:
                    formToGoToEnum = PossibleForms.ProfileHeightProfileBottom;
                    break;
                case PossibleForms.ProfileHeightProfileBottom:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                // Any step not listed above, including Summary and every Enter* edit step, moves
                // forward to Summary. In edit mode GoToRightForm then turns that into
                // EnterProject.
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                    
            }
        }

        /// <summary>
        /// Draws the illustration for the current step. For most steps bPluss picks between the
        /// positive and negative picture. The direction steps draw one picture regardless of sign,
        /// and steps not listed draw nothing.
        /// </summary>
        internal override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (formToGoToEnum)
			{
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.EnterProfileSideGrade:
					// The side-grade pictures use DrawCalculatorPicture, while every other case
					// below uses DrawPlussMinusCalculatorPicture.
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Profile_PosAngle_Illustration_340x250(), gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Profile_NegAngle_Illustration_340x250(), gIncoming);
						break;
				case PossibleForms.DiggingHeightForm_1:
				case PossibleForms.DiggingHeightForm_2:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
					break;
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.Profile_UpperVertDist_Illustration_340x250(), gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.Profile_LowVertDist_Illustration_340x250(), gIncoming);
					break;
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250(), gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250(), gIncoming);
					break;
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileDirection:
					mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.TrenchDirection_640x277(), gIncoming);
					break;
            }
            
        }

        /// <summary>
        /// Returns the heading text for the current step. Steps without a case, such as Name,
        /// Summary and EnterProject, get an empty string.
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
                case PossibleForms.ProfileSideGrade:
                case PossibleForms.EnterProfileSideGrade:
                    return mainMenuForm.allTextStrings.Digging_GradeZValue;
                case PossibleForms.ProfileDirection:
                case PossibleForms.EnterProfileDirection:
                    return mainMenuForm.allTextStrings.Project_Heading;
                case PossibleForms.ProfileGrade:
                case PossibleForms.EnterProfileGrade:
                    return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
                case PossibleForms.ProfileHeightProfileBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    return mainMenuForm.allTextStrings.Digging_HeightToProfileFloor;
                case PossibleForms.EnterAddLength:
                    return mainMenuForm.allTextStrings.Digging_AddLengthEachSide;
            }
            
            return "";
        }

        /// <summary>
        /// Opens the unit-converting calculator for the current step: the plus/minus calculator for
        /// lengths and heights, the degree converter for wall grade and direction, and the percent
        /// converter for grade. Steps not listed open nothing.
        /// </summary>
        internal override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.ProfileHeightProfileBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                case PossibleForms.EnterAddLength:
                    new PlussMinusCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth){ Visible = true}.Activate();
                    break;
                case PossibleForms.ProfileSideGrade:
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileSideGrade:
				case PossibleForms.EnterProfileDirection:
                    new ConvertToDegreesCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false,  ConvertToDegreesCalculatorForm.TypeOfValue.Direction){Visible = true}.Activate();
                    break;
                case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
                    new ConvertToPercentCalculator(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ){ Visible = true}.Activate();
                    break;
            }
        }

        /// <summary>
        /// Delegates entirely to the shared string helpers for the current machine mode. The result
        /// does not depend on the current step.
        /// </summary>
        internal override string GetRightTracking()
        {
            return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        }

        /// <summary>
        /// Backward table, the reverse of the forward table. Where a step can be reached in more
        /// than one way, the way each point was chosen and the vector setup decide the previous
        /// step. Steps without a case, including ChooseTypeOfWork, Summary and every Enter* edit
        /// step, go back to Summary.
        /// </summary>
        void SetUpBackWardWindowToGoTO()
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
                    switch (gps_Profile.wayToChooseFirstPoint)
                    {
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
                    // Going back from the second-point choice returns to the last screen of the
                    // first point. That is the bucket's digging height or the typed coordinate,
                    // depending on how the first point was chosen.
                    switch (gps_Profile.wayToChooseFirstPoint)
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
                    switch (gps_Profile.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                        case WayToChoosePoint.Type:
                                formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                    }
                    break;
                case PossibleForms.ProfileSideGrade:
					// Going back from the side grade depends on the setup. For two points it
					// returns to the last screen of the second point; for point, direction and
					// grade it returns to ProfileDirection.
					switch (gps_Profile.typeOfVectorSetup)
					{
						case TypeOfVectorSetup.TwoPoints:
							switch (gps_Profile.wayTooChooseSecondPoint)
							{
								case WayToChoosePoint.Bucket:
									formToGoToEnum = PossibleForms.DiggingHeightForm_2;
									break;
								case WayToChoosePoint.Type:
									formToGoToEnum = PossibleForms.CoordinateForm_2;
									break;
							}
							break;
						case TypeOfVectorSetup.Point_Direction_AndGrade:
							formToGoToEnum = PossibleForms.ProfileDirection;
							break;
					}
                    break;
                    // From direction, going back returns to grade, the reverse of the forward step
                    // from grade to direction.
                    case PossibleForms.ProfileDirection:
                    formToGoToEnum = PossibleForms.ProfileGrade;
                    break;
                case PossibleForms.ProfileGrade:
                    formToGoToEnum = PossibleForms.CoordinateForm_1;
                    break;
                case PossibleForms.ProfileHeightProfileBottom:
                    formToGoToEnum = PossibleForms.ProfileSideGrade;
                    break;
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// Stores a calculator value in the field owned by the current step; on any other step the
        /// value is ignored. Angles, grade and lengths are narrowed to float first. The two digging
        /// heights use the full double and adjust the Z of their point.
        /// </summary>
        internal override void TemporarySetRightValue(double ValueIncoming)
        {
			// Convert.ToSingle keeps only about seven significant digits, so a long value may not
			// read back exactly as entered.
			float fTempValue = Convert.ToSingle(ValueIncoming);
			switch (formToGoToEnum)
			{
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileDirection:
					gps_Profile.Direction = fTempValue;
					break;
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					gps_Profile.Grade = fTempValue;
					break;
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.EnterProfileSideGrade:
					gps_Profile.WallGrade = fTempValue;
					break;
				// The bucket height is subtracted from the Z the point was last set with, so
				// calling this twice for the same step subtracts it once. For example, Z 10.0
				// with a height of 1.5 becomes 8.5.
				case PossibleForms.DiggingHeightForm_1:
					gps_Profile.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
					break;
				case PossibleForms.DiggingHeightForm_2:
					gps_Profile.SecondCoordinate.Z = dBaseZ_2 - ValueIncoming;
					break;
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
					gps_Profile.HeightToBottom = fTempValue;
					break;
				case PossibleForms.EnterAddLength:
					gps_Profile.fMetersToAddEachEnd = fTempValue;
					break;
			}
        }

        /// <summary>
        /// Stores how a point will be chosen, either bucket or typed. The current step decides
        /// whether it applies to the first or the second point. This value later steers both the
        /// forward and the backward tables.
        /// </summary>
        internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    gps_Profile.wayToChooseFirstPoint = ValueIncoming;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    gps_Profile.wayTooChooseSecondPoint = ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// Stores the setup type on whatever step is current. It decides the rows and the edit
        /// mapping, and whether the second point or grade and direction are asked for.
        /// </summary>
        internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            gps_Profile.typeOfVectorSetup = ValueIncoming;
        }

        /// <summary>
        /// Stores a whole point from the bucket, a coordinate step or an edit step. The base Z is
        /// reset at the same time, so a later digging height is subtracted from this new Z and not
        /// from an older adjusted value.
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
                    gps_Profile.FirstPoint = ValueIncoming;
                    dBaseZ_1 = ValueIncoming.Z;
                    break;
                case PossibleForms.Use_BucketForm_2:
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    gps_Profile.SecondCoordinate = ValueIncoming;
                    dBaseZ_2 = ValueIncoming.Z;
                    break;
            }
        }


        /// <summary>
        /// Saves a new project, but only when the current step is Summary; on any other step it
        /// returns false and writes nothing. An existing project name opens an error form and
        /// returns false. Otherwise the project is created first, and the digging mode and profile
        /// record are written to it afterwards. Both of those writes are addressed by the project
        /// name that the creation step set up.
        /// </summary>
        internal override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Summary:
                    // The name check runs before anything is written, so a duplicate name leaves
                    // the existing project untouched.
                    if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                    {
                        new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                        return false;
                    }
                    else
                    {
                        // The project is created with the first point and the current time, and
                        // the record is marked as made in this program.
                        mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName, zalriViaProjectValues.diggingModes_ZalriViaGPS, gps_Profile.FirstPoint, mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
                        mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.Profile);
                        mainMenuForm.zalriViaProjectSettingsIO.WriteProfileStruct(zalriViaProjectValues.sProjectName, gps_Profile, mainMenuForm);
                        return true;
                    }
            }
			return false;
        }

         /// <summary>
         /// Overwrites the profile record of the existing project under its current name and
         /// returns whatever result the writer reports. InitializeWindowToGoTo calls it on a
         /// forward move into EnterProject.
         /// </summary>
         internal bool StoreValuesToDisk()
        {

                        return mainMenuForm.zalriViaProjectSettingsIO.WriteProfileStruct(zalriViaProjectValues.sProjectName, gps_Profile, mainMenuForm);
           


            
        }
    }
}
