/*
 * Sends every mode-dependent request for one digging project to the handler object that matches
 * its digging mode. A constructor or ZalriViaProjectChoosen sets diggingModes_ZalriViaGPS, and
 * SetUpRightProjectFile then builds one handler, passing it this object and the
 * bFromEnterProjectForm flag. Every later call switches on that same field and forwards its
 * arguments to the matching handler. The six grade-style modes each have their own handler, while
 * the three LandXML modes share one LandXMLValues handler that only the GoToRightForm overloads
 * reach. Modes with no case get neutral defaults: an empty string, true, OK, false, an empty list
 * box or a meter calculator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;

namespace TorlaLin.HelpClasses
{
    /// <summary>
    /// Dispatcher for one project's digging mode. It forwards each call to the handler object for
    /// the current diggingModes_ZalriViaGPS. Only the handler built by the last
    /// SetUpRightProjectFile call is non-null. Changing the mode field directly, without going
    /// through ZalriViaProjectChoosen, leaves the matching handler null.
    /// </summary>
    public class ZalriViaProjectsValues : NewZalriViaProjectInterface
    {
        /// <summary>
        /// This class stores the return target in toReturnTo but never reads it, so the meaning of
        /// each value lies with the forms that inspect it.
        /// </summary>
        public enum ToReturnTo
        { EnterProject, ProjectsForm, MainMenuForm, ProjectsFormSetupMenu, DiggingForm };

        /// <summary>
        /// Picks the case in every switch below. The handler fields are built from its value, so
        /// the field and the handlers only stay in step when it is changed through
        /// ZalriViaProjectChoosen.
        /// </summary>
        public ZalriVia.DiggingModes_ZalriViaGPS diggingModes_ZalriViaGPS;
        /// <summary>
        /// Only the name-taking constructor sets this; after the other constructor it stays null.
        /// </summary>
        public string sProjectName;

        /// <summary>
        /// There is one field per handler type. SetUpRightProjectFile assigns only the field for
        /// the current mode, and a later call for another mode does not clear the earlier field.
        /// More than one field can therefore be non-null, but dispatch only reads the one that
        /// matches diggingModes_ZalriViaGPS.
        /// </summary>
        private TrenchValues trenchValues;
        private WallValues wallValues;
        private ProfileValues profileValues;
        private SingleGradeValues singleGradeValues;
        private DualGradeValues dualGradeValues;
        private PlaneValues planeValues;
        /// <summary>
        /// One instance serves all three LandXML modes. Apart from its construction, only the two
        /// GoToRightForm overloads use it; every other dispatch method sends LandXML modes to its
        /// default branch.
        /// </summary>
        private LandXMLValues landXMLValues;

        /// <summary>
        /// Both constructors store this value and nothing in this class reads it back.
        /// </summary>
        public ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ToGoToWhenBackPushed toGoToWhenBackPushed;
        public ToReturnTo toReturnTo;

        /// <summary>
        /// The name-taking constructor reads the saved mode and the project count through this
        /// form. The default list boxes and the default calculator also use it, so it must be set
        /// before any of those fallbacks run.
        /// </summary>
        public TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;
        /// <summary>
        /// Defaults to false, so handlers built after the first constructor receive false. The
        /// name-taking constructor sets it to true before it builds its handler. Each handler
        /// constructor receives the value that is current when SetUpRightProjectFile runs.
        /// </summary>
        private bool bFromEnterProjectForm;

        /// <summary>
        /// Plain backing field that starts as an empty string. This class never reads it, so only
        /// callers give it meaning.
        /// </summary>
        private string nameBackGroundMap = String.Empty;
        public string NameBackGroundMap
        {
            get { return nameBackGroundMap; }
            set { nameBackGroundMap = value; }
        }

        /// <summary>
        /// Starts as false. Like the name above, it is only stored here and read by callers.
        /// </summary>
        private bool useAsBackGroundMap = false;
        public bool UseAsBackGroundMap
        {
            get { return useAsBackGroundMap; }
            set { useAsBackGroundMap = value; }
        }

          
        /// <summary>
        /// Starts a new project with no mode or name. ZalriViaProjectChoosen must be called before
        /// any dispatch method, or every handler is null.
        /// </summary>
        public ZalriViaProjectsValues(ToReturnTo toReturnToIncoming,
                                      ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ToGoToWhenBackPushed toGoToWhenBackPushedIncoming,
                                      TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            // On this path sProjectName stays null and bFromEnterProjectForm stays false, so a
            // handler built later by ZalriViaProjectChoosen is constructed with false.
            this.toReturnTo = toReturnToIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
        }

        /// <summary>
        /// Opens an existing project. It looks up the saved digging mode by project name and builds
        /// the matching handler at once, so callers do not need ZalriViaProjectChoosen afterwards.
        /// </summary>
        public ZalriViaProjectsValues(string sProjectNameIncoming, 
                                      TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ToReturnTo toReturnToIncoming,
                                      ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ToGoToWhenBackPushed toGoToWhenBackPushedIncoming)
        {
            // This must be assigned first, because the next line reaches the project settings
            // through mainMenuForm.
            this.mainMenuForm = mainMenuFormIncoming;
            // The mode is read before SetUpRightProjectFile runs, as that method switches on this
            // field and ignores its own parameter.
            this.diggingModes_ZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectNameIncoming);
            this.sProjectName = sProjectNameIncoming;
            // Set before the handler is built, so the handler's constructor receives true.
            this.bFromEnterProjectForm = true;

            this.toReturnTo = toReturnToIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;

            // The handler is built only when the settings report at least one project. With a
            // count of zero the mode field is still set, but every handler field stays null.
            if (mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0)
            {
                SetUpRightProjectFile(diggingModes_ZalriViaGPS);
            }
        }
        /// <summary>
        /// Sets the mode and then builds its handler, in that order, because SetUpRightProjectFile
        /// reads the field. Calling it again, even with the same mode, puts a fresh handler in that
        /// field, and this object no longer refers to the previous instance.
        /// </summary>
        public void ZalriViaProjectChoosen(ZalriVia.DiggingModes_ZalriViaGPS diggingModes_ZalriViaGPSIncoming)
        {
            this.diggingModes_ZalriViaGPS = diggingModes_ZalriViaGPSIncoming;
            SetUpRightProjectFile(diggingModes_ZalriViaGPS);
        }
        /// <summary>
        /// Returns the current handler's text. LandXML modes and any value with no case return an
        /// empty string.
        /// </summary>
        public override string GetRightText()
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetRightText();
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetRightText();
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetRightText();
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetRightText();
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetRightText();
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.GetRightText();
                default:
                    return "";
            }
        }
        /// <summary>
        /// Plane returns true without asking planeValues, which is the same result as the default
        /// branch. Only the other five grade-style modes delegate.
        /// </summary>
        public bool GetCalcVisible()
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetCalcVisible();
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetCalcVisible();
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetCalcVisible();
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetCalcVisible();
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetCalcVisible();
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return true;
                default:
                    return true;
            }
        }
        /// <summary>
        /// proval is passed to the handler unchanged, and the handler also holds this object from
        /// its constructor. No LandXML mode draws anything: two are listed with empty cases, and
        /// LandXML_LineAndPoints falls to the default, which also does nothing.
        /// </summary>
        public override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.DrawRightPicture(gIncoming, bPluss, proval);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    break;
                default:
                    break;
            }
            
        }
        /// <summary>
        /// Modes with no handler case, including all LandXML modes, return true without any
        /// calculator update taking place.
        /// </summary>
        public bool UpdateValuesCalculator()
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.UpdateValuesCalculator();
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.UpdateValuesCalculator();
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.UpdateValuesCalculator();
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.UpdateValuesCalculator();
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.UpdateValuesCalculator();
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.UpdateValuesCalculator();
                default:
                    return true;
            }
        }
        
        /// <summary>
        /// An out parameter must be assigned on every path. The default branch builds a
        /// TwoColumnListBox from the form, two empty strings and mainMenuForm, so callers always
        /// receive an object, including in LandXML modes.
        /// </summary>
        public override void GetRightSummaryListBox(out DrawingClasses.GraphicClasses.TwoColumnListBox summaryListBoxToReturn, Forms.ZalriViaForm zalriViaFormIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GetRightSummaryListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    // This fallback needs mainMenuForm, so it assumes that a constructor has
                    // already assigned that form.
                    summaryListBoxToReturn = new DrawingClasses.GraphicClasses.TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                    break;
            }
        }
        /// <summary>
        /// Uses the same routing and the same empty-list fallback as GetRightSummaryListBox, but
        /// asks each handler for its settings list instead of its summary.
        /// </summary>
        public override void GetRightEnterZalriViaSettingListBox(out DrawingClasses.GraphicClasses.TwoColumnListBox summaryListBoxToReturn, Forms.ZalriViaForm zalriViaFormIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GetRightEnterZalriViaSettingListBox(out summaryListBoxToReturn, zalriViaFormIncoming);
                    break;
                default:
                    summaryListBoxToReturn = new DrawingClasses.GraphicClasses.TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
                    break;
            }
        }


        /// <summary>
        /// Like GetRightText, this returns an empty string for LandXML modes and for any value with
        /// no case.
        /// </summary>
        public override string GetRightTracking()
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetRightTracking();
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetRightTracking();
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetRightTracking();
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetRightTracking();
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetRightTracking();
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.GetRightTracking();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Modes with no handler case get the regular meter calculator from
        /// mainMenuForm.gmc.calculatorMet. This means LandXML modes still receive a calculator
        /// object.
        /// </summary>
        public override ZalriVia.GraphicClasses.Calculator GetRightCalculator(Forms.ZalriViaForm zalriViaFormIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.GetRightCalculator(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.GetRightCalculator(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.GetRightCalculator(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.GetRightCalculator(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.GetRightCalculator(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.GetRightCalculator(zalriViaFormIncoming);
                default:
                    // This path reads mainMenuForm.gmc, so it needs a constructor to have set
                    // mainMenuForm.
                    return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
            }
        }
        
        /// <summary>
        /// Does not depend on the mode or on any handler, so it works even before a handler has
        /// been built. The error form receives the calling form and the error state, and it is
        /// shown and activated before the calling form is hidden.
        /// </summary>
        public void GoToValueNotOKForm(ZalriVia.ErrorState calcValStateIncoming, Forms.ZalriViaForm zalriViaFormIncoming)
        {
            Forms.Digging.Projects.GeneralErrorForm genErrFrm = new Forms.Digging.Projects.GeneralErrorForm(zalriViaFormIncoming, calcValStateIncoming);
            genErrFrm.Visible = true;
            genErrFrm.Activate();
            // The calling form is only hidden, not closed or disposed, so it still exists while
            // the error form is on screen.
            zalriViaFormIncoming.Visible = false;
        }

        private void SetUpRightProjectFile(ZalriVia.DiggingModes_ZalriViaGPS diggingModesZalriViaGPSIncoming)
        {
            // The switch reads the diggingModes_ZalriViaGPS field, not the parameter. The
            // parameter has no effect here, so the field must be set before this is called. Both
            // callers assign the field first.
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    // The handler gets this object and the flag as they are at this moment.
                    // Changing bFromEnterProjectForm later does not reach a handler that has
                    // already been built.
                    trenchValues = new TrenchValues(this, bFromEnterProjectForm);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues = new WallValues(this, bFromEnterProjectForm);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues = new ProfileValues(this, bFromEnterProjectForm);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues = new DualGradeValues(this, bFromEnterProjectForm);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues = new SingleGradeValues(this, bFromEnterProjectForm);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues = new PlaneValues(this, bFromEnterProjectForm);
                    break;
                // All three LandXML modes build the same handler type into one field. Switching
                // between them through ZalriViaProjectChoosen replaces that shared instance.
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    landXMLValues = new LandXMLValues(this, bFromEnterProjectForm);
                    break;
                // A value with no case builds nothing and leaves every handler field as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks one calculator text through the current handler. LandXML modes and unlisted
        /// values accept any text with OK.
        /// </summary>
        public override ZalriVia.ErrorState IsValueOk(string sCalculatorText)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.IsValueOk(sCalculatorText);
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.IsValueOk(sCalculatorText);
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.IsValueOk(sCalculatorText);
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.IsValueOk(sCalculatorText);
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.IsValueOk(sCalculatorText);
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.IsValueOk(sCalculatorText);
                default:
                    return ZalriVia.ErrorState.OK;

            }
        }
        /// <summary>
        /// This three-text overload has no Plane case. In Plane mode every input therefore returns
        /// OK without planeValues being asked, unlike the single-text overload above.
        /// </summary>
        public ZalriVia.ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.IsValueOk(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
                // LandXML modes, Plane and unlisted values all arrive here and accept the three
                // texts as OK.
                default:
                    return ZalriVia.ErrorState.OK;

            }
        }

        /// <summary>
        /// For the six grade-style modes all four arguments are passed on. The LandXML handler
        /// receives only the form, so bGoForward, bSendTellThingsChosen and sChosen have no effect
        /// in those modes.
        /// </summary>
        public override void GoToRightForm(Forms.ZalriViaForm zalriViaGPSSetupFormIncoming, bool bGoForward, bool bSendTellThingsChosen, string sChosen)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GoToRightForm(zalriViaGPSSetupFormIncoming, bGoForward, bSendTellThingsChosen, sChosen);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    // landXMLValues is only non-null if SetUpRightProjectFile ran with one of the
                    // three LandXML modes.
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Routes the same way as the overload above, here driven by a selected list index. LandXML
        /// modes ignore the index and receive only the setup form.
        /// </summary>
        public override void GoToRightForm(int iSelectedIndexIncming, ZalriVia.GraphicClasses.VariousForms.ProjectSetupForm zalriViaGPSSetupFormIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GoToRightForm(iSelectedIndexIncming, zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    landXMLValues.GoToRightForm(zalriViaGPSSetupFormIncoming);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false for modes with no case. Saving a LandXML project through this method
        /// therefore always reports false, and no handler is called.
        /// </summary>
        public override bool StoreValuesToDisk(Forms.ZalriViaForm zalriViaFormIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    return trenchValues.StoreValuesToDisk(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    return wallValues.StoreValuesToDisk(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    return profileValues.StoreValuesToDisk(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    return dualGradeValues.StoreValuesToDisk(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    return singleGradeValues.StoreValuesToDisk(zalriViaFormIncoming);
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    return planeValues.StoreValuesToDisk(zalriViaFormIncoming);
                default:
                    return false;
            }
        }
        /// <summary>
        /// This overload takes a double; three more below take WayToChoosePoint, TypeOfVectorSetup
        /// and dVector3. All four route the same way: they pass the value to the current handler,
        /// and in LandXML modes or unlisted values the value is dropped without any signal.
        /// </summary>
        public override void TemporarySetRightValue(double ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The value's type picks which handler overload runs; the switch is the same as in the
        /// double overload.
        /// </summary>
        public override void TemporarySetRightValue(ZalriVia.WayToChoosePoint ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Routed like the other overloads; LandXML modes ignore the setup choice.
        /// </summary>
        public override void TemporarySetRightValue(ZalriVia.TypeOfVectorSetup ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Passes the form and the calculator to the current handler. LandXML modes and unlisted
        /// values do nothing with either argument.
        /// </summary>
        public override void GoToRightCalculator(Forms.ZalriViaForm zalriViaFormIncoming, ZalriVia.GraphicClasses.Calculator calculatorIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.GoToRightCalculator(zalriViaFormIncoming, calculatorIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Unlike the other three overloads, this one is not marked override. A vector built by
        /// TodVector3 fits its parameter type.
        /// </summary>
        public void TemporarySetRightValue(ZalriVia.Business.Kinematics.dVector3 ValueIncoming)
        {
            switch (diggingModes_ZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Trench:
                    trenchValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Wall:
                    wallValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Profile:
                    profileValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.DualGrade:
                    dualGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.SingleGrade:
                    singleGradeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Plane:
                    planeValues.TemporarySetRightValue(ValueIncoming);
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    break;
                case ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    break;
                
                default:
                    break;
            }
        }

        public static ZalriVia.Business.Kinematics.dVector3 TodVector3(string X, string Y, string Z)
        { 
            // These zero starting values are also the values the catch blocks fall back to.
            double dX = 0;
            double dY = 0;
            double dZ = 0;

            try
            {
                // Each axis has its own try block, so a failure on X does not stop Y and Z from
                // being converted.
                dX = ZalriVia.ZalriVia_ConvertClass.ToDouble(X);
            }
            catch
            {
                dX = 0;
            }
            try
            {
                dY = ZalriVia.ZalriVia_ConvertClass.ToDouble(Y);
            }
            catch
            {
                dY = 0;
            }
            try
            {
                dZ = ZalriVia.ZalriVia_ConvertClass.ToDouble(Z);
            }
            catch
            {
                dZ = 0;
            }
            // Built only after all three conversions, so a failing axis never stops the vector
            // from being created.
            ZalriVia.Business.Kinematics.dVector3 dVToReturn = new ZalriVia.Business.Kinematics.dVector3(dX, dY, dZ);
            return dVToReturn;
        }
    }
}
