/*
 * Lets the user choose one of four correction formats for cellular settings, then either saves it
 * or passes it on through the wizard. The list order RTCM_V3, RTCM_V2_3, CMRpluss, CMR is the
 * index mapping used both for preselection and for reading the choice back in NextButton_Pressed.
 * Outside the wizard the stored format is preselected, and Next writes the settings under sName
 * and reopens CellularSettingsForm. In the wizard nothing is written here, and both Next and Back
 * move to SetCellSettingsForm.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using TorlaLin.GPS_Classes.GPSScripts;
using TorlaLin.Structs;
using TorlaLin.Text;
using ZalriVia;
using ZalriVia.Structs;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
    public class CorrectionFormatForm : ZalriViaForm
    {
        private PictureBoxButton BackButton = null;
        private PictureBoxButton NextButton = null;

        private OneColumnListBox listBox = null;

        /// <summary>
        /// Name of the navigation setup that the choice is written under and passed on to the next
        /// form.
        /// </summary>
        private string sName;
        private bool bWizard;
        /// <summary>
        /// Step index passed on to the next form; in wizard mode Back lowers it by one first.
        /// </summary>
        private int iSummaryEnterSelectedIndex;
        private CellularSettingsStruct cellSettings;
        /// <summary>
        /// Correction source passed unchanged to whichever form is opened next.
        /// </summary>
        private Enums.CorrectionSignalSource cPOS_OR_BASE;

        /// <summary>
        /// Only carried through to the next form.
        /// </summary>
        private bool bFromDiggingWarning;


        /// <summary>
        /// The fields are set before AddControlsAndCreateObjects, which reads bWizard and
        /// cellSettings.
        /// </summary>
        public CorrectionFormatForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, Enums.CorrectionSignalSource correctionSignalSourceIncoming, bool bFromDiggingWarningIncoming)
        {
            InitializeComponent();


            mainMenuForm = mainMenuFormIncoming;
            sName = sNameIncoming;
            bWizard = bWizardIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            cellSettings = cellSettingsIncoming;
            cPOS_OR_BASE = correctionSignalSourceIncoming;
            bFromDiggingWarning = bFromDiggingWarningIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The four AddItem calls below define rows 0 to 3; their order has to match both
            // switches in this class.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_CorrectionFormat, "", mainMenuForm);

            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(Enums.CorrectionSignal.RTCM_V3, mainMenuForm));

            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(Enums.CorrectionSignal.RTCM_V2_3, mainMenuForm));

            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(Enums.CorrectionSignal.CMRpluss, mainMenuForm));

            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(Enums.CorrectionSignal.CMR, mainMenuForm));

            // Only outside the wizard is the stored format preselected. ChosenItem and
            // SelectedIndex are both set to its list position; for example, CMRpluss gives 2.
            if (bWizard == false)
            {
                switch(cellSettings.correctionSignal)
                {
                    case Enums.CorrectionSignal.RTCM_V3:
                        listBox.ChosenItem = 0;
                        listBox.SelectedIndex = 0;
                        break;
                    case Enums.CorrectionSignal.RTCM_V2_3:
                        listBox.ChosenItem = 1;
                        listBox.SelectedIndex = 1;
                        break;
                    case Enums.CorrectionSignal.CMRpluss:
                        listBox.ChosenItem = 2;
                        listBox.SelectedIndex = 2;
                        break;
                    case Enums.CorrectionSignal.CMR:
                        listBox.ChosenItem = 3;
                        listBox.SelectedIndex = 3;
                        break;
                    // An unrecognised stored format leaves ChosenItem untouched and only selects
                    // row 0.
                    default:
                        listBox.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                listBox.SelectedIndex = 0;
            }
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // The wizard gets the wizard Next and Back buttons; otherwise Next is a Save button
            // and Back a regular back button.
            if (bWizard == true)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further input while the next form is being built.
            this.Enabled = false;

            // Maps the row back to a format. Default covers row 3, so any index above 2 becomes
            // CMR.
            switch(listBox.SelectedIndex)
            {
                case 0:
                    cellSettings.correctionSignal = Enums.CorrectionSignal.RTCM_V3;
                    break;
                case 1:
                    cellSettings.correctionSignal = Enums.CorrectionSignal.RTCM_V2_3;
                    break;
                case 2:
                    cellSettings.correctionSignal = Enums.CorrectionSignal.CMRpluss;
                    break;
                default:
                    cellSettings.correctionSignal = Enums.CorrectionSignal.CMR;
                    break;
            }

            // Outside the wizard the choice is saved right away before returning to the summary;
            // in the wizard it travels only inside cellSettings.
            if (bWizard == false)
            {
                mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);

                CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, cPOS_OR_BASE, bWizard, cellSettings, bFromDiggingWarning);
                cellularSettingsForm.Visible = true;
                cellularSettingsForm.Activate();
            }
            else
            {
                SetCellSettingsForm setCellSettingsForm = new SetCellSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cPOS_OR_BASE, cellSettings, bFromDiggingWarning);
                setCellSettingsForm.Visible = true;
                setCellSettingsForm.Activate();
            }
            DisposeAndClose();
        }

        public void SendMessagesNow(Object stateInfo)
        {
            GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard == true)
            {
                // Passes the previous step's index to SetCellSettingsForm; for example, 7 becomes
                // 6.
                iSummaryEnterSelectedIndex--;
                SetCellSettingsForm setCellSettingsForm = new SetCellSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cPOS_OR_BASE, cellSettings, bFromDiggingWarning);
                setCellSettingsForm.Visible = true;
                setCellSettingsForm.Activate();
            }
            else
            {
                CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, cPOS_OR_BASE, bWizard, cellSettings, bFromDiggingWarning);
                cellularSettingsForm.Visible = true;
                cellularSettingsForm.Activate();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches both handlers, then disposes the picture box, the buttons and the list,
        /// null-checking each because it may not have been created. The form itself is closed and
        /// disposed last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// components is never assigned in this class, so in practice only base.Dispose does work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets DPI scaling and a 638 by 455 client area; the list and buttons are added by
        /// AddControlsAndCreateObjects.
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
