/*
 * Shows a step in which the web length of a bucket is typed on an on-screen calculator, then sends
 * the user forward or back depending on which of seven constructors created the form. Each
 * constructor records its origin in ClassCreatedBy, fills the fields it has and normally calls
 * AddControlsAndCreateObjects, which builds the calculator with a starting value, the navigation
 * buttons, an illustration and the labels. Next checks the value against a warning range, stores
 * it in the wizard's temporary store or through mainMenuForm.ex, lets GoForward build the next
 * form and closes this one. Back or Cancel runs GoBack, which opens the previous form and also
 * closes this one. Two constructors skip the step through GoForwardFromStart when the sensor sits
 * directly on the bucket or the mode is a harvester.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Every method that decides a layout, a start value or a target branches on ClassCreatedBy. A
    /// new origin therefore needs a case in AddControlsAndCreateObjects, LabelSettings,
    /// NavigationButtonSettings, GoBack, GoForward and NextButton_Pressed, and in
    /// StoreValuesToBeStored if the value must be written straight to the settings.
    /// </summary>
    public class NewBucketWizard_Step2_LengthWebForm : ZalriViaForm
    {
        /// <summary>
        /// Created in NavigationButtonSettings, so it stays null on the skip path through
        /// GoForwardFromStart, like the other buttons.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// When set to true, constructor 3 and the EnterBucketForm branches write trace lines to
        /// the console. As written it is false, so those lines never run.
        /// </summary>
        private static bool bDEBUG = false;
        /// <summary>
        /// Set only by the constructor that records Constructor3. GoBack and GoForward hand it back
        /// unchanged to EnterBucketForm together with iAvailableBucketsListBoxSelectedIndex.
        /// </summary>
        private int iSelectedIndexEnterBucketForm;
        /// <summary>
        /// Null until GoForward or the out-of-range branch of NextButton_Pressed assigns it. Every
        /// place that shows it runs after one of those assignments.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// The bounds start as 0.0 and 1.0. AddControlsAndCreateObjects passes both through
        /// Return_Right_MeasUnit before NextButton_Pressed compares the entered value against them.
        /// </summary>
        private double dMinValueBeforeWarning = 0.0;
        private double dMaxValueBeforeWarning = 1.0;
        /// <summary>
        /// Comes either from the temporary store or straight from a constructor argument. The value
        /// is forwarded to Step1 and EnterBucketForm.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// Key under which ReadWebLength and WriteWebLength read and write the saved web length.
        /// </summary>
        private string sBucketName;
        /// <summary>
        /// Only the constructors for origins 1, 2, 22 and 4 set this field; for 3, 5 and 6 it stays
        /// null. Every branch those three origins reach avoids reading it: LabelSettings reads
        /// BucketType only for 1 and 4, and GoForward writes LengthWeb only for 1, 2, 22 and 4.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Set only by the troubleshoot constructor. GoBack and GoForward pass it to
        /// WrongMeasurementTest3Form.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot;
        /// <summary>
        /// There is one value per constructor. The value decides the starting text, whether Back
        /// and Next are wizard buttons or Cancel and Save, whether a step counter is drawn, which
        /// form opens on Back or Next, and whether the value is written through ex.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            Constructor6_FromTroubleShootform
        }
        /// <summary>
        /// Each constructor assigns this before InitializeComponent and before any other method
        /// runs, because every later method reads it.
        /// </summary>
        private NewBucketWizard_Step2_LengthWebForm.enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Holds the entered text. Its Text is what gets copied into the temporary store or written
        /// with WriteWebLength, without further formatting.
        /// </summary>
        private Calculator calculator;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Set by the constructors for origins 22, 4 and 5. It is forwarded to
        /// NewBucketWizard_Summary, NewBucketWizard_Step1_BucketNameForm,
        /// NewBucketWizard_Step3_LengthFrontForm or DiggingWarningsForm.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// Forwarded untouched to EnterBucketForm so that form can be rebuilt with the same list
        /// selection.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;

        /// <summary>
        /// Disables this form while mainMenuForm runs the calculator for it, passing both the form
        /// and the calculator. This handler does not re-enable the form.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// Constructor for origin 1. It takes the bucket and excavator names from the temporary
        /// store and reads the sensor placement of the current excavator. If the placement equals
        /// BucketSensorPlacementDirectlyOnBucket, or the selected mode is a harvester, it skips the
        /// step without building any controls; otherwise it builds the form.
        /// </summary>
        public NewBucketWizard_Step2_LengthWebForm(
            MainMenuForm mainMenuFormIncoming,
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            //If the sensor is placed directly on the bucket, then there can not be web length
            var sensorPlacement = mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, false);
            if (sensorPlacement == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                // GoForwardFromStart calls DisposeAndClose before this constructor returns. The
                // caller therefore gets back an object whose close has already been requested.
                GoForwardFromStart();
            }
            else if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                GoForwardFromStart();  //Does not have web length
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Constructor for origin 2. The bool only separates this overload from the first and is
        /// never read. No skip check runs here, so the controls are always built.
        /// </summary>
        public NewBucketWizard_Step2_LengthWebForm(
            MainMenuForm mainMenuFormIncoming,
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used when accessed from NewBucketWizard_SummaryLengths via DiggingWarningsForm.
        /// </summary>
        public NewBucketWizard_Step2_LengthWebForm(
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Same as constructor 2, but it keeps sDiggingWindowToEnter so that GoBack and
            // GoForward can use the four-argument NewBucketWizard_Summary overload.
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used when accessed from EnterBucketForm.
        /// </summary>
        public NewBucketWizard_Step2_LengthWebForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            string sBucketNameIncoming,
            int iAvailableBucketsListBoxSelectedIndexIncoming,
            int iSelectedIndexEnterBucketFormIncoming)
        {
            // Constructor for origin 3. It gets no temporary store, so it receives the names and
            // both list indexes directly. Its starting value is read from the saved settings, and
            // the value is saved with WriteWebLength on Next.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            if (bDEBUG) Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: Constructor#3 for calls from EnterBucketForm.");

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Fields are assigned after InitializeComponent but before
            // AddControlsAndCreateObjects, which needs sBucketName for ReadWebLength.
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        public NewBucketWizard_Step2_LengthWebForm(
            MainMenuForm mainMenuFormIncoming,
            NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors,
            string sDiggingWindowToEnterIncoming
            )
        {
            // Constructor for origin 4. It runs the same skip check as constructor 1 but also
            // keeps sDiggingWindowToEnter, so that the skip path and GoForward can pass the window
            // name on to Step3.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;

            //If the sensor is placed directly on the bucket, then there can not be web length
            var sensorPlacement = mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, false);
            if (sensorPlacement == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            {
                GoForwardFromStart();
            }
            else if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                GoForwardFromStart();  //Does not have web length
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }

        public NewBucketWizard_Step2_LengthWebForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            string sBucketNameIncoming,
            string sDiggingWindowToEnterIncoming
            )
        {
            // Constructor for origin 5. It has no temporary store, its starting text is always
            // blank, Next writes the value with WriteWebLength, and both Back and Next end in a
            // new DiggingWarningsForm.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor only usable from troubleshootform.
        /// </summary>
        public NewBucketWizard_Step2_LengthWebForm(
            MainMenuForm mainMenuFormIncoming,
            int iSelectedIndexIncoming,
            string sExcavatorOwningBucketIncoming,
            string sBucketNameIncoming
        )
        {
            // Constructor for origin 6. It keeps the index handed over so that
            // WrongMeasurementTest3Form can be reopened with it on both Back and Next.
            ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootform;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Skip path used only by constructors 1 and 4. It creates the calculator with the same
        /// settings as the normal path and loads it with the store's current LengthWeb. That way
        /// GoForward copies the existing value back unchanged instead of erasing it. If bGoingBack
        /// is set, GoBack opens Step1; otherwise GoForward builds Step3 and it is shown. No buttons
        /// or picture box exist on this path.
        /// </summary>
        private void GoForwardFromStart()
        {
            calculator = new Calculator(
            this,
            false,
            false,
                    1,
            mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
            mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
            /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;

            calculator.Text = newBucketWizard_TemporaryStore.LengthWeb;

            if (newBucketWizard_TemporaryStore.bGoingBack)
            {
                GoBack();
            }
            else
            {
                GoForward();
                // Any exception while showing or activating the next form is swallowed, so
                // DisposeAndClose still runs and this form does not stay open.
                try
                {
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch { }
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Works in a fixed order: convert the warning bounds, create the calculator with a
        /// starting text chosen by origin, apply the standard window settings, create the buttons,
        /// draw the illustration, then draw the labels. The labels are drawn last, on the same
        /// Graphics_ZalriViaForm, so their text lies on top of the illustration.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The conversion goes through float, and it happens before NextButton_Pressed can
                // run, so that method always compares against the converted bounds.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // Starting text by origin: for 1, 2, 22 and 4 it is the store's LengthWeb; for 3
                // and 6 it is the saved value if positive, else blank; for 5 it is always blank.
                // Each case passes a maximum of one digit before the comma, and the digits after
                // it come from graphicParameters.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;
                        calculator.Text = newBucketWizard_TemporaryStore.LengthWeb;

                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        this.mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;
                        calculator.Text = newBucketWizard_TemporaryStore.LengthWeb;

                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        this.mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;
                        calculator.Text = newBucketWizard_TemporaryStore.LengthWeb;

                        break;

                    // ReadWebLength is called twice here, once for the test and once for the text.
                    // For example, a saved 0.35 shows as "0.35" through double.ToString, which
                    // uses the current culture, while a saved 0 or a negative value shows as an
                    // empty field.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;

                        if (mainMenuForm.ex.ReadWebLength(sBucketName) > 0)
                            calculator.Text = mainMenuForm.ex.ReadWebLength(sBucketName).ToString();
                        else calculator.Text = "";

                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:

                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        this.mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;
                        calculator.Text = newBucketWizard_TemporaryStore.LengthWeb;

                        break;

                    // The field starts blank whatever is stored for this bucket, so the user must
                    // type a new value.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        this.mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;
                        calculator.Text = "";

                        break;

                    // Reads the starting value the same way as origin 3: the saved length if it is
                    // above zero, otherwise an empty field.
                    case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                        calculator = new Calculator(
                        this,
                        false,
                        false,
                                1,
                        mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements,
                        mainMenuForm);  //(ZalriViaForm baseFormIncoming, bool bIsNegative, bool bSetDotAsFirstCharacter, int iMaxNumberOfItemsBeforeComma, int iMaxNumberOfItemsAfterComma);
                        /// Constructor used to set NumberOfItemsBeforeComma to 1 instead of end result value = mainMenuForm.graphicParameters.NumberOfItemsBeforeCommaMachineMeasurements;

                        if (mainMenuForm.ex.ReadWebLength(sBucketName) > 0)
                            calculator.Text = mainMenuForm.ex.ReadWebLength(sBucketName).ToString();
                        else calculator.Text = "";
                        break;
                }


                // Runs before NavigationButtonSettings and LabelSettings, both of which position
                // items relative to this.Location.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                NavigationButtonSettings();
                // Paints the web length illustration onto the form's graphics through
                // graphBitmapMet before any text is drawn.
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.WebLength_Illustration_263x270(), Graphics_ZalriViaForm);
                LabelSettings();
            }
            catch (OutOfMemoryException oomex)
            {
                // On OutOfMemoryException it shows two message boxes, the second with
                // GC.GetTotalMemory(false). It then disposes the picture box and any Back and Next
                // buttons, forces a collection, waits for finalizers and calls this method again
                // from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                //Dispose.
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                    BackButton.Dispose();
                if (NextButton != null)
                    NextButton.Dispose();

                //Collect garbage.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                oomex.ToString();

                //Restart this form.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Called from GoBack, from NextButton_Pressed after an accepted value and from
        /// GoForwardFromStart. Every member is null-checked because the skip path never creates the
        /// buttons, the calculator button or the details button. It finishes with the base
        /// CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()//Button pressed
        {
            if (DetailsButton != null) DetailsButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();

            // Detaching the Pressed handlers removes the buttons' references to this form's
            // methods before the buttons are disposed.
            if (CalculatorButton != null) CalculatorButton.Pressed -= CalculatorButton_Pressed;
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
            if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
            if (DetailsButton != null) DetailsButton.Pressed -= DetailsButton_Pressed;

            if (CalculatorButton != null) CalculatorButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (calculator != null) calculator.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();

            // Base-class close and dispose of the form itself. It comes after all child controls
            // above have been handled.
            this.CloseAndDispose();
            return;
        }

        #region NavigationButtonSettings()

        /// <summary>
        /// Draws three strings straight onto Graphics_ZalriViaForm: a step counter near the top
        /// right, the current mode near the top left, and the instruction text from allTextStrings.
        /// The instruction sits in a scaled rectangle whose top is the mode label's height plus its
        /// top distance plus a gap.
        /// </summary>
        private void LabelSettings()
        {
            //Write which step of the wizard this is to the upper right of the screen
            string sIterationNumber = "";
            // Only origins 1 and 4 get a counter. A Regular bucket shows "4/8" if
            // ReadTiltSensorIncluded is true, else "3/7", and a tilt bucket shows "4/10". Any
            // other origin or bucket type leaves the string empty, and the empty string is still
            // drawn.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    switch (newBucketWizard_TemporaryStore.BucketType)
                    {
                        case ZalriVia.TypeOfBucketEnum.Regular:
                            if (mainMenuForm.ex.ReadTiltSensorIncluded()) sIterationNumber = "4/8";
                            else sIterationNumber = "3/7";
                            break;
                        case ZalriVia.TypeOfBucketEnum.tilt:
                            sIterationNumber = "4/10";
                            break;
                    }
                    break;
            }
            // X is the screen width minus the scaled sum of the side distance and the label width.
            // For example, a 1280 px screen with a scaled sum of 200 puts the text at x = 1080. Y
            // is the unscaled distance from the top.
            Graphics_ZalriViaForm.DrawString(
               sIterationNumber,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),//[px]
                this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);//[px]


            //Write Mode at upp left area of the screen.
            switch (ClassCreatedBy)
            {
                // All seven enum values are listed, so the mode label is drawn for every origin.
                // Its position is the form's Location plus the unscaled offsets.
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:

                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),//Mode(Button which was pressed to get here)
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),//[px]
                        (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));//[px]
                    break;
            }

            //Write what the user should do at lower left area
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.Bucket_LengthWebWLength,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                (
                this.mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),//[px] Distance from the top of the mode label(that shows it is beeing tracked)
                this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight
                )));

        }

        /// <summary>
        /// Creates the calculator, Back, Next and Details buttons through buttonMet and attaches a
        /// Pressed handler to each. Every enum value appears in both switches, so on this path all
        /// four buttons always exist afterwards.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Rectangle backButtonDestRect =
           new Rectangle(
               this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
               this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
               mainMenuForm.graphicParameters.MenuBackButtonWidth,
               mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle showDetailsButtonDestRect =
                new Rectangle(
                backButtonDestRect.X + backButtonDestRect.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                backButtonDestRect.Y,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle calculatorButtonDestRect =
                new Rectangle(
                showDetailsButtonDestRect.X + showDetailsButtonDestRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                showDetailsButtonDestRect.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle savedInformationButtonDestRect =
                new Rectangle(
                calculatorButtonDestRect.X + calculatorButtonDestRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                calculatorButtonDestRect.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            //Get button for the calculator which should be pressed when the user wants to change the distances.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            //Get BackButton
            switch (ClassCreatedBy)
            {
                // Origins 1 and 4 are wizard steps and get the wizard Back and Next buttons. The
                // other five get Cancel and Save instead, but the same handlers, so only GoBack,
                // GoForward and StoreValuesToBeStored decide what actually happens.
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }

            //Get NextButton
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    // Save button of the Calculator type. It is still stored in NextButton and
                    // handled by NextButton_Pressed.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }

            //Get DetailsButton
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            // The details handler opens a separate form and leaves this one open.
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }

        /// <summary>
        /// Disables this form and opens LengthWeb_DetailsForm with a reference to it. The details
        /// form is given this form, and nothing here re-enables it.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            new LengthWeb_DetailsForm(this.mainMenuForm, this) { Visible = true }.Activate();
        }

        /// <summary>
        /// Back and Cancel both end here. Nothing is stored, so the typed value is discarded.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            GoBack();
        }

        /// <summary>
        /// Opens the form that matches the origin, then calls DisposeAndClose for every case.
        /// Origins 2 and 22 reopen the summary with the argument 1, the same value GoForward uses.
        /// Origin 3 reopens EnterBucketForm with both saved list indexes.
        /// </summary>
        private void GoBack()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    // Step1 gets only the owning excavator name here; the origin-4 branch below
                    // also passes sDiggingWindowToEnter.
                    new NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, sExcavatorOwningBucket) { Visible = true }.Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    new NewBucketWizard_Summary(this.mainMenuForm, newBucketWizard_TemporaryStore, 1) { Visible = true }.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 1, this.mainMenuForm) { Visible = true }.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    new EnterBucketForm(this.mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex) { Visible = true }.Activate();
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    new WrongMeasurementTest3Form(this.mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    new NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, sExcavatorOwningBucket, this.sDiggingWindowToEnter) { Visible = true }.Activate();
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                // CheckExcavatorSettingsOKBeforeDigging is evaluated at the moment Back is
                // pressed, and its result is handed to the new DiggingWarningsForm.
                DiggingWarningsForm diggingWarningsForm = 
                    new DiggingWarningsForm(this.mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                // Exceptions while showing the warnings form are swallowed, so DisposeAndClose
                // below still runs.
                try
                {
                    diggingWarningsForm.Visible = true;
                    diggingWarningsForm.Activate();
                }
                catch { }
                break;
            }
            DisposeAndClose();
        }

        /// <summary>
        /// A zero entry opens ValueCanNotBeZeroForm. A value within the warning range is stored and
        /// the next form is shown. A value outside the range builds the next form hidden and hands
        /// it to ValueCorrectYesNoForm together with this form.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            if (calculator.EnteredNumberIsZero == false)
            {
                double dCalculatorText = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                // The test uses absolute values: |min| ≤ |v| ≤ |max|. With bounds of 0.0 and 1.0,
                // for example, 0.45 passes, while 1.2 fails and goes to the warning branch.
                if (Math.Abs(dCalculatorText) <= Math.Abs(dMaxValueBeforeWarning) &&
                    Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dCalculatorText)) 
                {
                    // StoreValuesToBeStored runs before GoForward. For origin 5, the settings
                    // check inside GoForward therefore runs after WriteWebLength. GoForward copies
                    // the text into the temporary store for the wizard origins, and UpdateValues
                    // is called on the new form before it is shown.
                    StoreValuesToBeStored();
                    GoForward();
                    NextForm.UpdateValues();
                    try
                    {
                        NextForm.Visible = true;
                        NextForm.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                }
                else
                {
                    // Builds the same next form as GoForward, including the LengthWeb copy for
                    // origins 1, 2, 22 and 4. StoreValuesToBeStored is public and is not called in
                    // this branch, and this form stays open.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                            newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                            NextForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                            break;

                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                            newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                            NextForm = new NewBucketWizard_Summary(this.mainMenuForm, newBucketWizard_TemporaryStore, 1);
                            break;

                        case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                            newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                            NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 1, this.mainMenuForm);
                            break;

                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                            if (bDEBUG)
                            {
                                Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm = new EnterBucketForm(.,mainMenuForm,.);");
                                Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm instance of mainMenuForm returns ReadWebLength() = " + mainMenuForm.ex.ReadWebLength(sBucketName).ToString().ReturnStringWithThreeDecimals());
                            }
                            NextForm = new EnterBucketForm(this.mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                            break;

                        case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                            NextForm = new WrongMeasurementTest3Form(this.mainMenuForm, iSelectedIndexFromTroubleShoot);
                            break;

                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                            newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                            NextForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm,
                                newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
                            break;
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                            NextForm = new DiggingWarningsForm(this.mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                            break;
                    }
                    // The next form is kept hidden, and any exception from hiding it is swallowed.
                    try
                    {
                        NextForm.Visible = false;
                    }
                    catch { }
                    // The third argument is true when the value is above dMaxValueBeforeWarning,
                    // and false otherwise, for example when |value| fell below the minimum. With a
                    // maximum of 1.0, an entry of 1.2 passes true.
                    new ValueCorrectYesNoForm(this, NextForm, dCalculatorText > dMaxValueBeforeWarning, mainMenuForm) { Visible = true }.Activate();
                }
            }
            else
            {
                // Disables this form before opening ValueCanNotBeZeroForm, which is handed this
                // form.
                this.Enabled = false;
                new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Only assigns NextForm; showing the form and closing this one are left to the callers.
        /// For origins 1, 2, 22 and 4 it first writes calculator.Text into the store's LengthWeb so
        /// the next wizard form sees it. For 3, 5 and 6 the value is persisted only by
        /// StoreValuesToBeStored.
        /// </summary>
        private void GoForward()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_AccessedFromNewBucketWizard_Step1_BucketNameForm:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    // Two-argument Step3 overload for the plain wizard; origin 4 below uses the
                    // four-argument overload with false and sDiggingWindowToEnter.
                    NextForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    // The summary is built with the argument 1, the same value GoBack passes for
                    // origins 2 and 22.
                    NextForm = new NewBucketWizard_Summary(this.mainMenuForm, newBucketWizard_TemporaryStore, 1);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    NextForm = new NewBucketWizard_Summary(this.newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 1, this.mainMenuForm);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    if (bDEBUG)
                    {
                        Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm = new EnterBucketForm(.,mainMenuForm,.);");
                        Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: NextForm instance of mainMenuForm returns ReadWebLength() = " + mainMenuForm.ex.ReadWebLength(sBucketName).ToString().ReturnStringWithThreeDecimals());
                    }
                    NextForm = new EnterBucketForm(this.mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    NextForm = new WrongMeasurementTest3Form(this.mainMenuForm, iSelectedIndexFromTroubleShoot);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    newBucketWizard_TemporaryStore.LengthWeb = calculator.Text;
                    NextForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm,
                        newBucketWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // CheckExcavatorSettingsOKBeforeDigging is evaluated here. In the accepted
                    // Next path this happens after StoreValuesToBeStored has written the new web
                    // length.
                    NextForm = new DiggingWarningsForm(this.mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    break;
            }
        }

        #endregion NavigationButtonSettings()

        /// <summary>
        /// Writes the raw calculator text with WriteWebLength, keyed by sBucketName, only for
        /// origins 3, 6 and 5. Origin 4 is an explicit no-op, and 1, 2 and 22 have no case, so
        /// wizard values live only in the temporary store when this method runs.
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    if (bDEBUG) 
                    {
                        Console.WriteLine("\nNewBucketWizard_Step2_LengthWebForm: calling WriteWebLength() with value = " + calculator.Text);
                    }
                    mainMenuForm.ex.WriteWebLength(sBucketName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootform:
                    mainMenuForm.ex.WriteWebLength(sBucketName, calculator.Text);    //Store the value
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    mainMenuForm.ex.WriteWebLength(sBucketName, calculator.Text);    //Store the value
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    break;
            }

        }

        #region Dispose  // ===============================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when one exists, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the designer defaults: DPI autoscaling at 96, auto-scroll and a 638×455 client
        /// size. Every constructor calls it right after setting ClassCreatedBy, before any field
        /// from the arguments is assigned.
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
