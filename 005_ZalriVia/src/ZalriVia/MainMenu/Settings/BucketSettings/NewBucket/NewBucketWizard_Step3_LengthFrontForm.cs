/*
 * Collects one bucket length through a Calculator and then moves the user on to the next form.
 * Eight constructors record in ClassCreatedBy which form opened this one, and each of them
 * finishes by calling AddControlsAndCreateObjects. That method sets the warning range, the
 * picture, the starting calculator text, the buttons and the labels. Wizard callers carry the
 * value in a shared NewBucketWizard_TemporaryStore, while callers that edit an existing bucket by
 * name write it to the database through StoreValuesToBeStored. Back and Next each build the form
 * that matches ClassCreatedBy, show it, and finish with DisposeAndClose; a value outside the range
 * first goes through ValueCorrectYesNoForm.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriViaDatabase.ClassHoldingExcavatorDataBase;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails;
using ZalriViaDatabase.Verify_Wizard;
using ZalriVia.CalculatorClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
    internal partial class NewBucketWizard_Step3_LengthFrontForm : ZalriViaForm
    {
        /// <summary>
        /// Container for designer-created components; InitializeComponent here adds none to it, so
        /// it stays null unless other code fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Standard designer disposal. The component container is released only when disposing is
        /// true, and the base form is disposed in every case. The bitmaps, buttons and calculator
        /// are released separately in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components    != null)
                {
                    components.Dispose();
                }
            }
            // Runs after the container check whether disposing is true or false, so the base form
            // always gets its own cleanup.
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
            // NewBucketWizard_Step3_LengthFrontForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewBucketWizard_Step3_LengthFrontForm";
            this.Text = "NewBucketWizard_Step3_LengthFrontForm";
            this.ResumeLayout(false);
        }
        #endregion

        //Varible to control minimum and maximum values:
        private double dMinValueBeforeWarning;    
        /// <summary>
        /// Warning bounds for the typed value; the minimum starts at 0 and the maximum at 3.
        /// AddControlsAndCreateObjects changes them to 2 and 20 in dredger modes. In every mode it
        /// then passes both through Return_Right_MeasUnit before NextButton_Pressed compares the
        /// calculator value against them.
        /// </summary>
        private double dMaxValueBeforeWarning = 3;  

        /// <summary>
        /// The owning machine and the bucket name are copied from the temporary store on wizard
        /// paths and passed in directly on the paths that edit a saved bucket. BackButton_Pressed
        /// and NextButton_Pressed hand them back to EnterBucketForm and
        /// AdjustAbleButtonSettingsForm.
        /// </summary>
        private string sExcavatorOwningBucket = "";
        private string sBucketName = "";
        /// <summary>
        /// Selection index from the troubleshoot caller, passed back unchanged to
        /// ShowWhereToGoWhenDirectlyOnBucket or WrongMeasurementBucketTestTwoForm.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot = 0;
        /// <summary>
        /// Wizard state shared with the other wizard steps. Only the first, second, third and
        /// fourth constructors that take it set this field; the EnterBucketForm, single-value,
        /// troubleshoot and adjustable paths leave it null. For that reason BackButton_Pressed and
        /// the harvester branch of NextButton_Pressed check it for null.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;

        /// <summary>
        /// Records which constructor built the form. AddControlsAndCreateObjects, LabelSettings,
        /// NavigationButtonSettings, BackButton_Pressed, NextButton_Pressed and
        /// StoreValuesToBeStored each switch on it, so a new caller needs a case in every one of
        /// those switches.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,      //normal usage, tcs from NewBucketWizard_Step3_LengthFrontForm
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,       //to edit single values from NewBucketWizard_Summary
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,       //to edit single values from NewBucketWizard_Summary --> via DiggingWarningsForm
            Constructor3_AccessedFromEnterBucketForm,      
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_AccessedFromTroubleShootWizard,
            AdjustableBucketSettingsForm,      //normal usage
        }
        /// <summary>
        /// The first constructor does not assign ClassCreatedBy and depends on this initial value
        /// to select the default wizard path.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
        
        /// <summary>
        /// The buttons are created in NavigationButtonSettings. BackButton holds either a wizard
        /// Back button or a Cancel button, and NextButton holds either a wizard Next button or a
        /// Save button, so one handler serves each pair.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Form chosen in NextButton_Pressed and shown after the value is accepted; on the
        /// out-of-range path it is handed, hidden, to ValueCorrectYesNoForm.
        /// </summary>
        private ZalriViaForm NextForm;

        /// <summary>
        /// Holds the entered value as text. It is created in every branch of
        /// AddControlsAndCreateObjects, and its Text and EnteredNumberIsZero are read on Next.
        /// </summary>
        private Calculator calculator;

        /// <summary>
        /// Default wizard entry. The bucket type, machine and name are read from the temporary
        /// store before AddControlsAndCreateObjects, because that method needs typeOfBucket and the
        /// store to pick the picture and prefill the calculator.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Editing the front length again from the wizard summary. The bool only makes the
        /// signature different and is never read.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Name of the digging window to return to. It is passed on unchanged to the summary, the
        /// later wizard steps or DiggingWarningsForm on the paths opened from digging warnings.
        /// </summary>
        private string sDiggingWindowToEnter = "";
        /// <summary>
        /// Summary-edit path that was reached from the digging warnings. It keeps the digging
        /// window name so the summary it returns to can carry it further.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Selection indexes of the calling EnterBucketForm, handed back so that form reopens with
        /// the same entries selected.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex = 0;
        private int iSelectedIndexEnterBucketForm = 0;
        /// <summary>
        /// Editing a saved bucket from EnterBucketForm. No temporary store exists here, so the
        /// bucket type is read from the database by bucket name.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entire-bucket-missing path from the digging warnings. It follows the full wizard like
        /// the default path but keeps the digging window name for the later steps.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming; 
            typeOfBucket = newBucketWizard_TemporaryStore.BucketType;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Single-value-missing path from the digging warnings. The bucket type comes from the
        /// database, and on Next the value is written directly and control returns to
        /// DiggingWarningsForm.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming,  string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Troubleshoot path. The index argument comes before the names, which is the only thing
        /// that separates this signature from the adjustable-settings one below.
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, 
            string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// From Adjustable Bucket Settings
        /// </summary>
        internal NewBucketWizard_Step3_LengthFrontForm(MainMenuForm mainMenuFormIncoming,
             string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            // Both EnterBucketForm indexes are forced to 0 here because this caller supplies none;
            // only the bucket name is used when navigating back.
            ClassCreatedBy = enumClassCreatedBy.AdjustableBucketSettingsForm;
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = 0;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sBucketNameIncoming);
            iAvailableBucketsListBoxSelectedIndex = 0;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the form's content in a fixed order: warning range, picture, calculator with its
        /// starting text, window settings and buttons, then labels and the picture. LabelSettings
        /// and DrawPicture come last because they draw onto a surface that the earlier window
        /// settings prepare.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                //Varible to control minimum and maximum values:
                if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // Dredger modes allow a longer reference length. Example: the range becomes 2
                    // to 20 instead of 0 to 3, before unit conversion.
                    dMaxValueBeforeWarning = 20;
                    dMinValueBeforeWarning = 2;
                }
                // The conversion follows the dredger override, so both the default and the dredger
                // bounds reach the comparison in the same unit. Each value is narrowed to float
                // for the call.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // Regular and tilt buckets share the front-view picture, and drill buckets get
                // their own image. Any other bucket type leaves MessageBitmap unset.
                switch (typeOfBucket)
                {
                    case TypeOfBucketEnum.Regular:
                    case TypeOfBucketEnum.tilt:
                        MessageBitmap = UsefulBitmapMethods.GetRegularBucketFront(mainMenuForm);
                        break;
                    case TypeOfBucketEnum.drill:
                        MessageBitmap = CalriLio.PNGImageNamed.DrillVertical_BucketBolt_DrillTip_461x400();
                        break;
                }
                // Every branch creates the same Calculator; they differ only in the starting text.
                // Wizard paths prefill from the temporary store, paths that edit a saved bucket
                // prefill from the database, and the single-value path starts with the
                // calculator's default text.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        //**************************************
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthFront;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        //**************************************
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthFront;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        //**************************************
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthFront;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    case enumClassCreatedBy.AdjustableBucketSettingsForm:
                        //**************************************
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        // Only a positive stored length is shown. A stored 0, or a negative value,
                        // leaves the calculator empty so the user starts from nothing instead of
                        // from 0.
                        if (mainMenuForm.ex.ReadBuFrontLength(sBucketName) > 0)
                        {
                            calculator.Text =
                            mainMenuForm.ex.ReadBuFrontLength(sBucketName).ToString();
                        }
                        else
                        {
                            calculator.Text ="";
                        }
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        calculator.Text = newBucketWizard_TemporaryStore.LengthFront;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                    // No prefill on this path, because no temporary store exists and the value is
                    // reported as missing.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        break;
                }
                // DrawPicture calls LabelSettings again before drawing the bitmap, so the labels
                // are drawn twice on this pass.
                LabelSettings();
                DrawPicture();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it shows two message boxes, the second reporting the
                // current managed memory total. It then disposes the picture box and the Back and
                // Next buttons, forces a collection, waits for finalizers, and calls this method
                // again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                { BackButton.Dispose(); }
                if (NextButton != null)
                { NextButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Releases the drawing surface, bitmap, calculator and buttons, detaches the button
        /// handlers, and then closes the form. BackButton_Pressed and NextButton_Pressed call it
        /// after the next form is shown, so the new form is already visible when this one goes
        /// away.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (MessageBitmap != null)
            { MessageBitmap.Dispose(); }
            if (calculator != null)
            { calculator.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }
            if (DetailsButton != null)
            { DetailsButton.Dispose(); }
            // Detaching the handlers keeps a Pressed event on a button that outlives the form from
            // reaching methods of this closed form.
            if (CalculatorButton != null)
            { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null)
            { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null)
            { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null)
            { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null)
            { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (CalculatorButton != null)
            { CalculatorButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null)
            { calculator.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }
            if (DetailsButton != null)
            { DetailsButton.Dispose(); }
            if (MessageBitmap != null)
            { MessageBitmap.Dispose(); }
            // Called last, after every resource this form owns has been handled, so the shared
            // close routine only closes and disposes the form itself.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Draws three texts: the wizard step counter, the current machine mode, and a prompt that
        /// depends on bucket type and machine mode.
        /// </summary>
        private void LabelSettings()
        {
            //**************************
            string sMessage = ""; 


            // The step counter appears only on the default and entire-bucket-missing wizard paths.
            // Example: a Regular bucket shows "5/8" when a tilt sensor is included and "4/7"
            // otherwise, and a tilt bucket shows "5/10". Other bucket types and callers draw an
            // empty string.
            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_Default || ClassCreatedBy == enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing)
            {
                switch (newBucketWizard_TemporaryStore.BucketType) 
                {
                    case TypeOfBucketEnum.Regular:
                        if (mainMenuForm.ex.ReadTiltSensorIncluded())
                            sMessage = "5/8";
                        else
                            sMessage = "4/7";
                        break;
                    case TypeOfBucketEnum.tilt:
                        sMessage = "5/10";
                        break;
                }
            }
            //**************************
            Graphics_ZalriViaForm.DrawString(sMessage, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                     ((float)(mainMenuForm.ComputerScreenResolution.Width
                    - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false))),
                    ((float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop)));

            //*********************************99
            //***TrackLabel  ZalriVia = ...... *******
            //*********************************99
            switch (ClassCreatedBy)
            {
                // Every caller draws the same mode text at the form location plus the
                // tracking-label offsets; the cases differ only in the enum value they match.
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break; 
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), ((float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide)), ((float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)));
                    break; 
            }
            //***********************:
            //*** TALK TEXT LABEL:
            //***********************:
            switch (typeOfBucket)
            {
                case TypeOfBucketEnum.Regular:
                case TypeOfBucketEnum.tilt:
                    if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_Doser_GPS || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Doser_GPS)
                    {
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Bucket_BladeHeight, Graphics_ZalriViaForm);
                    }
                    else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_ReferenceLength, Graphics_ZalriViaForm);
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_ReferenceLength, Graphics_ZalriViaForm);
                    }
                    else
                    {
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Bucket_LengthFrontWLength, Graphics_ZalriViaForm);
                    }
                    break;
                case TypeOfBucketEnum.drill:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Drill_LengthBBToDrillTip, Graphics_ZalriViaForm); 
                    break;
            }
        }

        /// <summary>
        /// Disables this form before handing the calculator to StartCentimterCalculator, so the
        /// user cannot press this form's buttons while the number is being entered.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }
        /// <summary>
        /// Creates the Calculator, Back/Cancel, Next/Save and Details buttons and attaches their
        /// handlers. The kind of Back and Next button depends on ClassCreatedBy.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Point Pt = this.Location;
            int iBackButtonPosX = Pt.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide;
            int iBackButtonPosY = (Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - (mainMenuForm.graphicParameters.MenuBackButtonHeight + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom));
            //
            Rectangle RegularBackButtonRectangle; RegularBackButtonRectangle = new Rectangle(iBackButtonPosX, iBackButtonPosY, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle RegularForwardButtonRectangle; RegularForwardButtonRectangle = new Rectangle((RegularBackButtonRectangle.X + RegularBackButtonRectangle.Width) + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, RegularBackButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle RegularDetailsButtonRectangle; RegularDetailsButtonRectangle = new Rectangle((RegularForwardButtonRectangle.X + RegularForwardButtonRectangle.Width) + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, RegularForwardButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle RegularCalculatorButtonRectangle; RegularCalculatorButtonRectangle = new Rectangle((RegularDetailsButtonRectangle.X + RegularDetailsButtonRectangle.Width) + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, RegularDetailsButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            //***************************************
            //****************CREATE BUTTONS
            //***************************************
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            // Every caller gets the calculator button, created before the switch.
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            switch (ClassCreatedBy)
            {
                // The two full-wizard paths get Back and Next buttons. Every other caller edits a
                // single value and gets Cancel and Save instead.
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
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
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm,this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm,this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;
            }
            
            // Drill buckets have no details form, so the Details button is hidden after it has
            // been created.
            if (typeOfBucket == TypeOfBucketEnum.drill)
            {
                DetailsButton.Visible = false;
            }
        }
        /// <summary>
        /// Sets bGoingBack on the temporary store when one exists, then opens the form this one was
        /// reached from. Nothing entered here is stored on any path, so Cancel on the edit paths
        /// leaves the saved bucket unchanged.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (newBucketWizard_TemporaryStore != null)
            { newBucketWizard_TemporaryStore.bGoingBack = true; }
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm;
                    newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    // Exceptions raised while showing the previous form are ignored, and this form
                    // still closes.
                    try
                    {
                        newBucketWizard_Step2_LengthWebForm.Visible = true;
                        newBucketWizard_Step2_LengthWebForm.Activate();
                    }
                    catch
                    {
                    }
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    NewBucketWizard_Summary newBucketWizard_Summary;
                    // Returns to the wizard summary with the same index argument, 2, that Next
                    // uses on this path.
                    newBucketWizard_Summary = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                    try
                    {
                        newBucketWizard_Summary.Visible = true;
                        newBucketWizard_Summary.Activate();
                    }
                    catch
                    {
                    }
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    NewBucketWizard_Summary NewBucketWizard_Summary_forDiggingForm;
                    NewBucketWizard_Summary_forDiggingForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm);
                    try
                    {
                        NewBucketWizard_Summary_forDiggingForm.Visible = true;
                        NewBucketWizard_Summary_forDiggingForm.Activate();
                    }
                    catch
                    {
                    }
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    EnterBucketForm enterBucketForm;
                    // The indexes saved by the constructor restore the caller's list selection.
                    enterBucketForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                    enterBucketForm.Visible = true;
                    enterBucketForm.Activate();
                    break;
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    AdjustAbleButtonSettingsForm adjuustAbleButtonSettingsForm;
                    adjuustAbleButtonSettingsForm = new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                    adjuustAbleButtonSettingsForm.Visible = true;
                    adjuustAbleButtonSettingsForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    // A static flag on MainMenuForm picks which troubleshoot form to return to;
                    // both receive the saved troubleshoot index.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        ShowWhereToGoWhenDirectlyOnBucket showWhereToGoWhenDirectlyOnBucket;
                        showWhereToGoWhenDirectlyOnBucket = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        showWhereToGoWhenDirectlyOnBucket.Visible = true;
                        showWhereToGoWhenDirectlyOnBucket.Activate();
                    }
                    else
                    {
                        WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTestTwoForm;
                        wrongMeasurementBucketTestTwoForm = new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        wrongMeasurementBucketTestTwoForm.Visible = true;
                        wrongMeasurementBucketTestTwoForm.Activate();
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm2;
                    newBucketWizard_Step2_LengthWebForm2 = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    try
                    {
                        newBucketWizard_Step2_LengthWebForm2.Visible = true;
                        newBucketWizard_Step2_LengthWebForm2.Activate();
                    }
                    catch
                    {
                    }
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    DiggingWarningsForm diggingWarningsForm;
                    // The settings check runs again at the moment of returning, so the warnings
                    // form reflects the current stored settings.
                    diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch
                    {

                    }
                    break;
            }
            // Runs after any of the cases above has shown its form.
            DisposeAndClose();
        }
        /// <summary>
        /// Handles the entered value in one of three ways. A zero value shows
        /// ValueCanNotBeZeroForm. Harvester modes with a temporary store fill in defaults and go to
        /// the summary. Every other case checks the value against the warning range and either
        /// moves on or asks for confirmation.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (calculator.EnteredNumberIsZero == false)
            {
                // Harvester modes with a temporary store accept any non-zero value without the range check. They fill the
                // other bucket fields with fixed defaults (zeros, Regular type, tilt calibration
                // marked successful, bucket calibration not) and always go to the summary.
                if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum) && newBucketWizard_TemporaryStore != null)
                {
                    // This branch never calls StoreValuesToBeStored, so the value lives only in
                    // the temporary store until the summary.
                    newBucketWizard_TemporaryStore.LengthFront = calculator.Text; 
                    newBucketWizard_TemporaryStore.LengthWeb = "0";
                    newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful = true;
                    newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip = "0";
                    newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt = "0";
                    newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket = mainMenuForm.ex.GetCurrentExcavatorName;
                    newBucketWizard_TemporaryStore.BucketWidth = "0";
                    newBucketWizard_TemporaryStore.BucketType = TypeOfBucketEnum.Regular;
                    newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt = 0;
                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                    newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = 0;
                    newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = 0;
                    newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt = 0;    
                    // Only callers with a temporary store reach this branch, so the default case
                    // covers the digging-warnings summary-edit path and the entire-bucket-missing
                    // path. Those two open the summary through its digging constructor with an
                    // empty window name.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                        case enumClassCreatedBy.AdjustableBucketSettingsForm:
                            NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);
                            newBucketWizard_Summary.Visible = true;
                            newBucketWizard_Summary.Activate();
                            DisposeAndClose();
                            break;
                        default:
                            NewBucketWizard_Summary newBucketWizard_SummaryForDigging = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, "", 0, mainMenuForm);
                            newBucketWizard_SummaryForDigging.Visible = true;
                            newBucketWizard_SummaryForDigging.Activate();
                            DisposeAndClose();
                            break;
                    }
                }
                else
                {
                    //***********************************************************************************
                    double dValueFromCalculator = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                    // Compares absolute values, accepting the value when |min| ≤ |value| ≤ |max|.
                    // Example with bounds 0 and 3 before conversion: 2.5 and −2.5 pass, and 3.5
                    // goes to the confirmation. With the dredger bounds 2 and 20, 1.5 goes to the
                    // confirmation.
                    if(Math.Abs(dValueFromCalculator) <= Math.Abs(dMaxValueBeforeWarning)&&  Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dValueFromCalculator))
                    {
                        // Writes the value to the database only for the paths that edit a saved
                        // bucket. The wizard cases below copy it into the temporary store instead.
                        StoreValuesToBeStored();
                        switch (ClassCreatedBy)
                        {
                            // Drill buckets skip the width step and go straight to bucket sensor
                            // calibration. The calibration type depends on whether the current
                            // machine's bucket sensor is placed directly on the bucket. Other
                            // bucket types continue with the width step.
                            case enumClassCreatedBy.Constructor1_Default:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                                    }
                                    else
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                                    }
                                }
                                else
                                {
                                    NextForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                }
                                break;
                            case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
                                // Returns to the summary that opened this form, now with the
                                // updated front length in the store.
                                NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                                break;
                            case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
                                NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 2, mainMenuForm);
                                break;
                            case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                                //save the values first
                                NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                                break;
                            // The value was already written by StoreValuesToBeStored, so this path
                            // only reopens the adjustable settings form for the same bucket.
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
                            // Same routing as the default wizard path, using the constructor
                            // variants that also carry the digging window name.
                            case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                    }
                                    else
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                    }
                                }
                                else
                                {
                                    NextForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                }
                                break;
                            // After the database write, the settings check runs again so the
                            // warnings form can reflect the newly filled value.
                            case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                                NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), 
                                    sDiggingWindowToEnter);
                                break;
                        }
                        // UpdateValues runs before the next form is shown. Exceptions while
                        // updating or showing it are ignored, and this form still closes.
                        try
                        {
                            NextForm.UpdateValues();
                            NextForm.Visible = true;
                            NextForm.Activate();
                        }
                        catch
                        {
                            
                        }
                        DisposeAndClose();
                    }
                    else
                    {
                        // Builds the same next form and makes the same temporary-store updates as
                        // the accepted branch, but does not call StoreValuesToBeStored. The next
                        // form stays hidden while ValueCorrectYesNoForm asks the user to confirm.
                        switch (ClassCreatedBy)
                        {
                            case enumClassCreatedBy.Constructor1_Default:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;

                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                                    }
                                    else
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                                    }
                                }
                                else
                                {
                                    NextForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                }
                                break;
                            case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
                                NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 2);
                                break;
                            case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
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
                                newBucketWizard_TemporaryStore.LengthFront = calculator.Text;
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                    }
                                    else
                                    {
                                        NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                    }
                                }
                                else
                                {
                                    NextForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                }
                                break;
                            case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                                NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), 
                                    sDiggingWindowToEnter);
                                break;
                        }
                        try
                        {
                            // Hidden so that only the confirmation form is visible; the
                            // confirmation form receives both this form and the next one.
                            NextForm.Visible = false;
                        }
                        catch
                        {

                        }
                        ValueCorrectYesNoForm valueCorrectYesNoForm;
                        // The flag compares the signed value with the maximum. Example with max 3:
                        // 3.5 gives true. Dredger 1.5 with max 20 gives false, meaning the value
                        // fell below the minimum.
                        valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, (dValueFromCalculator > dMaxValueBeforeWarning), mainMenuForm);
                        valueCorrectYesNoForm.Visible = true;
                        valueCorrectYesNoForm.Activate();
                    }
                }
            }
            else
            {
                // A zero entry never reaches the range check. The form is disabled and the zero
                // message is given this form as its owner.
                this.Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;
                valueCanNotBeZeroForm.Activate();
            }
        }
        /// <summary>
        /// Disables this form and opens the details form with a reference to it; the details form
        /// is not offered for drill buckets.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            LengthFront_DetailsForm lengthFront_DetailsForm = new LengthFront_DetailsForm(mainMenuForm, this);
            lengthFront_DetailsForm.Visible = true;
            lengthFront_DetailsForm.Activate();
        }

        /// <summary>
        /// Picture chosen from the bucket type in AddControlsAndCreateObjects, drawn by
        /// DrawPicture, and disposed in DisposeAndClose.
        /// </summary>
        Bitmap MessageBitmap;
        /// <summary>
        /// Taken from the temporary store on wizard paths and read from the database by bucket name
        /// on the others. It selects the picture, the prompt text and the drill-only routing.
        /// </summary>
        TypeOfBucketEnum typeOfBucket;
        /// <summary>
        /// Redraws the labels, draws the bucket picture into the calculator area, and refreshes the
        /// picture box so the new drawing appears on screen.
        /// </summary>
        private void DrawPicture()
        {
            LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap
                , Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
        /// <summary>
        /// Writes the calculator text as the front length of the named bucket, only for the
        /// EnterBucketForm, adjustable, troubleshoot and single-value callers. The wizard callers
        /// fall through with no write; their value lives in the temporary store until the summary.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            //ReadValues from former graphicplot and calculator
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustableBucketSettingsForm:
                    mainMenuForm.ex.WriteBuFrontLength(sBucketName, calculator.Text);
                    break;
                case enumClassCreatedBy.Constructor6_AccessedFromTroubleShootWizard:
                    mainMenuForm.ex.WriteBuFrontLength(sBucketName, calculator.Text);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteBuFrontLength(sBucketName, calculator.Text);
                    break;
            }
        }
    }
}
