/*
 * Lets the user choose where the bucket sensor sits, on the control arm or directly on the bucket,
 * by pressing one of two large image buttons. Each constructor records in ClassCreatedBy which
 * caller opened the form, then builds the window through AddControlsAndCreateObjects, so that
 * value has to be set first. Pressing a placement button either stores the choice in the shared
 * NewMachineWizard_TemporaryStore or writes it to the saved machine settings, then opens the next
 * form. Back, and an unchanged placement on the edit paths, reopen the form that led here. Every
 * exit ends in DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    partial class BucketSensorDireclyOnBucketForm : ZalriViaForm
    {
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum enumClassCreatedBy
        {
            Constructor1_Default = 0,
            /// <summary>
            /// Entered from the wizard summary. Choosing a placement returns to
            /// NewMachineWizard_Summary instead of continuing to the boom length step.
            /// </summary>
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths = 1,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm = 2,
            Constructor3_AccessedFromEnterBucketForm = 3,
            /// <summary>
            /// Wizard run started from the digging warnings form. Both the forward and back steps
            /// pass false and "" to the neighbouring wizard forms.
            /// </summary>
            Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing = 4,
            Constructor5_FromTroubleShootDirectlyOnBucketen = 5,
            /// <summary>
            /// The three Constructor6_ values have no dedicated constructor. The constructor taking
            /// an enumClassCreatedBy argument is the only shown way to set them. They share the
            /// edit behaviour of Constructor5 but return to different troubleshooting test forms.
            /// </summary>
            Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1 = 6,
            Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2 = 7,
            Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2 = 8,
        }

        /// <summary>
        /// Both large placement buttons are created in NavigationButtonSettings and released in
        /// DisposeAndClose.
        /// </summary>
        PictureBoxButton ControlArmButton;
        PictureBoxButton BucketButton;

        /// <summary>
        /// Holds the wizard back button or the cancel button, depending on ClassCreatedBy. It stays
        /// null until NavigationButtonSettings runs.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton DetailsButton;
        /// <summary>
        /// Shared wizard state. Only the wizard constructors set it, so it stays null on the edit
        /// and troubleshooting paths, and none of their cases read it.
        /// </summary>
        NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStore;
        int iAvailableBucketsListBoxSelectedIndex;
        /// <summary>
        /// Machine whose placement is read and written on the edit paths. Wizard constructors copy
        /// it from the store's MachineName.
        /// </summary>
        string sExcavatorName;
        /// <summary>
        /// Only the constructor taking the digging window string sets this. It is handed back to
        /// NewMachineWizard_Summary on both the forward and back paths.
        /// </summary>
        string sDiggingWindowToEnter = "";
        ZalriViaForm NextForm;
        /// <summary>
        /// Must be assigned before AddControlsAndCreateObjects runs, since the button setup
        /// switches on it.
        /// </summary>
        BucketSensorDireclyOnBucketForm.enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Passed on unchanged to the EnterMachineForm, ShowWhereToGoWhenDirectlyOnBucket and
        /// troubleshooting forms this one opens.
        /// </summary>
        int iSelectedIndexEnterBucketForm;



        /// <summary>
        /// Default wizard entry. It reads MachineName from the store, so the store must not be
        /// null.
        /// </summary>
        internal BucketSensorDireclyOnBucketForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            // Every constructor sets ClassCreatedBy before InitializeComponent and
            // AddControlsAndCreateObjects, because NavigationButtonSettings switches on it while
            // the window is built.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Takes the same arguments as the default constructor plus a bool whose value is ignored.
        /// The bool only selects this overload, which marks the form as opened from the wizard
        /// summary.
        /// </summary>
        internal BucketSensorDireclyOnBucketForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// The string parameter is kept, so the Summary form is rebuilt with the same digging window.
        /// </summary>
        internal BucketSensorDireclyOnBucketForm(NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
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
        /// Edit path from the machine settings screen. There is no wizard store here, so
        /// sExcavatorName comes straight from the caller and any change is written to the saved
        /// settings.
        /// </summary>
        internal BucketSensorDireclyOnBucketForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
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
        /// Wizard path used when the warnings form reports the whole bucket missing. The bool is
        /// ignored and only selects this overload.
        /// </summary>
        internal BucketSensorDireclyOnBucketForm(MainMenuForm mainMenuFormIncoming,
            NewMachineWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorName = newBucketWizard_TemporaryStore.MachineName;

            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Troubleshooting path. Like the edit path it writes the placement to the saved settings,
        /// but afterwards it leads to the digging warnings form.
        /// </summary>
        internal BucketSensorDireclyOnBucketForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;

            sExcavatorName = sExcavatorOwningBucketIncoming;

            AddControlsAndCreateObjects();
        }




        internal BucketSensorDireclyOnBucketForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, int iSelectedIndexEnterBucketFormIncoming,
            BucketSensorDireclyOnBucketForm.enumClassCreatedBy classCreatedByIncoming)
        {
            // Taken as given from the caller. Precondition: the wizard values need
            // newBucketWizard_TemporaryStore, which this constructor leaves null, so only the
            // Constructor3, Constructor5 and Constructor6_ values work through it.
            ClassCreatedBy = classCreatedByIncoming;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;

            sExcavatorName = sExcavatorOwningBucketIncoming;

            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Draws two texts straight onto the base form graphics instead of using label controls: a
        /// wizard counter in the upper right and the placement question with "?" appended, placed
        /// in a screen-adjusted rectangle 60 units from the top.
        /// </summary>
        private void LabelSettings()
        {
            //Wizard counter upper right corner of screen 
            string sCounterUpperRightCorner = "";




            // X is measured from the right edge: screen width minus the adjusted sum of side
            // distance and label width. For example, with width 1920, distance 40 and label width
            // 100, and no change from the adjustment, x = 1780. The top offset is not adjusted.
            Graphics_ZalriViaForm.DrawString(sCounterUpperRightCorner, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);




            //Ingress question

            Graphics_ZalriViaForm.DrawString(
            mainMenuForm.allTextStrings.Digging_BucketSensorPlacement + "?",

            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide + mainMenuForm.iPixelsToAddToSetToSenter,
            60,
            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));


        }

        /// <summary>
        /// Builds the window in a fixed order: standard window settings first, then the navigation
        /// and placement buttons, then the drawn texts. Each constructor calls it as its last step.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NavigationButtonSettings();

                LabelSettings();
            }

            catch (System.OutOfMemoryException ex)
            {
                // On OutOfMemoryException the user sees two message boxes, the second showing the
                // heap size from GC.GetTotalMemory. The base picture box and back button are then
                // disposed, and a full collection runs and waits for finalizers.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                    BackButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                // The retry calls this method again, so NavigationButtonSettings creates fresh
                // buttons and reassigns every button field.
                AddControlsAndCreateObjects();
            }
        }



        /// <summary>
        /// Creates the back or cancel button and the details button according to ClassCreatedBy,
        /// then the two large placement buttons, and wires each Pressed event to its handler.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Point point;

            // Y places the button above the window's bottom edge: Location.Y + window height -
            // (button height + bottom distance). With Location.Y 0, height 768, button height 60
            // and distance 20, this gives Y = 688.
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + (mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - (mainMenuForm.graphicParameters.MenuBackButtonHeight + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom)),
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);


            point = this.Location;
            // Right-aligned: X = Location.X + window width - (button width + side distance). For
            // example, 0 + 1024 - (150 + 30) = 844.
            Rectangle SelectButtonRectangle = new Rectangle(point.X
                 + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width

                 - (mainMenuForm.graphicParameters.SelectButtonWidth + mainMenuForm.graphicParameters.SelectButtonDistanceFromSide),
                 Location.Y + (mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - (mainMenuForm.graphicParameters.SelectButtonHeight + mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom)),
                 mainMenuForm.graphicParameters.SelectButtonWidth,
                 mainMenuForm.graphicParameters.SelectButtonHeight);


            // Same size and row as the select rectangle, shifted 140 pixels to the left. With a
            // select X of 844 it starts at 704.
            Rectangle CalculatorButtonRectangle = new Rectangle(SelectButtonRectangle.X - 140,
            SelectButtonRectangle.Y,
            mainMenuForm.graphicParameters.SelectButtonWidth,
            mainMenuForm.graphicParameters.SelectButtonHeight);


            // Every declared enum value has a case, so both navigation buttons exist after this
            // switch.
            switch (this.ClassCreatedBy)
            {
                // The plain wizard paths get the wizard back button. Every other path gets a
                // cancel button wired to the same handler.
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen:
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1:
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2:
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                    DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                    break;
            }

            // Both images are scaled into the same 260x180 rectangle. Only the last two arguments
            // differ: 30,50 here and 50,125 for the bucket image.
            ControlArmButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.LargeButtonType.BucketSensOnCtrl,
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.BucketSensor_on_CtrlArm_540x401(),
                new Rectangle(0, 0, 260, 180),
                30, 50));





            ControlArmButton.Pressed += new EventHandler(ControlArmButton_Pressed);

            BucketButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.LargeButtonType.BucketButton,

            mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.BucketSensor_on_Bucket_540x400(),
                new Rectangle(0, 0, 260, 180),
                50, 125));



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
        /// Applies the chosen placement according to ClassCreatedBy and opens the next form. Wizard
        /// paths only put the value into the temporary store. Edit and troubleshooting paths first
        /// compare it with the saved placement.
        /// </summary>
        private void ToDoWhenButtonPressed(string sStringToSendIncoming)
        {
            // Set when the saved placement already equals the choice. Despite the name, no message
            // is shown; the flow leaves through ToGoWhenNoChanges, the same route as Back.
            bool bShowErrorMessageAndDispose = false;
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:    //Normal dig - create excavator
                    // Only the shared wizard store changes here. Saved machine settings are not
                    // written on any wizard path.
                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;

                    NextForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    break;


                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;
                    NextForm = new NewMachineWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 11);   //11 = directlyonbucket = constructor 2
                    break;


                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;

                    NextForm = new NewMachineWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter,11 , mainMenuForm);   //11 = directlyonbucket = constructor 2


                    break;


                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    //If the placement is the same, simply go back

                    if (mainMenuForm.ex.ReadBucketSensorPlacement(sExcavatorName, true) != sStringToSendIncoming)
                    {
                        // A changed placement also clears the saved calibration flag and stops
                        // sensor calibration, so a calibration made for the old placement is not
                        // kept.
                        mainMenuForm.ex.WriteBucketSensorPlacement(sExcavatorName, sStringToSendIncoming);
                        mainMenuForm.ex.WriteBoolBucketCalibrated(sExcavatorName, false);
                        mainMenuForm.serialPortSupervisor.StopSensorCalibration(); //is done automatically in select calibration form, but this is solved better here
                        // Opens the same machine settings screen and list position that Back opens
                        // on this path.
                        NextForm = new MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sExcavatorName, iSelectedIndexEnterBucketForm, false);
                    }
                    else
                    {
                        bShowErrorMessageAndDispose = true;
                    }


                    break;

                case enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen:
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1:
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2:
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2:
                    // Compares the saved placement with the choice, passing true as the second
                    // argument as the edit path does. Only a real change writes settings.
                    if (mainMenuForm.ex.ReadBucketSensorPlacement(sExcavatorName, true) != sStringToSendIncoming)
                    {
                        mainMenuForm.ex.WriteBucketSensorPlacement(sExcavatorName, sStringToSendIncoming);
                        mainMenuForm.ex.WriteBoolBucketCalibrated(sExcavatorName, false);
                        mainMenuForm.serialPortSupervisor.StopSensorCalibration(); //is done automatically in select calibration form, but this is solved better here
                        // The writes happen before CheckExcavatorSettingsOKBeforeDigging is called
                        // for the new warnings form, so that check runs against the updated
                        // placement and cleared calibration flag.
                        NextForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    }
                    else
                    {
                        bShowErrorMessageAndDispose = true;
                    }
                 



       
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:    //NewBucketWizard via DiggingOrCalibration warnings form
                    newBucketWizard_TemporaryStore.BucketSensorPlaceMent = sStringToSendIncoming;

                    NextForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, "");
                    //Keep false in bool and "" in string to return to this form
                    break;
            }


            if (bShowErrorMessageAndDispose)
            {
                ToGoWhenNoChanges();
            }
            else
            {
                string s = mainMenuForm.allTextStrings.Sensor_Bucket;


                if (sStringToSendIncoming == mainMenuForm.ex.BucketSensorPlacementControlArm)
                    s = mainMenuForm.allTextStrings.Machine_ControlArm;


                //Make me visible and activate / bring me to front

                try
                {
                    // The next form is shown before this one is disposed. Any exception from
                    // showing it is swallowed, and this form still closes.
                    NextForm.Visible = true;
                    NextForm.Activate();
                }
                catch
                { }

                DisposeAndClose();
            }




        }




        /// <summary>
        /// Opens the placement details form with this form and 0 as arguments. This form is
        /// disabled first, so its buttons cannot be pressed while the details form is open.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {

            this.Enabled = false;

            MainMenu.Settings.BucketSettings.NewBucketDetails.BucketSensorPlacement_DetailsForm DetailsForm =
                           new MainMenu.Settings.BucketSettings.NewBucketDetails.BucketSensorPlacement_DetailsForm(mainMenuForm, this, 0);
            DetailsForm.Activate();
            DetailsForm.Visible = true;



        }

        /// <summary>
        /// Disabling before navigating stops a second press from building another destination form
        /// while this one is closing.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            //Disable user input
            this.Enabled = false;



            //Go back

            ToGoWhenNoChanges();


        }



        /// <summary>
        /// Reopens the form that led here, rebuilding it from the fields the constructor stored,
        /// then disposes this form. Back uses it, and so does an unchanged placement on the edit
        /// and troubleshooting paths.
        /// </summary>
        private void ToGoWhenNoChanges()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:    //Normal dig - create excavator
                    // Default wizard path: goes back one step to Step2A with the shared store, so
                    // values already entered stay in the store.
                    NewMachineWizard_Step2A_AskIfArticBoomForm ZalriViaForm = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newBucketWizard_TemporaryStore);

                    //Start the window in the right position
                    try
                    {
                        ZalriViaForm.Visible = true;
                        ZalriViaForm.Activate();
                    }
                    catch
                    { }
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    // Returns to the summary. The third argument is 1 here, while the forward path
                    // passes 11.
                    NewMachineWizard_Summary ZalriViaForm2 = new NewMachineWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 1);

                    try
                    {
                        ZalriViaForm2.Visible = true;
                        ZalriViaForm2.Activate();
                    }
                    catch
                    { }
                    break;


                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    NewMachineWizard_Summary ZalriViaForm22 = new NewMachineWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 1, mainMenuForm);

                    ZalriViaForm22.Visible = true;
                    ZalriViaForm22.Activate();

                    break;

                // Edit path: same EnterMachineForm call as after a changed placement, so both
                // exits land on the same screen.
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    MachineSettings.EnterMachine.EnterMachineForm ZalriViaForm3 = new MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sExcavatorName, iSelectedIndexEnterBucketForm, false);

                    ZalriViaForm3.Visible = true;
                    ZalriViaForm3.Activate();
                    break;



                // Troubleshooting path: goes back to ShowWhereToGoWhenDirectlyOnBucket with the
                // stored list index.
                case enumClassCreatedBy.Constructor5_FromTroubleShootDirectlyOnBucketen:
                    MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket ZalriViaForm5 = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexEnterBucketForm);

                    ZalriViaForm5.Visible = true;
                    ZalriViaForm5.Activate();
                    break;


                // Each Constructor6_ value returns to its own troubleshooting test form. All three
                // are built from mainMenuForm and iSelectedIndexEnterBucketForm.
                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1:
                    SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form ZalriViaForm6Bucket1 = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexEnterBucketForm);
                    ZalriViaForm6Bucket1.Visible = true;
                    
                    ZalriViaForm6Bucket1.Activate();
                    break;


                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2:
                    SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm ZalriViaForm6Bucket2 = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexEnterBucketForm);
                    ZalriViaForm6Bucket2.Visible = true;
                    ZalriViaForm6Bucket2.Activate();
                    break;

                case enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2:
                    SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form ZalriViaForm6Exc = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexEnterBucketForm);
                    ZalriViaForm6Exc.Visible = true;


                    ZalriViaForm6Exc.Activate();
                    break;



                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireBucketMissing:
                    // Mirrors the forward step of this path: false and "" are passed to Step2A
                    // just as they are to Step3a.
                    NewMachineWizard_Step2A_AskIfArticBoomForm ZalriViaForm4 = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, newBucketWizard_TemporaryStore, false, "");

                    ZalriViaForm4.Visible = true;
                    ZalriViaForm4.Activate();
                    break;
            }



            // Runs after every case, so this form is released only after its successor has been
            // shown.
            DisposeAndClose();
        }




        /// <summary>
        /// Unhooks the Pressed handlers, disposes the buttons and the base picture box, and closes
        /// the form itself last. Each step sits behind a null check because a field stays null if
        /// setup stopped before creating it.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //Dispose the button
            if (ControlArmButton != null)
                ControlArmButton.Pressed -= new EventHandler(ControlArmButton_Pressed);

            // Removing with a new EventHandler works because delegates compare equal when they
            // wrap the same method on the same instance.
            if (BucketButton != null)
                BucketButton.Pressed -= new EventHandler(BucketButton_Pressed);



            //Dispose and close the file  -   must be done before .dispose
            if (ControlArmButton != null)
                ControlArmButton.Dispose();
            if (BucketButton != null)
                BucketButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (DetailsButton != null)
                DetailsButton.Dispose();

            //Next must be  set or component is not removed from form properly
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);


            if (DetailsButton != null)
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);


            if (DetailsButton != null)
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (DetailsButton != null)
                DetailsButton.Dispose();



            // The form itself is closed and disposed after its child controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
