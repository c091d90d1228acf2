/*
 * Runs a step-by-step wizard that defines a single-grade digging reference, either from two 3D
 * points or from one point plus a grade and a heading. One enum field holds the current step.
 * GoToRightForm moves that step forward or back and then builds and shows the form for it. The
 * TemporarySetRightValue overloads write each entered value into a SingleGradeStruct, choosing the
 * target field by that same step. The calculator, picture, text and summary-list methods also read
 * the step to decide what to show, so values must be set while the matching step is current. At
 * the end the struct is written to project storage along with a reference-line background map, and
 * the main form rebuilds its map.
 */
using System;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ProjectsMenu;
using IxraVo;
using IxraVo.Vector;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.LanguageTextStrings;
using CalriLio;
using ZalriVia.MainMenu.MenuItems;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// One instance serves one pass through the wizard, because every choice and value entered so
    /// far lives only in its fields until a StoreValuesToDisk call writes them out.
    /// </summary>
    class SingleGradeValues : NewZalriViaProjectInterface
    {

        /// <summary>
        /// The wizard steps. Names ending in _1 and _2 are the same kind of form, used for the
        /// first and the second point. Enter* steps are reached by picking a row in the summary
        /// list to edit a single value. EnterProject takes the place of Summary when an existing
        /// project is being edited.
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
            SingleGradeGrade,
            SingleGradeDirection,
            EnterCoordinateForm_1_X,
            EnterCoordinateForm_2_X,
            EnterCoordinateForm_1_Y,
            EnterCoordinateForm_2_Y,
            EnterCoordinateForm_1_Z,
            EnterCoordinateForm_2_Z,
            EnterSingleGradeGrade,
            EnterSingleGradeDirection,
            Summary,
            Name,
            EnterProject
        }

        //Things needed to be chosen to make the ZalriVia_GPS_Settings_File_And_History_File

        SingleGradeStruct singleGradeStruct;

        /// <summary>
        /// The values shared with every form built here, including the project name and the
        /// navigation targets used by EnterProject.
        /// </summary>
        ZalriViaProjectsValues zalriViaProjectValues;
        /// <summary>
        /// Taken from zalriViaProjectValues in the constructor. It gives access to text strings,
        /// calculators, drawing helpers and project storage.
        /// </summary>
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// The current step, read by every switch in the class. Because it starts at
        /// ChooseTypeOfWork, the first forward move lands on Name.
        /// </summary>
        private PossibleForms formToGoToEnum = PossibleForms.ChooseTypeOfWork;

        /// <summary>
        /// The summary row picked last. The summary lists reselect it when they are rebuilt, so the
        /// user returns to the row they just edited.
        /// </summary>
        private int iLastWindowGoneTO = 0;
        /// <summary>
        /// The Z of the first point as last set through TemporarySetRightValue(dVector3). The first
        /// digging height is subtracted from this value, not from the point's current Z.
        /// </summary>
        private double dBaseZ_1;

        /// <summary>
        /// True when an existing project is being edited. It redirects Summary to EnterProject and
        /// selects the stored struct in the constructor.
        /// </summary>
        private bool bFromEnterProject = false;
        /// <summary>
        /// Returns false only on the two digging-height steps and true on every other step.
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
        /// Resets the step to ChooseTypeOfWork in both cases. When editing, it loads the stored
        /// struct by project name; otherwise it starts from a new struct.
        /// </summary>
        internal SingleGradeValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming,
           bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;

            formToGoToEnum = PossibleForms.ChooseTypeOfWork;
            if (bFromEnterProjectIncoming)
            {
                // Reads by sProjectName, so the incoming values must already carry the name of the
                // project being edited.
                singleGradeStruct =
                    mainMenuForm.zalriViaProjectSettingsIO.ReadSingleGradeStruct(zalriViaProjectValues.sProjectName);
            }
            else
            {
                singleGradeStruct = new SingleGradeStruct();
            }

        }

        /// <summary>
        /// Moves the step first and opens the form second, so InitializeWindowToGoTo always sees
        /// the new step. When bSendThingsChosen is true, the move goes through a confirmation form
        /// that shows sChosenText.
        /// </summary>
        internal override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming,
            bool bForward,
            bool bSendThingsChosen, 
            string sChosenText)
        {
            SetRightWindowToGoToEnum(bForward);
            
            // This check runs after the move, so the EnterProject form appears where a new project
            // would show its summary. A forward move into it also saves the values.
            if ((bFromEnterProject == true) && (formToGoToEnum == PossibleForms.Summary))
            {
                formToGoToEnum = PossibleForms.EnterProject;
            }
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
        }

        /// <summary>
        /// Maps a summary-list row index to the Enter* step that edits that value, then opens it.
        /// The indices follow the order the summary rows are added in. For two points, 0 to 2 are
        /// the first point's north, east and height, and 3 to 5 are the second point's. For point,
        /// direction and grade, 3 is the grade and 4 is the heading. Example: row 4 under TwoPoints
        /// opens the second point with the Y box focused.
        /// </summary>
        internal override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            // Kept so that the summary list, when rebuilt, reselects the row edited now.
            iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();
            switch (singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    // An index without a case leaves formToGoToEnum as it was, and the form for
                    // that step is rebuilt.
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
                            formToGoToEnum = PossibleForms.EnterSingleGradeGrade;
                            break;
                        case 4:
                            formToGoToEnum = PossibleForms.EnterSingleGradeDirection;
                            break;
                    }
                    break;
            }

            // Passing bForward as false means nothing is saved on this path, and passing
            // bSendThingsChosen as false skips the confirmation form.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
        }

        /// <summary>
        /// Picks the calculator from the step: plus/minus meters for digging height, plus/minus
        /// percent for grade, plus/minus angle for heading, and plain meters for every other step,
        /// coordinates included.
        /// </summary>
        internal override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
        {

            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    return mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
                default:
                    return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
        }


        internal override ErrorState IsValueOk(string sCalculatorText)
        {
            try
            {
                double dTest = Convert.ToDouble(sCalculatorText);
                return ErrorState.OK;
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }
        }

        /// <summary>
        /// Validates a whole coordinate. A parse failure inside TodVector3 is caught and reported
        /// as CouldNotConvertToNumber, and any step without a case below only needs to parse.
        /// </summary>
        internal ErrorState IsValueOk(string sCalculatorText_X,
            string sCalculatorText_Y,
            string sCalculatorText_Z)
        {
            try
            {
                dVector3 dVector3Test = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);

                switch (formToGoToEnum)
                {
                    // On second-point steps, a point equal to the first in all three axes is
                    // rejected. So is one farther than 10000 by DistanceFromXY. Example: a first
                    // point of (0, 0, 5) and a second of (6000, 9000, 5) are about 10817 apart,
                    // which gives DistanceTooLong.
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:
                        if ((singleGradeStruct.FirstPoint.X == dVector3Test.X &&
                            singleGradeStruct.FirstPoint.Y == dVector3Test.Y &&
                            singleGradeStruct.FirstPoint.Z == dVector3Test.Z))
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        if (dVector3.DistanceFromXY(dVector3Test, singleGradeStruct.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        return ErrorState.OK;
                    // On the Enter* first-point steps, a value equal to the stored second
                    // coordinate in all three axes is rejected.
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:

                        if ((singleGradeStruct.SecondCoordinate.X == dVector3Test.X &&
                            singleGradeStruct.SecondCoordinate.Y == dVector3Test.Y &&
                            singleGradeStruct.SecondCoordinate.Z == dVector3Test.Z))
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        if (dVector3.DistanceFromXY(dVector3Test, singleGradeStruct.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        return ErrorState.OK;

                    // CoordinateForm_1 falls here as well, so a typed first point is only checked
                    // for parsing.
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
        /// Builds the form for the step already set in formToGoToEnum, then hands it to
        /// GoToRightWindow. Forms that edit stored values are prefilled from singleGradeStruct.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming,
            bool bForward,
            bool bSendThingsChosen,
            string sChosenText)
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
                // The coordinate is passed as three strings made with Convert.ToString, so the
                // form shows the point's current double values unrounded.
                case PossibleForms.CoordinateForm_1:
                    zalriViaGPSSetupFormToOpen =
                        new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        Convert.ToString(singleGradeStruct.FirstPoint.X),
                        Convert.ToString(singleGradeStruct.FirstPoint.Y),
                        Convert.ToString(singleGradeStruct.FirstPoint.Z),
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.CoordinateForm_2:
                    zalriViaGPSSetupFormToOpen =
                        new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                        Convert.ToString(singleGradeStruct.SecondCoordinate.X),
                        Convert.ToString(singleGradeStruct.SecondCoordinate.Y),
                        Convert.ToString(singleGradeStruct.SecondCoordinate.Z),
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    zalriViaGPSSetupFormToOpen = new UseBucketForm(zalriViaProjectValues);
                    break;
                // These steps open the calculator form with no prefilled value. The flag is true
                // for digging height and heading and false for grade.
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.SingleGradeDirection:
                    zalriViaGPSSetupFormToOpen =
                        new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
                    break;
                case PossibleForms.SingleGradeGrade:
                    zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;
                case PossibleForms.Summary:
                    zalriViaGPSSetupFormToOpen = new SummaryForm(zalriViaProjectValues);
                    break;

                // Same as CoordinateForm_1, but with one text box focused. This way the axis
                // chosen in the summary row is the one the cursor lands on.
                case PossibleForms.EnterCoordinateForm_1_X:
                    zalriViaGPSSetupFormToOpen =
                       new CoordinateForm(mainMenuForm,
                       zalriViaProjectValues,
                       Convert.ToString(singleGradeStruct.FirstPoint.X),
                       Convert.ToString(singleGradeStruct.FirstPoint.Y),
                       Convert.ToString(singleGradeStruct.FirstPoint.Z),
                       CoordinateCalculatorForm.TextBoxFocus.XTextBox,
                       CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;

                case PossibleForms.EnterCoordinateForm_1_Y:
                    zalriViaGPSSetupFormToOpen =
                        new CoordinateForm(mainMenuForm,
                        zalriViaProjectValues,
                        Convert.ToString(singleGradeStruct.FirstPoint.X),
                         Convert.ToString(singleGradeStruct.FirstPoint.Y),
                         Convert.ToString(singleGradeStruct.FirstPoint.Z),
                         CoordinateCalculatorForm.TextBoxFocus.YTextBox,
                         CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    zalriViaGPSSetupFormToOpen =
                         new CoordinateForm(mainMenuForm,
                         zalriViaProjectValues,
                         Convert.ToString(singleGradeStruct.FirstPoint.X),
                         Convert.ToString(singleGradeStruct.FirstPoint.Y),
                         Convert.ToString(singleGradeStruct.FirstPoint.Z),
                         CoordinateCalculatorForm.TextBoxFocus.ZTextBox,
                         CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_X:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm,
                        zalriViaProjectValues,
                         Convert.ToString(singleGradeStruct.SecondCoordinate.X),
                         Convert.ToString(singleGradeStruct.SecondCoordinate.Y),
                         Convert.ToString(singleGradeStruct.SecondCoordinate.Z),
                         CoordinateCalculatorForm.TextBoxFocus.XTextBox,
                         CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);

                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    zalriViaGPSSetupFormToOpen =
                         new CoordinateForm(mainMenuForm,
                         zalriViaProjectValues,
                         Convert.ToString(singleGradeStruct.SecondCoordinate.X),
                         Convert.ToString(singleGradeStruct.SecondCoordinate.Y),
                         Convert.ToString(singleGradeStruct.SecondCoordinate.Z),
                         CoordinateCalculatorForm.TextBoxFocus.YTextBox,
                         CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm,
                        zalriViaProjectValues,
                        Convert.ToString(singleGradeStruct.SecondCoordinate.X),
                         Convert.ToString(singleGradeStruct.SecondCoordinate.Y),
                         Convert.ToString(singleGradeStruct.SecondCoordinate.Z),
                         CoordinateCalculatorForm.TextBoxFocus.ZTextBox,
                         CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                // The current heading is shown rounded to three decimals. The grade below is
                // handled the same way through ReturnStringWithThreeDecimals.
                case PossibleForms.EnterSingleGradeDirection:
                    zalriViaGPSSetupFormToOpen =
                         new AnyTypeOfCalculatorForm(zalriViaProjectValues,
					     UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(singleGradeStruct.Direction.ToString(),3),
                         true);
                    break;
                case PossibleForms.EnterSingleGradeGrade:
                    zalriViaGPSSetupFormToOpen =
                         new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                         UsefulStringMethods.ReturnStringWithThreeDecimals(singleGradeStruct.Grade.ToString()),
                         false);

                    break;
                // Saves only on a forward move, so stepping back into this step leaves the disk
                // unchanged. The project form then opens with the back and return targets held by
                // zalriViaProjectValues.
                case PossibleForms.EnterProject:
                    if (bForward)
                    {
                        StoreValuesToDisk();
                    }
                    zalriViaGPSSetupFormToOpen =
                    new EnterMadeInZalriViaProjectsForm(mainMenuForm,
                    zalriViaProjectValues.toGoToWhenBackPushed,
                    zalriViaProjectValues.sProjectName,
                    zalriViaProjectValues.toReturnTo);


                    break;
            }
            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, zalriViaGPSSetupFormToOpen);
        }


        /// <summary>
        /// Builds the summary for a new project, titled with the mode strings. The rows depend on
        /// the setup type, and an unrecognised type replaces the list with an untitled empty one.
        /// </summary>
        internal override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            string sTitle = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
            
            summaryListBoxToReturn =
                new TwoColumnListBox(zalriViaFormIncoming, sTitle,"" ,mainMenuForm);
            switch (singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    GetTwoPointsSummayListBox(summaryListBoxToReturn,zalriViaFormIncoming); 
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn,zalriViaFormIncoming); 
                    break;
                default:
                   summaryListBoxToReturn =
                       new TwoColumnListBox(zalriViaFormIncoming, "","" , mainMenuForm);
                break;
            }
            // Set after the rows are added, so the list opens on the row edited last. That is row
            // 0 before any row has been picked.
            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
        }


        /// <summary>
        /// Hides the calculator on the two heading steps and shows it on every other step.
        /// </summary>
        internal bool GetCalcVisible()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    return false;
                default: return true;
            }
        }
       
        /// <summary>
        /// Same rows as the new-project summary, but titled with the mode and the project name.
        /// With no default branch, an unrecognised setup type leaves the titled list with no rows.
        /// </summary>
        internal override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            string sTitle = mainMenuForm.allTextStrings.Digging_ModeSingleGrade + " " + zalriViaProjectValues.sProjectName;

            summaryListBoxToReturn =
                new TwoColumnListBox(zalriViaFormIncoming, sTitle,"", mainMenuForm);

            switch (singleGradeStruct.typeOfVectorSetup)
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
        /// Adds five rows: the first point's north, east and height with the length unit, then the
        /// grade with a percent sign and the heading with a degree sign. Their order must stay in
        /// step with the indices 0 to 4 in GoToRightForm(int, ...).
        /// </summary>
        private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject
                + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.FirstPoint.X) +
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject
                + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.FirstPoint.Y)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject +
                " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.FirstPoint.Z)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);

            // The grade is formatted with ConvertAngleToString, the same call used for the
            // heading.
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(singleGradeStruct.Grade) +
			  AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(singleGradeStruct.Direction)
                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
        }

        /// <summary>
        /// Adds six rows, the first point and then the second, each as north, east and height. X is
        /// labelled north and Y east. The order must match indices 0 to 5 in GoToRightForm(int,
        /// ...).
        /// </summary>
        private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn,
            ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject
                + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.FirstPoint.X) +
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject
                + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.FirstPoint.Y)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject +
                " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.FirstPoint.Z)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject
                + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.SecondCoordinate.X)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " "
                + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.SecondCoordinate.Y)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " +
                mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(singleGradeStruct.SecondCoordinate.Z)
                + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        /// <summary>
        /// With bSendThingsChosen true, it shows a confirmation form that receives both the old and
        /// the new form, and the old form is not closed here. Otherwise the new form is shown
        /// before the old one is disposed, so one form stays visible throughout.
        /// </summary>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose,
                bool bSendThingsChosen, string sChosenText,
                ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            if (bSendThingsChosen)
            {
                // The cast to ZalriViaForm throws InvalidCastException if the built
                // ProjectSetupForm is not one.
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose,
                (ZalriViaForm)zalriViaGPSSetupFormToOpen,
                        zalriViaGPSSetupFormToClose.mainMenuForm,
                    sChosenText,
                    zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
            else
            {
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }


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
        /// Forward order for two typed points: ChooseTypeOfWork, Name, ChooseVectorSetup,
        /// ChooseHowToGetCoordinate_1, CoordinateForm_1, ChooseHowToGetCoordinate_2,
        /// CoordinateForm_2, Summary. A bucket choice puts Use_BucketForm and DiggingHeightForm in
        /// place of the coordinate form. Point, direction and grade goes from the first point to
        /// SingleGradeGrade, then SingleGradeDirection, then Summary.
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
                    switch (singleGradeStruct.wayToChooseFirstPoint)
                    {
                        // A File choice leaves the step unchanged, so the same choice form is
                        // built again.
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
                    // The setup type chosen at ChooseVectorSetup decides the branch. A value
                    // matching neither case leaves the step unchanged.
                    switch (singleGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            formToGoToEnum = PossibleForms.SingleGradeGrade;
                            break;
                    }
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    switch (singleGradeStruct.wayTooChooseSecondPoint)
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
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.DiggingHeightForm_2:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                case PossibleForms.SingleGradeGrade:
                    formToGoToEnum = PossibleForms.SingleGradeDirection;
                    break;
                case PossibleForms.SingleGradeDirection:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
                // Every step without a case, including all Enter* edits, moves on to Summary.
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// Draws the picture for the current step and nothing on other steps. On digging height,
        /// bPluss picks between the depth and height illustrations. Grade and heading pass
        /// Grade/100, turning percent into a ratio, so 5 percent draws as 0.05. The heading step
        /// also draws the XY axes.
        /// </summary>
        internal override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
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
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming,
                        singleGradeStruct.Grade/100,
                        ZalriVia.GraphicClasses.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.
                        PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    
                    break;
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming,
                        singleGradeStruct.Grade/100,
                        singleGradeStruct.Direction,
                        ZalriVia.GraphicClasses.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.
                        PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));

                    mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming,
                        ZalriVia.GraphicClasses.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.
                        PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    break;
            }
        }

        /// <summary>
        /// Returns the prompt text for the step, or an empty string for steps such as Name, Summary
        /// and the choice forms without a case.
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
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    return mainMenuForm.allTextStrings.Project_Heading;
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Opens a calculator form for digging height, heading or grade, passing the given
        /// calculator along. Coordinate steps and all other steps open nothing.
        /// </summary>
        internal override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming,
            Calculator calculatorIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    PlussMinusCalculatorForm plussMinusCalculatorForm =
                         new PlussMinusCalculatorForm(
                         mainMenuForm, zalriViaFormIncoming,
                         calculatorIncoming ,
                          true,
                          PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
                    plussMinusCalculatorForm.Visible = true;
                    plussMinusCalculatorForm.Activate();
                    break;
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    ConvertToDegreesCalculatorForm convertToDegreesCalculatorForm =
                         new ConvertToDegreesCalculatorForm(
                         mainMenuForm, zalriViaFormIncoming,
                         calculatorIncoming,
                          false,
                          ConvertToDegreesCalculatorForm.TypeOfValue.Direction);
                    convertToDegreesCalculatorForm.Visible = true;
                    convertToDegreesCalculatorForm.Activate();
                    break;
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    ConvertToPercentCalculator convertToPercentCalculator =
                        new ConvertToPercentCalculator(mainMenuForm, zalriViaFormIncoming,
                        calculatorIncoming,
                         false,
                        ConvertToPercentCalculator.TypeOfValue.SlopeZ);
                    convertToPercentCalculator.Visible = true;
                    convertToPercentCalculator.Activate();
                    break;
            }
        }


        /// <summary>
        /// Shows the current machine mode text from the shared string helpers, the same on every
        /// step.
        /// </summary>
        internal override String GetRightTracking()
        {
            return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        }
        

        /// <summary>
        /// Backward order. It mostly mirrors the forward order. The first-point choice decides
        /// where ChooseHowToGetCoordinate_2 returns to, and SingleGradeGrade returns to
        /// CoordinateForm_1 whatever the way of choosing. Steps without a case, including Summary
        /// and the Enter* steps, go to Summary.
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
                    switch (singleGradeStruct.wayToChooseFirstPoint)
                    {
                        // A File choice leaves the step unchanged here, as in the forward
                        // direction.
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
                    switch (singleGradeStruct.wayToChooseFirstPoint)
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
                    switch (singleGradeStruct.wayTooChooseSecondPoint)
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
                case PossibleForms.SingleGradeDirection:
                    formToGoToEnum = PossibleForms.SingleGradeGrade;
                    break;
                case PossibleForms.SingleGradeGrade:
                    formToGoToEnum = PossibleForms.CoordinateForm_1;
                    break;
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// Stores a calculator value according to the step. Heading and grade are kept as float, so
        /// they hold about seven significant digits, while heights keep the full double.
        /// </summary>
        internal override void TemporarySetRightValue(double ValueIncoming)
        {
            float fValueHere = Convert.ToSingle(ValueIncoming);

            switch (formToGoToEnum)
            {
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    singleGradeStruct.Direction = fValueHere;
                    break;
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    singleGradeStruct.Grade = fValueHere;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    // The bucket tip position is stored first, then the digging height typed here
                    // is subtracted from its Z, so a positive value lowers the reference point.
                    // Example: tip Z 12.50 and a value of 0.80 give 11.70. Each visit subtracts
                    // from the Z the point was last set with, so the result builds on the
                    // original tip height rather than on the earlier value.
                    singleGradeStruct.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
                    break;
                // Subtracts from the second point's current Z. Example: Z 8.00 and a value of 0.30
                // give 7.70.
                case PossibleForms.DiggingHeightForm_2:
                    singleGradeStruct.SecondCoordinate.Z = singleGradeStruct.SecondCoordinate.Z - ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// Records how a point will be obtained. The step tells whether the choice belongs to the
        /// first or the second point, and other steps ignore the value.
        /// </summary>
        internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    singleGradeStruct.wayToChooseFirstPoint = ValueIncoming;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    singleGradeStruct.wayTooChooseSecondPoint = ValueIncoming;
                    break;
            }
        }
        /// <summary>
        /// Stored whatever the step is. Navigation, the summary rows and saving all branch on this
        /// value afterwards.
        /// </summary>
        internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            singleGradeStruct.typeOfVectorSetup = ValueIncoming;
        }

        /// <summary>
        /// Replaces the whole point for the current step. First-point steps also record dBaseZ_1,
        /// so a digging height entered later is taken from this Z.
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
                    singleGradeStruct.FirstPoint = ValueIncoming;
                    dBaseZ_1 = ValueIncoming.Z;
                    break;
                case PossibleForms.Use_BucketForm_2:
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    singleGradeStruct.SecondCoordinate = ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// Acts only at Summary; every other step returns false without writing. If the name
        /// already exists, it shows an error and returns false. Otherwise it creates the project,
        /// writes the mode and the struct, then builds and stores the reference line and rebuilds
        /// the main map.
        /// </summary>
        internal override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Summary:
                    if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                    {
                        GeneralErrorForm generalErrorForm =
                            new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists);
                        generalErrorForm.Visible = true;
                         generalErrorForm.Activate();
                        return false;
                    }
                    else
                    {
                        mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(
                            zalriViaProjectValues.sProjectName,
                            zalriViaProjectValues.diggingModes_ZalriViaGPS,
                            singleGradeStruct.FirstPoint,
                            mainMenuForm,
                            false,
                            SourceOfProjectFile.MadeInZalriVia, 0,
                            DateTime.Now);

                       mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName,
                            DiggingModes_ZalriViaGPS.SingleGrade);
                       mainMenuForm.zalriViaProjectSettingsIO.WriteSingleGradeStruct(zalriViaProjectValues.sProjectName,
                            singleGradeStruct, mainMenuForm);

                        // The reference line is a background map named by the Digging_Refline
                        // string. Its first end is the first point.
                        ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct =
                            new ZalriViaBackGroundMapStruct
                            (mainMenuForm.allTextStrings.Digging_Refline, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesMadeInZalriVia);
                        zalriViaBackGroundMapStruct.AddCoordinate(singleGradeStruct.FirstPoint);
                        switch (singleGradeStruct.typeOfVectorSetup)
                        {
                            case TypeOfVectorSetup.TwoPoints:
                                zalriViaBackGroundMapStruct.AddCoordinate(singleGradeStruct.SecondCoordinate);
                                break;
                            case TypeOfVectorSetup.Point_Direction_AndGrade:
                                // The second end is computed from the first point, the grade and
                                // the direction by UsefulMathMethods, with 1000 as the last
                                // argument.
                                zalriViaBackGroundMapStruct.AddCoordinate(
                                    UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(singleGradeStruct.FirstPoint,
                                    singleGradeStruct.Grade,
                                    singleGradeStruct.Direction,
                                    1000));
                                break;
                        }

                       // The first flag is passed as true here. The other save path passes true
                       // only when no map of this name exists in the project yet.
                       mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName,
                            zalriViaBackGroundMapStruct, true, true, mainMenuForm);

                       mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(zalriViaProjectValues.sProjectName,
                            mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);

                        // Setting this flag before InstanciateZalriViaMapStruct lets the rebuild
                        // pick up the map written above.
                        mainMenuForm.bChangesMadeToBackGroundMap = true;
                        mainMenuForm.InstanciateZalriViaMapStruct();
                        return true;
                    }
                default: return false;
            }
        }
      
        /// <summary>
        /// Saves the current struct and reference line under the existing project name. It is used
        /// on a forward move into EnterProject. The returned value reflects only the struct write,
        /// not the map writes that follow.
        /// </summary>
        internal bool StoreValuesToDisk()
        {


            bool bReturnValue = mainMenuForm.zalriViaProjectSettingsIO.WriteSingleGradeStruct(zalriViaProjectValues.sProjectName,
                 singleGradeStruct, mainMenuForm);
            ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct =
                new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline,
                ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesMadeInZalriVia);
            zalriViaBackGroundMapStruct.AddCoordinate(singleGradeStruct.FirstPoint);
            switch (singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    zalriViaBackGroundMapStruct.AddCoordinate(singleGradeStruct.SecondCoordinate);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    zalriViaBackGroundMapStruct.AddCoordinate(
                        UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(singleGradeStruct.FirstPoint,
                        singleGradeStruct.Grade,
                        singleGradeStruct.Direction,
                        1000));
                    break;
            }

            // Checks the project's existing background map names for the reference-line name, to
            // choose the first flag of the write.
            if (UsefulBoolMethods.ArrayContains(mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(zalriViaProjectValues.sProjectName),
                zalriViaBackGroundMapStruct.sName))
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName,
                zalriViaBackGroundMapStruct, false, true, mainMenuForm);
            }
            else
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName,
                zalriViaBackGroundMapStruct, true, true, mainMenuForm);
            }
            

            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(zalriViaProjectValues.sProjectName,
                mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
            // Setting the flag before InstanciateZalriViaMapStruct, as in the other save path,
            // lets the rebuilt map include the line written above.
            mainMenuForm.bChangesMadeToBackGroundMap = true;
            mainMenuForm.InstanciateZalriViaMapStruct();
            return bReturnValue;
        }
    }
}
