/*
 * Lists the cellular correction settings of one navigation setup in a two-column list box and
 * sends editing to a separate form chosen by the selected row. The APN rows come from the GPS
 * information on mainMenuForm, the caster from the stored setup, and the remaining rows from the
 * settings passed in. Every edit path opens its editor and then closes this form, passing on the
 * setup name, the row index, the settings and the digging-warning flag. Back waits until the GPS
 * operation type is Regular; in wizard mode it then saves a new setup, and either way it returns
 * to the navigation setup list.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.GraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class CellularSettingsForm : ZalriViaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// This correction source goes to the general cell settings editor and, in wizard mode, to
        /// CreateNewNavigationSetup.
        /// </summary>
        private CorrectionSignalSource cposOrBase;
        private string sNavigationSetupName;
        /// <summary>
        /// True when the form is reached from the setup wizard. Back then appears as a Save button
        /// and saves a new setup.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Passed unchanged to every form opened from here.
        /// </summary>
        private bool bFromDiggingWarning;
        #endregion
        #region Datastructs
        private CellularSettingsStruct cellSettings;
        #endregion

        #region Windows Form Designer generated code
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " CellularSettingsForm";
            this.Text = " CellularSettingsForm";
            this.ResumeLayout(false);
        }
        #endregion

        internal CellularSettingsForm(MainMenuForm mainMenuFormIncoming,
            string sSelectNameIncong, int iSelectedIndexIncoming,
            CorrectionSignalSource cposOrBaseIncoming, bool bWizardIncoming,
            CellularSettingsStruct cellSettingsIncoming,
            bool bFromDiggingWarningIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            bFromDiggingWarning = bFromDiggingWarningIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;
            cellSettings = cellSettingsIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the current machine's mode as tracking text on the form bitmap.
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);
            // In wizard mode a Save button takes the Back slot; both variants are wired to
            // BackButton_Pressed.
            if (bWizard)
            {
                BackButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            else
            {
                BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            DetailsButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            //listBox
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_CellularSettings, "", this.mainMenuForm);
            InitalizeOneGPSListBox();
            listBox.SelectedIndex = 0;
        }

        #region Easy to Configure GPS Positioning System

        /// <summary>
        /// The row order fixes the indices that DetailsButton_Pressed switches on: 0 APN, 1 APN
        /// user name, 2 APN password, 3 caster, 4 caster user name, 5 caster password, 6 mount
        /// point, 7 correction format.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_APN);
            listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn);

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Cellular_UserName);
            // A null user name or password is shown as empty text.
            if (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName == null)
            {
                listBox.AddItemSecondColum("");
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
            }

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Navigation_Password);
            if (mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword == null)
            {
                listBox.AddItemSecondColum("");
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
            }

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster);
            // The caster is read by setup name from the stored setup, not from cellSettings.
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
            // Rows 0, 1, 2, 4 and 5 share the general editor; rows 3, 6 and 7 each open their own
            // form.
            switch (listBox.SelectedIndex)
            {
                // The mount point row opens the setup helper form and queues the mount point list
                // request on a thread pool thread, off the UI thread.
                case 6:
                    new ShowWhenSettingUpGPSForm(mainMenuForm,
                            ShowWhenSettingUpGPSForm.WindowComeFrom.CellSettings, this,
                            cellSettings, new BaszenlaLorSettingsStruct(), sNavigationSetupName,
                            listBox.SelectedIndex, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                    System.Threading.ThreadPool.QueueUserWorkItem(SendMessagesNow);//send message now
                    break;
                case 7:
                    // The correction format editor is always given CPOS as the source, not
                    // cposOrBase.
                    new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.CorrectionFormatForm(mainMenuForm,
                        sNavigationSetupName, listBox.SelectedIndex, false, cellSettings,
                        CorrectionSignalSource.CPOS, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                    break;
                case 3:
                    // The caster row opens the mount point chooser.
                    new TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS.ChooseMountPointForm(mainMenuForm,
                        sNavigationSetupName, listBox.SelectedIndex, false, cellSettings, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                    break;
                default:
                    new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetCellSettingsForm(mainMenuForm,
                        sNavigationSetupName, listBox.SelectedIndex, false, cposOrBase, cellSettings, bFromDiggingWarning)
                    {
                        Visible = true
                    }.Activate();
                    break;
            }


            // This form closes right after it opens the editor, so a queued mount point request
            // can still be running after the form is gone.
            DisposeAndClose();
        }

        /// <summary>
        /// Runs on a thread pool thread. It ignores its state argument and uses the form's
        /// cellSettings and the shared GPS information.
        /// </summary>
        internal void SendMessagesNow(object stateInfo)
        {
            TorlaLin.GPS_Classes.GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation,
                cellSettings, mainMenuForm);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Blocks the UI thread, checking every 500 ms with no timeout, until the GPS operation
            // type is Regular again.
            while (this.mainMenuForm.gpsInformation.typeOfOperation != TorlaLin.GPS_Classes.GNSSInitializationParameters.TypeOfOperation.Regular)
            {
                System.Threading.Thread.Sleep(500);
            }
            if (bWizard)
            {
                // Creates the setup under its name first, then writes the cellular settings under
                // that same name.
                mainMenuForm.ex.CreateNewNavigationSetup(sNavigationSetupName, cposOrBase, mainMenuForm);
                mainMenuForm.ex.WriteCelluarSettings(sNavigationSetupName, cellSettings);
            }

            new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false) { Visible = true }.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // The handlers are detached before the controls are disposed.
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (DetailsButton != null) DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            if (listBox != null) listBox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }///end Form


}
