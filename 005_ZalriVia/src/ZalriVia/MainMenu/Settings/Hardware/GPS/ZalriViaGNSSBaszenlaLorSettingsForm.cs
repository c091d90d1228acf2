/*
 * Shows the base radio settings of one navigation setup as rows of a label and a value, and opens
 * an editor form for the selected row. In wizard mode Back is a Save button that creates the
 * navigation setup and writes its base settings; otherwise nothing is saved here. Either way it
 * returns to NavigationSetupForm with that form's base-setup flag set, so its Back resends the GPS
 * settings. The editor forms get the setup name, the row index and the settings, and this form
 * closes after opening any of them.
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
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using ZalriVia.Enums;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class ZalriViaGNSSBaszenlaLorSettingsForm : ZalriViaForm
    {

        #region Fields...


        //Set these place...
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// In wizard mode this holds a Save button; the same handler serves both.
        /// </summary>
        PictureBoxButton BackButton;


        PictureBoxButton DetailsButton;






        TwoColumnListBox listBox;


        /// <summary>
        /// Used when the wizard creates the setup, and passed on to the ignore-reference form.
        /// </summary>
        private CorrectionSignalSource cposOrBase;
        private string sNavigationSetupName;
        private bool bWizard;

        /// <summary>
        /// Shown in the rows and handed to each editor form; this form never changes it.
        /// </summary>
        private BaszenlaLorSettingsStruct baszenlaLorSettings;


        /// <summary>
        /// Passed through to the editor forms and to NavigationSetupForm.
        /// </summary>
        private bool bFromDiggingWarningsForm;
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
            this.Name = " ZalriViaGNSSBaszenlaLorSettingsForm";
            this.Text = " ZalriViaGNSSBaszenlaLorSettingsForm";
            this.ResumeLayout(false);

        }


        #region AddControlsAndCreateObjects...
        /// <summary>
        /// All values are stored before AddControlsAndCreateObjects runs, because it reads bWizard
        /// and the settings.
        /// </summary>
        internal ZalriViaGNSSBaszenlaLorSettingsForm(MainMenuForm mainMenuFormIncoming, 
            string sSelectNameIncong, 
            int iSelectedIndexIncoming,
            CorrectionSignalSource cposOrBaseIncoming,
            bool bWizardIncoming,
            BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming,
            bool bFromDiggingWarningsFormIncoming)
        {


            InitializeComponent();

            bWizard = bWizardIncoming;

            //Just some basic obj
            mainMenuForm = mainMenuFormIncoming;

            sNavigationSetupName = sSelectNameIncong;

            cposOrBase = cposOrBaseIncoming;

            baszenlaLorSettings = baszenlaLorSettingsIncoming;

            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            //End. 


            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {

            //Utseende
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //Tracking
            //-----------------
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            //-----------------







            if (bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            BackButton.Pressed += new EventHandler(BackButton_Pressed);



            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);









            listBox = new TwoColumnListBox(this,
                mainMenuForm.allTextStrings.Navigation_Settings + " " + mainMenuForm.allTextStrings.GPS_BaszenlaLor,
                "",
                mainMenuForm);


            // Fills the rows, after which the selection is put on the first row.
            InitalizeOneGPSListBox();

            listBox.SelectedIndex = 0;


        }


        #endregion

        /// <summary>
        /// Row order matters: 0 compatibility, 1 correction format, 2 base ID, 3 radio frequency, 4
        /// channel spacing, 5 receive error correction, and a seventh row at 6 for a Selvatro rover
        /// on the ZalriVia GNSS receiver. DetailsButton_Pressed relies on row 2 and on the last
        /// row.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {



            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Compability);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetProtocol(this.baszenlaLorSettings.radioProtocol, mainMenuForm));


            listBox.AddItem(mainMenuForm.allTextStrings.GPS_CorrectionFormat);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(this.baszenlaLorSettings.correctionSignal, mainMenuForm));


            listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_ID);
            // An ID of zero is shown as a text followed by (0) instead of the bare number.
            if (this.baszenlaLorSettings.ID == 0)
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_IdZeroIsAll + "(0)");
            }
            else
            {
                listBox.AddItemSecondColum(this.baszenlaLorSettings.ID.ToString());
            }

            




            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Radio + " " + mainMenuForm.allTextStrings.GPS_Frequency);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(this.baszenlaLorSettings.sChannelFrequency) + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.MegaHertz);


            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FrequencySpacing);
            // Only these four spacing values give the row a second-column text; any other value
            // adds none.
            switch (this.baszenlaLorSettings.enumChannelSpacing)
            {
                case ChannelSpacing.TwentyFivekHz:
                    listBox.AddItemSecondColum("25" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
                case ChannelSpacing.TwelwePointFivekHz:
                    listBox.AddItemSecondColum("12.5" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
                case ChannelSpacing.TwentykHz:
                    listBox.AddItemSecondColum("20" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
                case ChannelSpacing.Six350kHz:
                    listBox.AddItemSecondColum("6.25" + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.KiloHertz);
                    break;
            }


            listBox.AddItem(mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection);
            if (this.baszenlaLorSettings.bForwardMessage)
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
            }

            // This row's value is read from the rover itself, not from baszenlaLorSettings, so it
            // shows the receiver's present state.
            if(UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
            {
                if(UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover))
                {
                    listBox.AddItem("Ignorer basemerke");

                    if(mainMenuForm.GnssController.rover.GetGnssIgnoreReferenczenlaLorReceiverType())
                    {
                        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                    }
                    else
                    {
                        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                    }

                }

            }


            listBox.SelectedIndex = 0;
        }

        

        /// <summary>
        /// Picks the editor by row. The last row with a Selvatro rover opens
        /// IgnoreReferenceReceiver, row 2 opens the ID form, and every other row opens the general
        /// base settings form with the row index; for example, row 4 opens it with index 4.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            if(UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
            {
                if(UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover))
                {
                    // With the extra row present there are seven rows, so this matches row 6.
                    if(listBox.SelectedIndex == (listBox.NumberOfItems-1))
                    {
                        new IgnoreReferenceReceiver(
                            mainMenuForm,
                            sNavigationSetupName,
                            listBox.SelectedIndex,
                            cposOrBase,
                            bWizard,
                            baszenlaLorSettings,
                            bFromDiggingWarningsForm
                            )
                        { Visible = true }.Activate();

                        DisposeAndClose();
                        return;
                
                    }
                }

            }


            // Both editor forms get false for the wizard flag, whatever mode this form is in.
            switch(listBox.SelectedIndex)
            {
                case 2:
                    new MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetBaszenlaLorIDForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, baszenlaLorSettings, CorrectionSignalSource.Base, bFromDiggingWarningsForm) { Visible = true }.Activate();
                    DisposeAndClose();
                    return;

                default:
                    new MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, baszenlaLorSettings, bFromDiggingWarningsForm,false) { Visible = true }.Activate();
                    DisposeAndClose();
                    return;
            
            }
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {

            if (bWizard)
            {
                // Creates the setup first and then writes its base settings under the same name.
                mainMenuForm.ex.CreateNewNavigationSetup(sNavigationSetupName, cposOrBase,mainMenuForm);

                mainMenuForm.ex.WriteBaseSettings(sNavigationSetupName, baszenlaLorSettings);
            }




            // Passes the digging-warnings flag on, with the base-setup flag true and the digging
            // flag false, so the list form's Back resends the GPS settings for the ZalriVia GNSS
            // receiver.
            new NavigationSetupForm(mainMenuForm, bFromDiggingWarningsForm, true, false) { Visible = true }.Activate();


            DisposeAndClose();


        }


        #region DisposeAndClose...


        /// <summary>
        /// Handlers are removed before the controls are disposed, and the form itself is closed
        /// last.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }
            

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }

            if (DetailsButton != null) { DetailsButton.Dispose(); }



            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);

        }

        #endregion

    }
}
