/*
 * Lets the user enter a digging height in a Calculator control, either as one step of the
 * parameter wizard or as a single edit from the digging settings. The constructors end in
 * AddControlsAndCreateObjects, which reads the laser and compass flags, decides whether the height
 * refers to the laser or the bucket, loads the starting height into the calculator, builds the
 * buttons and draws the labels and an illustration. Plus and minus events from the calculator swap
 * the illustration and redraw it. Next or Save writes the height to stored settings or into the
 * shared SetParametersTemporarilyClass and opens the following form, and Back opens the preceding
 * form. Each path that opens a form then calls DisposeAndClose, which releases the controls and
 * the bitmap and unhooks the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Digging.DetailWindows;
using TorlaLin.Forms.Digging.DiggingSettingsWizard;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.DiggingSettingWizard;
using TorlaLin.Forms.Digging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Calculators;
using TorlaLin.Controls;
using TorlaLin.Enums;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard {
    /// <summary>
    /// <para>This form sets the digging height, both in the wizard and from the digging settings.</para>
    /// </summary>
    public class SetDiggingHeightForm : ZalriViaForm{

        Bitmap MessageBitmap;

        /// <summary>
        /// The number entry that holds the height as text. It is seeded from sDiggingHeight, raises
        /// the plus and minus events this form listens to, is handed as the same instance to
        /// PlussMinusCalculatorForm, and its Text is what NextButton_Pressed stores. Any read of
        /// calculator.Text has to happen before DisposeAndClose, because that method disposes this
        /// object.
        /// </summary>
        TorlaLin.DrawingClasses.GraphicClasses.Calculator calculator;

        /// <summary>
        /// All four are created in ButtonSettings. DetailsButton and CalculatorButton are created
        /// on every path. BackButton and NextButton are created only for the previousFormEnum
        /// values ButtonSettings has cases for, so both can stay null, which is why DisposeAndClose
        /// tests each one before use. NextButton holds a Save button on the settings paths and a
        /// wizard Next button on the wizard paths, and both kinds share NextButton_Pressed.
        /// </summary>
        TorlaLin.Controls.PictureBoxButton BackButton;
        TorlaLin.Controls.PictureBoxButton NextButton;
        TorlaLin.Controls.PictureBoxButton DetailsButton;
        TorlaLin.Controls.PictureBoxButton CalculatorButton;

        /// <summary>
        /// List position handed back to DiggingSettingsForm by Back and Save on the settings paths,
        /// so the list reopens where the user was. Only the second constructor sets it; after the
        /// first constructor it keeps the int default of 0.
        /// </summary>
        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Read once from mainMenuForm.ex at the start of AddControlsAndCreateObjects. They are
        /// used only by LabelSettings, on wizard paths, to choose which fixed string is drawn at
        /// the right-hand position; they change nothing that is stored.
        /// </summary>
        bool bLaserSensorInSystem, bCompassInSystem;

        /// <summary>
        /// Carries the values collected by the wizard from form to form. The wizard constructor
        /// keeps the caller's instance, and this form passes that same instance on to
        /// WhereToReferencForm, DiggingHeightOrJustHeightsForm or SetGradeZForm, so those forms see
        /// DiggingHeightValue as written here. The settings constructor creates a fresh instance,
        /// which this form fills with nothing.
        /// </summary>
        SetParametersTemporarilyClass setParametersTemporarilyClass;

        /// <summary>
        /// The digging mode being set up. Nearly every switch in this form branches on it, and a
        /// mode with no case in a given switch means nothing is read, drawn or stored for that
        /// step.
        /// </summary>
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// <para>Used to tell the beginner whether to use the laser or the bucket to decide the Digging Height</para>
        /// </summary>
        enum enumReferenceMode {
            /// <summary>
            /// Its value 0 is also the default of any enum field, so ReferenceMode is RefLaser
            /// unless one of the switches in AddControlsAndCreateObjects assigns RefBucket.
            /// </summary>
            RefLaser = 0,
            RefBucket = 1
        }

        enumReferenceMode ReferenceMode;

        Point pPictureLocation;

        Size PictureSize;

        /// <summary>
        /// Starting text for the calculator. Wizard paths copy DiggingHeightValue from
        /// setParametersTemporarilyClass; settings paths read the stored float and format it. If no
        /// case matches, it keeps the string default null, and that null is what goes into
        /// calculator.Text.
        /// </summary>
        string sDiggingHeight;

        /// <summary>
        /// Tells where the user came from, and every switch on it splits the values into two
        /// groups. MainMenuFormWizard, DiggingSettingsWizard and newDiggingsSettingsWizard are
        /// wizard steps that read and pass on setParametersTemporarilyClass. DiggingSettings and
        /// the three Summary values read from and write to stored settings and return to
        /// DiggingSettingsForm. A value outside both groups matches no case in any switch of this
        /// form.
        /// </summary>
        PreviousForm previousFormEnum;

        /// <summary>
        /// Designer container; Dispose(bool) disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// <para>Used from the wizard, with the parameters collected so far.</para>
        /// </summary>
        public SetDiggingHeightForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming) {

            // InitializeComponent comes first so the designer size and scaling are set before
            // anything else touches the form.
            InitializeComponent();

            // mainMenuForm is not declared in this class, so it comes from the base ZalriViaForm.
            // It has to be set before the window settings call and AddControlsAndCreateObjects,
            // since both reach through it, as does every settings read through mainMenuForm.ex.
            mainMenuForm = mainMenuFormIncoming;

            // The caller's instance is kept, so values this form writes into it, such as
            // DiggingHeightValue, are seen by whichever form receives it next.
            setParametersTemporarilyClass = setParametersTempClassIncoming;

            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            previousFormEnum = previousFormIncoming;

            // Runs before AddControlsAndCreateObjects so the window settings it applies are
            // already in place when LabelSettings reads this.Location to place its text.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // All reads, controls and drawing happen in this call. previousFormEnum and
            // topLevelDiggingModeEnum must already be set, because every step inside branches on
            // them.
            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// <para>Used from the digging settings.</para>
        /// </summary>
        public SetDiggingHeightForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming) {

            // Same order as the wizard constructor: designer setup, fields, window settings, then
            // AddControlsAndCreateObjects.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // A fresh instance, so on the settings paths the reference mode and the height are
            // read from stored settings, not from this object. If this constructor is given a
            // wizard value for previousFormIncoming, AddControlsAndCreateObjects reads those
            // values from this unfilled object instead.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();

            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            previousFormEnum = previousFormIncoming;

            // Only this constructor stores the list index. Back and Save pass it to
            // DiggingSettingsForm so the settings list reopens at the entry that led here.
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // From here on the work is the same for both constructors; only the source of
            // setParametersTemporarilyClass and the list index differ.
            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// <para>Will be called from the constructor</para>
        /// </summary>
        public override void AddControlsAndCreateObjects() {

            // Everything up to DrawPicture runs inside one try, so an OutOfMemoryException
            // anywhere in reading settings, building controls or drawing lands in the catch below.
            try {

                // Support for lasertilt
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                // Both flags come from mainMenuForm.ex and must be read before LabelSettings, the
                // only method that looks at them.
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

        pPictureLocation = new Point(10, 110);
            PictureSize = new Size(280, 250);

            // sets the default referenceMode
            switch (previousFormEnum) {
                // The four settings values share one body by falling through empty case labels,
                // which C# allows only when no statement stands between the labels. In each mode
                // branch the stored reference mode string is compared with
                // DiggingReferenceModeBucket: equal gives RefBucket, and any other stored value
                // gives RefLaser.
                case PreviousForm.DiggingSettings:
                    
                case PreviousForm.WizardDiggingSettingsSummary:

                case PreviousForm.MainMenuWizardSummary:

                case PreviousForm.newDiggingsSettingsWizardSummary:

                    // reads the referenceMode from the settings of the mode
                    switch (topLevelDiggingModeEnum) {

                        // Argument order matters here. C# evaluates arguments left to right, so
                        // ReturnPath_LevelDigging runs first and writes its out values into
                        // mainMenuForm.ex.sStringThatHasNoUse and
                        // mainMenuForm.ex.bLengthMeasurement, and only then is bLengthMeasurement
                        // read as the second argument. Moving that read ahead of the path call
                        // would pass whatever an earlier call left in the field. Every settings
                        // read and write in this form follows the same pattern.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // Index 2 of the level path is the slot that the PlaneDigging wizard
                            // branch of NextButton_Pressed fills from
                            // setParametersTemporarilyClass.ReferenceMode, so a reference mode
                            // committed there is what this comparison reads on a later visit from
                            // the settings.
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            // Each break ends only this inner switch; the outer case then ends
                            // with its own break.
                            break;

                        // Every mode has its own path method but uses the same index 2 and the
                        // same comparison. Adding a mode means adding a case here, in the height
                        // switch below, in the writing switch of NextButton_Pressed, and in the
                        // drawing and picture switches.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket) {
                                //From settings we read that the machine is regulated from a bucket
                                ReferenceMode = enumReferenceMode.RefBucket;
                            } else {
                                //From settings we read that the machine is regulated from a laser
                                ReferenceMode = enumReferenceMode.RefLaser;
                            }
                            break;

                        // A mode with no case here leaves ReferenceMode at RefLaser, its default.
                        default:
                            break;
                    }

                    break;

                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:

                case PreviousForm.newDiggingsSettingsWizard:

                    // This is a plain string comparison; the wizard value has to be the very
                    // string held in DiggingReferenceModeBucket for the bucket reference to be
                    // chosen.
                    if (this.setParametersTemporarilyClass.ReferenceMode == mainMenuForm.ex.DiggingReferenceModeBucket) {
                        //From whereToReferenceForm was passed over we saw that the machine is regulated from a bucket
                        ReferenceMode = enumReferenceMode.RefBucket;
                    } else {
                        //From whereToReferenceForm was passed over we saw that the machine is regulated from the laser.
                        ReferenceMode = enumReferenceMode.RefLaser;
                    }

                    break;
            }

            // The Calculator has to exist before the height switch below, since its Text is set
            // from sDiggingHeight right after that switch. Its fifth argument, the number of
            // decimals, comes from graphicParameters.
            calculator = new TorlaLin.DrawingClasses.GraphicClasses.Calculator(this,
                                                            true,
                                                            false,
                                                            1,
                                                            mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths,
                                                            mainMenuForm);

            // reads the digging height to show
            switch (previousFormEnum) {

                // Wizard values take DiggingHeightValue as it stands in
                // setParametersTemporarilyClass. This form writes that value itself in
                // NextButton_Pressed, just before opening SetGradeZForm with the same object.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    sDiggingHeight = setParametersTemporarilyClass.DiggingHeightValue;
                    break;


                // Settings values read the height stored for the current mode, at index 0 of that
                // mode's path.
                case PreviousForm.DiggingSettings:


                case PreviousForm.WizardDiggingSettingsSummary:

                case PreviousForm.MainMenuWizardSummary:

                case PreviousForm.newDiggingsSettingsWizardSummary:

                    switch (topLevelDiggingModeEnum) {

                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The stored height is read as a float and turned into text with
                            // float.ToString, which follows the current culture, so 1.5 may come
                            // out as "1.5" or "1,5" before ReturnStringWithTwoDecimals formats it.
                            // Index 0 is the same slot NextButton_Pressed writes calculator.Text
                            // into for this mode, so the value round-trips through it.
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            sDiggingHeight = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                           break;



                        // A mode with no case leaves sDiggingHeight null, and that null is what
                        // calculator.Text receives below.
                        default:
                            break;
                    }
                    break;
            }

        calculator.Text = sDiggingHeight;

            // Both handlers pick a new picture and redraw. DisposeAndClose detaches them by the
            // same methods.
            calculator.PlussButtonPressed += new TorlaLin.DrawingClasses.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);

            calculator.MinusButtonPressed += new TorlaLin.DrawingClasses.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

                  // ButtonSettings creates and wires all four buttons. It reads previousFormEnum
                  // and topLevelDiggingModeEnum, which the constructors have set.
                  ButtonSettings();          

            // LabelSettings draws onto Graphics_ZalriViaForm and depends on ReferenceMode, the two
            // sensor flags, previousFormEnum and topLevelDiggingModeEnum all being set above.
            LabelSettings();

            ToDoWhenPlussPressed();          

            // DrawPicture itself calls LabelSettings before it draws MessageBitmap and refreshes
            // the picture box.
            DrawPicture();

            }

            catch (OutOfMemoryException) {
                // On OutOfMemoryException the user sees two message boxes, the second with the
                // managed heap size from GC.GetTotalMemory(false), which reports the current
                // figure without forcing a collection first.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Collect is followed by WaitForPendingFinalizers so that objects cleaned up by
                // finalizers, such as GDI+ bitmaps, have released their memory before the method
                // runs again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                // The retry runs the whole method from the top: every settings read repeats, a new
                // Calculator and new buttons are created and new handlers are attached, and the
                // objects made by the attempt that failed are left as they are here.
                this.AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Releases the Calculator, the buttons, the picture box and MessageBitmap, removes this
        /// form's handlers from the Calculator and the buttons, and finally hands the form to
        /// UseFulDisposeMethods.CloseAndDispose. Every step tests for null first, since BackButton
        /// and NextButton may never have been created and an OutOfMemoryException can stop
        /// AddControlsAndCreateObjects partway. Callers open the next form, and read
        /// calculator.Text, before calling this.
        /// </summary>
        public override void DisposeAndClose() {

            //remove calculator objects
            if (calculator != null) { calculator.Dispose(); }

            //remove Button_Controls
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }

            //remove picture
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            // MessageBitmap holds the last picture from ImageFileRetriever; it is released here
            // with the controls.
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            // Removing a handler with a new delegate instance works because delegate removal
            // matches by target object and method, not by the identity of the delegate object.
            if (calculator != null) { calculator.PlussButtonPressed -= new TorlaLin.DrawingClasses.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed); }
            if (calculator != null) { calculator.MinusButtonPressed -= new TorlaLin.DrawingClasses.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }


            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }


            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            // Last step, after all members are released. In every navigation handler of this form
            // DisposeAndClose is the last call before leaving the handler.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);

        }

        /// <summary>
        /// <para>Creates the buttons.</para>
        /// </summary>
        private void ButtonSettings() {

            //This creates the details-button
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            // DetailsButton and CalculatorButton are made before the switch, on every path, so
            // their handlers are always attached.
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            //This creates the Plus/Minus button
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            // The Back button style and the kind of Next button depend on where the form was
            // opened from. Any previousFormEnum outside the two groups leaves BackButton and
            // NextButton null.
            switch (previousFormEnum) {

                // Settings values get a regular Back button and a Save button. The Save button is
                // still stored in NextButton and uses NextButton_Pressed, which tells the paths
                // apart by previousFormEnum.
                case PreviousForm.DiggingSettings:


                case PreviousForm.WizardDiggingSettingsSummary:

                case PreviousForm.MainMenuWizardSummary:

                case PreviousForm.newDiggingsSettingsWizardSummary:


                    //This creates the back-button
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    //This creates the save-button
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    // The Calculator save type is passed so the Save button matches this
                    // calculator screen; pressing it stores the height and returns to
                    // DiggingSettingsForm.
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    
                    break;

                // Wizard values get the wizard-styled Back button and, for the nine listed modes,
                // a wizard Next button of the calculator kind.
                case PreviousForm.MainMenuFormWizard:

                case PreviousForm.DiggingSettingsWizard:

                case PreviousForm.newDiggingsSettingsWizard:


                    //This creates the back-button
                   BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    // Only the listed modes get a Next button; for any other mode the user can go
                    // back but not forward from this screen.
                    switch (topLevelDiggingModeEnum){
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:

                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        case Possible_Projects_OneDTwoD.ProfileDigging:

                        case Possible_Projects_OneDTwoD.CanalDigging:

                        case Possible_Projects_OneDTwoD.WallDigging:

                                //This creates the next-buttonCalculator
                                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                                // The handler is the same method the Save button uses, so
                                // NextButton_Pressed has to cover both groups of previousFormEnum.
                                NextButton.Pressed += new EventHandler(NextButton_Pressed);
                            break;

                        default:
                            break;
                            }


                    break;

                default:
                    break;
            }



            // The Details button is hidden right after it was created and wired. Its handler stays
            // attached, and DisposeAndClose still removes it.
            DetailsButton.Visible = false;
        }

        /// <summary>
        /// <para>This will send us back</para>
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e) {

            // Disabling first means the form takes no further input while the previous form is
            // built.
            this.Enabled = false;

            // Wizard values go back one wizard step; settings values return to
            // DiggingSettingsForm. Any other value matches no case and opens nothing.
            switch (previousFormEnum) {
                case PreviousForm.MainMenuFormWizard:

                case PreviousForm.DiggingSettingsWizard:

                case PreviousForm.newDiggingsSettingsWizard:

                    // Bucketdefined and DualGradeDigging go back to WhereToReferencForm; every
                    // other mode goes back to DiggingHeightOrJustHeightsForm. Both receive the
                    // same setParametersTemporarilyClass and previousFormEnum, so the values
                    // already collected and the wizard group stay with the wizard.
                    switch (topLevelDiggingModeEnum) {
                        //Modes that no longer can change reference.
                        case Possible_Projects_OneDTwoD.Bucketdefined:

                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            WhereToReferencForm whereToReferenceForm = new WhereToReferencForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            whereToReferenceForm.Visible = true;
                            whereToReferenceForm.Activate();

                            // The previous form is built and shown from this form's fields first.
                            // DisposeAndClose releases only controls and the bitmap, so
                            // setParametersTemporarilyClass, already handed over, is not touched
                            // by it.
                            this.DisposeAndClose();
                            break;
                        default:
                            // Same hand-over as the branch above, only to the other form; nothing
                            // from the calculator is stored when going back.
                            DiggingHeightOrJustHeightsForm diggingHeightOrJustHeightsForm = new DiggingHeightOrJustHeightsForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            diggingHeightOrJustHeightsForm.Activate();
                            diggingHeightOrJustHeightsForm.Visible = true;
                            this.DisposeAndClose();
                            break;
                    }

                    break;

                // The four settings values share this body through empty case labels.
                case PreviousForm.DiggingSettings:

                case PreviousForm.WizardDiggingSettingsSummary:

                case PreviousForm.MainMenuWizardSummary:

                case PreviousForm.newDiggingsSettingsWizardSummary:

                    // Reopens the settings list at iFirstSelectedIndexDiggSett, the index the
                    // second constructor received. Nothing is stored on this path, so whatever is
                    // in the calculator is dropped.
                    DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggingSettingsForm.Visible = true;
                    diggingSettingsForm.Activate();
                    this.DisposeAndClose();
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// <para>This opens the plus/minus calculator.</para>
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e) {

            // The form is both disabled and hidden while PlussMinusCalculatorForm is open. This
            // handler does not call DisposeAndClose, which would dispose the Calculator that the
            // calculator form is given.
            this.Enabled = false;

            this.Visible = false;

            //This creates the calculatorform
            TorlaLin.Forms.Calculators.PlussMinusCalculatorForm plussMinusCalculatorForm = new TorlaLin.Forms.Calculators.PlussMinusCalculatorForm(this.mainMenuForm,
                                                                                                                            (ZalriViaForm)this,
                                                                                                                            calculator,
                                                                                                                            false,
                                                                                                                            TorlaLin.Forms.Calculators.PlussMinusCalculatorForm.TypeOfValue.DiggingHeight);
            plussMinusCalculatorForm.Visible = true;
            plussMinusCalculatorForm.Activate();
        }

        /// <summary>
        /// <para>This will send us to the "Details" form.</para>
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e) {

            // Disabled but not hidden while DiggingHeightDetails is open; the details form
            // receives this form as an argument and this handler does not close it.
            this.Enabled = false;

            DiggingHeightDetails diggingHeightDetails = new DiggingHeightDetails(mainMenuForm, this.topLevelDiggingModeEnum, this);
            diggingHeightDetails.Visible = true;
            diggingHeightDetails.Activate();
        }

        /// <summary>
        /// <para>Stores the digging height and goes on to the next form.</para>
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e) {
            // Disabling first blocks a second press while values are written and the next form is
            // opened.
            this.Enabled = false;

            // If calculator box = 0, show text "0" instead of "-0"

            if (calculator.EnteredNumberIsZero) {
                calculator.Text = "0";
            }


            // Three outcomes, chosen by previousFormEnum and mode. On the wizard values,
            // PlaneDigging writes everything to stored settings and opens DiggingSettingsForm,
            // while the other listed modes put the height into setParametersTemporarilyClass and
            // open SetGradeZForm. The settings values write only the height and return to
            // DiggingSettingsForm.
            switch (previousFormEnum) {

                case PreviousForm.DiggingSettingsWizard:


                    // The inner switch either finishes the whole step, as PlaneDigging does with
                    // return, or lets the listed modes continue to the code after the switch.
                    switch (topLevelDiggingModeEnum) {

                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            // Index 0 of the level path is the slot AddControlsAndCreateObjects
                            // reads the height from on the settings paths, so this text is what
                            // the form shows next time it is opened from the settings.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            // These four bool writes put fixed values into indexes 18 and 13 of
                            // the shared settings and 6 and 5 of the level settings; none of them
                            // depends on what the user entered on this screen.
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

                            // Saves the settings
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                            // The reference mode chosen earlier in the wizard is committed to
                            // index 2, the slot the settings branch of AddControlsAndCreateObjects
                            // compares with DiggingReferenceModeBucket. DiggingMode went to shared
                            // index 0 just above and UseHeights goes to level index 8 next.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, mainMenuForm.ex.bLengthMeasurement);

                            // For PlaneDigging the wizard ends here: the settings list opens at
                            // index 0, and SetGradeZForm is not shown for this mode.
                            DiggingSettingsForm diggingSettingsFormPlane = new DiggingSettingsForm(this.mainMenuForm, 0, this.previousFormEnum, this.topLevelDiggingModeEnum);
                            diggingSettingsFormPlane.Visible = true;
                            diggingSettingsFormPlane.Activate();
                            this.DisposeAndClose();
                            // return, not break: a break would leave only the inner switch and run
                            // the DiggingHeightValue copy and SetGradeZForm below, after this form
                            // had already been disposed.
                            return;


                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        case Possible_Projects_OneDTwoD.ProfileDigging:

                        case Possible_Projects_OneDTwoD.CanalDigging:

                        case Possible_Projects_OneDTwoD.WallDigging:

                            // This break leaves only the inner switch, so these modes continue to
                            // the copy of calculator.Text below; nothing is written to stored
                            // settings for them here.
                            break;

                        default:
                            // Any other mode returns at once: nothing is stored and no form opens.
                            return;
                    }

                    // Only the wizard object gets the height on this path; stored settings are not
                    // written.
                    setParametersTemporarilyClass.DiggingHeightValue = calculator.Text;


                    // SetGradeZForm receives the same setParametersTemporarilyClass, now holding
                    // DiggingHeightValue, and the same previousFormEnum, so the next step knows it
                    // is inside the wizard.
                    SetGradeZForm setGradeZFormSlave = new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                    setGradeZFormSlave.Visible = true;
                    setGradeZFormSlave.Activate();
                    // DisposeAndClose comes after the copy above, since it disposes the Calculator
                    // whose Text was read.
                    this.DisposeAndClose();
                    break;

                // MainMenuFormWizard and newDiggingsSettingsWizard take the same steps as
                // DiggingSettingsWizard above, with the same writes and the same next forms.
                case PreviousForm.MainMenuFormWizard:


                case PreviousForm.newDiggingsSettingsWizard:

                    switch (topLevelDiggingModeEnum) {

                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

                            // Saves the settings
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, mainMenuForm.ex.bLengthMeasurement);

                            DiggingSettingsForm diggingSettingsFormPlane = new DiggingSettingsForm(this.mainMenuForm, 0, this.previousFormEnum, this.topLevelDiggingModeEnum);
                            diggingSettingsFormPlane.Visible = true;
                            diggingSettingsFormPlane.Activate();
                            this.DisposeAndClose();
                            // As above, return keeps the code after the inner switch from running
                            // on a disposed form.
                            return;


                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        case Possible_Projects_OneDTwoD.ProfileDigging:

                        case Possible_Projects_OneDTwoD.CanalDigging:

                        case Possible_Projects_OneDTwoD.WallDigging:

                            // These modes continue to the DiggingHeightValue copy and
                            // SetGradeZForm below.
                            break;

                        default:
                            // Any other mode stores nothing and opens nothing.
                            return;
                    }

                    setParametersTemporarilyClass.DiggingHeightValue = calculator.Text;

                    // The wizard object travels on unchanged except for the height placed in it
                    // just above.
                    SetGradeZForm setGradeZFormSlaveTwo = new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                    setGradeZFormSlaveTwo.Visible = true;
                    setGradeZFormSlaveTwo.Activate();
                    this.DisposeAndClose();

                    break;

                // Settings values write calculator.Text straight to index 0 of the mode's own
                // path, put nothing into setParametersTemporarilyClass, and then reopen the list.
                // This is the same index AddControlsAndCreateObjects reads for these values.
                case PreviousForm.DiggingSettings:

                case PreviousForm.WizardDiggingSettingsSummary:

                case PreviousForm.MainMenuWizardSummary:

                case PreviousForm.newDiggingsSettingsWizardSummary:

                    switch (topLevelDiggingModeEnum) {

                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            // Each mode writes to its own path method; a new mode needs its own
                            // case here or its height is not saved.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                            break;

                        case Possible_Projects_OneDTwoD.Bucketdefined:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

                                break;

                        // A mode with no case stores nothing but still returns to
                        // DiggingSettingsForm below.
                        default:
                            break;
                    }

                    // Uses iFirstSelectedIndexDiggSett so the list reopens at the entry the user
                    // came from; the PlaneDigging wizard branches pass 0 instead.
                    DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggingSettingsForm.Visible = true;
                    diggingSettingsForm.Activate();
                    this.DisposeAndClose();
                    break;

                // Any other previousFormEnum stores nothing and opens nothing.
                default:
                    break;
            }



        }

        /// <summary>
        /// <para>Creates the labels.</para>
        /// </summary>
        private void LabelSettings() {

            // this will depend on where we are coming from
            switch (previousFormEnum) {

                // Two passes over Graphics_ZalriViaForm. The first, by previousFormEnum and mode,
                // draws the machine-mode text from GetModeCurrentMachine at the tracking-label
                // position and, on wizard paths only, a fixed string at a right-hand position
                // chosen by the sensor flags. The second pass, by ReferenceMode and mode, draws
                // the instruction text from allTextStrings.
                case PreviousForm.MainMenuFormWizard:

                    switch (topLevelDiggingModeEnum) {
                        // The mode text sits at this.Location plus the tracking-label offsets:
                        // with the form at (0, 0) and FormTrackingLabelDistanceFromSide of 10, it
                        // is drawn at x = 10. A new SolidBrush is made for each call.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // support for the laserbeam
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            // PlaneDigging and DualGradeDigging choose only by
                            // bLaserSensorInSystem, giving two possible strings; the other modes
                            // check bCompassInSystem first and then bLaserSensorInSystem, giving
                            // four.
                            if (bLaserSensorInSystem) {
                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("3/4" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            } else {

                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("3/14" /*Number */,
                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                  mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                      );
                            }

                            // Each mode case ends here; drawing for the wizard values continues in
                            // the reference pass at the end of the method.
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // support for the laserbeam and compass sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            // The right-hand x is the screen width minus the scaled sum of
                            // WizardWindowNumberLabelDistanceFromSide and
                            // WizardWindowNumberLabelWidth: with a width of 800 and a scaled sum
                            // of 150, the text starts at x = 650. The y is
                            // WizardWindowNumberLabelDistanceFromTop as given, without scaling,
                            // and neither value depends on this.Location.
                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/5" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                // Without a compass, the string still depends on the laser flag,
                                // giving the last two of the four strings for this mode.
                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/5" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/4" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        // Same layout as PlaneDigging: the mode text, then one of two strings by
                        // the laser flag alone.
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // support for the laserbeam and compass sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bLaserSensorInSystem) {
                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            } else {

                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            }

                            break;

                        // Trench, TrenchWithOffset, Canal and Wall use the same four strings for
                        // the same flags; each case repeats them in full, so a change to one needs
                        // the same change in the others.
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // support for the laserbeam and compass sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        // ProfileDigging has its own four strings for the same flag combinations,
                        // different from the trench, canal and wall cases.
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/5" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // support for the laserbeam and compass sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:

                            // support for the laserbeam and compound sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;



                        // Bucketdefined has no case in this switch, so on this path the upper part
                        // of the form gets no text for it; only the instruction text from the
                        // reference pass appears.
                        default:
                            break;
                    }

                    break;

                // Same drawing as the MainMenuFormWizard case above, string for string; a change
                // to one group's strings needs the same change here.
                case PreviousForm.DiggingSettingsWizard:


                case PreviousForm.newDiggingsSettingsWizard:

                    switch (topLevelDiggingModeEnum) {
                        // Same PlaneDigging drawing as in the MainMenuFormWizard case.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            if (bLaserSensorInSystem) {
                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("3/4" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            } else {

                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("3/14" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            }

                            break;

                        // Same four strings, for the same sensor flags, as SingleGradeDigging in
                        // the MainMenuFormWizard case.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/5" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/5" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/4" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bLaserSensorInSystem) {
                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            } else {

                                // labelstrings
                                Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                       );
                            }

                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // support for the laserbeam and compound sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // support for the laserbeam and compund sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/5" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // support for the laserbeam and compound sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:

                            // support for the laserbeam and compound sensors
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            if (bCompassInSystem) {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/8" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            else {

                                if (bLaserSensorInSystem) {
                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("3/7" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }

                                else {

                                    // labelstrings
                                    Graphics_ZalriViaForm.DrawString("2/6" /*Number */,
                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                           );
                                }
                            }

                            break;

                        // As in the MainMenuFormWizard case, Bucketdefined and any other mode fall
                        // here and draw nothing in this pass.
                        default:
                            break;
                    }


                    break;

                // Settings values draw only the machine-mode text, with no right-hand string.
                // DiggingSettings has a Bucketdefined case; the three Summary values below do not.
                case PreviousForm.DiggingSettings:

                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        // The only Bucketdefined case in this pass; it draws the same mode text as
                        // every other case.
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        default:
                            break;
                    }

                    break;

                // Same mode text as DiggingSettings, for all listed modes except Bucketdefined.
                case PreviousForm.WizardDiggingSettingsSummary:

                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        default:
                            break;
                    }

                    break;

                // Identical to the WizardDiggingSettingsSummary case above.
                case PreviousForm.MainMenuWizardSummary:

                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        default:
                            break;
                    }

                    break;

                // Identical to the two Summary cases above.
                case PreviousForm.newDiggingsSettingsWizardSummary:

                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                            break;

                        default:
                            break;
                    }

                    break;

                // Any other previousFormEnum draws nothing in this pass; the instruction text
                // below is still drawn.
                default:
                    break;

            }

            //this will say what to do
            switch (ReferenceMode) {
                // The instruction text goes into a rectangle at (10, 40) sized by
                // NextToCalculatorLabelWidth and NextToCalculatorLabelHeight, with the whole
                // rectangle passed through AdjustToScreenSize; DrawString with a RectangleF wraps
                // the text inside that box. PlaneDigging, SingleGradeDigging, DualGradeDigging and
                // Bucketdefined show the Plane text; TrenchDigging and TrenchWithOffset share the
                // Trench text; Profile, Canal and Wall each have their own.
                case enumReferenceMode.RefLaser:
                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;
                        // These empty case labels fall through to the Bucketdefined body, so the
                        // three grade modes draw the Plane laser text.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:


                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        // TrenchWithOffset falls through to the TrenchDigging body and shares its
                        // text.
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Laser,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Laser,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Laser,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Laser,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        // A mode with no case gets no instruction text.
                        default:
                            break;
                    }
                    break;


                // The bucket pass mirrors the laser pass with the _Bucket strings. Example:
                // RefBucket with CanalDigging draws Digging_EnterDiggingHeight_Canal_Bucket into
                // the same rectangle.
                case enumReferenceMode.RefBucket:
                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;
                        // As in the laser pass, the grade modes fall through to the Bucketdefined
                        // body and show the Plane bucket text.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:


                        case Possible_Projects_OneDTwoD.DualGradeDigging:


                        case Possible_Projects_OneDTwoD.Bucketdefined:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Bucket,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Bucket,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Bucket,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Bucket,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)
                                        )
                                    );

                            break;

                        default:
                            break;
                    }

                    break;

                default:
                    break;

            }


        }

        /// <summary>
        /// <para>Draws the labels and the illustration.</para>
        /// </summary>
        private void DrawPicture() {
            // LabelSettings runs first, then DrawPlussMinusCalculatorPicture draws MessageBitmap
            // onto the same Graphics_ZalriViaForm, and Refresh makes the picture box invalidate
            // and repaint at once so the result appears.
            LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// <para>Updates the illustration when minus is pressed.</para>
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, System.EventArgs e) {
            // The picture is chosen before redrawing; with the two calls swapped the redraw would
            // show the previous picture.
            ToDoWhenMinusPressed();
            DrawPicture();
        }

        /// <summary>
        /// <para>Chooses the illustration for a negative height.</para>
        /// </summary>
        private void ToDoWhenMinusPressed() {
            switch (ReferenceMode) {

                // With RefBucket, the trench modes and PlaneDigging share the HorizontalPlane
                // bucket picture, the three grade modes share the Grade picture, and Profile and
                // Canal share the Canal picture, while Wall has its own.
                case enumReferenceMode.RefBucket:

                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250();
                            break;

                        // Empty case labels let SingleGradeDigging and DualGradeDigging take the
                        // Bucketdefined picture.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Grade_HeightBucketTip_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_HeightBucketTip_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_HeightBucketTip_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Wall_HeightBucketTip_Illustration_280x250();
                            break;

                        default:
                            break;
                    }
                    break;

                // With RefLaser every listed mode gets the same HorizontalPlane laser picture, so
                // the mode only decides whether a case exists at all.
                case enumReferenceMode.RefLaser:

                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.TrenchDigging:
    
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightLaser_Illustration_280x250();
                            break;

                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightLaser_Illustration_280x250();
                            break;

                        // A mode with no case leaves MessageBitmap as it was.
                        default:
                            break;
                    }
                    break;

                default:
                    break;

            }


        }

        /// <summary>
        /// <para>Updates the illustration when plus is pressed.</para>
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, System.EventArgs e) {
            // Same order as the minus handler: choose the picture, then redraw labels and picture.
            ToDoWhenPlussPressed();
            DrawPicture();
        }

        /// <summary>
        /// <para>Chooses the illustration for a positive height.</para>
        /// </summary>
        private void ToDoWhenPlussPressed() {

            // Also called once from AddControlsAndCreateObjects to choose the first picture.
            // Example: RefLaser with SingleGradeDigging loads
            // SingleGrade_Plus_DepthFromLaser_540x395, the same picture DualGradeDigging and
            // Bucketdefined get through their empty case labels.
            switch (ReferenceMode) {
                case enumReferenceMode.RefBucket:

                    switch (topLevelDiggingModeEnum) {
                        // TrenchDigging and TrenchWithOffset share one picture, and the three
                        // grade modes share another, through empty case labels.
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Trench_ContourHeight_540x395_FlagHeight();
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.SingleGrade_ContourHeight_FlagHeight_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_ContourHeight_FlagHeight_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_ContourHeight_FlagHeight_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_ContourHeight_FlagHeight_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_ContourHeight_FlagHeight_540x395();
                            break;

                        // A mode with no case keeps the picture that was there before, or null on
                        // the first call.
                        default:
                            break;
                    }
                    break;

                case enumReferenceMode.RefLaser:

                    // The laser cases follow the same grouping as the bucket cases above, with the
                    // DepthFromLaser pictures.
                    switch (topLevelDiggingModeEnum) {
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Trench_Outside_DepthFromLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                        case Possible_Projects_OneDTwoD.Bucketdefined:
                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.SingleGrade_Plus_DepthFromLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_DepthFromLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.PlaneDigging:
                                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_DepthFromLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_DepthFromLaser_540x395();
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Canal_DepthFromLaser_540x395();
                            break;

                        default:
                            break;
                    }
                    break;

                // ReferenceMode is only ever set to RefLaser or RefBucket in this form, so one of
                // the two cases above always applies.
                default:
                    break;

            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Standard designer pattern: the container is disposed only on an explicit Dispose
            // call, where disposing is true, and the base Form then releases its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
    }
}
