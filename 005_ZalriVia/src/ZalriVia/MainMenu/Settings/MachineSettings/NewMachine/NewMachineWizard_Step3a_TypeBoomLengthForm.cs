/*
 * Lets the user enter a machine's boom length on a calculator-based form that can be opened from
 * several places: the new-machine wizard, the wizard summary, the digging-warnings checks, the
 * machine settings screen and the troubleshoot wizards. Each constructor records its entry path in
 * ClassCreatedBy and then calls AddControlsAndCreateObjects, which fills the calculator, decides
 * whether the machine has an articulated boom, and creates the buttons, illustration and labels.
 * Back reopens the form that matches the entry path. Next rejects zero, builds the next form for
 * that path and machine mode, and checks the value against a min/max range before advancing or
 * asking for confirmation. Wizard paths keep the value in the shared
 * NewMachineWizard_TemporaryStore, while the settings, warnings and troubleshoot paths write it to
 * the current machine through StoreValuesToBeStored.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using IxraVo;
using OpenNETCF.WindowsCE;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard;

using ZalriVia.MainMenu.SharedFormsDiggingWindows;

#endregion

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    partial class NewMachineWizard_Step3a_TypeBoomLengthForm : ZalriViaForm
    {
        #region Variables and constructors

        /// <summary>
        /// Records which constructor built the form. AddControlsAndCreateObjects, LabelSettings,
        /// NavigationButtonSettings, both button handlers and StoreValuesToBeStored all switch on
        /// it, so a new entry path needs a case in each of them.
        /// </summary>
        enum enumClassCreatedBy
        {
            /// <summary>
            /// The two Constructor6 members share one constructor. That constructor picks between
            /// them by reading whether the current excavator has an articulated boom. Constructor22
            /// is the summary path reached through the digging warnings, and it has its own
            /// constructor.
            /// </summary>
            Constructor1_Default, Constructor2_AccessedFromNewMachineWizard_Summary, Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, Constructor3_AccessedFromEnterMachineForm
                                                     , Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, Constructor6_FromTroubleShootWizard
            , Constructor6_FromTroubleShootWizardArticBoom
        }

        #region Private variables

        /// <summary>
        /// Created in NavigationButtonSettings for every entry path. Pressing it disables this form
        /// and opens the centimetre calculator.
        /// </summary>
        PictureBoxButton CalculatorButton;
        /// <summary>
        /// Stays null until NextButton_Pressed builds the next form for the current entry path and
        /// machine mode. It is then shown at once, or hidden behind a confirmation form when the
        /// value is out of range.
        /// </summary>
        ZalriViaForm NextForm = null;
        /// <summary>
        /// Shared wizard state that carries BoomLength and the articulated boom/arm flags between
        /// steps. Only constructors 1, 2, 22 and 4 set it. The code paths for constructors 3, 5 and
        /// 6 never read it, so for those paths it stays null.
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Name of the excavator whose stored boom length is read and written. Constructors 3 and 6
        /// set it directly. The Constructor5 case in AddControlsAndCreateObjects sets it from the
        /// current excavator.
        /// </summary>
        string sCurrentExcavatorName;
        /// <summary>
        /// Set by every constructor before AddControlsAndCreateObjects runs, because that method
        /// and all later ones branch on it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Depending on the entry path, these hold either the wizard back/next buttons or the
        /// cancel/save buttons. The field names stay the same in both cases.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;


        /// <summary>
        /// Holds the entered value as text. Next reads EnteredNumberIsZero and Text from it, and
        /// StoreValuesToBeStored writes Text to the machine.
        /// </summary>
        Calculator calculator;

        /// <summary>
        /// Set only by constructors 22, 4 and 5. It is passed unchanged to whichever form comes
        /// next or is reopened, so those forms keep track of the digging-window target.
        /// </summary>
        string sDiggingWindowToEnter;
        /// <summary>
        /// Set only by constructor 6. It is passed back to the troubleshoot test forms on Back and
        /// Next.
        /// </summary>
        int iSelectedIndexFromTroubleShoot;

        /// <summary>
        /// Selects the boom-length illustration and the details form (articulated or plain).
        /// Constructor 3 sets it from its parameter. The other paths set it in
        /// AddControlsAndCreateObjects, from the temporary store or from the current excavator.
        /// </summary>
        bool bExcavatorHasArticulatedBoom;

        /// <summary>
        /// Upper bound of the no-warning range, before unit conversion. AddControlsAndCreateObjects
        /// passes it through Return_Right_MeasUnit, and for dredger modes it replaces it with the
        /// converted value of 50.
        /// </summary>
        double dMaxValueBeforeWarning = 10d;
        /// <summary>
        /// Lower bound of the no-warning range. With the default bounds of 1 and 10, an entry of
        /// 7.5 advances straight away, while 12 or 0.5 opens ValueCorrectYesNoForm first.
        /// </summary>
        double dMinValueBeforeWarning = 1d;
        #endregion

        #region Constructors
        /// <summary>
        /// Plain wizard step reached in sequence. It gets the wizard back/next buttons and draws
        /// the step counter. Next saves into the temporary store and moves on to the following
        /// wizard step.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)//Constructor 1
        {
            // Set before anything else because AddControlsAndCreateObjects, which runs at the end,
            // switches on this value.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            // The designer setup must run before AddControlsAndCreateObjects draws onto the form.
            InitializeComponent();
            // mainMenuForm must be assigned before AddControlsAndCreateObjects, which reads its
            // ex, gmc and graphicParameters members throughout.
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Opened from the wizard summary. The bool is never read; it only gives this overload a
        /// signature different from constructor 1. This path gets Cancel/Save, and both Back and
        /// Next return to NewMachineWizard_Summary.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)//Constructor 2
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Summary path reached through the digging warnings. Placing MainMenuForm last gives this
        /// overload a distinct signature. sDiggingWindowToEnter is kept so it can be forwarded to
        /// the summary or to the articulated-boom step.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)//Constructor 22
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Edits the boom length of an existing, named machine from the machine settings screen.
        /// There is no temporary store: the value is preloaded with ReadBoomLength and saved with
        /// WriteBoomLength.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming, bool bMachineHasArticBoomIncoming)//Constructor 3
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            // The articulated flag comes from the caller on this path only.
            // AddControlsAndCreateObjects deliberately skips re-reading it for Constructor3.
            if (bMachineHasArticBoomIncoming)
            {
                bExcavatorHasArticulatedBoom = true;
            }
            else
            {
                bExcavatorHasArticulatedBoom = false;
            }

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Wizard started because the whole machine is missing when a digging window was requested.
        /// It uses the same wizard buttons and step counter as constructor 1, but every form it
        /// opens receives sDiggingWindowToEnter.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)//Constructor 4
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Opened when only this value is missing. There is no temporary store and no excavator
        /// name at this point; the name is read from the current excavator during setup.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)//Constructor 5
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Opened from a troubleshoot wizard. The current excavator's articulated-boom setting
        /// decides which of the two Constructor6 values is recorded, and that in turn decides which
        /// test form Back and Next return to.
        /// </summary>
        internal NewMachineWizard_Step3a_TypeBoomLengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)//Constructor 6
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;

            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

            // This read needs mainMenuForm, so on this path ClassCreatedBy is set after
            // mainMenuForm is assigned, unlike the other constructors, which set it first.
            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
            {
                ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom;
            }
            else
            {
                ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootWizard;
            }



            // Runs last, once ClassCreatedBy and mainMenuForm are both set.
            AddControlsAndCreateObjects();
        }

        #endregion

        #endregion

        #region Inherited methods

        #region AddControlsAndCreateObjects
        /// <summary>
        /// Summary description for AddControlsAndCreateObjects().
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // Builds the whole form for the recorded entry path. Each case creates the calculator,
            // preloads its value, sets the articulated flag and the window settings, then creates
            // the navigation buttons and draws the illustration. The labels are drawn after the
            // switch.
            try
            {
                // The bounds are converted through Return_Right_MeasUnit before any comparison, so
                // the check in NextButton_Pressed uses the converted values.
                dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
                dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

                // For dredgers, the upper bound is replaced by 50 (converted the same way). The
                // lower bound keeps its converted value of 1.
                if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit(50f);
                }

                // Cases 1, 2 and 4 have the same steps. Case 22 differs only in using the regular
                // meter calculator. Cases 3 and 6 read from the stored machine, and case 5
                // preloads nothing.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        // The calculator is created before its Text is set and before the buttons
                        // that refer to it.
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);//if 0 or less call NumberOfDigits ignores.        				

                        // Preloads whatever BoomLength text the wizard stored, so returning to
                        // this step shows the earlier entry.
                        calculator.Text = newMachineWizard_TemporaryStore.BoomLength;

                        // On wizard paths, the articulated flag comes from the temporary store
                        // rather than from the saved machine.
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        // Window settings are applied before the buttons, illustration and labels
                        // are drawn on the form.
                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        // Draws the illustration after bExcavatorHasArticulatedBoom has been set,
                        // because that flag selects the picture.
                        LengthIllustrationPBSettings();
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);//if 0 or less call NumberOfDigits ignores.        				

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

                    // Here the articulated flag is set before the calculator is created. It is
                    // still set before the drawing methods that read it.
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }
                        // This path takes its calculator from
                        // calculatorMet.GetRegularMeterCalculator rather than constructing one
                        // with the measurement-digit settings.
                        calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);

                        calculator.Text = newMachineWizard_TemporaryStore.BoomLength;

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    // The settings and troubleshoot paths share this case. Each reads the current
                    // value from the saved machine by name.
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                        // Constructor 3 already received the flag from its caller, so only the
                        // troubleshoot paths read it from the current excavator.
                        if (ClassCreatedBy != enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm)
                        {
                            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                            {
                                bExcavatorHasArticulatedBoom = true;
                            }
                            else
                            {
                                bExcavatorHasArticulatedBoom = false;
                            }
                        }

                        // Created before ReadBoomLength is consulted so that its Text can be set
                        // either way.
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);//if 0 or less call NumberOfDigits ignores.        				

                        // Kollar att det är större än 0. Detta då om den inte finns sparad kommer en 0 sparas istället.
                        if (mainMenuForm.ex.ReadBoomLength(sCurrentExcavatorName, true, mainMenuForm) > 0)
                        {
                            // ReadBoomLength is called a second time to get the value for display,
                            // using the same name and arguments as the check above.
                            calculator.Text = mainMenuForm.ex.ReadBoomLength(sCurrentExcavatorName, true, mainMenuForm).ToString();
                        }
                        else
                        {
                            // For a stored length of 0 or less, the calculator starts empty
                            // instead of showing that value.
                            calculator.Text = "";
                        }

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;

                    // Same steps as constructor 1. The difference from the wizard paths shows up
                    // later, in which buttons are created and which forms are opened.
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);//if 0 or less call NumberOfDigits ignores.        				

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

                    // No value is preloaded into the calculator on this path. The user always
                    // types the missing value.
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // Fills sCurrentExcavatorName here because constructor 5 receives no name.
                        sCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

                        if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                        {
                            bExcavatorHasArticulatedBoom = true;
                        }
                        else
                        {
                            bExcavatorHasArticulatedBoom = false;
                        }

                        // Created after the articulated flag is set. Its Text is never assigned on
                        // this path.
                        calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);//if 0 or less call NumberOfDigits ignores.        				

                        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        NavigationButtonSettings();

                        LengthIllustrationPBSettings();
                        break;
                }

                // Runs after every case, so every path draws its mode line and instruction text.
                LabelSettings();
            }
            catch (OutOfMemoryException err)
            {
                // Shows two message boxes, including the current managed memory total, then
                // disposes the controls created so far and forces a garbage collection before
                // retrying.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // Each dispose is null-guarded because the exception may have been thrown before
                // some of these were created.
                if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
                if (BackButton != null) { BackButton.Dispose(); }
                if (NextButton != null) { NextButton.Dispose(); }
                if (DetailsButton != null) { DetailsButton.Dispose(); }

                if (calculator != null) { calculator.Dispose(); }

                // WaitForPendingFinalizers lets finalizers from this collection finish before the
                // retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                err.ToString();
                // Retries the whole setup by calling itself. The retry repeats for as long as the
                // exception keeps being thrown.
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Summary description for DisposeAndClose().
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Disposes the controls, removes the handlers, then repeats the disposal before
            // closing. Every step is null-guarded, so the method works whichever buttons the entry
            // path created.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }

            // Removing the handlers with a new EventHandler works because delegate equality
            // compares the target and method, not the delegate instance.
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            // CalculatorButton is disposed only here, after its handler has been removed.
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }

            // Closes and disposes the form itself last, after all owned controls have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region EventHandler_Settings

        #region Object_Settings


        #region LengthIllustrationPBSettings
        /// <summary>
        /// Draws the boom-length picture into the form's graphics. The branches are tested in
        /// order: the articulated boom comes first, then backhoe, wheel loader and roof-antenna
        /// doser, blade or back-tool doser, dredger, harvester, and finally the default side view.
        /// </summary>
        void LengthIllustrationPBSettings()
        {
            try
            {

                // An articulated boom takes priority over every mode, so a dredger with an
                // articulated boom gets the dredger picture here, before the dredger branch below.
                if (bExcavatorHasArticulatedBoom)
                {
                    // Among articulated machines, only dredgers get a picture other than the
                    // articulated-boom illustration.
                    if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.Dredger_Length(), Graphics_ZalriViaForm);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.ArticBoom_BoomLength_Illustration_355x266(), Graphics_ZalriViaForm);
                    }
                }
                else if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwoD_BackHoe)
                {
                    // The backhoe picture is used only when the machine has no articulated boom.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.Backhoe_BoomLength_483x400(), Graphics_ZalriViaForm);
                }
                else if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Demo_GPS_WheelLoader || mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Wheelloader_GPS ||
                    UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // Wheel loaders, including the demo mode, and doser modes with antennas on the
                    // roof (with or without a back tool) share the wheel-loader picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.BoomLength_WheelLoader(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // Dosers with antennas on the blade or on the back tool get their own length
                    // picture.
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.DZ_Length(), Graphics_ZalriViaForm);
                }
                else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // A non-articulated dredger edited from the machine settings screen gets the
                    // generic side view. Every other dredger path gets the dredger picture.
                    // LabelSettings makes the same split for the instruction text.
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.BoomLength_Illustration_SideView_355x249(), Graphics_ZalriViaForm);
                    }
                    else
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.Dredger_Length(), Graphics_ZalriViaForm);
                    }
                }
                else if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // The harvester image is loaded, a red arrow is drawn onto that bitmap, and
                    // the result is passed to DrawCalculatorPicture.
                    System.Drawing.Bitmap myBitmap = CalriLio.PNGImageNamed.HarvesterBoomAndArm();
                    System.Drawing.Graphics ObjCurrentWindow = System.Drawing.Graphics.FromImage(myBitmap);

                    // The arrow is drawn on the bitmap, not on the form, so its points are in
                    // image pixels, from (100,10) to (200,100).
                    mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new System.Drawing.Point(100, 10), new System.Drawing.Point(200, 100), ObjCurrentWindow);

                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(myBitmap, Graphics_ZalriViaForm);

                    // This branch creates the bitmap and its Graphics itself, so it disposes both
                    // after drawing.
                    myBitmap.Dispose();
                    ObjCurrentWindow.Dispose();
                }
                else
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(CalriLio.PNGImageNamed.BoomLength_Illustration_SideView_355x249(), Graphics_ZalriViaForm);
                }
            }
            catch (OutOfMemoryException err)
            {
                // The message text names AddControlsAndCreateObjects, but the retry below calls
                // this method.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();

                err.ToString();
                // Retries only the drawing, after a collection. It recurses for as long as the
                // exception keeps being thrown.
                LengthIllustrationPBSettings();
            }
        }
        #endregion

        #region LabelSettings
        /// <summary>
        /// Draws the text onto the form. Every entry path gets the current machine mode at the
        /// tracking-label position. Only the wizard paths (constructors 1 and 4) also draw a step
        /// counter. A mode-dependent instruction is then drawn next to the calculator.
        /// </summary>
        private void LabelSettings()
        {
            // Only cases 1 and 4 differ from the rest. All the others draw only the mode line.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    // The mode line is placed relative to the form's own Location plus the
                    // tracking-label offsets.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The step counter depends on the articulated boom and arm flags in the
                    // temporary store. For example, with neither set the label reads 3/11, and
                    // with both set it reads 4/13. The four branches cover all four flag
                    // combinations.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        // The x position is measured from the right edge of the screen resolution,
                        // minus the screen-adjusted side offset and label width.
                        Graphics_ZalriViaForm.DrawString("3/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("3/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("4/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("4/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;

                // Cases reached from the summary, the settings screen, the warnings or the
                // troubleshoot wizards show no step counter, because they are not moving through
                // the wizard in sequence.
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                // Same counter logic as constructor 1, because this path runs through the same
                // wizard steps.
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // These four branches must stay in line with constructor 1's branches above.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("3/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("3/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (!newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("4/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else if (newMachineWizard_TemporaryStore.MachineHasArticBoom && newMachineWizard_TemporaryStore.MachineHasArticArm)
                    {
                        Graphics_ZalriViaForm.DrawString("4/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    break;

                // The single-value path draws only the mode line.
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

            // Chooses the instruction string by machine mode. The text is drawn inside a
            // screen-adjusted rectangle placed below the tracking label, so long strings wrap
            // within NextToCalculatorLabelWidth.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                    // Both doser GPS modes use the doser length text.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDoser, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                                       new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                    + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool: // Ska anges i denna mätning
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    // The back-tool doser modes use the drain-plow length text.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDrainPlow, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                                       new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                    + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:

                    // Matches the illustration choice: a dredger edited from the settings screen
                    // is labelled as a boom, and all other dredger paths use the dredger length
                    // text.
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm)
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                                       new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                    + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthDredger, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                                       new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    }
                    break;

                default://EC, WheelLoader, Demo_GPS_WheelLoader
                    // Every mode not listed above falls here and uses the boom length text,
                    // including the roof-antenna doser modes.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthBoom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                                       new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                                       SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;
            }
        }
        #endregion

        #region NavigationButtonSettings
        /// <summary>
        /// Creates the navigation buttons through buttonMet. The calculator and details buttons are
        /// the same on every path. The back/next pair depends on the entry path.
        /// </summary>
        private void NavigationButtonSettings()
        {
            //First we need to define some variables to be able to set the location of the buttons
            Size windowSize = mainMenuForm.graphicParameters.MenuWindowSizeGet;
            System.Drawing.Point onPointWindow = Location;
            System.Drawing.Rectangle BackButtonLocation = new System.Drawing.Rectangle(onPointWindow.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide
            , Location.Y + windowSize.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
            mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            System.Drawing.Rectangle CalculatorButtonLocation = new Rectangle(BackButtonLocation.X + BackButtonLocation.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                BackButtonLocation.Y, mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            System.Drawing.Rectangle DetailsButtonLocation = new Rectangle(CalculatorButtonLocation.X + CalculatorButtonLocation.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
            CalculatorButtonLocation.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            //Continue button
            System.Drawing.Rectangle NextButtonLocation = new Rectangle(DetailsButtonLocation.X + DetailsButtonLocation.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
            DetailsButtonLocation.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);


            // The button objects come from buttonMet factory methods, which receive only
            // mainMenuForm and this form.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);


            // Only the wizard paths (1 and 4) get wizard back/next buttons. Every other path gets
            // Cancel and Save.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:

                    // The Back handler branches on ClassCreatedBy, so the same handler serves both
                    // button styles.
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    // On non-wizard paths the Cancel button is still stored in BackButton and
                    // wired to BackButton_Pressed.
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }

            // Created last on every path, after the back/next pair.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }
        #endregion
        #endregion

        #region Buttons_Pressed
        /// <summary>
        /// Opens the calculator input for this form's calculator object.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form before opening the calculator keeps this form's buttons from
            // taking input while the calculator is open.
            Enabled = false;
            // Passes both this form and its calculator, so the entry goes into the same calculator
            // object that NextButton_Pressed reads.
            mainMenuForm.StartCentimterCalculator(this, calculator);
        }

        /// <summary>
        /// Opens the form that comes before this one on the recorded entry path, then closes this
        /// form. Nothing typed here is saved.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Every case ends at the DisposeAndClose call after the switch, whichever form was
            // opened.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // For wheel loaders, blade, back-tool and roof-antenna dosers, dredgers and
                    // harvesters, the previous wizard step is the machine-name step. Other
                    // machines go back to the bucket-sensor form.
                    if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum)
                        || UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum)
                        || UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum)
                        || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        NewMachineWizard_Step1_MachineNameForm step1Form = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, newMachineWizard_TemporaryStore, false);
                        step1Form.Visible = true;
                        step1Form.Activate();
                    }
                    else
                    {
                        // Machines not listed above, such as excavators, return to the
                        // bucket-sensor step with the same temporary store.
                        BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(mainMenuForm, newMachineWizard_TemporaryStore);
                        bucketSensorDireclyOnBucketForm.Visible = true;
                        bucketSensorDireclyOnBucketForm.Activate();
                    }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // Returns to the summary with the temporary store unchanged, so this form's
                    // entry is dropped.
                    NewMachineWizard_Summary summaryForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 1);
                    summaryForm.Visible = true;
                    summaryForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    // Before returning to the summary on this path, the articulated-boom flag in
                    // the store is cleared if it was set.
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                    {
                        newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
                    }

                    // This summary overload also receives sDiggingWindowToEnter, so the
                    // digging-window target is carried back.
                    NewMachineWizard_Summary summaryFormForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 1, mainMenuForm);
                    summaryFormForm.Visible = true;
                    summaryFormForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Back and Next both reopen EnterMachineForm with the same arguments. The
                    // difference is that Next saves the value first.
                    EnterMachineForm enterMachineForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 1, true);
                    enterMachineForm.Visible = true;
                    enterMachineForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:

                    // A static flag on MainMenuForm decides whether the troubleshoot flow returns
                    // to the bucket-placement form or to the test form.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        ShowWhereToGoWhenDirectlyOnBucket MM_TestForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        MM_TestForm.Visible = true;
                        MM_TestForm.Activate();
                    }
                    else
                    {
                        // Non-articulated troubleshoot path: returns to the single-measurement
                        // test form with the selected index.
                        WrongMeasurementTestOneForm MC_TestForm = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        MC_TestForm.Visible = true;
                        MC_TestForm.Activate();
                    }
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:

                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                    {
                        ShowWhereToGoWhenDirectlyOnBucket MM_TestForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        MM_TestForm.Visible = true;
                        MM_TestForm.Activate();
                    }
                    else
                    {
                        // Articulated troubleshoot path: returns to the articulated-boom test form
                        // with the selected index.
                        WrongMeasurementArticBoom_AB_BB_TestForm MC_TestForm = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        MC_TestForm.Visible = true;
                        MC_TestForm.Activate();
                    }
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    // Same mode test as constructor 1. Here the previous forms are opened with
                    // overloads that carry the digging-window context.
                    if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.gpsOrRegularModeEnum)
                            || UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum)
                            || UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum)
                        || UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        NewMachineWizard_Step1_MachineNameForm step1Form = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, "", newMachineWizard_TemporaryStore);
                        step1Form.Visible = true;
                        step1Form.Activate();
                    }
                    else
                    {
                        // This bucket-sensor overload receives sDiggingWindowToEnter, so the
                        // warnings flow continues after going back.
                        BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                        bucketSensorDireclyOnBucketForm.Visible = true;
                        bucketSensorDireclyOnBucketForm.Activate();
                    }
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                    // Rebuilds the warnings form with a fresh settings check, so it reflects the
                    // machine's current saved values.
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    // Any exception while showing the warnings form is caught and ignored. This
                    // form is still closed below.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch
                    { }
                    break;
            }
            // Runs for every entry path, after the previous form has been opened.
            DisposeAndClose();
        }

        /// <summary>
        /// Rejects zero, builds the next form for the entry path and mode, then checks the value
        /// against the warning range. A value in range is stored and the next form shown. A value
        /// out of range leaves this form open and shows the next form's confirmation first.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Zero entries are handled in the else branch below, before any form is built or any
            // value is written.
            if (!calculator.EnteredNumberIsZero)
            {
                // The value is parsed once here and used only for the range check after the
                // switch.
                double boomLengthNumber = ZalriVia_ConvertClass.ToDouble(calculator.Text);

                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        // The wizard keeps the raw calculator text in the temporary store. This
                        // happens before the range check, so an out-of-range value is already in
                        // the store while the confirmation form is open.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;

                        // An articulated boom always leads to the articulated-boom length step,
                        // whatever the mode.
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            NextForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                        }
                        else
                        {
                            // Without an articulated boom, dredgers go to the link-length step,
                            // wheel loaders and all doser modes go to the boom-offset step, and
                            // every other mode goes to the arm-length step.
                            switch (mainMenuForm.gpsOrRegularModeEnum)
                            {
                                case GPS_Or_RegularMode.Dredger_GPS:
                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                    NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                                    break;

                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                case GPS_Or_RegularMode.Doser_GPS:
                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                    // Wheel-loader and doser modes skip the arm and link steps and
                                    // go straight to the boom-offset step.
                                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                                    break;

                                default:
                                    // The default covers the remaining modes, such as backhoe and
                                    // excavator, which go on to the arm-length step.
                                    NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);
                                    break;
                            }
                        }
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        // From the summary, the value is written to the store and the summary is
                        // rebuilt to show it.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;
                        NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 1);
                        break;

                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;

                        // On this summary-via-warnings path, a dredger with an articulated boom
                        // goes straight back to the summary instead of to the articulated-boom
                        // step.
                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom && !UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            NextForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                        }
                        else
                        {
                            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 1, mainMenuForm);
                        }
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        // Nothing is written here. The value reaches the machine only through
                        // StoreValuesToBeStored when it is in range.
                        NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 1, true);
                        break;

                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:

                        // The same static flag as in Back chooses where the troubleshoot flow
                        // continues.
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {
                            NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        else
                        {
                            NextForm = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        break;

                    case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:

                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                        {
                            NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        else
                        {
                            NextForm = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                        }
                        break;

                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        // Same storage and branching as constructor 1, except that every next form
                        // receives sDiggingWindowToEnter.
                        newMachineWizard_TemporaryStore.BoomLength = calculator.Text;

                        if (newMachineWizard_TemporaryStore.MachineHasArticBoom)
                        {
                            // These overloads pass false and the digging-window target through,
                            // matching the shape of this form's constructor 4.
                            NextForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                        }
                        else
                        {
                            // Same mode split as constructor 1: dredgers go to link length, wheel
                            // loaders and dosers to boom offset, and the rest to arm length.
                            switch (mainMenuForm.gpsOrRegularModeEnum)
                            {
                                case GPS_Or_RegularMode.Dredger_GPS:
                                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                    NextForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    break;

                                case GPS_Or_RegularMode.Wheelloader_GPS:
                                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                case GPS_Or_RegularMode.Demo_Doser_GPS:
                                case GPS_Or_RegularMode.Doser_GPS:
                                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                    NextForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    break;

                                default:
                                    NextForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, sDiggingWindowToEnter);
                                    break;
                            }
                        }
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

                        // The warnings form is rebuilt with a fresh settings check. This check
                        // runs before StoreValuesToBeStored writes the new value.
                        NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        // This case makes the warnings form visible inside the switch, swallowing
                        // any exception. The range check below then either shows it again or hides
                        // it while the confirmation form is up.
                        try
                        {
                            NextForm.Visible = true;
                            NextForm.Activate();
                        }
                        catch
                        { }
                        break;
                }

                // Compares absolute values against the converted bounds. With bounds 1 and 10, an
                // entry of 7.5 passes because 1 ≤ 7.5 ≤ 10. An entry of 12 fails the upper test
                // and 0.5 fails the lower test.
                if ((Math.Abs(boomLengthNumber) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(boomLengthNumber)))
                {
                    // Writes the value to the saved machine for the settings, warnings and
                    // troubleshoot paths. It does nothing on wizard paths, which already saved
                    // into the temporary store.
                    StoreValuesToBeStored();
                    // UpdateValues is called on the next form before it becomes visible.
                    NextForm.UpdateValues();
                    NextForm.Visible = true;
                    NextForm.Activate();
                    DisposeAndClose();
                }
                else
                {
                    // The already-built next form is kept but hidden, and it is handed to the
                    // confirmation form along with this form. This form is not closed here.
                    NextForm.Visible = false;
                    // The bool is true when the value is above the upper bound. For example, 12
                    // against a bound of 10 gives true, and 0.5 against a lower bound of 1 gives
                    // false.
                    ValueCorrectYesNoForm valueCorrectYesNoForm = new ValueCorrectYesNoForm(this, NextForm, (boomLengthNumber > dMaxValueBeforeWarning), mainMenuForm);
                    valueCorrectYesNoForm.Visible = true;
                    valueCorrectYesNoForm.Activate();
                }
            }
            else
            {
                // The form is disabled while ValueCanNotBeZeroForm is shown. No next form is built
                // and nothing is stored.
                Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;
                valueCanNotBeZeroForm.Activate();
            }
        }

        /// <summary>
        /// Opens an explanation form for the boom length, choosing the articulated or plain
        /// version.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so this form takes no input while the details form is open.
            Enabled = false;

            // Uses the same flag that selected the illustration, so the details form matches the
            // picture shown.
            if (bExcavatorHasArticulatedBoom)
            {
                ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.ArticBoom_BoomLength_DetailsForm articBoom_BoomLength_DetailsForm = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.ArticBoom_BoomLength_DetailsForm(mainMenuForm, this, "");
                articBoom_BoomLength_DetailsForm.Activate();
                articBoom_BoomLength_DetailsForm.Visible = true;
            }
            else
            {
                ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.BoomLength_DetailsForm boomLength_DetailsForm = new ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails.BoomLength_DetailsForm(mainMenuForm, this, "");
                boomLength_DetailsForm.Visible = true;
                boomLength_DetailsForm.Activate();
            }
        }
        #endregion

        #region StoreValuesToBeStored
        /// <summary>
        /// Persists the calculator text to the saved machine, but only for the settings,
        /// troubleshoot and single-value warning paths. On wizard and summary paths no case matches
        /// and nothing is written.
        /// </summary>
        override internal void StoreValuesToBeStored()
        {
            // Called from NextButton_Pressed only when the value is within the warning range.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    mainMenuForm.ex.WriteBoomLength(sCurrentExcavatorName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
                case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:
                    mainMenuForm.ex.WriteBoomLength(sCurrentExcavatorName, calculator.Text);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // This path looks up the current excavator name again here instead of using
                    // sCurrentExcavatorName, which AddControlsAndCreateObjects set from the same
                    // property.
                    mainMenuForm.ex.WriteBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                    break;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
