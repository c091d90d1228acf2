/*
 * Runs a step-by-step flow that collects a single-grade digging reference, either as two 3D points
 * or as one point with a grade and a direction, and then saves it with a project. The private
 * formToGoToEnum field holds the current step. GoToRightForm moves it forward or back through
 * SetUpForwardWindowToGoTO or SetUpBackWardWindowToGoTO, or jumps to an edit step picked from a
 * summary row, and InitializeWindowToGoTo then builds the form for that step and passes control to
 * it. Callers write entered values into singleGradeStruct through the TemporarySetRightValue
 * overloads, and the calculator, picture, prompt and validation methods all switch on the same
 * step. A new project is written by StoreValuesToDisk(ZalriViaForm) at Summary, while an opened
 * project is redirected from Summary to EnterProject, where a forward move rewrites the stored
 * values with StoreValuesToDisk().
 */
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
namespace TorlaLin.HelpClasses
{
    #region Using Directives

    using System;

    using ZalriVia.Business.Kinematics;
    using ZalriVia.Presentation.Components;

    using TorlaLin;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.Forms;
    using TorlaLin.Forms.Calculators;
    using TorlaLin.Forms.Digging.Projects;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Mathematics;
    using TorlaLin.Structs;
    using TorlaLin.Text;

    #endregion

    /// <summary>
    /// The single grade values.
    /// </summary>
    public class SingleGradeValues : NewZalriViaProjectInterface
    {
        #region Fields

        /// <summary>
        /// The single grade struct.
        /// </summary>
        private SingleGradeStruct singleGradeStruct;

        /// <summary>
        /// The zalrivia project values.
        /// </summary>
        private ZalriViaProjectsValues zalriViaProjectValues;

        /// <summary>
        /// The main menu form.
        /// </summary>
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// The form to go to enum.
        /// </summary>
        private PossibleForms formToGoToEnum;

        /// <summary>
        /// The i last window gone to2.
        /// </summary>
        private int iLastWindowGoneTO;
        /// <summary>
        /// Holds the Z of the first point as it was last replaced through
        /// TemporarySetRightValue(dVector3). The DiggingHeightForm_1 step computes the first
        /// point's Z from this base. It stays 0 until a first point is set on this instance.
        /// </summary>
        private double dBaseZ_1;
        /// <summary>
        /// Holds the Z of the second point as it was last replaced through
        /// TemporarySetRightValue(dVector3). The DiggingHeightForm_2 step computes the second
        /// point's Z from this base.
        /// </summary>
        private double dBaseZ_2;

        /// <summary>
        /// The b from enter project.
        /// </summary>
        private bool bFromEnterProject;
        #endregion

        #region Methods
        /// <summary>
        /// Returns false only while the current step is one of the two digging-height steps and
        /// true for every other step. The answer depends on formToGoToEnum alone.
        /// </summary>
        public bool UpdateValuesCalculator()
        {
            switch (this.formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                     return false;
                case PossibleForms.DiggingHeightForm_2:
                     return false;
            }
            
                return true;
        }
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleGradeValues"/> class.
        /// </summary>
        /// <param name="zalriViaProjectValuesIncoming">
        /// The zalrivia project values.
        /// </param>
        /// <param name="bFromEnterProjectIncoming">
        /// The b from enter project.
        /// </param>
        public SingleGradeValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            // Records whether an existing project is being edited. GoToRightForm reads this flag
            // to redirect Summary to EnterProject.
            this.bFromEnterProject = bFromEnterProjectIncoming;
            this.zalriViaProjectValues = zalriViaProjectValuesIncoming;
            // The main menu form is taken from the shared project values. Every later settings
            // read and write, text lookup and drawing call goes through it.
            this.mainMenuForm = this.zalriViaProjectValues.mainMenuForm;
            // A new flow starts at ChooseTypeOfWork. The first forward move then goes to Name.
            this.formToGoToEnum = PossibleForms.ChooseTypeOfWork;
            // When an existing project is opened, the struct is read back from the project
            // settings by project name, so the summary and edit steps start from the stored
            // values. Otherwise a newly constructed struct is used.
            if (bFromEnterProjectIncoming)
            {
                this.singleGradeStruct = this.mainMenuForm.zalriViaProjectSettingsIO.ReadSingleGradeStruct(this.zalriViaProjectValues.sProjectName);
            }
            else
            {
                this.singleGradeStruct = new SingleGradeStruct();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The go to right form.
        /// </summary>
        /// <param name="zalriViaGPSSetupFormIncoming">
        /// The zalrivia portable gps setup form incoming.
        /// </param>
        /// <param name="bForward">
        /// The b forward.
        /// </param>
        /// <param name="bSendThingsChosen">
        /// The b send things chosen.
        /// </param>
        /// <param name="sChosenText">
        /// The s chosen text.
        /// </param>
        public override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            // The step pointer is moved first, so that the redirect check and the form creation
            // below both see the new step.
            this.SetRightWindowToGoToEnum(bForward);
            // When an existing project is being edited, Summary is never shown. Summary is the
            // step at which StoreValuesToDisk(ZalriViaForm) creates a new project, so it is
            // swapped for EnterProject, and InitializeWindowToGoTo saves there on a forward move.
            if (this.bFromEnterProject && this.formToGoToEnum == PossibleForms.Summary)
            {
                this.formToGoToEnum = PossibleForms.EnterProject;
            }

            // The form is built for the step after any redirect. The forward flag travels along so
            // that EnterProject knows whether to write to disk.
            this.InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
        }

        /// <summary>
        /// The go to right form.
        /// </summary>
        /// <param name="iSelectedIndexIncming">
        /// The i selected index incming.
        /// </param>
        /// <param name="zalriViaGPSSetupFormIncoming">
        /// The zalrivia portable gps setup form incoming.
        /// </param>
        public override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            // Stores the chosen summary row so that both summary list builders can select it again
            // when the list is rebuilt.
            this.iLastWindowGoneTO = iSelectedIndexIncming;
            ProjectSetupForm formToOpen = new ProjectSetupForm();
            // Maps a summary row back to the edit step for that value. The row order matches the
            // list builders. For TwoPoints, rows 0 to 2 are the first point's north, east and Z,
            // and rows 3 to 5 are the same for the second point. For Point_Direction_AndGrade,
            // rows 0 to 2 are the first point, row 3 is the grade and row 4 is the heading. An
            // index outside these ranges leaves the current step unchanged, so its form is opened
            // again.
            switch (this.singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    switch (iSelectedIndexIncming)
                    {
                        case 0:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
                            break;

                        case 1:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
                            break;

                        case 2:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
                            break;

                        case 3:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X;
                            break;

                        case 4:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y;
                            break;

                        case 5:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z;
                            break;
                    }

                    break;

                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    switch (iSelectedIndexIncming)
                    {
                        case 0:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
                            break;

                        case 1:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
                            break;

                        case 2:
                            this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
                            break;

                        case 3:
                            this.formToGoToEnum = PossibleForms.EnterSingleGradeGrade;
                            break;

                        case 4:
                            this.formToGoToEnum = PossibleForms.EnterSingleGradeDirection;
                            break;
                    }

                    break;
            }

            // Jumping to an edit step is treated as neither forward nor backward and shows no
            // confirmation. The new form is opened directly and the current one is closed.
            this.InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, string.Empty);
        }

        /// <summary>
        /// The get right calculator.
        /// </summary>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        /// <returns>
        /// The <see cref="Calculator"/>.
        /// </returns>
        public override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            // Picks the keypad for the current step. Digging heights get a plus/minus meter
            // keypad, grade steps get a plus/minus percent keypad, and direction steps get a
            // plus/minus angle keypad. Every other step, including all coordinate steps, gets the
            // plain meter keypad.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    return this.mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    return this.mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
                default:
                    return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
        }

        /// <summary>
        /// The is value ok.
        /// </summary>
        /// <param name="sCalculatorText">
        /// The s calculator text.
        /// </param>
        /// <returns>
        /// </returns>
        public override ErrorState IsValueOk(string sCalculatorText)
        {
            try
            {
               
                   // The parsed number is thrown away. Only whether the conversion throws decides
                   // the result.
                   ZalriVia.UsefulConvertMethods.ToDouble(sCalculatorText);
                 
                return ErrorState.OK;
            }
            catch
            {
                // Any exception from the conversion is reported as a number-conversion failure,
                // whatever its actual cause.
                return ErrorState.CouldNotConvertToNumber;
            }
        }

        /// <summary>
        /// The is value ok.
        /// </summary>
        /// <param name="sCalculatorText_X">
        /// The s calculator text_ x.
        /// </param>
        /// <param name="sCalculatorText_Y">
        /// The s calculator text_ y.
        /// </param>
        /// <param name="sCalculatorText_Z">
        /// The s calculator text_ z.
        /// </param>
        /// <returns>
        /// </returns>
        public ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            try
            {
                // All three texts are parsed into one vector before any check. A failure on any of
                // them lands in the catch below as CouldNotConvertToNumber.
                dVector3 calculatorDvector = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);

                // Which point is being edited, and so which checks apply, is decided by the
                // current step rather than by the caller.
                switch (this.formToGoToEnum)
                {
                    case PossibleForms.CoordinateForm_2:
                    case PossibleForms.EnterCoordinateForm_2_X:
                    case PossibleForms.EnterCoordinateForm_2_Y:
                    case PossibleForms.EnterCoordinateForm_2_Z:

                        // Uses exact floating-point equality on all three components. For example,
                        // a second point of (100, 200, 5) is refused when the first point is (100,
                        // 200, 5). A point differing only in Z, such as (100, 200, 6), passes this
                        // check.
                        if (this.singleGradeStruct.FirstPoint.X == calculatorDvector.X && this.singleGradeStruct.FirstPoint.Y == calculatorDvector.Y && this.singleGradeStruct.FirstPoint.Z == calculatorDvector.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }

                        // A second point whose distance from the first point, as returned by
                        // DistanceFromXY, is more than 10000 is refused. A distance of exactly
                        // 10000 is still accepted.
                        if ((dVector3.DistanceFromXY(calculatorDvector, this.singleGradeStruct.FirstPoint)) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }

                        return ErrorState.OK;
                    case PossibleForms.EnterCoordinateForm_1_X:
                    case PossibleForms.EnterCoordinateForm_1_Y:
                    case PossibleForms.EnterCoordinateForm_1_Z:
                        // When the first point is being edited, it must not equal the stored
                        // second point in all three components.
                        if (this.singleGradeStruct.SecondCoordinate.X == calculatorDvector.X && this.singleGradeStruct.SecondCoordinate.Y == calculatorDvector.Y && this.singleGradeStruct.SecondCoordinate.Z == calculatorDvector.Z)
                        {
                            return ErrorState.CoordinateCanNotBeTheSame;
                        }

                        if ((dVector3.DistanceFromXY(calculatorDvector, this.singleGradeStruct.FirstPoint)) > 10000)
                        {
                            return ErrorState.DistanceTooLong;
                        }

                        return ErrorState.OK;

                    // Steps that do not edit a point accept any three texts that parse as numbers.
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
        #endregion
        #region Private Methods

        /// <summary>
        /// The initialize window to go to.
        /// </summary>
        /// <param name="zalriViaGPSSetupFormIncoming">
        /// The zalrivia portable gps setup form incoming.
        /// </param>
        /// <param name="bForward">
        /// The b forward.
        /// </param>
        /// <param name="bSendThingsChosen">
        /// The b send things chosen.
        /// </param>
        /// <param name="sChosenText">
        /// The s chosen text.
        /// </param>
        private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
        {
            // Fallback instance. Every current member of PossibleForms has a case below that
            // replaces it.
            ProjectSetupForm formToOpen = new ProjectSetupForm();
            switch (this.formToGoToEnum)
            {
                case PossibleForms.Name:
                    // The wizard steps from Name to Use_BucketForm share the project values object
                    // with this instance rather than receiving separate copies of the values.
                    formToOpen = new ProjectNameForm(this.zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseVectorSetup:
                    formToOpen = new ChooseVectorSetUpForm(this.zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    formToOpen = new ChooseHowToGetCoordinateForm(this.zalriViaProjectValues);
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    formToOpen = new ChooseTypeOfZalriViaWorkForm(this.zalriViaProjectValues);
                    break;
                case PossibleForms.CoordinateForm_1:
                    // The wizard's first-point step pre-fills the three coordinate texts from the
                    // first point as currently held in the struct.
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        System.Convert.ToString(this.singleGradeStruct.FirstPoint.X),
                        System.Convert.ToString(this.singleGradeStruct.FirstPoint.Y),
                        System.Convert.ToString(this.singleGradeStruct.FirstPoint.Z),
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                // The wizard's second-point step pre-fills the three coordinate texts from the
                // second point as currently held in the struct.
                case PossibleForms.CoordinateForm_2:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        System.Convert.ToString(this.singleGradeStruct.SecondCoordinate.X),
                        System.Convert.ToString(this.singleGradeStruct.SecondCoordinate.Y),
                        System.Convert.ToString(this.singleGradeStruct.SecondCoordinate.Z), 
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    formToOpen = new UseBucketForm(this.zalriViaProjectValues);
                    break;
                // Both digging-height steps and the wizard direction step open the calculator form
                // with true, while the wizard grade step opens it with false. The keypad and
                // picture are then chosen per step through GetRightCalculator and
                // DrawRightPicture.
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                case PossibleForms.SingleGradeDirection:
                    formToOpen = new AnyTypeOfCalculatorForm(this.zalriViaProjectValues,true);
                    break;
                case PossibleForms.SingleGradeGrade:
                    formToOpen = new AnyTypeOfCalculatorForm(this.zalriViaProjectValues, false); 
                    break;
                // This is reached only for a new project, because an edited project is redirected
                // to EnterProject before this point.
                case PossibleForms.Summary:
                    formToOpen = new TorlaLin.Forms.Digging.Projects.SummaryForm(this.zalriViaProjectValues);
                    break;
                // The six EnterCoordinate steps are reached from summary rows. Each one opens the
                // same point with all three components filled in and puts the focus on the text
                // box of the chosen component. For example, row 4 under TwoPoints focuses the
                // second point's Y.
                case PossibleForms.EnterCoordinateForm_1_X:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        this.singleGradeStruct.FirstPoint.X.ToString(),
                        this.singleGradeStruct.FirstPoint.Y.ToString(),
                        this.singleGradeStruct.FirstPoint.Z.ToString(), 
                        CoordinateCalculatorForm.TextBoxFocus.XTextBox, 
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Y:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        this.singleGradeStruct.FirstPoint.X.ToString(),
                        this.singleGradeStruct.FirstPoint.Y.ToString(),
                        this.singleGradeStruct.FirstPoint.Z.ToString(), 
                        CoordinateCalculatorForm.TextBoxFocus.YTextBox,
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_1_Z:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        this.singleGradeStruct.FirstPoint.X.ToString(),
                        this.singleGradeStruct.FirstPoint.Y.ToString(),
                        this.singleGradeStruct.FirstPoint.Z.ToString(), 
                        CoordinateCalculatorForm.TextBoxFocus.ZTextBox, 
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_X:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        this.singleGradeStruct.SecondCoordinate.X.ToString(),
                        this.singleGradeStruct.SecondCoordinate.Y.ToString(),
                        this.singleGradeStruct.SecondCoordinate.Z.ToString(), 
                        CoordinateCalculatorForm.TextBoxFocus.XTextBox, 
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Y:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        this.singleGradeStruct.SecondCoordinate.X.ToString(),
                        this.singleGradeStruct.SecondCoordinate.Y.ToString(),
                        this.singleGradeStruct.SecondCoordinate.Z.ToString(), 
                        CoordinateCalculatorForm.TextBoxFocus.YTextBox,
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                case PossibleForms.EnterCoordinateForm_2_Z:
                    formToOpen = new CoordinateForm(
                        this.mainMenuForm,
                        this.zalriViaProjectValues,
                        this.singleGradeStruct.SecondCoordinate.X.ToString(),
                        this.singleGradeStruct.SecondCoordinate.Y.ToString(),
                        this.singleGradeStruct.SecondCoordinate.Z.ToString(), 
                        CoordinateCalculatorForm.TextBoxFocus.ZTextBox, 
                        CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
                    break;
                // The edit steps pre-fill the calculator with the stored direction or grade
                // converted to text by the string helpers.
                case PossibleForms.EnterSingleGradeDirection:
                    formToOpen = new AnyTypeOfCalculatorForm(this.zalriViaProjectValues, ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.singleGradeStruct.Direction.ToString(), 3), true);
                    break;
                case PossibleForms.EnterSingleGradeGrade:
                    formToOpen = new AnyTypeOfCalculatorForm(this.zalriViaProjectValues, ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.singleGradeStruct.Grade.ToString()),false );
                    break;
                // Only a forward move writes the edited struct and the reference line back to the
                // existing project. A backward move from an edit step also arrives here (backward
                // default to Summary, then redirect), but without saving.
                case PossibleForms.EnterProject:
                    if (bForward)
                    {
                        this.StoreValuesToDisk();
                    }
                    // Returns to the project's entry form, passing on the navigation targets
                    // stored in the project values.
                    formToOpen = new EnterMadeInZalriViaProjectsForm(this.mainMenuForm, this.zalriViaProjectValues.toGoToWhenBackPushed, this.zalriViaProjectValues.sProjectName, this.zalriViaProjectValues.toReturnTo);
                    break;
            }

            // Control passes to the new form, either directly or through a confirmation form.
            GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, formToOpen);
        }

        /// <summary>
        /// The get right summary list box.
        /// </summary>
        /// <param name="summaryListBoxToReturn">
        /// The summary list box to return.
        /// </param>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        public override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            // The heading joins the mode label and the single-grade label with a space.
            string sHeadLine = this.mainMenuForm.allTextStrings.Digging_JustMode + " " + this.mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sHeadLine, string.Empty, this.mainMenuForm);
            // The vector setup decides the row layout. GoToRightForm(int, …) depends on that
            // layout to turn a selected row back into an edit step.
            switch (this.singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    this.GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    this.GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    // For an unrecognised setup, the list is replaced by a new one with no heading
                    // and no rows.
                    summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, string.Empty, string.Empty, this.mainMenuForm);
                    break;

            }

            // Selects the row last used to open an edit step. This is 0 until GoToRightForm(int,
            // …) has run on this instance.
            summaryListBoxToReturn.SelectedIndex = this.iLastWindowGoneTO;
        }
        /// <summary>
        /// Returns false only for the two direction steps and true for every other step, based
        /// solely on formToGoToEnum.
        /// </summary>
        public bool GetCalcVisible()
        {
            switch (this.formToGoToEnum)
            {
                case PossibleForms.SingleGradeDirection:
                     return false;
                case PossibleForms.EnterSingleGradeDirection:
                     return false;
            }
            return true; 
        }
        /// <summary>
        /// The get right enter zalrivia setting list box.
        /// </summary>
        /// <param name="summaryListBoxToReturn">
        /// The summary list box to return.
        /// </param>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        public override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            // Unlike the summary heading, this heading joins the single-grade label with the
            // project name.
            string sHeadLine = this.mainMenuForm.allTextStrings.Digging_ModeSingleGrade + " " + this.zalriViaProjectValues.sProjectName;
            summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sHeadLine, string.Empty, this.mainMenuForm);
            // For an unrecognised setup, the list keeps its heading but gets no rows.
            switch (this.singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    this.GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    this.GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
            }

            summaryListBoxToReturn.SelectedIndex = this.iLastWindowGoneTO;
        }

        /// <summary>
        /// The get point direction and grade summary list box.
        /// </summary>
        /// <param name="summaryListBoxToReturn">
        /// The summary list box to return.
        /// </param>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            // Adds five rows: the first point's X as north, its Y as east and its Z, then the
            // grade with a percent suffix and the heading with a degree suffix. Rows 3 and 4 line
            // up with the grade and direction cases in GoToRightForm(int, …).
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + this.mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.FirstPoint.X) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + this.mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.FirstPoint.Y) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.FirstPoint.Z) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertAngleToString(this.singleGradeStruct.Grade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_Heading);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertAngleToString(this.singleGradeStruct.Direction) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
        }

        /// <summary>
        /// The get two points summay list box.
        /// </summary>
        /// <param name="summaryListBoxToReturn">
        /// The summary list box to return.
        /// </param>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
        {
            // Adds six rows: the first point and then the second point, each given as X for north,
            // Y for east, and Z. These rows line up with indices 0 to 5 in GoToRightForm(int, …).
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + this.mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.FirstPoint.X) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + this.mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.FirstPoint.Y) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.FirstPoint.Z) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + this.mainMenuForm.allTextStrings.Project_North);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.SecondCoordinate.X) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + this.mainMenuForm.allTextStrings.Project_East);
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.SecondCoordinate.Y) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            summaryListBoxToReturn.AddItem(this.mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
            summaryListBoxToReturn.AddItemSecondColum(this.mainMenuForm.ConvertLengthToString(this.singleGradeStruct.SecondCoordinate.Z) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        /// <summary>
        /// The go to right window.
        /// </summary>
        /// <param name="zalriViaGPSSetupFormToClose">
        /// The zalrivia portable gps setup form to close.
        /// </param>
        /// <param name="bSendThingsChosen">
        /// The b send things chosen.
        /// </param>
        /// <param name="sChosenText">
        /// The s chosen text.
        /// </param>
        /// <param name="zalriViaGPSSetupFormToOpen">
        /// The zalrivia portable gps setup form to open.
        /// </param>
        private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
        {
            // When a chosen item must be confirmed, a confirmation form receives the form to
            // close, the form to open and the chosen text, and nothing is closed here. Otherwise
            // the new form is shown and activated before the old one is disposed.
            if (bSendThingsChosen)
            {
                new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            }
            else
            {
                zalriViaGPSSetupFormToOpen.Visible = true;
                zalriViaGPSSetupFormToOpen.Activate();
                zalriViaGPSSetupFormToClose.DisposeAndClose();
            }
        }

        /// <summary>
        /// The set right window to go to enum.
        /// </summary>
        /// <param name="bForward">
        /// The b forward.
        /// </param>
        private void SetRightWindowToGoToEnum(bool bForward)
        {
            // The direction flag selects which of the two transition tables moves formToGoToEnum.
            if (bForward)
            {
                this.SetUpForwardWindowToGoTO();
            }
            else
            {
                this.SetUpBackWardWindowToGoTO();
            }
        }

        /// <summary>
        /// The set up forward window to go to.
        /// </summary>
        private void SetUpForwardWindowToGoTO()
        {
            // Forward transitions. For TwoPoints with both points typed, the path is
            // ChooseTypeOfWork, Name, ChooseVectorSetup, ChooseHowToGetCoordinate_1,
            // CoordinateForm_1, ChooseHowToGetCoordinate_2, CoordinateForm_2, Summary. For
            // Point_Direction_AndGrade with a bucket first point, it is
            // ChooseHowToGetCoordinate_1, Use_BucketForm_1, DiggingHeightForm_1, SingleGradeGrade,
            // SingleGradeDirection, Summary.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.Name:
                    this.formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.ChooseTypeOfWork:
                    this.formToGoToEnum = PossibleForms.Name;
                    break;
                case PossibleForms.ChooseVectorSetup:
                    this.formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    // The way chosen for the first point, stored earlier through
                    // TemporarySetRightValue(WayToChoosePoint), picks the branch. If it is neither
                    // Type nor Bucket, the step stays where it is.
                    switch (this.singleGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.Type:
                            this.formToGoToEnum = PossibleForms.CoordinateForm_1;
                            break;
                        case WayToChoosePoint.Bucket:
                            this.formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                    }

                    break;
                case PossibleForms.Use_BucketForm_1:
                    this.formToGoToEnum = PossibleForms.DiggingHeightForm_1;

                    break;
                case PossibleForms.CoordinateForm_1:
                    // After a typed first point, only TwoPoints goes on to a second point. If the
                    // setup matches neither case, the step is left unchanged.
                    switch (this.singleGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            this.formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            this.formToGoToEnum = PossibleForms.SingleGradeGrade;
                            break;
                    }

                    break;
                // A bucket-measured first point rejoins the typed path here, so the next step
                // again depends only on the vector setup.
                case PossibleForms.DiggingHeightForm_1:
                    switch (this.singleGradeStruct.typeOfVectorSetup)
                    {
                        case TypeOfVectorSetup.TwoPoints:
                            this.formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                        case TypeOfVectorSetup.Point_Direction_AndGrade:
                            this.formToGoToEnum = PossibleForms.SingleGradeGrade;
                            break;
                    }

                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    // This uses the separate field for the second point's way of choosing, so the
                    // two points can be obtained differently.
                    switch (this.singleGradeStruct.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.Type:
                            this.formToGoToEnum = PossibleForms.CoordinateForm_2;
                            break;
                        case WayToChoosePoint.Bucket:
                            this.formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                    }

                    break;
                case PossibleForms.Use_BucketForm_2:
                    this.formToGoToEnum = PossibleForms.DiggingHeightForm_2;
                    break;
                case PossibleForms.CoordinateForm_2:
                     this.formToGoToEnum = PossibleForms.Summary;
                    break;
                case PossibleForms.DiggingHeightForm_2:
                    this.formToGoToEnum = PossibleForms.Summary;
                    break;
                case PossibleForms.SingleGradeGrade:
                    this.formToGoToEnum = PossibleForms.SingleGradeDirection;
                    break;
                case PossibleForms.SingleGradeDirection:
                    this.formToGoToEnum = PossibleForms.Summary;
                    break;
                // Every other step goes forward to Summary, including the EnterCoordinate and
                // EnterSingleGrade edit steps and Summary itself. GoToRightForm then turns Summary
                // into EnterProject when an existing project is being edited.
                default:
                    this.formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// The draw right picture.
        /// </summary>
        /// <param name="gIncoming">
        /// The g incoming.
        /// </param>
        /// <param name="bPluss">
        /// The b pluss.
        /// </param>
        /// <param name="proval">
        /// The proval.
        /// </param>
        
        public override void DrawRightPicture(System.Drawing.Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            // Draws the illustration for the current step into the given graphics. Steps without a
            // case draw nothing.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    // bPluss selects between the depth and the height bucket illustration for both
                    // digging-height steps.
                    if (bPluss)
                    {
                      
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
                      
                    }
                    else
                    {             
                            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
                        
                    }

                    break;
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:

                    // The grade is stored in percent and divided by 100 for drawing, so a grade of
                    // 2.5 is passed as 0.025. The drawing area is scaled to the screen by width.
                    this.mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, this.singleGradeStruct.Grade / 100, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, ZalriVia.SizeAndLocationClass.AdjustMentType.Width));

                    break;

                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    // The direction picture gets the same grade fraction together with the stored
                    // direction. The axes are then drawn over it in the same scaled area.
                    this.mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, singleGradeStruct.Grade / 100, singleGradeStruct.Direction, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, ZalriVia.SizeAndLocationClass.AdjustMentType.Width));
                    this.mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, ZalriVia.SizeAndLocationClass.AdjustMentType.Width));
                    break;

                case PossibleForms.ChooseTypeOfWork:
                  
                    break;
            }
        }

        /// <summary>
        /// The get right text.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string GetRightText()
        {
            // Returns the prompt text for the current step. Name, ChooseTypeOfWork, Summary and
            // EnterProject have no case and get an empty string.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    return this.mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    return this.mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
                case PossibleForms.ChooseVectorSetup:
                    return this.mainMenuForm.allTextStrings.Project_DefineWith;
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.EnterCoordinateForm_1_X:
                case PossibleForms.EnterCoordinateForm_1_Y:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    return this.mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    return this.mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.Use_BucketForm_2:
                    return this.mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    return this.mainMenuForm.allTextStrings.Digging_Height;
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    return this.mainMenuForm.allTextStrings.Project_Heading;
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    return this.mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
            }

            return String.Empty;
        }

        /// <summary>
        /// The go to right calculator.
        /// </summary>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        /// <param name="calculatorIncoming">
        /// The calculator incoming.
        /// </param>
        public override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
        {
            // Opens the calculator form for the current step, made visible and activated, with the
            // given calculator. Steps without a case open nothing.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.DiggingHeightForm_1:
                case PossibleForms.DiggingHeightForm_2:
                    new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
                    break;
                case PossibleForms.SingleGradeDirection:
                case PossibleForms.EnterSingleGradeDirection:
                    new ConvertToDegreesCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction) { Visible = true }.Activate();
                    break;
                case PossibleForms.SingleGradeGrade:
                case PossibleForms.EnterSingleGradeGrade:
                    new ConvertToPercentCalculator(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ) { Visible = true }.Activate();
                    break;

            }
        }

        /// <summary>
        /// The get right tracking.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string GetRightTracking()
        {
            // The tracking text does not depend on the current step. It always comes from the
            // current machine mode.
            return this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm);
        }

        /// <summary>
        /// The set up backward window to go to.
        /// </summary>
        private void SetUpBackWardWindowToGoTO()
        {
            // Backward transitions. The predecessor is chosen from how each point was obtained.
            // For example, at ChooseHowToGetCoordinate_2 a bucket first point goes back to
            // DiggingHeightForm_1, while a typed first point goes back to CoordinateForm_1.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.Name:
                    this.formToGoToEnum = PossibleForms.ChooseTypeOfWork;
                    break;
                case PossibleForms.ChooseVectorSetup:
                    this.formToGoToEnum = PossibleForms.Name;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    this.formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.Use_BucketForm_1:
                    this.formToGoToEnum = PossibleForms.ChooseVectorSetup;
                    break;
                case PossibleForms.CoordinateForm_1:
                    switch (this.singleGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            this.formToGoToEnum = PossibleForms.Use_BucketForm_1;
                            break;
                        case WayToChoosePoint.Type:
                            this.formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
                            break;
                    }

                    break;
                case PossibleForms.DiggingHeightForm_1:
                    this.formToGoToEnum = PossibleForms.Use_BucketForm_1;
                    break;
                case PossibleForms.DiggingHeightForm_2:
                    this.formToGoToEnum = PossibleForms.Use_BucketForm_2;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    // This case reads the first point's way of choosing, because the step before
                    // the second-point choice is the end of the first point's path.
                    switch (this.singleGradeStruct.wayToChooseFirstPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            this.formToGoToEnum = PossibleForms.DiggingHeightForm_1;
                            break;
                        case WayToChoosePoint.Type:
                            this.formToGoToEnum = PossibleForms.CoordinateForm_1;
                            break;
                    }

                    break;
                case PossibleForms.Use_BucketForm_2:
                    this.formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                    break;
                case PossibleForms.CoordinateForm_2:
                    // If the second point's way matches neither case, the step stays at
                    // CoordinateForm_2.
                    switch (this.singleGradeStruct.wayTooChooseSecondPoint)
                    {
                        case WayToChoosePoint.Bucket:
                            this.formToGoToEnum = PossibleForms.Use_BucketForm_2;
                            break;
                        case WayToChoosePoint.Type:
                            this.formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
                            break;
                    }
                    break;
                case PossibleForms.SingleGradeDirection:
                    this.formToGoToEnum = PossibleForms.SingleGradeGrade;
                    break;
                case PossibleForms.SingleGradeGrade:
                    this.formToGoToEnum = PossibleForms.CoordinateForm_1;
                    break;
                // Every other step goes back to Summary, including ChooseTypeOfWork, Summary and
                // all edit steps. Through the redirect in GoToRightForm, an edited project then
                // returns to EnterProject without saving.
                default:
                    this.formToGoToEnum = PossibleForms.Summary;
                    break;
            }
        }

        /// <summary>
        /// The temporary set right value.
        /// </summary>
        /// <param name="ValueIncoming">
        /// The value incoming.
        /// </param>
        public override void TemporarySetRightValue(double ValueIncoming)
        {
            // Grade and direction are stored as float, so the incoming double is narrowed first.
            // The digging-height cases below use the full double instead.
            float newFloVal = System.Convert.ToSingle(ValueIncoming);
            // Writes the value into the field edited by the current step. On steps without a case
            // the value is ignored.
            switch (this.formToGoToEnum)
            {
               
                case PossibleForms.SingleGradeDirection:
                    this.singleGradeStruct.Direction = newFloVal;
                    break;
                case PossibleForms.SingleGradeGrade:
                    this.singleGradeStruct.Grade = newFloVal;
                    break;
                case PossibleForms.EnterSingleGradeGrade:
                    this.singleGradeStruct.Grade = newFloVal;
                    break;
                case PossibleForms.EnterSingleGradeDirection:
                    this.singleGradeStruct.Direction = newFloVal;
                    break;
                case PossibleForms.DiggingHeightForm_1:
                    // The entered digging height is subtracted from the bucket point's Z. For
                    // example, a bucket point at Z 12.5 and an entry of 0.3 leaves Z at 12.2. Each
                    // call starts from the Z the point was last set with, so the height is taken
                    // off only once.
                    this.singleGradeStruct.FirstPoint.Z = dBaseZ_1 - ValueIncoming;

                    break;
                case PossibleForms.DiggingHeightForm_2:
                    // Same as for the first point: the entered height is taken off the Z the
                    // second point was last set with.
                    this.singleGradeStruct.SecondCoordinate.Z = dBaseZ_2 - ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// The temporary set right value.
        /// </summary>
        /// <param name="ValueIncoming">
        /// The value incoming.
        /// </param>
        public override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            // Only the two ChooseHowToGetCoordinate steps store the choice, each into the field
            // for its own point. On any other step the value is ignored. The stored choice later
            // steers both the forward and the backward transitions.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.ChooseHowToGetCoordinate_1:
                    this.singleGradeStruct.wayToChooseFirstPoint = ValueIncoming;
                    break;
                case PossibleForms.ChooseHowToGetCoordinate_2:
                    this.singleGradeStruct.wayTooChooseSecondPoint = ValueIncoming;
                    break;
            }
        }

        /// <summary>
        /// The temporary set right value.
        /// </summary>
        /// <param name="ValueIncoming">
        /// The value incoming.
        /// </param>
        public override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            // Sets the vector setup whatever the current step is. It decides the branches taken by
            // the transitions, the summary lists, row mapping and the reference line written to
            // disk.
            this.singleGradeStruct.typeOfVectorSetup = ValueIncoming;
        }

        /// <summary>
        /// The temporary set right value.
        /// </summary>
        /// <param name="ValueIncoming">
        /// The value incoming.
        /// </param>
        public void TemporarySetRightValue(dVector3 ValueIncoming)
        {
            // Replaces the whole point being edited by the current step and records the new Z as
            // the base that a later digging-height entry is taken from. Steps without a case
            // ignore the vector.
            switch (this.formToGoToEnum)
            {
                case PossibleForms.Use_BucketForm_1:
                case PossibleForms.CoordinateForm_1:
                case PossibleForms.EnterCoordinateForm_1_X:
                case PossibleForms.EnterCoordinateForm_1_Y:
                case PossibleForms.EnterCoordinateForm_1_Z:
                    this.singleGradeStruct.FirstPoint = ValueIncoming;
                    dBaseZ_1 = ValueIncoming.Z;
                    break;

                case PossibleForms.Use_BucketForm_2:
                case PossibleForms.CoordinateForm_2:
                case PossibleForms.EnterCoordinateForm_2_X:
                case PossibleForms.EnterCoordinateForm_2_Y:
                case PossibleForms.EnterCoordinateForm_2_Z:
                    this.singleGradeStruct.SecondCoordinate = ValueIncoming;
                    dBaseZ_2 = ValueIncoming.Z;
                    break;
            }
        }

        /// <summary>
        /// The store values to disk.
        /// </summary>
        /// <param name="zalriViaFormIncoming">
        /// The zalrivia form incoming.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
        {
            // Saves only when the flow is at Summary. At any other step nothing is written and
            // false is returned.
            if (this.formToGoToEnum == PossibleForms.Summary)
            {
                // An existing project name is refused with an error form shown over the given
                // form, and nothing is written.
                if (this.mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(this.zalriViaProjectValues.sProjectName))
                {
                    new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                    return false;
                }

                // Creates the project with the first point passed in, then records SingleGrade as
                // its digging mode, then writes the struct under the same name.
                this.mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(this.zalriViaProjectValues.sProjectName, this.zalriViaProjectValues.diggingModes_ZalriViaGPS, this.singleGradeStruct.FirstPoint, this.mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(this.zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.SingleGrade);
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteSingleGradeStruct(this.zalriViaProjectValues.sProjectName, this.singleGradeStruct, this.mainMenuForm);
                // The reference line always starts at the first point. Its second coordinate is
                // either the second point, or a point computed from the first point, the grade,
                // the direction and 1000.0.
                ZalriViaBackGroundMapStruct refLineBackGround = new ZalriViaBackGroundMapStruct(this.mainMenuForm.allTextStrings.Digging_Refline, TypeOfBackGround.LinesMadeInZalriVia);
                refLineBackGround.AddCoordinate(this.singleGradeStruct.FirstPoint);
                switch (this.singleGradeStruct.typeOfVectorSetup)
                {
                    case TypeOfVectorSetup.TwoPoints:
                        refLineBackGround.AddCoordinate(this.singleGradeStruct.SecondCoordinate);

                        break;
                    case TypeOfVectorSetup.Point_Direction_AndGrade:
                        refLineBackGround.AddCoordinate(MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(this.singleGradeStruct.FirstPoint, this.singleGradeStruct.Grade, this.singleGradeStruct.Direction, 1000.0));

                        break;
                }

                // Writes the line as a background map and makes it the current map. It then sets
                // the main menu's change flag and calls InstanciateZalriViaMapStruct so the main
                // menu rebuilds its map struct.
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.zalriViaProjectValues.sProjectName, refLineBackGround, true, true, this.mainMenuForm);
                this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(this.zalriViaProjectValues.sProjectName, this.mainMenuForm.allTextStrings.Digging_Refline, this.mainMenuForm);
                this.mainMenuForm.bChangesMadeToBackGroundMap = true;
                this.mainMenuForm.InstanciateZalriViaMapStruct();
                // True tells the caller the new project and its reference line were written.
                return true;
            }

            return false;
        }

        /// <summary>
        /// The store values to disk.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool StoreValuesToDisk()
        {

            // Used when editing an existing project. It rewrites the struct under the project name
            // and returns the result of that write. The background map calls below do not change
            // the return value.
            bool bRightNot = this.mainMenuForm.zalriViaProjectSettingsIO.WriteSingleGradeStruct(this.zalriViaProjectValues.sProjectName, this.singleGradeStruct, this.mainMenuForm);
            ZalriViaBackGroundMapStruct refLineBackGround = new ZalriViaBackGroundMapStruct(this.mainMenuForm.allTextStrings.Digging_Refline, TypeOfBackGround.LinesMadeInZalriVia);
            // The reference line is rebuilt from the current struct in the same way as for a new
            // project, so edited points, grade or direction replace the old line.
            refLineBackGround.AddCoordinate(this.singleGradeStruct.FirstPoint);

            switch (this.singleGradeStruct.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    refLineBackGround.AddCoordinate(this.singleGradeStruct.SecondCoordinate);
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
                    refLineBackGround.AddCoordinate(MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(this.singleGradeStruct.FirstPoint, this.singleGradeStruct.Grade, this.singleGradeStruct.Direction, 1000.0));

                    break;
            }

            // The two write calls differ only in their first flag. It is false when a background
            // map with the reference line's name already exists in the project and true otherwise,
            // so the map is written in both cases.
            if (ZalriVia.UsefulBoolMethods.ArrayContains(this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(this.zalriViaProjectValues.sProjectName), refLineBackGround.sName))
            {
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.zalriViaProjectValues.sProjectName, refLineBackGround, false, true, this.mainMenuForm);
            }
            else
            {
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(this.zalriViaProjectValues.sProjectName, refLineBackGround, true, true, this.mainMenuForm);
            }

            // As for a new project, the reference line becomes the current map, the change flag is
            // set and the main menu's map struct is rebuilt.
            this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(this.zalriViaProjectValues.sProjectName, this.mainMenuForm.allTextStrings.Digging_Refline, this.mainMenuForm);
            this.mainMenuForm.bChangesMadeToBackGroundMap = true;
            this.mainMenuForm.InstanciateZalriViaMapStruct();
            return bRightNot;
        }

        #endregion

        /// <summary>
        /// The possible forms.
        /// </summary> 
        private enum PossibleForms
        {
            /// <summary>
            /// The choo s e_ v ecto r_ s e tup.
            /// </summary>
            ChooseVectorSetup,

            /// <summary>
            /// The choo s e hot w_ t o_ ge t_ 1.
            /// </summary>
            ChooseHowToGetCoordinate_1,

            /// <summary>
            /// The choo s e hot w_ t o_ ge t_ 2.
            /// </summary>
            ChooseHowToGetCoordinate_2,

            /// <summary>
            /// The _1.
            /// </summary>
            Use_BucketForm_1,

            /// <summary>
            /// The _2.
            /// </summary>
            Use_BucketForm_2,

            /// <summary>
            /// The _1.
            /// </summary>
            CoordinateForm_1,

            /// <summary>
            /// The _2.
            /// </summary>
            CoordinateForm_2,

            /// <summary>
            /// The _1.
            /// </summary>
            DiggingHeightForm_1,

            /// <summary>
            /// The _2.
            /// </summary>
            DiggingHeightForm_2,

            /// <summary>
            /// The choose type of work.
            /// </summary>
            ChooseTypeOfWork,

            /// <summary>
            /// The single grade grade.
            /// </summary>
            SingleGradeGrade,

            /// <summary>
            /// The single grade direction.
            /// </summary>
            SingleGradeDirection,

            /// <summary>
            /// The enter coordinate form_1_ x.
            /// </summary>
            EnterCoordinateForm_1_X,

            /// <summary>
            /// The enter coordinate form_2_ x.
            /// </summary>
            EnterCoordinateForm_2_X,

            /// <summary>
            /// The enter coordinate form_1_ y.
            /// </summary>
            EnterCoordinateForm_1_Y,

            /// <summary>
            /// The enter coordinate form_2_ y.
            /// </summary>
            EnterCoordinateForm_2_Y,

            /// <summary>
            /// The enter coordinate form_1_ z.
            /// </summary>
            EnterCoordinateForm_1_Z,

            /// <summary>
            /// The enter coordinate form_2_ z.
            /// </summary>
            EnterCoordinateForm_2_Z,

            /// <summary>
            /// The enter single grade grade.
            /// </summary>
            EnterSingleGradeGrade,

            /// <summary>
            /// The enter single grade direction.
            /// </summary>
            EnterSingleGradeDirection,

            /// <summary>
            /// The summary.
            /// </summary>
            Summary,

            /// <summary>
            /// The name.
            /// </summary>
            Name,

            /// <summary>
            /// The enter project.
            /// </summary>
            EnterProject
        }
    }
}
