/*
 * Collects the length from the bucket tilt axis to the bucket tip on a calculator control, showing
 * a profile picture that swaps between a plus and a minus variant as the sign changes. Each
 * constructor records its caller in ClassCreatedBy and then calls AddControlsAndCreateObjects, and
 * every later step switches on that value: initial text, button set, labels, the Back target, the
 * Next target and where the value is written. New-bucket wizard paths keep the value as text in
 * the shared NewBucketWizard_TemporaryStore, while edit, troubleshoot and single-value paths write
 * it by bucket name through mainMenuForm.ex in StoreValuesToBeStored. Next rejects zero, checks
 * new-bucket values against LengthFront, and then checks a min/max range; out-of-range values go
 * to a yes/no confirmation together with the already-built next form. Back, and Next with an
 * in-range value, finish by calling DisposeAndClose after opening the next screen.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Windows.Forms;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
	/// <summary>
	/// Form for entering the length from the bucket tilt axis to the bucket tip.
	/// </summary>
	internal class LengthBucketTiltToBucketTipForm : ZalriVia.GraphicClasses.ZalriViaForm
	{
        /// <summary>
        /// Container checked and disposed by Dispose before the base class disposes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Button that opens the centimetre calculator. It is created in NavigationButtonSettings
        /// and its Pressed handler is detached in DisposeAndClose.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton CalculatorButton;
        /// <summary>
        /// Holds the entered length as text. It is created in every branch of
        /// AddControlsAndCreateObjects, and its plus and minus events swap MessageBitmap.
        /// </summary>
        ZalriVia.GraphicClasses.Calculator calculator;

        /// <summary>
        /// Destination form built by StoreMethod for the current caller. It is shown directly when
        /// the value is in range, or hidden and handed to ValueCorrectYesNoForm when it is not.
        /// </summary>
        ZalriVia.GraphicClasses.ZalriViaForm NextForm;
        /// <summary>
        /// Lower limit for the warning check, converted by Return_Right_MeasUnit in
        /// AddControlsAndCreateObjects before StoreMethod compares absolute values against it.
        /// </summary>
        double dMinValueBeforeWarning = 0;
        /// <summary>
        /// Upper limit for the warning check, converted the same way as the lower one. If the
        /// conversion left the limits at 0 and 3, an entry of -2.5 passes because |−2.5| ≤ 3, while
        /// 3.2 triggers the confirmation.
        /// </summary>
        double dMaxValueBeforeWarning = 3;
        /// <summary>
        /// Picture drawn beside the calculator. It starts as the plus variant, is replaced by the
        /// calculator's plus and minus events, and is disposed in DisposeAndClose.
        /// </summary>
        Bitmap MessageBitmap;
        /// <summary>
        /// Excavator name, taken from the temporary store on wizard paths or from constructor
        /// arguments otherwise. It is only handed back to EnterBucketForm.
        /// </summary>
        string sExcavatorOwningBucket;
        /// <summary>
        /// Bucket name used as the key for ReadLengthBucketTiltToBucketTip and
        /// WriteLengthBucketTiltToBucketTip, and passed to the edit forms opened on Back or Next.
        /// </summary>
        string sBucketName;
        /// <summary>
        /// Index supplied by the troubleshoot caller and passed back unchanged to whichever verify
        /// or troubleshoot form is opened next.
        /// </summary>
        int iSelectedIndexFromTroubleShoot = 0;
        /// <summary>
        /// Shared state of the new-bucket wizard. It is set only by constructors 1, 2, 22 and 4,
        /// and is read only in the branches for those callers.
        /// </summary>
        NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Starts null so that the OutOfMemoryException handler and DisposeAndClose can tell
        /// whether it was created yet. On edit paths it holds the Cancel button.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton BackButton = null;
        /// <summary>
        /// Starts null for the same reason as BackButton. On edit paths it holds the Save button,
        /// and both variants share NextButton_Pressed.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton NextButton = null;
        /// <summary>
        /// Details button, created for every caller by NavigationButtonSettings.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton DetailsButton = null;
        /// <summary>
        /// Digging-window identifier carried through from the digging-warnings flow. It is passed
        /// on to the summary, calibrate and DiggingWarningsForm screens so that flow can resume.
        /// </summary>
        string sDiggingWindowToEnter;
        /// <summary>
        /// List position handed back to EnterBucketForm so it can restore its selection. The
        /// adjustable-settings constructor sets it to 0.
        /// </summary>
        int iAvailableBucketsListBoxSelectedIndex = 0;
        /// <summary>
        /// Second EnterBucketForm index, restored the same way as
        /// iAvailableBucketsListBoxSelectedIndex and also set to 0 by the adjustable-settings
        /// constructor.
        /// </summary>
        int iSelectedIndexEnterBucketForm = 0;

        
        /// <summary>
        /// Identifies which screen opened this form. Constructor1_Default and Constructor4 behave
        /// as wizard steps with Back/Next buttons, while the other six behave as edit screens with
        /// Cancel/Save buttons.
        /// </summary>
        enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromNewBucketWizard_SummaryLengths, Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm, Constructor3_AccessedFromEnterBucketForm, Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, Constructor6_AccessedFromTroubleShootWizard, AdjustableBucketSettingsForm }
        /// <summary>
        /// Assigned first in every constructor, before AddControlsAndCreateObjects runs, because
        /// that method and everything it calls switch on it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Overridden Dispose method in order to dispose components etc.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, and only when it
            // exists; finalizer-time calls skip it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal always runs, whether or not the container was disposed.
            base.Dispose(disposing);
        }
        # region " Windows Form Designer generated code "
        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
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
        # endregion
        /// <summary>
        /// Button method.
        /// </summary>
        void CalculatorButton_Pressed(object sender, System.EventArgs e)
        {
            // Disables this form before the calculator is handed to StartCentimterCalculator, so
            // the form takes no input while the calculator is in use.
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// main menu constructor 1
        /// </summary>
		internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
		{
            // New-bucket wizard step: the initial value and the bucket names come from the store.
            // Back returns to LengthBucketTiltToBucketBoltForm, and Next continues to the
            // tilt-sensor calibrate step.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
			InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// main menu constructor 2 (Summary)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {

            // Reached from the summary lengths page; the bool argument only distinguishes this
            // overload. Both Back and Next return to NewBucketWizard_Summary page 2.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// main menu constructor 22 (Summary)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Same summary return as constructor 2, but it also keeps sDiggingWindowToEnter. Its
            // parameter order, with the store first and the main menu last, is what separates this
            // overload from the others.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// main menu constructor 3 (Enter Bucket)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
		{
            // Editing a saved bucket: there is no temporary store, so the initial value is read by
            // bucket name, and both list indices are kept so EnterBucketForm can be rebuilt on
            // leaving.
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
        /// main menu constructor (Adjustable Bucket Settings)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            // Editing from the adjustable settings screen. Both indices are fixed at 0, and
            // leaving returns to AdjustAbleButtonSettingsForm with the bucket name.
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
        /// main menu constructor 4 (DiggingWarning EntireBucket)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            // Wizard step re-entered from the digging warnings when a whole bucket is missing. It
            // behaves like constructor 1 but forwards sDiggingWindowToEnter to the neighbouring
            // wizard forms.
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
        /// main menu constructor 5 (DiggingWarning - SingelValue)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
        {
            // Only this one value is missing, so there is no store. The calculator starts with no
            // text assigned, and the value is written through mainMenuForm.ex.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary> 
        /// main menu constructor 6 (TroubleShoot)
        /// </summary>
        internal LengthBucketTiltToBucketTipForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            // Reached from the troubleshoot wizard. The value is written by bucket name, and
            // leaving returns to one of two troubleshoot forms chosen by a static flag.
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Called once at the end of every constructor, after mainMenuForm and ClassCreatedBy are
        /// set. The order is: load the picture, convert the limits, build the calculator and
        /// buttons for the caller, wire the sign events, then draw the labels and picture.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The plus variant is the starting picture, matching
                // calculator_PlussButtonPressed.
                MessageBitmap = CalriLio.PNGImageNamed.Length_TiltAxis_BucketTip_Profile_Pluss_384x400();
                // Converts both warning limits into the current measurement unit through a float
                // cast before any value is compared against them.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
                // Every one of the eight enum values has a branch that creates the calculator; the
                // branches differ only in where the initial text comes from.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Wizard paths show whatever text is currently held in the store, so a
                        // value typed earlier reappears when the user returns to this step.
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // The saved value is read by bucket name. When the read returns -10000f
                        // the text is set to an empty string; any other result is shown as its
                        // ToString form.
                        if (mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName) != -10000f) { calculator.Text = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sBucketName).ToString(); }
                        else { calculator.Text = ""; }
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // No text is assigned here, so the calculator shows whatever default it
                        // starts with.
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, true, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                }
                // Subscribed after the switch, which is only valid because every branch above
                // creates the calculator.
                calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                // Draws the labels once here, and DrawPicture draws them again before painting the
                // bitmap.
                LabelSettings();
                DrawPicture();
            }
            catch (System.OutOfMemoryException e)
            {
                // The handler tells the user through message boxes, releases the picture box and
                // any navigation buttons already made, forces a garbage collection and waits for
                // finalizers, and then runs this method again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null) { BackButton.Dispose(); }
                if (NextButton != null) { NextButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        void calculator_MinusButtonPressed(object sender, System.EventArgs e)
        {
            // Swaps in the minus picture when the calculator's minus key is pressed, then redraws
            // the labels and picture.
            MessageBitmap = CalriLio.PNGImageNamed.Length_TiltAxis_BucketTip_Profile_Minus_384x400();
            DrawPicture();
        }
        void calculator_PlussButtonPressed(object sender, System.EventArgs e)
        {
            // Swaps back to the plus picture when the calculator's plus key is pressed, then
            // redraws.
            MessageBitmap = CalriLio.PNGImageNamed.Length_TiltAxis_BucketTip_Profile_Pluss_384x400();
            DrawPicture();
        }
        /// <summary>
        /// Releases the bitmap, picture box, calculator and buttons, detaches every handler this
        /// form attached, and finally closes the form. It runs after Back, and after Next with an
        /// in-range value, once the next screen has been opened.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Pictures
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            // The null checks test the field references, which Dispose does not clear, so these
            // unsubscriptions run even though the objects were disposed above.
            if (calculator != null) { calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed); }
            if (calculator != null) { calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new System.EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed); }
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            // Closes and disposes the form itself as the last step, after all owned resources are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Paints three texts directly onto Graphics_ZalriViaForm: a step counter at the top right,
        /// the machine mode at the top left and the instruction beside the calculator.
        /// </summary>
        void LabelSettings()
        {
            string sLabelText = "";
            // The step counter "9/10" is only set on the two wizard paths, and only for a tilt
            // bucket; in every other case sLabelText keeps its initial value.
            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_Default || ClassCreatedBy == enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing) { if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt) { sLabelText = "9/10"; } }
            // X is the screen width minus the scaled sum of side distance and label width, which
            // right-aligns the label by that sum; for example, width 800 and a scaled sum of 100
            // put it at x = 700. Y is not scaled.
            Graphics_ZalriViaForm.DrawString(sLabelText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // All eight branches draw the same mode text at the form location plus the
            // tracking-label offsets, so any change has to be made in each branch.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }
            // The instruction is laid out in a scaled rectangle whose top equals the tracking
            // label height, plus its distance from the top, plus the gap between the two labels.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

		
        /// <summary>
        /// Every caller gets a calculator button and a details button. Wizard callers 1 and 4 get
        /// wizard Back/Next buttons; all others get Cancel and a calculator-type Save button. Both
        /// sets share the same handlers.
        /// </summary>
        private void NavigationButtonSettings()
        {
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new System.EventHandler(CalculatorButton_Pressed);
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // Wizard Back and Next buttons, matching the step-by-step flow of the
                    // new-bucket wizard.
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    // On edit paths Cancel is stored in BackButton and Save in NextButton, so
                    // BackButton_Pressed and NextButton_Pressed serve both layouts.
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);
                    break;
            }


            
        }

        # region " Button Settings "
        /// <summary>
        /// Opens the caller's screen without storing the entered value, then closes this form.
        /// Wizard paths pass the same store object back, so text already saved into it is kept.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Goes back one wizard step to the tilt-to-bolt length, sharing the same store
                    // object.
                    ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltFormObject1 = new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    lengthBucketTiltToBucketBoltFormObject1.Visible = true;
                    lengthBucketTiltToBucketBoltFormObject1.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    // Returns to summary page 2 without writing the calculator text into the
                    // store.
                    NewBucketWizard_Summary newBucketWizard_SummaryObject2 = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                    newBucketWizard_SummaryObject2.Visible = true;
                    newBucketWizard_SummaryObject2.Activate();
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    NewBucketWizard_Summary newBucketWizard_SummaryObject22 = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm);
                    newBucketWizard_SummaryObject22.Visible = true;
                    newBucketWizard_SummaryObject22.Activate();
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    // Rebuilds EnterBucketForm with the same names and indices it handed over, so
                    // its selection is restored.
                    ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm enterBucketFormObject = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                    enterBucketFormObject.Visible = true;
                    enterBucketFormObject.Activate();
                    break;
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm AdjustAbleButtonSettingsFormObject = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                    AdjustAbleButtonSettingsFormObject.Visible = true;
                    AdjustAbleButtonSettingsFormObject.Activate();
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    // A static MainMenuForm flag chooses which troubleshoot form to return to;
                    // StoreMethod makes the same choice on Next.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket showWhereToGoWhenDirectlyOnBucketObject = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        showWhereToGoWhenDirectlyOnBucketObject.Visible = true;
                        showWhereToGoWhenDirectlyOnBucketObject.Activate();
                    }
                    else
                    {
                        ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTestTwoFormObject = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        wrongMeasurementBucketTestTwoFormObject.Visible = true;
                        wrongMeasurementBucketTestTwoFormObject.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltFormObject4 = new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    lengthBucketTiltToBucketBoltFormObject4.Visible = true;
                    lengthBucketTiltToBucketBoltFormObject4.Activate();
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // A new DiggingWarningsForm is built from a fresh
                    // CheckExcavatorSettingsOKBeforeDigging result, so its warnings reflect the
                    // current settings.
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm DiggingWarningsFormObject5 = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    // Any exception raised while showing the warnings form is caught and ignored,
                    // so DisposeAndClose below still runs.
                    try
                    {
                        DiggingWarningsFormObject5.Visible = true;
                        DiggingWarningsFormObject5.Activate();
                    }
                    catch { }
                    break;
            }
            // Runs for every caller, after the destination form has been shown.
            DisposeAndClose();
        }
        void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // A zero entry never reaches storage; it opens ValueCanNotBeZeroForm instead.
            if (!calculator.EnteredNumberIsZero)
            {
                // The calculator text is parsed once here, and this number is used for both the
                // geometry check and the range check.
                double dValueFromCalculator = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        // New-bucket paths require LengthFront ≤ |tilt-to-bolt| + |value|. With
                        // LengthFront 1.2 and bolt 0.4, a value of 0.5 gives 1.2 ≤ 0.9, which is
                        // false, so the warning form opens; a value of 0.9 gives 1.2 ≤ 1.3, so it
                        // goes on to StoreMethod.
                        if (ZalriVia_ConvertClass.ToDouble(newBucketWizard_TemporaryStore.LengthFront) <= Math.Abs(ZalriVia_ConvertClass.ToDouble(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt)) + Math.Abs(dValueFromCalculator))
                        {
                            StoreMethod(dValueFromCalculator); 
                        }
                        else
                        {	
                            // The text is saved to the store before VauleMustBeWrongForm opens, so
                            // the entry is kept while that form is shown; this form stays open
                            // behind it.
                            newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                            ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.VauleMustBeWrongForm vauleMustBeWrongFormObject = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.VauleMustBeWrongForm(this, mainMenuForm, newBucketWizard_TemporaryStore);
                            vauleMustBeWrongFormObject.Visible = true;
                            vauleMustBeWrongFormObject.Activate();
                        }
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        // Edit and troubleshoot paths have no store and no LengthFront, so they
                        // skip the geometry check and go straight to the range check.
                        StoreMethod(dValueFromCalculator); 
                        break;
                }
            }
            else
            {
                // This form is disabled and passed to ValueCanNotBeZeroForm as its owner.
                Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroFormObject = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroFormObject.Visible = true;
                valueCanNotBeZeroFormObject.Activate();
            }
        }
        /// <summary>
        /// Stores the value, or asks the user to confirm it if it lies outside the expected range.
        /// </summary>
        /// <param name="dValueFromCalculator"></param>
        void StoreMethod(double dValueFromCalculator)
        {
            // Passes when |min| ≤ |value| ≤ |max|, so the sign is ignored. With limits 0 and 3,
            // the values 2.5 and -2.5 both pass, while 3.5 goes to the confirmation branch.
            if (Math.Abs(dValueFromCalculator) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueFromCalculator))
            {
                // Writes through mainMenuForm.ex for edit, troubleshoot and single-value callers;
                // wizard callers write the text into the store inside the switch instead.
                StoreValuesToBeStored();
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        // Wizard step done: the text is saved to the store and the tilt-sensor
                        // calibrate step is prepared with the same store.
                        NextForm = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false);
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
                        // The value was already written by StoreValuesToBeStored, so this path
                        // only rebuilds EnterBucketForm with its indices.
                        NextForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                        break;
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        NextForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                        break;
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {
                            NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        else
                        {
                            NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        // Same calibrate step as constructor 1, but it also forwards
                        // sDiggingWindowToEnter.
                        NextForm = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // The warnings form is rebuilt from a fresh settings check, so after the
                        // write it can reflect the value just stored.
                        NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        break;
                }
                // UpdateValues runs before the form is shown, and any exception is ignored; this
                // form is then closed regardless.
                try { NextForm.UpdateValues(); NextForm.Visible = true; NextForm.Activate(); }
                catch { }
                DisposeAndClose();
            }
            else
            {
                // Builds the same next form as the in-range branch, and wizard paths save the text
                // to the store, but StoreValuesToBeStored is not called here, so nothing is
                // written through mainMenuForm.ex at this point.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false);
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
                        NextForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                        break;
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        NextForm = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                        break;
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {
                            NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        else
                        {
                            NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = calculator.Text;
                        NextForm = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                        break;
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        NextForm = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        break;
                }
                // The prepared form is hidden so that ValueCorrectYesNoForm can decide whether to
                // continue to it; this form is not closed here.
                try { NextForm.Visible = false; }
                catch { }
                // The flag is true when the value is above dMaxValueBeforeWarning, for example 3.5
                // against 3, and false otherwise.
                ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm valueCorrectYesNoFormObject = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm(this, NextForm, (dValueFromCalculator > dMaxValueBeforeWarning), mainMenuForm);
                valueCorrectYesNoFormObject.Visible = true;
                valueCorrectYesNoFormObject.Activate();
            }
        }

        /// <summary>
        /// Opens the details form with this form passed in. This form stays open and unchanged.
        /// </summary>
        void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails.LengthTiltBucketTip_DetailsForm LengthTiltBucketTip_DetailsFormObject = new ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails.LengthTiltBucketTip_DetailsForm(mainMenuForm, this);
            LengthTiltBucketTip_DetailsFormObject.Visible = true;
            LengthTiltBucketTip_DetailsFormObject.Activate();
        }
        # endregion


        
        /// <summary>
        /// Writes the value as a float by bucket name for callers 3, 5, 6 and the adjustable
        /// screen. Constructor 4 and the cases without a branch (1, 2 and 22) write nothing here,
        /// because their value goes into the store as text.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    // The calculator text is converted with ZalriVia_ConvertClass.ToSingle, so the
                    // value is written in single precision.
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(sBucketName, ZalriVia_ConvertClass.ToSingle(calculator.Text));
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    break;
            }
        }
        /// <summary>
        /// Redraws the labels, paints the current MessageBitmap through
        /// DrawPlussMinusCalculatorPicture, and refreshes the picture box so the change appears at
        /// once.
        /// </summary>
        void DrawPicture()
        {
            LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
	}
}
