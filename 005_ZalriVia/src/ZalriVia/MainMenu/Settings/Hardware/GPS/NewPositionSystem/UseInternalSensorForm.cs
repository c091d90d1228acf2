/*
 * Lets the user choose Yes or No for using the built-in pitch and roll sensor on the current
 * machine. The list is preselected from the stored setting, and Save stores whether Yes (index 0)
 * is selected. Both Save and Back open EnterBuiltInSensorForm and then release this form's
 * controls.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class UseInternalSensorForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;

        private OneColumnListBox listBox;



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
    


        #region Constructors
        /// <summary>
        /// mainMenuForm is assigned before AddControlsAndCreateObjects, which reads it throughout.
        /// </summary>
        internal UseInternalSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // The order of items fixes the indices: 0 is Yes and 1 is No, which the preselection
            // below and SaveButton_Pressed both rely on.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_UseBuiltInSensor, string.Empty, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Yes);
            listBox.AddItem(mainMenuForm.allTextStrings.Navigation_No);
        
            // Both ChosenItem and SelectedIndex are set to the stored choice, so the list opens on
            // the current value.
            if (this.mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                listBox.ChosenItem = 0;
                listBox.SelectedIndex = 0;
            }
            else {
                listBox.ChosenItem = 1;
                listBox.SelectedIndex = 1;
            }


        }


        private void SaveButton_Pressed(object sender, EventArgs e)
        {
          
            // Index 0 (Yes) stores true; any other index, including No, stores false.
            mainMenuForm.ex.StoreUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, (listBox.SelectedIndex == 0));
            GoToRightWindow();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
        }


        /// <summary>
        /// Opens the built-in sensor window before closing this one; the back path reaches here
        /// without storing anything.
        /// </summary>
        private void GoToRightWindow()
        {
            new TorlaLin.Forms.Sensor.EnterSensor.EnterBuiltInSensorForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #region DisposeAndClose
        /// <summary>
        /// Detaches both button handlers, then disposes the picture box, the list box and the
        /// buttons before the form itself is closed and disposed.
        /// </summary>
        public override void DisposeAndClose() {

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

            if (SaveButton != null) { SaveButton.Pressed -= new EventHandler(SaveButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            UseFulDisposeMethods.Dispose(listBox);

            if (BackButton != null) { BackButton.Dispose(); }
            if (SaveButton != null) { SaveButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        
        #endregion

    }

}
