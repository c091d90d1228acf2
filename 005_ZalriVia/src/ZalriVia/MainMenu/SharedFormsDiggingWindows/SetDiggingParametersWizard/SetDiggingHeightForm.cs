/*
 * Collects one digging height through a calculator and writes it either to stored digging settings
 * or into a temporary wizard object, depending on which form opened this one. Setup takes the
 * reference mode and starting height from the stored settings of the current digging mode for
 * settings and summary callers, or from SetParametersTemporarilyClass for wizard callers. It then
 * builds the buttons, draws text straight onto the base form's graphics and draws an illustration.
 * The calculator's Plus and Minus events swap that illustration and redraw. Back and Next open the
 * neighbouring form first and then call DisposeAndClose, which releases the parts and handlers
 * this form created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// A wizard or settings step window. Two fields drive nearly every branch: previousFormEnum,
    /// the kind of caller, and topLevelDiggingModeEnum, the digging mode. Together they decide
    /// which stored path is read or written, which buttons appear, which counter text is drawn and
    /// which form comes next. Four caller kinds edit saved settings: DiggingSettings,
    /// WizardDiggingSettingsSummary, MainMenuWizardSummary and newDiggingsSettingsWizardSummary.
    /// Three walk through the wizard: MainMenuFormWizard, DiggingSettingsWizard and
    /// newDiggingsSettingsWizard. Nine digging modes are handled.
    /// </summary>
    public class SetDiggingHeightForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Dispose
        /// <summary>
        /// Designer container. Nothing in this class assigns it, so it stays null and the guard in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, when disposing is true.
            // On the finalizer path only the base class runs, because other managed objects may
            // already be finalized by then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, whichever branch was taken, so the base form's own
            // resources are released in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based autoscaling against a 96 DPI baseline, so sizes scale with the screen's
        /// DPI. Both constructors call SetStandardWindowSettings right after this, so any property
        /// that helper sets replaces the designer value given here, such as the 638 by 455 client
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SetDiggingHeightForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetDiggingHeightForm";
            this.Text = "SetDiggingHeightForm";
            this.ResumeLayout(false);

        }
        #endregion

        #region Variables and Objects
        private Bitmap MessageBitmap;
        /// <summary>
        /// Holds the entered height as its Text. Setup seeds Text from sDiggingHeight. The
        /// calculator form opened by CalculatorButton receives this same instance.
        /// NextButton_Pressed reads Text back and stores it as a string, not as a parsed number.
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// Created in ButtonSettings as the regular back button for settings callers or the wizard
        /// back button for wizard callers. Both kinds route to BackButton_Pressed.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Despite the name, settings and summary callers get a calculator-type save button here
        /// and wizard callers get a wizard next button. Both raise NextButton_Pressed, which stores
        /// the height or carries it forward.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// Created and wired for every caller kind, then hidden at the end of ButtonSettings.
        /// </summary>
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Opens PlussMinusCalculatorForm over the same calculator instance.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Passed back to DiggingSettingsForm by Back, and by Next for settings callers, so the
        /// list reopens at the same selection. Only the constructor that takes it sets it. With the
        /// other constructor it keeps its default of 0.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Read once during setup from mainMenuForm.ex. LabelSettings uses it on every redraw to
        /// pick the counter text for wizard callers.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Read alongside the laser flag. It changes the counter text for every wizard mode except
        /// PlaneDigging and DualGradeDigging, which test the laser flag alone.
        /// </summary>
        private bool bCompassInSystem;
        /// <summary>
        /// Wizard state handed from form to form. Wizard callers read ReferenceMode and
        /// DiggingHeightValue from it in setup. For most modes Next writes DiggingHeightValue into
        /// it and passes it on. For PlaneDigging, Next copies several of its values into stored
        /// settings. One constructor shares the caller's object; the other creates a fresh, empty
        /// one.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// The digging mode. It selects the ReturnPath method, the instruction text, both
        /// illustrations and, in the wizard, the form that follows.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// A two-value view of the stored reference-mode string: RefBucket when the string equals
        /// DiggingReferenceModeBucket, RefLaser for anything else.
        /// </summary>
        public enum enumReferenceMode { RefLaser, RefBucket }
        /// <summary>
        /// Set in AddControlsAndCreateObjects and read by LabelSettings and the Plus and Minus
        /// methods. If the caller kind matches no case in setup, it keeps the enum default,
        /// RefLaser, because that is the first member.
        /// </summary>
        private enumReferenceMode ReferenceMode;
        private Point pPictureLocation;
        private Size PictureSize;

        /// <summary>
        /// Starting text for the calculator. Wizard callers supply their own DiggingHeightValue;
        /// settings callers supply the stored height formatted with two decimals. It stays null
        /// when the caller kind matches no branch.
        /// </summary>
        private string sDiggingHeight;

        /// <summary>
        /// Which form opened this one. It chooses between the settings path, which stores and
        /// returns to the list, and the wizard path, which carries the value forward.
        /// </summary>
        private PreviousForm previousFormEnum;
        #endregion

        #region Constructors
        /// <summary>
        /// Used when a wizard already holds a SetParametersTemporarilyClass, so the values entered
        /// on earlier steps reach this step. Every field is assigned before
        /// AddControlsAndCreateObjects runs, because setup reads mainMenuForm, previousFormEnum,
        /// topLevelDiggingModeEnum and the temporary object. If setup ran earlier, it would use
        /// enum defaults and a null mainMenuForm.
        /// </summary>
        internal SetDiggingHeightForm(MainMenuForm mainMenuFormIncoming
            , Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming
            , SetParametersTemporarilyClass setParametersTempClassIncoming
            , PreviousForm previousFormIncoming)
        {
            // Designer setup runs first, so the window settings and the controls added later apply
            // to an initialised form.
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = setParametersTempClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;

            // Shared window settings are applied before setup because LabelSettings places the
            // mode-name text at positions derived from this.Location.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used by callers that return to DiggingSettingsForm. It records the list index to go back
        /// to and creates an empty SetParametersTemporarilyClass. If a wizard caller kind is passed
        /// to this constructor, setup reads ReferenceMode and DiggingHeightValue from that fresh
        /// object.
        /// </summary>
        internal SetDiggingHeightForm(MainMenuForm mainMenuFormIncoming
            , Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming
            , PreviousForm previousFormIncoming
            , int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            // A fresh temporary object. Nothing on the settings path reads it, but it keeps the
            // field non-null for the wizard-path code that does.
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            // Stored so that Back and Next can reopen DiggingSettingsForm at the same selection.
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // Same order as in the other constructor: window settings first, then setup.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects()
        public override void AddControlsAndCreateObjects()
        {
            #region try
            try
            {
                // Both hardware flags are cached here because LabelSettings reads them on every
                // redraw, and each Plus or Minus press causes a redraw.
                this.bLaserSensorInSystem = this.mainMenuForm.ex.ReadLaserIncluded();
                this.bCompassInSystem = this.mainMenuForm.ex.ReadCompassIncluded();

                this.pPictureLocation = new Point(10, 110);
                this.PictureSize = new Size(280, 250);               

                // For settings and summary callers the reference mode comes from the stored
                // settings of the current digging mode. For wizard callers it comes from the
                // temporary object. In the wizard, the PlaneDigging branch of NextButton_Pressed
                // copies that value to stored settings only when this step finishes.
                switch (this.previousFormEnum)
                {
                    #region DiggingSettings
                    // These four caller kinds share one reading path: stored settings, looked up
                    // per digging mode.
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:

                        // If the digging mode matches no case, ReferenceMode keeps its current
                        // value, which is RefLaser on first setup.
                        switch (this.topLevelDiggingModeEnum)
                        {
                            #region case PlaneDigging
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                // PlaneDigging reads through ReturnPath_LevelDigging. Every switch
                                // in this form pairs modes and path methods the same way. Entry 2
                                // is read as a string and compared with
                                // DiggingReferenceModeBucket. ReturnPath fills bLengthMeasurement
                                // through its out parameter. C# evaluates arguments left to right,
                                // so the second argument reads the value the first call just
                                // wrote. The first out value goes to ex.sStringThatHasNoUse and is
                                // not read here.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case SingleGradeDigging
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                // The == here compares string contents ordinally and
                                // case-sensitively. A stored value that differs from
                                // DiggingReferenceModeBucket only in letter case therefore falls
                                // into RefLaser.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case Bucketdefined
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                // Bucketdefined reads its reference mode from its own path, even
                                // though the text and picture switches later group it with the
                                // grade modes.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case DualGradeDigging
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                // DualGradeDigging keeps its reference mode under its own path,
                                // separate from SingleGradeDigging, so the two modes can hold
                                // different values.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case TrenchDigging
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                // TrenchDigging and TrenchWithOffset share texts and pictures but
                                // not stored paths. Each reads entry 2 of its own path.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case TrenchWithOffset
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                // TrenchWithOffset reads through ReturnPath_TrenchOffsetDigging.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case ProfileDigging
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // For ProfileDigging, the result also decides whether the bucket
                                // or the laser profile text and pictures are drawn.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case CanalDigging
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                // CanalDigging reads its own path. The canal pictures chosen later
                                // depend on the result.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion

                            #region case WallDigging
                            case Possible_Projects_OneDTwoD.WallDigging:
                                // WallDigging reads its own path. The Plus pictures later reuse
                                // the canal images for this mode.
                                if (this.mainMenuForm.ex.DigSet_ReturnStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement) == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                                {
                                    this.ReferenceMode = enumReferenceMode.RefBucket;
                                }
                                else
                                {
                                    this.ReferenceMode = enumReferenceMode.RefLaser;
                                }
                                break;
                            #endregion
                        }
                        break;
                    #endregion

                    #region DiggingSettingsWizard
                    // Wizard callers use the reference mode chosen on an earlier step, held in
                    // setParametersTemporarilyClass. The same bucket comparison applies. A null
                    // ReferenceMode there compares unequal without throwing, so it yields
                    // RefLaser.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        if (this.setParametersTemporarilyClass.ReferenceMode == this.mainMenuForm.ex.DiggingReferenceModeBucket)
                        {
                            this.ReferenceMode = enumReferenceMode.RefBucket;
                        }
                        else
                        {
                            this.ReferenceMode = enumReferenceMode.RefLaser;
                        }
                        break;
                    #endregion
                }

                // Created with this form and the digging-lengths decimal count from the shared
                // graphic parameters. It must exist before its Text is assigned below.
                this.calculator = new Calculator(this
                    , true, false, 1
                    , this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths
                    , this.mainMenuForm);

                // Wizard callers take the height text already in the temporary object. Settings
                // and summary callers read the stored float at entry 0 of the mode's path. This is
                // the entry NextButton_Pressed writes to for those callers.
                switch (this.previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        // Taken as text without reformatting, unlike the stored branch below,
                        // which goes through float conversion and two-decimal formatting.
                        this.sDiggingHeight = this.setParametersTemporarilyClass.DiggingHeightValue;
                        break;

                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:

                        // If the mode matches no case, sDiggingHeight stays null.
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                // The float from entry 0 is converted with ToString and then
                                // passed to ReturnStringWithTwoDecimals. ToString uses the current
                                // culture, so the decimal separator in the text follows the
                                // system's regional settings. The same out-parameter ordering as
                                // in the reference-mode read supplies bLengthMeasurement.
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_LevelDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                // SingleGradeDigging reads its height from entry 0 of its own
                                // path, the same entry it saves to.
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                // Bucketdefined has its own height entry as well.
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_DualGradeDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                // TrenchDigging and TrenchWithOffset each read their own stored
                                // height, although they share texts and pictures.
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_TrenchDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_ProfileDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.CanalDigging:
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_CanalDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;

                            case Possible_Projects_OneDTwoD.WallDigging:
                                this.sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(this.mainMenuForm.ex.DigSet_ReturnFloatValue(
                                    this.mainMenuForm.ex.ReturnPath_WallDigging(0
                                    , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                    , this.mainMenuForm.ex.bLengthMeasurement).ToString());
                                break;
                        }
                        break;
                }

                // Seeds the calculator display with the starting height. sDiggingHeight is null
                // here if no branch above matched.
                this.calculator.Text = this.sDiggingHeight;

                // Plus and Minus only swap the illustration and redraw. Neither handler changes
                // the entered value or anything stored. Both are detached in DisposeAndClose.
                this.calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                this.calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

                // Buttons are made before the labels are drawn. LabelSettings draws text only and
                // does not depend on them.
                this.ButtonSettings();
                this.LabelSettings();

                // The form opens on the Plus picture for the current mode and reference.
                // DrawPicture then calls LabelSettings again before drawing that picture.
                this.ToDoWhenPlussPressed();
                this.DrawPicture();
            }
            #endregion

            #region catch
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException the user first sees a notice, then a second box with
                // GC.GetTotalMemory(false). Passing false reports the current managed heap size
                // without forcing a collection first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // Forces a full collection and waits for pending finalizers, so finalizable
                // objects such as bitmaps can give back memory before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                // Runs the whole setup again from the start. It re-reads the flags and settings,
                // creates a new calculator and new buttons, and subscribes the handlers again.
                this.AddControlsAndCreateObjects();
            }
            #endregion
        }
        #endregion

        #region DisposeAndClose()
        /// <summary>
        /// Releases the parts this form created, then closes it through the shared helper. Back and
        /// Next show the next form first and call this last, so this form is torn down only after
        /// the next one is up. Every step checks for null because a field may never have been
        /// created: for an unlisted caller kind, ButtonSettings creates no Back or Next button, and
        /// setup can stop early on an exception.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region Dispose
            // Disposal pass: the calculator, the four buttons, the base form's picture box and the
            // current bitmap.
            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Dispose();
            }
            // The picture box is inherited from the base form. Disposing it here means DrawPicture
            // must not run after this method.
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
            #endregion

            #region Remove eventhandlers
            // Handlers are removed with new delegate instances. Delegates compare equal by target
            // and method, so each one matches the delegate added in setup or in ButtonSettings.
            if (this.calculator != null)
            {
                this.calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }
            if (this.calculator != null)
            {
                this.calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }
            // The Details and Calculator buttons exist for every caller kind. Back and Next exist
            // only where ButtonSettings created them.
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            #endregion

            #region Remove eventhandlers again
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            #endregion

            #region Dispose again
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            #endregion

            // The form itself goes to the shared close-and-dispose helper only after its parts are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Methods

        #region ButtonSettings()
        /// <summary>
        /// Creates the buttons through the shared button methods on mainMenuForm.gmc, passing both
        /// forms, and wires each Pressed event. Which Back and Next buttons are made depends on the
        /// caller kind. The Details and Calculator buttons do not depend on it.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rBackButton;
            Rectangle rSelectButton1;
            Rectangle rSelectButton2;
            Rectangle rSelectButton3;
            Rectangle rSelectButton4;

            rBackButton = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
                - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                this.mainMenuForm.graphicParameters.MenuBackButtonWidth,
                this.mainMenuForm.graphicParameters.MenuBackButtonHeight);

            rSelectButton1 = new Rectangle(rBackButton.X + rBackButton.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rBackButton.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            rSelectButton2 = new Rectangle(rSelectButton1.X + rSelectButton1.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rSelectButton1.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            rSelectButton3 = new Rectangle(rSelectButton2.X + rSelectButton2.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rSelectButton2.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            rSelectButton4 = new Rectangle(rSelectButton3.X + rSelectButton3.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rSelectButton3.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            #region DetailsButton
            // Details and Calculator buttons are created for every caller kind, before the
            // caller-specific switch.
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
            #endregion

            #region CalculatorButton
            this.CalculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(this.mainMenuForm, this);
            this.CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
            #endregion

            // Back and Next come in two styles. The four settings and summary callers get a
            // regular back button and a calculator-type save button. The three wizard callers get
            // wizard back and next buttons. For any other caller kind neither button is created,
            // which is why DisposeAndClose checks both for null.
            switch (this.previousFormEnum)
            {
                #region DiggingSettings
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    #region BackButton
                    // A regular back button. BackButton_Pressed sends these callers to
                    // DiggingSettingsForm without storing anything.
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region NextButton
                    // The save button uses SaveButtonTypes.Calculator. It still raises
                    // NextButton_Pressed, and that handler does the saving.
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                        this.mainMenuForm
                        , this
                        , ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                #endregion

                #region New Wizards
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    #region BackButton
                    // A wizard back button. For wizard callers, BackButton_Pressed opens the
                    // previous wizard step for the current mode.
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region NextButton
                    // All nine modes get the same wizard next button. A mode outside this list
                    // would leave NextButton null.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(
                                this.mainMenuForm, this);
                            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                            break;
                    }
                    #endregion
                    break;
                #endregion
            }

            // The Details button keeps its handler but is hidden here, so setup ends with it
            // invisible.
            this.DetailsButton.Visible = false;          
        }
        #endregion

        #region Button_Pressed
        /// <summary>
        /// Disables this form first. A disabled form takes no input, so a second click cannot start
        /// a second navigation while the next form is being built. The next form is then shown, and
        /// only after that is this one disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (this.previousFormEnum)
            {
                #region DiggingSettings
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Settings and summary callers go back to DiggingSettingsForm at
                    // iFirstSelectedIndexDiggSett. Nothing typed into the calculator is stored on
                    // this path.
                    DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett
                        , this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggingSettingsForm.Visible = true;
                    diggingSettingsForm.Activate();
                    // Called after the next form is visible and active.
                    this.DisposeAndClose();
                    break;
                #endregion

                #region New Wizards
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard Back goes to the step before this one, and that step differs by mode.
                    // ProfileDigging and CanalDigging return to WhereToReferencForm; every other
                    // mode returns to DiggingHeightOrJustHeightsForm. The temporary object is
                    // handed back, but the height typed here is not written into it.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region New WizardsProfileDigging/Canaldigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            WhereToReferencForm whereToReferencForm = new WhereToReferencForm(this.mainMenuForm
                                , this.topLevelDiggingModeEnum
                                , this.setParametersTemporarilyClass
                                , this.previousFormEnum);
                            whereToReferencForm.Visible = true;
                            whereToReferencForm.Activate();
                            this.DisposeAndClose();
                            break;
                        #endregion

                        #region New Wizards
                        // The default branch covers every mode except ProfileDigging and
                        // CanalDigging, including any value not named in the enum switches
                        // elsewhere.
                        default:
                            DiggingHeightOrJustHeightsForm diggingHeightForm = new DiggingHeightOrJustHeightsForm(this.mainMenuForm
                                , this.topLevelDiggingModeEnum
                                , this.setParametersTemporarilyClass
                                , this.previousFormEnum);
                            diggingHeightForm.Activate();
                            diggingHeightForm.Visible = true;
                            this.DisposeAndClose();
                            break;
                        #endregion
                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Hides and disables this form, then opens the full calculator on the same Calculator
        /// instance, tagged as a DiggingHeight value. This form is not disposed, because the
        /// calculator form receives a reference to it.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;

            // The false argument and TypeOfValue.DiggingHeight are passed through unchanged to the
            // calculator form.
            PlussMinusCalculatorForm plussMinusCalculatorForm = new PlussMinusCalculatorForm(this.mainMenuForm, this
                , this.calculator, false, PlussMinusCalculatorForm.TypeOfValue.DiggingHeight);
            plussMinusCalculatorForm.Visible = true;
            plussMinusCalculatorForm.Activate();
        }

        /// <summary>
        /// Opens the digging-height details window for the current mode. This form is disabled but
        /// stays visible underneath, and is passed along to that window.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            TorlaLin.Forms.Digging.DetailWindows.DiggingHeightDetails diggingHeightDetails = 
                new TorlaLin.Forms.Digging.DetailWindows.DiggingHeightDetails(this.mainMenuForm, this.topLevelDiggingModeEnum, this);
            diggingHeightDetails.Visible = true;
            diggingHeightDetails.Activate();
        }       

        /// <summary>
        /// Normalises a zero entry to "0". Settings and summary callers then store the text and
        /// return to DiggingSettingsForm. Wizard callers move forward instead. The stored value is
        /// always the calculator's text, not a parsed number.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            #region if the entered number is zero, write it as "0"
            // EnteredNumberIsZero is decided by the calculator. When it is true, the text is
            // replaced, so any zero form the calculator displayed is saved as exactly "0".
            if (this.calculator.EnteredNumberIsZero)
            {
                this.calculator.Text = "0";
            }
            #endregion

            // An unlisted caller kind matches no case. The form then stays disabled and open.
            switch (this.previousFormEnum)
            {
                #region DiggingSettings
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Writes the text to entry 0 of the mode's path. Setup reads the starting
                    // height from that same entry, so reopening the form shows the saved value
                    // with two decimals.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // Same out-parameter ordering as in setup: ReturnPath sets
                            // bLengthMeasurement before the second argument reads it.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());
                            break;
                    }

                    // Returns to the list at the original selection after saving.
                    DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett
                        , this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggingSettingsForm.Visible = true;
                    diggingSettingsForm.Activate();
                    this.DisposeAndClose();
                    break;
                #endregion

                #region New Wizards
                // DiggingSettingsWizard has its own case here, although setup groups it with
                // newDiggingsSettingsWizard. PlaneDigging finishes at this step; every other mode
                // continues to SetGradeZForm.
                case PreviousForm.DiggingSettingsWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            #region store values in SharedDiggingSettings & LevelDigging
                            // For PlaneDigging this step commits to stored settings. It writes the
                            // height at LevelDigging entry 0 and fixed booleans at
                            // SharedDiggingSettings 18 and 13 and LevelDigging 6 and 5. It then
                            // writes the digging mode at SharedDiggingSettings 0, the reference
                            // mode at LevelDigging 2 and UseHeights at LevelDigging 8. Entry 2 is
                            // the entry that setup compares with DiggingReferenceModeBucket for
                            // settings callers.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement),
                                false, false);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(6
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , true, true);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(5
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , false, false);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , false, false);

                            // The digging mode and the reference mode chosen on earlier wizard
                            // steps come from the temporary object. They reach stored settings
                            // only at this point.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);

                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement
                                , this.setParametersTemporarilyClass.ReferenceMode);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(8
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.setParametersTemporarilyClass.UseHeights, this.mainMenuForm.ex.bLengthMeasurement);
                            #endregion

                            // Opens DiggingSettingsForm at the literal index 0, not at a
                            // remembered selection.
                            DiggingSettingsForm diggSetForm = new DiggingSettingsForm(this.mainMenuForm, 0
                                , this.previousFormEnum, this.topLevelDiggingModeEnum);
                            diggSetForm.Visible = true;
                            diggSetForm.Activate();
                            this.DisposeAndClose();
                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Non-plane modes store nothing at this step. The height is kept as
                            // text in the temporary object and carried to SetGradeZForm with it.
                            this.setParametersTemporarilyClass.DiggingHeightValue = this.calculator.Text;
                            SetGradeZForm nextForm = new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum
                                , this.setParametersTemporarilyClass, this.previousFormEnum);
                            nextForm.Visible = true;
                            nextForm.Activate();
                            this.DisposeAndClose();
                            break;
                    }
                    break;
                #endregion

                #region New Wizards
                // MainMenuFormWizard and newDiggingsSettingsWizard do exactly what the
                // DiggingSettingsWizard case does. PlaneDigging commits and returns to
                // DiggingSettingsForm; the other modes move on to SetGradeZForm.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            #region store values in SharedDiggingSettings & LevelDigging
                            // The same PlaneDigging commit sequence as in the
                            // DiggingSettingsWizard case. Any change to one list of writes needs
                            // the same change in the other.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text.ToString());

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement),
                                false, false);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(6
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , true, true);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(5
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , false, false);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , false, false);

                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);

                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.mainMenuForm.ex.bLengthMeasurement
                                , this.setParametersTemporarilyClass.ReferenceMode);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(8
                                , out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement)
                                , this.setParametersTemporarilyClass.UseHeights, this.mainMenuForm.ex.bLengthMeasurement);
                            #endregion

                            // As in the other wizard case, the list opens at index 0.
                            DiggingSettingsForm diggSetForm = new DiggingSettingsForm(this.mainMenuForm, 0
                                , this.previousFormEnum, this.topLevelDiggingModeEnum);
                            diggSetForm.Visible = true;
                            diggSetForm.Activate();
                            this.DisposeAndClose();
                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // The calculator text goes into the temporary object unchanged, after
                            // the zero normalisation above.
                            this.setParametersTemporarilyClass.DiggingHeightValue = this.calculator.Text;
                            SetGradeZForm nextForm = new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum
                                , this.setParametersTemporarilyClass, this.previousFormEnum);
                            nextForm.Visible = true;
                            nextForm.Activate();
                            this.DisposeAndClose();
                            break;
                    }
                    break;
                #endregion
            }
        }
        #endregion

        #region LabelSettings()
        /// <summary>
        /// This draws text straight onto Graphics_ZalriViaForm instead of creating label controls.
        /// The mode name goes at top left in every case. A "step/total" counter goes at top right
        /// only for wizard callers. The instruction text below is chosen by reference mode and
        /// digging mode. DrawPicture calls this method before every picture redraw.
        /// </summary>
        private void LabelSettings()
        {
            // First part: the mode name at top left for every caller kind, and for wizard callers
            // a counter at top right. The instruction text is drawn after this switch and does not
            // depend on the caller kind.
            switch (this.previousFormEnum)
            {
                #region MainMenuFormWizard
                // MainMenuFormWizard: each mode draws the mode name, then one counter string
                // chosen by the sensor flags.
                case PreviousForm.MainMenuFormWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region Plane
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The mode name is placed at this.Location plus
                            // FormTrackingLabelDistanceFromSide and
                            // FormTrackingLabelDistanceFromTop. The 10-point font is scaled by
                            // AdjustToScreenSize; the offsets are not. GetModeCurrentMachine is
                            // called on every redraw, so the name reflects the current machine
                            // mode each time.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // PlaneDigging tests only the laser flag: "3/4" with a laser, "3/14"
                            // without.
                            if (this.bLaserSensorInSystem)
                            {
                                // X is the screen width minus the scaled sum of
                                // WizardWindowNumberLabelDistanceFromSide and
                                // WizardWindowNumberLabelWidth, which lines the text up against
                                // the right screen edge. For example, on a 1024-pixel-wide screen
                                // with a scaled sum of 70, drawing starts at x = 954. Y is
                                // WizardWindowNumberLabelDistanceFromTop, used unscaled.
                                this.Graphics_ZalriViaForm.DrawString("3/4",
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.mainMenuForm.ComputerScreenResolution.Width
                                   - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                   + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("3/14",
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.mainMenuForm.ComputerScreenResolution.Width
                                   - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                   + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        #endregion

                        #region SingleGradeDigging
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // Each DrawString builds its own SolidBrush from
                            // FormTrackingLabelForeColor, so a colour change in graphicParameters
                            // appears at the next redraw.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // SingleGradeDigging uses both flags: compass and laser "3/6", compass
                            // only "2/5", laser only "3/5", neither "2/4".
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    // Counters use the 16-point font, scaled by
                                    // AdjustToScreenSize, which is larger than the 10-point mode
                                    // name.
                                    this.Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/4",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion   
    
                        #region DualGradeDigging
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // DualGradeDigging tests only the laser flag: "3/7" with a laser,
                            // "2/6" without. The compass flag does not change its counter.
                            if (this.bLaserSensorInSystem)
                            {
                                this.Graphics_ZalriViaForm.DrawString("3/7",
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.mainMenuForm.ComputerScreenResolution.Width
                                    - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                    + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                    this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("2/6",
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.mainMenuForm.ComputerScreenResolution.Width
                                   - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                   + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        #endregion

                        #region TrenchDigging
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // TrenchDigging: compass and laser "3/8", compass only "2/7", laser
                            // only "3/7", neither "2/6". TrenchWithOffset, CanalDigging and
                            // WallDigging use the same four strings.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region TrenchWithOffset
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // TrenchWithOffset repeats the TrenchDigging strings exactly.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region ProfileDigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // ProfileDigging uses "3/7", "2/6", "3/6" and "2/5" for the same four
                            // flag combinations. In each case the second number is one lower than
                            // for the trench modes.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                      this.mainMenuForm.ComputerScreenResolution.Width
                                      - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region CanalDigging
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // CanalDigging uses the trench set of strings.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                      this.mainMenuForm.ComputerScreenResolution.Width
                                      - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                      + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region WallDigging
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // WallDigging uses the trench set of strings too.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion
                    }
                    break;
                #endregion

                #region DiggingSettingsWizard
                // DiggingSettingsWizard and newDiggingsSettingsWizard draw, mode by mode, exactly
                // what the MainMenuFormWizard block draws. A change to the counters in one block
                // needs the same change here.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region Plane
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Plane counter again: laser "3/4", otherwise "3/14".
                            if (this.bLaserSensorInSystem)
                            {
                                this.Graphics_ZalriViaForm.DrawString("3/4",
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.mainMenuForm.ComputerScreenResolution.Width
                                   - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                   + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("3/14",
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.mainMenuForm.ComputerScreenResolution.Width
                                   - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                   + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        #endregion

                        #region SingleGradeDigging
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Same four-way choice for SingleGradeDigging as above.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/4",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion   
    
                        #region DualGradeDigging
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Laser flag alone, as in the first wizard block.
                            if (this.bLaserSensorInSystem)
                            {
                                this.Graphics_ZalriViaForm.DrawString("3/7",
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.mainMenuForm.ComputerScreenResolution.Width
                                    - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                    + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                    this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("2/6",
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.mainMenuForm.ComputerScreenResolution.Width
                                   - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                   + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        #endregion

                        #region TrenchDigging
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Trench strings, identical to the first wizard block.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region TrenchWithOffset
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region ProfileDigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Profile strings, one lower in the second number than the trench
                            // strings.
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                      this.mainMenuForm.ComputerScreenResolution.Width
                                      - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region CanalDigging
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                      this.mainMenuForm.ComputerScreenResolution.Width
                                      - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                      + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       this.mainMenuForm.ComputerScreenResolution.Width
                                       - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                       + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion

                        #region WallDigging
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    this.Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    this.Graphics_ZalriViaForm.DrawString("2/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width
                                        - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                                        + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        #endregion
                    }
                    break;
                #endregion

                #region DiggingSettings
                // Settings and summary callers get only the mode name. No counter is drawn for
                // these caller kinds.
                case PreviousForm.DiggingSettings:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region Plane
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // Same position, font and colour as the wizard mode name, so the
                            // top-left text does not move between caller kinds.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region SingleGradeDigging
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region Bucketdefined
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region DualGradeDigging
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchDigging
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchWithOffset
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region ProfileDigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region CanalDigging
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region WallDigging
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion
                    }
                    break;
                #endregion

                #region WizardDiggingSettingsSummary
                // WizardDiggingSettingsSummary draws the same mode-name line as DiggingSettings.
                case PreviousForm.WizardDiggingSettingsSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region Plane
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region SingleGradeDigging
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region DualGradeDigging
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchDigging
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchWithOffset
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region ProfileDigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region CanalDigging
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region WallDigging
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion
                    }
                    break;
                #endregion

                #region MainMenuWizardSummary
                // MainMenuWizardSummary likewise draws only the mode name.
                case PreviousForm.MainMenuWizardSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region Plane
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region SingleGradeDigging
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region DualGradeDigging
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchDigging
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchWithOffset
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region ProfileDigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region CanalDigging
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region WallDigging
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion
                    }
                    break;
                #endregion

                #region newDiggingsSettingsWizardSummary
                // newDiggingsSettingsWizardSummary likewise draws only the mode name.
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        #region Plane
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region SingleGradeDigging
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region DualGradeDigging
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchDigging
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region TrenchWithOffset
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region ProfileDigging
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region CanalDigging
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion

                        #region WallDigging
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        #endregion
                    }
                    break;
                #endregion
            }

            // The instruction text is chosen by reference mode, then by digging mode.
            // PlaneDigging, SingleGradeDigging, DualGradeDigging and Bucketdefined share the plane
            // text. TrenchDigging and TrenchWithOffset share the trench text. Profile, canal and
            // wall each have their own. Every string comes from mainMenuForm.allTextStrings, so
            // the wording is set outside this form.
            switch (this.ReferenceMode)
            {
                case enumReferenceMode.RefBucket:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // Drawn into a layout rectangle at (10, 40),
                            // NextToCalculatorLabelWidth by NextToCalculatorLabelHeight, scaled as
                            // a whole by AdjustToScreenSize. DrawString with a RectangleF wraps
                            // the text inside that rectangle and by default clips what does not
                            // fit. Unlike the mode name, this position is not offset by
                            // this.Location.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        // The two trench modes share one bucket text.
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Bucket,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Bucket,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Bucket,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Bucket,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                    }
                    break;
                // A laser reference uses the same grouping of modes, with the _Laser strings.
                case enumReferenceMode.RefLaser:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // Same layout rectangle and 20-point font as the bucket texts. Only
                            // the string changes with the reference mode.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Laser,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Laser,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Laser,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Laser,
                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                                                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region DrawPicture()
        /// <summary>
        /// Redraws the whole text layer and then the current bitmap onto the base form's graphics,
        /// and refreshes the picture box so the change appears at once. MessageBitmap must already
        /// be set. Setup and both calculator handlers set it just before calling this method.
        /// </summary>
        private void DrawPicture()
        {
            this.LabelSettings();
            // Text is drawn first and the picture after, so wherever they overlap, the picture
            // covers the text.
            this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(this.MessageBitmap,
                    this.Graphics_ZalriViaForm);
            // Refresh invalidates the picture box and repaints it immediately rather than waiting
            // for the next paint cycle.
            this.PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

        #region Minus
        /// <summary>
        /// Raised by the calculator's Minus button. It picks the Minus illustration and redraws.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            this.ToDoWhenMinusPressed();
            this.DrawPicture();
        }

        /// <summary>
        /// Picks the Minus illustration by reference mode and then by digging mode. If the mode
        /// matches no case, MessageBitmap keeps the picture it already holds.
        /// </summary>
        private void ToDoWhenMinusPressed()
        {
            switch (this.ReferenceMode)
            {
                case enumReferenceMode.RefBucket:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        // With a bucket reference, the trench modes and PlaneDigging share the
                        // horizontal-plane bucket image. The grade modes and Bucketdefined share
                        // the grade image. ProfileDigging and CanalDigging share the canal image.
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Grade_HeightBucketTip_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_HeightBucketTip_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250();
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_HeightBucketTip_Illustration_280x250();
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // Only the wall image comes from ImageFileRetriever rather than
                            // PNGImageNamed.
                            this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Wall_HeightBucketTip_Illustration_280x250();
                            break;
                    }
                    break;
                // With a laser reference, every listed mode gets the same horizontal-plane laser
                // image, whichever of the two case groups matches.
                case enumReferenceMode.RefLaser:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_HeightLaser_Illustration_280x250();
                            break;
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_HeightLaser_Illustration_280x250();
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region Plus
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            this.ToDoWhenPlussPressed();
            this.DrawPicture();
        }

        /// <summary>
        /// Picks the Plus picture by reference mode and digging mode. Unlike the Minus pictures,
        /// most modes here have their own image.
        /// </summary>
        private void ToDoWhenPlussPressed()
        {
            switch (this.ReferenceMode)
            {
                case enumReferenceMode.RefBucket:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        // With a bucket reference, the trench pair shares one picture and the two
                        // grade modes share another with Bucketdefined. Profile, plane and canal
                        // each get their own picture.
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Trench_ContourHeight_540x395_FlagHeight();
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.MessageBitmap = CalriLio.PNGImageNamed.SingleGrade_ContourHeight_FlagHeight_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_ContourHeight_FlagHeight_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_ContourHeight_FlagHeight_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_ContourHeight_FlagHeight_540x395();
                            break;
                        // WallDigging shows the canal bucket picture.
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_ContourHeight_FlagHeight_540x395();
                            break;
                    }
                    break;
                // A laser reference uses the same grouping with the depth-from-laser pictures.
                case enumReferenceMode.RefLaser:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Trench_Outside_DepthFromLaser_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            this.MessageBitmap = CalriLio.PNGImageNamed.SingleGrade_Plus_DepthFromLaser_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_DepthFromLaser_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthFromLaser_540x395();
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_DepthFromLaser_540x395();
                            break;
                        // WallDigging again shows the canal picture, here the laser one.
                        case Possible_Projects_OneDTwoD.WallDigging:
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_DepthFromLaser_540x395();
                            break;
                    }
                    break;
            }
        }
        #endregion
        #endregion
    }
}
