/*
 * Drives the step-by-step setup of a dual grade digging project and holds its values until they
 * are written to the project files. A single state field, formToGoToEnum, records which setup step
 * is current. The forward and backward step methods move that state, InitializeWindowToGoTo builds
 * the form for it, and GoToRightWindow swaps that form in for the one being left. The setup forms
 * then call back into the calculator, text, picture and TemporarySetRightValue methods, which all
 * branch on the same state, so the order of calls matters: the state must be moved before the
 * values for the new step arrive. Values gather in dualGradeStruct and go to disk either when a
 * new project is created from the Summary step or when an existing project's edit is confirmed.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using IxraVo;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.LanguageTextStrings;
using ZalriVia.Properties;
using IxraVo.Vector;
using CalriLio;
using IxraVo.Vertex;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Runs the dual grade setup in one of two modes. When created for a new project it walks
    /// ChooseTypeOfWork through Summary. When created from an existing project, each value is
    /// edited from a row of the settings list box, and every step that would lead to Summary leads
    /// to EnterProject instead.
    /// </summary>
    class DualGradeValues:NewZalriViaProjectInterface
    {
        /// <summary>
        /// Values being gathered: the points, grade, direction, sideways grade, how each point is
        /// got and which vector setup is used. All the TemporarySetRightValue overloads write here,
        /// and the forms, pictures and summary rows read from here.
        /// </summary>
        DualGradeStruct dualGradeStruct;
        ZalriViaProjectsValues zalriViaProjectValues;
        MainMenuForm mainMenuForm;
        /// <summary>
        /// The current setup step. Almost every method branches on it, so it must be set before the
        /// form for that step asks for its calculator, text, picture or value.
        /// </summary>
        PossibleForms formToGoToEnum;
        /// <summary>
        /// Row of the settings list box that was last opened for editing. Both list box builders
        /// select this row again, so the user comes back to the row they left.
        /// </summary>
        int iLastWindowGoneTO = 0;
        /// <summary>
        /// Z of the first point as it was last set by TemporarySetRightValue(dVector3). Each
        /// digging height is subtracted from this base, not from the current Z, so entering a
        /// height a second time replaces the earlier one instead of adding to it.
        /// </summary>
        double dBaseZ_1;
        double dBaseZ_2;
        /// <summary>
        /// True when editing an existing project. GoToRightForm then replaces Summary with
        /// EnterProject, and the struct is read from disk rather than started new.
        /// </summary>
        bool bFromEnterProject;

        /// <summary>
        /// Returns false only while a digging height step is current; every other step gives true.
        /// It branches on the same state as the plus-minus calculator chosen in GetRightCalculator
        /// for those two steps.
        /// </summary>
        internal bool UpdateValuesCalculator()
        { 
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The wizard always starts at ChooseTypeOfWork, so the first forward step goes to Name.
        /// Both the project values and the main menu form it refers to are kept for the life of
        /// this object.
        /// </summary>
        internal DualGradeValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;
            formToGoToEnum = PossibleForms.ChooseTypeOfWork;
            // For an existing project the stored struct is read by project name, so sProjectName
            // must already be set on the incoming project values. A new project starts from a
            // default struct.
            if (bFromEnterProjectIncoming)
            {
                dualGradeStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadDualGradeStruct(zalriViaProjectValues.sProjectName);
            }
            else
            {
                dualGradeStruct = new DualGradeStruct();
            }          
        }

        /// <summary>
        /// Moves one step forward or back, then opens the form for the new step. Changing the state
        /// before InitializeWindowToGoTo is what makes the new form match the step the user moved
        /// to.
        /// </summary>
        internal override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward,bool bSendThingsChosen,string sChosenText)
        {
            SetRightWindowToGoToEnum(bForward);
            // In edit mode the Enter* steps fall to the default branch of both step methods and
            // become Summary, so this swap sends every edit, forward or back, to EnterProject.
            // Only the forward case then writes to disk.
            if (bFromEnterProject && formToGoToEnum == PossibleForms.Summary)
            {
                formToGoToEnum = PossibleForms.EnterProject;
            }
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward,bSendThingsChosen,sChosenText);
        }

        /// <summary>
        /// Opens the edit form for one row of the settings list box. The index matches the order in
        /// which the two summary row builders add their rows, so changing that order means changing
        /// these mappings too.
        /// </summary>
        internal override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            // Stored before the switch so the list box reselects this row when the user returns,
            // even if the index has no mapping.
            iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm projectSetupFormShowing = new ProjectSetupForm(); 
            // An index with no mapping for the current setup, such as 6 for
            // Point_Direction_AndGrade, leaves the state as it was, and the form for that earlier
            // state is opened.
            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    // Two points give seven rows: north, east and Z of the first point (0 to 2),
                    // the same for the second point (3 to 5), and the sideways grade (6).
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
                            formToGoToEnum = PossibleForms.EnterGradeSideways;
                            break;
                    }
                    break;
                // Point, direction and grade gives six rows: north, east and Z of the first point
                // (0 to 2), then grade (3), heading (4) and sideways grade (5).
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
            // Passes bForward as false, so even if the state were EnterProject nothing would be
            // written to disk from here.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false,false,"");
        }

        /// <summary>
        /// Picks the kind of calculator for the current step: signed metres for digging heights,
        /// signed percent for the two grades, signed angle for the direction, and plain metres for
        /// every other step, coordinates included.
        /// </summary>
        internal override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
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
        /// Checks only that the text parses as a double. The switch has just a default branch, so
        /// any number is accepted for every step.
        /// </summary>
        internal override ErrorState IsValueOk(string sCalculatorText)
        {
            try
            {
                Convert.ToDouble(sCalculatorText);
                switch (formToGoToEnum)
                {                   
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
        /// Checks three coordinate texts for the step being edited. Any exception while converting
        /// or checking is reported as CouldNotConvertToNumber.
        /// </summary>
        internal ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            try
            {
                dVector3 dVector3Incoming = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                switch (formToGoToEnum)
                {
                    // For the second point, the new point may not equal the stored first point in
                    // all three axes, and its distance from the first point as reported by
                    // DistanceFromXY may not be more than 10000.
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:
                        // The comparison is exact on doubles, so a point that differs from the
                        // other one by any amount, however small, counts as different.
                        if (dualGradeStruct.FirstPoint.X == dVector3Incoming.X && dualGradeStruct.FirstPoint.Y == dVector3Incoming.Y && dualGradeStruct.FirstPoint.Z == dVector3Incoming.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        if (dVector3.DistanceFromXY(dVector3Incoming, dualGradeStruct.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        return ErrorState.OK;
                    // For the first point, equality is checked against the stored second point. On
                    // a new project the second point is still the default struct value when the
                    // first point is entered.
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:
                        if (dualGradeStruct.SecondPoint.X == dVector3Incoming.X && dualGradeStruct.SecondPoint.Y == dVector3Incoming.Y && dualGradeStruct.SecondPoint.Z == dVector3Incoming.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }
                        if (dVector3.DistanceFromXY(dVector3Incoming, dualGradeStruct.FirstPoint) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }
                        return ErrorState.OK;
                    // Every other step, including the bucket steps, accepts any three numbers.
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
        /// Builds the form for the current step and hands it to GoToRightWindow together with the
        /// form being left. Every member of PossibleForms has a case here, so the placeholder form
        /// created first is always replaced.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward,bool bSendThingsChosen,string sChosenText)
        {
            ProjectSetupForm projectSetupFormShowing = new ProjectSetupForm();
            switch (formToGoToEnum)
            {
                case PossibleForms.Name:
                    projectSetupFormShowing = new ProjectNameForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseVectorSetup:
                    projectSetupFormShowing = new ChooseVectorSetUpForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    projectSetupFormShowing = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    projectSetupFormShowing = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                    break; 
                // The plain coordinate steps fill the form with the stored point, so going back to
                // a step shows what was entered before.
                case PossibleForms.CoordinateForm_1:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(dualGradeStruct.FirstPoint.X),
                        Convert.ToString(dualGradeStruct.FirstPoint.Y), Convert.ToString(dualGradeStruct.FirstPoint.Z),
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.CoordinateForm_2:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(dualGradeStruct.SecondPoint.X),
                        Convert.ToString(dualGradeStruct.SecondPoint.Y), Convert.ToString(dualGradeStruct.SecondPoint.Z),
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    projectSetupFormShowing = new UseBucketForm(zalriViaProjectValues);
                    break;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.GradeSideways:
                case PossibleForms.TrenchGrade:
                    // The digging height and grade steps share one calculator form with false as
                    // the last argument. Only the direction step passes true, which matches
                    // GetCalcVisible returning false for the direction steps.
                    projectSetupFormShowing = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;
                case PossibleForms.TrenchDirection:
                    projectSetupFormShowing = new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
                    break;
                case PossibleForms.Summary:
                    projectSetupFormShowing = new SummaryForm(zalriViaProjectValues);
                    break;
                // Each Enter* coordinate step passes all three values of the point and differs
                // only in which text box gets focus, so editing one axis still shows the other
                // two.
                case PossibleForms.EnterCoordinateForm_1_X:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                                dualGradeStruct.FirstPoint.X.ToString(), dualGradeStruct.FirstPoint.Y.ToString(), dualGradeStruct.FirstPoint.Z.ToString(),
                                CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Y:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                                dualGradeStruct.FirstPoint.X.ToString(), dualGradeStruct.FirstPoint.Y.ToString(), dualGradeStruct.FirstPoint.Z.ToString(),
                                CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                               dualGradeStruct.FirstPoint.X.ToString(), dualGradeStruct.FirstPoint.Y.ToString(), dualGradeStruct.FirstPoint.Z.ToString(),
                               CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_X:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                                dualGradeStruct.SecondPoint.X.ToString(), dualGradeStruct.SecondPoint.Y.ToString(), dualGradeStruct.SecondPoint.Z.ToString(),
                                CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                                dualGradeStruct.SecondPoint.X.ToString(), dualGradeStruct.SecondPoint.Y.ToString(), dualGradeStruct.SecondPoint.Z.ToString(),
                                CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    projectSetupFormShowing = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
                               dualGradeStruct.SecondPoint.X.ToString(), dualGradeStruct.SecondPoint.Y.ToString(), dualGradeStruct.SecondPoint.Z.ToString(),
                               CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                // The stored direction is formatted to three decimals before it fills the
                // calculator.
                case PossibleForms.EnterTrenchDirection:
                    projectSetupFormShowing = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dualGradeStruct.Direction.ToString(), 3), true);
                    break;
                // Both grade edit steps are also shown with three decimals, and the false argument
                // matches the grade steps above.
                case PossibleForms.EnterTrenchGrade:
                    projectSetupFormShowing = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(dualGradeStruct.Grade.ToString()), false);
                    break;
                case PossibleForms.EnterGradeSideways:
                    projectSetupFormShowing = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
                        UsefulStringMethods.ReturnStringWithThreeDecimals(dualGradeStruct.GradeSideWays.ToString()), false);
                    break;
                // In edit mode this is the last step of an edit. Values are written only when the
                // user moved forward; going back opens the project screen without saving, although
                // the values already changed in memory are kept.
                case PossibleForms.EnterProject:
                    if (bForward)
                    {
                        StoreValuesToDisk();
                    }
                    // The project screen gets the back target, project name and return target held
                    // in the project values, so the flow can leave this setup.
                    projectSetupFormShowing =
                        new EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);
                    break;
            }//switch
            GoToRightWindow(zalriViaGPSSetupFormIncoming,bSendThingsChosen,sChosenText,projectSetupFormShowing);
        }

        /// <summary>
        /// Builds the summary shown at the end of a new project. The title combines two digging
        /// text strings, and the rows depend on the chosen vector setup.
        /// </summary>
        internal override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
         
            string sTitle =mainMenuForm.allTextStrings.Digging_JustMode+" "+mainMenuForm.allTextStrings.Digging_ModeTrench;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sTitle, "", mainMenuForm);
            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:                  
                    GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                // With no known vector setup the titled box is replaced by an empty box with no
                // title and no rows.
                default:
                    summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                    break;
            }
         // The out parameter is assigned on every path before this line, as C# requires, and the
         // row last opened is selected again.
         summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
         
        }//GetRightSummaryListBox

        /// <summary>
        /// Hides the calculator only on the two direction steps; every other step shows it.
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
        /// Builds the list box used to edit an existing project, titled with the dual grade mode
        /// text and the project name. Its rows are the ones GoToRightForm(int) maps back to edit
        /// steps.
        /// </summary>
        internal override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            string sTitle = mainMenuForm.allTextStrings.Digging_ModeDualGrade+" " + zalriViaProjectValues.sProjectName;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sTitle, "", mainMenuForm);
            // Unlike the summary builder, there is no default branch, so an unknown setup leaves a
            // titled box with no rows.
            switch (dualGradeStruct.typeOfVectorSetup)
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
        /// Adds six rows in a fixed order: first point north, east and Z, then grade, heading and
        /// sideways grade. GoToRightForm(int) relies on this order for indices 0 to 5.
        /// </summary>
        private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            // X of the point is shown on the north row and Y on the east row, each followed by the
            // length unit text.
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.X)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Y)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Z)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            // Grade and sideways grade are formatted with ConvertAngleToString and a percent
            // suffix; the heading gets a degree suffix.
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.Grade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.Direction) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.GradeSideWays) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);

        }

        /// <summary>
        /// Adds seven rows in a fixed order: north, east and Z of the first point, the same for the
        /// second point, then the sideways grade. GoToRightForm(int) relies on this order for
        /// indices 0 to 6.
        /// </summary>
        private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.X)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Y) +mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.FirstPoint.Z)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.SecondPoint.X)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.SecondPoint.Y)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(dualGradeStruct.SecondPoint.Z)+mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            // The sideways grade is the only grade shown for two points; the slope along the line
            // is given by the two points themselves.
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(dualGradeStruct.GradeSideWays) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
        }

        /// <summary>
        /// Swaps the form being left for the new form. Static, since it uses only its arguments.
        /// </summary>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            // When a choice was made, both forms and the chosen text go to a confirmation form,
            // and this method neither shows the new form nor closes the old one itself.
            if (bSendThingsChosen)
            {
                new TellThingsHaveBeenChosenForm(
                    zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm,
                    sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose)
                    { Visible = true }.Activate();
            }
            else
            {
                // The new form is shown and activated before the old one is closed, so there is
                // always a form on screen.
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }

        /// <summary>
        /// Moves the state one step in the chosen direction without opening any form; the caller
        /// opens it afterwards.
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
        /// Forward order for two typed points: ChooseTypeOfWork, Name, ChooseVectorSetup,
        /// ChooseHowToGetCoordinate_1, CoordinateForm_1, ChooseHowToGetCoordinate_2,
        /// CoordinateForm_2, GradeSideways, Summary. For point, direction and grade,
        /// CoordinateForm_1 is followed by TrenchGrade, TrenchDirection, GradeSideways and Summary.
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
                // The next step depends on how the first point is got. A bucket reading goes
                // through Use_BucketForm_1 and then DiggingHeightForm_1.
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    switch (dualGradeStruct.wayToChooseFirstPoint)
                    {
                        // For File the state stays ChooseHowToGetCoordinate_1, so the same choice
                        // form is opened again.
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
                // Typed and bucket points meet here. Only two points ask for a second point;
                // point, direction and grade goes on to the grade along the trench. An unknown
                // setup leaves the state unchanged.
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.DiggingHeightForm_1:
                    switch (dualGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            formToGoToEnum = PossibleForms.TrenchGrade;       
                            break;
                    }
                    break;
                // Same choice as for the first point, using the second point's way. File again
                // leaves the state unchanged.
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
                // A typed or bucket second point both lead to the sideways grade, which is the
                // last value asked for with two points.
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
                // Every other step, including all Enter* edit steps and Summary itself, goes to
                // Summary. In edit mode GoToRightForm then turns that into EnterProject.
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }//switch
        }//SetUpForwardWindowToGoTO

        

        /// <summary>
        /// Draws the illustration for the current step; steps with no case draw nothing.
        /// </summary>
        internal override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    // The bPluss flag picks between the depth and the height bucket illustration.
                    if (bPluss)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(
                             PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250(),
                             gIncoming);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(
                             PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250(),
                             gIncoming);
                    }
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    // The grade is stored in percent and drawn as a ratio, so 2.5 becomes 0.025.
                    mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, dualGradeStruct.Grade / 100f,
                        SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    break;
                case PossibleForms.GradeSideways:
                case PossibleForms.EnterGradeSideways:
                    // The sideways grade is drawn with its sign flipped, so a stored 3 is drawn as
                    // -0.03.
                    mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, -dualGradeStruct.GradeSideWays / 100f,
                        SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    break;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    // The direction picture is drawn from the grade along the trench as a ratio
                    // together with the stored direction, and the XY axes are then drawn over it.
                    mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, dualGradeStruct.Grade / 100f,
                        dualGradeStruct.Direction,
                        SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming,
                        SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
                    break;
            }

        }//DrawRightPicture

        /// <summary>
        /// Returns the prompt text for the current step, or an empty string for steps with no
        /// prompt such as Name, ChooseTypeOfWork and Summary.
        /// </summary>
        internal override string GetRightText()
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    // The second point's choice step shows the second coordinate label, while the
                    // first point's choice step has its own prompt.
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
        }//GetrightText

        /// <summary>
        /// Opens the calculator form that fits the current step, using the calculator
        /// GetRightCalculator gave for it. Steps with no case, such as the coordinate steps, open
        /// nothing here.
        /// </summary>
        internal override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
        {
           
            switch (formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    // Only the digging height calculator is passed true; the direction and grade
                    // calculators get false.
                    new PlussMinusCalculatorForm(
                        mainMenuForm, 
                        zalriViaFormIncoming, 
                        calculatorIncoming,
                        true, 
                        PlussMinusCalculatorForm.TypeOfValue.DitchWidth){Visible = true}
                    .Activate();
                    break;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    new ConvertToDegreesCalculatorForm(
                        mainMenuForm, 
                        zalriViaFormIncoming,
                        calculatorIncoming,
                        false,
                        ConvertToDegreesCalculatorForm.TypeOfValue.Direction){Visible = true}
                    .Activate();
                    break;
                case PossibleForms.GradeSideways:
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterGradeSideways:
                case PossibleForms.EnterTrenchGrade:
                    new ConvertToPercentCalculator(
                        mainMenuForm, 
                        zalriViaFormIncoming,
                        calculatorIncoming,
                        false,
                        ConvertToPercentCalculator.TypeOfValue.SlopeZ){Visible = true}
                    .Activate();
                    break;
            }
        }//GoToRightCalculator

        /// <summary>
        /// The tracking text comes from the main menu's current machine mode and does not depend on
        /// the current step.
        /// </summary>
        internal override string GetRightTracking()
        {
            return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        }//Gets the right tracking

        /// <summary>
        /// Moves one step back. Most steps return to the step that led to them; where the way of
        /// getting a point differs, the earlier step is chosen from the stored way.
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
                // Back from the first bucket step goes to ChooseVectorSetup, not to
                // ChooseHowToGetCoordinate_1.
                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                // Back from a typed first point returns to its choice step. File goes to Summary,
                // and Bucket to Use_BucketForm_1.
                case PossibleForms.CoordinateForm_1:
                    switch (dualGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File:
                            formToGoToEnum = PossibleForms.Summary;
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
                // Back from the second point's choice returns to the step that ended the first
                // point: its digging height for a bucket reading, or its coordinate form when
                // typed. File has no case, so the state stays the same.
                case PossibleForms.ChooseHowToGetCoordinate_2:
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
                    switch (dualGradeStruct.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.File:
                            formToGoToEnum = PossibleForms.Summary;
                            break;
                        case WayToChoosePoint.Bucket:
                            formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                        case WayToChoosePoint.Type:
                            formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                    }
                    break;
                // With two points the step before the sideways grade depends on how the second
                // point was got; with point, direction and grade it is the direction step.
                case PossibleForms.GradeSideways:
                    switch (dualGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            // A second point got from File has no case here, so the state stays
                            // GradeSideways.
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
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            formToGoToEnum = PossibleForms.TrenchDirection;
                            break;
                    }
                    break;
                case PossibleForms.TrenchDirection:
                    formToGoToEnum = PossibleForms.TrenchGrade;
                    break;
                // Back from the grade along the trench returns to the first coordinate form
                // whichever way the first point was got.
                case PossibleForms.TrenchGrade:
                    formToGoToEnum = PossibleForms.CoordinateForm_1;
                    break;
                // Every other step, including ChooseTypeOfWork, Summary and all Enter* steps, goes
                // to Summary. In edit mode GoToRightForm then turns that into EnterProject.
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;

            }//switch


        }//SetUpBackWardWindowToGoTO

        /// <summary>
        /// Stores a calculator value into the field that belongs to the current step. Steps with no
        /// case ignore the value.
        /// </summary>
        internal override void TemporarySetRightValue(double ValueIncoming)
        {
            // Direction and both grades are rounded to float precision before being stored, so 0.1
            // becomes 0.100000001490116.
            double doubleIncomingToSet = Convert.ToSingle(ValueIncoming);
            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    dualGradeStruct.Direction = (float)doubleIncomingToSet;
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    dualGradeStruct.Grade = (float)doubleIncomingToSet;
                    break;
                case PossibleForms.GradeSideways:
                case PossibleForms.EnterGradeSideways:
                    dualGradeStruct.GradeSideWays = (float)doubleIncomingToSet;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    // A bucket reading is adjusted by the height entered on the plus-minus
                    // calculator, so a value of 0.5 lowers the first point's Z by 0.5. The height
                    // is taken off the Z the point was last set with, so entering it again does
                    // not subtract twice.
                    dualGradeStruct.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
                    break;
                // Same as for the first point, using the second point's base Z.
                case PossibleForms.DiggingHeightForm_2:
                    dualGradeStruct.SecondPoint.Z = dBaseZ_2 - ValueIncoming;
                    break;
            }
        }//TemporarySetRightValue

        /// <summary>
        /// Stores how a point is to be got for whichever point choice step is current; other steps
        /// ignore the value. The forward and backward step methods read it to choose the next step.
        /// </summary>
        internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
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
        }//TemporarySetRightValue

        /// <summary>
        /// Sets the vector setup whatever the current step is. The step methods, summary rows and
        /// saving all branch on it.
        /// </summary>
        internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            dualGradeStruct.typeOfVectorSetup = ValueIncoming;
        }//TemporarySetRightValue
        /// <summary>
        /// Stores a whole point for the first or second point, picked by the current step. The
        /// bucket steps are included, so a bucket reading arrives here before its digging height is
        /// applied.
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
                    dualGradeStruct.FirstPoint = ValueIncoming;
                    // Recording the Z here is what lets a later digging height be subtracted from
                    // this reading rather than from an already lowered Z.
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
        }//TemporarySetRightValue

        /// <summary>
        /// Creates the project on disk, but only while the state is Summary; every other step
        /// returns false without writing. A name that already exists shows an error form and
        /// returns false, and nothing is written.
        /// </summary>
        internal override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Summary:
                    //Create New project
                    if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                    {
                        // The error form is opened over the form that asked to save, and no
                        // project files are touched on this path.
                        new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists){Visible=true}
                        .Activate();
                        return false;
                    }

                    // The project is created with the first point, then its digging mode is set to
                    // DualGrade and the whole struct is written under the same name.
                    mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName,
                        zalriViaProjectValues.diggingModes_ZalriViaGPS,
                        dualGradeStruct.FirstPoint,
                        mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
                    //Write Settings
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.DualGrade);
                    mainMenuForm.zalriViaProjectSettingsIO.WriteDualGradeStruct(zalriViaProjectValues.sProjectName, dualGradeStruct, mainMenuForm);

                    //Write Background map(With base point)
                    ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesMadeInZalriVia);
                    zalriViaBackGroundMapStruct.AddCoordinate(dualGradeStruct.FirstPoint);
                    // With two points the line ends at the second point. With point, direction and
                    // grade the end point is worked out from the first point, grade and direction,
                    // with 1000 passed as the length argument.
                    switch (dualGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            zalriViaBackGroundMapStruct.AddCoordinate(dualGradeStruct.SecondPoint);
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            zalriViaBackGroundMapStruct.AddCoordinate(UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(dualGradeStruct.FirstPoint, dualGradeStruct.Grade, dualGradeStruct.Direction, 1000d));
                            break;
                    }

                    // After the map is written it is made the project's current map, and the main
                    // menu map is built again so the new line is drawn.
                    mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName, zalriViaBackGroundMapStruct, true, true, mainMenuForm);
                    mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(zalriViaProjectValues.sProjectName, mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
                    mainMenuForm.bChangesMadeToBackGroundMap = true;//For update to draw the map
                    mainMenuForm.InstanciateZalriViaMapStruct();
                    return true;
            }//switch                
            // Reached for every state other than Summary.
            return false;
        }//StoreValuesToDisk

        /// <summary>
        /// Saves an edited existing project: writes the struct, rebuilds the reference line map the
        /// same way as for a new project, and makes it current. Only the result of writing the
        /// struct is returned, so a failed map write still returns that result.
        /// </summary>
        internal bool StoreValuesToDisk()
        {
            //Write Settings
            bool bReturn=mainMenuForm.zalriViaProjectSettingsIO.WriteDualGradeStruct(zalriViaProjectValues.sProjectName, dualGradeStruct, mainMenuForm);

            //Write Background map(With base point)
            ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct = new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesMadeInZalriVia);
            // The line is rebuilt from the edited values, so a changed point, grade or direction
            // moves the line.
            zalriViaBackGroundMapStruct.AddCoordinate(dualGradeStruct.FirstPoint);
            switch (dualGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    zalriViaBackGroundMapStruct.AddCoordinate(dualGradeStruct.SecondPoint);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    zalriViaBackGroundMapStruct.AddCoordinate(UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(dualGradeStruct.FirstPoint, dualGradeStruct.Grade, dualGradeStruct.Direction, 1000d));
                    break;
            }
            // The first flag passed to WriteBackGroundMapStruct is false when a map with the
            // reference line name already exists and true when it does not, so both an existing
            // and a missing map are handled.
            if (UsefulBoolMethods.ArrayContains(mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(zalriViaProjectValues.sProjectName), zalriViaBackGroundMapStruct.sName))
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName, zalriViaBackGroundMapStruct, false, true, mainMenuForm);
            }
            else
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(zalriViaProjectValues.sProjectName, zalriViaBackGroundMapStruct, true, true, mainMenuForm);
            }

           
            // As with a new project, the map is made current and the main menu map is built again
            // so the edited line is drawn.
            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(zalriViaProjectValues.sProjectName, mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
            mainMenuForm.bChangesMadeToBackGroundMap = true;//For update to draw the map
            mainMenuForm.InstanciateZalriViaMapStruct();
            
            // True or false here comes only from WriteDualGradeStruct, not from the map writes
            // above.
            return bReturn;
        }
        /// <summary>
        /// The setup steps. Their order here is not the order they are visited; the step methods
        /// define that. The enum is private, so its values are used only inside this class.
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
            EnterCoordinateForm_1_X,
            EnterCoordinateForm_2_X,
            EnterCoordinateForm_1_Y,
            EnterCoordinateForm_2_Y,
            EnterCoordinateForm_1_Z,
            EnterCoordinateForm_2_Z,
            EnterGradeSideways,
            EnterTrenchGrade,
            EnterTrenchDirection,
            Summary,
            Name,
            EnterProject
        }

    }//class
}//Main
