/*
 * Lets the user pick one of four correction formats for a cellular navigation setup. In edit mode
 * it preselects the stored format, and Save writes the updated settings under the setup name
 * before returning to the cellular settings form. In wizard mode the first row is preselected, and
 * Next carries the settings on to SetCellSettingsForm without writing them. Back in wizard mode
 * returns there with the summary index one lower. Only Next changes cellSettings, so Back passes
 * on the settings exactly as they came in.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;

using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Enums;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class CorrectionFormatForm : ZalriViaForm
    {


        #region Fields...



        //Set these place...
        private System.ComponentModel.IContainer components;

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;

        OneColumnListBox listBox;

        private string sName;

        private bool bWizard;
        /// <summary>
        /// Passed on to the next form; in wizard mode Back lowers it by one first.
        /// </summary>
        private int iSummaryEnterSelectedIndex;


        /// <summary>
        /// The setup's cellular settings; Next overwrites only its correctionSignal before passing
        /// it on.
        /// </summary>
        private CellularSettingsStruct cellSettings;

        /// <summary>
        /// Carried through unchanged to whichever form opens next.
        /// </summary>
        private CorrectionSignalSource cPOS_OR_BASE;

        private bool bFromDiggingWarning;


        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;

            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
            
        }


        #region AddControlsAndCreateObjects...
        /// <summary>
        /// All values are stored before AddControlsAndCreateObjects runs, because it reads bWizard
        /// and cellSettings.
        /// </summary>
        internal CorrectionFormatForm(MainMenuForm mainMenuFormIncoming, 
            string sNameIncoming, 
            int iSummaryEnterSelectedIndexIncoming,
            bool bWizardIncoming,
            CellularSettingsStruct cellSettingsIncoming, 
            CorrectionSignalSource cposOrBaseIncoming,
            bool bFromDiggingWarningIncoming)
        {


            InitializeComponent();

            //Just some basic obj
            mainMenuForm = mainMenuFormIncoming;

            sName = sNameIncoming;


            bWizard = bWizardIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            cellSettings = cellSettingsIncoming;

            cPOS_OR_BASE = cposOrBaseIncoming;

            bFromDiggingWarning = bFromDiggingWarningIncoming;
            //End. 




            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



            // Rows are added in a fixed order: 0 RTCM V3, 1 RTCM V2.3, 2 CMR+, 3 CMR. Both
            // switches below map by this order, so a change here must be made in all three places.
            listBox = new OneColumnListBox(this,
                mainMenuForm.allTextStrings.GPS_CorrectionFormat,
                "",
                mainMenuForm);


            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V3, mainMenuForm));
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V2_3, mainMenuForm));
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMRpluss, mainMenuForm));
            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMR, mainMenuForm));


            // Edit mode maps the stored format to its row; for example, CMR selects row 3. An
            // unknown value selects row 0 without setting ChosenItem.
            if (!bWizard)
            {
                switch (cellSettings.correctionSignal)
                {
                    case CorrectionSignal.RTCM_V3:
                        listBox.ChosenItem = 0;
                        listBox.SelectedIndex = 0;
                        break;

                    case CorrectionSignal.RTCM_V2_3:
                        listBox.ChosenItem = 1;
                        listBox.SelectedIndex = 1;
                        break;

                    case CorrectionSignal.CMRpluss:
                        listBox.ChosenItem = 2;
                        listBox.SelectedIndex = 2;
                        break;

                    case CorrectionSignal.CMR:
                        listBox.ChosenItem = 3;
                        listBox.SelectedIndex = 3;
                        break;

                    default:
                        listBox.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                // The wizard has no stored value yet, so the first row is preselected.
                listBox.SelectedIndex = 0;
            }


            


            //Tracking
            //-----------------
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            //-----------------





            if (bWizard)
            {
                // In edit mode NextButton holds the Save button, so the same handler serves both
                // Next and Save.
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


#endregion


        /// <summary>
        /// Disables the form at once, so a second press cannot run the handler again before the
        /// form closes.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {


            this.Enabled = false;

            switch (listBox.SelectedIndex)
            {
                case 0:
                    this.cellSettings.correctionSignal = CorrectionSignal.RTCM_V3;
                    break;
                case 1:
                    this.cellSettings.correctionSignal = CorrectionSignal.RTCM_V2_3;
                    break;
                case 2:
                    this.cellSettings.correctionSignal = CorrectionSignal.CMRpluss;
                    break;
                // Row 3 and any other index, such as -1 when nothing is selected, map to CMR.
                default:
                    this.cellSettings.correctionSignal = CorrectionSignal.CMR;
                    break;

            }

            if (!bWizard)
            {
                // Saved before the cellular settings form opens, so that form is given settings
                // that are already written.
                this.mainMenuForm.ex.WriteCelluarSettings(this.sName, this.cellSettings);

                CellularSettingsForm chooseReferenczenlaLorOrMountPointForm = null;

                chooseReferenczenlaLorOrMountPointForm = new CellularSettingsForm(
                    mainMenuForm,
                    sName,
                    iSummaryEnterSelectedIndex,
                    cPOS_OR_BASE,
                    bWizard,
                    cellSettings,
                    bFromDiggingWarning);

                chooseReferenczenlaLorOrMountPointForm.Visible = true;
                chooseReferenczenlaLorOrMountPointForm.Activate();
            }
            else
            {
                // In the wizard nothing is written here; the settings travel on in memory.
                SetCellSettingsForm setCellSettingsForm = null;
                setCellSettingsForm = new SetCellSettingsForm(mainMenuForm,
                    sName,
                    iSummaryEnterSelectedIndex,
                    bWizard,
                    cPOS_OR_BASE,
                    cellSettings,
                    bFromDiggingWarning);

                setCellSettingsForm.Visible = true;
                setCellSettingsForm.Activate();
            }


            DisposeAndClose();
        }

        /// <summary>
        /// Its object parameter fits a thread pool WaitCallback; the state is ignored and the
        /// current cellSettings are used.
        /// </summary>
        internal void SendMessagesNow(object stateInfo)
        {
            TorlaLin.GPS_Classes.GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
        }


        /// <summary>
        /// Leaves without saving; the row picked here is lost, because only Next writes it into
        /// cellSettings.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            if (bWizard)
            {
                // One step back in the wizard, so the previous form gets the index one lower.
                iSummaryEnterSelectedIndex--;


                SetCellSettingsForm setCellSettingsForm = null;
                setCellSettingsForm = new SetCellSettingsForm(
                    mainMenuForm,
                    sName,
                    iSummaryEnterSelectedIndex,
                    bWizard,
                    cPOS_OR_BASE,
                    cellSettings,
                    bFromDiggingWarning);

                setCellSettingsForm.Visible = true;
                setCellSettingsForm.Activate();




            }
            else
            {
                CellularSettingsForm chooseReferenczenlaLorOrMountPointForm = null;

                chooseReferenczenlaLorOrMountPointForm = new CellularSettingsForm(
                    mainMenuForm,
                    sName,
                    iSummaryEnterSelectedIndex,
                    cPOS_OR_BASE,
                    bWizard,
                    cellSettings,
                    bFromDiggingWarning);

                chooseReferenczenlaLorOrMountPointForm.Visible = true;
                chooseReferenczenlaLorOrMountPointForm.Activate();

            }




            DisposeAndClose();
        }


        /// <summary>
        /// Handlers are removed before the buttons are disposed, then the list box is disposed, and
        /// the form itself is closed last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }

            if (listBox != null) { listBox.Dispose(); }





            UseFulDisposeMethods.CloseAndDispose(this);


        }
    }
}
