using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard;
using TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard;
using TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Full-screen form that every route leaves through DisposeAndClose once the next form is
    /// shown, so an instance lives only for a single choice.
    /// </summary>
    public class BucketSensorDireclyOnBucketForm : ZalriViaForm
    {
        PictureBoxButton ControlArmButton;
        PictureBoxButton BucketButton;

        /// <summary>
        /// Created in NavigationButtonSettings. BackButton is a wizard back button or a cancel
        /// button depending on ClassCreatedBy, but its handler is the same in both cases.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton DetailsButton;

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing,
            Constructor5_FromTroubleShootDirectlyOnBucketen,
            Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1,
            Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2,
            Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2
        }

        /// <summary>
        /// Set only by the wizard constructors (Constructor1, 2, 22 and 4). It stays null for the
        /// Constructor3, 5 and 6 paths, and the switch branches for those paths never read it.
        /// </summary>
        NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStore;

        int iAvailableBucketsListBoxSelectedIndex;
        /// <summary>
        /// Key for the ex Read/Write calls on the Constructor3, 5 and 6 paths and for
        /// EnterMachineForm. The wizard constructors copy it from the store's MachineName.
        /// </summary>
        string sExcavatorName;
        /// <summary>
        /// Starts empty and is given a value only by the Constructor22 overload, which is also the
        /// only path that hands it to NewMachineWizard_Summary.
        /// </summary>
        string sDiggingWindowToEnter = "";

        ZalriViaForm NextForm;

        enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Handed on unchanged to EnterMachineForm, ShowWhereToGoWhenDirectlyOnBucket and the
        /// WrongMeasurement test forms, whichever the path opens.
        /// </summary>
        int iSelectedIndexEnterBucketForm;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Start of the new-machine wizard path. Choosing a placement continues to the boom-length
        /// step, and Back returns to the articulated-boom question.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            // Must be set before AddControlsAndCreateObjects, because NavigationButtonSettings
            // reads it to choose the back button.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            // mainMenuForm and the store must be assigned before AddControlsAndCreateObjects,
            // which dereferences mainMenuForm throughout. The store must be non-null because
            // MachineName is read from it on the next line.
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Same arguments as the default overload plus a bool whose value is never read. The extra
        /// parameter only selects this overload, which returns to the summary screen instead of the
        /// next wizard step.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Separated from the other wizard overloads by its parameter order. This is the only
        /// constructor that keeps the digging-window string, which it later passes to both
        /// NewMachineWizard_Summary calls.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming,
            MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Edits an existing machine: no wizard store is kept. A changed placement is written
        /// straight through mainMenuForm.ex for sExcavatorName.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            int iAvailableBucketsListBoxSelectedIndexIncoming,
            int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorName = sExcavatorOwningBucketIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from the digging warnings when the whole bucket is missing. It behaves like the
        /// wizard start path, but it uses the Step3a and Step2A overloads that take a bool and a
        /// string.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors,    // Just to seperate the Constructors
            string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Troubleshooting entry. A changed placement is saved and leads to DiggingWarningsForm,
        /// while Back goes to ShowWhereToGoWhenDirectlyOnBucket.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorName = sExcavatorOwningBucketIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Takes the entry path from the caller and is used for the three Constructor6
        /// troubleshooting tests. Like Constructor3 and 5, it keeps an excavator name rather than a
        /// wizard store.
        /// </summary>
        public BucketSensorDireclyOnBucketForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            int iSelectedIndexEnterBucketFormIncoming,
            enumClassCreatedBy classCreatedByIncoming)
        {
            ClassCreatedBy = classCreatedByIncoming;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorName = sExcavatorOwningBucketIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Draws two strings straight onto the form's Graphics_ZalriViaForm surface rather than
        /// adding label controls, so it must run after SetStandardWindowSettings in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void LabelSettings()
        {
            string sWizardWindow = "";

            // The x position is the screen width minus the scaled sum of side distance and label
            // width. For example, width 1024 with a scaled sum of 200 gives x = 824, so the text
            // sits that far in from the right edge.
            Graphics_ZalriViaForm.DrawString(
                sWizardWindow,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);


            // The whole rectangle, including the centring offset iPixelsToAddToSetToSenter added
            // to the side distance, goes through AdjustToScreenSize, so every part of the prompt's
            // position and size is scaled together.
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.Digging_BucketSensorPlacement + "?",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + mainMenuForm.iPixelsToAddToSetToSenter,
                    60,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                    mainMenuForm.graphicParameters.NextToCalculatorLabelHeight
                )));

        }

        /// <summary>
        /// Every constructor calls this last, once its fields are set. The order is window settings
        /// first, then buttons, then the text drawn on the window surface.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                NavigationButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException outOfMemoryExceptionIncoming)
            {
                // After reporting memory use in two dialogs, this releases the drawing surface and
                // the back button, forces a collection and waits for finalizers, then calls
                // itself. Setup therefore restarts from SetStandardWindowSettings, and the same
                // handler runs again if memory is still short.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();
                if (!(BackButton == null))
                {
                    BackButton.Dispose();
                }
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                outOfMemoryExceptionIncoming.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Creates the back/cancel and details buttons through mainMenuForm.gmc.buttonMet and then
        /// the two placement buttons. It wires every button's Pressed event, and DisposeAndClose
        /// unhooks those handlers again.
        /// </summary>
        void NavigationButtonSettings()
        {
            //NextToDirections settings
            var NextToMainMenuRect = new Rectangle(
                Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Next button
            Rectangle NextButtonRect = new Rectangle(
                Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            //Selv oprettet rectangle
            var SelvoprettetRect = new Rectangle(
                NextButtonRect.X - 140,
                NextButtonRect.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            // All nine enum members are listed, so BackButton and DetailsButton are always set
            // once this switch finishes. Only the wizard start paths (1 and 4) get the wizard back
            // button; every other path gets a cancel button.
            switch (ClassCreatedBy)
            {
                case (enumClassCreatedBy.Constructor1_Default):
                case (enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing):
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;
                case (enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths):
                case (enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm):
                case (enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm):
                case (enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen):
                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1):
                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2):
                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2):
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;
            }


            // Each large button is given a prepared image: the sensor picture is placed inside a
            // 260 by 180 area at the offsets passed here.
            ControlArmButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(
                this,
                ButtonSettingsMethods.LargeButtonType.BucketSensOnCtrl,
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ImageFileRetriever.BucketSensor_on_CtrlArm_540x401(), new Rectangle(0, 0, 260, 180), 30, 50
                ));

            ControlArmButton.Pressed += new EventHandler(ControlArmButton_Pressed);

            BucketButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(
                this,
                ButtonSettingsMethods.LargeButtonType.BucketButton,
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ImageFileRetriever.BucketSensor_on_Bucket_540x400(), new Rectangle(0, 0, 260, 180), 50, 125
                ));

            BucketButton.Pressed += new EventHandler(BucketButton_Pressed);
        }

        private void BucketButton_Pressed(object sender, EventArgs e)
        {
            ToDoWhenButtonPressed(mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket);
        }

        private void ControlArmButton_Pressed(object sender, EventArgs e)
        {
            ToDoWhenButtonPressed(mainMenuForm.ex.BucketSensorPlacementControlArm);
        }

        /// <summary>
        /// Wizard paths (1, 2, 22, 4) store the choice in the temporary store without a check and
        /// move forward. Saved-machine paths (3, 5, 6) compare the choice with the saved placement
        /// and write only when it differs. A match takes the same route as Back.
        /// </summary>
        void ToDoWhenButtonPressed(string sStringToSendIncoming)
        {
            bool bBucketOfferingIsDifferentFromDBAlready = false;

            switch (ClassCreatedBy)
            {
                case (enumClassCreatedBy.Constructor1_Default):

                    // Wizard start path: the choice stays in the temporary store and the wizard
                    // continues to the boom-length step.
                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;

                    NextForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(
                        mainMenuForm,
                        newBucketWizard_TemporaryStore);

                    break;

                case (enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths):

                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;
                    // Returning from a summary edit goes back to NewMachineWizard_Summary,
                    // carrying the store that now holds the new placement.
                    NextForm = new NewMachineWizard_Summary(
                        mainMenuForm,
                        newBucketWizard_TemporaryStore,
                        11);

                    break;

                case (enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm):

                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;
                    NextForm = new NewMachineWizard_Summary(
                        newBucketWizard_TemporaryStore,
                        sDiggingWindowToEnter,
                        11,
                        mainMenuForm);

                    break;

                case (enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm):

                    // The string comparison is exact. On a change, the placement is written, the
                    // bucket's calibrated flag is set to false and sensor calibration on the
                    // serial supervisor is stopped, all before the machine form reopens.
                    if (mainMenuForm.ex.ReadBucketSensorPlacement(sExcavatorName, true) != sStringToSendIncoming)
                    {
                        mainMenuForm.ex.WriteBucketSensorPlacement(sExcavatorName, sStringToSendIncoming);
                        mainMenuForm.ex.WriteBoolBucketCalibrated(sExcavatorName, false);
                        mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                        NextForm = new EnterMachineForm(mainMenuForm, sExcavatorName, iSelectedIndexEnterBucketForm, false);
                    }
                    else
                    {
                        // Flag is true when the saved placement already equals the choice. Nothing
                        // is written, and NextForm is left unassigned.
                        bBucketOfferingIsDifferentFromDBAlready = true;
                    }

                    break;

                case (enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen):
                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1):
                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2):
                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2):
                    if (mainMenuForm.ex.ReadBucketSensorPlacement(sExcavatorName, true) != sStringToSendIncoming)
                    {
                        mainMenuForm.ex.WriteBucketSensorPlacement(sExcavatorName, sStringToSendIncoming);
                        mainMenuForm.ex.WriteBoolBucketCalibrated(sExcavatorName, false);
                        mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                        // Same write sequence as the Constructor3 branch.
                        // CheckExcavatorSettingsOKBeforeDigging is called only after those writes,
                        // and its result is passed to DiggingWarningsForm.
                        NextForm = new DiggingWarningsForm(
                            mainMenuForm,
                            mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                            "");
                    }
                    else
                    {
                        bBucketOfferingIsDifferentFromDBAlready = true;
                    }

                    break;

                case (enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing):

                    // Like the default path, but it uses the Step3a overload with the extra bool
                    // and string arguments, matching the Step2A overload used on Back.
                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;
                    NextForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, 
                        newBucketWizard_TemporaryStore, 
                        false, 
                        "");
                    break;
            }

            // An unchanged placement leaves through ToGoWhenNoChanges and returns at once, so the
            // unassigned NextForm below is never touched.
            if (bBucketOfferingIsDifferentFromDBAlready)
            {
                ToGoWhenNoChanges();
                return;
            }


            string sSensorControlArm = mainMenuForm.allTextStrings.Sensor_Bucket;  // "your Bucket";
            if (sStringToSendIncoming == mainMenuForm.ex.BucketSensorPlacementControlArm)
            {
                sSensorControlArm = mainMenuForm.allTextStrings.Machine_ControlArm; // "the Control Arm";
            }

            // Errors while showing the next form are swallowed, and this form still closes on the
            // following line.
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


        /// <summary>
        /// Disables this form while the details form is open and passes itself, with 0, to that
        /// form's constructor. This form is not closed here.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            BucketSensorPlacement_DetailsForm detailsForm = new BucketSensorPlacement_DetailsForm(mainMenuForm, this, 0);
            detailsForm.Activate();
            detailsForm.Visible = true;
        }

        /// <summary>
        /// Disabling the form first keeps it from taking further input while the previous screen is
        /// built and this one closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ToGoWhenNoChanges();
        }

        /// <summary>
        /// Maps each entry path to the screen it came from, writing nothing, then closes this form.
        /// Both this method and the Back button use it, so an unchanged choice and a cancel lead to
        /// the same screen.
        /// </summary>
        void ToGoWhenNoChanges()
        {
            switch (ClassCreatedBy)
            {
                case (enumClassCreatedBy.Constructor1_Default):
                    // Only the first two branches wrap Visible/Activate in try/catch. In the other
                    // branches an exception there leaves this method before DisposeAndClose runs.
                    NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2A_AskIfArticBoomForm = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newBucketWizard_TemporaryStore);

                    try
                    {
                        newMachineWizard_Step2A_AskIfArticBoomForm.Visible = true;
                        newMachineWizard_Step2A_AskIfArticBoomForm.Activate();
                    }
                    catch { }
                    break;
                case (enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths):
                    NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(
                        mainMenuForm,
                        newBucketWizard_TemporaryStore,
                        1);

                    try
                    {
                        newMachineWizard_Summary.Visible = true;
                        newMachineWizard_Summary.Activate();
                    }
                    catch { }
                    break;
                
                case (enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm):
                    var newMachineWizard_Summary_DiggingWarnings = new NewMachineWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 1, mainMenuForm);

                    newMachineWizard_Summary_DiggingWarnings.Visible = true;
                    newMachineWizard_Summary_DiggingWarnings.Activate();
                    break;
                
                case (enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm):
                    var EnterMachineFormIncoming = new EnterMachineForm(mainMenuForm, sExcavatorName, iSelectedIndexEnterBucketForm, false);

                    EnterMachineFormIncoming.Visible = true;
                    EnterMachineFormIncoming.Activate();
                    break;

                // The troubleshooting paths each return to their own form, forwarding
                // iSelectedIndexEnterBucketForm.
                case (enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen):
                    var showWhereToGoWhenDirectlyOnBucket = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexEnterBucketForm);

                    showWhereToGoWhenDirectlyOnBucket.Visible = true;
                    showWhereToGoWhenDirectlyOnBucket.Activate();
                    break;

                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1):
                    var WrongMeasurementTest3Form = new WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexEnterBucketForm);
                    WrongMeasurementTest3Form.Visible = true;
                    WrongMeasurementTest3Form.Activate();
                    break;

                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2):
                    var WrongMeasurementBucketTestTwoForm = new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexEnterBucketForm);
                    WrongMeasurementBucketTestTwoForm.Visible = true;
                    WrongMeasurementBucketTestTwoForm.Activate();
                    break;

                case (enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2):
                    var WrongMeasurementTest1Form = new WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexEnterBucketForm);
                    WrongMeasurementTest1Form.Visible = true;
                    WrongMeasurementTest1Form.Activate();
                    break;

                case (enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing):
                    var newMachineWizard_Step2A_AskIfArticBoomForm_temp = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newBucketWizard_TemporaryStore, false, "");

                    newMachineWizard_Step2A_AskIfArticBoomForm_temp.Visible = true;
                    newMachineWizard_Step2A_AskIfArticBoomForm_temp.Activate();
                    break;
            }



            // Runs after the previous form has been made visible, so there is always a shown
            // window while this one closes.
            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks the Pressed handlers and disposes each button and the drawing surface, with null
        /// checks because the buttons are unassigned if setup failed before
        /// NavigationButtonSettings. It finishes by handing the form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (ControlArmButton != null) { ControlArmButton.Pressed -= new EventHandler(ControlArmButton_Pressed); }
            if (BucketButton != null) { BucketButton.Pressed -= new EventHandler(BucketButton_Pressed); }

            if (ControlArmButton != null) { ControlArmButton.Dispose(); }
            if (BucketButton != null) { BucketButton.Dispose(); }

            if (!(PictureBox_ZalriViaForm == null)) { PictureBox_ZalriViaForm.Dispose(); }
            if (!(BackButton == null))
            {
                BackButton.Dispose();
            }
            if (!(DetailsButton == null))
            {
                DetailsButton.Dispose();
            }

            if (!(BackButton == null)) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (!(DetailsButton == null)) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (!(BackButton == null)) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (!(DetailsButton == null)) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            if (!(PictureBox_ZalriViaForm == null)) { PictureBox_ZalriViaForm.Dispose(); }
            if (!(BackButton == null)) { BackButton.Dispose(); }
            if (!(DetailsButton == null)) { DetailsButton.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer's component container before the base-class dispose; components is
        /// null unless the designer created one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            // BucketSensorDireclyOnBucketForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketSensorDireclyOnBucketForm";
            this.Text = "BucketSensorDireclyOnBucketForm";
            this.ResumeLayout(false);


        }

        #endregion
    }
}
