using System;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    /// <summary>
    /// This window will ask the user which brand of rotation sensor it has
    /// </summary>
    public class TypeOfRotationSensorForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        #region BasicVariablesDeclaration

        /// <summary>
        /// The back button
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// The next button
        /// </summary>
        private PictureBoxButton NextButton;

        /// <summary>
        /// The list of sensor brands
        /// </summary>
        private OneColumnListBox listbox;

        /// <summary>
        /// Reuses the enum of ComPortsUsedRotationSensor. It selects the button set and whether
        /// Back does anything.
        /// </summary>
        private ComPortsUsedRotationSensor.WindowComeFromEnum windowComeFrom;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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

        /// <summary>
        /// This will define the behavior of the form
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form</param>
        /// <param name="windowComeFromIncoming">From which window this form was opened</param>
        public TypeOfRotationSensorForm(MainMenuForm mainMenuFormIncoming, ComPortsUsedRotationSensor.WindowComeFromEnum windowComeFromIncoming)
        {
            this.InitializeComponent();

            // Assigned before AddControlsAndCreateObjects, which reads both fields.
            this.mainMenuForm = mainMenuFormIncoming;
            this.windowComeFrom = windowComeFromIncoming;

            this.AddControlsAndCreateObjects();
        }

        #region AddControlsAndCreateObjects

        /// <summary>
        /// Here all the sprites will be created and parameters will be added if needed
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            switch (this.windowComeFrom)
            {
                case ComPortsUsedRotationSensor.WindowComeFromEnum.EnterSensor:
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                    break;

                case ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
                    break;
            }
            
            // Both buttons are created only in the switch above, so windowComeFrom must be one of
            // its two cases.
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.NextButton.Pressed += this.NextButton_Pressed;

            // the list of the sensor brands
            this.listbox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Brand, "", this.mainMenuForm);
            // Only one brand is listed. Its position must stay in step with the index test in
            // NextButton_Pressed, where 0 means US Digital.
            this.listbox.AddItem("US Digital");
            this.listbox.SelectedIndex = 0;
        }

        #endregion

        #region ButtonControls
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Any other index does nothing and the form stays open.
            if (listbox.SelectedIndex == 0) // US Digital
            {
                // A new sensor object is made on each press. The port step always opens in Wizard
                // mode, whatever windowComeFrom holds, so the connection is tested before saving.
                USDigitalAbsoluteEncoderClass usDigitalRotationEncoderClass = new USDigitalAbsoluteEncoderClass(this.mainMenuForm, RotationSensorClass.RotationSensorBrandEnum.USDigital, this.mainMenuForm.allTextStrings.Sensor_CutterHeadRotation);
                new ComPortsUsedRotationSensor(this.mainMenuForm, ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard, usDigitalRotationEncoderClass) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back only acts in wizard mode. In EnterSensor mode pressing it leaves this form
            // open.
            if (windowComeFrom == ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard)
            {
                new NewSensorWizard_Step1_SensorTypeForm(this.mainMenuForm) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        #endregion

        #region DisposeMethod

        /// <summary>
        /// Dispose all objects when window is closed (or during closure).
        /// </summary>
        public override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed, so neither button keeps a
            // reference to this form. Null checks cover controls that were never created.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.listbox != null)
            {
                this.listbox.Dispose();
            }

            // Closes and disposes the form itself last, after its own controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion
    }
}
