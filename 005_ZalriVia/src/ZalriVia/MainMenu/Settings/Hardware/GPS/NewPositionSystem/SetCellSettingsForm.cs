/*
 * Collects one cellular or caster setting (APN, APN user name, APN password, caster user name or
 * caster password) as typed text for a correction-signal source. Only the CPOS source is handled.
 * iSummaryEnterSelectedIndex picks the field, and bWizard picks between a step-by-step wizard and
 * editing a saved setup. The constructor seeds the on-screen keyboard, and Next writes its text
 * either into the shared position system on mainMenuForm or into cellSettings. Next and Back each
 * open the following form before calling DisposeAndClose, so exactly one form in the chain is live
 * at a time. Edit mode saves and returns to CellularSettingsForm, while the last wizard step saves
 * and hands off to a mountpoint or status form.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using TorlaLin.Structs;
using TorlaLin.GPS_Classes;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.Enums;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class SetCellSettingsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private KeyBoard keyboard;
        /// <summary>
        /// Name of the setup being created or edited; WriteCelluarSettings stores cellSettings
        /// under it and every next form receives it.
        /// </summary>
        private string sName;
        /// <summary>
        /// True while stepping through the setup wizard, false when one saved value is being
        /// edited; it changes the prompt text, the buttons and where Next and Back go.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Step index: 0 to 2 are APN name, user name and password, kept in the shared
        /// positionSystemStruct.cellConnection; 3 to 5 are caster credentials, kept in
        /// cellSettings.
        /// </summary>
        private int iSummaryEnterSelectedIndex;
        private CorrectionSignalSource cposOrBase;
        /// <summary>
        /// Caster settings carried from form to form through the wizard and written out by
        /// WriteCelluarSettings when a step saves.
        /// </summary>
        private CellularSettingsStruct cellSettings;
        private bool bFromDiggingWarning;

        private System.ComponentModel.IContainer components = null;

        internal SetCellSettingsForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming,
            bool bWizardIncoming, CorrectionSignalSource cposOrBaseIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming)
        {
            // The designer setup must run first; the fields are then set before
            // AddControlsAndCreateObjects, which reads them.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sName = sNameIncoming;
            bWizard = bWizardIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            cellSettings = cellSettingsIncoming;
            cposOrBase = cposOrBaseIncoming;
            bFromDiggingWarning = bFromDiggingWarningIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Stays empty when no case below sets it, for example in wizard step 5 or for a source
            // other than CPOS, so the keyboard then opens blank.
            string sFirstString = "";

            switch (cposOrBase)
            {
                // CPOS is the only source with a case here; any other source leaves the keyboard
                // text empty.
                case CorrectionSignalSource.CPOS:
                    switch (iSummaryEnterSelectedIndex)
                    {
                        case 0: //APN
                            // In the wizard the keyboard opens with a prompt label instead of a
                            // stored value. For index 0 the label is replaced by an APN looked up
                            // from country and service provider, but only on the ZalriVia_GNSS
                            // brand and only when the lookup returns true.
                            if (bWizard)
                            {
                                sFirstString = mainMenuForm.allTextStrings.Cellular_APN;

                                if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                                {
                                    SIMInfo sim = new SIMInfo();

                                    if (UsefulStringMethods.GetAPNFromServiceProvider(ref sim, mainMenuForm.ex.ReadCountry(),
                                        mainMenuForm.GnssController.rover.GetCellularServiceProviderName()))
                                    {
                                        sFirstString = sim.Apn;
                                    }                                    
                                }                                
                            }
                            else
                            {                                
                                sFirstString = mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn;
                            }
                            break;
                        case 1: //Användarnamn
                            // In the wizard the keyboard starts with a prompt joined from two text
                            // strings with a space, such as the APN label plus the user name
                            // label, rather than a stored value.
                            if (bWizard)
                            {
                                sFirstString = mainMenuForm.allTextStrings.Cellular_APN + " " +
                                    mainMenuForm.allTextStrings.Cellular_UserName;
                            }
                            else
                            {
                                sFirstString = mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName;
                            }
                            break;
                        case 2: //Lösenord
                            if (bWizard)
                            {
                                sFirstString = mainMenuForm.allTextStrings.Cellular_APN + " " +
                                    mainMenuForm.allTextStrings.Navigation_Password;
                            }
                            else
                            {
                                sFirstString = mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword;
                            }
                            break;
                        case 3: //Mountpoint Användarnamn
                            if (bWizard)
                            {
                                sFirstString = mainMenuForm.allTextStrings.Cellular_Caster + " " +
                                    mainMenuForm.allTextStrings.Cellular_UserName;
                            }
                            else
                            {
                                sFirstString = cellSettings.Mountpoint_UserName;
                            }
                            break;
                        case 4: //Mountpoint Lösenord
                            if (bWizard)
                            {
                                sFirstString = mainMenuForm.allTextStrings.Cellular_Caster + " " +
                                    mainMenuForm.allTextStrings.Navigation_Password;
                            }
                            else
                            {
                                sFirstString = cellSettings.Mountpoint_UserName;
                            }

                            break;
                        case 5: //Lösenord

                            // Only edit mode shows the stored caster password here; the wizard
                            // opens step 5 with an empty keyboard.
                            if (!bWizard)
                            {
                                sFirstString = cellSettings.Mountpoint_Password;
                            }
                            break;
                    }
                    break;
            }

            // The keyboard's Text is what NextButton_Pressed reads back and saves, so it must
            // exist before either button can be pressed.
            keyboard = new KeyBoard(this, sFirstString, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            // Wizard steps get Next and Back buttons, while edit mode gets Save and a regular
            // Back; both handlers below branch on the same flag.
            if (bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form at once blocks a second press from saving or opening another form
            // twice.
            this.Enabled = false;

            switch (cposOrBase)
            {
                case CorrectionSignalSource.CPOS:
                    switch (iSummaryEnterSelectedIndex)
                    {
                        // Steps 0 to 2 write straight into the position system shared through
                        // mainMenuForm, so the value is visible to other forms before anything is
                        // written to storage.
                        case 0: //APN
                            mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = keyboard.Text;
                            break;
                        case 1: //Användarnamn
                            mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = keyboard.Text;
                            break;
                        case 2: //Lösenord
                            mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = keyboard.Text;
                            break;
                        case 3: //Mountpoint Användarnamn
                            // In edit mode step 3 writes nothing into cellSettings.
                            if (bWizard)
                            {
                                cellSettings.Mountpoint_UserName = keyboard.Text;
                            }
                            break;
                        case 4: //Mountpoint Lösenord
                            if (bWizard)
                            {
                                cellSettings.Mountpoint_Password = keyboard.Text;
                            }
                            else
                            {
                                cellSettings.Mountpoint_UserName = keyboard.Text;
                            }

                            break;
                        case 5: //Lösenord
                            cellSettings.Mountpoint_Password = keyboard.Text;
                            break;
                    }
                    break;
                // For any source other than CPOS the press ends here, after the form has been
                // disabled, and nothing is saved or opened.
                default:
                    return;
            }

            // Edit mode writes the caster settings under sName, stores the position system, then
            // goes back to the cellular settings overview.
            if (!bWizard)
            {
                mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
                new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, cposOrBase, bWizard, cellSettings, bFromDiggingWarning)
                {
                    Visible = true
                }.Activate();
                DisposeAndClose();
                return;
            }

            // In the wizard, step 4 and above is the last keyboard step, so the caster settings
            // are written before moving on.
            if (iSummaryEnterSelectedIndex >= 4)
            {
                mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);

                // The ZalriVia_GNSS brand goes on to pick a mountpoint and returns here without
                // calling DisposeAndClose, so this form stays open.
                if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
                {
                    new MountpointListForm(mainMenuForm, sName, 0, bWizard, cellSettings, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();

                    return;
                }
                else
                {
                    // Other brands store the position system, open the status form with this form
                    // passed in, and fetch the mountpoint list in the background; this form is not
                    // closed on that path.
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

                    new ShowWhenSettingUpGPSForm(mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.SetCellSettings,
                        this, cellSettings, new BaszenlaLorSettingsStruct(), sName, iSummaryEnterSelectedIndex, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();

                    // SendMessagesNow runs on a thread-pool thread, so the fetch does not block
                    // the UI thread while the status form is shown.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SendMessagesNow));
                }
            }
            else
            {
                // Moves to the next step and routes by the new index. For example, from step 0 the
                // index becomes 1 and CorrectionFormatForm opens; from 2 it becomes 3 and
                // ChooseMountPointForm opens; from 1 it becomes 2 and this form reopens for the
                // APN password.
                iSummaryEnterSelectedIndex++;

                if (iSummaryEnterSelectedIndex == 1)
                {
                    new CorrectionFormatForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, cposOrBase, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                }
                else if (iSummaryEnterSelectedIndex == 3)
                {
                    new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                }
                else
                {
                    new SetCellSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cposOrBase, cellSettings, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                }

                // Closed only after the next form is active, so one wizard window stays on screen.
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Thread-pool callback; stateInfo is ignored, and the mountpoint list is requested with
        /// the shared gpsInformation and this form's cellSettings.
        /// </summary>
        internal void SendMessagesNow(object stateInfo)
        {
            GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Wizard Back mirrors Next: step 0 returns to the correction-source choice, step 2
            // returns to CorrectionFormatForm, and other steps reopen this form one index lower,
            // such as 4 going back to 3.
            if (bWizard)
            {
                if (iSummaryEnterSelectedIndex == 0)
                {
                    new NavigationSetupCposBaszenlaLorForm(mainMenuForm, sName, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                }
                else if (iSummaryEnterSelectedIndex == 2)
                {
                    new CorrectionFormatForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, cposOrBase, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                }
                else
                {
                    iSummaryEnterSelectedIndex--;
                    new SetCellSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cposOrBase, cellSettings, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                }
            }
            else
            {
                // Edit mode returns to the overview without saving the typed text.
                new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, cposOrBase, bWizard, cellSettings, bFromDiggingWarning)
                {
                    Visible = true
                }.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks the button handlers before disposing the buttons, the picture box and the
        /// keyboard; every field is null-checked because the form might close before
        /// AddControlsAndCreateObjects has created them.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (keyboard != null)
                keyboard.Dispose();

            // Closes and disposes the form itself last, after its own parts are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer override that releases the components container before the base form
        /// is disposed.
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
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
