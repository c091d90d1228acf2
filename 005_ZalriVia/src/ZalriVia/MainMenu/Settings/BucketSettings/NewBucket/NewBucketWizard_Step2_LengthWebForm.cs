/*
 * Collects the web length of a bucket through an on-screen calculator and routes the user onward
 * depending on which of six places opened the page. Each constructor records its origin in
 * ClassCreatedBy, and every later switch branches on that value: initial calculator text, step
 * counter, button kinds, back target, forward target and how the value is kept. On the new-bucket
 * wizard paths the value travels in a NewBucketWizard_TemporaryStore shared with neighbouring
 * pages, while the edit, single-value and troubleshoot paths write it straight through
 * mainMenuForm.ex.WriteWebLength. A zero value is refused, and a value outside the min/max warning
 * band is not rejected but handed, together with an already built and hidden next page, to a
 * confirmation form. When the bucket sensor sits directly on the bucket, or in harvester mode, the
 * wizard entry constructors pass over the page without ever drawing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard;
using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;


using ZalriVia.MainMenu.SharedClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.CommonClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using CalriLio;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;

namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
	/// <summary>
	/// Labels and the illustration are drawn onto Graphics_ZalriViaForm instead of being designer
	/// controls. The inherited mainMenuForm must be assigned before AddControlsAndCreateObjects
	/// runs, because nearly every step reads settings, graphic parameters and the ex object through
	/// it.
	/// </summary>
	internal class NewBucketWizard_Step2_LengthWebForm : ZalriViaForm
	{
        /// <summary>
        /// Names the constructor that built the form. Every constructor sets it before anything
        /// else and nothing changes it afterwards, so it fixes the back target, the next target and
        /// whether the value goes to the temporary store or straight to ex.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            /// <summary>
            /// Variant of the summary origin that also carries a digging window name, so the
            /// summary it returns to can keep that name.
            /// </summary>
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_FromTroubleShootform
        }

        /// <summary>
        /// Opens the centimetre calculator. It is created in NavigationButtonSettings for every
        /// origin, and stays null on the pass-over path through GoForwardFromStart.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Static and false by default; when true, the EnterBucket path prints to the console its
        /// constructor call, the value read back with ReadWebLength and the value passed to
        /// WriteWebLength.
        /// </summary>
        private static bool bDEBUG;
        /// <summary>
        /// Selection index handed in by EnterBucketForm; it is passed back unchanged whenever a new
        /// EnterBucketForm is built on back or forward.
        /// </summary>
        private int iSelectedIndexEnterBucketForm;
        /// <summary>
        /// Page shown after this one. It is null until GoForward or the out-of-range branch of
        /// NextButton_Pressed assigns it, so it must be set before UpdateValues, Visible or
        /// Activate is called on it.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Lower bound of the band that needs no confirmation, zero by default.
        /// AddControlsAndCreateObjects passes it through Return_Right_MeasUnit before
        /// NextButton_Pressed compares against it.
        /// </summary>
        private double dMinValueBeforeWarning;
        /// <summary>
        /// Upper bound of the band, 1 by default and converted the same way; an entered magnitude
        /// above it leads to ValueCorrectYesNoForm instead of saving directly.
        /// </summary>
        private double dMaxValueBeforeWarning = 1d;
        /// <summary>
        /// Excavator that owns the bucket. The wizard constructors take it from the temporary
        /// store, while constructors 3, 5 and 6 receive it directly; it is then handed to the back
        /// and forward pages.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// Bucket key that ReadWebLength and WriteWebLength use on the direct-write paths.
        /// </summary>
        private string sBucketName;
        /// <summary>
        /// Wizard state shared with the neighbouring wizard pages. Only constructors 1, 2, 22 and 4
        /// assign it; it is null otherwise, so code run for origins 3, 5 and 6 must never touch it.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Index given by the troubleshoot form and handed back to WrongMeasurementTest3Form both
        /// on back and on forward.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot;
        private enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Holds the entered value as text. It is created in GoForwardFromStart or
        /// AddControlsAndCreateObjects, and its Text is what gets compared, stored in the wizard
        /// store and written to ex.
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// A wizard back button for origins 1 and 4 and a cancel button for every other origin;
        /// both kinds call GoBack.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// A wizard next button for origins 1 and 4 and a save button elsewhere; both kinds call
        /// NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Digging window name, carried only for origins 22, 4 and 5 so that the summary, step
        /// pages or DiggingWarningsForm built later receive it again.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// List selection from EnterBucketForm, passed back to it together with
        /// iSelectedIndexEnterBucketForm.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;
        /// <summary>
        /// Designer container, released in Dispose(bool) when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;


        //constructor #1
        internal NewBucketWizard_Step2_LengthWebForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
            : base()
        {
            // The origin is set first because GoForwardFromStart and AddControlsAndCreateObjects,
            // both reachable from this constructor, switch on it.
            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm;

            // InitializeComponent only applies the designer size, DPI scaling and name, so it can
            // run before any field is set.
            InitializeComponent();
            // The inherited mainMenuForm field has to be in place before the branch below, because
            // the sensor check and all drawing read through it.
            this.mainMenuForm = mainMenuFormIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            // Name and bucket are copied out of the store so the back target,
            // NewBucketWizard_Step1_BucketNameForm, can be rebuilt for the same excavator.
            this.sExcavatorOwningBucket = this.newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            this.sBucketName = this.newBucketWizard_TemporaryStore.BucketName;


            //Invisible form, skipped if bucket sensor is placed on bucket
            if (this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, false) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                // The placement is read for the excavator currently selected in ex, not for
                // sExcavatorOwningBucket. When it equals the on-bucket setting the page is never
                // drawn, and GoForwardFromStart moves on or back at once.
                GoForwardFromStart();
            }
            else if (UsefulBoolMethods.IsHarvester(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                // Harvester mode passes over the page in the same way.
                GoForwardFromStart();
            }
            else
            {
                // Only in this branch is the page actually built and drawn.
                this.AddControlsAndCreateObjects();
            }
        }

        //constructor #2, accessed from NewBucketWizard_SummaryForms
        internal NewBucketWizard_Step2_LengthWebForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
            : base()
        {
            // Reached from the summary page; the page is always drawn, with cancel and save
            // buttons, and both lead back to NewBucketWizard_Summary called with 1.
            this.ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            this.sExcavatorOwningBucket = this.newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            this.sBucketName = this.newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        //constructor #22
        //accessed from DiggingWarningsForm (via NewBucketWizard_SummaryLengths)
        internal NewBucketWizard_Step2_LengthWebForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
            : base()
        {
            // Behaves like origin 2, but keeps sDiggingWindowToEnter so that the summary built on
            // back or forward uses the four-argument constructor with the digging window.
            this.ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        //constructor #3
        internal NewBucketWizard_Step2_LengthWebForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
            : base()
        {
            // Edit path for an existing bucket: no temporary store exists, the current value is
            // read from ex, and saving writes it back with WriteWebLength.
            this.ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            if (bDEBUG) { Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: Constructor#3 for calls from EnterBucketForm."); }

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            this.sBucketName = sBucketNameIncoming;

            this.iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard entry from DiggingWarningsForm when the entire bucket is missing. It mirrors
        /// constructor 1, including passing over the page on sensor placement or harvester mode,
        /// but keeps sDiggingWindowToEnter for the step 1 and step 3 pages it builds.
        /// </summary>
        internal NewBucketWizard_Step2_LengthWebForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
            : base()
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            this.sExcavatorOwningBucket = this.newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            this.sBucketName = this.newBucketWizard_TemporaryStore.BucketName;

            //Invisible form, skipped if bucket sensor is placed on bucket
            if (this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, false) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                // Same pass-over rule as constructor 1, so a store with bGoingBack set sends this
                // origin to the step 1 page that takes the digging window.
                GoForwardFromStart();
            }
            else if (UsefulBoolMethods.IsHarvester(this.mainMenuForm.gpsOrRegularModeEnum))
            {
                GoForwardFromStart();
            }
            else
            {
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Entry from DiggingWarningsForm for one missing value: the calculator starts empty,
        /// saving writes straight to ex, and both back and save lead to a freshly built
        /// DiggingWarningsForm.
        /// </summary>
        internal NewBucketWizard_Step2_LengthWebForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
            : base()
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;


            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            this.sBucketName = sBucketNameIncoming;

            AddControlsAndCreateObjects();
        }

        //Construcor #6 - FROM TROUBLE SHOOT FORM
        internal NewBucketWizard_Step2_LengthWebForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
            : base()
        {
            // Troubleshoot entry, treated like the edit path: the current value is read from ex,
            // saved with WriteWebLength, and both buttons return to WrongMeasurementTest3Form with
            // the stored index.
            this.ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootform;

            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;

            this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            this.sBucketName = sBucketNameIncoming;

            AddControlsAndCreateObjects();
        }
        
        /// <summary>
        /// Used only on the pass-over path of constructors 1 and 4, where no buttons exist. It
        /// still builds a calculator because GoForward copies calculator.Text back into LengthWeb,
        /// so the stored value passes through to the next page.
        /// </summary>
        private void GoForwardFromStart()
        {
            this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
            this.calculator.Text = this.newBucketWizard_TemporaryStore.LengthWeb;

            // When the store's bGoingBack flag is true the page hands over to GoBack, which closes
            // this form itself; that is why the method returns right after.
            if (this.newBucketWizard_TemporaryStore.bGoingBack == true)
            {
                GoBack();
                return;
            }
            else
            {
                // Unlike NextButton_Pressed, nothing is stored through StoreValuesToBeStored and
                // UpdateValues is not called on the next page here.
                GoForward();

                try
                {
                    // Any exception while showing the next page is swallowed so that this form is
                    // still closed below.
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch
                {
                }

                // Closing disposes the calculator made above; the buttons are still null here,
                // which is why DisposeAndClose checks every field for null.
                DisposeAndClose();
            }
        }



        //Detta är huvudmetoden för detta formulär. För att byta typ av calculator genom att ladda om formuläret, allt som behöver göras är att kalla på denna.
        internal override void AddControlsAndCreateObjects()
        {
            // Builds the calculator, window, buttons, illustration and labels in that order; the
            // calculator must exist before NextButton_Pressed or GoForward read its Text.
            try
            {
                //Conversion unit
                this.dMaxValueBeforeWarning = this.mainMenuForm.ex.Return_Right_MeasUnit((float)this.dMaxValueBeforeWarning);
                // Both bounds are converted in place from their current field values, cast to
                // float for Return_Right_MeasUnit, so NextButton_Pressed compares the entered
                // number against limits in the unit ex returns.
                this.dMinValueBeforeWarning = this.mainMenuForm.ex.Return_Right_MeasUnit((float)this.dMinValueBeforeWarning);

                // Only the starting text differs by origin: wizard origins 1, 2, 22 and 4 restore
                // LengthWeb from the store, origins 3 and 6 show the value saved in ex, and origin
                // 5 starts empty.
                switch (this.ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        this.calculator.Text = this.newBucketWizard_TemporaryStore.LengthWeb;
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        this.calculator.Text = this.newBucketWizard_TemporaryStore.LengthWeb;
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        this.calculator.Text = this.newBucketWizard_TemporaryStore.LengthWeb;
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        // A saved length of zero or below is shown as an empty field rather than
                        // as a number; ReadWebLength is called a second time to get the text.
                        // Example: a saved 0.35 appears as its ToString form, while a saved 0
                        // leaves the field blank.
                        if (this.mainMenuForm.ex.ReadWebLength(this.sBucketName) > 0)
                        {
                            this.calculator.Text = this.mainMenuForm.ex.ReadWebLength(this.sBucketName).ToString();
                        }
                        else
                        {
                            this.calculator.Text = "";
                        }
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        this.calculator.Text = this.newBucketWizard_TemporaryStore.LengthWeb;
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        // Nothing is prefilled for a single missing value, so the user always
                        // enters it fresh.
                        this.calculator.Text = "";
                        break;

                    case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                        this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, this.mainMenuForm);
                        // Same prefill rule as the edit path.
                        if (this.mainMenuForm.ex.ReadWebLength(this.sBucketName) > 0)
                        {
                            this.calculator.Text = this.mainMenuForm.ex.ReadWebLength(this.sBucketName).ToString();
                        }
                        else
                        {
                            this.calculator.Text = "";
                        }
                        break;
                }
               
                // Window settings must be in place before the buttons and labels are drawn on
                // Graphics_ZalriViaForm.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


                // The button kinds depend on the origin, so this call needs ClassCreatedBy already
                // set.
                NavigationButtonSettings();
                // Draws the web length illustration into the same graphics surface that
                // LabelSettings then writes on.
                this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.WebLength_Illustration_263x270(), Graphics_ZalriViaForm);
                LabelSettings();

                
            }
            catch (OutOfMemoryException OoME)
            {
                // On running out of memory the user is told, and the current memory total is
                // shown, read without forcing a collection first. The picture box and the
                // navigation buttons are disposed, and a full collection with finalizers runs
                // before the method calls itself to rebuild the page from the beginning.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null) { this.BackButton.Dispose(); }
                if (this.NextButton != null) { this.NextButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();

                OoME.ToString();

                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Releases the drawn buttons, picture box and calculator, detaches the three button
        /// handlers and finally closes and disposes the form. Every step checks for null because on
        /// the pass-over path only the calculator exists.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //GraphicalButtons
            if (this.DetailsButton != null) { this.DetailsButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }

            //Non-graphical buttons & labels
            if (this.calculator != null) { this.calculator.Dispose(); }

            //Disposing objects
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.NextButton != null) { this.NextButton.Dispose(); }

            //Unsubscribing events
            //IndexButtons
            if (this.CalculatorButton != null) { this.CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed); }
            // Each handler is detached by building a new delegate for the same method; event
            // removal matches delegates by target and method, so this removes the subscription
            // made in NavigationButtonSettings.
            if (this.BackButton != null) { this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (this.BackButton != null) { this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (this.NextButton != null) { this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }
            if (this.NextButton != null) { this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }
            if (this.DetailsButton != null) { this.DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed); }

            //GraphicalButtons
            if (this.CalculatorButton != null) { this.CalculatorButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }

            //Non-graphical buttons & labels
            if (this.calculator != null) { this.calculator.Dispose(); }

            //Disposing objects
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.NextButton != null) { this.NextButton.Dispose(); }
            if (this.DetailsButton != null) { this.DetailsButton.Dispose(); }
            // The form itself is closed and disposed last, after its child objects have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Disables this form while the centimetre calculator runs on top of it, passing the
        /// calculator it should fill in; nothing here enables the form again.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            this.mainMenuForm.StartCentimterCalculator(this, this.calculator);
        }


        /// <summary>
        /// Draws three text items straight onto Graphics_ZalriViaForm: a step counter at the top
        /// right, the machine mode tracking text at the top left and the instruction text for the
        /// web length.
        /// </summary>
        private void LabelSettings()
        {
            //Post/form number
            string sTellWhatToDoFormNumber = "";
            // Only wizard origins 1 and 4 get a step counter; every other origin draws an empty
            // string. Example: a regular bucket on a machine with a tilt sensor shows 4/8, without
            // one 3/7, and a tilt bucket always shows 4/10.
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    switch (this.newBucketWizard_TemporaryStore.BucketType)
                    {
                        case TypeOfBucketEnum.Regular: if (this.mainMenuForm.ex.ReadTiltSensorIncluded()) { sTellWhatToDoFormNumber = "4/8"; } else { sTellWhatToDoFormNumber = "3/7"; } break;
                        case TypeOfBucketEnum.tilt: sTellWhatToDoFormNumber = "4/10"; break;
                    }
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    switch (this.newBucketWizard_TemporaryStore.BucketType)
                    {
                        case TypeOfBucketEnum.Regular: if (this.mainMenuForm.ex.ReadTiltSensorIncluded()) { sTellWhatToDoFormNumber = "4/8"; } else { sTellWhatToDoFormNumber = "3/7"; } break;
                        case TypeOfBucketEnum.tilt: sTellWhatToDoFormNumber = "4/10"; break;
                    }
                    break;
            }

            // X is the screen width minus the scaled sum of side distance and label width, so the
            // counter starts that far left of the right screen edge; Y uses the top distance
            // unscaled. Example: a screen 1024 wide with a scaled sum of 150 starts the text at x
            // 874.
            this.Graphics_ZalriViaForm.DrawString(sTellWhatToDoFormNumber, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);



            // All six origins draw the same tracking text at the form location plus the tracking
            // offsets; the switch keeps one branch per origin.
            switch (this.ClassCreatedBy)
            {
                //#1 = regular/tilt
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    //Label - FormTracking
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                //#2 = wizard summary
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    //Label - FormTracking
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                //#22 - Parent constructor #2, wizard, Label - FormTracking
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                //#3 Parent constructor 3, editing a bucket, Label - FormTracking
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                //#4 - error window where the entire bucket is missing
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    //Label - FormTracking
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                //#5 - error window where single value is missing
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                //#6 - Trouble shoot, wrong measurement, just like the EnterBucket constructor
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

         
            //Label - Tell what to do
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Bucket_LengthWebWLength, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }

        /// <summary>
        /// Creates the calculator, back, next and details buttons and wires their Pressed events.
        /// The four rectangles chain left to right: each starts at the previous X plus its width
        /// plus SelectButtonDistanceBeetweenButtons and shares the back button's Y, the menu window
        /// height minus button height and bottom distance. Example: back at X 10 with width 100 and
        /// a gap of 5 gives next an X of 115.
        /// </summary>
        private void NavigationButtonSettings()
        {
            //Back button
            Rectangle BackButtonRectangle = new Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, base.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);

            //Next button
            Rectangle NextButtonRectangle = new Rectangle(BackButtonRectangle.X + BackButtonRectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, BackButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);

            //Calculator button
            Rectangle CalculatorButtonRectangle = new Rectangle(NextButtonRectangle.X + NextButtonRectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, NextButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);

            //Details button
            Rectangle DetailsButtonRectangle = new Rectangle(CalculatorButtonRectangle.X + CalculatorButtonRectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, CalculatorButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);


            // The calculator button is the same for every origin, so it is created before the
            // origin switches.
            CalculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(this.mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(this.CalculatorButton_Pressed);



            // Origins 1 and 4 are wizard steps and get a wizard back button; every other origin
            // gets a cancel button, and all of them call BackButton_Pressed.
            switch (this.ClassCreatedBy)
            {
                //#1 Standard wizard, just use back button
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                //#2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;


                //#22
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
                //#3
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                //#4
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                //#5
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                //#6
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);

                    //Event
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }






            // Likewise origins 1 and 4 get the wizard next button, while the rest get a save
            // button of the calculator type; every one calls NextButton_Pressed.
            switch (this.ClassCreatedBy)
            {
                //#1 Standard wizard - regular next button
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;






                //#2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;


                //#22
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
                //#3
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                //#4
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                //#5
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                //#6
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

                    //Event
                    this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }

           

          


            //Details button
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);

            //Event
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            return;
        }

        /// <summary>
        /// Disables this form and opens LengthWeb_DetailsForm with a reference back to it.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            new LengthWeb_DetailsForm(this.mainMenuForm, this) { Visible = true }.Activate();
        }

        /// <summary>
        /// Back and cancel share one route.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            GoBack();
        }

        /// <summary>
        /// Rebuilds and shows the page this one came from, then closes this form; nothing is stored
        /// on this path. Origins 1 and 4 return to bucket naming (4 with the digging window), 2 and
        /// 22 to the summary, 3 to the bucket editor with its indices, 6 to the troubleshoot test
        /// and 5 to a new DiggingWarningsForm.
        /// </summary>
        private void GoBack()
        {
            switch (this.ClassCreatedBy)
            {
                //#1
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    new NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, this.sExcavatorOwningBucket) { Visible = true }.Activate();
                    break;

                //#2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    new NewBucketWizard_Summary(this.mainMenuForm, this.newBucketWizard_TemporaryStore, 1) { Visible = true }.Activate();
                    break;

                //#22
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 1, this.mainMenuForm) { Visible = true }.Activate();
                    break;

                //#3
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    new EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex) { Visible = true }.Activate();
                    break;

                //#6 - trouble shoot, wrong measurement
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    //Back to parent Trouble Shoot test#3 form
                    new WrongMeasurementTest3Form(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                    break;

                //#4
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    new NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sDiggingWindowToEnter) { Visible = true }.Activate();
                    break;

                //#5
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The warnings form gets a fresh CheckExcavatorSettingsOKBeforeDigging result,
                    // and showing it is wrapped so that a failure there still lets this form
                    // close.
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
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
            // Runs for every origin after the switch, including when GoForwardFromStart called
            // this method.
            DisposeAndClose();
        }

        /// <summary>
        /// Checks the entered number and moves on. Zero is refused outright; a value whose
        /// magnitude lies inside the converted band is stored and the next page shown; any other
        /// value builds the next page hidden and asks for confirmation through
        /// ValueCorrectYesNoForm.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            //Control
            if (this.calculator.EnteredNumberIsZero == false)
            {

                // The range test uses absolute values on both sides, so the sign is ignored.
                // Example with the default bounds 0 and 1 before conversion: 0.5 passes, while 1.5
                // and -2 both fail.
                double dEnteredDouble = ZalriVia_ConvertClass.ToDouble(this.calculator.Text);
                if ( ((Math.Abs(dEnteredDouble) <= Math.Abs(this.dMaxValueBeforeWarning)) && (Math.Abs(this.dMinValueBeforeWarning) <= Math.Abs(dEnteredDouble))) == true)
                {
                    // Storing comes first (a direct write for origins 3, 5 and 6), then GoForward
                    // copies the text into the store for the wizard origins and builds NextForm,
                    // and UpdateValues lets that page refresh before it is shown.
                    StoreValuesToBeStored();
                    GoForward();
                    NextForm.UpdateValues();

                    try
                    {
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
                    // Mirrors GoForward, including copying LengthWeb into the store for the wizard
                    // origins, but StoreValuesToBeStored is not called here, so origins 3, 5 and 6
                    // write nothing to ex from this branch.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                            this.newBucketWizard_TemporaryStore.LengthWeb = this.calculator.Text;
                            this.NextForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore);
                            break;

                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                            this.newBucketWizard_TemporaryStore.LengthWeb = this.calculator.Text;
                            this.NextForm = new NewBucketWizard_Summary(this.mainMenuForm, this.newBucketWizard_TemporaryStore, 1);
                            break;

                        case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                            this.newBucketWizard_TemporaryStore.LengthWeb = this.calculator.Text;
                            this.NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, this.sDiggingWindowToEnter, 1, this.mainMenuForm);
                            break;

                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                            if (bDEBUG)
                            {
                                Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm = new EnterBucketForm(.,mainMenuForm,.);");
                                Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm instance of mainMenuForm returns ReadWebLength() = " + UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadWebLength(this.sBucketName).ToString()));
                            }
                            this.NextForm = new EnterBucketForm(this.mainMenuForm, this.sExcavatorOwningBucket, this.sBucketName, this.iSelectedIndexEnterBucketForm, this.iAvailableBucketsListBoxSelectedIndex);
                            break;

                        case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                            //Back to parent Trouble Shoot test#3 form
                            this.NextForm = new WrongMeasurementTest3Form(this.mainMenuForm, this.iSelectedIndexFromTroubleShoot);
                            break;

                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                            this.newBucketWizard_TemporaryStore.LengthWeb = this.calculator.Text;
                            this.NextForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm, this.newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
                            break;

                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            this.NextForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
                            break;
                    }

                    try
                    {
                        // The next page is hidden so that only the confirmation form shows; that
                        // form receives both this form and NextForm.
                        this.NextForm.Visible = false;
                    }
                    catch
                    {
                    }

                    // The flag tells ValueCorrectYesNoForm whether the value is above the upper
                    // bound; it is false for values below the lower bound and for negative values
                    // whose magnitude is too large. Example: 1.5 gives true, -2 gives false.
                    new ValueCorrectYesNoForm(this, this.NextForm, (dEnteredDouble > this.dMaxValueBeforeWarning), this.mainMenuForm) { Visible = true }.Activate();
                }
            }
            else
            {
                // Zero disables this form while ValueCanNotBeZeroForm is shown over it.
                this.Enabled = false;

                new ValueCanNotBeZeroForm(this, this.mainMenuForm) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Builds NextForm for the origin without showing it; callers handle UpdateValues, showing
        /// and closing. For wizard origins 1, 2, 22 and 4 this is also where calculator.Text is
        /// saved into LengthWeb, so the store and calculator must exist on those paths.
        /// </summary>
        private void GoForward()
        {
            switch (ClassCreatedBy)
            {
                //#1
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    NextForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    break;

                //#2
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 1);
                    break;

                //#22
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 1, mainMenuForm);
                    break;

                //#3
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    // Debug output only, reading the stored value back from ex before the editor
                    // page is built.
                    if (bDEBUG)
                    {
                        Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm = new EnterBucketForm(.,mainMenuForm,.);");
                        Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm instance of mainMenuForm returns ReadWebLength() = " + UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadWebLength(this.sBucketName).ToString()));
                    }
                    NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                    break;

                //#6
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    //Back to parent Trouble Shoot test#3 form
                    NextForm = new WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
                    break;

                //#4
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    NextForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    break;

                //#5
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // Origin 5 returns to a warnings form built with a fresh check result and the
                    // same digging window.
                    NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    break;
            }
        }


        /// <summary>
        /// Writes the length to ex, keyed by sBucketName, only for the direct-edit origins 3, 5 and
        /// 6. Origin 4 is listed with no action and origins 1, 2 and 22 have no case; their value
        /// reaches the temporary store through GoForward instead.
        /// </summary>
        internal override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                //#3
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    if (bDEBUG) { Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: calling WriteWebLength() with value = " + calculator.Text); }
                    mainMenuForm.ex.WriteWebLength(sBucketName, calculator.Text);
                    break;

                //#4
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    break;

                //#5
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteWebLength(sBucketName, calculator.Text);
                    break;

                //#6
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    mainMenuForm.ex.WriteWebLength(sBucketName, calculator.Text);
                    break;
            }
        }


    	/// <summary> 
    	/// Clean up any resources being used.
    	/// </summary>
    	protected override void Dispose( bool disposing )
    	{
    		// The designer container is released only when disposing is true; base cleanup runs in
    		// either case.
    		if( disposing )
    		{
    			if (components != null) 
    			{
    				components.Dispose();
    			}
    		}
    		base.Dispose( disposing );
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
            // NewBucketWizard_Step2_LengthWebForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewBucketWizard_Step2_LengthWebForm";
            this.Text = "NewBucketWizard_Step2_LengthWebForm";
            this.ResumeLayout(false);

    	}
    	#endregion
    }
}
