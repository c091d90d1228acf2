/*
 * Shows the cellular correction settings of one navigation setup as an eight-row two-column list
 * and sends the Edit button to the matching editor. The APN rows come from the live connection in
 * mainMenuForm.gpsInformation, the caster from the stored setup, and the other rows from the
 * CellularSettingsStruct passed in. Every Edit choice closes this form after opening the next
 * form, and the mount point row also starts a mount point list request on a thread-pool thread.
 * Back waits for any GPS operation to finish, saves the setup in wizard mode and returns to the
 * navigation setup list.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.GPS_Classes;
using TorlaLin.GPS_Classes.GPSScripts;
using TorlaLin.LocalDatabase;
using TorlaLin.Structs;
using TorlaLin.Text;
using TorlaLin.UtilityClasses.CalculationMethods.StringMethods;
using ZalriVia;
using ZalriVia.Structs;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
    public class CellularSettingsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton = null;
        private PictureBoxButton DetailsButton = null;

        private TwoColumnListBox listBox = null;

        /// <summary>
        /// Handed to the wizard save and to SetCellSettingsForm; the correction format editor is
        /// given CPOS instead of this value.
        /// </summary>
        private Enums.CorrectionSignalSource _correctionSignalSource;

        /// <summary>
        /// Setup name used for the caster lookup, the wizard save and every form opened from here.
        /// </summary>
        private string sNavigationSetupName;

        /// <summary>
        /// When true, a Save button replaces Back, and Back creates and writes the setup before
        /// returning.
        /// </summary>
        private bool bWizard;
        private bool bFromDiggingWarning;
        /// <summary>
        /// Source of the caster credentials, mount point and correction format rows; it is also
        /// passed to every editor opened from here.
        /// </summary>
        private CellularSettingsStruct cellSettings;

        /// <summary>
        /// The fields are set before AddControlsAndCreateObjects because it reads bWizard, the
        /// setup name and cellSettings.
        /// </summary>
        public CellularSettingsForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, Enums.CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming)
        {
            InitializeComponent();

            bWizard = bWizardIncoming;
            bFromDiggingWarning = bFromDiggingWarningIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sSelectNameIncong;
            _correctionSignalSource = correctionSignalSourceIncoming;
            cellSettings = cellSettingsIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Draws the mode heading and picks Save or Back from bWizard. It then adds the Edit button
        /// and the list, fills the list and selects its first row.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            if (bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += BackButton_Pressed;

            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_CellularSettings, "", mainMenuForm);
            InitalizeOneGPSListBox();
            listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The row order fixes the indices used in DetailsButton_Pressed: 0 APN, 1 APN user name, 2
        /// APN password, 3 caster, 4 caster user name, 5 caster password, 6 mount point, 7
        /// correction format.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            listBox.AddItem(AllTextStrings_NotNeedingTranslation.Cellular_APN);
            // The three APN rows read the connection currently held in gpsInformation, not
            // cellSettings.
            listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn);

            listBox.AddItem(AllTextStrings_NotNeedingTranslation.Cellular_APN + " " + mainMenuForm.allTextStrings.Cellular_UserName);
            // A null APN user name or password is shown as an empty string, so the row still gets
            // its second column.
            if (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName == null)
            {
                listBox.AddItemSecondColum("");
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
            }

            listBox.AddItem(AllTextStrings_NotNeedingTranslation.Cellular_APN + " " + mainMenuForm.allTextStrings.Navigation_Password);
            if (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword == null)
            {
                listBox.AddItemSecondColum("");
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
            }

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster);
            // The caster name is read from the stored setup named sNavigationSetupName rather than
            // from cellSettings.
            listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentCaster(sNavigationSetupName));

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_UserName);
            listBox.AddItemSecondColum(cellSettings.Mountpoint_UserName);

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_Password);
            listBox.AddItemSecondColum(cellSettings.Mountpoint_Password);

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_MountPoint);
            listBox.AddItemSecondColum(cellSettings.MountPointDesription);

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_CorrectionFormat);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(cellSettings.correctionSignal, mainMenuForm));
            listBox.SelectedIndex = 0;
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Row 6 opens the progress form and fetches mount points, and row 7 opens the format
            // list with CPOS as its source. Row 3 opens the mount point chooser, and rows 0, 1, 2,
            // 4 and 5 fall to the generic editor, which receives the row index.
            switch (listBox.SelectedIndex)
            {
                case 6:
                    {
                        ShowWhenSettingUpGPSForm showWhenSettingUpGPSForm = new ShowWhenSettingUpGPSForm(
                            mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.CellSettings,
                            this, cellSettings, new BaszenlaLorSettingsStruct(), sNavigationSetupName, listBox.SelectedIndex, bFromDiggingWarning);
                        showWhenSettingUpGPSForm.Visible = true;
                        showWhenSettingUpGPSForm.Activate();
                        ThreadPool.QueueUserWorkItem(SendMessagesNow);
                    }
                    break;

                case 7:
                    {
                        CorrectionFormatForm correctionFormatForm = new CorrectionFormatForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, cellSettings, Enums.CorrectionSignalSource.CPOS, bFromDiggingWarning);
                        correctionFormatForm.Visible = true;
                        correctionFormatForm.Activate();
                        break;
                    }
                case 3:
                    {
                        ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, cellSettings, bFromDiggingWarning);
                        chooseMountPointForm.Visible = true;
                        chooseMountPointForm.Activate();
                        break;
                    }

                default:
                    {
                        SetCellSettingsForm setCellSettingForm = new SetCellSettingsForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, _correctionSignalSource, cellSettings, bFromDiggingWarning);
                        setCellSettingForm.Visible = true;
                        setCellSettingForm.Activate();
                    }
                    break;

            }
            // Runs after every case, including row 6, so this form is always closed once the next
            // form is open.
            this.DisposeAndClose();
        }

        /// <summary>
        /// Thread-pool callback that requests the NTRIP mount point list with cellSettings;
        /// stateInfo is ignored.
        /// </summary>
        public void SendMessagesNow(Object stateInfo)
        {
            GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Blocks in 500 ms steps until gpsInformation.typeOfOperation is notActive, so the
            // save below never starts during another GPS operation.
            while (mainMenuForm.gpsInformation.typeOfOperation != GPS_Information.incomingCommOpertaionThreads.notActive)
            {
                Thread.Sleep(500);
            }

            // Only the wizard creates the setup and writes the cellular settings; the regular Back
            // path writes nothing.
            if (bWizard)
            {
                mainMenuForm.ex.CreateNewNavigationSetup(sNavigationSetupName, _correctionSignalSource, mainMenuForm);
                mainMenuForm.ex.WriteCelluarSettings(sNavigationSetupName, cellSettings);
            }

            NavigationSetupForm navigationSetupForm;

            // Back always leads to the navigation setup list, with bFromDiggingWarning passed on
            // and both remaining flags false.
            navigationSetupForm = new NavigationSetupForm(
                mainMenuForm, bFromDiggingWarning, false, false);

            navigationSetupForm.Visible = true;
            navigationSetupForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches both handlers before disposing the controls, and null-checks each field because
        /// it is null until AddControlsAndCreateObjects assigns it. The helper call that closes and
        /// disposes the form comes last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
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
        /// Sets DPI scaling and a 638 by 455 client area; the list and buttons come from
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CellularSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " CellularSettingsForm";
            this.Text = " CellularSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
