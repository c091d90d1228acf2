/*
 * Runs a step-by-step wizard that collects a trench's geometry into a TrenchStruct and saves it
 * under the project name. The geometry is either two points, or one point with grade and heading,
 * plus bottom width, wall grade, height to the bottom and a length added at each end. A single
 * field, formToGoToEnum, names the current step. GoToRightForm moves it forward or back through
 * SetUpForwardWindowToGoTO or SetUpBackWardWindowToGoTO, then InitializeWindowToGoTo builds the
 * matching form and GoToRightWindow swaps it in. While a step is shown, the shared forms ask this
 * object for the step's label, calculator, picture and validation, and push entered values into
 * gps_Trench through the TemporarySetRightValue overloads, all keyed on the current step. Values
 * are written to disk only from Summary, which creates a new project, or on a forward move into
 * EnterProject, which rewrites the trench of an existing project.
 */
using System;
using System.Drawing;

using TorlaLin.Structs;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using TorlaLin.Text;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Calculators;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu;

namespace TorlaLin.HelpClasses
{
    /// <summary>
    /// Wizard for trench projects. The answer of nearly every public member depends on the value
    /// formToGoToEnum holds at the moment of the call, so the same call can return different
    /// results before and after a navigation.
    /// </summary>
    public class TrenchValues : NewZalriViaProjectInterface
    {
        #region DIVERSE VARIABLES

      
        /// <summary>
        /// The trench being built or edited. Every TemporarySetRightValue overload writes into it,
        /// the summary lists and pictures read from it, and both save paths write it out.
        /// </summary>
        TrenchStruct gps_Trench;
        /// <summary>
        /// Shared wizard state (project name, digging mode, return targets). It is passed to every
        /// form this class opens and supplies the name used for every read and write.
        /// </summary>
        ZalriViaProjectsValues zalriViaProjectValues;
        /// <summary>
        /// Taken from zalriViaProjectValues in the constructor; it supplies localized strings,
        /// calculators, drawing helpers and the project settings reader and writer.
        /// </summary>
        MainMenuForm mainMenuForm;


        /// <summary>
        /// Steps of the wizard. The plain names (TrenchWidth, CoordinateForm_1, and so on) belong
        /// to the linear creation flow. The Enter* names are reached only by picking a row in the
        /// summary list, and their forms open pre-filled with the stored value. _1 and _2 refer to
        /// the first and second point.
        /// </summary>
        enum PossibleForms
        {
            /// <summary>
            /// Chooses between two points and one point with direction and grade; the forward and
            /// backward flows branch on the resulting typeOfVectorSetup.
            /// </summary>
            ChooseVectorSetup,
            ChooseHowToGetCoordinate_1,
            ChooseHowToGetCoordinate_2,
            /// <summary>
            /// Bucket steps receive a full point through TemporarySetRightValue(dVector3), and the
            /// forward flow follows each with the matching DiggingHeightForm step.
            /// </summary>
            Use_BucketForm_1,
            Use_BucketForm_2,
            CoordinateForm_1,
            CoordinateForm_2,
            /// <summary>
            /// Digging-height steps change only the Z of the point just referenced, by subtracting
            /// from the remembered base Z.
            /// </summary>
            DiggingHeightForm_1,
            DiggingHeightForm_2,
            /// <summary>
            /// The constructor starts every wizard here, so the first forward move goes to Name.
            /// </summary>
            ChooseTypeOfWork,
            TrenchWidth,
            TrenchSideGrade,
            TrenchGrade,
            TrenchDirection,

            /// <summary>
            /// The X, Y and Z variants open the same coordinate form and differ only in which text
            /// box receives focus.
            /// </summary>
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

            /// <summary>
            /// Target after the last creation question. It is also where both navigation switches
            /// send any step they do not list, so finishing an Enter* edit returns here.
            /// </summary>
            Summary,
            Name,

            /// <summary>
            /// Used in place of Summary when the wizard was opened on an existing project. A
            /// forward move into it writes the trench to disk first.
            /// </summary>
            EnterProject,
            TrenchHeightTrenchBottom,
            EnterTrenchHeightTrenchBottom,

            /// <summary>
            /// The linear flow never reaches this step; it can only be chosen from the summary
            /// list.
            /// </summary>
            EnterTrenchAddLengthEachEnd,

        }
        /// <summary>
        /// The single piece of navigation state; it starts at ChooseTypeOfWork.
        /// </summary>
        PossibleForms formToGoToEnum;

        
        /// <summary>
        /// Index of the summary row last picked through GoToRightForm(int, ...). Both summary
        /// builders reapply it as SelectedIndex, so the list comes back with the row just edited
        /// selected. It stays 0 until a row is picked.
        /// </summary>
        int iLastWindowGoneTO;
        /// <summary>
        /// Z of the first point as last set through TemporarySetRightValue(dVector3). The first
        /// digging-height step subtracts from this copy, not from the current Z, so repeated
        /// entries do not accumulate.
        /// </summary>
        double dBaseZ_1;
        /// <summary>
        /// Same base Z for the second point, used by the second digging-height step.
        /// </summary>
        double dBaseZ_2;

        /// <summary>
        /// True when the wizard was opened on an existing project. GoToRightForm then turns every
        /// move into Summary into a move into EnterProject.
        /// </summary>
        bool bFromEnterProject;
        #endregion


        #region GetCalcVisible
        /// <summary>
        /// Returns false only on the two heading steps and true on every other step, including
        /// steps whose form shows no calculator at all.
        /// </summary>
        public bool GetCalcVisible()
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
        #endregion

        #region UpdateValuesCalculator
        /// <summary>
        /// Returns false only on the two digging-height steps and true on every other step,
        /// including steps that have no calculator.
        /// </summary>
        public bool UpdateValuesCalculator()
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
        #endregion

        #region TrenchValues
        /// <summary>
        /// Opening on an existing project reads the stored trench by project name; otherwise the
        /// trench starts as a new TrenchStruct. Either way the wizard begins at ChooseTypeOfWork.
        /// </summary>
        public TrenchValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;

            zalriViaProjectValues = zalriViaProjectValuesIncoming;

            mainMenuForm = zalriViaProjectValues.mainMenuForm;
           

            // The starting step must be set before any navigation call, because both navigation
            // switches read it to pick the next step.
            formToGoToEnum = PossibleForms.ChooseTypeOfWork;

            // Uses the incoming flag, which holds the same value just copied into
            // bFromEnterProject.
            if (bFromEnterProjectIncoming)
                gps_Trench = mainMenuForm.zalriViaProjectSettingsIO.ReadTrenchStruct(zalriViaProjectValues.sProjectName);
            else
                gps_Trench = new TrenchStruct();

        }
        #endregion

        #region GoToRightForm0
        /// <summary>
        /// Moves one step forward or back and opens that step's form. For example, moving forward
        /// from TrenchHeightTrenchBottom yields Summary. When bFromEnterProject is set this becomes
        /// EnterProject, and because bForward is true, InitializeWindowToGoTo saves the trench
        /// before opening the project screen.
        /// </summary>
        public override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {          
            // Must run before the check below, because that check inspects the step this call
            // produces.
            SetRightWindowToGoToEnum(bForward);

            //if the current form is summary but were gone from here. Then were also gone from enter project, and should jump back there instead
            if ((bFromEnterProject)&& (formToGoToEnum == PossibleForms.Summary))
                formToGoToEnum = PossibleForms.EnterProject;

            // bSendThingsChosen and sChosenText pass straight through to GoToRightWindow, where
            // they decide whether a confirmation form appears in between.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
            
        }
        #endregion

        #region GoToRightForm1
        /// <summary>
        /// Maps a picked summary row to the Enter* step that edits that value. The indices follow
        /// the row order of the two summary builders. With two points, rows 0–2 are the first
        /// point, 3–5 the second point, 6 the width, 7 the wall grade, 8 the height to the bottom
        /// and 9 the added length. With point, direction and grade, rows 3 and 4 are the grade and
        /// heading and the rest move up accordingly. An index or setup type not listed leaves the
        /// step unchanged.
        /// </summary>
        public override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            // Remembered so that, after the edit, the rebuilt summary list selects this same row
            // again.
            iLastWindowGoneTO = iSelectedIndexIncming;

             ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();


            // The same row number means different values in the two setups. Index 3 is the second
            // point's north in TwoPoints but the grade in Point_Direction_AndGrade.
            switch (gps_Trench.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    switch (iSelectedIndexIncming)
                    {
                        //enter value to the left calculators
                        case 0://enter Coordinate 1

                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
                            break;
                        case 1:   //enter Coordinate 1
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
                            break;
                        case 2:    //enter Coordinate 1
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
                            break;
                        case 3:    //enter Coordinate 2
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X;
                            break;
                        case 4:    //enter Coordinate 2
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y;
                            break;
                        case 5:    //enter Coordinate 2
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z;
                            break;

                        case 6:    //enter trench width
                            formToGoToEnum = PossibleForms.EnterTrenchWidth;
                            break;
                        case 7:    //enter trench sidegrade
                            formToGoToEnum = PossibleForms.EnterTrenchSideGrade;
                            break;
                        case 8:    //enter height to trench bottom
                            formToGoToEnum = PossibleForms.EnterTrenchHeightTrenchBottom;
                            break;
                        case 9://enter meters to add each ends of profile
                            formToGoToEnum = PossibleForms.EnterTrenchAddLengthEachEnd ;
                            break;
                    }
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    switch (iSelectedIndexIncming)
                    {
                        //enter value to the left calculators
                        case 0://enter Coordinate 1
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
                            break;
                        case 1:   //enter Coordinate 1
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
                            break;
                        case 2:    //enter Coordinate 1
                            formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
                            break;

                        case 3:   //enter Trench Grade
                            formToGoToEnum = PossibleForms.EnterTrenchGrade;
                            break;
                        case 4:    //Enter Trench Direction
                            formToGoToEnum = PossibleForms.EnterTrenchDirection;
                            break;
                        case 5:    //enter trench width
                            formToGoToEnum = PossibleForms.EnterTrenchWidth;
                            break;
                        case 6:    //enter trench sidegrade
                            formToGoToEnum = PossibleForms.EnterTrenchSideGrade;
                            break;
                        case 7:    //enter height to trench bottom
                            formToGoToEnum = PossibleForms.EnterTrenchHeightTrenchBottom;
                            break;
                        case 8://enter meters to add each ends of profile
                            formToGoToEnum = PossibleForms.EnterTrenchAddLengthEachEnd ;
                            break;
                    }
                    break;
            }

            // Opens the edit form directly. bForward is false and there is no chosen text, so no
            // confirmation form appears.
            InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
         
        }
        #endregion

        #region GetRightCalculator
        /// <summary>
        /// Picks a calculator by value kind. Wall grade gets the angle calculator. Width, height to
        /// the bottom and added length get the meter calculator. Digging height gets the plus-minus
        /// meter calculator, grade the plus-minus percent calculator and heading the plus-minus
        /// angle calculator. Every other step, including the coordinate steps, falls back to the
        /// meter calculator.
        /// </summary>
        public override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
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
        #endregion

        #region IsValueOk0
        public override ErrorState IsValueOk(string sCalculatorText)
        {
            try
            {

                // Parsing sits inside the try so that a bad string lands in the catch rather than
                // escaping to the calculator form.
                double dTemp = sCalculatorText.ToDouble();
                switch (formToGoToEnum)
                {
                    case PossibleForms.TrenchWidth:
                    case PossibleForms.EnterTrenchWidth:
                    case PossibleForms.TrenchHeightTrenchBottom:
                    case PossibleForms.EnterTrenchHeightTrenchBottom:
                        if (dTemp > 0)
                            return ErrorState.OK;
                        else
                            return ErrorState.ZeroNotOK;
                    case PossibleForms.TrenchSideGrade:
                    case PossibleForms.EnterTrenchSideGrade:
                        if (dTemp > 90)
                            return ErrorState.BiggerThan90Deegres;
                        else
                            return ErrorState.OK;


                    default:
                        return ErrorState.OK;
                }
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }
        }
        #endregion

        #region IsValueOk1
        /// <summary>
        /// Parses three coordinate strings into a vector, and a parse failure is reported as
        /// CouldNotConvertToNumber. Steps not listed, including CoordinateForm_1, accept any parsed
        /// point.
        /// </summary>
        public ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            try
            {
                dVector3 TempPos = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);

                switch (formToGoToEnum)
                {
                    // For the second point, a value equal to the first point in all three axes is
                    // rejected. For example, first (100, 200, 5) with second (100, 200, 5) gives
                    // CoordinateCanNotBeTheSame, while (100, 200, 6) passes because Z differs.
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:

                        // The comparison uses exact floating equality per axis, so a difference of
                        // 0.0001 in any one axis is enough to count as a different point.
                        if ((gps_Trench.FirstPoint.X == TempPos.X) && (gps_Trench.FirstPoint.Y == TempPos.Y) && (gps_Trench.FirstPoint.Z == TempPos.Z))
                            return ErrorState.CoordinateCanNotBeTheSame;
                        // Only the horizontal distance from DistanceFromXY is tested, so a large
                        // height difference alone never fails. A distance of exactly 10000 passes
                        // because the test is strictly greater.
                        if (dVector3.DistanceFromXY(TempPos, gps_Trench.FirstPoint) > 10000)
                            return ErrorState.DistanceTooLong;
                        return ErrorState.OK;

                    // When the first point is edited from the summary, it is rejected if it equals
                    // the stored second point in all three axes.
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:
                        if ((gps_Trench.SecondCoordinate.X == TempPos.X) && (gps_Trench.SecondCoordinate.Y == TempPos.Y) && (gps_Trench.SecondCoordinate.Z == TempPos.Z))
                            return ErrorState.CoordinateCanNotBeTheSame;
                        if (dVector3.DistanceFromXY(TempPos, gps_Trench.FirstPoint) > 10000)
                            return ErrorState.DistanceTooLong;
                        return ErrorState.OK;

                    default:
                        return ErrorState.OK;

                }
            }
            catch
            {
                return ErrorState.CouldNotConvertToNumber;
            }
        }
        #endregion


        #region InitializeWindowToGoTo


        /// <summary>
        /// Builds the form for the current step and hands it to GoToRightWindow. Creation steps for
        /// width, grades, heading and height open AnyTypeOfCalculatorForm with no starting value.
        /// The matching Enter* steps pass the stored value as text. Coordinate forms receive the
        /// stored point's three axes as strings, and the Enter* variants also name the text box to
        /// focus.
        /// </summary>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();

            switch (formToGoToEnum)
            {
                // Each case replaces the placeholder form created above, so the form that is
                // finally shown depends only on formToGoToEnum.
                case PossibleForms.Name:      
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.ProjectNameForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseVectorSetup:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.ChooseVectorSetUpForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:  //fall through, they must open the same form anyway
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.ChooseHowToGetCoordinateForm(zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
                    break;
                case PossibleForms.CoordinateForm_1:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, System.Convert.ToString(gps_Trench.FirstPoint.X), System.Convert.ToString(gps_Trench.FirstPoint.Y), System.Convert.ToString(gps_Trench.FirstPoint.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.CoordinateForm_2:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, System.Convert.ToString(gps_Trench.SecondCoordinate.X), System.Convert.ToString(gps_Trench.SecondCoordinate.Y), System.Convert.ToString(gps_Trench.SecondCoordinate.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;

                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    zalriViaGPSSetupFormToOpen = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.UseBucketForm(zalriViaProjectValues);
                    break;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.TrenchWidth:
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.TrenchGrade:
                case PossibleForms.TrenchHeightTrenchBottom:
                    // The trailing flag is false for these steps and true only for the two heading
                    // steps below and at EnterTrenchDirection.
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
                    break;

                case PossibleForms.TrenchDirection:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
                    break;

                case PossibleForms.Summary:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.SummaryForm(zalriViaProjectValues);
                    break;

                case PossibleForms.EnterCoordinateForm_1_X:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Trench.FirstPoint.X.ToString(), gps_Trench.FirstPoint.Y.ToString(), gps_Trench.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Y:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Trench.FirstPoint.X.ToString(), gps_Trench.FirstPoint.Y.ToString(),gps_Trench.FirstPoint.Z.ToString(),  CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Trench.FirstPoint.X.ToString(), gps_Trench.FirstPoint.Y.ToString(), gps_Trench.FirstPoint.Z.ToString(),  CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;

                case PossibleForms.EnterCoordinateForm_2_X:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Trench.SecondCoordinate.X.ToString(), gps_Trench.SecondCoordinate.Y.ToString(), gps_Trench.SecondCoordinate.Z.ToString(),  CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Trench.SecondCoordinate.X.ToString(), gps_Trench.SecondCoordinate.Y.ToString(), gps_Trench.SecondCoordinate.Z.ToString(),  CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Trench.SecondCoordinate.X.ToString(), gps_Trench.SecondCoordinate.Y.ToString(),gps_Trench.SecondCoordinate.Z.ToString(),  CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;

                case PossibleForms.EnterTrenchDirection:
                    // Heading text is cut with ReturnStringWithRightAmountOfDesimals(3), while the
                    // other Enter* values use ReturnStringWithThreeDecimals.
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, gps_Trench.Direction.ToString().ReturnStringWithRightAmountOfDesimals(3), true);
                    break;
                case PossibleForms.EnterTrenchGrade:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, gps_Trench.Grade.ToString().ReturnStringWithThreeDecimals(), false);
                    break;
                
                case PossibleForms.EnterTrenchSideGrade:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, gps_Trench.WallGrade.ToString().ReturnStringWithThreeDecimals(), false);
                    break;

                case PossibleForms.EnterTrenchAddLengthEachEnd :
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, gps_Trench.fMetersToAddEachEnd.ToString().ReturnStringWithThreeDecimals(), false);
                    break;
                case PossibleForms.EnterTrenchWidth:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, gps_Trench.BottomWidth.ToString().ReturnStringWithThreeDecimals(), false);
                    break;

                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.AnyTypeOfCalculatorForm(zalriViaProjectValues, gps_Trench.HeightToBottom.ToString().ReturnStringWithThreeDecimals(), false);
                    break;

                case PossibleForms.EnterProject:
                    // The trench is written only on a forward move. Backing into the project
                    // screen discards nothing already stored, but it also does not save the values
                    // edited in this wizard.
                    if (bForward)
                        StoreValuesToDisk();
                    // The project screen receives the return targets kept in
                    // zalriViaProjectValues, so it can be left the same way it was entered.
                    zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName , zalriViaProjectValues.toReturnTo);
                    break;
            }



            // The incoming form is closed inside GoToRightWindow, or by the confirmation form when
            // bSendThingsChosen is set.
            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, zalriViaGPSSetupFormToOpen);

                    

        }
        #endregion

        #region GetRightSummaryListBox0
        /// <summary>
        /// Builds the summary list shown at the end of creation. The title joins the digging-mode
        /// words, the rows come from the builder that matches the setup type, and the last picked
        /// row is selected again.
        /// </summary>
        public override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            string sCalcName = mainMenuForm.allTextStrings.Digging_JustMode + " "+ mainMenuForm.allTextStrings.Digging_ModeTrench;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sCalcName, "", mainMenuForm);
            switch (gps_Trench.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    // For an unknown setup type, an empty box replaces the titled one, so the list
                    // has neither title nor rows.
                    summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, "", "",  mainMenuForm);
                    break;
            }
            // Keeps the selection on the row last used to jump into an edit; it stays 0 on a fresh
            // wizard.
            summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;

      
        }
        #endregion

        #region GetRightEnterZalriViaSettingListBox
        /// <summary>
        /// Same rows as the creation summary, but titled with the trench mode and the project name.
        /// It has no default case, so an unknown setup type leaves the titled box with no rows.
        /// </summary>
        public override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            string sCalcName =mainMenuForm.allTextStrings.Digging_ModeTrench+" "+ this.zalriViaProjectValues.sProjectName;

            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sCalcName, "", mainMenuForm);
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
        #endregion

        #region GetPointDirectionAndGradeSummaryListBox
        /// <summary>
        /// Adds nine rows in a fixed order: first point north, east and height, then grade,
        /// heading, bottom width, wall grade, height to the bottom and added length.
        /// GoToRightForm(int, ...) maps indices 0–8 to edit steps in exactly this order, so moving
        /// or adding a row also requires changing that switch.
        /// </summary>
        private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            // X is labelled north and Y east here and in the two-point list.
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " +mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject  + " " +mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            // The grade is formatted through the angle converter but suffixed with the percent
            // sign, matching the percent value stored in Grade.
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.Grade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.Direction) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);       

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWidth);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.WallGrade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        #endregion

        #region GetTwoPointsSummayListBox
        /// <summary>
        /// Adds ten rows: first point north, east and height, second point north, east and height,
        /// bottom width, wall grade, height to the bottom and added length. Indices 0–9 must stay
        /// aligned with the TwoPoints branch of GoToRightForm(int, ...).
        /// </summary>
        private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.SecondCoordinate.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.SecondCoordinate.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.SecondCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);


            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWidth);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Trench.WallGrade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);


            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
            summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Trench.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        #endregion

        #region GoToRightWindow


        /// <summary>
        /// Offers two hand-offs. With bSendThingsChosen, only a TellThingsHaveBeenChosenForm is
        /// shown; it is given the old form, the new form and the chosen text, and this method
        /// neither shows the new form nor closes the old one. Otherwise the new form is shown and
        /// activated before the old one is disposed.
        /// </summary>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            if (bSendThingsChosen)
            {
                // Text and the main menu are taken from the closing form, which is why this method
                // can be static.
                new TorlaLin.Forms.TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            }
            else
            {
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }
        #endregion

        #region SetRightWindowToGoToEnum
        /// <summary>
        /// Chooses which navigation table updates formToGoToEnum; neither table opens a form.
        /// </summary>
        private void SetRightWindowToGoToEnum(bool bForward)
        {
            if (bForward)
                SetUpForwardWindowToGoTO();
            else
                SetUpBackWardWindowToGoTO();
        }
        #endregion

        #region SetUpForwardWindowToGoTO

        /// <summary>
        /// Defines the creation order. With two points it runs ChooseTypeOfWork, Name,
        /// ChooseVectorSetup, the first point (typed, or bucket then digging height), the second
        /// point the same way, TrenchWidth, TrenchSideGrade, TrenchHeightTrenchBottom and Summary.
        /// With point, direction and grade, the first point is followed by TrenchGrade and
        /// TrenchDirection, then the same width, wall and height steps.
        /// </summary>
        private void SetUpForwardWindowToGoTO()
        {

            switch (formToGoToEnum)
            {
                case PossibleForms.Name:

                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;

                case PossibleForms.ChooseTypeOfWork:                //next it will be named

                    formToGoToEnum = PossibleForms.Name;
                    break;

                case PossibleForms.ChooseVectorSetup:               //next is first coordinate
                    formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:      //next is to reference
                    // Choosing File, or any value not listed, leaves the step unchanged, so moving
                    // forward reopens the same choose form.
                    switch (gps_Trench.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File: break;
                        case WayToChoosePoint.Type: formToGoToEnum = PossibleForms.CoordinateForm_1; break;
                        case WayToChoosePoint.Bucket: formToGoToEnum = PossibleForms.Use_BucketForm_1; break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_1:                //if they have used the buck.. Then they have both X,Y..

                    formToGoToEnum = PossibleForms.DiggingHeightForm_1;
                    break;
                case PossibleForms.CoordinateForm_1:                    //||             

                case PossibleForms.DiggingHeightForm_1:                 //if first point was chosen.. Then there is no need of second point, if chosen vector setup is "point, direction and grade"
                    // Reads typeOfVectorSetup set earlier at ChooseVectorSetup. An unlisted setup
                    // type leaves the step unchanged.
                    switch (gps_Trench.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints: formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade: formToGoToEnum = PossibleForms.TrenchGrade;
                            break;
                    }
                    break;

                case PossibleForms.ChooseHowToGetCoordinate_2:
                    // Uses the second point's choice, which is stored separately from the first by
                    // TemporarySetRightValue(WayToChoosePoint).
                    switch (gps_Trench.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.File: break;
                        case WayToChoosePoint.Type: formToGoToEnum = PossibleForms.CoordinateForm_2; break;
                        case WayToChoosePoint.Bucket: formToGoToEnum = PossibleForms.Use_BucketForm_2; break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_2:
                    formToGoToEnum = PossibleForms.DiggingHeightForm_2;
                    break;
                case PossibleForms.CoordinateForm_2:                     //||    
                case PossibleForms.DiggingHeightForm_2:                     //Then we should be done with the 2 points setup. Now we need the trench width
                    formToGoToEnum = PossibleForms.TrenchWidth;
                    break;
                case PossibleForms.TrenchWidth:                         //then we need the wall grade

                    formToGoToEnum = PossibleForms.TrenchSideGrade;
                    break;
                case PossibleForms.TrenchGrade:                   //||
                    formToGoToEnum = PossibleForms.TrenchDirection;
                    break;
                case PossibleForms.TrenchDirection:              //Then we need trench width
                    formToGoToEnum = PossibleForms.TrenchWidth;
                    break;
                case PossibleForms.TrenchSideGrade:                         //then we need some stopp depth
                    formToGoToEnum = PossibleForms.TrenchHeightTrenchBottom;
                    break;
                case PossibleForms.TrenchHeightTrenchBottom:                //ok. Theese were all the questions needed. Now, we should show the summary
                    formToGoToEnum = PossibleForms.Summary;
                    break;

                // Every step not listed, including each Enter* step, goes to Summary, so finishing
                // a single edit returns to the list.
                default:
                    formToGoToEnum = PossibleForms.Summary;
                    break;
            }
                }


        #endregion

        #region DrawRightPicture
        /// <summary>
        /// Draws the illustration for the current step. Width, wall and height steps draw fixed
        /// pictures. The digging-height steps pick one of two pictures by bPluss. Grade and heading
        /// are drawn from the current trench values, so the picture follows what has been entered.
        /// Every other step draws nothing.
        /// </summary>
        public override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (formToGoToEnum)
            {
              
             
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.TrenchWidth_Illustration_280x250(), gIncoming);                    
                    break;
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.TrenchWall_Illustration_340x255(), gIncoming);                    
                    break;

                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_LowVertDist_Illustration_340x250(), gIncoming);                    
                    break;

                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    if (bPluss)
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
                    else
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
                    break;

                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    // Grade is stored in percent and divided by 100 for drawing, so 2.5 becomes
                    // 0.025.
                    mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, gps_Trench.Grade/100.0f , SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));    
        
                    break;

                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    // The heading picture also receives the grade fraction. The axes are drawn
                    // after the direction and therefore paint over it.
                    mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, gps_Trench.Grade/100.0f, gps_Trench.Direction, SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));     
                    mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming, SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));                    
                    break;
               
                    
                default:
                    break;
                }
            }
        #endregion

        #region GetRightText
        /// <summary>
        /// Supplies the heading text for the current step. The second choose step reuses the
        /// second-coordinate text, and steps not listed, such as Name, Summary, ChooseTypeOfWork
        /// and EnterProject, get an empty string.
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
                case PossibleForms.EnterCoordinateForm_1_Z: return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;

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

                case PossibleForms.EnterTrenchAddLengthEachEnd :
                    return mainMenuForm.allTextStrings.Digging_AddLengthEachSide;


                default:
                    return "";
            }
        }
        #endregion

        #region GoToRightCalculator1
        /// <summary>
        /// Opens a separate calculator form for the current step. All length steps share
        /// PlussMinusCalculatorForm with the DitchWidth type. Wall grade and heading use the degree
        /// converter with different flags, and grade uses the percent converter. Coordinate and
        /// choice steps open nothing.
        /// </summary>
        public override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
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
                    new ZalriVia.MainMenu.PlussMinusCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
                    break;

                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    new TorlaLin.Forms.Calculators.ConvertToDegreesCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade) { Visible = true }.Activate();
                    break;
                case PossibleForms.TrenchDirection:
                case PossibleForms.EnterTrenchDirection:
                    new TorlaLin.Forms.Calculators.ConvertToDegreesCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction) { Visible = true }.Activate();
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    new ZalriVia.MainMenu.ConvertToPercentCalculator(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ) { Visible = true }.Activate();                   
                    break;                                                   
            }

        }
        #endregion

        #region GetRightTracking
        /// <summary>
        /// Independent of the current step; it returns the mode text for the current machine.
        /// </summary>
        public override string GetRightTracking()
        {
         return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
        }
        #endregion


        #region SetUpBackWardWindowToGoTO
        /// <summary>
        /// Undoes a forward move. The target often depends on the choices stored in gps_Trench, so
        /// those choices must still hold their earlier values when moving back. Steps not listed,
        /// including ChooseTypeOfWork, Summary and each Enter* step, go to Summary.
        /// </summary>
        private void SetUpBackWardWindowToGoTO()
        {
            switch (formToGoToEnum)
            {
                //if we want to back to enter projectname name

                case PossibleForms.Name:
                    formToGoToEnum = PossibleForms.ChooseTypeOfWork;
                    break;
                                          
                case PossibleForms.ChooseVectorSetup:
                        formToGoToEnum = PossibleForms.Name;
                    break;

                //if we want to back from ChooseHowToGetCoordinate_1 mode
                case PossibleForms.ChooseHowToGetCoordinate_1:
                        formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;

                case PossibleForms.Use_BucketForm_1:
                    formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;

                case PossibleForms.CoordinateForm_1:
                    // Returns to the form that produced the first point. A File choice or an
                    // unlisted value leaves the step unchanged.
                    switch (gps_Trench.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.File: break;
                        case WayToChoosePoint.Bucket: formToGoToEnum = PossibleForms.Use_BucketForm_1; break;
                        case WayToChoosePoint.Type: formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1; break;
                    }
                    break;

                case PossibleForms.DiggingHeightForm_1:
                    formToGoToEnum = PossibleForms.Use_BucketForm_1;
                    break;

                case PossibleForms.DiggingHeightForm_2:
                    formToGoToEnum = PossibleForms.Use_BucketForm_2;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    // Leaving the second choose step returns to the last form of the first point:
                    // DiggingHeightForm_1 for Bucket, CoordinateForm_1 for Type, and no change
                    // otherwise.
                    switch (gps_Trench.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.Bucket: formToGoToEnum = PossibleForms.DiggingHeightForm_1; break;
                        case WayToChoosePoint.Type: formToGoToEnum = PossibleForms.CoordinateForm_1; break;
                    }
                    break;
                case PossibleForms.Use_BucketForm_2:
                    formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                    break;
                case PossibleForms.CoordinateForm_2:
                    switch (gps_Trench.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.File: break;
                        case WayToChoosePoint.Bucket: formToGoToEnum = PossibleForms.Use_BucketForm_2; break;
                        case WayToChoosePoint.Type: formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;break;
                    }
                    break;
                case PossibleForms.TrenchWidth:
                    // Backing out of width depends on the setup. With two points it returns to the
                    // last form of the second point; with point, direction and grade it returns to
                    // the heading.
                    switch (gps_Trench.typeOfVectorSetup )
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            switch (gps_Trench.wayTooChooseSecondPoint)
                            {
                                case WayToChoosePoint.Bucket: formToGoToEnum = PossibleForms.DiggingHeightForm_2; break;
                                case WayToChoosePoint.Type: formToGoToEnum = PossibleForms.CoordinateForm_2; break;
                            }
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade :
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
        #endregion

        #region TemporarySetRightValue0
        /// <summary>
        /// Writes a calculator value into the trench field for the current step. Most fields get
        /// the value converted to float. The two digging-height steps use the double directly, as
        /// an offset from the remembered base Z. Steps not listed, such as the coordinate and
        /// choice steps, ignore the value.
        /// </summary>
        public override void TemporarySetRightValue(double ValueIncoming)
        {
            // The conversion to Single keeps about seven significant digits; for example,
            // 1234.56789 is stored as roughly 1234.568.
            float fIncoming = System.Convert.ToSingle(ValueIncoming);

            switch (formToGoToEnum)
            {
                case PossibleForms.TrenchDirection :
                case PossibleForms.EnterTrenchDirection:
                    gps_Trench.Direction = fIncoming;
                    break;
                case PossibleForms.TrenchGrade:
                case PossibleForms.EnterTrenchGrade:
                    gps_Trench.Grade = fIncoming;
                    break;
                case PossibleForms.TrenchSideGrade:
                case PossibleForms.EnterTrenchSideGrade:
                    gps_Trench.WallGrade = fIncoming;
                    break;
                case PossibleForms.TrenchWidth:
                case PossibleForms.EnterTrenchWidth:
                    gps_Trench.BottomWidth = fIncoming;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    // Subtracts the entered height from the referenced Z rather than replacing it:
                    // a bucket reading of 12.400 followed by 0.300 leaves Z at 12.100. Every call
                    // starts from the Z the point was last set with, so the height is taken off
                    // only once.
                    gps_Trench.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
                    break;
                case PossibleForms.DiggingHeightForm_2:
                    // Same rule as for the first point: the entered height is subtracted from the
                    // Z the second point was last set with.
                    gps_Trench.SecondCoordinate.Z = dBaseZ_2 - ValueIncoming;
                    break;
                case PossibleForms.TrenchHeightTrenchBottom:
                case PossibleForms.EnterTrenchHeightTrenchBottom:
                    gps_Trench.HeightToBottom = fIncoming;
                    break;
                case PossibleForms.EnterTrenchAddLengthEachEnd  :
                    gps_Trench.fMetersToAddEachEnd = fIncoming;
                    break;
            }

        }
        #endregion

        #region TemporarySetRightValue1
        /// <summary>
        /// Stores how a point is to be obtained, only on the matching choose step. The forward and
        /// backward tables branch on this value, so it must be set before the step is left.
        /// </summary>
        public override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    this.gps_Trench.wayToChooseFirstPoint = ValueIncoming;
                   break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    this.gps_Trench.wayTooChooseSecondPoint = ValueIncoming;
                    break;
            }

        }
        #endregion
        
        #region TemporarySetRightValue2
        /// <summary>
        /// Applied whatever the current step is; the forward flow after the first point branches on
        /// this value.
        /// </summary>
        public override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
                    this.gps_Trench.typeOfVectorSetup = ValueIncoming;
        }

        #endregion


        #region TemporarySetRightValue3
        /// <summary>
        /// Stores a whole point on any step of the first or second point and resets that point's
        /// base Z to the new Z. Setting the point again therefore discards any digging height
        /// applied before. Other steps ignore the value.
        /// </summary>
        public void TemporarySetRightValue(dVector3 ValueIncoming)
        {
            switch (formToGoToEnum)
            {
                default:
                    break;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.EnterCoordinateForm_1_X:
                case PossibleForms.EnterCoordinateForm_1_Y:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    this.gps_Trench.FirstPoint = ValueIncoming;
                    dBaseZ_1 = ValueIncoming.Z;
                    break;

                case PossibleForms.Use_BucketForm_2:
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    this.gps_Trench.SecondCoordinate = ValueIncoming;
                    dBaseZ_2 = ValueIncoming.Z;
                    break;
                // These steps are listed but change nothing, the same as the default case.
                case PossibleForms.DiggingHeightForm_1 :
                case PossibleForms.DiggingHeightForm_2 :
                case PossibleForms.ChooseTypeOfWork :
                 case PossibleForms.TrenchWidth :
                case PossibleForms.TrenchSideGrade :   //these are angels that cant be over 90degrees
                 case PossibleForms.TrenchGrade :
                 case PossibleForms.TrenchDirection :
                    break;

            }

        }
        #endregion







        #region StoreValuesToDiskIfTrenchIsDone

        /// <summary>
        /// Saves a new project, but only at Summary. If the name already exists, an error form is
        /// shown and false is returned without writing anything. Otherwise the project is created
        /// with the first point as its reference and the current time, then the trench mode and
        /// trench values are written and the project is stored as the current one. Every other step
        /// returns false.
        /// </summary>
        public override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            switch (formToGoToEnum)
            {
                case PossibleForms.Summary:
                    if (this.mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
                    {
                        new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                        return false;
                    }
                    else
                       mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName, zalriViaProjectValues.diggingModes_ZalriViaGPS, gps_Trench.FirstPoint, mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
                    // Reached only when the name check passed, because the existing-name branch
                    // returns before this point.
                    this.mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.Trench);
                    this.mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName, this.gps_Trench, mainMenuForm, false);
                    this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentProject(zalriViaProjectValues.sProjectName, mainMenuForm, false);
                    return true;
                default:
                    return false;

            }


        }

        /// <summary>
        /// Rewrites only the trench values of an already existing project and returns the writer's
        /// result. It is called on a forward move into EnterProject.
        /// </summary>
        public bool StoreValuesToDisk()
        {
            return this.mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName, this.gps_Trench, mainMenuForm, false);
            
        
        }
        #endregion
    }
}
