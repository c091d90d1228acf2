/*
 * Shows one length-entry screen with an on-screen calculator, used both inside the new-machine
 * wizard and from other settings, digging-warning and troubleshooting screens. Each constructor
 * records its origin in ClassCreatedBy and then calls AddControlsAndCreateObjects. That method
 * switches on the origin to create the calculator, prefill it from the wizard's temporary store or
 * the stored machine, set bExcavatorHasArticulatedBoom, build the buttons, and draw the picture
 * and labels. Next rejects a zero entry, writes the text to the temporary store or (through
 * StoreValuesToBeStored) to the machine, and picks the following form by origin and GNSSMode; a
 * value outside the warning range first needs confirmation. Back opens the origin's previous form,
 * then DisposeAndClose releases this one.
 */
using ZalriVia;
using ZalriVia.Common.Logging;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard;
using TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard;
using TorlaLin.Forms.Verification.Verify_Wizard;
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    #region Using Directives

    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.Digging;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
    using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
    using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion Using Directives

    #region Namespaces

    #endregion Namespaces

    /// <summary>
    /// Fourth grid button clicked
    /// </summary>
    public class NewMachineWizard_Step3a_TypeBoomLengthForm : ZalriViaForm
    {
        #region Protected Fields

        #endregion Protected Fields

        #region Private Fields

        /// <summary>
        /// displays the calculator
        /// </summary>
        private PictureBoxButton CalculatorButton;

        /// <summary>
        /// Form to show after this one. It is set only in NextButton_Pressed and either opened
        /// straight away or kept hidden behind the ValueCorrectYesNoForm confirmation. The type is
        /// the base form so that any of the possible next steps can be stored here.
        /// </summary>
        private ZalriViaForm NextForm;

        /// <summary>
        /// Wizard state shared with the other wizard steps. Only the constructors for origins
        /// Constructor1, Constructor2, Constructor22 and Constructor4 assign it. The paths for the
        /// other origins read the stored machine through mainMenuForm.ex instead, so they never
        /// touch this field.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

        /// <summary>
        /// Is set to the name of the machine we are currently editing
        /// </summary>
        private string sCurrentExcavatorName;

        /// <summary>
        /// Is required to specify what type of class this is, so that values in the journey-window are not updated when they should not.
        /// </summary> 
        private enumClassCreatedBy ClassCreatedBy;

        #endregion Private Fields

        #region Private Enums

        /// <summary>
        /// Origin of this form. Every switch in the class branches on it: the prefill, the buttons,
        /// the labels, where Back and Next lead, and whether StoreValuesToBeStored writes anything.
        /// </summary>
        private enum enumClassCreatedBy
        {
            /// <summary>
            /// Set by the two-argument constructor. This is the plain wizard step, prefilled from
            /// and saved to the temporary store.
            /// </summary>
            Constructor1_Default,
            /// <summary>
            /// Set by the constructor with a separating bool. Back and Next both return to
            /// NewMachineWizard_Summary.
            /// </summary>
            Constructor2_AccessedFromNewMachineWizard_Summary,
            /// <summary>
            /// Set by the constructor taking the digging window name. Next may continue to the
            /// articulated-boom length step before the summary.
            /// </summary>
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            /// <summary>
            /// Set by the constructor taking a machine name and an articulated-boom flag. The value
            /// is read from, and written to, the named stored machine.
            /// </summary>
            Constructor3_AccessedFromEnterMachineForm,
            /// <summary>
            /// Set by the constructor taking both the temporary store and a digging window name. It
            /// follows the full wizard route like Constructor1_Default, but passes the window name
            /// on.
            /// </summary>
            Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing,
            /// <summary>
            /// Set by the constructor taking only a bool and a window name. It edits the currently
            /// selected machine and returns to DiggingWarningsForm.
            /// </summary>
            Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
            /// <summary>
            /// Troubleshooting origin used when the current machine has no articulated boom.
            /// </summary>
            Constructor6_FromTroubleShootWizard,
            /// <summary>
            /// Troubleshooting origin used when the current machine has an articulated boom. It
            /// differs from the previous value only in the test form that Back and Next open.
            /// </summary>
            Constructor6_FromTroubleShootWizardArticBoom
        }

        #endregion Private Enums

        /// <summary>
        /// For the wizard origins (1 and 4) this holds a wizard Back button, and for all other
        /// origins a Cancel button. BackButton_Pressed handles both.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// For the wizard origins (1 and 4) this holds a wizard Next button, and for all other
        /// origins a Save button. NextButton_Pressed handles both.
        /// </summary>
        private PictureBoxButton NextButton;

        /// <summary>
        /// displays the details for this part of the machine
        /// </summary>
        private PictureBoxButton DetailsButton;

        /// <summary>
        /// number pad for entering values
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// Name of the digging window to return to. It is set only by the Constructor22,
        /// Constructor4 and Constructor5 paths and is handed unchanged to whichever form opens
        /// next.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// List index passed in from the troubleshooting wizard. It is handed back unchanged to the
        /// troubleshooting form opened by Back or Next.
        /// </summary>
        private int iSelectedIndexFromTroubleShoot;

        /// <summary>
        /// Chooses between the articulated-boom and plain illustration and details form. Depending
        /// on origin, it is filled from the constructor argument, the temporary store or the
        /// current machine.
        /// </summary>
        private bool bExcavatorHasArticulatedBoom;

        /// <summary>
        /// Calculator button pressed event
        /// </summary>
        private void CalculatorButton_Pressed(object sender, System.EventArgs e)
        {
            // Blocks input to this form while the calculator is shown on top of it. The same
            // calculator object created in AddControlsAndCreateObjects is handed over, so the
            // entered text ends up in calculator.Text.
            this.Enabled = false;
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        #region Public Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            //This was Fourth grid button clicked
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            // InitializeComponent runs before mainMenuForm and the store are assigned.
            // AddControlsAndCreateObjects must come last because it reads both of them.
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;
            //store values in MachineValue
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            //add controls and create ojects
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor including necessary values
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="sIncomingMachineName"></param>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors)
        {
            //This was coming from the Settings->Machines->Present machine
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            // Same setup as the default constructor. The bool argument only makes the signature
            // differ, and the origin value it sets changes where Back and Next lead.
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;
            //store values in MachineValue
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            //add controls and create ojects
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Opened from the wizard summary when digging reported missing values. It keeps the store
        /// and the digging window name so that both can be passed on to the next step or back to
        /// the summary.
        /// </summary>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            //This is from Settings->Machines->Present machine
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
            // The component must be initialised before mainMenuForm is assigned.
            // AddControlsAndCreateObjects must run last because it uses everything assigned here.
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;

            //store values in MachineValue
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            //the window name of the Digging window where we came from
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            //add controls and create ojects
            AddControlsAndCreateObjects();
        }

         /// <summary>
        /// Constructor coming from Enter-Machine-Form
        /// </summary>
        /// <param name="mainMenuForm"></param>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming, bool bMachineHasArticBoomIncoming)
        {
            //coming from Settings->Enter Machine form
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

            // This path takes no temporary store. The value is later read with ReadBoomLength and
            // written with WriteBoomLength under sCurrentExcavatorName.
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;

            //fill variables
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            // The articulated-boom flag comes from the caller here. The Constructor3 case in
            // AddControlsAndCreateObjects skips the lookup that the troubleshooting origins do, so
            // this value is kept.
            if (bMachineHasArticBoomIncoming)
            {
                bExcavatorHasArticulatedBoom = true;
            }
            else
            {
                bExcavatorHasArticulatedBoom = false;
            }

            //add controls and create ojects
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor including necessary values
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="sIncomingMachineName"></param>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            //This is coming from the Digging windows where machine could not be found
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

            // Full wizard route entered from the digging warnings. AddControlsAndCreateObjects
            // prefills from the store, and NextButton_Pressed passes sDiggingWindowToEnter to
            // every following step.
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;

            //the window name of the Digging window where we came from
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            //store values in MachineValue
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            //add controls and create ojects
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// This construktor is created when the user has not set up an Ex, that has the necessary settings to dig
        /// Coming from digging windows where some important value was neccessary to digg, like PinToPinDistance on an hydraulic cylinder
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="sIncomingMachineName"></param>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            //This is coming from the Digging windows where machine could not be found
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            // Neither a store nor a machine name is passed. AddControlsAndCreateObjects takes the
            // current excavator name from mainMenuForm.ex and looks up the articulated-boom flag
            // itself.
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;

            //the window name of the Digging window where we came from
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            //add controls and create ojects
            AddControlsAndCreateObjects();
        }

        #endregion Public Constructors

        /// <summary>
        /// Upper bound of the range accepted without confirmation. AddControlsAndCreateObjects
        /// converts it with Return_Right_MeasUnit, and for dredger modes replaces it with the
        /// converted 50.
        /// </summary>
        private double dMaxValueBeforeWarning = 10;
        /// <summary>
        /// Lower bound of the range accepted without confirmation, converted the same way as the
        /// upper bound. NextButton_Pressed compares absolute values against both bounds.
        /// </summary>
        private double dMinValueBeforeWarning = 1;
        #region Public Methods

        /// <summary>
        /// Constructor including necessary values
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="sIncomingMachineName"></param>
        public NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
        {
            //This is coming from the TroubleShootWizard
            InitializeComponent();
            //fill variables in GruserOptionsMET
            mainMenuForm = mainMenuFormIncoming;

            //fill variables
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            // Stored so that StoreValuesToBeStored can write the new value back to this machine by
            // name.
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            // The troubleshooting origin is split into two values by asking the current machine
            // whether it has an articulated boom. The split only changes which test form Back and
            // Next open.
            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
            {
                ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom;
            }
            else
            {
                ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootWizard;
            }

            //add controls and create ojects
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Method to add controls with proper parameters to the form
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // A failed allocation during setup is caught below, where the created graphics objects
            // are disposed and the whole setup is run again.
            try
            {
                //converts to correct MeasUnit
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                // Both bounds pass through Return_Right_MeasUnit as float, so they are compared in
                // the same unit that the calculator shows.
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // Dredger modes get a wider upper bound: the literal 50 converted the same way.
                // The lower bound stays as converted above.
                if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                {
                    dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit(50);
                }

                // Every case ends with the same order of steps: standard window settings, then
                // buttons, then the picture. LabelSettings after the switch draws the text last.
                switch (ClassCreatedBy)
                {
                    #region case Constructor1_Default:
                    // Plain wizard step. The calculator is prefilled with the BoomLength text
                    // already in the store, so returning to this step shows the earlier entry.
                    case enumClassCreatedBy.Constructor1_Default:
                        //initiate calculator
                        //create calculator
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        //fill max-value
                        calculator.Text = newMachineWizard_TemporaryStore.BoomLength;

                        // The flag is taken from the store, which the earlier wizard steps filled
                        // in.
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        // SetStandardWindowSettings must run before drawing, since the picture and
                        // labels are painted onto this form's Graphics_ZalriViaForm.
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    #endregion case Constructor1_Default:

                    #region case Constructor2_AccessedFromNewMachineWizard_Summary:
                    // Same prefill and flag handling as the default wizard step. The button set
                    // chosen later differs (Cancel/Save).
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        //create calculator
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        //fill max-value
                        calculator.Text = newMachineWizard_TemporaryStore.BoomLength;

                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    #endregion case Constructor2_AccessedFromNewMachineWizard_Summary:


                    #region case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    // This origin gets its calculator from calculatorMet.GetRegularMeterCalculator
                    // instead of constructing one. The BoomLength text from the store is still put
                    // into it.
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        //fill max-value
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        //create calculator
                        calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
                        // The store's text is copied in after the calculator exists, so an empty
                        // or unparsable stored text shows as it is.
                        calculator.Text = newMachineWizard_TemporaryStore.BoomLength;
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    #endregion case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    #region case Constructor3_AccessedFromEnterMachineForm:
                    // The machine-editing and troubleshooting origins share this case. All three
                    // read the stored machine by sCurrentExcavatorName.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Troubleshooting without an articulated boom. The flag is looked up below.
                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                    // Troubleshooting with an articulated boom. The flag is looked up below.
                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                        //here we must check if the Ex has Artic Boom
                        if (ClassCreatedBy != enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm)
                        {
                            // Only the troubleshooting origins look up the flag here. Constructor3
                            // keeps the value its caller passed.
                            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                            {
                                bExcavatorHasArticulatedBoom = true;
                            }
                            else
                            {
                                bExcavatorHasArticulatedBoom = false;
                            }
                        }

                        //create calculator
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        //fill max-value
                        if (mainMenuForm.ex.ReadBoomLength(sCurrentExcavatorName, true, mainMenuForm) > 0)
                        {
                            // ReadBoomLength is called a second time to get the text. Only a
                            // positive stored length is shown, so 0 or a negative value leaves the
                            // field empty for the user to fill.
                            calculator.Text = mainMenuForm.ex.ReadBoomLength(sCurrentExcavatorName, true, mainMenuForm).ToString();
                        }
                        else
                        {
                            // Empty text instead of "0", so the user starts from a blank entry.
                            calculator.Text = "";
                        }
                        // Window settings come after the prefill here, but still before the
                        // buttons and picture, as in the other cases.
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    #endregion case Constructor3_AccessedFromEnterMachineForm:

                    #region case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    // Same as the default wizard step, apart from the button handlers' later use
                    // of sDiggingWindowToEnter.
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        //create calculator
                        calculator = new ZalriVia.GraphicClasses.Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        //fill max-value
                        calculator.Text = newMachineWizard_TemporaryStore.BoomLength;

                        // The flag comes from the wizard store, as in the default case.
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        // Window settings, then buttons, then picture, as in every other case.
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    #endregion case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    #region case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // This origin never receives a name, so the current excavator name is read
                    // here. It is the name later used by the articulated-boom illustration choice.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        //find name of excavator, that is selected
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

                        //here we must check if the Ex has Artic Boom
                        if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                        {
                            // Flag from the current machine, since no store exists on this path.
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        //create calculator
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

                        // The calculator is not prefilled here, so it starts with whatever the
                        // Calculator constructor sets.
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();
                        LengthIllustrationPBSettings();
                        break;

                    #endregion case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                }

                // Runs for every origin after the switch, so the labels are painted after the
                // picture.
                LabelSettings();
            }
            catch (System.OutOfMemoryException e)
            {
                // Two message boxes report the failure and the memory use measured by
                // GC.GetTotalMemory before collection.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                //even though we will call GC later, we have to dispose of all objects previously created
                if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }

                // The buttons and picture box built so far are disposed before collection, so the
                // retry below creates them again.
                if (this.BackButton != null) { this.BackButton.Dispose(); }
                if (this.NextButton != null) { this.NextButton.Dispose(); }
                if (this.DetailsButton != null) { this.DetailsButton.Dispose(); }

                // The calculator is disposed too. Every case of the switch creates a new one, so
                // it is rebuilt on the retry.
                if (this.calculator != null) { this.calculator.Dispose(); }

                //doing garbage collection
                System.GC.Collect();
                // Waiting for finalizers after Collect lets objects with finalizers release their
                // resources before the retry starts.
                System.GC.WaitForPendingFinalizers();

                e.ToString();

                // Runs the whole setup again from the start, including the unit conversion of the
                // two bounds and the origin switch.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Called by BackButton_Pressed after the previous form is opened, and by
        /// NextButton_Pressed once the value is accepted. It releases the form's graphics objects
        /// and event handlers before closing.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }

            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.NextButton != null) { this.NextButton.Dispose(); }
            if (this.DetailsButton != null) { this.DetailsButton.Dispose(); }

            if (this.calculator != null) { this.calculator.Dispose(); }

            // Detaching the handlers removes the references from the buttons back to this form's
            // methods.
            if (CalculatorButton != null) { this.CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (NextButton != null) { this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }

            /*Prevent memory leaks*/
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }
            // DetailsButton is detached here. It is the only handler that the first group of
            // removals above does not cover.
            if (DetailsButton != null) { DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed); }

            // The calculator button is disposed only after its handler has been removed above.
            if (this.CalculatorButton != null) { this.CalculatorButton.Dispose(); }

            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }

            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.NextButton != null) { this.NextButton.Dispose(); }
            if (this.DetailsButton != null) { this.DetailsButton.Dispose(); }

            if (this.calculator != null) { this.calculator.Dispose(); }

            // UseFulDisposeMethods.CloseAndDispose performs the final close of the form itself,
            // after all owned objects are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Settings for the picture-box that illustrates the boom-length to fill out (side-view)
        /// </summary>
        private void LengthIllustrationPBSettings()
        {
            // Draws one illustration onto the form. The articulated-boom flag takes priority over
            // the mode, and then the GNSSMode checks run in order; the first match wins.
            try
            {
                //create graphic for the boomlength pictogram
                if (bExcavatorHasArticulatedBoom)
                {
                    // With an articulated boom, dredger modes still get the dredger picture. All
                    // other modes get the articulated-boom picture.
                    if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Dredger_Length(), this.Graphics_ZalriViaForm);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.ArticBoom_BoomLength_Illustration_355x266(), this.Graphics_ZalriViaForm);
                    }
                }
                else if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                {
                    // BackHoe2D without an articulated boom gets its own picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Backhoe_BoomLength_483x400(), this.Graphics_ZalriViaForm);
                }
                else if (mainMenuForm.SelectedMode == GNSSMode.DemoWheelLoader ||
                    mainMenuForm.SelectedMode == GNSSMode.WheelLoader)
                {
                    // Both wheel-loader modes share one picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.BoomLength_WheelLoader(), this.Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
                {
                    // Dosers with the antenna on the roof reuse the wheel-loader picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.BoomLength_WheelLoader(), this.Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                {
                    // The roof-antenna doser with a back tool also reuses the wheel-loader
                    // picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.BoomLength_WheelLoader(), this.Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
                {
                    // Dosers with antennas on the blade get the DZ_Length picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.DZ_Length(), this.Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                {
                    // Dosers with the antenna on the back tool share the DZ_Length picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.DZ_Length(), this.Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                {
                    //if the calculator form is created by for example the machine-wizard, then lets show the "with_side_view" version of the dredger
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm)
                    {
                        // Only reached for a dredger without an articulated boom. When opened from
                        // the machine-editing form, the general side-view picture is drawn instead
                        // of the dredger picture.
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.BoomLength_Illustration_SideView_355x249(), this.Graphics_ZalriViaForm);
                    }
                    else
                    {
                        // Every other origin shows the dredger picture. LabelSettings makes the
                        // same origin split for the prompt text.
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Dredger_Length(), this.Graphics_ZalriViaForm);
                    }
                }
                else if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                {
                    //create PictureBoxPicture
                    System.Drawing.Bitmap PictureBoxPicture = ImageFileRetriever.HarvesterBoomAndArm();
                    //create graphics object based on this
                    System.Drawing.Graphics Graphics_PictureBoxPicture = System.Drawing.Graphics.FromImage(PictureBoxPicture);
                    //Add red arrow
                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(100, 10), new Point(200, 100), Graphics_PictureBoxPicture);
                    //draw image
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PictureBoxPicture, this.Graphics_ZalriViaForm);
                    //dispose bitmap and graphics object to release RAM
                    PictureBoxPicture.Dispose();
                    // The bitmap and its Graphics are disposed only after DrawCalculatorPicture
                    // has used them. The red arrow from (100,10) to (200,100) is drawn into the
                    // bitmap before it is painted.
                    Graphics_PictureBoxPicture.Dispose();
                }
                else
                {
                    // Any mode not matched above, including excavators without an articulated
                    // boom, gets the side-view picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.BoomLength_Illustration_SideView_355x249(), this.Graphics_ZalriViaForm);
                }

            }
            catch (System.OutOfMemoryException e)
            {
                // Same recovery as in AddControlsAndCreateObjects, but nothing is disposed here:
                // memory is collected and the method is called again.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                //doing garbage collection
                System.GC.Collect();

                e.ToString();

                // Redraws the picture from the start, going through the same mode checks again.
                LengthIllustrationPBSettings();
            }
        }

        /// <summary>
        /// Sets up Labels for this form
        /// </summary>
        private void LabelSettings()
        {
            // The first switch draws the tracking text in the corner for every origin. Only the
            // wizard origins also draw the step counter.
            switch (ClassCreatedBy)
            {
                #region case Constructor1_Default:
                // Wizard step: tracking text plus a step counter whose total depends on the
                // articulated boom and arm flags in the store.
                case enumClassCreatedBy.Constructor1_Default:
                    #region FormTrackingLabel
                    //FormTrackingLabel
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                    //NumberOfWindowsLabel
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Neither articulated boom nor articulated arm gives "3/11". The counter's
                        // x position is the screen width minus the scaled side distance and label
                        // width.
                        this.Graphics_ZalriViaForm.DrawString("3/11",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Articulated boom only gives "3/12".
                        this.Graphics_ZalriViaForm.DrawString("3/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Articulated arm only gives "4/12".
                        this.Graphics_ZalriViaForm.DrawString("4/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Both articulated gives "4/13". The four branches cover every combination
                        // of the two flags, so exactly one counter is drawn.
                        this.Graphics_ZalriViaForm.DrawString("4/13",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    // Ends the default case; the other origins draw no counter.
                    break;

                #endregion case Constructor1_Default:

                #endregion FormTrackingLabel

                #region case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                // Summary origin: tracking text only, because this screen is not a numbered wizard
                // step.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                #endregion case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                #region case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                // Tracking text only, as for the summary origin.
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    //FormTrackingLabel
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                #endregion case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                #region case Constructor3_AccessedFromEnterMachineForm:
                // Tracking text only.
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                #endregion case Constructor3_AccessedFromEnterMachineForm:

                #region case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                // Tracking text plus the same four-way step counter as the default wizard case,
                // since this origin walks the full wizard.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    //FormTrackingLabel
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                    //NumberOfWindowsLabel
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // No articulated parts gives "3/11".
                        this.Graphics_ZalriViaForm.DrawString("3/11",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Articulated boom only gives "3/12".
                        this.Graphics_ZalriViaForm.DrawString("3/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Articulated arm only gives "4/12".
                        this.Graphics_ZalriViaForm.DrawString("4/12",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // Both articulated gives "4/13".
                        this.Graphics_ZalriViaForm.DrawString("4/13",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth)),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    // Ends the Constructor4 case after its counter.
                    break;

                #endregion case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                #region case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                // Tracking text only; this origin draws no counter.
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    //FormTrackingLabel
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    // Ends the Constructor5 case.
                    break;

                #endregion case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                #region case Constructor6_FromTroubleShootWizard:
                // Both troubleshooting origins draw the same tracking text.
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                // Shares the tracking text with the case above.
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                        (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    // Ends the troubleshooting case.
                    break;

                    #endregion case Constructor6_FromTroubleShootWizard:
            }

            // The second switch picks the prompt text by GNSSMode. It is drawn in a scaled
            // rectangle placed below the tracking label.
            switch (mainMenuForm.SelectedMode)
            {
                // Plain doser modes get the doser length prompt.
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDoser,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                // Back-tool doser modes get the drain plow length prompt. The other doser modes
                // fall to the boom-length prompt in default.
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDrainPlow,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                // Dredger modes split by origin, matching the picture choice in
                // LengthIllustrationPBSettings.
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    //if the calculator form is created by for example the machine-wizard, then lets show the "with_side_view" version of the dredger
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm)
                    {
                        // The machine-editing origin shows the general boom-length prompt for a
                        // dredger.
                        this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoom,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
                        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    }
                    else
                    {
                        // All other origins show the dredger-specific prompt.
                        this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDredger,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
                        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                        (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    }
                    break;

                // Every other mode, including excavators, wheel loaders and roof-antenna dosers,
                // gets the general boom-length prompt.
                default:
                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoom,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;
            }
        }

        #region NavigationButtonSettings

        /// <summary>
        /// Settings for the buttons shown on this form
        /// </summary>
        private void NavigationButtonSettings()
        {
            // Back button rectangle, measured from the bottom of the menu window: Y = form Y +
            // window height − button height − bottom distance.
            System.Drawing.Rectangle BackButtonBounds = new System.Drawing.Rectangle
                    (
                    this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                    mainMenuForm.graphicParameters.MenuBackButtonWidth,
                    mainMenuForm.graphicParameters.MenuBackButtonHeight
                    );
            // Next sits one gap to the right of Back. For example, Back at X 10 with width 100 and
            // a gap of 5 puts Next at X 115.
            System.Drawing.Rectangle NextButtonBounds = new System.Drawing.Rectangle
                (
                BackButtonBounds.X + BackButtonBounds.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                BackButtonBounds.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight
                );
            // The calculator button follows Next the same way, at Next X + Next width + gap.
            System.Drawing.Rectangle CalculatorButtonBounds = new System.Drawing.Rectangle
                (
                NextButtonBounds.X + NextButtonBounds.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                NextButtonBounds.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            // Details follows the calculator button the same way, on the same row.
            System.Drawing.Rectangle DetailsButtonBounds = new System.Drawing.Rectangle
                (
                CalculatorButtonBounds.X + CalculatorButtonBounds.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                CalculatorButtonBounds.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            // Created for every origin. It opens the centimetre calculator through
            // CalculatorButton_Pressed.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);

            // The wizard origins get Back/Next buttons. The origins that edit one value get
            // Cancel/Save buttons, wired to the same handlers.
            switch (ClassCreatedBy)
            {
                #region case Constructor1_Default:
                // Default wizard step: wizard Back and calculator-style Next.
                case enumClassCreatedBy.Constructor1_Default:
                // Shares the wizard buttons with the default step.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;

                #endregion case Constructor1_Default:

                #region case Constructor2_AccessedFromNewMachineWizard_Summary:
                // All non-wizard origins share the Cancel/Save pair.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    // The Save button is created with the Calculator save type.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;

                    #endregion case Constructor2_AccessedFromNewMachineWizard_Summary:
            }

            // Details is created for every origin. Its form depends on the articulated-boom flag.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
        }
        #endregion NavigationButtonSettings


        #region Button pressed methods

        /// <summary>
        /// Back button pressed event
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Opens the previous screen for this origin. Every case ends by falling through to
            // DisposeAndClose, so this form always closes.
            switch (ClassCreatedBy)
            {
                #region Constructor1_Default
                // Wizard step: the listed non-excavator modes go back to the machine-name step,
                // and excavators go back to the bucket-sensor step.
                case enumClassCreatedBy.Constructor1_Default:
                    if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))

                    {
                        new NewMachineWizard_Step1_MachineNameForm(mainMenuForm,
                            newMachineWizard_TemporaryStore, false)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new BucketSensorDireclyOnBucketForm(mainMenuForm,
                            newMachineWizard_TemporaryStore)
                        {
                            Visible = true
                        }.Activate();
                    }
                    break;

                #endregion Constructor1_Default

                #region case Constructor2_AccessedFromNewMachineWizard_Summary:
                // Returns to the summary. The store keeps the BoomLength it had before, because
                // only Next writes to it.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    new NewMachineWizard_Summary(mainMenuForm,
                        newMachineWizard_TemporaryStore, 1)
                    {
                        Visible = true
                    }.Activate();
                    break;

                #endregion case Constructor2_AccessedFromNewMachineWizard_Summary:

                #region case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    // Clears the articulated-boom flag in the shared store before returning to the
                    // summary, so the summary receives the store with the flag false.
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                    {
                        newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
                    }

                    new NewMachineWizard_Summary(newMachineWizard_TemporaryStore,
                        sDiggingWindowToEnter, 1, mainMenuForm)
                    {
                        Visible = true
                    }.Activate();
                    break;

                #endregion case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                #region case Constructor3_AccessedFromEnterMachineForm:
                // Returns to the machine-editing form for the same machine name.
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 1, true)
                    {
                        Visible = true
                    }.Activate();
                    break;

                #endregion case Constructor3_AccessedFromEnterMachineForm:

                #region case Constructor6_FromTroubleShootWizard:
                // Troubleshooting without an articulated boom: the static flag on MainMenuForm
                // chooses between the bucket-sensor hint and the first wrong-measurement test.
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                    //start the example on reason for wrong measurement
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot)
                        {
                            Visible = true
                        }.Activate();
                    }

                    break;

                #endregion case Constructor6_FromTroubleShootWizard:

                #region case Constructor6_FromTroubleShootWizardArticBoom:
                // Troubleshooting with an articulated boom: same choice, but the test form is the
                // articulated-boom one.
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    //start the example on reason for wrong measurement
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot)
                        {
                            Visible = true
                        }.Activate();
                    }

                    break;

                #endregion case Constructor6_FromTroubleShootWizardArticBoom:

                #region case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                // Same mode split as the default wizard step, but the previous forms are opened
                // with the digging-warnings arguments.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) ||
                        UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                    {
                        new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, "",
                            newMachineWizard_TemporaryStore)
                        {
                            Visible = true
                        }.Activate();
                    }
                    else
                    {
                        new BucketSensorDireclyOnBucketForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter)
                        {
                            Visible = true
                        }.Activate();
                    }
                    break;

                #endregion case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                #region case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                // A new DiggingWarningsForm is built from a fresh
                // CheckExcavatorSettingsOKBeforeDigging result, so it reflects the settings as
                // they are now.
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    //initialize where to return when this form dissapears
                    TorlaLin.Forms.Digging.DiggingWarningsForm NewForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm,
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                    //Wrapped this in a Try/Catch to see if we can find the cause for nullpointer-exceptions
                    try
                    {
                        // Any exception from showing the form is caught and ignored by the empty
                        // catch below, and DisposeAndClose still runs.
                        NewForm.Visible = true;
                        NewForm.Activate();
                    }
                    catch { }
                    break;

                    #endregion case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
            }

            // Runs for every origin after the previous form is opened.
            DisposeAndClose();
        }

        /// <summary>
        /// Next button pressed event
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // A zero entry never reaches the routing: it opens ValueCanNotBeZeroForm instead, and
            // no value is stored.
            if (!calculator.EnteredNumberIsZero)
            {
                // Parsed once here and used only for the range check below. The stored value is
                // always the calculator's text, not this number.
                double checkValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);
                // Each case sets NextForm, and the wizard cases also write the text into the
                // store. Whether NextForm is shown straight away is decided by the range check
                // after this switch.
                switch (ClassCreatedBy)
                {
                    #region case Constructor1_Default:
                    case enumClassCreatedBy.Constructor1_Default:
                        // The store is updated before the range check, so the text stays in the
                        // store even when confirmation is then asked for.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;

                        // With an articulated boom the wizard continues to the articulated-boom
                        // length step before any mode-specific step.
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            NextForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                        }
                        else
                        {
                            //check what mode we are on
                            switch (mainMenuForm.SelectedMode)
                            {
                                //dredger
                                case GNSSMode.Dredger:
                                // Dredgers without an articulated boom go straight to the
                                // link-length step.
                                case GNSSMode.DemoDredger:
                                    NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                                    break;

                                //Doser without articulated boom and without articulated arm
                                //Wheel-Loader also without articulated boom and without articulated arm
                                case GNSSMode.WheelLoader:
                                // The demo wheel loader goes to the same Y-offset step as the
                                // other listed modes.
                                case GNSSMode.DemoWheelLoader:
                                // Demo doser, same step as the other listed modes.
                                case GNSSMode.DemoDoser:
                                // Doser, same step as the other listed modes.
                                case GNSSMode.Doser:
                                // Back-tool doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnBackTool:
                                // Demo back-tool doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                // Roof-antenna doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnRoof:
                                // Demo roof-antenna doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                // Roof-antenna doser with a back tool, same step as the other
                                // listed modes.
                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                // Demo roof-antenna doser with a back tool, same step as the other
                                // listed modes.
                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                    // All wheel-loader and doser modes listed above continue to
                                    // the Y-offset length step.
                                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                                    break;
                                //If we get here, we have an excavator without articulated boom
                                default:
                                    // Any mode not listed continues to the arm length step.
                                    NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                                    break;
                            }
                        }
                        break;

                    #endregion case Constructor1_Default:

                    #region case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        // The value goes into the store, and the summary is rebuilt from it.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;
                        NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 1);
                        break;

                    #endregion case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

                    #region case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        // Written to the store before the next step is chosen.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;
                        //If artic boom, we want to go there, but dredger does not have articulated boom
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                        {
                            // The articulated-boom step follows only when the store says so and
                            // the mode is not a dredger. Dredgers always go back to the summary.
                            NextForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                        }
                        else
                        {
                            // Returns to the summary with the digging window name, so the summary
                            // can lead on to digging.
                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 1, mainMenuForm);
                        }
                        break;

                    #endregion case Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

                    #region case Constructor3_AccessedFromEnterMachineForm:
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        // Nothing is written here. StoreValuesToBeStored writes the text under
                        // sCurrentExcavatorName before this form is shown.
                        NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 1, true);
                        break;

                    #endregion case Constructor3_AccessedFromEnterMachineForm:

                    #region case Constructor6_FromTroubleShootWizard:
                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                        //start the example on reason for wrong measurement
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {
                            // The same static flag as in Back chooses the bucket-sensor hint.
                            NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        else
                        {
                            // Otherwise the first wrong-measurement test is opened with the
                            // original index.
                            NextForm = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }

                        break;

                    #endregion case Constructor6_FromTroubleShootWizard:

                    #region case Constructor6_FromTroubleShootWizardArticBoom:
                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                        //start the example on reason for wrong measurement
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {
                            // Articulated-boom troubleshooting: the same hint choice.
                            NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        else
                        {
                            // Otherwise the articulated-boom wrong-measurement test is opened.
                            NextForm = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }

                        break;

                    #endregion case Constructor6_FromTroubleShootWizardArticBoom:

                    #region case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        // The store is updated before the range check, as in the default wizard
                        // case.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;

                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            // Articulated-boom step, opened with the digging-warnings arguments.
                            NextForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                        }
                        else
                        {
                            //check what mode we are on
                            switch (mainMenuForm.SelectedMode)
                            {
                                #region case Dredger:
                                //dredger
                                case GNSSMode.Dredger:
                                // Demo dredger shares the link-length step.
                                case GNSSMode.DemoDredger:
                                    // Link-length step, carrying the digging window name.
                                    NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    break;
                                #endregion case Dredger:

                                //Doser without articulated boom and without articulated arm
                                //Wheel-Loader also without articulated boom and without articulated arm
                                #region case Doser - Wheel-Loader:
                                case GNSSMode.WheelLoader:
                                // Demo wheel loader, same step as the other listed modes.
                                case GNSSMode.DemoWheelLoader:
                                // Demo doser, same step as the other listed modes.
                                case GNSSMode.DemoDoser:
                                // Doser, same step as the other listed modes.
                                case GNSSMode.Doser:
                                // Back-tool doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnBackTool:
                                // Demo back-tool doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                                // Roof-antenna doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnRoof:
                                // Demo roof-antenna doser, same step as the other listed modes.
                                case GNSSMode.DoserWithAntennasOnRoofDemo:
                                // Roof-antenna doser with a back tool, same step as the other
                                // listed modes.
                                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                                // Demo roof-antenna doser with a back tool, same step as the other
                                // listed modes.
                                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:                                
                                    // Y-offset step, carrying the digging window name.
                                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    break;

                                #endregion case Wheel-Loader:

                                //If we get here, we have an excavator without articulated boom
                                #region default:
                                default:
                                    // Arm length step for the remaining modes, carrying the
                                    // digging window name.
                                    NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, sDiggingWindowToEnter);
                                    break;

                                #endregion default:
                            }
                        }
                        break;

                    #endregion case Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    #region case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // Unlike the other cases, NextForm is made visible right here, before the
                    // range check. An out-of-range value then hides it again behind the
                    // confirmation.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        //initialize where to return when this form dissapears
                        NextForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm,
                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                        //Wrapped this in a Try/Catch to see if we can find the cause for nullpointer-exceptions
                        try
                        {
                            // Any exception from showing the form is swallowed by the empty catch
                            // below.
                            NextForm.Visible = true;
                            NextForm.Activate();
                        }
                        catch { }
                        break;

                        #endregion case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                }

                // Absolute values are compared, so the sign is ignored. With bounds of 1 and 10
                // after conversion, 12 fails the upper bound and 0.5 fails the lower bound, while
                // −5 passes because |−5| = 5.
                if (Math.Abs(checkValue) <= Math.Abs(dMaxValueBeforeWarning) &&
                    Math.Abs(dMinValueBeforeWarning) <= Math.Abs(checkValue))
                {
                    // The value is written before NextForm.UpdateValues is called, so the next
                    // form refreshes after the write.
                    StoreValuesToBeStored();
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                    // This form closes only when the value was accepted. On the confirmation path
                    // it stays open, because ValueCorrectYesNoForm receives a reference to it.
                    this.DisposeAndClose();
                }
                else
                {
                    // The next form is kept hidden and handed to the confirmation form together
                    // with this one.
                    NextForm.Visible = false;
                    // The third argument tells the confirmation form which bound was crossed: 12
                    // against a bound of 10 passes true, and 0.5 passes false.
                    new ValueCorrectYesNoForm(this, NextForm, (checkValue > dMaxValueBeforeWarning), mainMenuForm)
                    {
                        Visible = true
                    }.Activate();
                }
            }
            else
            {
                // Disabled while the zero-value notice is shown. The notice receives this form.
                this.Enabled = false;
                new ValueCanNotBeZeroForm(this, mainMenuForm)
                { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Details button pressed event
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            // Blocks this form while a details form is shown; the details form receives this form
            // as an argument.
            this.Enabled = false;

            if (bExcavatorHasArticulatedBoom)
            {
                // With an articulated boom the articulated-boom details form opens. It is
                // activated before it is made visible.
                ArticBoom_BoomLength_DetailsForm articBoomDetailsForm = new ArticBoom_BoomLength_DetailsForm(mainMenuForm, this, "");
                articBoomDetailsForm.Activate();
                articBoomDetailsForm.Visible = true;
            }
            else
            {
                // Otherwise the plain boom-length details form opens.
                new BoomLength_DetailsForm(mainMenuForm, this, "")
                {
                    Visible = true
                }.Activate();
            }
        }

        #endregion Button pressed methods

        /// <summary>
        /// Stores values to database
        /// </summary>
        public override void StoreValuesToBeStored()
        {
            // Only the origins that edit a stored machine write anything here. The wizard origins
            // already put the text into the store in NextButton_Pressed.
            switch (ClassCreatedBy)
            {
                #region case Constructor3_AccessedFromEnterMachineForm:
                // Writes the calculator text under the name passed to the constructor.
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    //save in database
                    mainMenuForm.ex.WriteBoomLength(sCurrentExcavatorName, calculator.Text);
                    break;

                #endregion case Constructor3_AccessedFromEnterMachineForm:

                #region case Constructor6_FromTroubleShootWizard:
                // Writes under the name passed from the troubleshooting wizard.
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                    //save in database
                    mainMenuForm.ex.WriteBoomLength(sCurrentExcavatorName, calculator.Text);
                    break;

                #endregion case Constructor6_FromTroubleShootWizard:

                #region case Constructor6_FromTroubleShootWizardArticBoom:
                // Same write for the articulated-boom troubleshooting origin.
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    //save in database
                    mainMenuForm.ex.WriteBoomLength(sCurrentExcavatorName, calculator.Text);
                    break;

                #endregion case Constructor6_FromTroubleShootWizardArticBoom:

                #region case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                // Writes under the current excavator name read again at this moment. It is the
                // same source AddControlsAndCreateObjects used to fill sCurrentExcavatorName.
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    //save in database
                    mainMenuForm.ex.WriteBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;
                    #endregion case Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
            }
        }

       

        #endregion Private Methods

        #region Private Methods

        #endregion Private Methods
        /// <summary>
        /// component designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// init component window
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // BoomLength_Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step4_TypeBoomLengthForm";
            this.Text = "NewMachineWizard_Step4_TypeBoomLengthForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// diopose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose with disposing true and a
            // container exists. The base class still disposes in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
