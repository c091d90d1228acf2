/*
 * Builds a new NTRIP caster entry over three keyboard steps: step 0 the name, step 1 the IP or
 * domain name, and step 2 the port. Each step is a fresh instance of this form. The step number
 * and the partly filled NTRIPCasterStruct are passed through the constructor when moving forward
 * or back. Only step 2 checks its input, appends the finished entry to the stored casters and
 * returns to ChooseMountPointForm. Backing out of step 0 leaves the stored casters untouched.
 */
using System;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Enums;


namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
    public partial class NewMountPointForm : ZalriViaForm
    {
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton SaveButton;

        /// <summary>
        /// Not read by this form's own logic; it is passed to each following step.
        /// </summary>
        private CorrectionSignalSource _correctionSignalSource;
        private string sNavigationSetupName;

        private bool bWizard;

        /// <summary>
        /// The on-screen keyboard whose Text is read by SaveButton_Pressed for the current step.
        /// </summary>
        KeyBoard keyBoard;

        CellularSettingsStruct cellSettings;
        bool bFromDiggingWarningsForm;

        int iSelectedIndexToReturn;

        /// <summary>
        /// Current step, 0 to 2, which selects the buttons, keyboard prompt and the field Save
        /// fills.
        /// </summary>
        private int iWhereToStart;
        /// <summary>
        /// Filled one field per step and handed forward, so earlier answers survive into later
        /// steps.
        /// </summary>
        ZalriVia.NTRIPCasterStruct mountPointStruct;

        /// <summary>
        /// Passed unchanged from step to step.
        /// </summary>
        private bool bSummaryReached;

        public NewMountPointForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, CellularSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming, int iWhereToStartIncoming, ZalriVia.NTRIPCasterStruct mountPointStructIncoming, bool bSummaryReachedIncoming)
        {

            InitializeComponent();

            this.bWizard = bWizardIncoming;

            this.iSelectedIndexToReturn = iSelectedIndexIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNavigationSetupName = sSelectNameIncong;

            this._correctionSignalSource = correctionSignalSourceIncoming;

            this.cellSettings = baszenlaLorSettingsIncoming;

            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;

            this.mountPointStruct = mountPointStructIncoming;
            this.iWhereToStart = iWhereToStartIncoming;

            this.bSummaryReached = bSummaryReachedIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            //Buttons

            switch (iWhereToStart)
            {
                // Step 0 pairs the keyboard Next button with a regular Back button, and step 1
                // uses the wizard Back button.
                case 0:
                    SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm,this);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
                case 1:
                    SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
                // The last step shows Save in place of Next, because pressing it stores the
                // caster.
                case 2:
                    SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    break;
                default:
                break;
            }

            SaveButton.Pressed += SaveButton_Pressed;

            switch (iWhereToStart)
            {
                case 0:
                    keyBoard = new KeyBoard(this,mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.String_Name.ToLower(), mainMenuForm,  KeyBoard.TypeOfKeyBoard.Regular);
                    break;
                case 1:
                    // The address is typed on the PasswordEtc keyboard, while the other steps use
                    // the regular keyboard.
                    keyBoard = new KeyBoard(this,mainMenuForm.allTextStrings.Cellular_IP + "/" + mainMenuForm.allTextStrings.Cellular_DomainName, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    break;
                case 2:
                    if (bWizard)
                    {
                        // In wizard mode this argument gets the literal "2101" instead of the
                        // translated port label used outside the wizard.
                        keyBoard = new KeyBoard(this,  "2101", mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                    }
                    else
                    {
                        keyBoard = new KeyBoard(this,mainMenuForm.allTextStrings.Zaltetro_Port, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                    }
                    break;
                default:
                    break;
            }
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Steps 0 and 1 store the text unchecked and advance. Only the port step checks its
            // input.
            switch (iWhereToStart)
            {
                case 0:
                    mountPointStruct.sName = keyBoard.Text;
                    Continue();
                    break;
                case 1:
                    mountPointStruct.sIpOrWebAddress = keyBoard.Text;
                    Continue();
                    break;
                case 2:

                    // The port is saved only if IsPortNumber accepts the text. Otherwise an error
                    // form is shown and this step stays open.
                    if (ZalriVia.UsefulBoolMethods.IsPortNumber(keyBoard.Text))
                    {
                        //save mount point
                        mountPointStruct.portNumber = System.Convert.ToInt64(keyBoard.Text);

                        //save caster
                        var castersTemp = mainMenuForm.ex.ReadCasters();
                        // Reads all stored casters, extends the list with the finished entry and
                        // writes the whole list back.
                        castersTemp = castersTemp.ExpandArray(mountPointStruct);

                        mainMenuForm.ex.WriteCasters(castersTemp);

                        // Returns to the mountpoint chooser with cellSettings as it arrived.
                        ChooseMountPointForm mountpointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, cellSettings, bFromDiggingWarningsForm);
                        mountpointForm.Visible = true;
                        mountpointForm.Activate();
                        DisposeAndClose();
                    }
                    else
                    {
                        Digging.Projects.GeneralErrorForm form = new Digging.Projects.GeneralErrorForm(this, ZalriVia.ErrorState.NotValid);
                        form.Visible = true;
                        form.Activate();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves to the next step by opening a new instance with the incremented step and the
        /// struct filled so far. For example, step 1 opens step 2, the port step.
        /// </summary>
        private void Continue()
        {
            iWhereToStart++;
            NewMountPointForm form = new NewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, _correctionSignalSource, bWizard, cellSettings, bFromDiggingWarningsForm, iWhereToStart, mountPointStruct, bSummaryReached);
            form.Visible = true;
            form.Activate();

            DisposeAndClose();
        }


        /// <summary>
        /// Back from step 0 brings the count below 0 and leaves for ChooseMountPointForm; steps 1
        /// and 2 return to the step before. This path writes nothing to the stored casters.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            iWhereToStart--;

            if (iWhereToStart < 0)
            {
                ChooseMountPointForm form = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, cellSettings, bFromDiggingWarningsForm);
                form.Visible = true;
                form.Activate();

                DisposeAndClose();
            }
            else
            {
                // Reopens the previous step with the struct as filled so far. Text typed on the
                // current step is not stored, because Back does not read the keyboard.
                NewMountPointForm mountPointForm = new NewMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, _correctionSignalSource, bWizard, cellSettings, bFromDiggingWarningsForm, iWhereToStart, mountPointStruct, bSummaryReached);
                mountPointForm.Visible = true;
                mountPointForm.Activate();

                DisposeAndClose();
            }
        }

        /// <summary>
        /// Removes both Pressed handlers before disposing the picture box, buttons and keyboard,
        /// then calls the shared close-and-dispose method.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (SaveButton != null) { SaveButton.Pressed -= SaveButton_Pressed; }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); } //picturebox is not handled in generic disposemethod 
            if (BackButton != null) { BackButton.Dispose(); } //picturebox is not handled in generic disposemethod 
            if (SaveButton != null) { SaveButton.Dispose(); } //picturebox is not handled in generic disposemethod 
            if (keyBoard != null) { keyBoard.Dispose(); } //picturebox is not handled in generic disposemethod 
            
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
