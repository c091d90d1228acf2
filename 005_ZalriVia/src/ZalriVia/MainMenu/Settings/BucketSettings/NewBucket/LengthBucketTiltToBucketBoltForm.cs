/*
 * Lets the user enter and check one bucket length value, LengthBucketTiltToBucketBolt, on a
 * calculator screen with a picture. The screen can be reached from seven entry points, and each
 * constructor records its entry point in ClassCreatedBy. Every constructor ends by calling
 * AddControlsAndCreateObjects. That method converts the warning limits to the current measuring
 * unit, builds the Calculator with a starting value taken from the wizard's temporary store or
 * from the stored bucket setting, creates the buttons, and draws the labels and picture. On Next,
 * the value is checked against the limits. A value inside them is stored, the form chosen by
 * ClassCreatedBy is opened and this form closes; a value outside them is sent with that next form
 * to a yes/no confirmation form, and a zero value is refused.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails;
using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.Sensor;
using CalriLio;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Uses mainMenuForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm from ZalriViaForm, and
    /// overrides its AddControlsAndCreateObjects, DisposeAndClose and StoreValuesToBeStored;
    /// NextForm.UpdateValues is also called through the ZalriViaForm type.
    /// </summary>
    internal class LengthBucketTiltToBucketBoltForm : ZalriViaForm
    {
        #region New Constructors/Methods/Items/Classes added 2006-09-26

        /// <summary>
        /// Created on every path in NavigationButtonSettings. Pressing it disables this form and
        /// hands the form and calculator to mainMenuForm.StartCentimterCalculator.
        /// </summary>
        PictureBoxButton CalculatorButton;
        /// <summary>
        /// On the Constructor1 and Constructor4 paths this comes from GetWizardBackButton, on all
        /// others from GetCancelButton; either way its handler is BackButton_Pressed.
        /// </summary>
        PictureBoxButton BackButton;
        /// <summary>
        /// Wizard Next button on the Constructor1 and Constructor4 paths, Save button on the
        /// others; both are wired to NextButton_Pressed, so they share the zero check, the range
        /// check and the storing.
        /// </summary>
        PictureBoxButton NextButton;
        /// <summary>
        /// Created the same way on every path; it opens LengthTiltBucketBolt_DetailsForm over this
        /// form.
        /// </summary>
        PictureBoxButton DetailsButton;

        /// <summary>
        /// The screen to go to after Next, chosen by ClassCreatedBy. In the accepted branch it is
        /// shown directly; in the warning branch it is built, kept hidden and handed to
        /// ValueCorrectYesNoForm.
        /// </summary>
        ZalriViaForm NextForm;

        /// <summary>
        /// Picture loaded in DrawPicture. It is disposed in DisposeAndClose and also before the
        /// out-of-memory retry, which loads it again.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Holds the entered value as text. NextButton_Pressed reads Text and EnteredNumberIsZero,
        /// StoreValuesToBeStored converts Text to a float, and the wizard paths copy Text into the
        /// temporary store.
        /// </summary>
        Calculator calculator;

        /// <summary>
        /// Excavator and bucket names. The wizard constructors copy them from
        /// newBucketWizard_TemporaryStore, and the others take them as parameters. sBucketName is
        /// the key for reading and writing the stored length through mainMenuForm.ex.
        /// </summary>
        string sExcavatorOwningBucket;
        string sBucketName;
        /// <summary>
        /// Set only by the digging-warnings constructors (Constructor22, Constructor4 and
        /// Constructor5) and passed on unchanged to the forms they open on Back and Next; it stays
        /// null on the other paths.
        /// </summary>
        string sDiggingWindowToEnter;

        // Object used in NewBucketWizards

        // to store variablds from NewBucketWizard
        NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;




        // Constructor[0]
        // Usage:
        // 1 Constructor used in NewBucketWizard
        internal LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            // Plain wizard step. The value lives in newBucketWizard_TemporaryStore, Back goes to
            // the bucket sensor calibration step, and Next goes on to
            // LengthBucketTiltToBucketTipForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            // InitializeComponent has to run before AddControlsAndCreateObjects, because that
            // method sizes the window, reads this.Location and draws on the form.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // Only the wizard constructors (Constructor1, 2, 22 and 4) set the temporary store. On
            // the Constructor3, 5 and 6 paths it stays null, so every use of it below sits in a
            // case those constructors never reach.
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            // Taken from the store so that the code after this can use sExcavatorOwningBucket and
            // sBucketName on every path, whether or not a store exists.
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            // Called last, because it switches on ClassCreatedBy and reads the fields set above.
            AddControlsAndCreateObjects();
        }

        // Constructor[1]
        // Usage:
        // Constructor used in NewBucketWizard when accessed from Summary of Lengths
        internal LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            // Opened from the lengths summary of the new-bucket wizard. Back and Save both return
            // to NewBucketWizard_Summary with the argument 2, and Save first copies the text into
            // the temporary store.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        // Constructor[2]
        // Usage:
        // Constructor used in NewBucketWizard when accessed from Summary of Lengths
        internal LengthBucketTiltToBucketBoltForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Same as Constructor2, but it also carries sDiggingWindowToEnter, which Back and Save
            // pass to the four-argument NewBucketWizard_Summary constructor.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // Kept so that the summary form opened on Back or Save can later lead back to the
            // digging window named here.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Set only by Constructor3 and handed back to EnterBucketForm on Back and Save.
        /// EnterBucketForm receives iSelectedIndexEnterBucketForm first and
        /// iAvailableBucketsListBoxSelectedIndex second, the reverse of this constructor's
        /// parameter order.
        /// </summary>
        int iAvailableBucketsListBoxSelectedIndex;
        int iSelectedIndexEnterBucketForm;

        // Constructor[3]
        // Used in EnterBucketForm
        internal LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            // Editing an existing bucket. The starting value is read from storage by sBucketName,
            // and Save writes it back through StoreValuesToBeStored before returning to
            // EnterBucketForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // No temporary store is set on this path; the two indexes and the names are all it
            // needs to rebuild EnterBucketForm.
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        

        // Constructor[4]
        // Used in DiggingWarningsForm
        internal LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            // Opened from DiggingWarningsForm when a whole bucket is missing. It follows the
            // wizard path (wizard buttons, temporary store, next step
            // LengthBucketTiltToBucketTipForm) while carrying sDiggingWindowToEnter along.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        

        // Constructor[5]
        // Used in DiggingWarningsForm
        internal LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
        {
            // Opened from DiggingWarningsForm when only this value is missing. There is no
            // temporary store, so Save writes the value to storage, and both Back and Save reopen
            // DiggingWarningsForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Set only by Constructor6 and passed to the troubleshoot form opened on Back or Save.
        /// </summary>
        int iSelectedIndexFromTroubleShoot;

        // Constructor[6]
        // Used in TroubleShootWizard
        internal LengthBucketTiltToBucketBoltForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            // Opened from the troubleshoot wizard. It starts from the stored value, writes it on
            // Save, and returns to one of two troubleshoot forms depending on
            // MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket.
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;

            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;

            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Records which constructor built the form; every switch below branches on it. The
        /// implicit values run from 0 to 6 in declaration order, so Constructor22 is 2 and
        /// Constructor3 is 3.
        /// </summary>
        private enum enumClassCreatedBy : int
        {
            Constructor1_Default = 0,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_AccessedFromTroubleShootWizard,
        }
        /// <summary>
        /// Assigned as the first statement of each constructor and never changed afterwards.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Upper warning limit, given before unit conversion. Next asks for confirmation when the
        /// absolute entered value is above the converted limit.
        /// </summary>
        private double dMaxValueBeforeWarning = 3;
        /// <summary>
        /// Lower warning limit, starting at 0 before conversion. An entry whose absolute value is
        /// below the converted limit also goes to the confirmation form.
        /// </summary>
        private double dMinValueBeforeWarning;
        /// <summary>
        /// Makes the limits convert only once. AddControlsAndCreateObjects can run a second time
        /// after an out-of-memory error, and without this guard the already converted values would
        /// pass through Return_Right_MeasUnit again.
        /// </summary>
        private bool bLimitsConverted;
        /// <summary>
        /// Allows exactly one retry. A second OutOfMemoryException during setup is rethrown.
        /// </summary>
        private bool bRetriedAfterOutOfMemory;


        /// <summary>
        /// Builds everything the screen needs for the current ClassCreatedBy. It converts the
        /// limits, creates the calculator with its starting text, applies the standard window
        /// settings, creates the buttons, and then draws the labels and picture through
        /// DrawPicture.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Metric/Imperial
                if (!bLimitsConverted)
                {
                    // Return_Right_MeasUnit takes a float, so each double limit is narrowed first,
                    // and the result is stored back as a double.
                    dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                    dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
                    bLimitsConverted = true;
                }
                #endregion

                // In every case the calculator is created, its starting text is set,
                // SetStandardWindowSettings is applied and the buttons are created; only the
                // source of the starting text differs.
                switch (ClassCreatedBy)
                {
                    #region Constructor1_Default
                    case enumClassCreatedBy.Constructor1_Default:

                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Wizard paths restore whatever the temporary store already holds. Coming
                        // back to this step or arriving from the summary therefore shows the
                        // earlier entry, and the store's value is shown unchanged if it is empty.
                        calculator.Text = this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt;


                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion
                    #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:

                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt;


                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion
                    #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:

                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt;


                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion
                    #region Constructor3_AccessedFromEnterBucketForm
                    // This case has no body and falls through into the Constructor6 case, so both
                    // paths load the starting value from storage.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    #endregion
                    #region Constructor6_AccessedFromTroubleShootWizard
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:

                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        
                        // When the read returns -10000, the field is left empty instead of showing
                        // that number. Otherwise the value is read a second time and shown as
                        // text.
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBucketName) != (float)-10000)
                        {
                            calculator.Text = (mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sBucketName)).ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion
                    #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:

                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt;


                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion
                    #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        // No starting text is assigned on this path; the calculator shows whatever
                        // it holds after construction.
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);


                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                        NavigationButtonSettings();

                        break;
                    #endregion

                }

                // Runs after the switch on every path, so the labels and picture are drawn once
                // the window settings and buttons are in place.
                DrawPicture();

            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // On out-of-memory, the picture bitmap and the navigation buttons are released, a
                // collection is forced, and setup is run again from the start, once.
                if (bRetriedAfterOutOfMemory)
                {
                    // A plain throw rethrows the second OutOfMemoryException with its original
                    // stack.
                    throw;
                }
                bRetriedAfterOutOfMemory = true;

                // Both messages block until dismissed. The second one shows
                // GC.GetTotalMemory(false), the current heap estimate without forcing a collection
                // first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // The bitmap and the Back and Next buttons are released before the retry creates
                // them again.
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

                // WaitForPendingFinalizers lets the finalizers of the released objects run before
                // the retry starts allocating again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();

                // Non-GC workaround
                // - attempt to do some garbage collecting
                // - recreate anything which remains

                AddControlsAndCreateObjects();
            }
        }



        /// <summary>
        /// Releases the picture box, bitmap, calculator and buttons, removes the Pressed handlers,
        /// and then passes the form to UseFulDisposeMethods.CloseAndDispose. Every step is
        /// null-checked, so it can run whichever buttons were created. BackButton_Pressed and the
        /// accepted branch of NextButton_Pressed call it as their last step.
        /// </summary>
        internal override void DisposeAndClose()
        {

            #region Dispose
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
            // In C#, removing a delegate that is not in an event's list has no effect, so handlers
            // removed more than once below cause no error.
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
                // A new EventHandler over the same instance method compares equal to the one that
                // was added, so this removal detaches it.
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            #region Dispose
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
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            // The Calculator button is disposed only in this second block; the first block only
            // removed its handler.
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            // dispose PictureBox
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
            #endregion
            #endregion

            // Stays last, so that everything this form owns has been released before the form
            // itself is handed to CloseAndDispose.
            UseFulDisposeMethods.CloseAndDispose(this);
        }




        /// <summary>
        /// Disables this form before handing it and calculator to StartCentimterCalculator; nothing
        /// in this file enables it again.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// Draws three strings onto Graphics_ZalriViaForm: the text held in sUnit, the current
        /// machine mode, and the instruction text. DrawPicture calls it after loading the bitmap
        /// and before drawing the bitmap.
        /// </summary>
        private void LabelSettings()
        {
            // Empty by default, so on every path except Constructor1 and Constructor4 with a tilt
            // bucket, the first DrawString draws nothing visible.
            string sUnit = "";
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    #region Constructor1_Default || Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                    // Only Constructor1 and Constructor4 reach here, and both set
                    // newBucketWizard_TemporaryStore, so BucketType is read only when the store
                    // exists.
                    TypeOfBucketEnum bucket = newBucketWizard_TemporaryStore.BucketType;
                    if (bucket == TypeOfBucketEnum.tilt)
                    {
                        sUnit = "8/10";
                    }

                    break;
                    #endregion
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    break;
            }

            // X is the screen width minus the scaled sum of
            // WizardWindowNumberLabelDistanceFromSide and WizardWindowNumberLabelWidth; for
            // example, with an 800-pixel screen and a scaled sum of 100, the text starts at x =
            // 700. Y is used unscaled.
            Graphics_ZalriViaForm.DrawString(sUnit, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // Positioned at the form's Location plus the tracking-label offsets, which are not
            // scaled; only the font passes through AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);



            // The text wraps inside a rectangle whose top is the tracking label's distance from
            // the top, plus its height, plus the gap below it. The whole rectangle, size included,
            // is then scaled by AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Creates the Calculator button on every path, then chooses the other buttons by path:
        /// wizard Back and Next for Constructor1 and Constructor4, Cancel and Save for the others,
        /// and Details everywhere. Each button gets its Pressed handler.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle rectangleBackButton, rectangleNextButton, rectangleDetailsButton, rectangleCalculatorButton;

            int iLocationX = this.Location.X;

            rectangleBackButton = new Rectangle(iLocationX + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight
                                                - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            rectangleNextButton = new Rectangle(rectangleBackButton.X + rectangleBackButton.Width
                + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangleBackButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            rectangleDetailsButton = new Rectangle(rectangleNextButton.X + rectangleNextButton.Width
                + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangleNextButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            rectangleCalculatorButton = new Rectangle(rectangleDetailsButton.X + rectangleDetailsButton.Width
                + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangleDetailsButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // Created before the switch, so every path has a Calculator button wired to
            // CalculatorButton_Pressed.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            switch (ClassCreatedBy)
            {
                #region Constructor1_Default || Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    #region Setup Buttons
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += DetailsButton_Pressed;

                    #endregion
                    break;
                #endregion
                #region Everything else
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    #region Setup Buttons
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    // The Calculator variant of the Save button still routes to
                    // NextButton_Pressed, so Save runs the same zero and range checks as the
                    // wizard Next button.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    #endregion
                    break;
                    #endregion
            }
        }


        /// <summary>
        /// Opens the screen that comes before this one on the current path, then closes this form.
        /// Nothing entered is stored or copied to the temporary store on Back.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                #region Constructor1_Default
                case enumClassCreatedBy.Constructor1_Default:
                    #region Constructor1_Default

                    // The calibration step for a sensor directly on the bucket is chosen only when
                    // the static option is on and the current excavator's stored placement equals
                    // BucketSensorPlacementDirectlyOnBucket. Otherwise the regular bucket
                    // calibration step opens with the same temporary store.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket
                    && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                    new NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false);
                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                    }
                    else
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                    new NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false);
                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                    }

                    break;
                    #endregion
                #endregion
                #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths

                    // Uses the same argument 2 that Save passes when it returns to the summary.
                    NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(mainMenuForm, this.newBucketWizard_TemporaryStore, 2);
                    newBucketWizard_Summary.Visible = true;
                    newBucketWizard_Summary.Activate();

                    break;
                    #endregion
                #endregion
                #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm

                    NewBucketWizard_Summary newBucketWizard_Summary_ = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 2, mainMenuForm);
                    newBucketWizard_Summary_.Visible = true;
                    newBucketWizard_Summary_.Activate();


                    break;
                    #endregion
                #endregion
                #region Constructor3_AccessedFromEnterBucketForm
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    #region Constructor3_AccessedFromEnterBucketForm

                    // Rebuilds EnterBucketForm from the names and list positions this form was
                    // given in Constructor3.
                    EnterBucketForm enterBucketForm = new EnterBucketForm(mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex);
                    enterBucketForm.Visible = true;
                    enterBucketForm.Activate();
                    
                    break;
                    #endregion
                #endregion
                #region Constructor6_AccessedFromTroubleShootWizard
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    #region Constructor6_AccessedFromTroubleShootWizard

                    // Unlike the wizard paths, only the static option is checked here; the stored
                    // sensor placement is not read.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket showWhereToGoWhenDirectlyOnBucket
                            = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                        showWhereToGoWhenDirectlyOnBucket.Visible = true;
                        showWhereToGoWhenDirectlyOnBucket.Activate();
                    }
                    else
                    {
                        SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTestTwoForm
                            = new SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot);

                        wrongMeasurementBucketTestTwoForm.Visible = true;
                        wrongMeasurementBucketTestTwoForm.Activate();
                    }
                    #endregion
                    break;
                #endregion
                #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing

                    // Same choice as in the Constructor1 case, but the calibration form also
                    // receives sDiggingWindowToEnter and a trailing false.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket
                    && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                    new NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter, false);
                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                    }
                    else
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                    new NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter, false);
                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                    }
                    #endregion
                    break;
                #endregion
                #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing

                    // Builds DiggingWarningsForm from a fresh
                    // CheckExcavatorSettingsOKBeforeDigging result, so the warnings reflect the
                    // settings as they are stored now.
                    MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), this.sDiggingWindowToEnter);
                    // Exceptions while showing the warnings form are caught and ignored, and this
                    // form still closes below.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch
                    {
                    }
                    #endregion
                    break;
                #endregion
            }

            // Placed after the switch, so Back closes this form on every path, including any
            // ClassCreatedBy value the switch does not match.
            this.DisposeAndClose();
        }

        /// <summary>
        /// Checks for zero first and then checks the range. An accepted value is stored, NextForm
        /// is shown and this form closes; a value out of range leads to the confirmation form with
        /// this form still open; zero opens ValueCanNotBeZeroForm.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // A zero entry never reaches storage or the temporary store; the else branch below
            // handles it.
            if (calculator.EnteredNumberIsZero == false)
            {
                // The double is used only for the range check. What gets stored is calculator.Text
                // itself, or its ToSingle conversion in StoreValuesToBeStored.
                double dEnteredValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                // Both comparisons use absolute values, so the sign of the entry does not affect
                // acceptance. For example, if the converted limits are 3 and 0, an entry of 2.5 is
                // accepted here, while 4 or -4 goes to the confirmation branch.
                if (Math.Abs(dEnteredValue) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredValue))
                {
                    #region ValueIsOkNoTTBWarning
                    // Writes to storage on the Constructor3, 5 and 6 paths before NextForm is
                    // built; the wizard cases below copy the text into the temporary store
                    // instead.
                    StoreValuesToBeStored();

                    switch (ClassCreatedBy)
                    {
                        #region Constructor1_Default
                        case enumClassCreatedBy.Constructor1_Default:
                            #region Constructor1_Default
                            // The text is copied into the store before the next step is built, so
                            // the next step receives a store that already holds this entry.
                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, this.newBucketWizard_TemporaryStore);
                            break;
                            #endregion
                        #endregion
                        #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                            #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new NewBucketWizard_Summary(mainMenuForm, this.newBucketWizard_TemporaryStore, 2);
                            break;
                            #endregion
                        #endregion
                        #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                        case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                            #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 2, mainMenuForm);
                            break;
                            #endregion
                        #endregion
                        #region Constructor3_AccessedFromEnterBucketForm
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                            #region Constructor3_AccessedFromEnterBucketForm
                            // Nothing is copied here, because StoreValuesToBeStored has already
                            // written the value for this path.
                            this.NextForm = new EnterBucketForm(mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex);
                            break;
                            #endregion
                        #endregion
                        #region Constructor6_AccessedFromTroubleShootWizard
                        case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                            #region Constructor6_AccessedFromTroubleShootWizard

                            // The same choice Back makes on this path, so Back and Save lead to
                            // the same troubleshoot form.
                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                            {
                                this.NextForm = new SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            }
                            else
                            {
                                this.NextForm = new SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            }
                            break;
                            #endregion
                        #endregion
                        #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                            #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing

                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            // Passes false and sDiggingWindowToEnter to select the
                            // digging-warnings overload of the next step.
                            this.NextForm = new Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, this.newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);


                            break;
                            #endregion
                        #endregion
                        #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                            //// close this form and send back DiggingWarningsForm


                            this.NextForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), this.sDiggingWindowToEnter);

                            break;
                        #endregion
                        #endregion
                    }

                    // UpdateValues runs before the next form is shown. Any exception from these
                    // three calls is swallowed, and this form closes regardless.
                    try
                    {
                        NextForm.UpdateValues();
                        NextForm.Visible = true;
                        NextForm.Activate();
                    }
                    catch
                    {
                    }

                    this.DisposeAndClose(); 
                    #endregion
                }
                else
                {
                    #region ValueNotOkShowTTBWarning
                    // Builds the same NextForm as the accepted branch and still copies the text
                    // into the temporary store on wizard paths. It calls neither
                    // StoreValuesToBeStored nor DisposeAndClose, so this form stays open behind
                    // the confirmation form.
                    switch (ClassCreatedBy)
                    {
                        #region Constructor1_Default
                        case enumClassCreatedBy.Constructor1_Default:
                            #region Constructor1_Default
                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, this.newBucketWizard_TemporaryStore);
                            break;
                            #endregion
                        #endregion
                        #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                            #region Constructor2_AccessedFromNewBucketWizard_SummaryLengths
                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new NewBucketWizard_Summary(mainMenuForm, this.newBucketWizard_TemporaryStore, 2);
                            break;
                            #endregion
                        #endregion
                        #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                        case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                            #region Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm
                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 2, mainMenuForm);

                            break;
                            #endregion
                        #endregion
                        #region Constructor3_AccessedFromEnterBucketForm
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                            #region Constructor3_AccessedFromEnterBucketForm
                            this.NextForm = new EnterBucketForm(mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex);
                            break;
                            #endregion
                        #endregion
                        #region Constructor6_AccessedFromTroubleShootWizard
                        case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                            #region Constructor6_AccessedFromTroubleShootWizard

                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                            {
                                this.NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            }
                            else
                            {
                                this.NextForm = new SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            }
                            break;
                            #endregion
                        #endregion
                        #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                            #region Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing

                            this.newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = calculator.Text;
                            this.NextForm = new Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, this.newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);


                            break;
                            #endregion
                        #endregion
                        #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
                            //// close this form and send back DiggingWarningsForm


                            this.NextForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), this.sDiggingWindowToEnter);

                            break;
                        #endregion
                        #endregion
                    }

                    

                    try
                    {
                        // The next form stays hidden until the confirmation form acts on it;
                        // exceptions from hiding it are ignored.
                        NextForm.Visible = false;
                    }
                    catch
                    {
                    }

                    // Receives both this form and the hidden next form. The third argument is true
                    // when the entry is above the upper limit, for example 4 against a limit of 3.
                    ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, this.NextForm, dEnteredValue > dMaxValueBeforeWarning, mainMenuForm);
                    valueCorrectYesNoForm.Visible = true;
                    valueCorrectYesNoForm.Activate();

                    #endregion
                }
            }
            else
            {
                // The form is disabled while ValueCanNotBeZeroForm is shown, and that form
                // receives this form.
                this.Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;
                valueCanNotBeZeroForm.Activate();
            }
        }

        /// <summary>
        /// Opens the details form over this one without disabling, storing or closing anything.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            LengthTiltBucketBolt_DetailsForm lengthTiltBucketBolt_DetailsForm = new LengthTiltBucketBolt_DetailsForm(mainMenuForm, this);
            lengthTiltBucketBolt_DetailsForm.Visible = true;
            lengthTiltBucketBolt_DetailsForm.Activate();
        }

        /// <summary>
        /// Writes the value to storage only on the paths without a temporary store (Constructor3,
        /// Constructor6 and Constructor5). On every other path it does nothing, because those paths
        /// keep the text in newBucketWizard_TemporaryStore.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    // The calculator text is converted with ZalriVia_ConvertClass.ToSingle and
                    // written under sBucketName through mainMenuForm.ex.
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
            }
        }

        /// <summary>
        /// Loads the bitmap, draws the labels, then draws the bitmap onto Graphics_ZalriViaForm
        /// through DrawCalculatorPicture. It is called once per run of AddControlsAndCreateObjects.
        /// </summary>
        private void DrawPicture()
        {
            // A new bitmap is loaded on each call; DisposeAndClose and the out-of-memory handler
            // are the places that release it.
            MessageBitmap = PNGImageNamed.LengthBu_TiltAxis_BucketBoltCenterAxis_496x400();
                        
            LabelSettings();

            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Refresh repaints the picture box so that the labels and bitmap just drawn become
            // visible.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases components only when called with disposing true and components is set; the
            // base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LengthBucketTiltToBucketBoltForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LengthBucketTiltToBucketBoltForm";
            this.Text = "LengthBucketTiltToBucketBoltForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
