/*
 * Collects the length from bucket tilt to bucket bolt through an on-screen calculator, then routes
 * it onward according to which of seven entry paths created the form. Each constructor records its
 * path in ClassCreatedBy and calls AddControlsAndCreateObjects, which seeds the calculator from
 * the shared NewBucketWizard_TemporaryStore or from the value already held by mainMenuForm.ex,
 * builds the buttons and draws the picture and labels. Next rejects zero and range-checks the
 * entry; on the enter-bucket path it also checks a tilt bucket's geometry. It then opens the
 * following form, or hands that prepared form to a confirmation form when the value is out of
 * range. Back, and Next with an in-range value, finish through DisposeAndClose, which releases the
 * bitmap, calculator and buttons and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.MachineSettings;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard;
using TorlaLin.Forms.Verification.Verify_Wizard;
using TorlaLin.Sensor;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms
{
    /// <summary>
    /// Every later switch in the form reads ClassCreatedBy, so adding an entry path means adding a
    /// case to AddControlsAndCreateObjects, LabelSettings, NavigationButtonSettings,
    /// BackButton_Pressed, NextButton_Pressed and StoreValuesToBeStored.
    /// </summary>
    public class LengthBucketTiltToBucketBoltForm : ZalriViaForm
    {
        #region Fields
        /// <summary>
        /// Built in NextButton_Pressed on every entry path; it is either shown at once or handed,
        /// hidden, to ValueCorrectYesNoForm.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Never assigned a literal, so it starts at 0 and is only passed once through the unit
        /// conversion in AddControlsAndCreateObjects; it is the lower bound of the range check in
        /// NextButton_Pressed.
        /// </summary>
        private double dMinValueBeforeWarning;
        /// <summary>
        /// Passed back to EnterBucketForm on the enter-bucket path.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// Key for every read and write of the stored tilt-to-bolt length, tilt-to-tip length,
        /// front length and bucket type.
        /// </summary>
        private string sBucketName;
        /// <summary>
        /// Set only by the troubleshoot constructor and passed unchanged to whichever troubleshoot
        /// form Back or Next opens.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot;
        /// <summary>
        /// Set only by the constructors that receive a store (paths 1, 2, 22 and 4); paths 3, 5 and
        /// 6 leave it null, and none of their switch cases reads it.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Loaded in DrawPicture and disposed both by the out-of-memory handler and by
        /// DisposeAndClose.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Fixed once by the constructor, before InitializeComponent, so every switch in the form
        /// sees the entry path.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Holds the entered text; its Text is read as the value, and EnteredNumberIsZero decides
        /// the zero check in NextButton_Pressed.
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// Set on paths 22, 4 and 5 and passed on to the summary, calibration, tilt-to-tip and
        /// digging-warnings forms.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// Stored with iSelectedIndexEnterBucketForm so that Back and Next can hand both indices
        /// back to EnterBucketForm.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;
        private int iSelectedIndexEnterBucketForm;
        /// <summary>
        /// Disposed in Dispose(bool) only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        //Consturctor to be used the first time  LengthBucketTiltToBucketBoltForm is accessed and opened
        public LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            // The path is recorded first and mainMenuForm is assigned before
            // AddControlsAndCreateObjects, because that method switches on ClassCreatedBy and
            // reads mainMenuForm throughout.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            // The owner and bucket names are copied out of the store so that the same fields serve
            // paths with a store and paths without one.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        //This is used is another temporary class is wanted, but there is an
        //earlier constructor that needs to know if the bucket tilt is included,
        //so that information needs to be transferred
        public LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            // The bool's value is never read; it only makes this overload's signature differ from
            // the first constructor's.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();                                        
        }

        //Consturctor to be used after  LengthBucketTiltToBucketBoltForm has been accessed and opened once before the
        //temporary class is removed
        public LengthBucketTiltToBucketBoltForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Differs from the other overloads by taking the store first and the digging window
            // name second; the names are still taken from the store.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        //This Constructor is used to be able to enter the "Enter Bucket Form" from
        //where certian values might already contain storage ones
        public LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            // No temporary store is passed, so AddControlsAndCreateObjects reads the starting
            // value from mainMenuForm.ex by bucket name.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        //Consturctor to be used after  LengthBucketTiltToBucketBoltForm has been accessed and opened once before the
        //temporary class is removed, and when the temporary class is supposed to be used again at the next form
        public LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            // The unused bool together with the trailing string selects the path for an entire
            // missing bucket reached from the digging warnings.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        //Consturctor to be used after  LengthBucketTiltToBucketBoltForm has been accessed and opened once before the
        //temporary class is removed, can not be used for values readings, only storings
        public LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
        {
            // With no store and no read of the saved value, the calculator on this path starts
            // without text assigned here; Next writes the entry straight to mainMenuForm.ex.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }

        //This constructor is used when entering from troubleshoot wizard
        public LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            // The selected index is kept only to reopen the troubleshoot form on Back or Next.
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Controls
        private PictureBoxButton CalculatorButton;

        /// <summary>
        /// Passes this form's calculator to mainMenuForm so the centimetre calculator works on the
        /// same value this form later reads.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false; // Disable in order to stay and come back
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }
        #endregion

        /// <summary>
        /// The upper limit starts as 3 and is converted to the current measuring unit once, in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private double dMaxValueBeforeWarning = 3;
        /// <summary>
        /// Guards the unit conversion so that the retry after an out-of-memory failure does not
        /// convert the limits a second time.
        /// </summary>
        private bool bLimitsConverted;
        /// <summary>
        /// Set on the first out-of-memory failure so that only one retry happens.
        /// </summary>
        private bool bRetriedAfterOutOfMemory;

        /// <summary>
        /// Converts the warning limits once, then creates the calculator per entry path. Paths 1,
        /// 2, 22 and 4 take the store's text; paths 3 and 6 read the saved length; path 5 assigns
        /// none. It then applies the standard window settings, builds the buttons and draws the
        /// picture and labels.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Return_Right_MeasUnit takes a float, so the double limits are narrowed before
                // conversion.
                if (!bLimitsConverted)
                {
                    dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                    dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
                    bLimitsConverted = true;
                }

                switch (ClassCreatedBy)
                {
                    #region Default - Constructor1_Default
                    case enumClassCreatedBy.Constructor1_Default:

                        // The store's text goes in unchanged, so returning to this step from later
                        // in the wizard shows what was typed before.
                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                            mainMenuForm)
                        {
                            Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt
                        };

                        // Window settings come before NavigationButtonSettings on every path.
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                    #region Accessed From New Bucket Wizard Summary Lengths - Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:

                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                            mainMenuForm)
                        {
                            Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt
                        };

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                    #region Accessed From New Bucket Wizard Summary Lengths via Digging Warnings Form - Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:

                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                            mainMenuForm)
                        {
                            Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt
                        };

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                    #region Accessed From Enter Bucket Form - Constructor3_AccessedFromEnterBucketForm
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:

                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, 
                            mainMenuForm);
 
                        // A read of -10000 leaves the box empty; any other value is shown through
                        // ToString, which formats it with the current culture.
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBucketName) != -10000)
                        {
                            calculator.Text = mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBucketName).ToString();
                        }
                        else
                        {
                            // An empty text is what the calculator shows on this path when the
                            // read returns -10000.
                            calculator.Text = "";
                        }

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                    #region Accessed From Digging Warnings Form Whole Bucket Missing - Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:

                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                            mainMenuForm)
                        {
                            Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt
                        };

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                    #region Accessed From Digging Warnings Form Single Bucket Value Missing - Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        // No Text is set on this path, so the saved length is not shown and the
                        // entry is stored only when Next is pressed.
                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                            mainMenuForm);

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                    #region Accessed From Troubleshoot Wizard - Constructor6_AccessedFromTroubleShootWizard
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

                        calculator = new Calculator(this, false, false, 1
                            , mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                            mainMenuForm);

                        // Same rule as the enter-bucket path: only a read other than -10000 is
                        // shown.
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBucketName) != -10000)
                        {
                            calculator.Text = mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBucketName)
                                .ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                        #endregion                                      
                }

                // Runs after the switch so the calculator, which DrawPicture does not touch, and
                // the buttons already exist before the labels and picture are drawn.
                DrawPicture();
            }
            catch (OutOfMemoryException e)
            {
                // Setup is run again once; a second OutOfMemoryException is passed on.
                if (bRetriedAfterOutOfMemory)
                {
                    throw;
                }
                // The flag is set before the retry, so a second OutOfMemoryException in the rerun
                // is rethrown by the branch above.
                bRetriedAfterOutOfMemory = true;

                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // The bitmap and the two navigation buttons are released before collecting so the
                // retry starts without them.
                if (MessageBitmap != null)
                {
                    MessageBitmap.Dispose();
                }
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                if (NextButton != null)
                {
                    NextButton.Dispose();
                }

                // Collect, then wait for finalizers, so objects freed by finalization are also
                // gone before setup runs again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                e.ToString();
                // The rerun repeats the whole switch and DrawPicture, creating a new calculator
                // and new buttons, while bLimitsConverted keeps the limits from being converted
                // again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box, bitmap, calculator and buttons, detaches the Pressed handlers,
        /// then closes the form. Every step is null-guarded, so the method also runs when setup
        /// stopped before some members were created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            
            // Detaching the handlers stops the buttons from calling back into this form once it is
            // closed.
            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= CalculatorButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }

            // CalculatorButton is disposed only at this point, after its handler has been
            // detached.
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            // The form itself is closed and disposed only after its controls and bitmap have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Controls settings
        /// <summary>
        /// Draws the step counter, the current machine's mode text and the instruction text onto
        /// Graphics_ZalriViaForm.
        /// </summary>
        private void LabelSettings()
        {
            // Starts empty, so a path without a step number, or a bucket that is not a tilt
            // bucket, draws an empty string.
            String temp = "";
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // The step text is only set on the wizard paths (1 and 4), and only for a tilt
                    // bucket, because only those paths hold a store with a bucket type.
                    if (newBucketWizard_TemporaryStore.BucketType == ZalriVia.TypeOfBucketEnum.tilt)
                    {
                        temp = "8/10";
                    }
                    break;
            }

            // X is the screen width minus the scaled sum of the label's side distance and width,
            // which right-aligns the counter; Y is the unscaled top distance.
            Graphics_ZalriViaForm.DrawString(temp,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // Every entry path draws the same mode text at the tracking-label position, offset by
            // the form's Location.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

            //Some kind of tell what to do label
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }
        #endregion

        #region Button settings
        /// <summary>
        /// Assigned in NavigationButtonSettings; which factory method builds them depends on the
        /// entry path, but the same Pressed handlers are attached on every path.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;

        /// <summary>
        /// Builds the calculator button on every path, then either wizard back and next buttons or
        /// cancel and save buttons, plus a details button.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle BackButtonPosition = new Rectangle(
                Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
                    - mainMenuForm.graphicParameters.MenuBackButtonHeight
                    - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                    mainMenuForm.graphicParameters.MenuBackButtonWidth,
                    mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle DetailsButtonPosition = new Rectangle(
                   BackButtonPosition.X + BackButtonPosition.Width +
                   mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                   BackButtonPosition.Y,
                    mainMenuForm.graphicParameters.SelectButtonWidth,
                    mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle CalculatorButtonPosition = new Rectangle(
                DetailsButtonPosition.X + DetailsButtonPosition.Width +
                mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                DetailsButtonPosition.Y,
                 mainMenuForm.graphicParameters.SelectButtonWidth,
                 mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle NextButtonPosition = new Rectangle(
                CalculatorButtonPosition.X + CalculatorButtonPosition.Width +
                mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                CalculatorButtonPosition.Y,
                 mainMenuForm.graphicParameters.SelectButtonWidth,
                 mainMenuForm.graphicParameters.SelectButtonHeight);

            #region Calculator button
            // The calculator button is created and wired the same way for every entry path.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += CalculatorButton_Pressed;
            #endregion


            // Paths 1 and 4 are steps of the new-bucket wizard and get wizard back and next
            // buttons; all other paths edit a single value and get cancel and save buttons
            // instead.
            switch (ClassCreatedBy)
            {
                #region Proper Constructor 1 (Default)
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;
                
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += DetailsButton_Pressed;
                    break;
                #endregion

                #region Not Proper Constructor 2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    // The cancel button is stored in BackButton and uses the same handler, so
                    // cancelling follows the Back routing for its path.
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    // The save button lives in NextButton, so saving runs the same validation and
                    // routing as Next.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += NextButton_Pressed;

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += DetailsButton_Pressed;

                    break;
                    #endregion
            }               
        }

        /// <summary>
        /// Opens the form the current path came from, without saving the calculator's text, then
        /// closes this form once the switch completes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                #region Defalut
                case enumClassCreatedBy.Constructor1_Default:
                    // The on-bucket calibration variant is chosen only when the static option is
                    // on and the current excavator's bucket sensor placement equals the on-bucket
                    // placement; otherwise the bucket-calibration variant is opened.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                        mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) ==
                        mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                    {
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false) { Visible = true }.Activate();

                    }
                    else
                    {
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false) { Visible = true }.Activate();
                    }
                    break;
                #endregion

                #region NewBucketWizard_Summary 2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    // Hands back the same store, so values typed on earlier steps survive; the
                    // text in this form's calculator is not written to it.
                    new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2) { Visible = true }.Activate();

                    break;
                #endregion

                #region NewBucketWizard_Summary Via DiggingWarningsForm 2
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm) { Visible = true }.Activate();
                    break;
                #endregion

                #region Enter Bucket Form - Constructor3_AccessedFromEnterBucketForm
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    // Both saved indices are passed back to EnterBucketForm with the owner and
                    // bucket names.
                    new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex) { Visible = true }.Activate();
                    break;
                #endregion         
               
                #region Accessed From Troubleshoot Wizard
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

                    // Unlike the wizard paths, this branch checks only the static option and not
                    // the excavator's sensor placement.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                    }
                    else
                    {
                        new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate(); 
                    }
 
                    break;
                #endregion

                #region Accessed From Digging Warnings Form Whole Bucket Missing
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                    {
                        // Same choice as the default path, but the digging window name and the
                        // extra flags are passed on so the calibration step returns toward the
                        // digging warnings.
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false) { Visible = true }.Activate();
                    }
                    else
                    {
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false) { Visible = true }.Activate();
                    }
                    break;
                #endregion

                #region Accessed From Digging Warnings Form Single Bucket Value Missing - Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    // The warnings form is built with a fresh result from
                    // CheckExcavatorSettingsOKBeforeDigging; any exception while showing it is
                    // swallowed so that DisposeAndClose below still runs.
                    DiggingWarningsForm DiggingWarningsFormTwoBackButton = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        DiggingWarningsFormTwoBackButton.Visible = true;
                        DiggingWarningsFormTwoBackButton.Activate();
                    }
                    catch { }
                    break;
                    #endregion                                   
            }            
            DisposeAndClose();
        }

        /// <summary>
        /// Rejects zero, range-checks the entry, checks tilt geometry on the enter-bucket path,
        /// then either opens the next form or asks for confirmation through ValueCorrectYesNoForm.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // A zero entry disables this form and opens ValueCanNotBeZeroForm with this form as
            // its parent; nothing is stored and no next form is built.
            if (calculator.EnteredNumberIsZero)
            {
                Enabled = false;
                new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();
                return;
            }

            // Within limits means |min| <= |value| <= |max|. With limits of 0 and 3, an entry of
            // -2.5 gives 2.5, which passes, while 4 or -4 fails.
            double dEnteredValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);
            bool bValueWithinLimits = Math.Abs(dEnteredValue) <= Math.Abs(dMaxValueBeforeWarning) &&
                                      Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredValue);

            if (bValueWithinLimits)
            {
                // Only the enter-bucket path reads the other bucket lengths and compares them with
                // the entry before storing.
                if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm)
                {
                    ZalriVia.TypeOfBucketEnum typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sBucketName);
                    float fLengthBucketTiltToBucketTip = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName);
                    float fLengthFront = mainMenuForm.ex.ReadBuFrontLength(sBucketName);

                    if (typeOfBucket == ZalriVia.TypeOfBucketEnum.tilt)
                    {
                        // The float front length is turned into text and parsed back, so it is
                        // compared as a double parsed through ZalriVia_ConvertClass.
                        double dLengthFront = ZalriVia_ConvertClass.ToDouble(fLengthFront.ToString());
                        double dLengthTiltToBolt = Math.Abs(ZalriVia_ConvertClass.ToDouble(dEnteredValue.ToString()));

                        // Passes when front <= bolt + |tip| and front + bolt > |tip|. With front
                        // 1.2, bolt 0.5 and tip 0.9: 1.2 <= 1.4 and 1.7 > 0.9, so it passes. With
                        // front 1.5, 1.5 <= 1.4 fails and the message is shown.
                        if (!(dLengthFront <= dLengthTiltToBolt + Math.Abs(fLengthBucketTiltToBucketTip) &&
                              dLengthFront + dLengthTiltToBolt > Math.Abs(fLengthBucketTiltToBucketTip)))
                        {
                            // The message lists the three lengths with three decimals and the
                            // short length unit so the user can see which combination failed.
                            MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm,
                                mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrongBucketTilt + "\n\n" +
                                mainMenuForm.allTextStrings.Bucket_LengthFront + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(fLengthFront.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                                mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(dEnteredValue.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                                mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(fLengthBucketTiltToBucketTip.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                MessageBoxDP.Buttons.OK);
                            // The dialog is modal, and the return leaves this form open with
                            // nothing stored and no next form built.
                            messageBox.ShowDialog();
                            return;
                        }
                    }
                }

                // Writes to mainMenuForm.ex only on paths 3, 5 and 6; this runs only for an
                // in-range value.
                StoreValuesToBeStored();
            }

            // The next form is built whether or not the value is within limits. Paths 1, 2, 22 and
            // 4 write the calculator text into the store here, even before an out-of-range
            // confirmation.
            switch (ClassCreatedBy)
            {
                #region TorlaLin.Forms.NewBucketWizard_LengthFront
                case enumClassCreatedBy.Constructor1_Default:
                    newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                    NextForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    break;
                #endregion

                #region NewBucketWizard_Summary 2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                    NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                    break;
                #endregion

                #region NewBucketWizard_Summary Via DiggingWarningsForm 2
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                    NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm);
                    break;
                #endregion

                #region Enter Bucket Form - Constructor3_AccessedFromEnterBucketForm
                // Nothing is written to a store here, because this path persisted the value
                // through StoreValuesToBeStored above.
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                       
                    NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);

                    break;
                #endregion

               
                #region Accessed From Troubleshoot Wizard
                // The same static option as in Back picks which troubleshoot form follows.
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                    }
                    else
                    {
                        NextForm = new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                    }
 
                    break;
                #endregion

                #region Accessed From Digging Warnings Form Whole Bucket Missing
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                    NextForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    break;
                #endregion

                #region Accessed From Digging Warnings Form Single Bucket Value Missing - Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // A new warnings form is built with a fresh check, so a value stored above is
                    // taken into account.
                    NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    break;
                    #endregion                                                        
            }

            // In range: the next form refreshes its values, is shown and activated, with any
            // exception swallowed, and this form is closed.
            if (bValueWithinLimits)
            {
                try
                {
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch { }

                DisposeAndClose();
                return;
            }

            // Out of range: the prepared form is kept hidden and this form stays open while the
            // user confirms.
            try
            {
                NextForm.Visible = false;
            }
            catch { }

            // The flag is true only when the entry exceeds the maximum. With a maximum of 3, an
            // entry of 4 gives true, while -4, which fails the range check on its absolute value,
            // gives false.
            new ValueCorrectYesNoForm(this, NextForm, (dMaxValueBeforeWarning < ZalriVia_ConvertClass.ToDouble(calculator.Text)) ? true : false, mainMenuForm) { Visible = true }.Activate();
        }

        /// <summary>
        /// Opens the details form with this form passed in; this form is not closed or disabled.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            new LengthTiltBucketBolt_DetailsForm(mainMenuForm, this) { Visible = true }.Activate();
        }
        #endregion

        #region Store values that should be stored
        /// <summary>
        /// Paths 3, 5 and 6 write the calculator text, converted to a float, to mainMenuForm.ex for
        /// the bucket. The wizard paths (1, 2, 22 and 4) write nothing here, because
        /// NextButton_Pressed keeps their value in the temporary store.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    break;
            }            
        }
        #endregion

        #region Draw Picture
        /// <summary>
        /// Loads a new bitmap on each call, draws the labels, then draws the picture onto the same
        /// graphics and refreshes the picture box so the result appears.
        /// </summary>
        private void DrawPicture()
        {
            MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.LengthBu_TiltAxis_BucketBoltCenterAxis_496x400();
            
            LabelSettings();

            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

        #region New Item

        /// <summary>
        /// Disposes the designer container when it is set and then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling, scrolling and a base client size of 638 by 455 inside a
        /// suspended layout. ResumeLayout(false) resumes without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "LengthBucketTiltToBucketBoltForm";
            Text = "LengthBucketTiltToBucketBoltForm";          
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// One value per constructor; each constructor assigns exactly one of these values before
        /// any setup runs.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default , //Constructor to be used the first time  LengthBucketTiltToBucketBoltForm is accessed and opened
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths, //This is used is another temporary class is wanted
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm, //Constructor to be used after  LengthBucketTiltToBucketBoltForm has been accessed and opened once before the
            Constructor3_AccessedFromEnterBucketForm, //This Constructor is used to be able to enter the "Enter Bucket Form" from
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing, //Consturctor to be used after  LengthBucketTiltToBucketBoltForm has been accessed and opened once before the
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, //Consturctor to be used after  LengthBucketTiltToBucketBoltForm has been accessed and opened once before the
            Constructor6_AccessedFromTroubleShootWizard,  //This constructor is used when entering from troubleshoot wizard      
        }
    }
}
