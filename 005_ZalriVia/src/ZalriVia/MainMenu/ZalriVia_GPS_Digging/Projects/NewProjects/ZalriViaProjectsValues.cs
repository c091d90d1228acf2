/*
 * Holds the digging mode of one project and the settings object for that mode, and sends each
 * screen, text, drawing, calculator, check, store and temporary-value call to that object by
 * switching on diggingModes_ZalriViaGPS. The new-project constructor leaves the mode unset until
 * ZalriViaProjectChoosen runs. The project-name constructor reads the mode from
 * mainMenuForm.zalriViaProjectSettingsIO and builds the mode object only when that store reports
 * at least one project. Modes without a case in a method fall to a neutral default: empty text,
 * true, ErrorState.OK, false, no action, or a plain meter calculator. TodVector3 is a standalone
 * helper that turns three texts into a vector.
 */
using System.Xml.Schema;
using OpenNETCF.Windows.Forms;
using OpenNETCF.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using IxraVo;
using IxraVo.Vector;
using ZalriVia.Trench;
using ZalriVia.Profile;
using ZalriVia.SingleGrade;
using ZalriVia.DualGrade;
using ZalriVia.Plane;
using ZalriVia.Wall;
using ZalriVia.LandXML;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Project settings that forward every screen, summary, calculator, value check, store and
    /// drawing call to the settings object of the current digging mode. Only the object matching
    /// diggingModes_ZalriViaGPS is created, so the others stay null and must not be reached.
    /// </summary>
    class ZalriViaProjectsValues : NewZalriViaProjectInterface
    {

        #region Properties

        /// <summary>
        /// Name of a background map, kept together with UseAsBackGroundMap; it starts as an empty
        /// string rather than null.
        /// </summary>
        internal string NameBackGroundMap
        {
            get { return nameBackGroundMap; }
            set { nameBackGroundMap = value; }
        }
        string nameBackGroundMap = string.Empty;
        /// <summary>
        /// Backing field for UseAsBackGroundMap; it is false until set, and nothing in this class
        /// sets it.
        /// </summary>
        private bool useAsBackGroundMap;

        internal bool UseAsBackGroundMap
        {
            get { return useAsBackGroundMap; }
            set { useAsBackGroundMap = value; }
        }

        #endregion
        #region Fields


        /// <summary>
        /// Screens a flow can return to; toReturnTo holds the choice, with EnterProject as its
        /// initial value before either constructor overwrites it.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ToReturnTo
        {
            EnterProject,
            ProjectsForm,
            MainMenuForm,
            ProjectsFormSetupMenu,
            DiggingForm
        }

        /// <summary>
        /// Selects the branch that every forwarding method takes, so it must name the mode whose
        /// object SetUpRightProjectFile created; a mode whose field is still null throws
        /// NullReferenceException on the first forwarded call.
        /// </summary>
        internal DiggingModes_ZalriViaGPS diggingModes_ZalriViaGPS;
        /// <summary>
        /// Set only by the project-name constructor; with the new-project constructor it stays
        /// null.
        /// </summary>
        internal string sProjectName;
        /// <summary>
        /// One settings object per mode, each created by SetUpRightProjectFile with this instance
        /// and bFromEnterProjectForm; any of them not created for the current mode stays null.
        /// </summary>
        private TrenchValues trenchValues;
        private WallValues wallValues;
        private ProfileValues profileValues;
        private SingleGradeValues singleGradeValues;
        private DualGradeValues dualGradeValues;
        private PlaneValues planeValues;
        /// <summary>
        /// Shared by the three LandXML modes; only SetUpRightProjectFile and the two GoToRightForm
        /// overloads use it, so every other forwarding method takes its default branch for those
        /// modes.
        /// </summary>
        private LandXMLValues landXMLValues;
        /// <summary>
        /// Stored from either constructor and not read by any method in this class.
        /// </summary>
        internal ToGoToWhenBackPushed toGoToWhenBackPushed;
        internal ToReturnTo toReturnTo = ToReturnTo.EnterProject;
        /// <summary>
        /// Supplies the project settings store (zalriViaProjectSettingsIO), the fallback meter
        /// calculator (gmc.calculatorMet) and the owner passed to the empty list boxes built in the
        /// default branches.
        /// </summary>
        internal MainMenuForm mainMenuForm;
        /// <summary>
        /// False with the new-project constructor and true with the project-name constructor;
        /// SetUpRightProjectFile passes it to every mode object it builds.
        /// </summary>
        private bool bFromEnterProjectForm;
        #endregion

        #region Constructors

        /// <summary>
        /// Used when a new project is created; no mode object exists until ZalriViaProjectChoosen
        /// is called, so any forwarding call made before that dereferences a null field.
        /// </summary>
        internal ZalriViaProjectsValues(ToReturnTo toReturnToIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // No mode is read or built here, so diggingModes_ZalriViaGPS keeps its default enum
            // value until ZalriViaProjectChoosen assigns it.
            toReturnTo = toReturnToIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            mainMenuForm = mainMenuFormIncoming;
        }
        /// <summary>
        /// When user choose the projectName in MyProjectsForm, then constructor is called
        /// </summary>
        /// <param name="sProjectNameIncoming">The project that the user choose</param>
        /// <param name="mainMenuFormIncoming">The main menu form, which the other forms are called from</param>
        internal ZalriViaProjectsValues(string sProjectNameIncoming, MainMenuForm mainMenuFormIncoming, ToReturnTo toReturnToIncoming,
                                        ToGoToWhenBackPushed toGoToWhenBackPushedIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            // The mode must be read before SetUpRightProjectFile runs, because that method
            // switches on this field and not on its argument.
            diggingModes_ZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectNameIncoming);
            sProjectName = sProjectNameIncoming;
            // Set before SetUpRightProjectFile so the mode object built below receives true.
            bFromEnterProjectForm = true;
            toReturnTo = toReturnToIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            // With zero projects no mode object is built, so every field of that kind stays null;
            // any forwarding call for a mode with its own case then throws.
            if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
            {
                SetUpRightProjectFile(diggingModes_ZalriViaGPS);
            }
        }

        /// <summary>
        /// The project enter values information
        /// </summary>
        /// <param name="diggingModes_ZalriViaGPSIncoming">Trench, Wall or Profile</param>
        internal void ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS diggingModes_ZalriViaGPSIncoming)
        {
            // The field is assigned first because SetUpRightProjectFile reads the field. Calling
            // this again with another mode builds a second object and leaves the earlier one in
            // its field, but forwarding follows only the newest mode.
            diggingModes_ZalriViaGPS = diggingModes_ZalriViaGPSIncoming;
            SetUpRightProjectFile(diggingModes_ZalriViaGPS);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the mode object's text. The LandXML modes and any other mode without a case get
        /// an empty string.
        /// </summary>
        internal override string GetRightText()
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetRightText();
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetRightText();
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetRightText();
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetRightText();
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetRightText();
                case DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.GetRightText();
                default:
                    return "";
            }
        }
        /// <summary>
        /// Plane and every mode without a case return true without calling a mode object, so this
        /// call works for them even if that object was never built.
        /// </summary>
        internal bool GetCalcVisible()
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetCalcVisible();
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetCalcVisible();
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetCalcVisible();
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetCalcVisible();
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetCalcVisible();
                case DiggingModes_ZalriViaGPS.Plane:
                    return true;
                default:
                    return true;
            }

        }
        /// <summary>
        /// Passes this instance on as proval along with the graphics and flag. The LandXML modes
        /// and other modes without a case draw nothing.
        /// </summary>
        internal override void DrawRightPicture(System.Drawing.Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called when you press calculator on any form (besides DualGrade). If the values on that form updates the calculator the function returns true
        /// </summary>
        /// <returns></returns>
        internal bool UpdateValuesCalculator()
        {
            // Forwards for all six modes that have a settings class, including DualGrade. The
            // LandXML modes and any other mode without a case return true without touching a
            // calculator.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.UpdateValuesCalculator();
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.UpdateValuesCalculator();
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.UpdateValuesCalculator();
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.UpdateValuesCalculator();
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.UpdateValuesCalculator();
                case DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.UpdateValuesCalculator();
                default:
                    return true;
            }
        }
        /// <summary>
        /// This function returns a twocolumnListbox with the Summary on the selected form
        /// </summary>
        /// <returns>Returns the list with the summary of the values on the selected form</returns>
        internal override void GetRightSummaryListBox(out ZalriVia.GraphicClasses.TwoColumnListBox summaryListBoxToReturn,
                                                      ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming)
        {
            // The out parameter has to be assigned on every path. The default branch therefore
            // builds an empty TwoColumnListBox with blank strings, so LandXML and unknown modes
            // still return a usable list instead of null.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    // Empty titles, owned by mainMenuForm, like the default in
                    // GetRightEnterZalriViaSettingListBox.
                    summaryListBoxToReturn = new ZalriVia.GraphicClasses.TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                    break;
            }
        }
        internal override void GetRightEnterZalriViaSettingListBox(out ZalriVia.GraphicClasses.TwoColumnListBox summaryListBoxToReturn,
                                                      ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming)
        {
            // Same pattern as GetRightSummaryListBox, but it asks the mode object for its
            // settings-entry list. Modes without a case receive an empty two-column list.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    summaryListBoxToReturn = new ZalriVia.GraphicClasses.TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                    break;
            }
        }
        internal override string GetRightTracking()
        {
            // The LandXML cases return string.Empty, which is the same value as the empty string
            // in the default branch.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetRightTracking();
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetRightTracking();
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetRightTracking();
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetRightTracking();
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetRightTracking();
                case DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.GetRightTracking();
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    return string.Empty;
                default:
                    return "";
            }
        }
        internal override ZalriVia.GraphicClasses.Calculator GetRightCalculator(ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming)
        {
            // Modes without a case, including LandXML, still get a calculator: the regular meter
            // calculator from mainMenuForm.gmc.calculatorMet, built for the incoming form.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetRightCalculator(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetRightCalculator(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetRightCalculator(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetRightCalculator(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetRightCalculator(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.GetRightCalculator(zalriViaFormIncoming);
                default:
                    return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
        }
        /// <summary>
        /// Opens the error form for the value that is not ok and hides the incoming form.
        /// </summary>
        internal void GoToValueNotOKForm(ErrorState calcValStateIncoming, ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming)
        {
            // Does not depend on the digging mode, so it works even when no mode object exists.
            // The incoming form and error state go to the error form, which is shown and activated
            // before the incoming form is hidden. The incoming form is not disposed.
            GeneralErrorForm generalErrorForm = new GeneralErrorForm(zalriViaFormIncoming, calcValStateIncoming);
            generalErrorForm.Visible = true;
            generalErrorForm.Activate();
            zalriViaFormIncoming.Visible = false;
        }
        #region SetupRightForm

        /// <summary>
        /// the function is called when you choose ZalriVia2D, Trench and so on when you create a new project
        /// The forms with the information of the projectType is set up
        /// </summary>
        /// <param name="diggingModesZalriViaGPSIncoming"></param>
        private void SetUpRightProjectFile(DiggingModes_ZalriViaGPS diggingModesZalriViaGPSIncoming)
        {
            // Switches on the field rather than the parameter, so callers must assign
            // diggingModes_ZalriViaGPS first; both callers do.
            switch (diggingModes_ZalriViaGPS)
            {
                // Each case replaces only its own field. An object built earlier for the same mode
                // is dropped, and objects for other modes are left as they are.
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues = new TrenchValues(this, bFromEnterProjectForm);
                    break;

                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues = new WallValues(this,bFromEnterProjectForm);
                    break;

                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues = new ProfileValues(this, bFromEnterProjectForm);
                    break;

                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues = new DualGradeValues(this, bFromEnterProjectForm);
                    break;

                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues = new SingleGradeValues(this, bFromEnterProjectForm);
                    break;

                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues = new PlaneValues(this, bFromEnterProjectForm);
                    break;

                // The three LandXML modes share one LandXMLValues object, so switching between
                // them through ZalriViaProjectChoosen builds a new one each time.
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    landXMLValues = new LandXMLValues(this, bFromEnterProjectForm);
                    break;

                // No object is built for a mode without a case, and every forwarding method then
                // takes its default branch for it.
                default:
                    break;
            }
        }
        /// <summary>
        /// This function checks if the calculator Output is OK for the active page!
        /// </summary>
        /// <param name="sCalculatorText"></param>
        /// <returns></returns>
        internal override ErrorState IsValueOk(string sCalculatorText)
        {
            // For LandXML and any other mode without a case, every calculator text is reported as
            // ErrorState.OK, because nothing checks it.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.IsValueOk(sCalculatorText);
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.IsValueOk(sCalculatorText);
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.IsValueOk(sCalculatorText);
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.IsValueOk(sCalculatorText);
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.IsValueOk(sCalculatorText);
                case DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.IsValueOk(sCalculatorText);
                default:
                    return ErrorState.OK;
            }
        }
        /// <summary>
        /// Unlike the single-text overload, Plane has no case here. Plane and the LandXML modes
        /// therefore return ErrorState.OK for any three texts without calling planeValues. Because
        /// this overload is not an override, it can only be reached through this class.
        /// </summary>
        internal ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                default:
                    return ErrorState.OK;
            }
        }

        /// <summary>
        /// If the right values are okay then the new form is opened, else the same form is opened
        /// </summary>
        internal override void GoToRightForm(ZalriVia.GraphicClasses.ZalriViaForm zalriViaGPSSetupFormIncoming, bool bGoForward, bool bSendTellThingsChosen, string sChosen)
        {
            // The six modes with a settings class receive all four arguments. The LandXML modes
            // use a one-argument call that ignores bGoForward, bSendTellThingsChosen and sChosen.
            // Other modes do nothing, so the incoming form stays as it is.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    // landXMLValues exists only if SetUpRightProjectFile ran for a LandXML mode.
                    // Otherwise this throws.
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same dispatch as the overload above, driven by a selected list index. The LandXML modes
        /// ignore the index and only pass the setup form on.
        /// </summary>
        internal override void GoToRightForm(int iSelectedIndexIncming, ZalriVia.GraphicClasses.VariousForms.ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Stores the values to disk. If it fails then the function returns a false. If it succeeds it return a true
        /// </summary>
        /// <returns></returns>
        internal override bool StoreValuesToDisk(ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming)
        {
            // The LandXML modes and any other mode without a case return false, which the existing
            // contract reads as a failed store, even though no write was attempted.
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.StoreValuesToDisk(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.StoreValuesToDisk(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.StoreValuesToDisk(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.StoreValuesToDisk(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.StoreValuesToDisk(zalriViaFormIncoming);
                case DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.StoreValuesToDisk(zalriViaFormIncoming);
                default:
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Each call is made through the NewZalriViaProjectInterface type. It therefore binds to
        /// the method as declared on that base type, not to any same-named overload that only the
        /// mode class declares. The LandXML modes ignore the value.
        /// </summary>
        internal override void TemporarySetRightValue(double ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    ((NewZalriViaProjectInterface)trenchValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    ((NewZalriViaProjectInterface)wallValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    ((NewZalriViaProjectInterface)profileValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    ((NewZalriViaProjectInterface)dualGradeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    ((NewZalriViaProjectInterface)singleGradeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    ((NewZalriViaProjectInterface)planeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same base-typed dispatch as the double overload, for a WayToChoosePoint value. Modes
        /// without a case ignore it.
        /// </summary>
        internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    ((NewZalriViaProjectInterface)trenchValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    ((NewZalriViaProjectInterface)wallValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    ((NewZalriViaProjectInterface)profileValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    ((NewZalriViaProjectInterface)dualGradeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    ((NewZalriViaProjectInterface)singleGradeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    ((NewZalriViaProjectInterface)planeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same base-typed dispatch, for a TypeOfVectorSetup value. The LandXML modes and unknown
        /// modes drop it.
        /// </summary>
        internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    ((NewZalriViaProjectInterface)trenchValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    ((NewZalriViaProjectInterface)wallValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    ((NewZalriViaProjectInterface)profileValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    ((NewZalriViaProjectInterface)dualGradeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    ((NewZalriViaProjectInterface)singleGradeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    ((NewZalriViaProjectInterface)planeValues).TemporarySetRightValue(ValueIncoming);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hands both the form and the calculator to the mode object. The LandXML modes and other
        /// modes without a case do nothing with them.
        /// </summary>
        internal override void GoToRightCalculator(ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming, ZalriVia.GraphicClasses.Calculator calculatorIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region MiscellaneousMethods
        /// <summary>
        /// Unlike the other TemporarySetRightValue overloads, this one is not an override and calls
        /// the mode objects directly, without a cast, so the call binds against each mode class's
        /// own declarations. The LandXML modes ignore the vector.
        /// </summary>
        internal void TemporarySetRightValue(IxraVo.Vector.dVector3 ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    wallValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    profileValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    planeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Static, so it needs no instance or mode. Each coordinate is converted on its own, and an
        /// exception while converting one text sets only that coordinate to 0. For example, if
        /// converting the Y text throws for inputs "3", "abc" and "7", the result is (3, 0, 7). A
        /// text of "0" and a text that fails to convert cannot be told apart in the result.
        /// </summary>
        internal static IxraVo.Vector.dVector3 TodVector3(string X, string Y, string Z)
        {
            double dX, dY, dZ;
            try
            {
                dX = ZalriVia_ConvertClass.ToDouble(X);
            }
            catch
            {
                // Any exception from the converter is caught here, so nothing about the failure
                // reaches the caller.
                dX = 0;
            }
            try
            {
                dY = ZalriVia_ConvertClass.ToDouble(Y);
            }
            catch
            {
                dY = 0;
            }
            try
            {
                dZ = ZalriVia_ConvertClass.ToDouble(Z);
            }
            catch
            {
                dZ = 0;
            }
            // All three values are set by this point, because each catch assigns its coordinate.
            return new dVector3(dX, dY, dZ);
        }

        #endregion
    }
}
