/*
 * Shows the mountpoint list text held in gpsInformation as a one-column list of descriptions and
 * preselects the entry matching the mountpoint already in the position-system settings. The text
 * is split into two parallel arrays, names and descriptions, whose shared index is the list row.
 * Next copies the selected pair into the cellular settings, stores them under sName and returns to
 * the cellular settings screen. Back goes to the correction-format screen in wizard mode and to
 * the cellular settings screen otherwise. Either way the new screen is shown before this form
 * closes through DisposeAndClose.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;



using ZalriVia.Business.Kinematics;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class MountpointListForm : ZalriViaForm    
    {
        

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        OneColumnListBox listBox;

        string sName; 
        bool bWizard;
  
        int iSummaryEnterSelectedIndex;
        bool bFromDiggingWarning;
        /// <summary>
        /// Settings passed along the screens; Next fills in the mountpoint fields and hands the
        /// same object on.
        /// </summary>
        private CellularSettingsStruct cellSettings;


        /// <summary>
        /// Parallel to sMountPointDescriptions: index han in both arrays belongs to list row han.
        /// </summary>
        string[] sMountPoints;
        string[] sMountPointDescriptions;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Gate checked at the start of NextButton_Pressed.
        /// </summary>
        bool bContinue = true;

        internal MountpointListForm(   MainMenuForm mainMenuFormIncoming  ,   string  sNameIncoming ,int iSummaryEnterSelectedIndexIncoming,

            bool bWizardIncoming  ,

            CellularSettingsStruct cellSettingsIncoming ,
            bool  bFromDiggingWarningIncoming
            
            )
        {
            InitializeComponent();


            this.mainMenuForm=mainMenuFormIncoming;

            sName = sNameIncoming;
             bWizard = bWizardIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            this.cellSettings = cellSettingsIncoming;

            bFromDiggingWarning = bFromDiggingWarningIncoming;
          
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the list and its selection first, then the header and the buttons chosen by
        /// bWizard.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_MountPoint, "", mainMenuForm);


            // Any negative value means no saved mountpoint was found; the code tests for < 0, not
            // for -2 itself.
            int iCurrentMountPointNumberInList = -2;

            // The loop below indexes sMountPoints by the description index, so it relies on both
            // out arrays having the same length.
            UsefulStringMethods.GetMountpoints(mainMenuForm.gpsInformation.sMountpointList, out sMountPoints,
                out sMountPointDescriptions);

        for (int han = 0; han < sMountPointDescriptions.Length; han++)
        {
            listBox.AddItem(sMountPointDescriptions[han]);

            // The raw mountpoint name, not the displayed description, is compared with the saved
            // one; a later match overwrites an earlier one.
            if (sMountPoints[han] == mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.MountPoint)
            {
                iCurrentMountPointNumberInList = han;
            }
        }

        if (listBox.NumberOfItems > 0)
        {

            // Without a match the first row is selected but ChosenItem is left as it is, while a
            // match sets both.
            if (iCurrentMountPointNumberInList < 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.ChosenItem = iCurrentMountPointNumberInList;
                listBox.SelectedIndex = iCurrentMountPointNumberInList;
            }


        }

            else
            {
                listBox.DrawListBox();

            }


            mainMenuForm.gmc.drawStringMet.DrawFormTracking(

    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
         this.Graphics_ZalriViaForm, mainMenuForm);

            // Wizard mode uses the wizard Next and Back buttons; otherwise a Save button and a
            // regular Back button, both wired to the same two handlers.
            if (this.bWizard == true)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard (mainMenuForm , this  ) ;
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }

            else
            {

                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            
                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);







            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        /// <summary>
        /// Reads both arrays at SelectedIndex; with no row selected (an empty list) nothing happens.
        /// bContinue is never cleared here. Disabling the form is what stops a second press while
        /// the next screen opens.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (bContinue == true)
            {
                if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= sMountPoints.Length)
                {
                    return;
                }
                this.Enabled = false;

                cellSettings.MountPoint = sMountPoints[listBox.SelectedIndex];
                cellSettings.MountPointDesription = sMountPointDescriptions[listBox.SelectedIndex];

                // The updated settings are stored under sName here, and the same object is then
                // passed to the cellular settings form.
                mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);



                CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(

                    mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex ,  CorrectionSignalSource.CPOS,

                    this.bWizard, this.cellSettings ,


                    this.bFromDiggingWarning);


                cellularSettingsForm.Visible = true;
              cellularSettingsForm.Activate();

                DisposeAndClose();

                 
            }

        }


        /// <summary>
        /// stateInfo is ignored; the object parameter fits the WaitCallback and TimerCallback
        /// delegate shape, so the method can be queued as such a callback.
        /// </summary>
        internal void SendMessagesNow(object stateInfo)
        {
            GPSScripts.GetMountPointListNtripVeltebex(this.mainMenuForm.gpsInformation, this.cellSettings, mainMenuForm);

        }


        /// <summary>
        /// Back stores nothing. Both target screens get cellSettings as it came in, with CPOS as
        /// the correction source.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            if (bWizard == true)
            {

                CorrectionFormatForm correctionFormatForm = new CorrectionFormatForm(this.mainMenuForm, sName, iSummaryEnterSelectedIndex, this.bWizard ,

                    this.cellSettings ,

                    CorrectionSignalSource.CPOS  , bFromDiggingWarning);



                correctionFormatForm.Visible = true;
              correctionFormatForm.Activate();

            }

            else
            {
                CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(

                    mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex , CorrectionSignalSource.CPOS  ,

                    this.bWizard, this.cellSettings ,


                    this.bFromDiggingWarning);


                cellularSettingsForm.Visible = true;
              cellularSettingsForm.Activate();


            }

            DisposeAndClose();
        }


        /// <summary>
        /// Unhooks both handlers before disposing the buttons and the list, then closes the form.
        /// Both navigation handlers call it after the next screen is shown.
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

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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
        /// Releases only the designer container; the buttons and list are disposed in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Sets DPI scaling, scrolling and a 638x455 client area; the constructor calls it before
        /// the controls are built.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // 
            // AutoScroll
            // 
            this.AutoScroll = true;
            // 
            // ClientSize
            // 
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }





    }
}
