/*
 * Shows the caster details of one NTRIP mount point entry: a header with its name and two rows,
 * the IP or domain name and the port. When bCanBeChanged is true, the edit button opens
 * EditMountPointForm for the selected row, with row 0 mapped to IP and row 1 to Port; otherwise
 * that button is hidden. Back returns to ChooseMountPointForm. The setup name, return index,
 * wizard flag, cellular settings and digging-warnings flag are carried through unchanged so the
 * next form gets the same context. Every exit opens that form before disposing this one.
 */
using System;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using ZalriVia.Enums;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class ViewMountPointForm : ZalriViaForm
    {
        #region DISPOSE OF OBJECTS
        private System.ComponentModel.IContainer components = null;
        PictureBoxButton BackButton;

        PictureBoxButton ViewButton;

        TwoColumnListBox listBox;
        #endregion

        #region STRINGS
        CorrectionSignalSource cposOrBase;
        string sNavigationSetupName;
        bool bWizard;

        CellularSettingsStruct cellSettings;
        bool bFromDiggingWarningsForm;
        int iSelectedIndexToReturn;
        /// <summary>
        /// Caster entry shown here; its name, address and port fill the list, and the same struct
        /// is handed to EditMountPointForm.
        /// </summary>
        NTRIPCasterStruct mountPointStruct;
        /// <summary>
        /// False hides the edit button, leaving Back as the only exit; the value is also passed on
        /// to EditMountPointForm.
        /// </summary>
        bool bCanBeChanged;
        #endregion

        #region DISPOSE

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            // ViewMountPointForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " ViewMountPointForm";
            this.Text = " ViewMountPointForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region CONSTRUCTOR
        internal ViewMountPointForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource cposOrBaseIncoming, bool bWizardIncoming, CellularSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming, NTRIPCasterStruct casterStructIncoming, bool bCanBeChangedIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            bCanBeChanged = bCanBeChangedIncoming;

            iSelectedIndexToReturn = iSelectedIndexIncoming;


            mainMenuForm = mainMenuFormIncoming;

            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;

            cellSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;

            mountPointStruct = casterStructIncoming;


            AddControlsAndCreateObjects();
        }

        #region ADD CONTROLS AND OBJECTS

        public override void AddControlsAndCreateObjects()
        {
            //  ZALRIVIAFORM PROPERTIES//////////////////////////
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            #region BUTTONS
            ViewButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            ViewButton.Pressed += new EventHandler(SaveButton_Pressed);




        #endregion
            // Rows are added as a label followed by its value. Their order, with 0 for the address
            // and 1 for the port, must match the switch in SaveButton_Pressed.
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Cellular_Caster + " " + mountPointStruct.sName, "", mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_IP + "/" + mainMenuForm.allTextStrings.Cellular_DomainName);
            listBox.AddItemSecondColum(mountPointStruct.sIpOrWebAddress);

            listBox.AddItem(mainMenuForm.allTextStrings.Zaltetro_Port);
            // portNumber is turned into text only for display.
            listBox.AddItemSecondColum(mountPointStruct.portNumber.ToString());

            // Row 0 is preselected, so the edit button acts on the address unless the user picks
            // the port row.
            listBox.SelectedIndex = 0;
            if (bCanBeChanged == false)
            {
                ViewButton.Visible = false;
            }

        }
        #endregion
        #endregion
        #region BUTTONS EVENTS
        #region SAVE BUTTON
        /// <summary>
        /// Wired to the edit button. The selected row chooses the ValueToChange passed to
        /// EditMountPointForm: index 0 gives IP and index 1 gives Port, with every other argument
        /// forwarded as received.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            switch (listBox.SelectedIndex)
            {
                case 0:
                    EditMountPointForm editMountPointForm = new EditMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged, EditMountPointForm.ValueToChange.IP);
                    editMountPointForm.Visible = true;
                    editMountPointForm.Activate();
                    break;
                case 1:
                    EditMountPointForm editMountPointForm1 = new EditMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarningsForm, mountPointStruct, bCanBeChanged, EditMountPointForm.ValueToChange.Port);
                    editMountPointForm1.Visible = true;
                    editMountPointForm1.Activate();
                    break;
            }





            DisposeAndClose();
        }
        #endregion
        #region BACK BUTTON
        void BackButton_Pressed(object sender, EventArgs e)
        {

            // Back leaves the entry as it is and goes to the mount point chooser, passing on the
            // wizard flag, cellular settings and digging-warnings flag this form was given.
            ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, cellSettings, bFromDiggingWarningsForm);
            chooseMountPointForm.Visible = true;
            chooseMountPointForm.Activate();


            DisposeAndClose();
        }
        #endregion 
        #endregion
        #region DetailSndClose
        /// <summary>
        /// Handlers are detached before the picture box, buttons and list box are disposed, and
        /// CloseAndDispose runs last. Each object is null-checked first.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region SHORT BUT ADDED TO BE CLEAR
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (ViewButton != null)
            {
                ViewButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            #endregion
        


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();

            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (ViewButton != null)
            {
                ViewButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);


        }
        #endregion







    }
}
