/*
 * Lets the user enter, through an on-screen calculator, the length from a tilt bucket's tilt axis
 * to the bucket tip, and routes them on from there. One of seven constructors records where the
 * form was opened from in ClassCreatedBy and then calls AddControlsAndCreateObjects. That value
 * decides where the starting value comes from, which buttons appear, what counts as a plausible
 * length, whether the value is written to the bucket settings, and which form opens on Back or
 * Next. Next checks the value for zero, checks it against the other bucket lengths and then
 * against a warning range. Within range the value is saved and the next form opens; outside it, a
 * yes/no confirmation opens first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia.Presentation.Components;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms
{
    public class LengthBucketTiltToBucketTipForm:ZalriViaForm
    {
        /// <summary>
        /// Each constructor sets exactly one of these values. Every later switch in the class
        /// branches on it to choose the calculator's starting text, the button set, the
        /// plausibility check, whether anything is written through mainMenuForm.ex, and the next or
        /// previous form. All eight values have their own case in AddControlsAndCreateObjects, so
        /// the calculator is created whatever the origin.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_AccessedFromTroubleShootWizard,
            AdjustableBucketSettingsForm,
        }

        /// <summary>
        /// Created in NavigationButtonSettings for every origin. Pressing it disables this form and
        /// hands the form and the calculator to the main menu's centimetre calculator.
        /// </summary>
        PictureBoxButton CalculatorButton;
        /// <summary>
        /// The form to show after a valid Next. It is built in StoreMethod on both the in-range and
        /// the confirmation branch.
        /// </summary>
        ZalriViaForm NextForm;
        /// <summary>
        /// Left at the default 0, then passed through the measuring-unit conversion in
        /// AddControlsAndCreateObjects. StoreMethod compares absolute values against it, so it acts
        /// as the lower edge of the no-warning band.
        /// </summary>
        double dMinValueBeforeWarning;
        /// <summary>
        /// The upper edge of the no-warning band. It starts at 3 and is replaced by its converted
        /// value in AddControlsAndCreateObjects before any comparison uses it.
        /// </summary>
        double dMaxValueBeforeWarning = 3;
        /// <summary>
        /// Picture drawn beside the calculator. It starts as the plus-profile image and is swapped
        /// to the minus or plus image by the calculator's sign events; DisposeAndClose releases it.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// Together with sBucketName, this is filled either from the wizard store or from
        /// constructor arguments. It is passed back to EnterBucketForm when the form was opened
        /// from there.
        /// </summary>
        string sExcavatorOwningBucket;
        /// <summary>
        /// Key for every ReadX/WriteX call through mainMenuForm.ex. Origins that persist the value
        /// write it under this name.
        /// </summary>
        string sBucketName;
        /// <summary>
        /// Passed unchanged to the troubleshooting follow-up forms; it is only set by the
        /// troubleshooting constructor.
        /// </summary>
        int iSelectedIndexFromTroubleShoot;
        /// <summary>
        /// Holds the in-progress bucket for the wizard origins (1, 2, 22 and 4). Those origins read
        /// the starting text from it and write the entered text back to it instead of to the bucket
        /// settings. The constructors that take no store leave it null, and only the wizard
        /// branches dereference it.
        /// </summary>
        NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Set as the first statement of every constructor, before AddControlsAndCreateObjects
        /// reads it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;
        Calculator calculator;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;
        /// <summary>
        /// Name of the digging window to return to, carried through the digging-warnings paths (22,
        /// 4 and 5) into the forms opened next.
        /// </summary>
        string sDiggingWindowToEnter;
        /// <summary>
        /// Together with iSelectedIndexEnterBucketForm, this restores EnterBucketForm's list
        /// selections when returning to it. The adjustable-settings constructor sets both to 0.
        /// </summary>
        int iAvailableBucketsListBoxSelectedIndex;
        int iSelectedIndexEnterBucketForm;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disabling this form keeps its buttons from reacting while the centimetre calculator is
        /// in use. Re-enabling is left to the code that the calculator hands control back to.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// Plain new-bucket wizard step, origin 1. The bucket and excavator names come from the
        /// wizard store, so that store must not be null. mainMenuForm must be assigned before
        /// AddControlsAndCreateObjects, which dereferences it straight away.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reached from the wizard summary of lengths, origin 2. The bool only makes this signature
        /// differ from the first constructor, and its value is never read.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Summary-of-lengths entry that was itself reached from the digging warnings, origin 22.
        /// It also keeps the digging window name so Back and Next can return to the summary with
        /// it.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Editing an existing bucket from EnterBucketForm, origin 3. No wizard store is given, so
        /// the starting value is read from the bucket settings by name. The two indexes are kept
        /// only to reopen EnterBucketForm with the same selections.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Opened from the adjustable bucket settings. It behaves like the EnterBucketForm case,
        /// except that both list indexes are fixed at 0 and Back and Next return to
        /// AdjustAbleButtonSettingsForm.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.AdjustableBucketSettingsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = 0;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = 0;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard step used when the digging warnings reported the whole bucket as missing, origin
        /// 4. It uses the wizard store like origin 1 and also keeps the digging window name. The
        /// bool is again only a signature separator.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Digging warnings reported only this one value as missing, origin 5. The calculator
        /// starts with no preset text, and a saved value is written straight to the bucket
        /// settings.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Troubleshooting wizard entry, origin 6. The selected index is handed back to whichever
        /// troubleshooting form opens next.
        /// </summary>
        public LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            ClassCreatedBy = LengthBucketTiltToBucketTipForm.enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds everything that depends on the origin. It loads the plus-profile bitmap and
        /// converts the warning limits to the current unit. It then creates the calculator with the
        /// origin's starting text and, through NavigationButtonSettings, the buttons. Finally it
        /// subscribes to the sign events and paints the labels and the picture. It is the last call
        /// in every constructor, so all context fields are already set when it runs.
        /// </summary>
        public override void  AddControlsAndCreateObjects()
        {
            try
            {
                MessageBitmap = ImageFileRetriever.Length_TiltAxis_BucketTip_Profile_Pluss_384x400();
                // The limits are converted here rather than where they are declared because the
                // conversion needs mainMenuForm. The float casts mean the converted values carry
                // float precision.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
                switch (ClassCreatedBy)
                {
                    // Wizard origins 1, 2, 22 and 4 all preload whatever text the wizard store
                    // already holds for this length. That way, a user who goes back and forth
                    // between wizard steps sees their earlier entry again.
                    case enumClassCreatedBy.Constructor1_Default:
                        // The same Calculator arguments are used for every origin. Only the text
                        // source differs between cases.
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    // Existing-bucket origins read the stored length. A read result of -10000
                    // leaves the box empty instead of showing that number; any other result is
                    // shown with its default ToString formatting.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName) != -10000)
                        {
                            calculator.Text = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName).ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName) != -10000)
                        {
                            calculator.Text = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName).ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    // Origin 5 exists because this value is missing, so the calculator is left
                    // with no preset text.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        calculator = new Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName) != -10000)
                        {
                            calculator.Text = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName).ToString();
                        }
                        else
                        {
                            calculator.Text = "";
                        }
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    default:
                        break;
                }
                // Subscribing after the switch works because every enum value creates a calculator
                // above. DisposeAndClose removes these same two handlers.
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                // Draws the labels once here; DrawPicture on the next line calls LabelSettings
                // again before drawing the bitmap.
                LabelSettings();

                DrawPicture();
            }
            catch (OutOfMemoryException e)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null){BackButton.Dispose();}
                if (NextButton != null) { NextButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Switches the illustration to the minus-profile image when the calculator's sign is
        /// toggled to minus, then repaints labels and picture together.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            MessageBitmap = ImageFileRetriever.Length_TiltAxis_BucketTip_Profile_Minus_384x400();
            DrawPicture();
        }

        /// <summary>
        /// Mirror of the minus handler: restores the plus-profile image and repaints.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            MessageBitmap = ImageFileRetriever.Length_TiltAxis_BucketTip_Profile_Pluss_384x400();
            DrawPicture();
        }

        /// <summary>
        /// Tears the form down. It releases the bitmap, picture box, calculator and buttons and
        /// detaches every handler this class attached. Each step is null-checked, so it can run
        /// whichever buttons exist. The form itself is closed last through
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            if (calculator != null) { calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed); }
            if (calculator != null) { calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Paints three pieces of text onto the form's drawing surface. The first is a step counter
        /// at the top right, the second is the current machine mode at the top left, and the third
        /// is the instruction text below that.
        /// </summary>
        private void LabelSettings()
        {
            // Stays empty unless the branch below sets the counter. An empty string is still
            // drawn, so the call below runs on every path.
            string sTestString = "";
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // The "9/10" step counter appears only in the two wizard flows and only for a
                    // tilt bucket. Every other origin gets the empty string.
                    if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt) { sTestString = "9/10"; }
                    break;
                default:
                    break;
            }
            // The x position is the screen width minus the screen-adjusted sum of the label's side
            // distance and its width. The label's left edge therefore sits one label width plus
            // margin in from the right side of the screen. The y position uses the
            // distance-from-top value without screen adjustment.
            Graphics_ZalriViaForm.DrawString(sTestString, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // Every origin draws the same machine-mode string at the same place, offset from the
            // form's Location.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                default:
                    break;
            }
            // The instruction rectangle starts below the tracking label. Its top is the tracking
            // label height plus its top distance plus the gap between the two labels. The
            // rectangle is screen-adjusted as a whole, so text that is too long wraps within
            // NextToCalculatorLabelWidth.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Creates the calculator button, then picks the navigation set by origin. The two plain
        /// wizard flows get wizard Back and Next buttons. Every other origin gets Cancel and Save,
        /// stored in the same BackButton and NextButton fields and wired to the same handlers, so
        /// the handlers alone decide what Back and Next do.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle LeftButtonRectangle = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                               this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                               mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle MiddleButtonRectangle = new Rectangle(LeftButtonRectangle.X + LeftButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                               LeftButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle RightButtonRectangle = new Rectangle(MiddleButtonRectangle.X + MiddleButtonRectangle.Width +
                                  mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                  MiddleButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
                                  mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle ExtraButtonRectangle = new Rectangle(RightButtonRectangle.X + RightButtonRectangle.Width +
                                        mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                        RightButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
                                        mainMenuForm.graphicParameters.SelectButtonHeight);


            // Created for every origin, so CalculatorButton is set whenever this method has run.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // In the wizard flows Back steps to the previous length entry rather than
                    // cancelling. The Next button here is the calculator-styled wizard button.
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    // Outside the plain wizard the left button is Cancel and the right one is Save
                    // (calculator style). The Details button is the same in every set.
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Leaves without saving anything from the calculator; the entered text is neither
        /// persisted nor copied into the wizard store. The previous form is opened and activated
        /// first, and this form is disposed after the switch.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Wizard origin 1 goes back one step, to the tilt-axis-to-bolt length, with
                    // the same wizard store.
                    new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    // Both summary origins return to page 2 of the summary. Origin 22 also passes
                    // the digging window name on.
                    new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    // The static flag on MainMenuForm chooses between the two troubleshooting
                    // forms. StoreMethod uses the same choice, so Back and Next land on the same
                    // form.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                    }
                    else
                    {
                        new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // The digging-warnings variant of the previous wizard step. It is given the
                    // same store and the digging window name so that flow continues.
                    new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // A fresh settings check is run so the warnings form reflects the current
                    // state of the settings.
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch//Fails in simulation mode.
                    {
                    }
                    break;
                default:
                    break;
            }
            // Runs for every origin, including the default branch, so this form is always disposed
            // after Back.
            DisposeAndClose();
        }

        /// <summary>
        /// Rejects zero first. It then checks the value against the bucket's front length and its
        /// tilt-to-bolt length, and only passes a consistent value to StoreMethod for the
        /// warning-range check. Wizard origins read the other two lengths from the wizard store;
        /// the other origins read them from the bucket settings.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (!(calculator.EnteredNumberIsZero))
            {
                // The text is parsed once here. The same number is then used for the consistency
                // check, the warning range and the confirmation form.
                double dValueFromCalculator = calculator.Text.ToDouble();
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        // The front length must be shorter than the sum of |bolt length| and |tip
                        // length|, and |tip length| must be shorter than front plus |bolt|. For
                        // example, front 1.5, bolt 0.4, tip 1.3 gives 1.5 < 1.7 and 1.9 > 1.3, so
                        // it passes. A tip of 1.0 gives 1.5 < 1.4, which is false.
                        if (newBucketWizard_TemporaryStore.LengthFront.ToDouble() < Math.Abs(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt.ToDouble()) + Math.Abs(dValueFromCalculator) &&
                            newBucketWizard_TemporaryStore.LengthFront.ToDouble() + Math.Abs(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt.ToDouble()) > Math.Abs(dValueFromCalculator))
                        {
                            StoreMethod(dValueFromCalculator);
                        }
                        else
                        {
                            // The rejected text is still copied into the wizard store before the
                            // error form opens. The error form receives this form and that store.
                            newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                            VauleMustBeWrongForm valueMustBeWrongForm = new VauleMustBeWrongForm(this, mainMenuForm, newBucketWizard_TemporaryStore);
                            valueMustBeWrongForm.Visible = true;
                            valueMustBeWrongForm.Activate();
                        }
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        ///Prepare for testing if length between bucket tilt axis and bucket bolt is alright
                        ZalriVia.TypeOfBucketEnum typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(this.sBucketName);
                        float fLengthFront = mainMenuForm.ex.ReadBuFrontLength(this.sBucketName);
                        float fLengthBucketTiltToBucketBolt = mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(this.sBucketName);
                        // Only tilt buckets get the consistency check here; any other bucket type
                        // goes straight to StoreMethod.
                        if (typeOfBucket == ZalriVia.TypeOfBucketEnum.tilt)
                        {
                            // Same two conditions as the wizard branch, except the first uses <=,
                            // so a front length exactly equal to |bolt| + |tip| passes here. The
                            // float readings are compared after a round trip through their string
                            // form.
                            if (fLengthFront.ToString().ToDouble() <= Math.Abs(fLengthBucketTiltToBucketBolt.ToString().ToDouble()) + Math.Abs(dValueFromCalculator) &&
                                fLengthFront.ToString().ToDouble() + Math.Abs(fLengthBucketTiltToBucketBolt.ToString().ToDouble()) > Math.Abs(dValueFromCalculator))
                            {
                                StoreMethod(dValueFromCalculator);
                            }
                            else
                            {
                                // Shows the message together with all three lengths, each
                                // formatted to three decimals and followed by the unit suffix, so
                                // the user can see which combination failed. ShowDialog blocks
                                // until OK is pressed, and the form stays open for another entry.
                                MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrongBucketTilt + "\n\n" +
                                    mainMenuForm.allTextStrings.Bucket_LengthFront + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(fLengthFront.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                                    mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(fLengthBucketTiltToBucketBolt.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                                    mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength + " = " + UsefulStringMethods.ReturnStringWithThreeDecimals(dValueFromCalculator.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit,
                                    MessageBoxDP.Buttons.OK);
                                messageBox.ShowDialog();
                            }
                        }
                        else { StoreMethod(dValueFromCalculator); }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The form is disabled while the zero-value notice is shown, and the notice
                // receives this form as its owner.
                Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;
                valueCanNotBeZeroForm.Activate();
            }
        }

        /// <summary>
        /// Applies the warning band to a value that has already passed the consistency check.
        /// Inside the band it persists the value where the origin requires, opens the next form and
        /// closes this one. Outside the band it prepares the same next form hidden and asks the
        /// user to confirm first.
        /// </summary>
        private void StoreMethod(double dValueFromCalculator)
        {
            // Both sides compare absolute values, so the sign does not matter. If conversion
            // leaves the limits at 0 and 3, then entering -2.5 gives 0 <= 2.5 <= 3, which is
            // inside the band, while entering 3.2 is outside it.
            if (Math.Abs(dValueFromCalculator) <= Math.Abs(dMaxValueBeforeWarning) &&
                Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueFromCalculator))
            {
                //Store values
                StoreValuesToBeStored();
                //Go to next form
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        // Wizard origins keep the value only in the wizard store. Origin 1
                        // continues to the tilt-bucket sensor calibration step.
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false);
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        // Both summary origins go back to page 2 of the summary, which now shows
                        // the updated store.
                        NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm);
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        // Existing-bucket origins reopen the form they came from, with the same
                        // selections or bucket name.
                        NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                        break;
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        NextForm = new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName); 
                        break;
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
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        // The digging-warnings wizard continues to calibration, using the overload
                        // that also carries the digging window name.
                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // The settings check is run after StoreValuesToBeStored has written the
                        // value, so the warnings can reflect the now-present length.
                        NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        break;
                    default:
                        break;
                }

                // UpdateValues runs before the form is shown. The existing comment notes that the
                // calls can fail in simulation mode, and that failure is ignored. DisposeAndClose
                // still runs afterwards.
                try
                {
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch//Fails in simulation mode.
                {
                }
                DisposeAndClose();
            }
            else
            {
                // Builds the same target form as the in-range branch, including the wizard-store
                // updates, but does not call StoreValuesToBeStored here.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false);
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm);
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                        break;
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        NextForm = new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName); 
                        break;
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
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        break;
                    default:
                        break;
                }
                try
                {
                    // The prepared form is kept hidden until the user confirms the value.
                    NextForm.Visible = false;
                }
                catch//Fails in simulation mode.
                {
                }
                // The confirmation form receives this form, the hidden next form and a flag
                // telling whether the signed value exceeds the converted maximum. Because that
                // comparison is not on absolute values, a large negative entry gives false. This
                // form is not disposed on this path.
                ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, dValueFromCalculator > dMaxValueBeforeWarning, mainMenuForm);
                valueCorrectYesNoForm.Visible = true;
                valueCorrectYesNoForm.Activate();
            }
        }

        /// <summary>
        /// Opens a details form owned by this one. This form stays open underneath, and nothing is
        /// saved or closed here.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            LengthTiltBucketTip_DetailsForm lengthTiltBucketTip_DetailsForm = new LengthTiltBucketTip_DetailsForm(mainMenuForm, this);
            lengthTiltBucketTip_DetailsForm.Visible = true;
            lengthTiltBucketTip_DetailsForm.Activate();
        }

        /// <summary>
        /// Persists the calculator text under the bucket name, but only for origins that edit
        /// stored settings (3, adjustable, 6 and 5). The wizard origins write nothing here because
        /// their value stays in the wizard store until the wizard finishes. The text is converted
        /// with ToSingle at the moment of writing.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(sBucketName, calculator.Text.ToSingle());
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(sBucketName, calculator.Text.ToSingle());
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(sBucketName, calculator.Text.ToSingle());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Repaints the labels and then the current bitmap onto the form's drawing surface. The
        /// picture box is then refreshed so the new drawing appears. The sign-toggle handlers call
        /// it after swapping MessageBitmap.
        /// </summary>
        private void DrawPicture()
        {
            LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Designer disposal pattern. It releases the components container only on explicit
        /// disposal and then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. AutoScaleMode.Dpi with 96×96 dimensions scales the form from a 96-DPI
        /// baseline, and the client size is only a starting size before the standard window
        /// settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LengthBucketTiltToBucketTipForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LengthBucketTiltToBucketTipForm";
            this.Text = "LengthBucketTiltToBucketTipForm";
            this.ResumeLayout(false);
        }
    }
}
