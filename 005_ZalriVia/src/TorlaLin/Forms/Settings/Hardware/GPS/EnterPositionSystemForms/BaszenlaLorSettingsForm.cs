/*
 * Shows a read-only summary of one BaszenlaLor radio setup in a two-column list and sends the Edit
 * button to the form that edits the selected row. The constructor stores the setup name,
 * correction source, wizard flag and settings, and then AddControlsAndCreateObjects builds the
 * buttons and fills the six rows. Edit usually replaces this form with an editor. For the radio
 * channel row it instead opens a progress form and fetches the channel list on a thread-pool
 * thread. Back waits until gpsInformation reports no active operation, saves the setup in wizard
 * mode, and queues a background store of the settings.
 */
using ZalriVia;
using ZalriVia.Structs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using TorlaLin.GPS_Classes.GPSScripts;
using TorlaLin.LocalDatabase;
using TorlaLin.Structs;
using TorlaLin.Text;
using TorlaLin.UtilityClasses.CalculationMethods.StringMethods;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
    public class BaszenlaLorSettingsForm : ZalriViaForm
    {
        private PictureBoxButton BackButton = null;
        private PictureBoxButton DetailsButton = null;

        private TwoColumnListBox listBox = null;

        /// <summary>
        /// Passed to CreateNewNavigationSetup when the wizard saves; the ID editor opened from here
        /// is given Base instead of this value.
        /// </summary>
        private Enums.CorrectionSignalSource _correctionSignalSource;

        /// <summary>
        /// Name of the navigation setup. It keys the wizard save and is handed to every form opened
        /// from here, so they all work on the same setup.
        /// </summary>
        private string sNavigationSetupName;

        /// <summary>
        /// True when this form is reached from the setup wizard. Back then shows a Save button and
        /// creates and writes the setup before leaving.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Settings shown in the list and passed to each editor and to the progress form.
        /// </summary>
        private BaszenlaLorSettingsStruct baszenlaLorSettings;

        /// <summary>
        /// Only carried through to the forms opened from here.
        /// </summary>
        bool bFromDiggingWarningsForm;

        /// <summary>
        /// The fields are assigned before AddControlsAndCreateObjects runs, because that method
        /// reads bWizard and baszenlaLorSettings to pick the button and fill the rows.
        /// </summary>
        public BaszenlaLorSettingsForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, Enums.CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            InitializeComponent();

            bWizard = bWizardIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sSelectNameIncong;
            _correctionSignalSource = correctionSignalSourceIncoming;
            baszenlaLorSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Draws the mode heading and creates either a Save or a Back button, depending on bWizard.
        /// It then creates the Edit button and the list, fills the list, and selects its first row.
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

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Settings + " " + mainMenuForm.allTextStrings.GPS_BaszenlaLor,
                "", mainMenuForm);
            InitalizeOneGPSListBox();
            listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The row order fixes the indices that DetailsButton_Pressed switches on: 0 compatibility
        /// protocol, 1 frequency spacing, 2 ID, 3 receive error correction, 4 correction format, 5
        /// radio channel. Each AddItem is followed by the AddItemSecondColum that supplies its
        /// value.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_Compability);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetProtocol(baszenlaLorSettings.radioProtocol, mainMenuForm));

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FrequencySpacing);
            // Only the two known spacings produce value text; any other enum value adds no
            // second-column text for this row.
            switch (baszenlaLorSettings.enumChannelSpacing)
            {
                case Enums.ChannelSpacing.TwentyFivekHz:
                    listBox.AddItemSecondColum("25kHz");
                    break;
                case Enums.ChannelSpacing.TwelwePointFivekHz:
                    listBox.AddItemSecondColum("12.5kHz");
                    break;
            }

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_ID);
            listBox.AddItemSecondColum(baszenlaLorSettings.ID.ToString());

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection);
            if (baszenlaLorSettings.bForwardMessage == true)
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
            }

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_CorrectionFormat);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(baszenlaLorSettings.correctionSignal, mainMenuForm));

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_RadioChannel);
            // Shows the channel number followed by its frequency in brackets. For channel 3 the
            // text is "3 (", then whatever GetVeltebexFrequency returns for sChannelFrequency,
            // then ")".
            listBox.AddItemSecondColum(Convert.ToString(baszenlaLorSettings.iChannelNumber) + " (" + mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(baszenlaLorSettings.sChannelFrequency) + ")");

            listBox.SelectedIndex = 0;
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {

            // Although default is written first, the numbered cases are matched before it. Row 2
            // opens the ID editor, row 5 the progress form, and rows 0, 1, 3 and 4 the connection
            // editor, which receives the selected index.
            switch(listBox.SelectedIndex)
            {
                default:
                    {
                        SetConnectToBaszenlaLorSettingsForm connectToBaszenlaLorSettingsForm = new SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, baszenlaLorSettings, bFromDiggingWarningsForm);
                        connectToBaszenlaLorSettingsForm.Visible = true;
                        connectToBaszenlaLorSettingsForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
                case 2:
                    {
                        // The ID editor is always opened with CorrectionSignalSource.Base rather
                        // than the stored _correctionSignalSource.
                        SetBaszenlaLorIDForm setBaszenlaLorIDForm = new SetBaszenlaLorIDForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, baszenlaLorSettings, Enums.CorrectionSignalSource.Base, bFromDiggingWarningsForm);
                        setBaszenlaLorIDForm.Visible = true;
                        setBaszenlaLorIDForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
                case 5:
                    {
                        // Unlike the other cases, this form is not closed here; it is passed to
                        // the progress form while GetBaszenlaLorList runs on a thread-pool thread.
                        ShowWhenSettingUpGPSForm showWhenSettingUpGPSForm = new ShowWhenSettingUpGPSForm(
                            mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettings,
                            this, new CellularSettingsStruct(), baszenlaLorSettings, sNavigationSetupName, listBox.SelectedIndex, bFromDiggingWarningsForm);
                        showWhenSettingUpGPSForm.Visible = true;
                        showWhenSettingUpGPSForm.Activate();
                        ThreadPool.QueueUserWorkItem(SendMessagesNow);
                    }
                    break;
            }
        }

        /// <summary>
        /// Thread-pool callback queued for the radio channel row; stateInfo is ignored.
        /// </summary>
        public void SendMessagesNow(Object stateInfo)
        {
            GPSScripts.GetBaszenlaLorList(mainMenuForm.gpsInformation);
        }

        /// <summary>
        /// Thread-pool callback queued by BackButton_Pressed that stores the settings through
        /// GPSScripts; stateInfo is ignored.
        /// </summary>
        public void SendStoreVeltebexSettingsNow(Object stateInfo)
        {
            GPSScripts.StoreBaszenlaLorSettingsVeltebex(mainMenuForm.gpsInformation);
        }



        /// <summary>
        /// Polls every 500 ms on the calling thread until gpsInformation.typeOfOperation returns to
        /// notActive. This keeps the save and the store from starting while another GPS operation
        /// is running.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            while (mainMenuForm.gpsInformation.typeOfOperation != GPS_Information.incomingCommOpertaionThreads.notActive)
            {
                Thread.Sleep(500);
            }

            // Only the wizard path creates the setup and writes the base settings; outside the
            // wizard nothing is written here.
            if (bWizard)
            {
                mainMenuForm.ex.CreateNewNavigationSetup(sNavigationSetupName, _correctionSignalSource, mainMenuForm);
                mainMenuForm.ex.WriteBaseSettings(sNavigationSetupName, baszenlaLorSettings);
            }

            // The progress form is told it came from BaseSettingsBack and receives this form,
            // which is not disposed in this handler.
            ShowWhenSettingUpGPSForm showWhenSettingUpGPSForm = new ShowWhenSettingUpGPSForm(
                mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettingsBack,
                this, new CellularSettingsStruct(), baszenlaLorSettings, sNavigationSetupName, listBox.SelectedIndex, bFromDiggingWarningsForm);
            showWhenSettingUpGPSForm.Visible = true;
            showWhenSettingUpGPSForm.Activate();
            ThreadPool.QueueUserWorkItem(SendStoreVeltebexSettingsNow);
        }
        
        /// <summary>
        /// Handlers are detached first, so the buttons no longer call into this form. Each field is
        /// null-checked because it stays null if construction never reached it, and the helper
        /// closes and disposes the form last.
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
        /// Sets DPI scaling and a 638 by 455 client area; all visible controls are added later by
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaszenlaLorSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " BaszenlaLorSettingsForm";
            this.Text = " BaszenlaLorSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
